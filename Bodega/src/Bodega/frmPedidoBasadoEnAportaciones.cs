/*
 * Loads contribution (aportacion) detail rows for a date range into grdDetalle, lets the user mark
 * rows as worked, and shows everything about the product of the active row. The constructor passes
 * the shared PostgreSQL connection, the logged-in user and the branch code to the child panels.
 * Activating a row rebuilds uTabPrincipal with one tab for the row's product code and one for each
 * equivalent code. Selecting a tab reloads the inventory, transit, product data, supplier,
 * statistics and order panels for that tab's code, and colours the tab strip from the product's
 * disabled flags. The background workers are started without an argument, and their DoWork methods
 * are also called directly on the UI thread with the real argument.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Core.PartMatch;
using CuentasxCobrar;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Bodega.V2.Compra.Componentes;
using Galnelin.Core;
using System.Text;



namespace Bodega
{
    public partial class frmPedidoBasadoEnAportaciones : Form
    {
        /// <summary>
        /// Stores the connection and user, then hands the connection, user and branch code to the
        /// child panels before anything loads. It sets both date pickers to today and fills the two
        /// hidden state combos from the database. The order panel gets only the employee code here;
        /// its Connection is set in grdDetalle_AfterRowActivate_1.
        /// </summary>
        public frmPedidoBasadoEnAportaciones(PgSqlConnection pConnection, string pSucursal, UsersLogin pUserLogin)
        {
            InitializeComponent();

            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            psConnection = pConnection;
            UsuarioLogueado = pUserLogin;

            // bgCargarComponentes_DoWork later copies the form's ConnectionString onto this
            // control's psConnection and opens it before loading data.
            cControlPedidoAportaciones_Core1.psConnection = pConnection;
            cControlPedidoAportaciones_Core1.users = UsuarioLogueado;


            cConsulta_DatosProducto1.UsuarioLogueado = pUserLogin;
            cConsulta_Inventario1.Connection = psConnection;
            cConsulta_Transito1.Connection = psConnection;
            cConsulta_Transito1.user = UsuarioLogueado;

            cConsulta_Inventario1.Sucursal = pSucursal;
            cConsulta_Transito1.Sucursal = pSucursal;

            cConsulta_Proveedores1.Connection = pConnection;
            cConsulta_Proveedores1.Sucursal = pSucursal;
            cConsulta_DatosProducto1.Connection = psConnection;
            cConsulta_DatosProducto1.Sucursal = pSucursal;

            cConsulta_Pedido1.codigoempleado = UsuarioLogueado.CodigoEmpleado;
            cConsultaEstadisticasAportaciones1.psConnection = pConnection;

            // Date is today with the time cut off, so the first load covers a single day. This
            // replaces the fixed design-time date set in InitializeComponent.
            cmbHasta.Value = cmbDesde.Value = DateTime.Now.Date;

            CargarEstados();
            cConsulta_Transito1.HabilitarColumnaBorrar();
            cListadoProductosSolicitados1.Conexion = psConnection;
            cListadoProductosSolicitados1.Sucursal = pSucursal;
        }

        /// <summary>
        /// Fills cmbEstados with every row of estados_aportacion and cmbEstadosDetalle with every
        /// row of estados_aportacion_detalle. The detail table keeps its estadoid column so
        /// cmbEstados_ValueChanged can filter it down to the details of the chosen state.
        /// </summary>
        private void CargarEstados()
        {
            PgSqlDataAdapter da = new PgSqlDataAdapter(new PgSqlCommand("SELECT " +
                                                                        "  estadoid," +
                                                                        "  descripcion" +
                                                                        "  FROM " +
                                                                        "  aportaciones.estados_aportacion " +
                                                                        "  order by estadoid", psConnection));


            DataTable dt = new DataTable("dt1");

            da.Fill(dt);

            cmbEstados.DataSource = dt;
            cmbEstados.DisplayMember = "descripcion";
            cmbEstados.ValueMember = "estadoid";

            // Ordered by estadoid, so the details of one state come together. The order within a
            // state is whatever the database returns.
            PgSqlDataAdapter datadapterestadosdetalles =new PgSqlDataAdapter( new PgSqlCommand( "SELECT " +
                                                                                    "  estado_detalle_id," +
                                                                                    "  estadoid," +
                                                                                    "  descripcion" +
                                                                                    "  FROM " +
                                                                                    "  aportaciones.estados_aportacion_detalle " +
                                                                                    "  order by estadoid  " ,psConnection));

            DataTable dtestadoDetalle = new DataTable("dt1");
            datadapterestadosdetalles.Fill(dtestadoDetalle);

            cmbEstadosDetalle.DataSource = dtestadoDetalle;
            cmbEstadosDetalle.ValueMember = "estado_detalle_id";
            cmbEstadosDetalle.DisplayMember = "descripcion";
        }

        /// <summary>
        /// Bound to cmdSalir in the designer. Close raises FormClosing, which saves the
        /// requested-products list and cancels the workers.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reloads the grid from scratch. It clears the dataset, chooses a query, binds the date
        /// range and the show-all flag, and fills AportacionPedido2, which is the table grdDetalle
        /// shows. It then colours worked rows, resets the requested-products list and locks both
        /// date pickers. The two radio-button handlers also call this, so switching mode reloads
        /// with the current dates.
        /// </summary>
        private void cmdCargarAportaciones_Click(object sender, EventArgs e)
        {
            dsAportaciones1.Clear();
            string query;
            // Unchecked returns every row the function gives. Checked keeps only the rows whose
            // codigoproducto appears more than once in that same result, sorted by code. For
            // example, codes A, A, B keep both A rows and drop B. The function runs twice in that
            // query, and both calls share the three parameters bound by name below.
            if (!chkDuplicados.Checked)
                query = "select * from aportaciones.v3_sp_devuelve_detalle_aportaciones_trabajadas_segun_fecha (:p_desde,:p_hasta,:p_mostrar_todas)";
            else
                query = "\r\n\r\n                    SELECT * FROM aportaciones.v3_sp_devuelve_detalle_aportaciones_trabajadas_segun_fecha (:p_desde,:p_hasta,:p_mostrar_todas )\r\n                    WHERE CODIGOPRODUCTO IN (SELECT CODIGOPRODUCTO\r\n\t\t\t\t\t                         FROM (SELECT * FROM aportaciones.v3_sp_devuelve_detalle_aportaciones_trabajadas_segun_fecha (:p_desde,:p_hasta,:p_mostrar_todas) ) D\r\n\t\t\t\t\t\t                     GROUP BY codigoproducto\r\n\t\t\t\t\t\t                     HAVING COUNT(codigoproducto) > 1) order by codigoproducto ";

            PgSqlCommand c = new PgSqlCommand(query, psConnection);

            c.Parameters.Add("p_desde", PgSqlType.Date).Value = cmbDesde.Value;
            c.Parameters.Add("p_hasta", PgSqlType.Date).Value = cmbHasta.Value;
            // True only when "Mostrar Todas" is chosen. With the default "Ocultar Aportaciones
            // Trabajadas" the function receives false.
            c.Parameters.Add("p_mostrar_todas", PgSqlType.Boolean).Value = rdMostrarTodas.Checked;

            PgSqlDataAdapter da = new PgSqlDataAdapter(c);

            dsAportaciones1.Aportaciones.Clear();

            da.Fill(dsAportaciones1.AportacionPedido2);
            // Colours rows only in show-all mode. In hide mode no row is painted.
            pintar_filas();

            // Calls the list control's cmdNuevo_Click handler directly, with the button as sender
            // and null event args.
            cListadoProductosSolicitados1.cmdNuevo_Click(sender, null);

            // Locking keeps the pickers equal to the range that loaded the grid.
            // grdDetalle_CellChange_1 sends these two values with every worked or unworked update.
            // Only cmdNuevaConsulta_Click unlocks them.
            cmbDesde.ReadOnly = true;
            cmbHasta.ReadOnly = true;

            
        }

        /// <summary>
        /// In show-all mode, paints LightBlue every row whose trabajada cell converts to true. Rows
        /// that are not worked keep their current colour, because nothing here resets it.
        /// </summary>
        private void pintar_filas()
        {
            if (rdMostrarTodas.Checked)
            {
                foreach (UltraGridRow fila in grdDetalle.Rows)
                {

                    if (Convert.ToBoolean(fila.Cells["trabajada"].Value))
                    {
                        fila.CellAppearance.BackColor = Color.LightBlue;
                    }
                }
            }
        }

        /// <summary>
        /// Paints LightGreen each row with a product code and sets its state cells through
        /// PintarFila. This costs one database query per row.
        /// </summary>
        private void PintarFilas()
        {
            foreach (UltraGridRow fila in grdDetalle.Rows)
            {
                if (fila.Cells["codigoproducto"].Value != "" && fila.Cells["codigoproducto"].Value != DBNull.Value)
                {
                    fila.Appearance.BackColor = Color.LightGreen;
                    PintarFila(fila);
                }
            }
        }

        /// <summary>
        /// Gets the product's total stock from sp_devuelve_inventario_total and derives the row's
        /// states from it. Both branches set estadoid to 1. Stock above zero sets the detail state
        /// to 2 on a yellow cell. Zero or less sets the detail state to 1, with white text on red.
        /// For example, stock 3 gives detail 2 in yellow, and stock 0 gives detail 1 in red. A null
        /// scalar converts to 0 and so takes the red branch.
        /// </summary>
        private void PintarFila(UltraGridRow fila)
        {
            var cmd = new PgSqlCommand("select * from aportaciones.sp_devuelve_inventario_total ( :codigoproducto)", psConnection);

            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = fila.Cells["codigoproducto"].Value;

            int inventarioLocal = Convert.ToInt32(cmd.ExecuteScalar());

            // Reset first because the yellow branch sets only BackColor. Without it, the white
            // text left by an earlier red paint would stay on the yellow cell.
            fila.Cells["estado_aportacion_detalle"].Appearance.BackColor = Color.White;
            fila.Cells["estado_aportacion_detalle"].Appearance.ForeColor = Color.Black;

            if (inventarioLocal > 0)
                    {
                        fila.Cells["estadoid"].Value = 1;
                        fila.Cells["estado_aportacion_detalle"].Value = 2;
                        fila.Cells["estado_aportacion_detalle"].Appearance.BackColor = Color.Yellow;
                    }
                    else
                    {
                        fila.Cells["estadoid"].Value = 1;
                        fila.Cells["estado_aportacion_detalle"].Value = 1;
                        fila.Cells["estado_aportacion_detalle"].Appearance.BackColor = Color.Red;
                        fila.Cells["estado_aportacion_detalle"].Appearance.ForeColor = Color.White;
                    }
            


            
        }

        

        private void cmdProcesarArchivo_Click(object sender, EventArgs e)
        {

        }

        private void bkgTrabajador_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }

        private void cmdDetener_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the requested-products list out through GuardarEnArchivo(false), then asks all
        /// four workers to cancel. CancelAsync only sets CancellationPending, which each DoWork
        /// handler checks at its start.
        /// </summary>
        private void frmMantenimientoAportaciones_FormClosing(object sender, FormClosingEventArgs e)
        {


            cListadoProductosSolicitados1.GuardarEnArchivo(false);
            bgCargarComponentes.CancelAsync();
            bgCargarTabsProductosEquivalentes.CancelAsync();
            bgwCargarInfoProductoEquivalente.CancelAsync();
            bgCargarInventario.CancelAsync();
        }

        /// <summary>
        /// An empty selection clears the detail combo and returns, leaving its previous filter in
        /// place. Otherwise the detail combo is filtered to rows whose estadoid equals the chosen
        /// state.
        /// </summary>
        private void cmbEstados_ValueChanged(object sender, EventArgs e)
        {
            if (cmbEstados.Value == DBNull.Value || cmbEstados.Value == null)
            {
                cmbEstadosDetalle.Value = DBNull.Value;
                return;
            }

            // Clearing first replaces the old condition instead of adding to it. Without this,
            // conditions for two different states would both apply.
            cmbEstadosDetalle.DisplayLayout.Bands[0].ColumnFilters["estadoid"].ClearFilterConditions();


            cmbEstadosDetalle.DisplayLayout.Bands[0].ColumnFilters["estadoid"].FilterConditions.Add(FilterComparisionOperator.Equals, cmbEstados.Value);
            
        }

        /// <summary>
        /// Runs when codigoproducto or marca changes. A non-null code first rebuilds the
        /// equivalent-product tabs. The row's id, both states, code and brand are then written
        /// through sp_update_estados_aportaciones in a transaction. PintarFila runs even after a
        /// rollback. It writes only estadoid and estado_aportacion_detalle, so it does not re-enter
        /// this branch.
        /// </summary>
        private void grdDetalle_AfterCellUpdate(object sender, CellEventArgs e)
        {

            if (e.Cell.Column.Key == "codigoproducto" || e.Cell.Column.Key == "marca")
            {

                UltraGridRow fila = e.Cell.Row;

                if (e.Cell.Column.Key == "codigoproducto" && e.Cell.Value != DBNull.Value && e.Cell.Value != null)
                {

                    CargarTabsProductosEquivalente(e.Cell.Value.ToString().Trim());
                }


                var cmdActualizarEstadosAportaciones = new PgSqlCommand("select * from aportaciones.sp_update_estados_aportaciones (\r\n" +
                                                                                              ":aportacion_detalle_id,\r\n" +
                                                                                              ":estado_id,\r\n" +
                                                                                              ":estado_detalle_id,\r\n" +
                                                                                              ":codigoproducto,\r\n" +
                                                                                              ":marca)", psConnection);
                cmdActualizarEstadosAportaciones.Parameters.Add("aportacion_detalle_id", PgSqlType.Int).Value = fila.Cells["aportacion_detalle_id"].Value;
                cmdActualizarEstadosAportaciones.Parameters.Add("estado_id", PgSqlType.Int).Value = fila.Cells["estadoid"].Value;
                cmdActualizarEstadosAportaciones.Parameters.Add("estado_detalle_id", PgSqlType.Int).Value = fila.Cells["estado_aportacion_detalle"].Value;
                cmdActualizarEstadosAportaciones.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = fila.Cells["codigoproducto"].Value;
                cmdActualizarEstadosAportaciones.Parameters.Add("marca", PgSqlType.VarChar).Value = fila.Cells["marca"].Value;

                // The transaction is committed only after the function has run. Any exception
                // rolls it back and shows the error text, so a failed row leaves the database as
                // it was.
                var transaccion = psConnection.BeginTransaction();

                try
                {
                    cmdActualizarEstadosAportaciones.ExecuteNonQuery();
                    transaccion.Commit();
                }
                catch (Exception X)
                {
                    transaccion.Rollback();
                    CajaDialogo.Error("Error al actualizar la fila en base de datos..No se efectuaron los cambios hechos..." + X.Message);
                }

                PintarFila(fila);

            }
        }

        /// <summary>
        /// Changing estadoid empties the detail state, so a detail belonging to the old state
        /// cannot remain. grdDetalle_BeforeRowUpdate then blocks the row until a new detail is
        /// chosen.
        /// </summary>
        private void grdDetalle_CellChange(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.Key == "estadoid")
            {
                e.Cell.Row.Cells["estado_aportacion_detalle"].Value = DBNull.Value;
            }
        }

        /// <summary>
        /// Cancels the row commit and shows a message while estado_aportacion_detalle is DBNull.
        /// </summary>
        private void grdDetalle_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            if (e.Row.Cells["estado_aportacion_detalle"].Value == DBNull.Value)
            {
                CajaDialogo.Error("Debe llenar los campos de estado de la aportación.");
                e.Cancel = true;
            }
        }

        private void frmMantenimientoAportaciones_Load(object sender, EventArgs e)
        {

          
        }

        /// <summary>
        /// Empties the dataset and the tabs, and clears each panel by loading it with empty codes.
        /// The date pickers keep their values and their ReadOnly state, so a new range needs
        /// cmdNuevaConsulta.
        /// </summary>
        private void cmdLimpiar_Click(object sender, EventArgs e)
        {
            dsAportaciones1.Aportaciones.Clear();
            cConsulta_Inventario1.LoadData("");
            cConsulta_Transito1.LoadData("", "");
            cControlPedidoAportaciones_Core1.Clear();
            cConsultaEstadisticasAportaciones1.Clear();
            dsAportaciones1.Clear();
            cConsulta_Proveedores1.LoadData("");
            cConsulta_DatosProducto1.LoadData("");

            uTabPrincipal.Tabs.Clear();
        }


        /// <summary>
        /// Writes the row's states through the same function as grdDetalle_AfterCellUpdate. Here a
        /// failure returns before PintarFila, so repainting happens only after a commit.
        /// </summary>
        private void grdDetalle_AfterRowUpdate(object sender, RowEventArgs e)
        {
            UltraGridRow fila = e.Row;
            var cmdActualizarEstadosAportaciones = new PgSqlCommand("select * from aportaciones.sp_update_estados_aportaciones (\r\n" +
                                                                                          ":aportacion_detalle_id,\r\n" +
                                                                                          ":estado_id,\r\n" +
                                                                                          ":estado_detalle_id,\r\n" +
                                                                                          ":codigoproducto,\r\n" +
                                                                                          ":marca)", psConnection);

            cmdActualizarEstadosAportaciones.Parameters.Add("aportacion_detalle_id", PgSqlType.Int).Value = fila.Cells["aportacion_detalle_id"].Value;
            cmdActualizarEstadosAportaciones.Parameters.Add("estado_id", PgSqlType.Int).Value = fila.Cells["estadoid"].Value;
            cmdActualizarEstadosAportaciones.Parameters.Add("estado_detalle_id", PgSqlType.Int).Value = fila.Cells["estado_aportacion_detalle"].Value;
            cmdActualizarEstadosAportaciones.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = fila.Cells["codigoproducto"].Value;
            cmdActualizarEstadosAportaciones.Parameters.Add("marca", PgSqlType.VarChar).Value = fila.Cells["marca"].Value;

            var transaccion = psConnection.BeginTransaction();

            try
            {
                cmdActualizarEstadosAportaciones.ExecuteNonQuery();
                transaccion.Commit();
            }
            catch (Exception X)
            {
                transaccion.Rollback();
                CajaDialogo.Error("Error al actualizar datos de fila en base de datos...No se efectuo ningun cambio en base de datos." + X.Message);
                return;
            }

            PintarFila(fila);
        }

        /// <summary>
        /// Returns the first column of the first row as text. A database NULL becomes an empty
        /// string through DBNull.ToString. No row at all makes ExecuteScalar return null, and then
        /// ToString throws.
        /// </summary>
        private string ObtenerOtroCodigoProductoEncontradoAPartirOEM(string pOem, string pMarca, string pCodigoproducto)
        {
            var cmd = new PgSqlCommand("select * from aportaciones.sp_devuelve_producto_segun_oem (\r\n" +
                                                                                    ":codigoproducto,\r\n" +
                                                                                      ":oem,\r\n" +
                                                                                      ":marca\r\n" +
                                                                                    ")", psConnection);

            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoproducto;
            cmd.Parameters.Add("oem", PgSqlType.VarChar).Value = pOem;
            cmd.Parameters.Add("marca", PgSqlType.VarChar).Value = pMarca;

            return cmd.ExecuteScalar().ToString();

        }

        /// <summary>
        /// Enter leaves edit mode, which applies the typed value to the cell without moving to
        /// another cell.
        /// </summary>
        private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                grdDetalle.PerformAction(UltraGridAction.ExitEditMode);
            }
        }

        /// <summary>
        /// Replaces all tabs with one for the given code, then adds one per t_producto_producto row
        /// whose codigoproducto_b equals the code. A linked code equal to the given one after
        /// trimming is skipped. Tab key and text are both the trimmed code. For example, X1 linked
        /// to X2 and X3 gives tabs X1, X2, X3, with X1 first.
        /// </summary>
        private void CargarTabsProductosEquivalente(string pCodigoProducto)
        {
            uTabPrincipal.Tabs.Clear();
            uTabPrincipal.Tabs.Add(pCodigoProducto.Trim(), pCodigoProducto.Trim());

            var cmdTipoProdcutoProducto = new PgSqlCommand("select codigoproducto_r\r\n" +
                                                          "from public.t_producto_producto pro\r\n" +
                                                          "where pro.codigoproducto_b = :codigoproducto", psConnection);
            // The query receives the untrimmed code, while the tab keys and the comparison below
            // use trimmed codes.
            cmdTipoProdcutoProducto.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoProducto;
            // Events are off while the linked tabs are added, so SelectedTabChanged, which reloads
            // every panel, is not raised once per added tab. After they are re-enabled, selecting
            // the first tab selects the given code's tab.
            uTabPrincipal.EventManager.AllEventsEnabled = false;
            var readerTipoProductoProducto = cmdTipoProdcutoProducto.ExecuteReader();

            while (readerTipoProductoProducto.Read())
            {
                if (readerTipoProductoProducto.GetString(0).Trim() != pCodigoProducto.Trim())
                {
                    uTabPrincipal.Tabs.Add(readerTipoProductoProducto.GetString(0).Trim(), readerTipoProductoProducto.GetString(0).Trim());
                }
            }

            readerTipoProductoProducto.Close();
            uTabPrincipal.EventManager.AllEventsEnabled = true;
            uTabPrincipal.PerformAction(Infragistics.Win.UltraWinTabControl.UltraTabControlAction.SelectFirstTab);
            
        }

        private void uTabPrincipal_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
        {
        }

        private void uTabPrincipal_ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
        {
        }


        /// <summary>
        /// Empties the inventory and transit panels, then loads both for the code passed as
        /// argument unless cancellation is pending. Transit gets an empty Oem. A null argument
        /// would make ToString throw.
        /// </summary>
        private void bgwCargarInfoProductoEquivalente_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            cConsulta_Inventario1.LoadData("");
            cConsulta_Transito1.LoadData("", "");

            if (!bgwCargarInfoProductoEquivalente.CancellationPending)
            {
                cConsulta_Inventario1.LoadData(e.Argument.ToString());
                cConsulta_Transito1.LoadData(e.Argument.ToString(), "");
            }
        }


        /// <summary>
        /// Loads every panel for the selected tab's code, in this order. Inventory and transit are
        /// cleared. Inventory is loaded through a direct bgCargarInventario_DoWork call. The
        /// Producto record is fetched, and transit and product data are filled. The order, supplier
        /// and statistics panels are loaded through a direct bgCargarComponentes_DoWork call.
        /// Inventory and transit are loaded again, and the order panel is pointed at the code.
        /// Finally the tab strip is coloured and the panels are enabled from the product's flags.
        /// </summary>
        private void uTabPrincipal_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {

            cConsulta_Inventario1.LoadData("");
            cConsulta_Transito1.LoadData("", "");


            // This DoWorkEventArgs carries the code only to the direct call below. RunWorkerAsync
            // is started without an argument, so the worker's own run receives a null Argument.
            var argumentosBackgroundWorker = new System.ComponentModel.DoWorkEventArgs(uTabPrincipal.SelectedTab.Key.ToString().Trim());

            if (!bgCargarInventario.IsBusy)
            {
                bgCargarInventario.RunWorkerAsync();
            }
            bgCargarInventario_DoWork(sender, argumentosBackgroundWorker);



            // This record supplies the Oem for the transit panel, the argument for
            // bgCargarComponentes_DoWork, and the two flags used below.
            var productoModelo = new Galnelin.Core.Producto(psConnection);
            productoModelo.RecuperarRegistro(uTabPrincipal.SelectedTab.Key);

            cConsulta_Transito1.LoadData(uTabPrincipal.SelectedTab.Key, productoModelo.Oem);
            cConsulta_Transito1.user = UsuarioLogueado;

            cConsulta_DatosProducto1.LoadData(uTabPrincipal.SelectedTab.Key);

            var argumentosBackgroundWorker2 = new System.ComponentModel.DoWorkEventArgs(productoModelo);

            if (!bgCargarComponentes.IsBusy)
            {
                bgCargarComponentes.RunWorkerAsync();
            }
            bgCargarComponentes_DoWork(sender, argumentosBackgroundWorker2);



            cConsulta_Inventario1.LoadData(uTabPrincipal.SelectedTab.Key);
            cConsulta_Transito1.LoadData(uTabPrincipal.SelectedTab.Key, productoModelo.Oem);

            cConsulta_Pedido1.CodigoProducto = uTabPrincipal.SelectedTab.Key.ToString();
            cConsulta_Pedido1.codigoempleado = UsuarioLogueado.CodigoEmpleado;

            // These colours apply to the whole tab strip, not to one tab. A disabled product gets
            // grey and all six panels disabled. A product not marked for disabling gets a
            // white-to-control gradient with every panel enabled. A marked product gets a
            // white-to-red gradient, with every panel enabled except cConsulta_Pedido1.
            if (productoModelo.ProductoInhabilitado)
            {
                uTabPrincipal.Appearance.BackColor = Color.Gainsboro;
                uTabPrincipal.Appearance.BackColor2 = Color.Gainsboro;
                uTabPrincipal.Appearance.ForeColor = Color.Gray;
                uTabPrincipal.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
                cConsulta_DatosProducto1.Enabled = false;
                cConsulta_Inventario1.Enabled = false;
                cConsulta_Transito1.Enabled = false;
                cConsulta_Proveedores1.Enabled = false;
                cConsultaEstadisticasAportaciones1.Enabled = false;
                cConsulta_Pedido1.Enabled = false;
            }
            else
            {
                if (!productoModelo.Marcado_para_Inhabilitar)
                {
                    uTabPrincipal.Appearance.BackColor = Color.White;
                    uTabPrincipal.Appearance.BackColor2 = SystemColors.Control;
                    uTabPrincipal.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
                    uTabPrincipal.Appearance.ForeColor = Color.Black;
                    cConsulta_DatosProducto1.Enabled = true;
                    cConsulta_Inventario1.Enabled = true;
                    cConsulta_Transito1.Enabled = true;
                    cConsulta_Proveedores1.Enabled = true;
                    cConsultaEstadisticasAportaciones1.Enabled = true;
                    cConsulta_Pedido1.Enabled = true;
                }
                else
                {
                    uTabPrincipal.Appearance.BackColor = Color.White;
                    uTabPrincipal.Appearance.BackColor2 = Color.Red;
                    uTabPrincipal.Appearance.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
                    uTabPrincipal.Appearance.ForeColor = Color.Black;
                    cConsulta_DatosProducto1.Enabled = true;
                    cConsulta_Inventario1.Enabled = true;
                    cConsulta_Transito1.Enabled = true;
                    cConsulta_Proveedores1.Enabled = true;
                    cConsultaEstadisticasAportaciones1.Enabled = true;
                    cConsulta_Pedido1.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Only opens the dialog. The export runs in saveFileDialog1_FileOk once a file name is
        /// confirmed, and the filter offers .xls only.
        /// </summary>
        private void cmdExportarExcel_Click(object sender, EventArgs e)
        {

           saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Writes grdDetalle to the chosen file and then shows a success message. An exception from
        /// Export skips the message.
        /// </summary>
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Exportador.Export(grdDetalle, saveFileDialog1.FileName);
            CajaDialogo.Information("Archivo de aportaciones exportado con exito.");
        }

        private void cmbHasta_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// Runs when a grid row becomes active. It clears the tabs, inventory, transit and order
        /// control, fetches the Producto for the row's code, and loads the component panels through
        /// a direct bgCargarComponentes_DoWork call. If the code is not null, it builds the
        /// equivalent tabs, loads product data, connects the order panel and colours each tab. A
        /// DBNull code reaches RecuperarRegistro as an empty string, because DBNull.ToString gives
        /// "", and the tab steps are then skipped.
        /// </summary>
        private void grdDetalle_AfterRowActivate_1(object sender, EventArgs e)
        {
            uTabPrincipal.Tabs.Clear();
            cConsulta_Inventario1.LoadData("");
            cConsulta_Transito1.LoadData("", "");
                cControlPedidoAportaciones_Core1.Clear();

                UltraGridRow fila = grdDetalle.ActiveRow;

                var productoModelo = new Galnelin.Core.Producto(psConnection);
                productoModelo.RecuperarRegistro(fila.Cells["codigoproducto"].Value.ToString().Trim());

                var argumentosBackgroundWorker2 = new System.ComponentModel.DoWorkEventArgs(productoModelo);

                if (!bgCargarComponentes.IsBusy)
                {
                    bgCargarComponentes.RunWorkerAsync();
                }
                bgCargarComponentes_DoWork(sender, argumentosBackgroundWorker2);

                if (fila.Cells["codigoproducto"].Value != null && fila.Cells["codigoproducto"].Value != DBNull.Value)
                {
                    var departamentoPostgres = fila.Cells["codigoproducto"].Value.ToString();

                    if (!bgCargarTabsProductosEquivalentes.IsBusy)
                    {
                        bgCargarTabsProductosEquivalentes.RunWorkerAsync();
                    }

                    // The code reaches CargarTabsProductosEquivalente through this direct call.
                    // The worker started above without an argument builds nothing.
                    var argumentosBackgroundWorker = new System.ComponentModel.DoWorkEventArgs(departamentoPostgres);

                    bgCargarProductosEquivalentes_DoWork(sender, argumentosBackgroundWorker);
                 



                    cConsulta_DatosProducto1.LoadData(fila.Cells["codigoproducto"].Value.ToString().Trim());

                    cConsulta_Pedido1.Connection = psConnection;
                    cConsulta_Pedido1.CodigoProducto = fila.Cells["codigoproducto"].Value.ToString().Trim();

                    // Each tab fetches its own Producto to decide its colour. A disabled product
                    // overrides with grey, and a product marked for disabling overrides with red.
                    // Otherwise the colour name from Comparar_TipoEquivalencia is used, and an
                    // empty name falls back to the control colour. For example, a tab whose
                    // comparison returns a colour name but whose product is marked ends up red.
                    foreach (Infragistics.Win.UltraWinTabControl.UltraTab tab in uTabPrincipal.Tabs)
                    {
                        productoModelo = new Galnelin.Core.Producto(psConnection);
                        productoModelo.RecuperarRegistro(tab.Text.Trim());

                        string CodigoProducto1 = fila.Cells["codigoproducto"].Value.ToString().Trim();
                        string CodigoProducto2 = tab.Text.Trim();
                        string color = productoModelo.Comparar_TipoEquivalencia(CodigoProducto1, CodigoProducto2);

                        // The row's own product tab is set in bold at 7.5 points, so it stands out
                        // from its equivalents.
                        if (CodigoProducto1 == CodigoProducto2)
                        {
                            tab.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                            tab.Appearance.FontData.SizeInPoints = 7.5F;
                        }

                        if (color != "")
                        {
                            tab.Appearance.BackColor = Color.FromName(color);
                            tab.Appearance.BackColor2 = Color.FromName(color);
                            tab.Appearance.ForeColor = Color.Black;
                        }
                        if (productoModelo.ProductoInhabilitado)
                        {
                            tab.Appearance.BackColor = Color.Gainsboro;
                            tab.Appearance.BackColor2 = Color.Gainsboro;
                            tab.Appearance.ForeColor = Color.Gray;
                        }
                        else
                        {
                            if (!productoModelo.Marcado_para_Inhabilitar)
                            {
                                if (color == "")
                                {
                                    tab.Appearance.BackColor = SystemColors.Control;
                                    tab.Appearance.BackColor2 = SystemColors.Control;
                                    tab.Appearance.ForeColor = Color.Black;
                                }
                            }
                            else
                            {
                                tab.Appearance.BackColor = Color.Red;
                                tab.Appearance.BackColor2 = Color.Red;
                                tab.Appearance.ForeColor = Color.Black;

                            }
                       }

                        // Marks the row's own code tab as selected. A change of selection raises
                        // uTabPrincipal_SelectedTabChanged, which reloads the panels for that
                        // code.
                        if (tab.Text.Trim() == fila.Cells["codigoproducto"].Value.ToString().Trim())
                            tab.Selected = true;
                    }
                }
        }

        /// <summary>
        /// Rebuilds the tabs from the active row's code. It needs an active row, because ActiveRow
        /// is used without a check.
        /// </summary>
        private void cControlPedidoAportaciones1_RecargarDatos(object sender, EventArgs e)
        {
            CargarTabsProductosEquivalente(grdDetalle.ActiveRow.Cells["codigoproducto"].Value.ToString());
        }

        private void cConsulta_Pedido1_PulsarF7()
        {
            
        }

        /// <summary>
        /// Only the button that becomes checked reloads. The one turning off sees Checked false and
        /// does nothing, so one click reloads once.
        /// </summary>
        private void rdOcultarAportaciones_CheckedChanged(object sender, EventArgs e)
        {
            if (rdOcultarAportaciones.Checked)
            {
                rdMostrarTodas.Checked = false;
                cmdCargarAportaciones_Click(sender, e);
            }
        }

        private void rdMostrarTodas_CheckedChanged(object sender, EventArgs e)
        {
            if (rdMostrarTodas.Checked)
            {
                rdOcultarAportaciones.Checked = false;
                cmdCargarAportaciones_Click(sender, e);
            }

        }

        private void grdDetalle_ClickCell(object sender, ClickCellEventArgs e)
        {
        }

        /// <summary>
        /// Handles a click on the trabajada checkbox. The new state is read from the cell Text,
        /// because the cell Value is not yet updated during CellChange. The function receives that
        /// state, the brand, the code, numero_parte as oem, the picker range and the employee code.
        /// After commit the row turns LightBlue when worked and white when not. A failure rolls
        /// back, shows the error and leaves the row colour unchanged.
        /// </summary>
        private void grdDetalle_CellChange_1(object sender, CellEventArgs e)
        {

            if (e.Cell.Column.Key.ToString().Trim() == "trabajada")
            {
                bool estado = false;

                // The transaction opens before the text is converted and the parameters are built.
                // Any exception in those steps is therefore rolled back and reported through the
                // same catch.
                var transaccion = psConnection.BeginTransaction();

                try
                {
                    estado = Convert.ToBoolean(e.Cell.Text);

                    var cmdActualizarEstadoAportacion = new PgSqlCommand("select * from aportaciones.v3_sp_actualiza_estado_aportacion_trabajado_true_o_false (:p_trabajada,\r\n" +
                                                                                                                        ":pmarca,\r\n" +
                                                                                                                        ":pcodigoproducto,\r\n" +
                                                                                                                        ":oem,\r\n" +
                                                                                                                        ":p_fecha_i,\r\n" +
                                                                                                                        ":p_fecha_f, \r\n" +
                                                                                                                        ":codigoempleado_compras );", psConnection);
                    cmdActualizarEstadoAportacion.Parameters.Add("p_trabajada", PgSqlType.Boolean).Value = estado;
                    cmdActualizarEstadoAportacion.Parameters.Add("pmarca", PgSqlType.VarChar).Value = e.Cell.Row.Cells["marca"].Value.ToString();
                    cmdActualizarEstadoAportacion.Parameters.Add("pcodigoproducto", PgSqlType.VarChar).Value = e.Cell.Row.Cells["codigoproducto"].Value.ToString();
                    cmdActualizarEstadoAportacion.Parameters.Add("oem", PgSqlType.VarChar).Value = e.Cell.Row.Cells["numero_parte"].Value.ToString();
                    cmdActualizarEstadoAportacion.Parameters.Add("p_fecha_i", PgSqlType.TimeStamp).Value = Convert.ToDateTime(cmbDesde.Value);
                    cmdActualizarEstadoAportacion.Parameters.Add("p_fecha_f", PgSqlType.TimeStamp).Value = Convert.ToDateTime(cmbHasta.Value);
                    cmdActualizarEstadoAportacion.Parameters.Add("codigoempleado_compras", PgSqlType.VarChar).Value = UsuarioLogueado.EmpleadoObj.CodigoEmpleado;
                    cmdActualizarEstadoAportacion.ExecuteNonQuery();

                    transaccion.Commit();

                    if (estado)
                    {

                        e.Cell.Row.CellAppearance.BackColor = Color.LightBlue;
                    }
                    else
                    {
                        e.Cell.Row.CellAppearance.BackColor = Color.White;
                    }
                }
                catch (Exception X)
                {
                    transaccion.Rollback();
                    MessageBox.Show("¡No se pudo marcar como trabajada la Aportación!\n" + X.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }
        }

        private void grdDetalle_AfterCellUpdate_1(object sender, CellEventArgs e)
        {

        }

        private void grdDetalle_BeforeCellUpdate_1(object sender, BeforeCellUpdateEventArgs e)
        {

        }

        private void cListadoProductosSolicitados1_Load(object sender, EventArgs e)
        {

        }

        private void chkConsultaInventario_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void chkProductosSolicitados_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        private void chkTransito_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        private void chkProveedores_CheckedChanged(object sender, EventArgs e)
        {
         
        }

        private void chkAportaciones_CheckedChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Receives a requested row and looks it up in the requested-products table. The lookup
        /// uses fila[0] as origin branch, fila[1] as destination branch and fila[2] as product
        /// code. A new key is added as it is. For an existing key the user chooses: Yes replaces
        /// the stored row, No adds fila[3] to its cantidad (for example 4 plus 3 gives 7), and
        /// Cancel changes nothing. The list is refreshed in every case.
        /// </summary>
        private void cConsulta_Inventario1_OnCantidadSolicitadaCorrectamente(object[] fila)
        {
            var echo = (Galnelin.Bodega.AdminProductos.dsConsultaProductoCAAP.tablaOrigenDestinoDetalleProductosRow)this.cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.FindBysucursalorigensucursaldestinocodigoproducto(fila[0].ToString(), fila[1].ToString(), fila[2].ToString());

            if (echo == null)
            {
                this.cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Add(fila);
            }
            else
            {

                switch (MessageBox.Show("Previamente se solicitó " + echo.cantidad + " unidad(es) de este producto con origen " + echo.sucursalorigen + " y con destino " + echo.sucursaldestino + "...\n¿Desea sobreescribir la cantidad anteriormente solicitada por la cantidad actual?\n\nSi Responde 'SI', se sobreescribirá la cantidad solicitada.\nSi Responde 'NO' se acumulará a la cantidad solicitada.\nSi Responde 'Cancelar' no se efectuara ninguna acción.", "GALNELIN", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {

                    case DialogResult.Yes:
                        this.cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Remove(echo);
                        this.cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Add(fila);
                        break;

                    case DialogResult.No:
                        echo.cantidad = echo.cantidad + Convert.ToInt32(fila[3]);
                        break;

                }
            }

            cListadoProductosSolicitados1.CargarPisoDetalleProducto();
        }

        /// <summary>
        /// Shows or hides the inventory tile. Every tile checkbox starts checked, so every tile
        /// starts visible.
        /// </summary>
        private void chkConsultaInventario_CheckedChanged_1(object sender, EventArgs e)
        {
            tile_inventario.Visible = chkConsultaInventario.Checked;
        }

        private void chkProductosSolicitados_CheckedChanged_1(object sender, EventArgs e)
        {
            tile_listado_productos_solicitados.Visible = chkProductosSolicitados.Checked;
        }

        private void chkTransito_CheckedChanged_1(object sender, EventArgs e)
        {
            tile_transito.Visible = chkTransito.Checked;
        }

        private void chkProveedores_CheckedChanged_1(object sender, EventArgs e)
        {
            tile_proveedores.Visible = chkProveedores.Checked;
        }

        private void cControlPedidoAportaciones1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Bound in the designer to the order control's RecargarDatos event. It rebuilds the tabs
        /// from the active row's code and needs an active row.
        /// </summary>
        private void cControlPedidoAportaciones_Core1_RecargarDatos(object sender, EventArgs e)
        {
            CargarTabsProductosEquivalente(grdDetalle.ActiveRow.Cells["codigoproducto"].Value.ToString());
        }

        /// <summary>
        /// Only unlocks the date pickers. The grid keeps its rows until the next load.
        /// </summary>
        private void cmdNuevaConsulta_Click(object sender, EventArgs e)
        {
            cmbHasta.ReadOnly = false;
            cmbDesde.ReadOnly = false;
        }

        private void bgCargarConsultaInventario_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {


           
        }

        /// <summary>
        /// Expects a Galnelin.Core.Producto as argument; null loads nothing. CodigoProducto, Oem
        /// and Marca are trimmed, so none of them may be null.
        /// </summary>
        private void bgCargarComponentes_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            if (!bgCargarComponentes.CancellationPending)
                if (e.Argument != null)
                {

                    var productoModelo = (Galnelin.Core.Producto)e.Argument;

                    // The control's connection takes the form's connection string and is opened
                    // here. CargarDatos runs only if the connection reports Open afterwards.
                    cControlPedidoAportaciones_Core1.psConnection.ConnectionString = psConnection.ConnectionString;
                    cControlPedidoAportaciones_Core1.psConnection.Open();

                    if (cControlPedidoAportaciones_Core1.psConnection.State == ConnectionState.Open)
                    {
                        cControlPedidoAportaciones_Core1.CargarDatos(productoModelo.CodigoProducto.Trim(), productoModelo.Oem.Trim(), productoModelo.Marca.Trim());
                    }

                    // The supplier panel loads regardless of the order control's connection state.
                    cConsulta_Proveedores1.LoadData(productoModelo.CodigoProducto.Trim());

                    // The statistics control's connection is prepared the same way as the order
                    // control's. Both statistics loads run only on an open connection.
                    cConsultaEstadisticasAportaciones1.psConnection.ConnectionString = psConnection.ConnectionString;
                    cConsultaEstadisticasAportaciones1.psConnection.Open();

                    if (cConsultaEstadisticasAportaciones1.psConnection.State == ConnectionState.Open)
                    {
                        cConsultaEstadisticasAportaciones1.CargarEstadisticarVendedores(productoModelo.Oem.Trim(), productoModelo.Marca.Trim());
                        cConsultaEstadisticasAportaciones1.CargarEstadisticasSucursales(productoModelo.Oem.Trim(), productoModelo.Marca.Trim(), productoModelo.CodigoProducto);
                    }

                    // CancelAsync sets CancellationPending, and RunWorkerAsync clears it on the
                    // worker's next start. Until then, further calls to this method load nothing.
                    bgCargarComponentes.CancelAsync();
                }
        }

        /// <summary>
        /// Expects the product code as a string argument; null (the worker started without one) builds no tabs and
        /// leaves CancellationPending alone, which the direct call with the code that follows at once reads.
        /// </summary>
        private void bgCargarProductosEquivalentes_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            if (!bgCargarTabsProductosEquivalentes.CancellationPending)
            {
                var departamentoPostgres = (string)e.Argument;

                if (departamentoPostgres != null)
                {
                    CargarTabsProductosEquivalente(departamentoPostgres);
                    // As in bgCargarComponentes_DoWork, the flag set here makes later calls skip
                    // loading until the worker is started again.
                    bgCargarTabsProductosEquivalentes.CancelAsync();
                }
            }
        }

        /// <summary>
        /// Loads the inventory panel for a string code argument. A null argument loads nothing.
        /// </summary>
        private void bgCargarInventario_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            if (!bgCargarInventario.CancellationPending)
            {
                var departamentoPostgres = (string)e.Argument;

                if (departamentoPostgres != null)
                {
                    cConsulta_Inventario1.LoadData(departamentoPostgres);
                }
                // Unlike in bgCargarProductosEquivalentes_DoWork, CancelAsync here runs whether or
                // not a code came. Any run, with or without an argument, therefore sets
                // CancellationPending.
                bgCargarInventario.CancelAsync();
            }
        }

        /// <summary>
        /// After an order is placed, the order panel is pointed again at the selected tab's code.
        /// This needs a selected tab.
        /// </summary>
        private void cConsulta_Pedido1_PedidoRealizado()
        {
            cConsulta_Pedido1.CodigoProducto = uTabPrincipal.SelectedTab.Key.ToString();
        }

        private void grdDetalle_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void cConsultaEstadisticasAportaciones1_Load(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the contribution statistics tile.
            utEstadisticasAPortaciones.Visible = checkBox1.Checked;
        }

        private void cConsulta_Pedido1_Load(object sender, EventArgs e)
        {

        }


    }



}
