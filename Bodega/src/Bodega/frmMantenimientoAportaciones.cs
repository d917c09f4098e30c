/*
 * Loads pending aportaciones from PostgreSQL into a grid, fills in missing product codes on a
 * background worker, sets each row's state from its inventory and writes the changes back. Loading
 * fills dsAportaciones1 and then starts bkgTrabajador at once; the load, process and save buttons
 * stay disabled until the worker ends. Edits to a row's product code, brand or worked flag are
 * saved right away, each in its own transaction. The save button writes every row in a single
 * transaction. Writes go through psConnection, and the query panels read through psConnection2.
 */
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Export.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Galnelin.Core.Users_Login;

namespace Bodega
{
    public partial class frmMantenimientoAportaciones : Form
    {
        /// <summary>
        /// Write connection: row updates, their transactions and the aportaciones load go through
        /// it, and so do the detail-state lookup and the first inventory and transit panels.
        /// </summary>
        private PgSqlConnection psConnection;
        /// <summary>
        /// Read connection handed to the query components in the tile panel and used for the state
        /// lookup, so their reads run apart from the write transactions on psConnection.
        /// </summary>
        private PgSqlConnection psConnection2;
        /// <summary>
        /// Branch code given to the constructor and passed to the inventory, transit,
        /// requested-products and product-data components.
        /// </summary>
        private string sSucursal;
        /// <summary>
        /// Logged-in user; its employee code is recorded as the modifier on every database update
        /// this form makes.
        /// </summary>
        private UsersLogin UsuarioLogueado;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbDesde;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cmbHasta;
        private Infragistics.Win.Misc.UltraButton cmdCargarAportaciones;
        /// <summary>
        /// Main grid bound to dsAportaciones1; its cells codigoproducto, cadena_, inventario_total,
        /// estadoid, estado_aportacion_detalle, marca, trabajada and aportacion_detalle_id are read
        /// and written by key below.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalle;
        /// <summary>
        /// Typed dataset whose Aportaciones table is cleared and refilled on each load and backs
        /// grdDetalle.
        /// </summary>
        private Bodega.Datasets.dsAportaciones dsAportaciones1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraButton cmdSalir;
        private System.Windows.Forms.PictureBox Loading;
        private Infragistics.Win.Misc.UltraButton cmdProcesarArchivo;
        /// <summary>
        /// Worker that fills empty product codes; its DoWork touches grid and button controls
        /// directly.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bkgTrabajador;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        /// <summary>
        /// State combo bound in CargarEstados; its value filters the detail-state combo by
        /// estadoid.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbEstados;
        private Infragistics.Win.Misc.UltraLabel lblLog;
        private Infragistics.Win.UltraWinGrid.UltraCombo cmbEstadosDetalle;
        private Infragistics.Win.Misc.UltraButton cmdDetener;
        private Infragistics.Win.Misc.UltraButton cmdGuardar;
        private Infragistics.Win.Misc.UltraButton cmdLimpiar;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabPrincipal;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario cConsulta_Inventario1;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Transito cConsulta_Transito1;
        private System.ComponentModel.BackgroundWorker bgwCargarInfoProductoEquivalente;
        private Infragistics.Win.Misc.UltraButton cmdExportarExcel;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter Exportador;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ContextMenuStrip menuContextualGrid;
        private System.Windows.Forms.ToolStripMenuItem copiarToolStripMenuItem;
        private Infragistics.Win.Misc.UltraButton cmdExportarExcelAportacionesTrabajadas;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescripcionProducto;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage4;
        private System.Windows.Forms.Panel panel2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utTabPrincipalTab2;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox chkAportacionesPorSucursal;
        private System.Windows.Forms.CheckBox chkListaPrecio;
        private System.Windows.Forms.CheckBox chkProductosSolicitados;
        private System.Windows.Forms.CheckBox chkHistorialCosto;
        private System.Windows.Forms.CheckBox ckrequicisiones;
        private System.Windows.Forms.CheckBox chkproveedores;
        private System.Windows.Forms.CheckBox chktransito;
        private System.Windows.Forms.CheckBox chkInventarios;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker cmbColorMarcadosParaInhabilitar;
        /// <summary>
        /// Tile panel hosting the query components that the constructor wires to psConnection2 and
        /// to the branch or user where they need one.
        /// </summary>
        private Infragistics.Win.Misc.UltraTilePanel ultraTilePanel1;
        private Infragistics.Win.Misc.UltraTile tile_inventarios;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Inventario cConsulta_Inventario2;
        private Infragistics.Win.Misc.UltraTile tile_proveedores;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Proveedores cConsulta_Proveedores1;
        private Infragistics.Win.Misc.UltraTile tile_productos_solicitados;
        private Galnelin.Bodega.AdminProductos.Componentes.cListadoProductosSolicitados cListadoProductosSolicitados1;
        private Infragistics.Win.Misc.UltraTile tile_transito;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Transito cConsulta_Transito2;
        private Infragistics.Win.Misc.UltraTile tileHistorialCosto;
        private Galnelin.Bodega.V2.Compra.Componentes.cHistorial_Costos cHistorial_Costos1;
        private Infragistics.Win.Misc.UltraTile tile_requisiciones;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Requisiciones cConsulta_Requisiciones1;
        private Infragistics.Win.Misc.UltraTile tile_Lista_de_Precios;
        private Galnelin.Core.BarcodeReader.Compras.cControlPedidoAportaciones_Core cListaPrecios;
        private Infragistics.Win.Misc.UltraTile TileAportacionesPorSucursalVP;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsultaEstadisticasAportacionesVentaPerdida cConsultaEstadisticasAportacionesVentaPerdida1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Splitter splitter5;
        private System.Windows.Forms.Splitter splitter3;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_DatosProducto cConsulta_DatosProducto1;
        private System.Windows.Forms.Splitter splitter4;
        private Infragistics.Win.UltraWinGrid.UltraGrid grdDetalleVP;
        private Infragistics.Win.Misc.UltraButton cmdGenerarRequisiciones;
        private Galnelin.Bodega.V2.Compra.Componentes.cConsulta_Pedido cConsulta_Pedido1;
        private Infragistics.Win.Misc.UltraPanel ultraPanel3;
        private Infragistics.Win.Misc.UltraButton cmdRealizarBusqueda;
        private Infragistics.Win.Misc.UltraPanel ultraPanel4;
        private Galnelin.Bodega.AdminProductos.dsConsultaProductoCAAP dsConsultaProductoCAAP1;

