/*
 * Checks whether a brand name exists in public.producto_marcas and, if it does, stores the name as
 * the database holds it.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>A product brand (public.producto_marcas), loaded by its name.</summary>
    public class ProductoMarcas
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string Marca;

        public ProductoMarcas(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        public bool RecuperarRegistro(string marca)
        {
            PgSqlCommand cmd = new PgSqlCommand("select marca from public.producto_marcas where marca = :marca", pscConnection);
            cmd.Parameters.Add("marca", PgSqlType.VarChar).Value = marca.Trim();
            object encontrada = cmd.ExecuteScalar();
            // ExecuteScalar returns null when no row matches, and Recuperado is set either way,
            // but Marca keeps its previous value on a miss.
            Recuperado = encontrada != null;
            if (Recuperado)
                Marca = encontrada.ToString();
            return Recuperado;
        }
    }
}
