/*
 * Maintains the detail grid of a contributions form. Edited cells are validated before they are
 * accepted, and each finished row is saved through a stored procedure inside a transaction. Cell
 * buttons open forms to create, edit or view products, and the active row's product code drives a
 * tab strip of that product plus its equivalents, whose selected tab reloads the inventory and
 * transit query controls. Other handlers export the grid or a date-range report to Excel, turn the
 * requested-products listing into requisitions committed together and then mailed as TIFF
 * attachments, and load lost-sales data into a second grid. All queries share psConnection except
 * the lost-sales load, which uses psConnection2.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Galnelin.Core.Bodega.Base;
using System.Collections;
using Bodega.Reportes;
using Galnelin.Core.Users_Login;
using Galnelin.Bodega.AdminProductos;
using Galnelin.Bodega.V2.Catalogo.Formas;
using Core.Clases.CajaDialogo;
using Galnelin.Core;


namespace Bodega
{
    public partial class frmMantenimientoAportaciones : Form
    {
        /// <summary>
        /// Runs after the grid commits a row's edits. It sends the row's detail id, both state ids,
        /// product code, brand and the logged-in employee's code to the update procedure. The row
        /// is repainted only after the commit succeeds. On any exception the transaction is rolled
        /// back and the message is shown, but the grid keeps the edited values it already holds.
        /// </summary>
        private void grdDetalle_AfterRowUpdate(object sender, RowEventArgs e)
        {
            UltraGridRow FilaActual = e.Row;

            PgSqlCommand sqlActualizacion = new PgSqlCommand(@"select * from aportaciones.v2_sp_update_estados_aportaciones (
                                                                                              :aportacion_detalle_id,
                                                                                              :estado_id,
                                                                                              :estado_detalle_id,
                                                                                              :codigoproducto,
                                                                                              :marca,
                                                                                              :p_codigo_empleado_modifico)", psConnection);

            // Cell values are passed exactly as they stand, so an empty cell reaches the procedure
            // as DBNull.
            sqlActualizacion.Parameters.Add("aportacion_detalle_id", PgSqlType.Int).Value = FilaActual.Cells["aportacion_detalle_id"].Value;
            sqlActualizacion.Parameters.Add("estado_id", PgSqlType.Int).Value = FilaActual.Cells["estadoid"].Value;
            sqlActualizacion.Parameters.Add("estado_detalle_id", PgSqlType.Int).Value = FilaActual.Cells["estado_aportacion_detalle"].Value;
            sqlActualizacion.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = FilaActual.Cells["codigoproducto"].Value;
            sqlActualizacion.Parameters.Add("marca", PgSqlType.VarChar).Value = FilaActual.Cells["marca"].Value;
            sqlActualizacion.Parameters.Add("p_codigo_empleado_modifico", PgSqlType.VarChar).Value = UsuarioLogueado.CodigoEmpleado;

            PgSqlTransaction Transaccion = psConnection.BeginTransaction();

            try
            {
                sqlActualizacion.ExecuteNonQuery();
                Transaccion.Commit();
                PintarFila(FilaActual);
            }
            catch (Exception error)
            {
                Transaccion.Rollback();

                // The message includes the event name and the exception text so the failing step
                // can be identified.
                CajaDialogo.Error("Error al actualizar datos de fila en base de datos...No se efectuo ningun cambio en base de datos.\n AfterRowUpdate Event\n" + error.Message);
            }
        }

        /// <summary>
        /// Asks the procedure for a product related to the given OEM number and brand, also passing
        /// the current product code, and returns the scalar result as text. If the scalar is null,
        /// ToString throws a NullReferenceException, which reaches the caller.
        /// </summary>
        private string ObtenerOtroCodigoProductoEncontradoAPartirOEM(string pOem, string pMarca, string pCodigoproducto)
        {
            PgSqlCommand sqlConsulta = new PgSqlCommand(@"select * from aportaciones.sp_devuelve_producto_segun_oem (
                                                                                        :codigoproducto,
                                                                                          :oem,
                                                                                          :marca
                                                                                        )", psConnection);
            sqlConsulta.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoproducto;            
            sqlConsulta.Parameters.Add("oem", PgSqlType.VarChar).Value = pOem;
            sqlConsulta.Parameters.Add("marca", PgSqlType.VarChar).Value = pMarca;

            return sqlConsulta.ExecuteScalar().ToString();
        }

        /// <summary>
        /// Each button column key is tested in turn, and a click matches at most one of them. Keys
        /// other than the four handled here do nothing.
        /// </summary>
        private void grdDetalle_ClickCellButton(object sender, CellEventArgs e)
        {
            // Creation first checks for an existing code. If the row already has one, the user
            // must confirm. If it has none, NecesitaCrearNuevoCodigo looks up a product by part
            // number and brand, may fill the code itself, and stops creation unless the user
            // answers yes.
            if (e.Cell.Column.Key == "crear_nuevo_producto")
            {
                if (e.Cell.Row.Cells["codigoproducto"].Value != DBNull.Value && e.Cell.Row.Cells["codigoproducto"].Value != null)
                {
                    if (CajaDialogo.Question("¿Esta aportación ya tiene un producto asociado, desea continuar la creación de un nuevo producto?") != DialogResult.Yes)
                        return;
                }
                else
                    if (NecesitaCrearNuevoCodigo(e.Cell.Row) == false) 
                    return;

                // The part number, brand and description cells are turned to text with
                // Value.ToString(). A DBNull cell becomes an empty string, while a null Value
                // throws.
                frmCrearProductoTemporal oform2 = new frmCrearProductoTemporal(psConnection
                   , e.Cell.Row.Cells["numero_parte"].Value.ToString()
                   , e.Cell.Row.Cells["marca"].Value.ToString()
                   , e.Cell.Row.Cells["descripcion"].Value.ToString()
                   , UsuarioLogueado, e.Cell.Row.Cells["aportacion_detalle_id"].Text
                   );

                // For manual contributions this dialog replaces the one built above. The new
                // constructor also receives the manual-contribution form for this detail id, which
                // is passed along but not shown here. Convert.ToBoolean throws on a DBNull cell
                // and returns false on null.
                if (Convert.ToBoolean(e.Cell.Row.Cells["aportacionmanual"].Value))
                {
                    frmAportacionManual2 f2 = new frmAportacionManual2(psConnection, Convert.ToInt32(e.Cell.Row.Cells["aportacion_detalle_id"].Value)); 

                    oform2 = new frmCrearProductoTemporal(psConnection
                       , e.Cell.Row.Cells["numero_parte"].Value.ToString()
                       , e.Cell.Row.Cells["marca"].Value.ToString()
                       , e.Cell.Row.Cells["descripcion"].Value.ToString()
                       , UsuarioLogueado, f2, e.Cell.Row.Cells["aportacion_detalle_id"].Text
                       );
                }

                oform2.ShowDialog();

                // The code chosen in the dialog is written back only when it is neither null nor
                // DBNull. Closing the dialog without a code leaves the row's code unchanged.
                if (oform2.txtCodigoProducto.Value != null && oform2.txtCodigoProducto.Value != DBNull.Value)
                    e.Cell.Row.Cells["codigoproducto"].Value = oform2.txtCodigoProducto.Value;

                // Clears the tabs and both query controls, then rebuilds the tabs from the active
                // row. This is the same sequence as grdDetalle_AfterRowActivate, so the side panel
                // follows the code just set.
                uTabPrincipal.Tabs.Clear();
                cConsulta_Inventario1.LoadData("");
                cConsulta_Transito1.LoadData("", "");

                // This reads grdDetalle.ActiveRow, not e.Cell.Row. A null active row would throw
                // on the next line.
                UltraGridRow Fila = grdDetalle.ActiveRow;

                if (Fila.Cells["codigoproducto"].Value != null && Fila.Cells["codigoproducto"].Value != DBNull.Value)
                    CargarTabsProductosEquivalente(Fila.Cells["codigoproducto"].Value.ToString());
            }

            // Editing requires a product code already on the row; otherwise only a warning is
            // shown. This constructor takes the existing code first and the manual-contribution
            // form last, an argument order that differs from the creation constructors.
            if (e.Cell.Column.Key == "editar_producto")
            {

                if (e.Cell.Row.Cells["codigoproducto"].Value != null && e.Cell.Row.Cells["codigoproducto"].Value != DBNull.Value)
                {


                    frmAportacionManual2 f2 = new frmAportacionManual2(psConnection, Convert.ToInt32(e.Cell.Row.Cells["aportacion_detalle_id"].Value));


                    frmCrearProductoTemporal oform2 = new frmCrearProductoTemporal(psConnection
                        , e.Cell.Row.Cells["codigoproducto"].Value.ToString()                          
                        , e.Cell.Row.Cells["numero_parte"].Value.ToString()
                        , e.Cell.Row.Cells["marca"].Value.ToString()
                        , e.Cell.Row.Cells["descripcion"].Value.ToString()                        
                        , UsuarioLogueado, e.Cell.Row.Cells["aportacion_detalle_id"].Text, f2
                        );

                    oform2.ShowDialog();

                    // The two codes are compared after trimming, so padding alone does not count
                    // as a change. When they differ, the untrimmed dialog value is what gets
                    // stored in the cell.
                    if (e.Cell.Row.Cells["codigoproducto"].Value.ToString().Trim() != oform2.txtCodigoProducto.Value.ToString().Trim())
                        e.Cell.Row.Cells["codigoproducto"].Value = oform2.txtCodigoProducto.Value;

                    uTabPrincipal.Tabs.Clear();
                    cConsulta_Inventario1.LoadData("");
                    cConsulta_Transito1.LoadData("", "");

                    UltraGridRow Fila = grdDetalle.ActiveRow;

                    if (Fila.Cells["codigoproducto"].Value != null && Fila.Cells["codigoproducto"].Value != DBNull.Value)
                        CargarTabsProductosEquivalente(Fila.Cells["codigoproducto"].Value.ToString());
                }
                else
                {
                    CajaDialogo.Warning("No hay un codigo de producto en la fila de la aportación.");
                }

            }

            // Opens the image form as a non-modal child of this form's MDI parent, passing the
            // trimmed code and sSucursal. Rows without a code do nothing.
            if (e.Cell.Column.Key == "ver_foto")
            {
                if (e.Cell.Row.Cells["codigoproducto"].Value != null && e.Cell.Row.Cells["codigoproducto"].Value != DBNull.Value)
                {
                    Galnelin.Bodega.V2.Busqueda.frmImagen oFormImagen = new Galnelin.Bodega.V2.Busqueda.frmImagen(psConnection, e.Cell.Row.Cells["codigoproducto"].Value.ToString().Trim(), sSucursal);
                    oFormImagen.MdiParent = this.MdiParent;
                    oFormImagen.Show();
                }
            }


            // Opens the manual-contribution form modally, and only when aportacionmanual is true.
            // Other rows ignore the click.
            if (e.Cell.Column.Key == "detalle")
            {
                if (Convert.ToBoolean(e.Cell.Row.Cells["aportacionmanual"].Value) == true)
                {
                    Galnelin.Bodega.V2.Catalogo.Formas.frmAportacionManual2 f = new Galnelin.Bodega.V2.Catalogo.Formas.frmAportacionManual2(psConnection, Convert.ToInt32(e.Cell.Row.Cells["aportacion_detalle_id"].Value));
                    f.ShowDialog();
                }
            }

        }

        /// <summary>
        /// Returns false only when a product is found for the row's trimmed part number and brand
        /// and the user declines to create another one. A null row, or no match, returns true. When
        /// a match is found, the row is changed before the question is asked: the code is filled
        /// in, the row turns light green and the state cells are set from the total inventory.
        /// Those changes stay even if the user answers yes.
        /// </summary>
        private bool NecesitaCrearNuevoCodigo(UltraGridRow fila)
        {
            if (fila != null)
            {
                //Inicio primero verificar si ya no existe en base de datos
                PgSqlCommand SqlProductoEncontrado = new PgSqlCommand(
                    @"select * from aportaciones.sp_devuelve_producto_basado_oem (  :oem, :marca)", psConnection);
                SqlProductoEncontrado.Parameters.Add("oem", PgSqlType.VarChar).Value
                    = fila.Cells["numero_parte"].Value.ToString().Trim();
                SqlProductoEncontrado.Parameters.Add("marca", PgSqlType.VarChar).Value = fila.Cells["marca"].Value.ToString().Trim();

                // A missing row gives null, and DBNull turns into an empty string through
                // ToString. Both leave codigo empty, so both count as no match.
                object codigoencontrado = SqlProductoEncontrado.ExecuteScalar();

                string codigo = "";
                if (codigoencontrado != null)
                {
                    codigo = codigoencontrado.ToString().Trim();
                }

                if (codigo != "" && codigo != null)
                {
                    fila.Cells["codigoproducto"].Value = codigo;

                    fila.Appearance.BackColor = Color.LightGreen;

                    PgSqlCommand sqlverificarexistencia2 = new PgSqlCommand(
                        @"select * from aportaciones.sp_devuelve_inventario_total ( :codigoproducto)", psConnection);
                    sqlverificarexistencia2.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = codigo.Trim();

                    // The inventory total is converted with Convert.ToInt32, which throws on
                    // DBNull. For example, a total of 5 sets estadoid to 1 and
                    // estado_aportacion_detalle to 2 on a yellow cell. A total of 0 or less sets
                    // estado_aportacion_detalle to 1 on red with white text.
                    int iExiste2 = Convert.ToInt32(sqlverificarexistencia2.ExecuteScalar());

                    if (iExiste2 > 0)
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


                    // Yes returns true, which lets creation continue; any other answer keeps
                    // the product found.
                    if (CajaDialogo.Question("Se escaneo nuevamente esta fila y se encontró un producto relacionado " +
                                                "¿Desea continuar con la creación de un nuevo producto?") == DialogResult.Yes)
                        return true;

                    return false;
                }
            }

          return true;
        }

        /// <summary>
        /// Pressing Enter moves to the next cell just as Tab does, so typing flows across the row.
        /// </summary>
        private void grdDetalle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                grdDetalle.PerformAction(UltraGridAction.NextCellByTab);
            }
        }

        /// <summary>
        /// Validates a single cell edit before the grid accepts it. Setting e.Cancel keeps the
        /// cell's previous value.
        /// </summary>
        private void grdDetalle_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                // A non-empty new code must load through Producto and must not be disabled;
                // otherwise the edit is cancelled with a warning naming the code. A null or DBNull
                // new value skips these checks, so the code can be cleared.
                case "codigoproducto":
                    //verificar si existe el producto.
                    if (e.NewValue != DBNull.Value && e.NewValue != null)
                    {
                        Producto oProducto = new Producto(psConnection);
                        oProducto.RecuperarRegistro(e.NewValue.ToString());
                        if (oProducto.Recuperado == false)
                        {
                            e.Cancel = true;
                            CajaDialogo.Warning("El producto ingresado " + e.NewValue.ToString() + " no existe o no pudo ser recuperado.");
                        }
                        else
                            if (oProducto.ProductoInhabilitado)
                        {
                            e.Cancel = true;
                            CajaDialogo.Warning("El producto ingresado " + e.NewValue.ToString() + " esta inhabilitado.");
                        }
                    }
                    break;
                case "marca"://Verificar que la marca exista.

                    if (e.NewValue != DBNull.Value && e.NewValue != null)
                    {
                        ProductoMarcas marcas = new ProductoMarcas(psConnection);
                        marcas.RecuperarRegistro(e.NewValue.ToString());                      
                    }
                        break;
                // This checks the cell's current value, not e.NewValue. An empty current value
                // always cancels the change. A filled value may change only when the row already
                // has a product code.
                case "trabajada":
                    //verificar que tenga el producto si es asi entonces permitira marcar.
                    if (e.Cell.Value != null && e.Cell.Value != DBNull.Value)
                    {                        
                        if (e.Cell.Row.Cells["codigoproducto"].Value == null || e.Cell.Row.Cells["codigoproducto"].Value == DBNull.Value)
                        {
                            CajaDialogo.Error("Esta aportación no puede marcarse como trabajada, faltan campos que registrar aun.");
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        e.Cancel = true;
                    }

                    break;
            }
        }        

        /// <summary>
        /// Each time a row becomes active, the tab strip and both query controls are cleared. Tabs
        /// are then rebuilt only if the row has a product code, so data from the previous row is
        /// removed first.
        /// </summary>
        private void grdDetalle_AfterRowActivate(object sender, EventArgs e)
        {
            uTabPrincipal.Tabs.Clear();

            cConsulta_Inventario1.LoadData("");
            cConsulta_Transito1.LoadData("", "");

            UltraGridRow Fila = grdDetalle.ActiveRow;

            if (Fila.Cells["codigoproducto"].Value != null && Fila.Cells["codigoproducto"].Value != DBNull.Value)
                CargarTabsProductosEquivalente(Fila.Cells["codigoproducto"].Value.ToString());
        }

        /// <summary>
        /// Builds one tab for the product and one for each row of t_producto_producto whose
        /// codigoproducto_b equals the given code. Trimmed codes serve as both key and caption. Tab
        /// events are off while tabs are added and back on before SelectedTabItemNext runs, so the
        /// selection-change handler loads data for the tab selected at the end.
        /// </summary>
        private void CargarTabsProductosEquivalente(string pCodigoProducto)
        {
            uTabPrincipal.Tabs.Clear();

            uTabPrincipal.Tabs.Add(pCodigoProducto.Trim(), pCodigoProducto.Trim());

            PgSqlCommand SqlConsultarProductosEquivalentes = new PgSqlCommand(@"select codigoproducto_r
                            from public.t_producto_producto pro
                            where pro.codigoproducto_b = :codigoproducto", psConnection);

            // The query uses the untrimmed code, while the first tab's key is the trimmed one.
            SqlConsultarProductosEquivalentes.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoProducto;

            //add caa las pestañas a la forma
            uTabPrincipal.EventManager.AllEventsEnabled = false;

            PgSqlDataReader drConsultaEquivalentes = SqlConsultarProductosEquivalentes.ExecuteReader();
            while (drConsultaEquivalentes.Read())
            {
                // Any exception while adding a tab skips that code and moves on to the next row of
                // the reader.
                try
                {
                    uTabPrincipal.Tabs.Add(drConsultaEquivalentes.GetString(0).Trim(), drConsultaEquivalentes.GetString(0).Trim());
                }
                catch
                {
                    continue;
                }
            }
            // The reader is closed before a tab is selected, so the shared connection is free for
            // the queries the selection handler runs.
            drConsultaEquivalentes.Close();

            uTabPrincipal.EventManager.AllEventsEnabled = true;
            uTabPrincipal.PerformAction(UltraTabControlAction.SelectedTabItemNext);
        }

        private void uTabPrincipal_PropertyChanged(object sender, Infragistics.Win.PropertyChangedEventArgs e)
        {

        }

        private void uTabPrincipal_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
           
        }

        /// <summary>
        /// Clears both query controls and then, unless cancellation has been requested, loads them
        /// for the product code passed in e.Argument.
        /// </summary>
        private void bgwCargarInfoProductoEquivalente_DoWork(object sender, DoWorkEventArgs e)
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
        /// The selected tab's key is a product code. The handler clears both controls, loads
        /// inventory for that code and loads the product to show its description. It then loads
        /// transit with the product's Oem as the second argument, so the transit query gets both
        /// code and OEM number. A null SelectedTab would throw.
        /// </summary>
        private void uTabPrincipal_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            cConsulta_Inventario1.LoadData("");
            cConsulta_Transito1.LoadData("", "");
            cConsulta_Inventario1.LoadData(uTabPrincipal.SelectedTab.Key);

            Producto producto = new Producto(psConnection);
            producto.RecuperarRegistro(uTabPrincipal.SelectedTab.Key);

            txtDescripcionProducto.Value = producto.Descripcion;

            cConsulta_Transito1.LoadData(uTabPrincipal.SelectedTab.Key, producto.Oem);
        }


        /// <summary>
        /// Exports grdDetalle under the name the user picks. A cancelled dialog exports nothing.
        /// </summary>
        private void cmdExportarExcel_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "Cuadro de Aportaciones";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                Exportador.Export(grdDetalle, saveFileDialog1.FileName);
                CajaDialogo.Information("Archivo de aportaciones exportado con exito.");
            }
        }

        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Copies the trimmed text of the active cell, which needs both an active row and an active
        /// cell. An empty cell gives an empty string, and Clipboard.SetText throws on empty text.
        /// </summary>
        private void copiarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (grdDetalle.ActiveRow!=null)
            {
                if (grdDetalle.ActiveCell != null)
                {
                    Clipboard.SetText(grdDetalle.ActiveCell.Value.ToString().Trim());
                }
                else
                {
                    CajaDialogo.Error("No hay una celda activa!");
                }

            }
            else
                CajaDialogo.Error("No hay una fila activa!");
        }

        /// <summary>
        /// Runs the date-range report with the two picker values cast to DateTime; an empty picker
        /// makes the cast throw. The report is written as an Excel 97-and-later file with vertical
        /// space removed.
        /// </summary>
        private void cmdExportarExcelAportacionesTrabajadas_Click(object sender, EventArgs e)
        {
            saveFileDialog1.FileName = "Listado de Numeros de parte a cotizar";
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                rptDetalleAportacionesSegunFechas rpt = new rptDetalleAportacionesSegunFechas(psConnection,
                    (DateTime)cmbDesde.Value,
                    (DateTime)cmbHasta.Value
                    );

                rpt.Run();

                GrapeCity.ActiveReports.Export.Excel.Section.XlsExport excel = new GrapeCity.ActiveReports.Export.Excel.Section.XlsExport();
                excel.FileFormat = GrapeCity.ActiveReports.Export.Excel.Section.FileFormat.Xls97Plus;
                excel.RemoveVerticalSpace = true;
                excel.Export(rpt.Document, saveFileDialog1.FileName);

                CajaDialogo.Information("Listado exportado con exito");
            }
        }

        private void ultraTabPageControl2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void grdDetalle_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
        }

        private void grdDetalle_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
         
        }

        private void grdDetalle_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {

        }

        /// <summary>
        /// Proceeds only when the origin/destination detail table has rows, and then only after the
        /// authorization dialog returns OK with a requester and an approver. The loop runs over
        /// tablaDestino: each row yields one requisition holding that row's child products. Only
        /// requisitions with at least one product are saved and kept for mailing.
        /// </summary>
        private void cmdGenerarRequisiciones_Click(object sender, EventArgs e)
        {
            if (cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaOrigenDestinoDetalleProductos.Rows.Count > 0)
            {
                frmAutorizarRequisicion oFormAutorizar = new frmAutorizarRequisicion(psConnection, this.sSucursal);

                if (oFormAutorizar.ShowDialog() == DialogResult.OK)
                {

                    // Empiezan transacciones
                    PgSqlTransaction Transaccion = psConnection.BeginTransaction();
                    try
                    {
                        //requisiciones creadas.
                        ArrayList Requisiciones = new ArrayList();
                        foreach (Galnelin.Bodega.AdminProductos.dsConsultaProductoCAAP.tablaDestinoRow row in cListadoProductosSolicitados1.dsConsultaProductoCAAP1.tablaDestino.Rows)
                        {
                            Requisicion oRequisicion = new Requisicion(psConnection, row.sucursalorigen, row.sucursaldestino);
                            oRequisicion.OperacionSql = OperacionSql.Insert;
                            oRequisicion.CodigoSolicitante = oFormAutorizar.cmbSolicitante.Value.ToString();
                            oRequisicion.CodigoJefe = oFormAutorizar.cmdAutorizado.Value.ToString();

                            foreach (Galnelin.Bodega.AdminProductos.dsConsultaProductoCAAP.tablaOrigenDestinoDetalleProductosRow origen_destino in row.GettablaOrigenDestinoDetalleProductosRows())
                            {
                                oRequisicion.AgregarProducto(origen_destino.codigoproducto, origen_destino.cantidad);
                            }

                            if (oRequisicion.DetalleRequisicion.Count > 0)
                            {
                                Requisiciones.Add(oRequisicion);
                                oRequisicion.SalvarBaseDatos();
                            }
                        }

                        // The transaction is committed only after every destination row has been
                        // processed. Any exception inside the loop rolls it back and skips the
                        // mailing step.
                        Transaccion.Commit();

                        CajaDialogo.Information("Se han creado satisfactoriamente las requisiciones.\nSe procedera a enviar las requisiciones por correo electronico.");
                        // Mail is sent after the commit and in its own try block. A failure stops
                        // at that requisition, leaves earlier mails sent and leaves the saved
                        // requisitions in place.
                        try
                        {
                            foreach (Requisicion requisicion in Requisiciones)
                            {
                                Enviar_Email(requisicion);
                            }
                            CajaDialogo.Information("Se han enviado satisfactoriamente las requisiciones.\nTotal Requisiciones Enviadas " + Requisiciones.Count);
                        }
                        catch (Exception eles)
                        {
                            CajaDialogo.Asterisk("Hubo un problema al queres enviar las requisiciones por Correo\n" + eles.Message);
                        }

                        
                    }
                    catch (Exception err)
                    {
                        Transaccion.Rollback();
                        CajaDialogo.Exclamation("Un Error ocurrio al guardar las requisiciones.\n" + err.Message);
                    }
                }
            }
            else
            {
                CajaDialogo.Exclamation("No hay ningun producto trabajado en el Listado.\nPor favor " );
            }
        }

        /// <summary>
        /// Runs the requisition report for sSucursal and the requisition number, then writes it as
        /// a TIFF in the startup folder, named with that number. The file is mailed with the
        /// destination branch's email as sender and the origin branch's email as recipient.
        /// SmtpClient with no arguments takes its host and settings from the application
        /// configuration. Both catch blocks rethrow, so any failure reaches the loop in
        /// cmdGenerarRequisiciones_Click.
        /// </summary>
        private void Enviar_Email(Requisicion rRequisicion)
        {
            Galnelin.Core.Requisicion.rptRequisicion rptRequisicion = new Galnelin.Core.Requisicion.rptRequisicion(psConnection, sSucursal, rRequisicion.NumeroRequisicion, true, 1);
             rptRequisicion.Run();

             string sNombreArchivo = Application.StartupPath.ToString() + "\\Galnelin_Requisicion_" + rRequisicion.NumeroRequisicion + ".tiff";
            
            try
            {
                GrapeCity.ActiveReports.Export.Image.Tiff.Section.TiffExport tiff = new GrapeCity.ActiveReports.Export.Image.Tiff.Section.TiffExport();

                tiff.Export(rptRequisicion.Document, sNombreArchivo);

                try
                {
                    //tomar el correo de origen. 
                    PgSqlCommand sqlconsultacorreody = new PgSqlCommand(@"select email from public.localidades where sucursal = :sucursal ", psConnection);
                    sqlconsultacorreody.Parameters.Add("sucursal", PgSqlType.Char).Value =
                        rRequisicion.SucursalDestino;
                    // A branch with no row in localidades gives a null scalar, and ToString then
                    // throws. That exception is passed on to the caller.
                    string sCorreody = sqlconsultacorreody.ExecuteScalar().ToString().Trim();

                    //tomar el correo de destino.
                    PgSqlCommand sqlconsultacorreodestino = new PgSqlCommand(@"select email from public.localidades where sucursal = :sucursal ", psConnection);
                    sqlconsultacorreodestino.Parameters.Add("sucursal", PgSqlType.Char).Value =
                        rRequisicion.SucursalOrigen;
                    string sDestino = sqlconsultacorreodestino.ExecuteScalar().ToString().Trim();

                    MailMessage mail = new MailMessage(sCorreody, sDestino);
                    Attachment att = new Attachment(sNombreArchivo);
                    mail.Attachments.Add(att);
                    mail.Subject = "Requisición Electrónica";
                    mail.Body = "Se necesita la siguiente requisicion con origen de  " + rRequisicion.SucursalOrigen +  " con destino a " + rRequisicion.SucursalDestino;
                    mail.IsBodyHtml = false;

                    SmtpClient smtp = new SmtpClient();
                    smtp.Send(mail);

                     
                }
                catch (Exception eles)
                {
                    throw eles;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ultraTabPageControl1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void uTabArriba_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Unhides the quantity and processed columns, reloads the lost-sales data, then moves
        /// focus to the grid.
        /// </summary>
        private void cmdRealizarBusqueda_Click(object sender, EventArgs e)
        {            

            grdDetalleVP.DisplayLayout.Bands[0].Columns["cantidad"].Hidden=false;
            grdDetalleVP.DisplayLayout.Bands[0].Columns["aportacion_procesada"].Hidden = false;
            CargarDataVentasPerdidas();
            grdDetalleVP.Focus();            
        }

        /// <summary>
        /// Empties the productos table, fills it from the function through psConnection2, then
        /// colours each row of grdDetalleVP. Processed rows get light sky blue in both background
        /// colours and all others get white. Any exception is shown in a message box, which can
        /// leave the table empty.
        /// </summary>
        private void CargarDataVentasPerdidas()
        {
            try
            {
                dsConsultaProductoCAAP1.productos.Clear();

                PgSqlDataAdapter oDataAdapter = new PgSqlDataAdapter(new PgSqlCommand(@"select * from aportaciones.v2_ft_carga_detalle_aportaciones ();", psConnection2));
                oDataAdapter.Fill(dsConsultaProductoCAAP1.productos);

                if (grdDetalleVP.Rows.Count>0)
                foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in grdDetalleVP.Rows)
                {
                    // Convert.ToBoolean returns false for null and throws on DBNull. A thrown
                    // exception ends the colouring loop and lands in the catch below.
                    if (Convert.ToBoolean(row.Cells["aportacion_procesada"].Value) == true)
                    {
                        row.CellAppearance.BackColor = Color.LightSkyBlue;
                        row.CellAppearance.BackColor2 = Color.LightSkyBlue;
                    }
                    else
                    {
                        row.CellAppearance.BackColor = Color.White;
                        row.CellAppearance.BackColor2 = Color.White;
                    }
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show("¡No se pudo Cargar la data de Aportaciones por ventas perdidas!\n" + err.Message, "Error",MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
