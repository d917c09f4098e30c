/*
 * Reads and writes tags through the connection given to the constructor, which it does not open.
 * listaTags and tagsAsignadas return adapters whose queries run only when the caller fills them.
 * insertarTags runs a database function once and lets any error reach the caller.
 */
using System;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;

namespace ControlTareas.Clases
{
    class tags
    {
        Devart.Data.PostgreSql.PgSqlConnection psConecction;
        public tags(Devart.Data.PostgreSql.PgSqlConnection pscConnetion)
        {

            psConecction = pscConnetion;
        }

        /// <summary>
        /// DISTINCT returns each tag description once even when several rows share it, in a single
        /// column named tags. If construction fails, the adapter without a command is returned.
        /// </summary>
        public Devart.Data.PostgreSql.PgSqlDataAdapter listaTags()
        {
            Devart.Data.PostgreSql.PgSqlDataAdapter dt = new Devart.Data.PostgreSql.PgSqlDataAdapter();

            try
            {
                dt = new Devart.Data.PostgreSql.PgSqlDataAdapter(new Devart.Data.PostgreSql.PgSqlCommand("SELECT DISTINCT tg.descripcion as tags" +
                                                                                                            " FROM control_tareas.tags tg", psConecction));
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// Parameters are bound by name, so the order of the Add calls need not match f_nuevatags's
        /// argument order or this method's own parameter order. There is no try/catch, so a failure
        /// propagates to the caller.
        /// </summary>
        public void insertarTags(string descripcion, string proyectoid, string tareaid)
        {

            Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand(@"SELECT * FROM control_tareas.f_nuevatags(:descripcion, :tareaid, :proyectoid)", psConecction);
            cmd.Parameters.Add("descripcion", Devart.Data.PostgreSql.PgSqlType.VarChar).Value = descripcion;
            cmd.Parameters.Add("tareaid", Devart.Data.PostgreSql.PgSqlType.Int).Value = tareaid;
            cmd.Parameters.Add("proyectoid", Devart.Data.PostgreSql.PgSqlType.Int).Value = proyectoid;
            cmd.ExecuteNonQuery();

        }

        /// <summary>
        /// Adapter over ft_tag_asignadas for id and tipo; what tipo selects is decided inside that
        /// function. On failure the adapter without a command is returned.
        /// </summary>
        public Devart.Data.PostgreSql.PgSqlDataAdapter tagsAsignadas(int id, int tipo)
        {

            string psComando = @"SELECT * FROM control_tareas.ft_tag_asignadas( :p_id,
                                                                            :p_opc)";
            Devart.Data.PostgreSql.PgSqlDataAdapter dt = new Devart.Data.PostgreSql.PgSqlDataAdapter();

            try
            {
                Devart.Data.PostgreSql.PgSqlCommand cmd = new Devart.Data.PostgreSql.PgSqlCommand(psComando, psConecction);
                cmd.Parameters.Add("p_id", Devart.Data.PostgreSql.PgSqlType.Int).Value = id;
                cmd.Parameters.Add("p_opc", Devart.Data.PostgreSql.PgSqlType.Int).Value = tipo;
                dt = new Devart.Data.PostgreSql.PgSqlDataAdapter(cmd);
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }

            return dt;
        }
    }
}
