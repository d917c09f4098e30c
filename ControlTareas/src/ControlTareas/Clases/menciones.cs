/*
 * Records mentions of employees on tasks and returns, through a PgSqlDataAdapter, the mentions for
 * one employee. mencionar loads the task first and skips the insert when the mentioned employee is
 * the task's creator; otherwise it calls f_nuevamencion with the caller's ids, which arrive as
 * strings and may be null. misMenciones only prepares the query, which runs when the caller fills
 * from the adapter.
 */
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using System;

namespace ControlTareas.Clases
{
    internal class menciones
    {
        private PgSqlConnection psConnection;
        public menciones(PgSqlConnection pscConection)
        {
            psConnection = pscConection;
        }


        /// <summary>
        /// tareaid must hold integer text: the parse below runs before the try, so a null or
        /// non-numeric value throws to the caller rather than opening a dialog.
        /// </summary>
        public void mencionar(string codigoempleado, Int32 tipomencion, string comentarioid = null, string tareaid = null, string proyectoid = null, string creador = null)
        {
            tareas tareaMencion = new tareas(psConnection);
            tareaMencion.recuperarTarea(int.Parse(tareaid));

            // Compares the employee code with the creator code of the loaded task; on a match the
            // method returns without writing anything.
            if (codigoempleado == tareaMencion.codigoEmpleadoCreo)
            {
                //no mencionar al empleado que creo la tarea
                return;
            }

            string cSql = @"SELECT * FROM control_tareas.f_nuevamencion(   :codigoempleado,
                                                                            :comentarioid,
                                                                            :proyectoid,
                                                                            :tareaid,
                                                                            :tipomencion,
                                                                            :crea)";

            try
            {

                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                pscComando.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigoempleado;
                // The optional ids are bound as strings under Integer types; a null argument is
                // bound as null.
                pscComando.Parameters.Add("comentarioid", PgSqlType.Integer).Value = comentarioid;
                pscComando.Parameters.Add("proyectoid", PgSqlType.Integer).Value = proyectoid;
                pscComando.Parameters.Add("tareaid", PgSqlType.Integer).Value = tareaid;
                pscComando.Parameters.Add("tipomencion", PgSqlType.Integer).Value = tipomencion;
                pscComando.Parameters.Add("crea", PgSqlType.VarChar).Value = creador;

                pscComando.ExecuteNonQuery();
            }
            catch (Exception pscError)
            {
                CajaDialogo.Error(pscError.Message);

            }


        }

        //funcion para recuperar las tareas donde esta relacionado el empleado
        public PgSqlDataAdapter misMenciones(string codigoempleado)
        {

            PgSqlDataAdapter psdaAdapter = new PgSqlDataAdapter();

            // Unlike mencionar, this does not load any task first; it only builds the adapter, so
            // errors in the query appear when the caller fills from it.
            string cSql = @"SELECT * FROM control_tareas.ft_mis_menciones(:codigoempleado)";
            try
            {

                PgSqlCommand pscComando = new PgSqlCommand(cSql, psConnection);
                pscComando.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = codigoempleado;

                psdaAdapter = new PgSqlDataAdapter(pscComando);

            }
            catch (Exception pscError)
            {
                CajaDialogo.Error(pscError.Message);
            }
            return psdaAdapter;

        }

    }
}
