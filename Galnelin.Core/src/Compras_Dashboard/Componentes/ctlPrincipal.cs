/*
 * Declares, on a partial Windows Forms user control, the filter kinds and query origins it can
 * name, plus two callback signatures that pass product codes and data to handlers; no logic sits
 * here.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraMap;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.Utils;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;



namespace Galnelin.Core.Compras_Dashboard.Componentes
{
    public partial class ctlPrincipal : UserControl
    {  
        /// <summary>
        /// Values run 0 to 14, each set explicitly, so they stay fixed if members are reordered.
        /// </summary>
        public enum TIPOS_FILTRO
        {
            /// <summary>
            /// As the zero value, this is what an unassigned field of this enum type holds.
            /// </summary>
            NINGUNO = 0,
            PEDIDOS_PROVEEDORES = 1,
            STOCK_SEGURIDAD = 2,
            NIVEL_GAP = 3,
            FUSIBLES = 4,
            CAMBIO_TENDENCIA = 5,
            CAMBIO_VARIABILIDAD = 6,
            PRODUCTOS_VENDIDOS_X_FECHA = 7,
            PRODUCTOS_MENOR_3_MESES = 8,
            APORTACIONES = 9,
            PRODUCTO_INDIVIDUAL = 10,
            COTIZACIONES = 11,
            APORTACIONES_VENTAS_PERDIDAS = 12,
            PROVEEDOR = 13,
            LISTA_CERTIFICACIONES_REPORTADAS = 14
        }

        public enum OrigenConsulta
        {
            FiltrarProductos = 1,
            /// <summary>
            /// With no explicit value, Home follows FiltrarProductos and gets 2.
            /// </summary>
            Home
        }

        /// <summary>
        /// A bound method must take exactly two strings in this order.
        /// </summary>
        public delegate void Equivalencias_Nuevo_Producto(string pCodigoProductoPadre, string pCodigoProductoHijo);
        /// <summary>
        /// Its 21 arguments are positional, so handlers must match this exact order and these
        /// types.
        /// </summary>
        public delegate void Equivalencias_Actualizacion_Producto(string pCodigoProductoReemplazo, string pCodigoFamilia, string pCodigoCategoria,
            string pCodigoClase, string pCodigoSubclase, string pCodigoEstilo, string pCodigoAutoGenerado, string pCodigoComplemento, string pDescripcion,
            string pMarca, string pOem, int pUnidadVenta, int pCantidadProducto, string pID_Producto, bool pActualizarMargen, decimal pMargen, string pCodigoProveedor,
            decimal pImpuestoArancelario, bool pExtendido, decimal pCostoPromedio, decimal pCostoListaPrecio);


        
    }

}
