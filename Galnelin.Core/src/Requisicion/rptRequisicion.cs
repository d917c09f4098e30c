/*
 * Builds an ActiveReports section report for one requisition entirely in the constructor. A query
 * fills a DataTable that becomes the data source, and the report header, page header and detail
 * sections are then laid out from arrays of field names, captions and widths. The report header
 * prints once with the requisition's data, the page header carries the column titles, and the
 * detail repeats once per product line.
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.Core.Requisicion
{
    /// <summary>
    /// A requisition as it is sent: its number, origin and destination branches, who asked and who authorized it,
    /// and its products with their quantities. pElectronica titles it as the electronic requisition; pCopia numbers
    /// the copy.
    /// </summary>
    public class rptRequisicion : SectionReport
    {
        public rptRequisicion(PgSqlConnection pConnection, string pSucursal, int pNumeroRequisicion, bool pElectronica, int pCopia)
        {
            // Returns one row per detail line with the header data repeated on each. The inner
            // join drops a requisition with no lines, and the left joins with coalesce keep a line
            // whose product, branch or employee is missing, showing the code or an empty
            // description instead.
            PgSqlCommand cmd = new PgSqlCommand(@"select r.numero_requisicion, r.fecha, r.sucursal_origen || ' ' || coalesce(lo.descripcion, '') as origen,
                                                         r.sucursal_destino || ' ' || coalesce(ld.descripcion, '') as destino,
                                                         coalesce(es.nombre_empleado, r.codigo_solicitante) as solicitante,
                                                         coalesce(ej.nombre_empleado, r.codigo_jefe) as jefe,
                                                         rd.codigoproducto, coalesce(p.descripcion, '') as descripcion, rd.cantidad
                                                  from public.requisiciones r
                                                  join public.requisiciones_detalle rd on rd.numero_requisicion = r.numero_requisicion
                                                  left join public.producto p on p.codigoproducto = rd.codigoproducto
                                                  left join public.localidades lo on lo.sucursal = r.sucursal_origen
                                                  left join public.localidades ld on ld.sucursal = r.sucursal_destino
                                                  left join public.empleados es on es.codigo_empleado = r.codigo_solicitante
                                                  left join public.empleados ej on ej.codigo_empleado = r.codigo_jefe
                                                  where r.numero_requisicion = :numero
                                                  order by rd.id", pConnection);
            cmd.Parameters.Add("numero", PgSqlType.Int).Value = pNumeroRequisicion;
            DataTable dtRequisicion = new DataTable("requisicion");
            new PgSqlDataAdapter(cmd).Fill(dtRequisicion);
            // Only the requisition number filters the query, and pSucursal appears only in the
            // title.
            DataSource = dtRequisicion;

            ReportHeader encabezado = new ReportHeader { Height = 1.4f };
            encabezado.Controls.Add(new Label { Width = 7f, Height = 0.3f, Style = "font-weight: bold; font-size: 14pt",
                                                Text = (pElectronica ? "REQUISICION ELECTRONICA No. " : "REQUISICION No. ") + pNumeroRequisicion + "   (Copia " + pCopia + ", sucursal " + pSucursal + ")" });
            string[] campos = { "fecha", "origen", "destino", "solicitante", "jefe" };
            string[] titulos = { "Fecha", "Origen", "Destino", "Solicitado por", "Autorizado por" };
            // campos and titulos pair up by index, and row i sits at 0.35 + 0.2·i inches, so the
            // fifth row ends at 1.35, inside the 1.4-inch header.
            for (int i = 0; i < campos.Length; i++)
            {
                encabezado.Controls.Add(new Label { Top = 0.35f + i * 0.2f, Width = 1.3f, Height = 0.2f, Style = "font-weight: bold", Text = titulos[i] });
                // A ReportHeader prints once, so these fields show the first row's values, which
                // the query repeats on every row.
                encabezado.Controls.Add(new TextBox { Left = 1.3f, Top = 0.35f + i * 0.2f, Width = 5f, Height = 0.2f, DataField = campos[i] });
            }
            PageHeader columnas = new PageHeader { Height = 0.25f };
            Detail detalle = new Detail { Height = 0.2f };
            string[] camposDetalle = { "codigoproducto", "descripcion", "cantidad" };
            string[] titulosDetalle = { "Codigo", "Descripcion", "Cantidad" };
            float[] anchos = { 1.3f, 4.5f, 1f };
            float izquierda = 0f;
            for (int i = 0; i < camposDetalle.Length; i++)
            {
                columnas.Controls.Add(new Label { Left = izquierda, Width = anchos[i], Height = 0.2f, Style = "font-weight: bold", Text = titulosDetalle[i] });
                detalle.Controls.Add(new TextBox { Left = izquierda, Width = anchos[i], Height = 0.2f, DataField = camposDetalle[i] });
                // Columns start at 0, 1.3 and 5.8 inches, so each line spans 6.8 inches.
                izquierda += anchos[i];
            }
            Sections.Add(encabezado);
            Sections.Add(columnas);
            Sections.Add(detalle);
        }
    }
}
