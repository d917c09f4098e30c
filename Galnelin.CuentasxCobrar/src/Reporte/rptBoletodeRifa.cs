/*
 * Builds the printout of one raffle ticket at paper width 3. It loads the ticket by its number and
 * draw id, and loads the draw by the same id. Six of their values go into a one-row table named
 * "boleto", which becomes the data source. Each labelled field names one of that table's columns,
 * and both dates use format "d".
 */
using System;
using System.Data;
using Devart.Data.PostgreSql;
using Galnelin.Core.Lealtad.Sorteos;

namespace Galnelin.CuentasxCobrar.Reporte
{
    /// <summary>A raffle ticket: the draw, the ticket's number (also as a code), the customer and the document that earned it.</summary>
    public class rptBoletodeRifa : ReporteCaja
    {
        public rptBoletodeRifa(PgSqlConnection conexion, string numeroBoleto, int sorteoId) : base(3f, "BOLETO DE RIFA")
        {
            BoletoSorteo boleto = new BoletoSorteo(conexion);
            boleto.RecuperarRegistro(numeroBoleto, sorteoId);
            Sorteo sorteo = new Sorteo(conexion);
            sorteo.RecuperarRegistro(sorteoId);
            DataTable tabla = new DataTable("boleto");
            tabla.Columns.Add("sorteo", typeof(string));
            tabla.Columns.Add("fecha_sorteo", typeof(DateTime));
            tabla.Columns.Add("boleto", typeof(string));
            tabla.Columns.Add("cliente", typeof(int));
            tabla.Columns.Add("documento", typeof(string));
            tabla.Columns.Add("fecha", typeof(DateTime));
            tabla.Rows.Add(sorteo.SorteoDescripcion, sorteo.FechaSorteo, boleto.NumeroBoleto, boleto.ClienteID, boleto.NumeroDocumento, boleto.FechaEmision);
            Campo("Sorteo:", "sorteo");
            Campo("Fecha del sorteo:", "fecha_sorteo", "d");
            Campo("Boleto:", "boleto");
            Campo("Cliente:", "cliente");
            Campo("Documento:", "documento");
            Campo("Emitido:", "fecha", "d");
            // The code is built from the numeroBoleto argument as given, while the Boleto field
            // shows the stored boleto.NumeroBoleto.
            CodigoQR(numeroBoleto);
            DataSource = tabla;
        }
    }
}
