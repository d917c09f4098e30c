/*
 * A read-only panel that fills one multi-line label with a product's details. The host sets
 * Connection and Sucursal first. Each LoadData call clears the label, runs one query for the
 * product and writes out the fields of the returned row, so an unknown code leaves the label
 * blank.
 */
using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Infragistics.Win.Misc;

namespace Galnelin.Bodega.V2.Compra.Componentes
{
    /// <summary>The data of a product: description, OEM number, brand, minimum and maximum, sale unit, its stock in
    /// this branch (Sucursal) and in all of them, and whether it is disabled.</summary>
    public class cConsulta_DatosProducto : UserControl
    {
        public PgSqlConnection Connection { get; set; }
        public string Sucursal { get; set; }
        public UsersLogin UsuarioLogueado { get; set; }

        private UltraLabel lblDatos;

        public cConsulta_DatosProducto()
        {
            lblDatos = new UltraLabel { Dock = DockStyle.Fill };
            Controls.Add(lblDatos);
        }

        /// <summary>Shows the product's data; "" empties it.</summary>
        public void LoadData(string codigoProducto)
        {
            // Clearing before the early return means an empty code or a missing connection leaves
            // nothing from the previous product on screen.
            lblDatos.Text = "";
            if (string.IsNullOrEmpty(codigoProducto) || Connection == null)
                return;
            // Branch stock falls back to 0 when the branch has no inventory row. The status takes
            // the first flag that is true, in the order written. A product that is both temporary
            // and marked for disabling shows MARCADO PARA INHABILITAR, and one with no flag set
            // shows ACTIVO.
            PgSqlCommand cmd = new PgSqlCommand(@"select p.codigoproducto, p.descripcion, p.oem, p.marca, p.minimo, p.maximo, p.unidad_venta,
                                                         coalesce((select i.existencia from public.inventario i
                                                                   where i.codigoproducto = p.codigoproducto and i.sucursal = :sucursal), 0),
                                                         aportaciones.sp_devuelve_inventario_total(p.codigoproducto),
                                                         case when p.inhabilitado then 'INHABILITADO'
                                                              when p.marcado_para_inhabilitar then 'MARCADO PARA INHABILITAR'
                                                              when p.temporal then 'TEMPORAL' else 'ACTIVO' end
                                                  from public.producto p where p.codigoproducto = :codigoproducto", Connection);
            // The code is trimmed only here, so a code of spaces passes the empty check above and
            // queries with an empty code, finding no product.
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = codigoProducto.Trim();
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = Sucursal;
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                lblDatos.Text = dr.GetString(0) + "  " + dr.GetString(1) + "\nOEM: " + dr.GetString(2) + "   Marca: " + dr.GetString(3)
                    + "\nMinimo: " + dr.GetInt32(4) + "   Maximo: " + dr.GetInt32(5) + "   Unidad de venta: " + dr.GetInt32(6)
                    + "\nExistencia en la sucursal: " + dr.GetInt32(7) + "   En todas: " + dr.GetInt32(8)
                    + "\nEstado: " + dr.GetString(9);
            }
            dr.Close();
        }
    }
}
