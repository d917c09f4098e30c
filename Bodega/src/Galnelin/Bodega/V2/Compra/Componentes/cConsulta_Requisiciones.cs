/*
 * A grid of requisition lines for one product, newest first, showing number, date, origin and
 * destination branches and quantity. Assigning CodigoProducto clears and reloads the grid.
 * Conexion must be set before that assignment, because setting the connection later does not
 * trigger a load.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Bodega.V2.Compra.Componentes
{
    /// <summary>The requisitions between branches that hold the product (CodigoProducto).</summary>
    public class cConsulta_Requisiciones : UserControl
    {
        public PgSqlConnection Conexion { get; set; }

        private string sCodigoProducto;
        private readonly DataTable dtRequisiciones = new DataTable("requisiciones");

        public cConsulta_Requisiciones()
        {
            dtRequisiciones.Columns.Add("numero_requisicion", typeof(int));
            dtRequisiciones.Columns.Add("fecha", typeof(DateTime));
            dtRequisiciones.Columns.Add("sucursal_origen", typeof(string));
            dtRequisiciones.Columns.Add("sucursal_destino", typeof(string));
            dtRequisiciones.Columns.Add("cantidad", typeof(int));
            Controls.Add(new UltraGrid { Dock = DockStyle.Fill, Text = "Requisiciones", DataSource = dtRequisiciones });
        }

        /// <summary>The product whose requisitions are shown; setting it loads them.</summary>
        public string CodigoProducto
        {
            get { return sCodigoProducto; }
            set
            {
                // The value is stored as given, without trimming, while the query below uses the
                // trimmed form.
                sCodigoProducto = value;
                dtRequisiciones.Clear();
                // Clearing first means a null or empty code, or a missing connection, leaves an
                // empty grid instead of the previous product's lines.
                if (string.IsNullOrEmpty(value) || Conexion == null)
                    return;
                // Each matching detail line gives its own row, carrying its requisition's number,
                // date and branches.
                PgSqlCommand cmd = new PgSqlCommand(@"select r.numero_requisicion, r.fecha, r.sucursal_origen, r.sucursal_destino, rd.cantidad
                                                      from public.requisiciones r
                                                      join public.requisiciones_detalle rd on rd.numero_requisicion = r.numero_requisicion
                                                      where rd.codigoproducto = :codigoproducto
                                                      order by r.fecha desc", Conexion);
                cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = value.Trim();
                new PgSqlDataAdapter(cmd).Fill(dtRequisiciones);
            }
        }
    }
}
