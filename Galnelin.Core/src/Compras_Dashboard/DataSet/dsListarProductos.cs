using System.Data;

namespace Galnelin.Core.Compras_Dashboard.DataSet
{
    /// <summary>
    /// The data of the dashboard's product detail (general data, branches, price list, equivalents, supply chain,
    /// purchases, orders), which the list clears when the user goes back; the detail that fills them is not here.
    /// </summary>
    public class dsListarProductos : global::System.Data.DataSet
    {
        public DataTable dtDatosGeneralesProducto { get; }
        public DataTable dtIndicadoresSucursales { get; }
        public DataTable dtListaPrecios { get; }
        public DataTable dtProductosEquivalentes { get; }
        public DataTable dtIndicadoresCadenaSuministro { get; }
        public DataTable dtHistorialCompras { get; }
        public DataTable dtPedidos { get; }

        public dsListarProductos()
        {
            DataSetName = "dsListarProductos";
            dtDatosGeneralesProducto = Tables.Add("dtDatosGeneralesProducto");
            dtIndicadoresSucursales = Tables.Add("dtIndicadoresSucursales");
            dtListaPrecios = Tables.Add("dtListaPrecios");
            dtProductosEquivalentes = Tables.Add("dtProductosEquivalentes");
            dtIndicadoresCadenaSuministro = Tables.Add("dtIndicadoresCadenaSuministro");
            dtHistorialCompras = Tables.Add("dtHistorialCompras");
            dtPedidos = Tables.Add("dtPedidos");
        }
    }
}
