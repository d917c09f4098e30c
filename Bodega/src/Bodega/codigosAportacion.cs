/*
 * Loads one contribution's classification codes from a PostgreSQL function into public fields. The
 * constructor stores a caller-supplied connection, cargarDatos runs the query and fills the
 * fields, and callers read the fields afterwards.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

using Core.Clases.CajaDialogo;

namespace Bodega
{
    class codigosAportacion
    {
        private Devart.Data.PostgreSql.PgSqlConnection psConnection;

        public string codigofamilia, codigocategoria, codigoclase, codigosubclase, descripcionSubclase, marca, observacion;
        public bool corregida;

        public codigosAportacion(PgSqlConnection pscConnection)
        {
            psConnection = pscConnection;
        }

        public void cargarDatos(string aportacionid)
        {
            string strSQL = "SELECT * FROM aportaciones.ft_datos_codigos_aportaciones(:aportacionid)";

            try
            {

                Devart.Data.PostgreSql.PgSqlCommand psqlCommand;

                psqlCommand = new Devart.Data.PostgreSql.PgSqlCommand(strSQL, psConnection);
                using (psqlCommand)
                {
                psqlCommand.Parameters.Add("aportacionid", Devart.Data.PostgreSql.PgSqlType.Int).Value = aportacionid;
                using (Devart.Data.PostgreSql.PgSqlDataReader r = psqlCommand.ExecuteReader())
                {

                // Only the first row is read; if there are no rows, the fields keep their previous
                // values.
                if (r.Read())
                {
                    // Columns are read by position, so this order must match the function's output
                    // columns.
                    codigofamilia = r.GetString(0);
                    codigocategoria = r.GetString(1);
                    codigoclase = r.GetString(2);
                    codigosubclase = r.GetString(3);
                    descripcionSubclase = r.GetString(4);
                    marca = r.GetString(5);
                    observacion = r.GetString(6);
                    corregida = r.GetBoolean(7);

                }
                }
                }
                
            }
            catch (Exception ex)
            {
                // The error is shown to the user and not rethrown, so callers cannot tell a failed
                // load from a successful one.
                CajaDialogo.Error(ex.Message);
            }
        }


    }
}
