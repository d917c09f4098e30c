#region NameSpaces
using System;
using System.Windows.Forms;

using Core.Clases.CajaDialogo;

using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Core.Users_Login;
#endregion

namespace Galnelin.Core.Compras_Dashboard.Componentes
{
    public partial class ctlListarProductos : UserControl
    {
        #region Variables Propiedad

        // Estados del toogle Analisis de Pedido
        private bool v_toggle_analisis_pedido;

        #endregion

        #region Variables de Clase
        
        // Estado inicial de la herramienta Aplicar Sugeridos
        private HerramientaAplicarSugeridos MostrarControl = HerramientaAplicarSugeridos.Ocultar;
        
        // Estados de trabajo del grid de seleccion de filas
        bool v_es_RowSelector = false;

        #endregion

        #region Controles

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.PictureEdit cmdIrAtras;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.Utils.DefaultToolTipController tt_ListaProductos;
        private Galnelin.Core.Compras_Dashboard.DataSet.dsListarProductos dsListarProductos1;
        private DevExpress.XtraEditors.PictureEdit cmdAnalizadorPedidos;
        private DevExpress.XtraEditors.PictureEdit cmdGuardar;
        private System.ComponentModel.BackgroundWorker bgEjecutaAnalizadordePedido;
        private DevExpress.XtraEditors.PictureEdit cmdCantidadSugerida;
        private DevExpress.Utils.FlyoutPanel popupAplicarCantSugerida;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl1;
        private DevExpress.XtraEditors.SimpleButton cmdCantidadSugerid;
        private DevExpress.XtraEditors.TextEdit txtPorcentajeIncremento;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.Utils.FlyoutPanel popupBusqueda;
        private DevExpress.Utils.FlyoutPanelControl flyoutPanelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txtBusquedaCodigoProducto;
        private System.Windows.Forms.Panel panel4;
        private Galnelin.Core.Compras_Dashboard.DataSet.dsAnalizadorPedido dsAnalizadorPedido1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.Misc.UltraLabel lblRegistrosTotales;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel lblRegistrosTrabajados;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel lblRegistrosPendientesTrabajar;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel lblEstadoAnalisis;
        private Infragistics.Win.Misc.UltraLabel lblTitulo;
        private DevExpress.XtraEditors.TextEdit txtOem;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        public Infragistics.Win.UltraWinGrid.UltraGrid grDetalle;
        private DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1;
        private DevExpress.XtraEditors.PictureEdit ToggleFiltroAnalisisPedido;
        public Infragistics.Win.UltraWinGrid.UltraGrid grdListadoProductos1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PictureEdit cmdAuditarCorrecto;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.PictureEdit cmdAuditarIncorrecto;

        #endregion
        
        #region Propiedades Publicas

        /// <summary>
        /// Propiedad que contiene la conexión a la base de datos
        /// </summary>
        public PgSqlConnection Pro_Conexion { get; set; }

        /// <summary>
        /// Propiedad que va a contener el oem
        /// </summary>
        public string Pro_Oem { get; set; }

        /// <summary>
        /// Propiedad que va a contener la marca
        /// </summary>
        public string Pro_Marca { get; set; }

        /// <summary>
        /// Propiedad que corresponde a en que sucursal está trabajando el cliente
        /// </summary>
        public string Pro_Sucursal { get; set; }

        /// <summary>
        /// Propiedad que contiene los datos del usuario
        /// </summary>
        public UsersLogin Pro_Usuario { get; set; }

        /// <summary>
        /// Propiedad que indicará que se realizó un UPDATE DE FORMA MANUAL
        ///      TRUE = El update se realizó DENTRO del ctlListadoProductos
        ///      FALSE= El update ya se realizó EN UN MÉTODO EXTERNO
        /// </summary>
        public bool Pro_ModificacionManual { get; set; }

        /// <summary>
        /// Propiedad para guardar el número del pedido seleccionado 
        /// </summary>
        public string Pro_Pedido { get; set; }

        /// <summary>
        /// Propiedad para guardar el codigo del proveedor seleccionado 
        /// </summary>
        public string Pro_CodigoProveedor { get; set; }

        /// <summary>
        /// Propiedad para saber si se incluirán o no las Cotizaciones en la consulta
        /// </summary>
        public bool Pro_IncluirCotizacionesConsulta { get; set; }