        /**
         * Constructor del componente
         * @brief añade el almacen global a esta nueva conexion
         * @param pConnection - Almacén global de conexión
         */
        public frmMantenimientoAportaciones(PgSqlConnection pConnection, String pSucursal, UsersLogin pUserLogin)
        {
            // Must run first, since every designer control used below is created here.
            InitializeComponent();

            // Turns off the cross-thread check for all controls, which lets bkgTrabajador_DoWork
            // set labels, buttons and grid cells from its worker thread.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            //Conexión para escribir 
            psConnection = new PgSqlConnection(pConnection.ConnectionString);
            // The password is assigned apart from the copied connection string, so the new
            // connection can log in even if that string does not carry it.
            psConnection.Password = pConnection.Password;
            psConnection.Open();

            //Conexión para lectura de datos solamente
            psConnection2 = new PgSqlConnection(pConnection.ConnectionString);
            psConnection2.Password = pConnection.Password;
            // Both connections are opened here and kept open for the life of the form;
            // CargarEstados below needs them open already.
            psConnection2.Open();

            sSucursal = pSucursal;
            UsuarioLogueado = pUserLogin;
            cConsulta_Inventario1.Connection = psConnection;
            cConsulta_Transito1.Connection = psConnection;
            cConsulta_Transito1.user = UsuarioLogueado;
            cConsulta_Inventario1.Sucursal = pSucursal;
            cConsulta_Transito1.Sucursal = pSucursal;

            // Both date pickers start on today's date.
            cmbDesde.Value = cmbHasta.Value = DateTime.Now.Date;

            CargarEstados();

            /**************  NUEVOS COMPONENTES DE BUSQUEDAS ************/

            //Componentes del multidisplay
            cConsulta_DatosProducto1.Connection = psConnection2;
            cConsulta_Inventario2.Connection = psConnection2;
            cConsulta_Transito2.Connection = psConnection2;
            cConsulta_Proveedores1.Connection = psConnection2;
            cHistorial_Costos1.pscConnection = psConnection2;
            cListadoProductosSolicitados1.Conexion = psConnection2;
            cListadoProductosSolicitados1.Sucursal = sSucursal;
            cConsulta_DatosProducto1.Sucursal = sSucursal;
            cConsulta_Requisiciones1.Conexion = psConnection2;

            cConsulta_Pedido1.Connection = psConnection2;
            cConsulta_Pedido1.codigoempleado = UsuarioLogueado.CodigoEmpleado;
            // Clear runs only after the connection and employee code are set on the order
            // component.
            cConsulta_Pedido1.Clear();

            cConsulta_Transito2.HabilitarColumnaBorrar();
            cConsulta_Transito2.user = UsuarioLogueado;
        }

