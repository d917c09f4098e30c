/*
 * Loads one product row into public fields and maps the link between two products to a display
 * colour. RecuperarRegistro fills every field from a single row and sets Recuperado.
 * Comparar_TipoEquivalencia does not use the loaded fields, only the shared connection. Both
 * methods run their query on the connection given to the constructor, which has to be open when
 * they are called.
 */
using System;
using Devart.Data.PostgreSql;

namespace Galnelin.Core
{
    /// <summary>
    /// A product (public.producto), loaded by its code. Until one is loaded the texts are empty and the numbers 0.
    /// </summary>
    public class Producto
    {
        private PgSqlConnection pscConnection;
        public bool Recuperado;
        public string CodigoProducto = "";
        public string Descripcion = "";
        public string Oem = "";
        public string Marca = "";
        public int Minimo;
        public int Maximo;
        public int UnidadVenta;
        public int CantidadUnidadesPorVehiculo;
        public bool ProductoInhabilitado;
        public bool Marcado_para_Inhabilitar;

        public Producto(PgSqlConnection psConnection)
        {
            pscConnection = psConnection;
        }

        /// <summary>Loads the product with this code (spaces around it ignored); Recuperado tells whether there is one.</summary>
        public bool RecuperarRegistro(string codigoProducto)
        {
            // Recuperado is cleared first, so a failed lookup reports false even after an earlier
            // success, while the other fields keep the previous product's values.
            Recuperado = false;
            PgSqlCommand cmd = new PgSqlCommand(@"select p.codigoproducto, p.descripcion, p.oem, p.marca, p.minimo, p.maximo,
                                                         p.unidad_venta, p.cantidad_unidades_por_vehiculo, p.inhabilitado,
                                                         p.marcado_para_inhabilitar
                                                  from public.producto p where p.codigoproducto = :codigo", pscConnection);
            // A null code becomes "" and spaces are trimmed, so " AB1 " and "AB1" find the same
            // row.
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = (codigoProducto ?? "").Trim();
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                CodigoProducto = dr.GetString(0);
                Descripcion = dr.GetString(1);
                Oem = dr.GetString(2);
                Marca = dr.GetString(3);
                Minimo = dr.GetInt32(4);
                Maximo = dr.GetInt32(5);
                UnidadVenta = dr.GetInt32(6);
                CantidadUnidadesPorVehiculo = dr.GetInt32(7);
                ProductoInhabilitado = dr.GetBoolean(8);
                Marcado_para_Inhabilitar = dr.GetBoolean(9);
                Recuperado = true;
            }
            dr.Close();
            return Recuperado;
        }

        /// <summary>
        /// The colour that marks how the second product is linked to the first (public.t_producto_producto):
        /// equivalent, combo, service or replacement; "" when they are not linked.
        /// </summary>
        public string Comparar_TipoEquivalencia(string codigoProducto1, string codigoProducto2)
        {
            // When several rows link the same pair, the one with the lowest registroid decides the
            // type.
            PgSqlCommand cmd = new PgSqlCommand(@"select tipo from public.t_producto_producto
                                                  where codigoproducto_b = :base and codigoproducto_r = :referencia
                                                  order by registroid limit 1", pscConnection);
            // The first code is matched against codigoproducto_b and the second against
            // codigoproducto_r, so swapping them can give a different colour or none.
            cmd.Parameters.Add("base", PgSqlType.VarChar).Value = codigoProducto1.Trim();
            cmd.Parameters.Add("referencia", PgSqlType.VarChar).Value = codigoProducto2.Trim();
            object tipo = cmd.ExecuteScalar();
            // No row gives null and falls to the default ""; the type is trimmed, so a padded "E "
            // still maps to LightGreen.
            switch (tipo == null ? "" : tipo.ToString().Trim())
            {
                case "E": return "LightGreen";
                case "C": return "LightSkyBlue";
                case "S": return "Khaki";
                case "R": return "Orange";
                default: return "";
            }
        }
    }
}