        /// <summary>
        /// Prppiedad pra saber el origen del filtro de búsqueda, necesario para comportamiento del grid
        /// </summary>
        public ctlPrincipal.TIPOS_FILTRO Pro_OrigenFiltro { get; set; }

        /// <summary>
        /// Propiedad que contiene información opcional referente a Pedido ingresado como búsqueda
        /// </summary>
        public string Pro_Pedido_Consulta { get; set; }

        /// <summary>
        /// Propiedad que contiene información opcional referente a Proevedor ingresado como búsqueda
        /// </summary>
        public string Pro_Proveedor_Consulta { get; set; }

        /// <summary>
        /// Propiedad que muestra o oculta el semáforo de de Proveedores
        /// </summary>
        public bool Pro_FlechaArriba { get; set; }

        /// <summary>
        /// Porpiedad que indica la consulta del tipo de variabilidad con el cual se mostrará el datatable
        /// </summary>
        public int Pro_TipoVariabilidad { get; set; }

        /// <summary>
        /// Porpiedad que indica la consulta de variabilidad en sí del Mes anterior
        /// </summary>
        public int Pro_Variabilidad_Anterior { get; set; }

        /// <summary>
        /// Porpiedad que indica la consulta de variabilidad en sí 
        /// </summary>
        public int Pro_Variabilidad_Actual { get; set; }

        /// <summary>
        /// Porpiedad que indica la consulta de la fecha de Ventas del producto realizadas
        /// </summary>
        public DateTime Pro_Fecha_Ventas_Realizadas { get; set; }

        /// <summary>
        /// Propiedad que indica el la fecha desde la cuel iniciará su vigencia la aportación
        /// </summary>
        public DateTime Pro_Desde_Aportacion { get; set; }

        /// <summary>
        /// Propiedad que indica la fecha hasta la cual estará vigente la aportación
        /// </summary>
        public DateTime Pro_Hasta_Aportacion { get; set; }

        /// <summary>
        /// Set from the pVerDuplicados argument of ConstruirControl, false when it is omitted.
        /// </summary>
        public bool Pro_VerDuplicados { get; set; }

        /// <summary>
        /// Set from pOcultarAportaciones_Trabajadas in ConstruirControl, false when it is omitted.
        /// </summary>
        public bool Pro_OcultarAportaciones { get; set; }

        /// <summary>
        /// Set from pMostrarTodo in ConstruirControl, false when it is omitted.
        /// </summary>
        public bool Pro_MostrarTodo { get; set; }

        /// <summary>
        /// Holds 0 until ConstruirControl gets a non-empty quotation number. An empty number later
        /// does not clear it.
        /// </summary>
        public int Pro_NumeroCotizacion { get; set; }

        #endregion Propiedades Publicas

        #region Variables de Propiedad

        /// <summary>
        /// Propiedad para saber el estado en el que se encuetra el toggle ToggleAnalisisPedido, 
        /// una ves se cambie el valor de la propiedad el icono cambiará
        /// </summary>
        bool Pro_ToggleAnalisisPedido
        {
            // The getter returns the stored flag. Only the setter changes the icon and the grid
            // filter, so assigning the same value again still reapplies the filter.
            get => v_toggle_analisis_pedido;
            set
            {
                v_toggle_analisis_pedido = value;

                // True shows the white funnel and keeps only rows whose color text contains
                // LightGreen. False shows the green funnel and keeps rows containing White. The
                // grid always has exactly one of these two filters.
                if (v_toggle_analisis_pedido)
                {
                    ToggleFiltroAnalisisPedido.Image = global::Galnelin.Core.Properties.Resources.funnel_blanco;
                    // The filters are cleared before adding the condition because
                    // FilterConditions.Add appends. Without the clear, switching back and forth
                    // would stack Like conditions that no row could satisfy. This also removes any
                    // other column filters the user had set on band 0.
                    grdListadoProductos1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                    // The Like pattern with asterisks on both sides matches any color string that
                    // contains the name, not only an exact match. It needs a column named color in
                    // band 0, or the indexer throws.
                    grdListadoProductos1.DisplayLayout.Bands[0].ColumnFilters["color"].FilterConditions.Add(FilterComparisionOperator.Like, "*LightGreen*");
                    return;
                }

                ToggleFiltroAnalisisPedido.Image = global::Galnelin.Core.Properties.Resources.funnel_verde;
                grdListadoProductos1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
                grdListadoProductos1.DisplayLayout.Bands[0].ColumnFilters["color"].FilterConditions.Add(FilterComparisionOperator.Like, "*White*");
            }
        }
        
