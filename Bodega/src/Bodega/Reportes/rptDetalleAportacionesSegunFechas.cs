/*
 * Builds an ActiveReports section report entirely in code. The constructor runs the stored
 * function for the date range, binds its rows as the report's data source, and lays out a page
 * header and a detail band. The header holds a title plus one label per field, and the detail band
 * holds one bound text box per field. Both use the same left offsets, so each label sits over its
 * column. The database is queried when the report is constructed.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Bodega.Reportes
{
    /// <summary>
    /// The part numbers to quote: the reviewed contributions posted between two dates, one line per part number,
    /// brand and product, with how many times they were asked for.
    /// </summary>
    public class rptDetalleAportacionesSegunFechas : SectionReport
    {
        public rptDetalleAportacionesSegunFechas(PgSqlConnection pConnection, DateTime pDesde, DateTime pHasta)
        {
            // The function is called with its third argument fixed to true, and both dates go as
            // Date parameters.
            PgSqlCommand cmd = new PgSqlCommand(@"select * from aportaciones.v3_sp_devuelve_detalle_aportaciones_trabajadas_segun_fecha (:p_desde, :p_hasta, true)", pConnection);
            cmd.Parameters.Add("p_desde", PgSqlType.Date).Value = pDesde;
            cmd.Parameters.Add("p_hasta", PgSqlType.Date).Value = pHasta;
            DataTable dtDetalle = new DataTable("detalle");
            new PgSqlDataAdapter(cmd).Fill(dtDetalle);
            DataSource = dtDetalle;

            // The three arrays are parallel: index i gives a field, its header text and its width
            // in inches. They must stay the same length, because the loop runs over campos and
            // indexes the other two by the same i.
            string[] campos = { "numero_parte", "marca", "descripcion", "codigoproducto", "cantidadpedida" };
            string[] titulos = { "Numero de Parte", "Marca", "Descripcion", "Codigo", "Veces Aportado" };
            float[] anchos = { 1.5f, 1.2f, 2.6f, 1f, 1f };
            PageHeader encabezado = new PageHeader { Height = 0.6f };
            encabezado.Controls.Add(new Label { Top = 0f, Width = 7f, Height = 0.3f, Style = "font-weight: bold; font-size: 12pt",
                                                Text = "Numeros de parte a cotizar del " + pDesde.ToShortDateString() + " al " + pHasta.ToShortDateString() });
            Detail detalle = new Detail { Height = 0.2f };
            // A running left offset. The widths 1.5, 1.2, 2.6, 1 and 1 put the columns at 0, 1.5,
            // 2.7, 5.3 and 6.3, and the last column ends at 7.3.
            float izquierda = 0f;
            for (int i = 0; i < campos.Length; i++)
            {
                encabezado.Controls.Add(new Label { Left = izquierda, Top = 0.35f, Width = anchos[i], Height = 0.2f, Style = "font-weight: bold", Text = titulos[i] });
                detalle.Controls.Add(new TextBox { Left = izquierda, Width = anchos[i], Height = 0.2f, DataField = campos[i] });
                izquierda += anchos[i];
            }
            Sections.Add(encabezado);
            Sections.Add(detalle);
        }
    }
}
