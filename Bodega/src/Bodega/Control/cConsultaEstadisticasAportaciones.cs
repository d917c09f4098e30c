/*
 * Shows, in two grids side by side, how often a part number and brand were contributed: per seller
 * on the left, and per active branch on the right together with that branch's lost-sales quantity.
 * The two DataTables are built once in the constructor and stay bound to their grids. Each Cargar
 * method empties and refills its own table in place, and the grid follows. Clear empties both
 * tables. psConnection has to be set before either load runs, and the two loads do not depend on
 * each other.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace Bodega.Control
{
    /// <summary>
    /// How many times an OEM number and brand were contributed, per seller and per branch; the branches also show the
    /// lost sales of the product.
    /// </summary>
    public class cConsultaEstadisticasAportaciones : UserControl
    {
        /// <summary>
        /// Both load queries run on this connection, so the host must set it before calling either
        /// Cargar method.
        /// </summary>
        public PgSqlConnection psConnection { get; set; }

        /// <summary>
        /// This same instance stays bound to the left grid for the control's whole life. Loads
        /// clear and refill it rather than replace it, and that is what keeps the grid showing the
        /// current data.
        /// </summary>
        private readonly DataTable dtVendedores = new DataTable("vendedores");
        private readonly DataTable dtSucursales = new DataTable("sucursales");

        public cConsultaEstadisticasAportaciones()
        {
            // The column names match the aliases the queries return, because Fill maps result
            // columns onto existing columns by name.
            dtVendedores.Columns.Add("vendedor", typeof(string));
            dtVendedores.Columns.Add("aportaciones", typeof(int));
            dtSucursales.Columns.Add("sucursal", typeof(string));
            dtSucursales.Columns.Add("aportaciones", typeof(int));
            dtSucursales.Columns.Add("ventas_perdidas", typeof(int));
            SplitContainer division = new SplitContainer { Dock = DockStyle.Fill };
            division.Panel1.Controls.Add(new UltraGrid { Dock = DockStyle.Fill, Text = "Aportaciones por Vendedor", DataSource = dtVendedores });
            division.Panel2.Controls.Add(new UltraGrid { Dock = DockStyle.Fill, Text = "Aportaciones por Sucursal", DataSource = dtSucursales });
            Controls.Add(division);
        }

        public void Clear()
        {
            dtVendedores.Clear();
            dtSucursales.Clear();
        }

        /// <summary>
        /// Groups every contribution detail whose part number and brand match, ignoring case, by
        /// contributor. The left join plus coalesce shows the seller's name when the code exists in
        /// vendedores, and the raw contributor code otherwise. Rows come most-contributed first:
        /// codes with 5, 2 and 7 matches list as 7, 5, 2.
        /// </summary>
        public void CargarEstadisticarVendedores(string oem, string marca)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select coalesce(v.nombre, a.aportante) as vendedor, count(*)::int as aportaciones
                                                  from aportaciones.aportaciones_detalle d
                                                  join aportaciones.aportaciones a on a.archivoid = d.archivoid
                                                  left join public.vendedores v on v.codigovendedor = a.aportante
                                                  where upper(d.numero_parte) = upper(:oem) and upper(d.marca) = upper(:marca)
                                                  group by 1 order by 2 desc", psConnection);
            cmd.Parameters.Add("oem", PgSqlType.VarChar).Value = oem;
            cmd.Parameters.Add("marca", PgSqlType.VarChar).Value = marca;
            // Fill appends to rows already present, so without this clear a second lookup would
            // add its rows under the first product's.
            dtVendedores.Clear();
            new PgSqlDataAdapter(cmd).Fill(dtVendedores);
        }

        /// <summary>
        /// Lists each active branch once, in branch order, even a branch with no activity. Each
        /// correlated subquery returns 0 rather than no row: count(*) does so by nature, and the
        /// lost-sales sum does so through coalesce. Contributions match on part number and brand,
        /// ignoring case, while lost sales match on the exact product code, so the two figures rest
        /// on different keys.
        /// </summary>
        public void CargarEstadisticasSucursales(string oem, string marca, string codigoProducto)
        {
            PgSqlCommand cmd = new PgSqlCommand(@"select l.sucursal,
                                                         (select count(*) from aportaciones.aportaciones_detalle d
                                                          join aportaciones.aportaciones a on a.archivoid = d.archivoid
                                                          where a.sucursal = l.sucursal and upper(d.numero_parte) = upper(:oem)
                                                            and upper(d.marca) = upper(:marca))::int as aportaciones,
                                                         (select coalesce(sum(vp.cantidad), 0) from aportaciones.ventas_perdidas vp
                                                          where vp.sucursal = l.sucursal and vp.codigoproducto = :codigoproducto)::int as ventas_perdidas
                                                  from public.localidades l
                                                  where l.activa
                                                  order by l.sucursal", psConnection);
            cmd.Parameters.Add("oem", PgSqlType.VarChar).Value = oem;
            cmd.Parameters.Add("marca", PgSqlType.VarChar).Value = marca;
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = codigoProducto;
            // Cleared for the same reason as the seller table: Fill would otherwise append to the
            // previous product's branches.
            dtSucursales.Clear();
            new PgSqlDataAdapter(cmd).Fill(dtSucursales);
        }
    }
}
