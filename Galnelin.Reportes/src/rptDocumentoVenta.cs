/*
 * Lays out a letter-size sales document in code and fills it from a query that a derived class
 * supplies. The constructor builds five sections of labels and data-bound text boxes through two
 * helpers, then registers a ReportStart handler. When the report runs, that handler binds numero
 * and sucursal to the query and makes the resulting table the data source. Every row repeats the
 * header and total columns, so fields bound to them show the same value whichever row is current,
 * while the detail section prints once per line.
 */
using System;
using System.Data;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Devart.Data.PostgreSql;

namespace Galnelin.Reportes
{
    /// <summary>
    /// A sales document on letter paper: the header of the document, its lines (code, description, quantity, price,
    /// discount, amount) and its totals. The query of a derived report gives one row per line, every row carrying
    /// the header's columns (numero, fecha, nombrecliente, vendedor, sucursal, observaciones, subtotal_doc,
    /// descuento_doc, impuesto_doc, total_doc).
    /// </summary>
    public abstract class rptDocumentoVenta : SectionReport
    {
        /// <summary>
        /// The connection, the query and its two parameter values are kept until ReportStart, so
        /// nothing is read from the database while the report object is being built.
        /// </summary>
        private readonly PgSqlConnection pscConnection;
        private readonly string sql;
        private readonly string sNumero;
        private readonly string sSucursal;
        /// <summary>
        /// Exposed so a derived constructor can extend the title after this constructor sets it, as
        /// rptFactura does.
        /// </summary>
        protected readonly Label lblTitulo;

        protected rptDocumentoVenta(PgSqlConnection pConn, string pSql, string pNumero, string pSucursal, string pTitulo)
        {
            pscConnection = pConn;
            sql = pSql;
            sNumero = pNumero;
            sSucursal = pSucursal;
            // Half-inch margins on every side leave the 7.5 inch print width on letter paper, and
            // every row of controls spans it; for example, the last detail column starts at 6.5
            // and is 1.0 wide.
            PageSettings.Margins.Left = PageSettings.Margins.Right = 0.5f;
            PageSettings.Margins.Top = PageSettings.Margins.Bottom = 0.5f;
            PrintWidth = 7.5f;
            // The inline styles passed to the helpers set only size, weight or alignment, never a
            // font family.
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-size: 9pt", "Normal"));

            // The header rows sit 0.25 inch apart (0.7, 0.95, 1.2) within its 1.6 inch height.
            ReportHeader encabezado = new ReportHeader { Name = "ReportHeader", Height = 1.6f };
            // Created outside the AddRange so that the protected field can hold it.
            lblTitulo = Etiqueta(pTitulo, 0, 0.3f, 7.5f, "font-size: 13pt; font-weight: bold; text-align: center");
            // Only the date gets an output format (dd/MM/yyyy HH:mm); the other header fields
            // print their values as they come.
            encabezado.Controls.AddRange(new ARControl[]
            {
                Etiqueta("GALNELIN", 0, 0, 7.5f, "font-size: 15pt; font-weight: bold; text-align: center"),
                lblTitulo,
                Etiqueta("No.", 0, 0.7f, 0.8f, "font-weight: bold"), Campo("numero", 0.8f, 0.7f, 2.4f, null, null),
                Etiqueta("Fecha", 4.2f, 0.7f, 0.8f, "font-weight: bold"), Campo("fecha", 5.0f, 0.7f, 2.5f, null, "dd/MM/yyyy HH:mm"),
                Etiqueta("Cliente", 0, 0.95f, 0.8f, "font-weight: bold"), Campo("nombrecliente", 0.8f, 0.95f, 6.7f, null, null),
                Etiqueta("Vendedor", 0, 1.2f, 0.8f, "font-weight: bold"), Campo("vendedor", 0.8f, 1.2f, 3.2f, null, null),
                Etiqueta("Sucursal", 4.2f, 1.2f, 0.8f, "font-weight: bold"), Campo("sucursal", 5.0f, 1.2f, 2.5f, null, null)
            });

            // The column captions repeat on each page, and their left edges and widths match the
            // detail fields; for example, DESCRIPCION starts at 1.3, is 2.7 wide and ends where
            // CANT. begins at 4.0.
            PageHeader columnas = new PageHeader { Name = "PageHeader", Height = 0.3f };
            columnas.Controls.AddRange(new ARControl[]
            {
                Etiqueta("CODIGO", 0, 0.05f, 1.3f, "font-weight: bold"), Etiqueta("DESCRIPCION", 1.3f, 0.05f, 2.7f, "font-weight: bold"),
                Etiqueta("CANT.", 4.0f, 0.05f, 0.7f, "font-weight: bold; text-align: right"),
                Etiqueta("PRECIO", 4.7f, 0.05f, 0.9f, "font-weight: bold; text-align: right"),
                Etiqueta("DESC.", 5.6f, 0.05f, 0.9f, "font-weight: bold; text-align: right"),
                Etiqueta("IMPORTE", 6.5f, 0.05f, 1.0f, "font-weight: bold; text-align: right")
            });

            // Quantities show up to two decimals without trailing zeros (3 stays 3, 2.5 stays
            // 2.5). Money always shows two decimals (1234.5 becomes 1,234.50), with separators
            // taken from the formatting culture.
            Detail detalle = new Detail { Name = "Detail", Height = 0.22f };
            detalle.Controls.AddRange(new ARControl[]
            {
                Campo("codigoproducto", 0, 0, 1.3f, null, null), Campo("descripcion", 1.3f, 0, 2.7f, null, null),
                Campo("cantidad", 4.0f, 0, 0.7f, "text-align: right", "#,##0.##"),
                Campo("precioventa", 4.7f, 0, 0.9f, "text-align: right", "#,##0.00"),
                Campo("descuento", 5.6f, 0, 0.9f, "text-align: right", "#,##0.00"),
                Campo("subtotal", 6.5f, 0, 1.0f, "text-align: right", "#,##0.00")
            });

            // The totals print the document's stored *_doc columns; nothing here sums the lines.
            ReportFooter totales = new ReportFooter { Name = "ReportFooter", Height = 1.4f };
            totales.Controls.AddRange(new ARControl[]
            {
                Campo("observaciones", 0, 0.1f, 4.0f, null, null),
                Etiqueta("SUBTOTAL", 5.0f, 0.1f, 1.4f, "font-weight: bold"), Campo("subtotal_doc", 6.4f, 0.1f, 1.1f, "text-align: right", "#,##0.00"),
                Etiqueta("DESCUENTO", 5.0f, 0.35f, 1.4f, "font-weight: bold"), Campo("descuento_doc", 6.4f, 0.35f, 1.1f, "text-align: right", "#,##0.00"),
                Etiqueta("IMPUESTO", 5.0f, 0.6f, 1.4f, "font-weight: bold"), Campo("impuesto_doc", 6.4f, 0.6f, 1.1f, "text-align: right", "#,##0.00"),
                Etiqueta("TOTAL", 5.0f, 0.85f, 1.4f, "font-weight: bold"),
                Campo("total_doc", 6.4f, 0.85f, 1.1f, "text-align: right; font-weight: bold", "#,##0.00")
            });

            // The running page count in txtPagina gives the current page number and txtPaginas
            // gives the total, so the footer reads "PAGINA n DE m".
            PageFooter pie = new PageFooter { Name = "PageFooter", Height = 0.3f };
            pie.Controls.AddRange(new ARControl[]
            {
                Etiqueta("PAGINA", 5.6f, 0.05f, 0.7f, null),
                new TextBox { Name = "txtPagina", Left = 6.3f, Top = 0.05f, Width = 0.4f, Height = 0.2f,
                              SummaryType = SummaryType.PageCount, SummaryRunning = SummaryRunning.All },
                Etiqueta("DE", 6.7f, 0.05f, 0.3f, null),
                new TextBox { Name = "txtPaginas", Left = 7.0f, Top = 0.05f, Width = 0.5f, Height = 0.2f, SummaryType = SummaryType.PageCount }
            });

            Sections.Add(encabezado);
            Sections.Add(columnas);
            Sections.Add(detalle);
            Sections.Add(pie);
            Sections.Add(totales);
            // The query runs only when the report starts, so constructing the report never touches
            // the connection.
            ReportStart += rptDocumentoVenta_ReportStart;
        }

