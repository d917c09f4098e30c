using System;
using System.Data;
using Devart.Data.PostgreSql;
using Galnelin.CuentasxCobrar.Reporte;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// The points voucher of a document, on the thermal paper: the points that it earns (its net
    /// amount, times its points factor when it has one), and a code with the document's number
    /// for claiming them.
    /// </summary>
    public class rptImprimirVoucher : ReporteCaja
    {
        public enum TiposDocumentos
        {
            FACTURA
        }

        public rptImprimirVoucher(PgSqlConnection conexion, string numeroDocumento, TiposDocumentos tipo, string sucursal, int puntos, int clienteId) : base(3f, "VOUCHER DE PUNTOS")
        {
            Galnelin.Core.Factura factura = new Galnelin.Core.Factura(ref conexion);
            factura.RecuperarRegistro(numeroDocumento, sucursal);
            if (puntos <= 0)
            {
                decimal neto = factura.SubTotal - factura.Descuento;
                puntos = Convert.ToInt32(factura.Factor_Multiplicador_Puntos > 0 ? neto * factura.Factor_Multiplicador_Puntos : neto);
            }
            DataTable tabla = new DataTable("voucher");
            tabla.Columns.Add("documento", typeof(string));
            tabla.Columns.Add("sucursal", typeof(string));
            tabla.Columns.Add("fecha", typeof(DateTime));
            tabla.Columns.Add("puntos", typeof(int));
            tabla.Rows.Add(tipo + " " + numeroDocumento, sucursal, factura.FechaEmision, Math.Max(puntos, 0));
            Campo("Documento:", "documento");
            Campo("Sucursal:", "sucursal");
            Campo("Fecha:", "fecha", "d");
            Campo("Puntos:", "puntos", "N0");
            CodigoQR(tipo + "$$" + numeroDocumento.Trim() + "%" + sucursal.Trim());
            DataSource = tabla;
        }
    }
}