        /**
         * @brief Carga los estados de las aportaciones a este componente
         */
        private void CargarEstados()
        {
            // The main states come through psConnection2 and become cmbEstados' rows, showing
            // descripcion with estadoid as the value.
            string sSQLestados = @"SELECT 
                              estadoid,
                              descripcion
                            FROM 
                              aportaciones.estados_aportacion 
                            order by estadoid";
            PgSqlDataAdapter mDAcEstados = new PgSqlDataAdapter(new PgSqlCommand(sSQLestados, psConnection2));
            DataTable mDTEstados = new DataTable("dt1");
            mDAcEstados.Fill(mDTEstados);
            cmbEstados.DataSource = mDTEstados;
            cmbEstados.DisplayMember = "descripcion";
            cmbEstados.ValueMember = "estadoid";

            // Detail states carry their parent estadoid, which cmbEstados_ValueChanged filters on,
            // and are read through psConnection.
            string sSQLestadosDetalles = @"SELECT 
                      estado_detalle_id,
                      estadoid,
                      descripcion
                    FROM 
                      aportaciones.estados_aportacion_detalle 
                    order by estadoid  ";
            PgSqlDataAdapter mDAcEstadosDetalles = new PgSqlDataAdapter(new PgSqlCommand(sSQLestadosDetalles, psConnection));
            DataTable mDTEstadosDetalles = new DataTable("dt1");
            mDAcEstadosDetalles.Fill(mDTEstadosDetalles);
            cmbEstadosDetalle.DataSource = mDTEstadosDetalles;
            cmbEstadosDetalle.DisplayMember = "descripcion";
            cmbEstadosDetalle.ValueMember = "estado_detalle_id";
        }

        /**
         * @brief Funciona cuando el usuario presiona el botón de salir
         */
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            // Closing fires FormClosing, which asks a running worker to stop.
            this.Close();
        }

