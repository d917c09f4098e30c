using System;
using System.Data;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace Galnelin.CuentasxCobrar.Reporte
{
    /// <summary>
    /// The layout that the cashier's printed documents share, built in code: a title in the page
    /// header and a detail of labelled fields printed once for the document's row.
    /// </summary>
    public abstract class ReporteCaja : SectionReport
    {
        protected readonly PageHeader Encabezado = new PageHeader { Name = "Encabezado", Height = 0.5f };
        protected readonly Detail Detalle = new Detail { Name = "Detalle", Height = 0.2f };
        private readonly float ancho;
        private float fila;

        /// <summary>A page of the given width in inches (8.5 for letter paper, 3 for the thermal printer).</summary>
        protected ReporteCaja(float anchoPapel, string titulo)
        {
            PageSettings.PaperWidth = anchoPapel;
            PageSettings.Margins.Left = PageSettings.Margins.Right = anchoPapel < 4f ? 0.1f : 0.75f;
            PageSettings.Margins.Top = PageSettings.Margins.Bottom = 0.3f;
            ancho = anchoPapel - PageSettings.Margins.Left - PageSettings.Margins.Right;
            Encabezado.Controls.Add(new TextBox { Name = "txtTitulo", Text = titulo, Width = ancho, Height = 0.3f, Style = "font-size: 12pt; font-weight: bold; text-align: center" });
            Sections.Add(Encabezado);
            Sections.Add(Detalle);
        }

        /// <summary>A line of the detail: a caption and the value of a column of the row, in the given .NET format.</summary>
        protected void Campo(string titulo, string columna, string formato = null)
        {
            float mitad = ancho / 2.5f;
            Detalle.Controls.Add(new Label { Name = "lbl" + columna, Text = titulo, Top = fila, Width = mitad, Height = 0.2f, Style = "font-weight: bold" });
            Detalle.Controls.Add(new TextBox { Name = "txt" + columna, DataField = columna, OutputFormat = formato, Left = mitad, Top = fila, Width = ancho - mitad, Height = 0.2f });
            fila += 0.22f;
            Detalle.Height = fila;
        }

        /// <summary>A centred line of text in the detail.</summary>
        protected void Texto(string texto, string estilo = "text-align: center")
        {
            Detalle.Controls.Add(new TextBox { Text = texto, Top = fila, Width = ancho, Height = 0.2f, Style = estilo });
            fila += 0.22f;
            Detalle.Height = fila;
        }

        /// <summary>A QR code of the text in the detail.</summary>
        protected void CodigoQR(string texto)
        {
            Detalle.Controls.Add(new Barcode { Name = "bcQR", Text = texto, Style = BarCodeStyle.QRCode, Left = (ancho - 1.2f) / 2, Top = fila, Width = 1.2f, Height = 1.2f });
            fila += 1.25f;
            Detalle.Height = fila;
        }

        /// <summary>The rows of a query whose parameters are given as name, type, value.</summary>
        protected static DataTable Consultar(PgSqlConnection conexion, string sql, params object[] parametros)
        {
            PgSqlCommand cmd = new PgSqlCommand(sql, conexion);
            for (int i = 0; i + 2 < parametros.Length; i += 3)
                cmd.Parameters.Add((string)parametros[i], (PgSqlType)parametros[i + 1]).Value = parametros[i + 2];
            DataTable tabla = new DataTable("documento");
            new PgSqlDataAdapter(cmd).Fill(tabla);
            return tabla;
        }
    }
}
