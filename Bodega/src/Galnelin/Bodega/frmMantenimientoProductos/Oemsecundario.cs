/*
 * Reads the OEM number and brand of one public.oemsecundario row by its id, on the caller's
 * connection. RecuperarRegistro resets Recuperado, fills OEM and Marca only when a row is found,
 * and returns that same flag.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.frmMantenimientoProductos
{
    /// <summary>A secondary OEM number of a product (public.oemsecundario), loaded by its id.</summary>
    public class Oemsecundario
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string OEM;
        public string Marca;

        public Oemsecundario(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        public bool RecuperarRegistro(int oemsecundarioid)
        {
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand("select oem, marca from public.oemsecundario where oemsecundarioid = :id", pscConnection);
            cmd.Parameters.Add("id", PgSqlType.Int).Value = oemsecundarioid;
            PgSqlDataReader dr = cmd.ExecuteReader();
            // When no row matches, OEM and Marca keep their values from any earlier call; only
            // Recuperado shows the miss.
            if (dr.Read())
            {
                OEM = dr.GetString(0);
                Marca = dr.GetString(1);
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }
    }
}
