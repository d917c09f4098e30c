/*
 * Fills the shared selection list with the rows a database function returns for a customer code
 * and customer kind, and keeps the number of the quote the user accepts.
 */
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>Today's open quotes of a customer (a loyalty card's, or a customer code's), to go on with one.</summary>
    public class frmRecuperarCotizacionesDeCallCenter : frmSeleccionLista
    {
        public enum TipoClienteSolicitado
        {
            /// <summary>
            /// These numbers are the values the database function receives as p_tipo_cliente, so
            /// changing them changes what the query asks for.
            /// </summary>
            ClienteLealtad = 1,
            Cliente = 2
        }

        public string NumeroCotizacionSeleccionada = "";

        public frmRecuperarCotizacionesDeCallCenter(PgSqlConnection pConnection, object pCodigoCliente, TipoClienteSolicitado pTipo)
        {
            Text = "Cotizaciones del cliente";
            PgSqlDataAdapter adapter = new PgSqlDataAdapter(@"select numerocotizacion as ""Número"", fecha as ""Fecha"", nombrecliente as ""Cliente"", total as ""Total""
                                                              from public.ft_retorna_cotizaciones_cliente_resiente_call_center(:p_tipo_cliente, :p_codigo_cliente)", pConnection);
            adapter.SelectCommand.Parameters.Add("p_tipo_cliente", PgSqlType.Int).Value = (int)pTipo;
            // The code arrives as an object and is sent as text; Convert.ToString turns null into
            // an empty string.
            adapter.SelectCommand.Parameters.Add("p_codigo_cliente", PgSqlType.VarChar).Value = System.Convert.ToString(pCodigoCliente);
            DataTable cotizaciones = new DataTable();
            adapter.Fill(cotizaciones);
            // The filter searches only the Número column.
            Cargar(cotizaciones, "Número");
        }

        protected override bool Seleccionar(DataRow fila)
        {
            NumeroCotizacionSeleccionada = (string)fila["Número"];
            return true;
        }
    }
}
