/*
 * Fills the shared selection list with up to 500 of the branch's quotes, newest first, and keeps
 * the number of the row the user accepts.
 */
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>The branch's quotes (those not yet invoiced unless pIncluirFacturadas), newest first, to pick one by number or customer.</summary>
    public class frmBuscarDocumento : frmSeleccionLista
    {
        /// <summary>
        /// Stays "" unless a row is accepted, so a cancelled search leaves it empty.
        /// </summary>
        public string NumeroSeleccionado = "";

        public frmBuscarDocumento(PgSqlConnection pConnection, string pSucursal, bool pIncluirFacturadas)
        {
            Text = "Buscar cotización";
            // The :incluir parameter switches the facturada test off. When it is true every quote
            // of the branch qualifies; when false only those with facturada false do. The aliases
            // become the grid headers and the names used by the filter and by Seleccionar.
            PgSqlDataAdapter adapter = new PgSqlDataAdapter(@"select numerocotizacion as ""Número"", fecha as ""Fecha"", nombrecliente as ""Cliente"",
                                                                     total as ""Total"", facturada as ""Facturada""
                                                              from public.cotizaciones where sucursal = :sucursal and (:incluir or not facturada)
                                                              order by fecha desc limit 500", pConnection);
            adapter.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            adapter.SelectCommand.Parameters.Add("incluir", PgSqlType.Boolean).Value = pIncluirFacturadas;
            DataTable cotizaciones = new DataTable();
            adapter.Fill(cotizaciones);
            Cargar(cotizaciones, "Número", "Cliente");
        }

        protected override bool Seleccionar(DataRow fila)
        {
            NumeroSeleccionado = (string)fila["Número"];
            return true;
        }
    }
}