        /// <summary>
        /// Every label is 0.22 inch high; estilo may be null, as the page footer's captions pass
        /// it.
        /// </summary>
        private static Label Etiqueta(string texto, float izquierda, float arriba, float ancho, string estilo)
        {
            return new Label { Text = texto, Left = izquierda, Top = arriba, Width = ancho, Height = 0.22f, Style = estilo };
        }

        /// <summary>
        /// The column name serves as both Name and DataField, which ties each field to the query
        /// column of that name; a null formato prints the value unformatted.
        /// </summary>
        private static TextBox Campo(string campo, float izquierda, float arriba, float ancho, string estilo, string formato)
        {
            return new TextBox { Name = campo, DataField = campo, Left = izquierda, Top = arriba, Width = ancho, Height = 0.22f,
                                 Style = estilo, OutputFormat = formato };
        }

        /// <summary>Loads the document's lines on the report's connection.</summary>
        private void rptDocumentoVenta_ReportStart(object sender, EventArgs eArgs)
        {
            // The parameters are added under the names that every derived query uses, :numero and
            // :sucursal, both typed as VarChar.
            PgSqlDataAdapter adapter = new PgSqlDataAdapter(sql, pscConnection);
            adapter.SelectCommand.Parameters.Add("numero", PgSqlType.VarChar).Value = sNumero;
            adapter.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            DataTable lineas = new DataTable();
            // Fill opens the connection itself if it is closed and closes it again afterwards, and
            // it leaves an already open connection open.
            adapter.Fill(lineas);
            DataSource = lineas;
        }
    }
}