        /// <summary>
        /// Propiedad que va guardar el Id de la certificación que se seleccionó como aporte o venta perdida en el líteo de productos de pedidos
        /// </summary>
        public int Pro_idCertificacion_Seleccionada { get; set; }

        /// <summary>
        /// Propiedad que va guardar el nivel de la certificación que se seleccionó como aporte o venta perdida en el líteo de productos de pedidos
        /// </summary>
        public int Pro_NivelCertificacion_Seleccionada { get; set; }

        /// <summary>
        /// Prppiedad que va a guardar el ID del reporte que se seleccionó en el listado de productos de venta perdida en el listado de productos de pedidos
        /// </summary>
        public int Pro_idReporte_Seleccionado { get; set; }
        
        /// <summary>
        /// Propidedad usada para luego poder direccionar a una fila despues de dar update
        /// </summary>
        public ClickCellEventArgs Pro_clickEvent_seleccionado { get; set; } 

        #endregion Variables de Propiedad


        #region Constructor
        /// <summary>
        /// Constructor que inicializa los componentes del control
        /// </summary>
        public ctlListarProductos()
        {
            this.InitializeComponent();
        } 
        #endregion Constructor

        #region Métodos Públicos

        /// <summary>
        /// Stores all search parameters in the Pro_ properties and then loads the grid. It must be
        /// called before ActualizarMarcaBolson, which reads Pro_Conexion, Pro_OrigenFiltro,
        /// Pro_Usuario and the aportación dates. The last three flags default to false when
        /// omitted.
        /// </summary>
        public void ConstruirControl( PgSqlConnection pConexion,
                                      string pSucursal,
                                      UsersLogin pUsuario,
                                      ctlPrincipal.TIPOS_FILTRO pOrigenFiltro,
                                      string pPedido,
                                      string pProveedor,
                                      int pVariabilidadAnterior,
                                      int pVariabilidadActual,
                                      DateTime pFechaVentasRealizadas,
                                      DateTime pFechaDesdeAportacion,
                                      DateTime pFechaHastaAportacion,
                                      string pNumeroCotizacion, 
                                      bool pVerDuplicados = false,
                                      bool pOcultarAportaciones_Trabajadas = false,
                                      bool pMostrarTodo = false
                                    )
        {
    
            // The analysis status label starts hidden on every rebuild of the control.
            lblEstadoAnalisis.Visible = false;
            CheckForIllegalCrossThreadCalls = false;

            Pro_Conexion = pConexion;
            // pSucursal must not be null, because Trim is called on it directly. Surrounding
            // spaces are removed before the value is stored.
            Pro_Sucursal = pSucursal.Trim();
            Pro_Usuario = pUsuario;
            Pro_OrigenFiltro = pOrigenFiltro;
            Pro_Pedido_Consulta = pPedido;
            Pro_Proveedor_Consulta = pProveedor;
            Pro_Variabilidad_Actual = pVariabilidadActual;
            Pro_Variabilidad_Anterior = pVariabilidadAnterior;
            Pro_Fecha_Ventas_Realizadas = pFechaVentasRealizadas;
            Pro_Desde_Aportacion = pFechaDesdeAportacion;
            Pro_Hasta_Aportacion = pFechaHastaAportacion;
            Pro_VerDuplicados = pVerDuplicados;
            Pro_OcultarAportaciones = pOcultarAportaciones_Trabajadas;
            Pro_MostrarTodo = pMostrarTodo;

            // The analysed-order filter toggle only makes sense for orders by supplier, so it is
            // visible only for PEDIDOS_PROVEEDORES and hidden for every other origin.
            if (Pro_OrigenFiltro == ctlPrincipal.TIPOS_FILTRO.PEDIDOS_PROVEEDORES)
            {
                ToggleFiltroAnalisisPedido.Visible = true;
            }
            else
            {
                ToggleFiltroAnalisisPedido.Visible = false;
            }

            // If the quotation number is null or empty, Pro_NumeroCotizacion is not touched. It
            // keeps its previous value, which is 0 on a new control. A non-empty text that is not
            // an integer makes Convert.ToInt32 throw, and the data is never loaded.
            if (!string.IsNullOrEmpty(pNumeroCotizacion))
            {
                Pro_NumeroCotizacion = Convert.ToInt32(pNumeroCotizacion);
            }
            //Antes de hacer companía ningún set por default ocultamos el botón
            MostrarControl = HerramientaAplicarSugeridos.Ocultar;

            //Seleccionar el GRid de productos por deafult este es el nuevo enfoque 
            this.ActiveControl = grdListadoProductos1;
            // CargarDatos runs last, so every property above is already set when the query is
            // built from them.
            CargarDatos();
        }

        
        /// <summary>
        /// Metodo que actualiza la marca de bolson necesario por cada fila según el filtro que se este ejecutando
        /// </summary>
        /// <param name="pSeleccion"></param>
        /// <param name="pUsuario"></param>
        /// <param name="pDetalleid"></param>
        /// <param name="pFila"></param>
        public void ActualizarMarcaBolson(bool pSeleccion, string pUsuario, int pDetalleid, UltraGridRow pFila)
        {
            // A separate connection is built from Pro_Conexion's settings so the transaction below
            // runs on its own connection. Pro_Conexion is left as it is.
            var _ConexionBdBodega = new PgSqlConnection(Pro_Conexion.ConnectionString);
            // The password is copied on its own because the ConnectionString of an open connection
            // may not return it. Without this line, Open could fail to authenticate.
            _ConexionBdBodega.Password = Pro_Conexion.Password;
            _ConexionBdBodega.Open();
            
            // Each branch runs a single database function inside its own transaction. A failure is
            // rolled back and shown to the user, and nothing is rethrown, so the caller can't tell
            // whether the mark was saved. Filters with no case here make no database call, but the
            // connection is still opened and closed.
            switch (Pro_OrigenFiltro)
            {
                case ctlPrincipal.TIPOS_FILTRO.STOCK_SEGURIDAD:
                {
                    PgSqlTransaction transaction = _ConexionBdBodega.BeginTransaction();

                    try
                    {
                        var cmd_Check = new PgSqlCommand("SELECT * FROM punto_reorden.ft_mant_check_bolson_productos_stock_seguridad (:p_detalleid,:p_usuario,:p_seleccion);", _ConexionBdBodega);
                        cmd_Check.Parameters.Add("p_detalleid", PgSqlType.Int).Value = pDetalleid;
                        cmd_Check.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = pUsuario;
                        cmd_Check.Parameters.Add("p_seleccion", PgSqlType.Boolean).Value = pSeleccion;
                        cmd_Check.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        CajaDialogo.Error("No se pudo Actualizar marca " + ex.Message);
                    }
                    
                    break;
                }
                case ctlPrincipal.TIPOS_FILTRO.NIVEL_GAP:
                {
                    PgSqlTransaction transaction = _ConexionBdBodega.BeginTransaction();

                    try
                    {
                        var cmd_Check = new PgSqlCommand("SELECT * FROM punto_reorden.ft_mant_check_bolson_productos_gap (:p_detalleid,:p_usuario ,:p_seleccion);", _ConexionBdBodega);
                        cmd_Check.Parameters.Add("p_detalleid", PgSqlType.Int).Value = pDetalleid;
                        cmd_Check.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = pUsuario;
                        cmd_Check.Parameters.Add("p_seleccion", PgSqlType.Boolean).Value = pSeleccion;
                        cmd_Check.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        CajaDialogo.Error("No se pudo Actualizar marca " + ex.Message);
                    }
                    break;
                }
                case ctlPrincipal.TIPOS_FILTRO.CAMBIO_TENDENCIA:
                {
                    PgSqlTransaction transaction = _ConexionBdBodega.BeginTransaction();

                    try
                    {
                        var cmd_Check = new PgSqlCommand("SELECT * FROM punto_reorden.ft_mant_check_bolson_cambios_tendencia (:p_detalleid ,:p_usuario,:p_seleccion);", _ConexionBdBodega);
                        cmd_Check.Parameters.Add("p_detalleid", PgSqlType.Int).Value = pDetalleid;
                        cmd_Check.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = pUsuario;
                        cmd_Check.Parameters.Add("p_seleccion", PgSqlType.Boolean).Value = pSeleccion;
                        cmd_Check.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        CajaDialogo.Error("No se pudo Actualizar marca " + ex.Message);
                    }
                    break;
                }
                case ctlPrincipal.TIPOS_FILTRO.CAMBIO_VARIABILIDAD:
                {
                    PgSqlTransaction transaction = _ConexionBdBodega.BeginTransaction();

                    try
                    {
                        var cmd_Check = new PgSqlCommand("SELECT * FROM punto_reorden.ft_mant_check_bolson_cambios_variabilidad(:p_detalleid,:p_usuario,:p_seleccion);", _ConexionBdBodega);
                        cmd_Check.Parameters.Add("p_detalleid", PgSqlType.Int).Value = pDetalleid;
                        cmd_Check.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = pUsuario;
                        cmd_Check.Parameters.Add("p_seleccion", PgSqlType.Boolean).Value = pSeleccion;
                        cmd_Check.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        CajaDialogo.Error("No se pudo Actualizar marca " + ex.Message);
                    }
                    break;
                }
                case ctlPrincipal.TIPOS_FILTRO.PRODUCTOS_MENOR_3_MESES:
                {
                    PgSqlTransaction transaction = _ConexionBdBodega.BeginTransaction();

                    try
                    {
                        var cmd_Check = new PgSqlCommand(@"SELECT * FROM punto_reorden.ft_mant_check_bolson_productos_sin_sugerencia (
                                                                                                                      :p_detalle_id,
                                                                                                                      :p_usuario,
                                                                                                                      :p_seleccion
                                                                                                                    )",
                                                        _ConexionBdBodega);

                        // This function's parameter is named p_detalle_id, unlike p_detalleid in
                        // the branches above. The name added to Parameters must match the name in
                        // the SQL text.
                        cmd_Check.Parameters.Add("p_detalle_id", PgSqlType.Int).Value = pDetalleid;
                        cmd_Check.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = pUsuario;
                        cmd_Check.Parameters.Add("p_seleccion", PgSqlType.Boolean).Value = pSeleccion;
                        cmd_Check.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        CajaDialogo.Error("No se pudo Actualizar marca " + ex.Message);
                    }
                    break;
                }
                case ctlPrincipal.TIPOS_FILTRO.APORTACIONES:
                {
                    PgSqlTransaction transaction = _ConexionBdBodega.BeginTransaction();

                    try
                    {
                        // Only this branch identifies the record by brand, product code and oem
                        // from the row, plus the aportación date range, instead of pDetalleid. So
                        // pFila must not be null for APORTACIONES, and those three cells must hold
                        // values.
                        var cmd_Check = new PgSqlCommand(@"select * from aportaciones.v3_sp_actualiza_estado_aportacion_trabajado_true_o_false (:p_trabajada,
                                                                                                                            :pmarca,
                                                                                                                            :pcodigoproducto,
                                                                                                                            :oem,
                                                                                                                            :p_fecha_i,
                                                                                                                            :p_fecha_f, 
                                                                                                                            :codigoempleado_compras );", _ConexionBdBodega);
                        cmd_Check.Parameters.Add("p_trabajada", PgSqlType.Boolean).Value = pSeleccion;
                        // If a cell's Value is null, ToString throws here. The catch below then
                        // rolls back and shows the aportación error message.
                        cmd_Check.Parameters.Add("pmarca", PgSqlType.VarChar).Value = pFila.Cells["marca"].Value.ToString();
                        cmd_Check.Parameters.Add("pcodigoproducto", PgSqlType.VarChar).Value = pFila.Cells["codigoproducto"].Value.ToString();
                        cmd_Check.Parameters.Add("oem", PgSqlType.VarChar).Value = pFila.Cells["oem"].Value.ToString();
                        // The range comes from ConstruirControl, so it is whatever was passed
                        // there, not the dates on the row.
                        cmd_Check.Parameters.Add("p_fecha_i", PgSqlType.TimeStamp).Value = Pro_Desde_Aportacion;
                        cmd_Check.Parameters.Add("p_fecha_f", PgSqlType.TimeStamp).Value = Pro_Hasta_Aportacion;
                        cmd_Check.Parameters.Add("codigoempleado_compras", PgSqlType.VarChar).Value = pUsuario;
                        cmd_Check.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        MessageBox.Show("¡No se pudo marcar como trabajada la Aportación!" + "\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                }
                case ctlPrincipal.TIPOS_FILTRO.COTIZACIONES:
                {
                    PgSqlTransaction transaction = _ConexionBdBodega.BeginTransaction();

                    try
                    {
                        var cmd_Check = new PgSqlCommand(@"select * from  bodega.sp_pedido_cotizacion_detalle_registro_trabajado__upd (:detalleid, 
                                                                                                                       :codigoempleado, 
                                                                                                                       :trabajado )", _ConexionBdBodega);

                        cmd_Check.Parameters.Add("detalleid", PgSqlType.Int).Value = pDetalleid;
                        // In this branch the employee code comes from Pro_Usuario, and the
                        // pUsuario argument is ignored. Pro_Usuario must already be set by
                        // ConstruirControl.
                        cmd_Check.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = Pro_Usuario.CodigoEmpleado;
                        cmd_Check.Parameters.Add("trabajado", PgSqlType.Boolean).Value = pSeleccion;
                        cmd_Check.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        MessageBox.Show("¡No se pudo marcar como trabajado el registro!" + "\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                }
                case ctlPrincipal.TIPOS_FILTRO.APORTACIONES_VENTAS_PERDIDAS:
                {
                    PgSqlTransaction transaction = _ConexionBdBodega.BeginTransaction();

                    try
                    {
                        var cmd_Check = new PgSqlCommand(@"select * from  punto_reorden.ft_mant_check_bolson_producto_aportados_venta_perdida (
                                                                                                                              :p_seleccion,
                                                                                                                              :p_usuario,
                                                                                                                              :p_detalle_id
                                                                                                                            )", _ConexionBdBodega);
                        cmd_Check.Parameters.Add("p_seleccion", PgSqlType.Boolean).Value = pSeleccion;
                        // Like COTIZACIONES, this branch takes the user from
                        // Pro_Usuario.CodigoEmpleado rather than pUsuario. Here the selection flag
                        // is passed first and the detail id last.
                        cmd_Check.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = Pro_Usuario.CodigoEmpleado;
                        cmd_Check.Parameters.Add("p_detalle_id", PgSqlType.Int).Value = pDetalleid;
                        cmd_Check.ExecuteNonQuery();
                        transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        transaction.Rollback();
                        MessageBox.Show("¡No se pudo marcar como trabajado el registro! "+"\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                }
            }
            
            // The connection is closed once after the switch, whatever branch ran and whether it
            // committed or rolled back.
            _ConexionBdBodega.Close();
            _ConexionBdBodega.Dispose();
            _ConexionBdBodega = null;
        }
        
        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Método presional la tecla rápida F2 para desplegar la herramienta de búsqueda
        /// </summary>
        public void PresionaTeclaF2(object sender, KeyEventArgs e)
        {
            // The popup is shown before the focus call, so the code text box is already visible
            // when it receives the caret and the user can type right away. The sender and key
            // arguments are not used.
            popupBusqueda.ShowPopup();
            txtBusquedaCodigoProducto.Focus();
        }

        
        /// <summary>
        /// Método presional la tecla rápida F4 para desplegar la herramienta aplicar sugerido
        /// </summary>
        public void PresionaTeclaF4(object sender, KeyEventArgs e)
        {
            // Same order as F2: show the popup, then focus the percentage box so the increment can
            // be typed at once.
            popupAplicarCantSugerida.ShowPopup();
            txtPorcentajeIncremento.Focus();
        }

        /// <summary>
        /// Metodo que carga la apariencia por default de las columnas para el modo aportaciones todas excepto proveedores y pedido
        /// </summary>
        private void CargarAparienciaDefecto()
        {
            // Every column's visibility is set explicitly, both shown and hidden. This undoes any
            // layout a previous filter left on band 0, and all these column names must exist in
            // the band.
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["variabilidad"].Hidden =
                false;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_pedido"].Hidden =
                false;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_inventario"].Hidden =
                false;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_transito"].Hidden =
                false;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["cantidad_sugerida"].Hidden =
                false;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["ventas_x_3"].Hidden = false;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["oem"].Hidden = false;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["seleccionar"].Hidden = false;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["ultima_fecha_ingreso_stock_seguridad"].Hidden = true;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["numero_aportacion"].Hidden = true;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["marca"].Hidden = true;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["descripcion_aportacion"].Hidden = true;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["id_certificacion"].Hidden =
                true;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["nivel_certificacion"].Hidden =
                true;
            grdListadoProductos1.DisplayLayout.Bands[0].Columns["accion_realizada"].Hidden = true;
            // The order tools are shown and both audit buttons are hidden, so in this layout only
            // the analysis, save and suggested-quantity actions are available.
            cmdAnalizadorPedidos.Visible = true;
            cmdGuardar.Visible = true;
            cmdCantidadSugerida.Visible = true;
            cmdAuditarIncorrecto.Visible = false;
            cmdAuditarCorrecto.Visible = false;
        }
        #endregion Métodos Privados
    }
}
