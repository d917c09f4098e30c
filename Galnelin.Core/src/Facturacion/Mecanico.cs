/*
 * Loads a mechanic by code from public.mecanicos into its public fields.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>A mechanic (public.mecanicos) and the percent of commission he earns on the sales he brings.</summary>
    public class Mecanico
    {
        private PgSqlConnection pscConnection;
        public string CodigoMecanico = "";
        public string Nombre = "";
        public decimal Comision;

        /// <summary>
        /// The connection is only stored; the ref parameter is never reassigned.
        /// </summary>
        public Mecanico(ref PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        /// <summary>
        /// Returns true and fills the code, name and commission when a row matches. Otherwise it
        /// returns false and leaves the fields as they were. The code is compared as given, without
        /// trimming.
        /// </summary>
        public bool RecuperarRegistro(string codigoMecanico)
        {
            bool recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand("select m.codigomecanico, m.nombre, m.comision from public.mecanicos m where m.codigomecanico = :codigo", pscConnection);
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = codigoMecanico;
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                CodigoMecanico = dr.GetString(0);
                Nombre = dr.GetString(1);
                Comision = dr.GetDecimal(2);
                recuperado = true;
            }
            dr.Close();
            return recuperado;
        }
    }
}