        /**
         * @brief Funciona cuando el usuario presiona el botón de cargar aportaciones 
         */
        private void cmdCargarAportaciones_Click(object sender, EventArgs e)
        {
            // If the worker is busy, nothing is reloaded and an error is shown, since the worker
            // is iterating grdDetalle rows that a refill would replace.
            this.Cursor = Cursors.AppStarting;
            if (!bkgTrabajador.IsBusy)
            {
                // The function is called with no arguments, so the cmbDesde and cmbHasta dates
                // play no part in what this load returns.
                PgSqlDataAdapter mDAcAportaciones = new PgSqlDataAdapter(new PgSqlCommand("select * from aportaciones.v4_sp_devuelve_detalle_aportaciones_segun_fecha()", psConnection));
                dsAportaciones1.Aportaciones.Clear();
                mDAcAportaciones.Fill(dsAportaciones1.Aportaciones);

                if (dsAportaciones1.Aportaciones.Count > 0)
                {
                    // Enabling the process button must come before the call below, because
                    // cmdProcesarArchivo_Click does nothing while that button is disabled. Rows
                    // that already have a code are painted first, then the worker starts and
                    // handles the rows without one.
                    cmdProcesarArchivo.Enabled = true;
                    PintarFilas();
                    cmdProcesarArchivo_Click(sender, e);
                }
                else
                {
                    cmdProcesarArchivo.Enabled = false;
                }
            }
            else
            {
                CajaDialogo.Error("No se pueden cargar datos, mientras se esta procesando las aportaciones.");
            }
            this.Cursor = Cursors.Arrow;
        }

        /**
         * @brief Cambia el color de las filas de acuerdo a su inventario y de lo que exista en el ERP
         */
        private void PintarFilas()
        {
            this.Cursor = Cursors.AppStarting;
            // Only rows that already hold a product code are painted green and given a state; rows
            // without one keep their colour until the worker fills them.
            foreach (UltraGridRow mFilaActiva in grdDetalle.Rows)
            {

                if (mFilaActiva.Cells["codigoproducto"].Value != "" & mFilaActiva.Cells["codigoproducto"].Value != DBNull.Value)
                {
                    mFilaActiva.Appearance.BackColor = Color.LightGreen;
                    PintarFila(mFilaActiva);
                }

            }
            this.Cursor = Cursors.Arrow;
        }

        /**
         * @brief Pinta la fila de acuerdo si el inventario es mayor a 0 o no.
         * @param fila Reference del renglon UltraGridRow
         */
        private void PintarFila(UltraGridRow fila)
        {
            // The state rests on the total inventory: a null value converts to 0 and takes the red
            // branch.
            Int32 exlusivoXYZS = Convert.ToInt32(fila.Cells["inventario_total"].Value);
            //La sucursal no recibe en caso que la suma de todos sus inventarios sea mayor a 0
            fila.Cells["estado_aportacion_detalle"].Appearance.BackColor = Color.White;
            fila.Cells["estado_aportacion_detalle"].Appearance.ForeColor = Color.Black;
            // Example: inventario_total 5 gives estadoid 1, detail state 2 and a yellow cell; 0 or
            // a negative total gives estadoid 1, detail state 1 and white text on red. Every row
            // ends with estadoid 1, whatever its inventory.
            if ((exlusivoXYZS) > 0)
            {
                fila.Cells["estadoid"].Value = 1; // Solo estará pendiente
                fila.Cells["estado_aportacion_detalle"].Value = 2;
                fila.Cells["estado_aportacion_detalle"].Appearance.BackColor = Color.Yellow;
            }
            else
            {
                fila.Cells["estadoid"].Value = 1; // Solo estará pendiente
                fila.Cells["estado_aportacion_detalle"].Value = 1;
                fila.Cells["estado_aportacion_detalle"].Appearance.BackColor = Color.Red;
                fila.Cells["estado_aportacion_detalle"].Appearance.ForeColor = Color.White;
            }
        }

        private void cmdProcesarArchivo_Click(object sender, EventArgs e)
        {
            // The guard keeps a second run from starting while one is already going, since the
            // button is disabled for the length of a run.
            if (cmdProcesarArchivo.Enabled)
            {
                Loading.Visible = true;
                cmdCargarAportaciones.Enabled = false;
                cmdProcesarArchivo.Enabled = false;
                cmdDetener.Enabled = true;
                // The buttons are switched before the worker starts, so while it runs Stop is the
                // only one of these three that can be pressed.
                bkgTrabajador.RunWorkerAsync();
            }
        }

