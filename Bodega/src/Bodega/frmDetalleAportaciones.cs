/*
 * Opens a grid of contribution details for one contributor and branch within a date range. The
 * grid is filled once, in the constructor, and the form has no reload, so other arguments need a
 * new form. pManual chooses which contributions count: the manual ones, or those whose
 * tipo_aportacion is 1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace Bodega
{
    /// <summary>
    /// The contributed parts of one contributor of a branch between two dates: its LaserCat contributions (by the
    /// contributor as the files name it) or its manual ones (by seller code).
    /// </summary>
    public class frmDetalleAportaciones : Form
    {
        /// <summary>
        /// The table is bound to the grid before it is filled, so the grid shows the rows that Fill
        /// adds.
        /// </summary>
        private readonly DataTable dtDetalle = new DataTable("detalle");

        public frmDetalleAportaciones(PgSqlConnection pConnection, DateTime pDesde, DateTime pHasta, string pAportante, string pSucursal, bool pManual)
        {
            Text = "Detalle de Aportaciones de " + pAportante + " (" + pSucursal + ") del " + pDesde.ToShortDateString() + " al " + pHasta.ToShortDateString();
            Size = new Size(900, 500);
            Controls.Add(new UltraGrid { Dock = DockStyle.Fill, DataSource = dtDetalle });

            // Dates are compared on the contribution's day only (fecha::date), and between is
            // inclusive, so the last day counts in full. A range from the 1st to the 31st includes
            // a contribution at 23:59 on the 31st. The case expression lets :manual pick the
            // filter row by row within a single query.
            PgSqlCommand cmd = new PgSqlCommand(@"select d.fecha_hora_posteo, d.numero_parte, d.marca, d.descripcion, d.marca_del_vehiculo,
                                                         d.modelo, d.anio, d.codigoproducto, d.trabajada
                                                  from aportaciones.aportaciones a
                                                  join aportaciones.aportaciones_detalle d on d.archivoid = a.archivoid
                                                  where a.aportante = :aportante and a.sucursal = :sucursal
                                                    and a.fecha::date between :desde and :hasta
                                                    and (case when :manual then a.aportacion_manual else a.tipo_aportacion = 1 end)
                                                  order by d.fecha_hora_posteo, d.aportacion_detalle_id", pConnection);
            cmd.Parameters.Add("aportante", PgSqlType.VarChar).Value = pAportante;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            // Only the date part is sent, to match the day-only cast on a.fecha.
            cmd.Parameters.Add("desde", PgSqlType.Date).Value = pDesde.Date;
            cmd.Parameters.Add("hasta", PgSqlType.Date).Value = pHasta.Date;
            cmd.Parameters.Add("manual", PgSqlType.Boolean).Value = pManual;
            new PgSqlDataAdapter(cmd).Fill(dtDetalle);
        }
    }
}
