/*
 * Prints one invoice at paper width 3. The heading reads ORIGINAL only for
 * Original_Copia_Documento_Caja.Original and COPIA for any other value. The invoice is loaded
 * through the core Factura object by number and branch, and six of its values are copied into a
 * one-row table used as the data source.
 */
using System;
using System.Collections;
using Devart.Data.PostgreSql;
using Galnelin.Core.Utilidades.Caja;

namespace Galnelin.CuentasxCobrar.Reporte
{
    /// <summary>An invoice on the thermal paper, as its original or a copy (the home-delivery driver's).</summary>
    public class rptFacturacionDinamico3plg2 : ReporteCaja
    {
        /// <summary>The banners to print for the customer.</summary>
        public ArrayList ListaBannerAplicar { get; set; } = new ArrayList();

        public rptFacturacionDinamico3plg2(string sucursal, PgSqlConnection conexion, string numeroFactura, Original_Copia_Documento_Caja tipo) : base(3f, "FACTURA")
        {
            Texto(tipo == Original_Copia_Documento_Caja.Original ? "ORIGINAL" : "COPIA");
            Campo("Factura:", "numerofactura");
            Campo("Fecha:", "fecha", "d");
            Campo("Cliente:", "cliente");
            Campo("Subtotal:", "subtotal", "N2");
            Campo("Descuento:", "descuento", "N2");
            Campo("Total:", "total", "N2");
            // Factura takes the connection by ref, but what it gets is this constructor's own
            // parameter, so any reassignment it made would not reach the caller's variable.
            Galnelin.Core.Factura factura = new Galnelin.Core.Factura(ref conexion);
            factura.RecuperarRegistro(numeroFactura, sucursal);
            System.Data.DataTable tabla = new System.Data.DataTable("factura");
            tabla.Columns.Add("numerofactura", typeof(string));
            tabla.Columns.Add("fecha", typeof(DateTime));
            tabla.Columns.Add("cliente", typeof(string));
            tabla.Columns.Add("subtotal", typeof(decimal));
            tabla.Columns.Add("descuento", typeof(decimal));
            tabla.Columns.Add("total", typeof(decimal));
            // Values go in the column order above; Total is copied as stored on the invoice, not
            // recomputed from subtotal and discount.
            tabla.Rows.Add(factura.NumeroFactura, factura.FechaEmision, factura.NombreCliente, factura.SubTotal, factura.Descuento, factura.Total);
            DataSource = tabla;
        }
    }
}
