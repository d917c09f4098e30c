/*
 * Shows a grid of order lines and products for a purchasing dashboard, and handles its buttons,
 * keys, pop-ups and search boxes. The order analysis runs on a BackgroundWorker: the button
 * handler starts or cancels it, DoWork fills a detached copy of the bound table, and
 * RunWorkerCompleted swaps those rows in and colors the grid. The save, suggested-quantity and
 * selection handlers each open their own PostgreSQL connection from Pro_Conexion. Row clicks and
 * arrow keys raise OnSeleccionProducto, and both back actions raise OnIrAtras and then clear the
 * data tables. Pro_OrigenFiltro decides which origin-specific branches apply.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Galnelin.Core.Compras_Dashboard.DataSet;
using Galnelin.Core.Users_Login;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Devart.Data.PostgreSql;
using System.Diagnostics;
using Infragistics.Win.Misc;
using Galnelin.Core.Compras_Dashboard.Clases;
using DevExpress.XtraEditors;
using Galnelin.Core.Compras_Dashboard.Clases.DepuradorExcepciones;
using DevExpress.Utils;

namespace Galnelin.Core.Compras_Dashboard.Componentes
{
    public partial class ctlListarProductos : UserControl
    {
 
        /// <summary>
        /// Paints each row by its "seleccionar" checkbox: light green when it is checked and white
        /// when it is not. For example, a row whose value is true turns LightGreen.
        /// </summary>
        private void PintadoListaCotizaciones()
        { 
            
            foreach (UltraGridRow row in grdListadoProductos1.Rows)
            {


                if (Convert.ToBoolean(row.Cells["seleccionar"].Value))
                {
                    row.Appearance.BackColor = Color.LightGreen;
                }
                else
                {
                    row.Appearance.BackColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Shows the count of rows worked so far. Together with ValorTotal, it lets outside code
        /// report progress without reaching into the labels.
        /// </summary>
        public void ValorActual(int valor)
        {
            lblRegistrosTrabajados.Text = valor.ToString();
        }   

        public void ValorTotal(int valor)
        {
           lblRegistrosTotales.Text = valor.ToString();
        }

        /// <summary>
        /// Shows or hides the analysis status label.
        /// </summary>
        public void MostrarFinishi(bool mostrar)
        { 
            lblEstadoAnalisis.Visible = mostrar;
        }

        #region Event Handlers
        /// <summary>
        /// For OnSeleccionProducto, handlers receive the active grid row as sender. For OnIrAtras,
        /// handlers receive Pro_OrigenFiltro as sender, not this control.
        /// </summary>
        public event EventHandler OnSeleccionProducto;
        public event EventHandler OnIrAtras;
        public event EventHandler OnEncuentraVariabilidad;
        public event EventHandler OnCargaDatos;
        public event EventHandler OnPonerFocus;        
        #endregion

        /// <summary>
        /// Acts as a start/stop toggle for the analysis. When the worker is idle it starts it and
        /// switches the button image to the stop icon. When the worker is busy it asks it to
        /// cancel, closes the wait form and reloads through CargarDatos.
        /// </summary>
        private void CmdAnalizadorPedidos_Click(object sender, EventArgs e)
        {
           MostrarFinishi(false);
            this.Pro_ModificacionManual = false;

            // The wait form is shown before the busy check, so a stop click also shows it briefly
            // until the busy branch closes it again.
            if (!this.splashScreenManager1.IsSplashFormVisible)
            {
                this.splashScreenManager1.ShowWaitForm();
            }
               
            if (!this.bgEjecutaAnalizadordePedido.IsBusy)
            {
                this.bgEjecutaAnalizadordePedido.RunWorkerAsync();            
                cmdAnalizadorPedidos.Image = Properties.Resources.detener;
                lblEstadoAnalisis.Visible = false;
            }
            else
            {
                cmdAnalizadorPedidos.Image = Properties.Resources.corriente;
                lblEstadoAnalisis.Text = "DETENIDO";
                lblEstadoAnalisis.ForeColor = Color.LightBlue;
                lblEstadoAnalisis.Visible = false;

                // CancelAsync only sets CancellationPending. RunWorkerCompleted checks that flag
                // and so throws away the rows of a stopped run.
                this.bgEjecutaAnalizadordePedido.CancelAsync();
                if (this.splashScreenManager1.IsSplashFormVisible)
                    this.splashScreenManager1.CloseWaitForm();


                CargarDatos();                    
            }
        }

        /// <summary>
        /// Saves every grid row through ft_guarda_detalle_verificacion_pedido, one call per row,
        /// inside a single transaction. Nothing is committed unless every row succeeds.
        /// </summary>
        private void cmdGuardar_Click(object sender, EventArgs e)
        {         
            //Consulta conexion a base de datos y arma string de conexion
          
            PgSqlConnection PGconection = new PgSqlConnection(this.Pro_Conexion.ConnectionString);
            PGconection.Password = this.Pro_Conexion.Password;
            PGconection.Open();
            // Answering No returns before any transaction is started. The default button is No, so
            // pressing Enter does not save.
            if (MessageBox.Show("¿Desea guardar los cambios?", "Confirmación", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            
            PgSqlTransaction trn = PGconection.BeginTransaction();
            try
            {
                // An empty grid still commits a transaction that has no row calls in it.
                foreach (UltraGridRow row in grdListadoProductos1.Rows)
                {
                    PgSqlCommand PGcommand = new PgSqlCommand(
                                                                @"select * from public.ft_guarda_detalle_verificacion_pedido (
                                                                                                :pcodigoproducto,
                                                                                                :poem,
                                                                                                :pdescripcion,
                                                                                                :pcantidadpedido,
                                                                                                :pdetalleid);",

                                                                                            PGconection);

                    // A code that is blank after trimming is sent as SQL NULL rather than as an
                    // empty string. For example, "  " becomes DBNull.
                    string codigoproducto = row.Cells["codigoproducto"].Value.ToString().Trim();
                    if (String.IsNullOrEmpty(codigoproducto))
                    {
                        PGcommand.Parameters.Add("pcodigoproducto", PgSqlType.VarChar).Value = DBNull.Value;
                    }
                    else
                    {
                        PGcommand.Parameters.Add("pcodigoproducto", PgSqlType.VarChar).Value = codigoproducto;
                    }

                    PGcommand.Parameters.Add("poem", PgSqlType.VarChar).Value = row.Cells["oem"].Value.ToString();
                    PGcommand.Parameters.Add("pdescripcion", PgSqlType.VarChar).Value = row.Cells["descripcion"].Value.ToString();
                    // Convert.ToInt32 throws on text that is not numeric. That exception lands in
                    // the catch block and rolls back every row saved so far.
                    PGcommand.Parameters.Add("pcantidadpedido", PgSqlType.Int).Value = Convert.ToInt32(row.Cells["cantidad_pedido"].Value);
                    PGcommand.Parameters.Add("pdetalleid", PgSqlType.Int).Value = Convert.ToInt32(row.Cells["detalleid"].Value);

                  PGcommand.ExecuteScalar();
                }

                trn.Commit();

                MessageBox.Show("¡Se guardaron los cambios con exito!", "Confirmación"
                   , MessageBoxButtons.OK, MessageBoxIcon.Information);

                PGconection.Close();
                PGconection.Dispose();
                PGconection = null;
            }
            catch (Exception ex)
            {
                // A rollback undoes all the rows, so the database keeps the state it had before
                // the save was clicked.
                trn.Rollback();
                MessageBox.Show("¡No se pudo guardar los cambios en el pedido!\n" + ex.Message, "Error"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Runs on the worker thread. It calls ft_proc_analisis_pedido for the supplier and order
        /// number held in Pro_Proveedor_Consulta and Pro_Pedido_Consulta.
        /// </summary>
        private void bgEjecutaAnalizadordePedido_DoWork(object sender, DoWorkEventArgs e)
        {
            //Consulta conexion a base de datos y arma string de conexion

            PgSqlConnection PGconection = new PgSqlConnection(this.Pro_Conexion.ConnectionString.Replace("Default Command Timeout=10", "Default Command Timeout=0"));
            PGconection.Password = this.Pro_Conexion.Password;
            PGconection.Open();


            PgSqlCommand PGcommand = new PgSqlCommand(@"SELECT * FROM punto_reorden.ft_proc_analisis_pedido(:p_codigoproveedor,
                                                                               :p_numero_pedido)", PGconection);

            PGcommand.Parameters.Add("p_codigoproveedor", PgSqlType.VarChar).Value = Pro_Proveedor_Consulta.Trim();
            PGcommand.Parameters.Add("p_numero_pedido", PgSqlType.VarChar).Value = Pro_Pedido_Consulta.Trim();

            try
            {
                // This runs on the worker thread, so it fills a copy of the table bound to the
                // grid; RunWorkerCompleted puts its rows in place of the earlier run's on the UI
                // thread.
                System.Data.DataTable tablaAnalisis = dsAnalizadorPedido1.dtListadoProductos.Clone();
                // The table is assigned to e.Result before Fill runs, so a Fill that throws still
                // hands on an empty or partly filled table. RunWorkerCompleted then decides from
                // CancellationPending whether to use it.
                e.Result = tablaAnalisis;
                PgSqlDataAdapter fuenteDatos = new PgSqlDataAdapter(PGcommand);
                fuenteDatos.Fill(tablaAnalisis);                
            }
            catch (Exception ex)
            {
                // Requesting cancellation here sets the flag that RunWorkerCompleted reads, so
                // that rows from a failed load are not merged.
                bgEjecutaAnalizadordePedido.CancelAsync();
                MessageBox.Show("Algo salió mal en la carga de datos para el analisis de pedido." + ex.Message);
            }

            PGconection.Close();
            PGconection.Dispose();

        }

        /// <summary>
        /// Stores the checkbox state of one order detail for the current employee. It returns the
        /// boolean that the database function sends back. It returns false if the call throws or if
        /// the result cannot be parsed as "True" or "False".
        /// </summary>
        private bool ActualizarSeleccion(bool pSeleccion , int pDetalleId)
        {  

           PgSqlConnection conexion = new PgSqlConnection(this.Pro_Conexion.ConnectionString);
           conexion.Password = this.Pro_Conexion.Password;
           conexion.Open();

           try
           {
               PgSqlCommand sql = new PgSqlCommand(@"select * from funciones.ft_actualizar_selecciondar_pedido_detalle (  :p_seleccionar, 
                                                                                                    :p_detalleid,
                                                                                                    :p_usuario);", conexion);

               sql.Parameters.Add("p_seleccionar", PgSqlType.Boolean).Value = pSeleccion;
               sql.Parameters.Add("p_detalleid", PgSqlType.Int).Value = pDetalleId;
               sql.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = Pro_Usuario.CodigoEmpleado;

               // bool.Parse accepts only "True" or "False", ignoring case. Any other scalar,
               // including a null result, throws and is caught below.
               bool actualizar = bool.Parse(sql.ExecuteScalar().ToString());

               conexion.Close();
               conexion.Dispose();
               conexion = null;
               return actualizar;
           }
           catch (Exception ex)
           {
               // Errors are passed to CapturaExcepciones instead of being shown to the user. The
               // caller sees only the false result.
               CapturaExcepciones Debug = new CapturaExcepciones();
               Debug.CapturadorExcepciones(ex, "ctlListarProductos");
               return false;
           }    
        }

        private void cmdCantidadSugerida_Click(object sender, EventArgs e)
        {
            // Opens the flyout where a percentage increase for the suggested quantities is typed.
            popupAplicarCantSugerida.ShowPopup();
        }

        /// <summary>
        /// Escape anywhere on the control closes both flyouts.
        /// </summary>
        private void ctlListarProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                popupAplicarCantSugerida.HidePopup();
                popupBusqueda.HidePopup();
            }
        }

        private void popupAplicarCantSugerida_Hidden(object sender, DevExpress.Utils.FlyoutPanelEventArgs e)
        {
            // Brings the control back to the front once a flyout closes.
            this.BringToFront();
        }

        /// <summary>
        /// Each keystroke clears every filter on the first band before adding a Contains filter on
        /// codigoproducto. A code search therefore replaces any OEM filter instead of combining
        /// with it. For example, typing "AB" shows only rows whose code contains "AB".
        /// </summary>
        private void textEdit1_TextChanged(object sender, EventArgs e)
        {
            grdListadoProductos1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
          grdListadoProductos1.DisplayLayout.Bands[0].ColumnFilters["codigoproducto"].FilterConditions.Add(
            FilterComparisionOperator.Contains, txtBusquedaCodigoProducto.Text.Trim());
        }

        private void popupBusqueda_Hidden(object sender, DevExpress.Utils.FlyoutPanelEventArgs e)
        {
            this.BringToFront();
        }

        private void popupBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                popupBusqueda.HidePopup();
        }

        private void popupAplicarCantSugerida_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                popupBusqueda.HidePopup();
        }

        /// <summary>
        /// A click on the background panel closes both flyouts.
        /// </summary>
        private void panel2_Click(object sender, EventArgs e)
        {
            popupBusqueda.HidePopup();
            popupAplicarCantSugerida.HidePopup();
        }

        private void txtBusquedaCodigoProducto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                popupBusqueda.HidePopup();          
        }

        private void txtPorcentajeIncremento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                popupAplicarCantSugerida.HidePopup();
        }

        private void cmdCantidadSugerid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                popupAplicarCantSugerida.Hide();
        }

        private void cmdCantidadSugerid_Leave(object sender, EventArgs e)
        {
            popupAplicarCantSugerida.HidePopup();
        }

        /// <summary>
        /// Public handlers that a parent can attach to key events, so that it can trigger the back
        /// navigation or close a flyout from outside.
        /// </summary>
        public void IrAtrasListarProductos(object sender, KeyEventArgs e)
        {
            OnIrAtras?.Invoke(Pro_OrigenFiltro, e);
        }
        public void CerrarPopupBusqueda(object sender, KeyEventArgs e)
        {
            this.popupBusqueda.HidePopup();            
        }
        public void CerrarPopupCantSugerida(object sender, KeyEventArgs e)
        {
            this.popupAplicarCantSugerida.HidePopup();
        }
        /// <summary>
        /// Raises OnIrAtras first and then empties the detail tables and counters. Subscribers
        /// therefore run while this control's data is still loaded.
        /// </summary>
        private void cmdIrAtras_Click(object sender, EventArgs e)
        {
            OnIrAtras?.Invoke(this.Pro_OrigenFiltro, e);
            this.dsAnalizadorPedido1.detalle_pedido.Clear();
            this.dsListarProductos1.dtDatosGeneralesProducto.Clear();
            this.dsListarProductos1.dtIndicadoresSucursales.Clear();
            this.dsListarProductos1.dtListaPrecios.Clear();
            this.dsListarProductos1.dtProductosEquivalentes.Clear();
            this.dsListarProductos1.dtIndicadoresCadenaSuministro.Clear();
            this.dsListarProductos1.dtHistorialCompras.Clear();    
            this.dsListarProductos1.dtPedidos.Clear();

            this.lblRegistrosPendientesTrabajar.Text = "";
            this.lblRegistrosTotales.Text = "";
            this.lblRegistrosTrabajados.Text = "";

        }
        public void grDetalle_ClickCell(object sender, ClickCellEventArgs e)
        {

        }

        /// <summary>
        /// Handles three origin cases. In the certificate list, it records the certificate, level
        /// and report of the clicked row for the audit buttons. A click on the "seleccionar" column
        /// flips the checkbox. A click on any other column reports the active row as the selected
        /// product.
        /// </summary>
        private void grdListadoProductos_ClickCell(object sender, ClickCellEventArgs e)
        {
            if(Pro_OrigenFiltro == ctlPrincipal.TIPOS_FILTRO.LISTA_CERTIFICACIONES_REPORTADAS)
            {
                // These casts assume the cells hold boxed ints. A null or differently typed value
                // throws InvalidCastException.
                Pro_idCertificacion_Seleccionada = (int)e.Cell.Row.Cells["id_certificacion"].Value;
                Pro_NivelCertificacion_Seleccionada = (int)e.Cell.Row.Cells["nivel_certificacion"].Value;
                Pro_idReporte_Seleccionado = (int)e.Cell.Row.Cells["id_reporte"].Value;

                Pro_clickEvent_seleccionado = e;
            }
             
            if (e.Cell.Column.Key == "seleccionar")

            {

                // When listing products sold by date, the checkbox column is read-only.
                if (Pro_OrigenFiltro != ctlPrincipal.TIPOS_FILTRO.PRODUCTOS_VENDIDOS_X_FECHA)
                {
                    bool seleccionado = (bool)e.Cell.Row.Cells["seleccionar"].Value;

                    if (e.Cell.Column.Key == "seleccionar")
                    {
                        // The value is flipped in the grid first. For supplier orders, it is put
                        // back to the old value if ActualizarSeleccion reports failure, so the
                        // grid stays in step with the database.
                        e.Cell.Row.Cells["seleccionar"].Value = !seleccionado;
                        if (this.Pro_OrigenFiltro == ctlPrincipal.TIPOS_FILTRO.PEDIDOS_PROVEEDORES)
                        {
                            if (!ActualizarSeleccion(Convert.ToBoolean(e.Cell.Row.Cells["seleccionar"].Text), Convert.ToInt32(e.Cell.Row.Cells["detalleid"].Value)))
                            {
                                e.Cell.CancelUpdate();
                                e.Cell.Row.Cells["seleccionar"].Value = seleccionado;
                            }
                            else
                                ActualizarMarcaBolson(Convert.ToBoolean(e.Cell.Row.Cells["seleccionar"].Text), this.Pro_Usuario.CodigoEmpleado,
                                    Convert.ToInt32(e.Cell.Row.Cells["detalleid"].Value), e.Cell.Row);

                        }
                        else
                        {
                            // For other origins the flipped value is only recorded through
                            // ActualizarMarcaBolson, with no ActualizarSeleccion call.
                            ActualizarMarcaBolson(Convert.ToBoolean(e.Cell.Row.Cells["seleccionar"].Text), this.Pro_Usuario.CodigoEmpleado,
                              Convert.ToInt32(e.Cell.Row.Cells["detalleid"].Value), e.Cell.Row);
                        }

                    }
                }
            }
            else
            {
                OnSeleccionProducto?.Invoke(this.grdListadoProductos1.ActiveRow, e);
            }
        }
        
        private void grDetalle_AfterCellUpdate(object sender, CellEventArgs e)
        {
           
        }

        /// <summary>
        /// Only in the quotations list, this marks the active row as chosen: it records the mark,
        /// paints the row green and checks its box. Any other origin, or a grid with no active row,
        /// does nothing.
        /// </summary>
        public void eventoMarcarEnListaCotizacion()
        {
            if (Pro_OrigenFiltro == ctlPrincipal.TIPOS_FILTRO.COTIZACIONES)
            { 
                if (this.grdListadoProductos1.ActiveRow != null)
                {

                    ActualizarMarcaBolson(true, this.Pro_Usuario.CodigoEmpleado
                    , Convert.ToInt32(this.grdListadoProductos1.ActiveRow.Cells["detalleid"].Value)
                    , this.grdListadoProductos1.ActiveRow
                    );
                    this.grdListadoProductos1.ActiveRow.Appearance.BackColor = Color.LightGreen;
                    this.grdListadoProductos1.ActiveRow.Cells["seleccionar"].Value = true;
                }
             }
        }

        private void grDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            
        }
        private void grDetalle_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
           
        }



        private void grDetalle_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reports the active row only when the click landed on the row selector. The mouse-enter
        /// and mouse-leave handlers below set that flag.
        /// </summary>
        private void grdListadoProductos_Click(object sender, EventArgs e)
        {
            if (v_es_RowSelector)            
                OnSeleccionProducto?.Invoke(this.grdListadoProductos1.ActiveRow, e);
        }

        /// <summary>
        /// Sends the suggested quantity of each selected row to
        /// ft_asigna_cantidad_sugerida_sistema_v2, using the typed percentage, all inside one
        /// transaction. If it succeeds it disables the button and reloads. If it fails it rolls
        /// back and tells the user to run the order analyzer first.
        /// </summary>
        private void cmdCantidadSugerid_Click(object sender, EventArgs e)
        {
            //Consulta conexion a base de datos y arma string de conexion   

            PgSqlConnection PGconection = new PgSqlConnection(this.Pro_Conexion.ConnectionString);
            PGconection.Password = this.Pro_Conexion.Password;
            PGconection.Open();

            if (grdListadoProductos1.Selected.Rows.Count > 0)
            {                                    

                if (global::Core.Clases.CajaDialogo.CajaDialogo.Question("Está seguro de aplicar éste cambio?") == DialogResult.Yes)
                {                    

                    PgSqlTransaction trn = PGconection.BeginTransaction();
                    try
                    {

                        foreach (UltraGridRow row in grdListadoProductos1.Selected.Rows)
                        {
                            //si el producto esta selaccionado o es reemplazo no se actualiza
                            if (!Convert.ToBoolean(row.Cells["seleccionar"].Text) && !Convert.ToBoolean(row.Cells["es_reemplazo"].Text))
                            {

                                PgSqlCommand PGcommand = new PgSqlCommand(@"select * from public.ft_asigna_cantidad_sugerida_sistema_v2 (    :p_detalle_id, 
                                                                                                                :p_base_denominador,
                                                                                                                :p_porcentaje_incremento,
                                                                                                                :p_sugerido_sistema);",
                                                                                            PGconection);

                                // The values are passed as strings, which the provider converts to
                                // the declared Int and Numeric types. An empty percentage box
                                // fails here and rolls back the whole batch.
                                PGcommand.Parameters.Add("p_detalle_id", PgSqlType.Int).Value = row.Cells["detalleid"].Value.ToString();
                                PGcommand.Parameters.Add("p_base_denominador", PgSqlType.Numeric).Value = row.Cells["base_denominador"].Value.ToString();
                                PGcommand.Parameters.Add("p_porcentaje_incremento", PgSqlType.Numeric).Value = txtPorcentajeIncremento.Text.ToString();
                                PGcommand.Parameters.Add("p_sugerido_sistema", PgSqlType.Int).Value = row.Cells["cant_sistema"].Value.ToString();

                            

                                PGcommand.ExecuteNonQuery();
                            }
                        }

                        trn.Commit();
                        cmdCantidadSugerid.Enabled = false;

                        global::Core.Clases.CajaDialogo.CajaDialogo.Information("Transaccion Exitosa!");

                        CargarDatos();
                    }
                    catch (Exception ex)
                    {
                        trn.Rollback();
                        global::Core.Clases.CajaDialogo.CajaDialogo.Error("Ejecute el analizador de pedidos, antes de realizar este paso", ex);
                    }

                }

            }
            else
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("No hay filas seleccionadas!");
            }

            PGconection.Close();
            PGconection.Dispose();
            PGconection = null;
            popupAplicarCantSugerida.HidePopup();
        }

      

        /// <summary>
        /// Convert.ToInt32 throws on anything that is not a whole number in the current culture,
        /// such as "5.5" or an empty box. The catch then shows the error and selects the text for
        /// retyping.
        /// </summary>
        private void txtPorcentajeIncremento_Validating(object sender, CancelEventArgs e)
        {
            try
            {
               int valor = Convert.ToInt32(txtPorcentajeIncremento.Text);
            }
            catch
            {
                global::Core.Clases.CajaDialogo.CajaDialogo.Error("Ingrese un valor entero!");                
                
                txtPorcentajeIncremento.Focus();
                txtPorcentajeIncremento.SelectAll();
            }

        }

        private void grDetalle_KeyUp(object sender, KeyEventArgs e)
        {
        }
      
        private void txtOem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                popupBusqueda.HidePopup();
        }

        /// <summary>
        /// Works like the code search but filters on the oem column. It too clears every other
        /// filter first.
        /// </summary>
        private void txtOem_TextChanged(object sender, EventArgs e)
        {
            grdListadoProductos1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
            grdListadoProductos1.DisplayLayout.Bands[0].ColumnFilters["oem"].FilterConditions.Add(
              FilterComparisionOperator.Contains, txtOem.Text.Trim());
        }

        /// <summary>
        /// Double-clicking the background panel asks the parent, through OnPonerFocus, to move the
        /// focus.
        /// </summary>
        private void panel2_DoubleClick(object sender, EventArgs e)
        {
           
                OnPonerFocus?.Invoke(sender, e);
                
        }

        /// <summary>
        /// Enter in the product code cell is turned into Tab, so the focus moves to the next cell.
        /// Backspace outside edit mode goes back and clears the tables. The Up and Down keys reset
        /// Pro_FlechaArriba so that KeyUp can report the new row.
        /// </summary>
        private void grdListadoProductos_KeyDown(object sender, KeyEventArgs e)
        {
                
            if (this.grdListadoProductos1.ActiveRow != null)
            {
                if (grdListadoProductos1.ActiveCell != null)
                    if (grdListadoProductos1.ActiveCell.Column.Key == "codigoproducto")
                        if (e.KeyCode == Keys.Enter)
                        {
                            SendKeys.Send("{TAB}");
                        }

                //Retorna a vista aterior
                // In a cell that is being edited, Backspace only deletes text.
                if (e.KeyCode == Keys.Back && grdListadoProductos1.ActiveCell?.IsInEditMode != true)
                {
                    OnIrAtras?.Invoke(this.Pro_OrigenFiltro, e);
                    // This path clears dtListadoProductos in dsAnalizadorPedido1, while
                    // cmdIrAtras_Click clears detalle_pedido in the same data set.
                    this.dsAnalizadorPedido1.dtListadoProductos.Clear();
                    this.dsListarProductos1.dtDatosGeneralesProducto.Clear();
                    this.dsListarProductos1.dtIndicadoresSucursales.Clear();
                    this.dsListarProductos1.dtListaPrecios.Clear();
                    this.dsListarProductos1.dtProductosEquivalentes.Clear();
                    this.dsListarProductos1.dtIndicadoresCadenaSuministro.Clear();
                    this.dsListarProductos1.dtHistorialCompras.Clear();         
                    this.dsListarProductos1.dtPedidos.Clear();

                    this.lblRegistrosPendientesTrabajar.Text = "";
                    this.lblRegistrosTotales.Text = "";
                    this.lblRegistrosTrabajados.Text = "";


                }
            }
            // Down also marks the active row in the quotations list through
            // eventoMarcarEnListaCotizacion.
            if(e.KeyCode == Keys.Down)
            {
                eventoMarcarEnListaCotizacion();
                Pro_FlechaArriba = false;
            }
            if (e.KeyCode == Keys.Up)
                Pro_FlechaArriba = false;

        }

        /// <summary>
        /// Pro_FlechaArriba turns true when an arrow key is released, and the active row is then
        /// reported. It stays true until the next arrow KeyDown, so key releases in between also
        /// raise OnSeleccionProducto.
        /// </summary>
        private void grdListadoProductos_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
                 Pro_FlechaArriba = true;
                

            if (e.KeyCode == Keys.Up)
                Pro_FlechaArriba = true;


            if (Pro_FlechaArriba)
                OnSeleccionProducto?.Invoke(this.grdListadoProductos1.ActiveRow, e);           
        }

        #region Proceso de Busqueda de Registros en B\D
        /// <summary>
        /// Runs on the UI thread after DoWork. It closes the wait form, restores the start icon and
        /// takes in the new rows only from a run that completed without error. It then colors every
        /// row from its "color" column.
        /// </summary>
        private void bgEjecutaAnalizadordePedido_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.splashScreenManager1.IsSplashFormVisible)
                this.splashScreenManager1.CloseWaitForm();


            cmdAnalizadorPedidos.Image = Properties.Resources.corriente;

            // A stopped or failed run hands on nothing: the list keeps the rows that it has.
            if (e.Error == null && e.Result != null && !bgEjecutaAnalizadordePedido.CancellationPending)
            {
                dsAnalizadorPedido1.dtListadoProductos.Clear();
                // Clear and then Merge replace the bound rows while keeping the grid attached to
                // the same table instance.
                dsAnalizadorPedido1.dtListadoProductos.Merge((System.Data.DataTable)e.Result);
            }

            foreach (UltraGridRow row in grdListadoProductos1.Rows)
            {         
                // Color.FromName reads a color name such as "Red" from the row data. The code cell
                // of a replacement row is then painted sky blue over the row color.
                row.Appearance.BackColor = Color.FromName(row.Cells["color"].Value.ToString());
                if (Convert.ToBoolean(row.Cells["es_reemplazo"].Value))
                    row.Cells["codigoproducto"].Appearance.BackColor = Color.SkyBlue;
            }

         
        }
        #endregion

        private void grdListadoProductos_AfterCellUpdate(object sender, CellEventArgs e)
        {

        }

        /// <summary>
        /// Flips Pro_ToggleAnalisisPedido each time it is clicked.
        /// </summary>
        private void ToggleFiltroAnalisisPedido_Click(object sender, EventArgs e)
        {
            Pro_ToggleAnalisisPedido = !Pro_ToggleAnalisisPedido;            
        }

        /// <summary>
        /// Sets v_es_RowSelector while the pointer is over a row selector.
        /// grdListadoProductos_Click reads the flag to tell selector clicks apart from cell clicks.
        /// </summary>
        private void grdListadoProductos_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            if (e.Element is RowSelectorUIElement)
            {
                v_es_RowSelector = true;
            }
        }
        private void grdListadoProductos_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            if (v_es_RowSelector)
            {
                v_es_RowSelector = false;
            }
        }
        /// <summary>
        /// An id of 0 or less counts as no certificate selected and shows the warning. After OK,
        /// "correct" audits with 1 and "incorrect" audits with 0.
        /// </summary>
        private void cmdAuditarCorrecto_Click(object sender, EventArgs e)
        {
            if (Pro_idCertificacion_Seleccionada > 0)
            {
                if (MostrarMensajeAuditarCertificacion(1, Pro_idCertificacion_Seleccionada, Pro_NivelCertificacion_Seleccionada) == DialogResult.OK)
                    AuditarCertificacionSeleccionada(1);
            }
            else
            {
                MostrarMensajeAuditarCertificacion(3, 0, 0);
            }
           
        }

        private void cmdAuditarIncorrecto_Click(object sender, EventArgs e)
        {
            if (Pro_idCertificacion_Seleccionada > 0)
            {
                if (MostrarMensajeAuditarCertificacion(2, Pro_idCertificacion_Seleccionada, Pro_NivelCertificacion_Seleccionada) == DialogResult.OK)
                    AuditarCertificacionSeleccionada(0);
            }
            else
            {
                MostrarMensajeAuditarCertificacion(3, 0, 0);

            }
            
        }
        /// <summary>
        /// Option 1 asks to confirm a correct audit and option 2 an incorrect one; both return the
        /// user's OK or Cancel. Option 3 warns that nothing is selected and returns Ignore. Any
        /// other option returns Ignore without showing anything. For example, option 1 with id 15
        /// and level 2 asks about level "2" of certificate "15".
        /// </summary>
        private DialogResult MostrarMensajeAuditarCertificacion(int opcion, int id_certificacion, int nivel)
        {
            switch (opcion)
            {
                case 1:
                    return MessageBox.Show("¿Desea auditar el nivel \""+ nivel + "\" de la certificación \"" + id_certificacion+"\" como correcta?", "Auditar nivel de certificación", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    
                case 2:
                    return MessageBox.Show("¿Desea auditar el nivel \"" + nivel + "\" de la certificación \"" + id_certificacion + "\" como incorrecta?", "Auditar nivel de certificación", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    
                case 3:
                    MessageBox.Show("No tiene ningún nivel de certificación seleccionado para auditar. Seleccione uno e intentelo nuevamente.", "Auditar nivel de certificación", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return DialogResult.Ignore;

                default:
                    return DialogResult.Ignore;
            }
        }
    }

}