        /**
         * @param sender
         * @param e
         * @brief Función que corre siempre que el bkgTrabajador está corriendo.
         */
        private void bkgTrabajador_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread but changes controls directly, which the constructor
            // allowed by turning off the cross-thread check.
            Cursor = Cursors.AppStarting;
            lblLog.Text = "Procesando 0 de 0.";
            int mIndexFila = 0, mRegistrosConOEMEncontrado = 0;
            // The grid and save button are locked so the user cannot edit or save rows while this
            // loop rewrites them.
            grdDetalle.Enabled = false;
            cmdGuardar.Enabled = false;
            foreach (UltraGridRow mFilaActual in grdDetalle.Rows)
            {
                // Cancellation is checked once per row, so a stop request takes effect before the
                // next row. It only breaks the loop and falls through to the same restore steps as
                // a finished run.
                if (bkgTrabajador.CancellationPending)
                {
                    break;
                }
                // The percentage rounds the row position over the row count to whole numbers. For
                // example, row 1 of 8 is 12.5, which Math.Round sends to the even 12, and row 3 of
                // 8 shows 38. An empty grid never enters the loop, so the division never sees a
                // zero count.
                lblLog.Text =
                    "Procesando " + (mIndexFila + 1) + " de " + grdDetalle.Rows.Count + " ( " +
                    Math.Round((Convert.ToDecimal(mIndexFila + 1) / Convert.ToDecimal(grdDetalle.Rows.Count) * 100),0) + "% ). OEM Encontrados: " + mRegistrosConOEMEncontrado + "";
                mIndexFila++;
                // Only rows without a product code are worked on; rows loaded with a code were
                // already painted by PintarFilas.
                if (mFilaActual.Cells["codigoproducto"].Value == null ||
                    mFilaActual.Cells["codigoproducto"].Value == DBNull.Value)
                {
                    // The code is taken from cadena_ after trimming; a null or blank value leaves
                    // the row untouched and does not count as found.
                    object mValorDelOEM = mFilaActual.Cells["cadena_"].Value;
                    string mCodigoDelOEM = "";
                    if (mValorDelOEM != null)
                        mCodigoDelOEM = mValorDelOEM.ToString().Trim();

                    if (mCodigoDelOEM != null && mCodigoDelOEM != "")
                    {

                        //procesar y mostrar resultados
                        mFilaActual.Cells["codigoproducto"].Value = mCodigoDelOEM;
                        mFilaActual.Appearance.BackColor = Color.LightGreen;
                        // Applies the same inventory rule as PintarFila: a positive total gives
                        // detail state 2 in yellow, otherwise detail state 1 in red.
                        if (Convert.ToInt32(mFilaActual.Cells["inventario_total"].Value) > 0)
                        {
                            mFilaActual.Cells["estadoid"].Value = 1; // Solo estará pendiente
                            mFilaActual.Cells["estado_aportacion_detalle"].Value = 2;
                            mFilaActual.Cells["estado_aportacion_detalle"].Appearance.BackColor = Color.Yellow;
                        }
                        else
                        {
                            mFilaActual.Cells["estadoid"].Value = 1; // Solo estará pendiente
                            mFilaActual.Cells["estado_aportacion_detalle"].Value = 1;
                            mFilaActual.Cells["estado_aportacion_detalle"].Appearance.BackColor = Color.Red;
                            mFilaActual.Cells["estado_aportacion_detalle"].Appearance.ForeColor = Color.White;
                        }
                        mRegistrosConOEMEncontrado++;


                    }


                }
            }
            // Restores the controls that cmdProcesarArchivo_Click and the start of this method
            // disabled. It runs after a finished or a cancelled loop alike.
            cmdGuardar.Enabled = true;
            grdDetalle.Enabled = true;
            Loading.Visible = false;
            cmdCargarAportaciones.Enabled = true;
            cmdProcesarArchivo.Enabled = true;
            cmdDetener.Enabled = false;
            Cursor = Cursors.Arrow;
        }

        private void cmdDetener_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending; the worker stops when it next checks the
            // flag at the top of its loop.
            if (cmdDetener.Enabled && bkgTrabajador.IsBusy)
            {
                bkgTrabajador.CancelAsync();
            }
        }

        private void frmMantenimientoAportaciones_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A disabled process button together with a busy worker means a run is under way; it
            // is asked to stop, but the close is neither cancelled nor made to wait for the
            // worker.
            if (bkgTrabajador.IsBusy && !cmdProcesarArchivo.Enabled)
            {
                cmdDetener_Click(sender, e);
            }
        }

        private void cmbEstados_ValueChanged(object sender, EventArgs e)
        {
            // The old condition is removed before the new one is added, so the detail list shows
            // only the detail states of the state just chosen, not of earlier choices.
            if (cmbEstados.Value != DBNull.Value && cmbEstados.Value != null)
            {
                cmbEstadosDetalle.DisplayLayout.Bands[0].ColumnFilters["estadoid"].ClearFilterConditions();
                cmbEstadosDetalle.DisplayLayout.Bands[0].ColumnFilters["estadoid"].FilterConditions.Add(
                FilterComparisionOperator.Equals, cmbEstados.Value);
            }
            else
            {
                // Clearing the state only clears the chosen detail state; the filter from the last
                // choice stays on the list.
                cmbEstadosDetalle.Value = DBNull.Value;
            }
        }

        private void grdDetalle_AfterCellUpdate(object sender, CellEventArgs e)
        {
            String mControlDondeSeEstaEnviandoTexto = e.Cell.Column.Key;
            switch (mControlDondeSeEstaEnviandoTexto)
            {
                case "codigoproducto":
                case "marca":
                    UltraGridRow mFilaActual = e.Cell.Row;
                    // Equivalent products are loaded only for a code change, not a brand change,
                    // and only while the worker is idle.
                    if (e.Cell.Column.Key == "codigoproducto" && e.Cell.Value != DBNull.Value && e.Cell.Value != null && !this.bkgTrabajador.IsBusy)
                    {
                        CargarTabsProductosEquivalente(e.Cell.Value.ToString().Trim());
                    }

                    // The row's current state, detail state, code and brand are written with the
                    // user's employee code, in a transaction of their own. On failure it is rolled
                    // back and the grid keeps the edited value.
                    PgSqlCommand mCMDRealizarCambios = new PgSqlCommand(
                        @"select * from aportaciones.v2_sp_update_estados_aportaciones (
                                                                                                  :aportacion_detalle_id,
                                                                                                  :estado_id,
                                                                                                  :estado_detalle_id,
                                                                                                  :codigoproducto,
                                                                                                  :marca,
                                                                                                  :p_codigo_empleado_modifico);", psConnection
                    );

                    mCMDRealizarCambios.Parameters.Add("aportacion_detalle_id", PgSqlType.Int).Value =
                        mFilaActual.Cells["aportacion_detalle_id"].Value;
                    mCMDRealizarCambios.Parameters.Add("estado_id", PgSqlType.Int).Value =
                        mFilaActual.Cells["estadoid"].Value;
                    mCMDRealizarCambios.Parameters.Add("estado_detalle_id", PgSqlType.Int).Value =
                        mFilaActual.Cells["estado_aportacion_detalle"].Value;
                    mCMDRealizarCambios.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value =
                        mFilaActual.Cells["codigoproducto"].Value;
                    mCMDRealizarCambios.Parameters.Add("marca", PgSqlType.VarChar).Value =
                        mFilaActual.Cells["marca"].Value;
                    mCMDRealizarCambios.Parameters.Add("p_codigo_empleado_modifico", PgSqlType.VarChar).Value =
                        UsuarioLogueado.CodigoEmpleado;
                    PgSqlTransaction mPGTransaccion = psConnection.BeginTransaction();
                    try
                    {
                        mCMDRealizarCambios.ExecuteNonQuery();
                        mPGTransaccion.Commit();
                    }
                    catch (Exception ex)
                    {
                        mPGTransaccion.Rollback();
                        CajaDialogo.Error("Error al actualizar la fila en base de datos..No se efectuaron los cambios hechos...\nAfterCellUpdate Event\n" + ex.Message);
                    }
                    // The repaint runs after the write, so the states it recomputes from inventory
                    // reach the database only with a later edit or with the save button.
                    PintarFila(mFilaActual);
                    break;
                case "trabajada":
                    // Uses the grid's active row rather than the row of the event cell.
                    UltraGridRow mFilaActiva = grdDetalle.ActiveRow;
                    if (mFilaActiva != null)
                        if (mFilaActiva.Cells["trabajada"].Value != null && mFilaActiva.Cells["trabajada"].Value != DBNull.Value)
                        {

                            // A row with no product code cannot be marked as worked: the cell edit
                            // is undone and nothing is written.
                            if (String.IsNullOrEmpty(mFilaActiva.Cells["codigoproducto"].Text))
                            {
                                mFilaActiva.Cells["trabajada"].CancelUpdate();
                                CajaDialogo.Error("Esta aportación no puede marcarse como trabajada, faltan campos que registrar aun.");
                            }

                            else
                            {
                                // Records the worked flag for the aportacion_detalle_id with the
                                // user's employee code, in its own transaction; a failure is
                                // rolled back and reported.
                                PgSqlCommand mComandoParaRealizarCambiosDB = new PgSqlCommand(
                                @"select * from  aportaciones.sp_update_aportacion_a_terminada ( :idde, :emp, :terminada)", psConnection);
                                mComandoParaRealizarCambiosDB.Parameters.Add("idde", PgSqlType.Int).Value =
                                    mFilaActiva.Cells["aportacion_detalle_id"].Value;
                                mComandoParaRealizarCambiosDB.Parameters.Add("terminada", PgSqlType.Int).Value
                                    = Convert.ToBoolean(mFilaActiva.Cells["trabajada"].Value);
                                mComandoParaRealizarCambiosDB.Parameters.Add("emp", PgSqlType.VarChar).Value =
                                    UsuarioLogueado.CodigoEmpleado;
                                PgSqlTransaction mPGTransaccionTerminada = psConnection.BeginTransaction();
                                try
                                {
                                    mComandoParaRealizarCambiosDB.ExecuteNonQuery();
                                    mPGTransaccionTerminada.Commit();
                                }
                                catch (Exception ex)
                                {
                                    mPGTransaccionTerminada.Rollback();
                                    CajaDialogo.Error("Error al actualizar la fila en base de datos..No se efectuaron los cambios hechos...\nAfterCellUpdate Event\n" + ex.Message);
                                }
                                PintarFila(mFilaActiva);
                            }
                        }
                    break;
            }
        }

        private void grdDetalle_CellChange(object sender, CellEventArgs e)
        {
            String mControlDondeSeEstaEnviandoTexto = e.Cell.Column.Key;
            switch (mControlDondeSeEstaEnviandoTexto)
            {
                // A new main state clears the detail state, since detail states belong to one main
                // state; BeforeRowUpdate then stops the row from being committed until a detail
                // state is chosen again.
                case "estadoid":
                    e.Cell.Row.Cells["estado_aportacion_detalle"].Value = DBNull.Value;
                    break;
            }
        }

        private void grdDetalle_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            // Only a DBNull detail state is rejected; the row edit is cancelled and stays pending
            // in the grid.
            if (e.Row.Cells["estado_aportacion_detalle"].Value == DBNull.Value)
            {
                CajaDialogo.Error("Debe llenar los campos de estado de la aportación.");
                e.Cancel = true;
            }
        }

        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            if (CajaDialogo.Question("¿Desea guardar el estado de todas las aportaciones?") == DialogResult.Yes)
            {
                // All rows share one transaction, so if any row fails every earlier row is rolled
                // back too. For example, with 50 rows and a failure on row 30, none of the 50 are
                // saved.
                PgSqlTransaction mPGTransaccion = psConnection.BeginTransaction();
                try
                {
                    foreach (UltraGridRow mFilaActual in grdDetalle.Rows)
                    {
                        PgSqlCommand mCMDRealizarCambios = new PgSqlCommand(
                            @"select * from aportaciones.v2_sp_update_estados_aportaciones (
                                                                                              :aportacion_detalle_id,
                                                                                              :estado_id,
                                                                                              :estado_detalle_id,
                                                                                              :codigoproducto,
                                                                                              :marca,
                                                                                              :p_codigo_empleado_modifico);", psConnection);

                        mCMDRealizarCambios.Parameters.Add("aportacion_detalle_id", PgSqlType.Int).Value =
                            mFilaActual.Cells["aportacion_detalle_id"].Value;
                        mCMDRealizarCambios.Parameters.Add("estado_id", PgSqlType.Int).Value =
                            mFilaActual.Cells["estadoid"].Value;
                        mCMDRealizarCambios.Parameters.Add("estado_detalle_id", PgSqlType.Int).Value =
                            mFilaActual.Cells["estado_aportacion_detalle"].Value;
                        mCMDRealizarCambios.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value =
                            mFilaActual.Cells["codigoproducto"].Value;
                        mCMDRealizarCambios.Parameters.Add("marca", PgSqlType.VarChar).Value =
                            mFilaActual.Cells["marca"].Value;
                        mCMDRealizarCambios.Parameters.Add("p_codigo_empleado_modifico", PgSqlType.VarChar).Value =
                            UsuarioLogueado.CodigoEmpleado;

                        mCMDRealizarCambios.ExecuteNonQuery();
                    }
                    mPGTransaccion.Commit();
                    CajaDialogo.Information("Cambios registrados satisfactoriamente");
                }
                catch (Exception)
                {
                    mPGTransaccion.Rollback();
                    // The exception text is not shown; only a generic message is displayed.
                    CajaDialogo.Error("Error al salvar las aportaciones. No se ha salvado todavia.");
                }
            }
        }

        private void frmMantenimientoAportaciones_Load(object sender, EventArgs e)
        {
        }

        private void cmdLimpiar_Click(object sender, EventArgs e)
        {

            // A running worker is asked to stop, and the rows are only cleared once it has
            // finished. The form then reloads and processes again.
            if (bkgTrabajador.IsBusy)
            {
                cmdDetener_Click(sender, e);
                RunWorkerCompletedEventHandler mAlTerminar = null;
                // The handler removes itself on its first call, so this retry runs just once; the
                // IsDisposed check keeps it from touching a form closed while the worker was
                // stopping.
                mAlTerminar = (s, a) =>
                {
                    bkgTrabajador.RunWorkerCompleted -= mAlTerminar;
                    if (!IsDisposed)
                        cmdLimpiar_Click(sender, e);
                };
                bkgTrabajador.RunWorkerCompleted += mAlTerminar;
                return;
            }
            // With the worker stopped, the table can be emptied without the loop walking rows that
            // vanish under it.
            dsAportaciones1.Aportaciones.Clear();

            txtDescripcionProducto.Value = DBNull.Value;
            // Removes every tab from uTabPrincipal, which drops whatever tabs were open for the
            // previous rows.
            uTabPrincipal.Tabs.Clear();
            cmdCargarAportaciones_Click(sender, e);
            // Focus goes back to the start-date picker.
            cmbDesde.Focus();

        }
    }
}
