/*
 * Runs a three-tab editor for handheld devices, their print and requisition servers, and handheld
 * user PINs, all bound to tables of one typed dataset. Every tab is reloaded together by
 * ultraButton2_Click, which runs on load, on the refresh button, after a save and after a PIN
 * edit. Grid events flag edited rows through a fila_modificada column that each query starts at
 * false. Saving walks the visible tab's grid inside a transaction on the shared connection: rows
 * with a negative pc_id are inserted, and other rows are updated only if flagged. Deleting rows
 * removes them from the database at once, in its own transaction.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml.Schema;

using Devart.Data.PostgreSql;

using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Core.HandHeld.Mantenimientos
{
    public partial class frmMantenimientoPocketPCs : Form
    {
        /// <summary>
        /// The caller supplies and keeps ownership of the connection; this form never closes or
        /// disposes it. BeginTransaction in the save and delete handlers needs it open.
        /// </summary>
        public frmMantenimientoPocketPCs(PgSqlConnection pConnection)
        {
            InitializeComponent();
            // Must be stored before CargarSucursales, which builds its adapter from this field.
            psConnection = pConnection;
            // Loads the branch list once, at construction. Grid data is loaded later by the Load
            // handler.
            CargarSucursales();
        }

        /// <summary>
        /// Fills a new table with the active rows of localidades, ordered by sucursal, and binds it
        /// to cmdSucursal, which shows descripcion and returns sucursal as its value.
        /// </summary>
        private void CargarSucursales()
        {
            PgSqlDataAdapter daSucursal;
            DataTable tblSucursales;
            String strSQL;

            // The WHERE clause has no comparison, so activa is used as a boolean column.
            strSQL = " select l.sucursal,\r\n" + 
                    "                                   l.descripcion\r\n" +
                    "                            from localidades l\r\n" +
                    "                            where activa\r\n" +
                    "                            order by sucursal";

            daSucursal = new PgSqlDataAdapter(strSQL, psConnection);
            tblSucursales = new DataTable("dt1");

            daSucursal.Fill(tblSucursales);
            // Clears the old binding and rebinds with DataBind before assigning the new table, so
            // the combo rebuilds against the fresh source.
            cmdSucursal.DataSource = null;
            cmdSucursal.DataBind();
            cmdSucursal.DataSource = tblSucursales;
            cmdSucursal.DisplayMember = "descripcion";
            cmdSucursal.ValueMember = "sucursal";
        }

        private void cmdSucursal_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

        }

        private void cmdSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloads all three grids from the database. Besides the refresh button, this runs on
        /// Load, after a successful save and after each PIN upsert, so anything not yet saved in
        /// any grid is lost when it runs.
        /// </summary>
        private void ultraButton2_Click(object sender, EventArgs e)
        {
            PgSqlDataAdapter daDetalle;
            PgSqlDataAdapter daServidores;
            PgSqlDataAdapter daMantenimientoPins;
            String strSQL;

            // Empties every table first; without this, Fill would add to the rows already loaded.
            dsDatos1.Clear();
            // The constant false column gives each loaded row a fila_modificada value of false, so
            // only rows edited after the load are flagged for update.
            strSQL = "select *, false as fila_modificada from pocketpc.sp_devuelve_detalle_handhelds()";
            daDetalle = new PgSqlDataAdapter(
                strSQL,
                
                psConnection);
            daDetalle.Fill(dsDatos1.Detalle);

            strSQL = "select *, false as fila_modificada from pocketpc.servidor order by sucursal";
            daServidores = new PgSqlDataAdapter(
                strSQL,
                
                psConnection);
            daServidores.Fill(dsDatos1.Servidores);

            // This query adds no fila_modificada column, because PIN rows are written by their own
            // AfterRowUpdate handler and not by the save button.
            strSQL = "SELECT * FROM pocketpc.ft_hab_devuelve_usuarios_handhelds()";
            daMantenimientoPins = new PgSqlDataAdapter(
               strSQL,
               psConnection);
           daMantenimientoPins.Fill(dsDatos1.Mantenimiento);
        }

        /// <summary>
        /// Reuses the refresh handler so the grids are filled when the form first opens.
        /// </summary>
        private void frmMantenimientoPocketPCs_Load(object sender, EventArgs e)
        {
            ultraButton2_Click(sender, e);
        }

        /// <summary>
        /// Shared keyboard handling for the device grid; grdServidores_KeyDown does the same,
        /// except that there Enter on pc_id is the key that moves down.
        /// </summary>
        private void grdHandheld_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks every key as handled, including keys not matched below.
            e.Handled = true;
            // Enter commits the cell being edited. In pc_descripcion it also moves to the cell
            // below.
            if (e.KeyCode == Keys.Return)
            {
                if (grdHandheld.ActiveRow != null && grdHandheld.ActiveCell != null)
                {
                    if (grdHandheld.ActiveCell.Column.Key == "pc_descripcion")
                    {
                        grdHandheld.PerformAction(UltraGridAction.ExitEditMode);
                        grdHandheld.PerformAction(UltraGridAction.BelowCell);
                    }
                    else
                    {
                        grdHandheld.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // DeleteSelectedRows(true) raises BeforeRowsDeleted, where the confirmation and
                // the database delete happen.
                if (grdHandheld.Selected.Rows.Count > 0)
                    grdHandheld.DeleteSelectedRows(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape undoes the pending edits of the active row.
                if (grdHandheld.ActiveRow != null)
                    grdHandheld.ActiveRow.CancelUpdate();
            }
        }

        /// <summary>
        /// Cancels any edit that would set a cell to null or DBNull, so clearing a cell puts back
        /// its old value. The save code later calls ToString and Convert on these values.
        /// </summary>
        private void grdHandheld_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.NewValue == null || e.NewValue == DBNull.Value)
                e.Cancel = true;
        }

        /// <summary>
        /// Marks a newly added row as modified and turns its hilo_escucha_requisiciones on.
        /// </summary>
        private void grdHandheld_AfterRowInsert(object sender, RowEventArgs e)
        {
            // Suspends these two handlers while the code sets cell values, so the assignments here
            // do not run them; both are turned back on below and must stay paired.
            grdHandheld.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, false);
            grdHandheld.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);
            e.Row.Cells["fila_modificada"].Value = true;
            // Gives new devices a default of true for this flag; the user can still change it
            // before saving.
            e.Row.Cells["hilo_escucha_requisiciones"].Value = true;

            grdHandheld.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, true);
            grdHandheld.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
        }

        /// <summary>
        /// Handles deletes from the device grid. The rows are deleted from
        /// pocketpc.clientes_moviles at once, not at save time.
        /// </summary>
        private void grdHandheld_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            // Turns off the grid's built-in prompt because the question below replaces it.
            // Answering No cancels the delete and the rows stay.
            e.DisplayPromptMsg = false;

            if (MessageBox.Show("¿Desea borrar fila(s) seleccionada(s)?",
                "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            // All deletes in this batch share one transaction: either every row is deleted or, on
            // a PgSqlException, none is, and the grid keeps the rows.
            PgSqlTransaction ptrans = psConnection.BeginTransaction();
            try
            {
                
                foreach (UltraGridRow row in e.Rows)
                {
                    // Rows with a negative pc_id issue no delete; they are taken off the grid
                    // only. For example, rows with pc_id 7 and -1 send one DELETE, for 7.
                    if (Convert.ToInt32(row.Cells["pc_id"].Value) >= 0)
                        BorrarFilaHandheld(Convert.ToInt32(row.Cells["pc_id"].Value));                  
                }

                ptrans.Commit();
            }
            catch (PgSqlException)
            {
                // Only PgSqlException is caught here; other exceptions leave this handler without
                // a commit or rollback.
                ptrans.Rollback();
                e.Cancel = true;
                MessageBox.Show("Error al borrar las filas", 
                    "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Deletes one device by pc_id with a bound parameter. It runs inside the transaction
        /// opened by the caller.
        /// </summary>
        private void BorrarFilaHandheld(int pPCID)
        {
            PgSqlCommand pcDelete = new PgSqlCommand("delete from pocketpc.clientes_moviles where pc_id = :pcid", psConnection);

            pcDelete.Parameters.Add("pcid", PgSqlType.Int).Value = pPCID;
            pcDelete.ExecuteNonQuery();
        }

        private void grdHandheld_AfterRowsDeleted(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Flags any row the user has changed so that the save button writes it.
        /// </summary>
        private void grdHandheld_AfterRowUpdate(object sender, RowEventArgs e)
        {
            e.Row.Cells["fila_modificada"].Value = true;
        }

        /// <summary>
        /// Writes the active tab's grid to the database after confirmation, in one transaction,
        /// then reloads every grid.
        /// </summary>
        private void cmdGuardarCambios_Click(object sender, EventArgs e)
        {
            // Asks only if the grid has rows. On any tab other than servidores the row count comes
            // from grdHandheld, and the save button is hidden on the pins tab.
            if ((tbPrincipal.SelectedTab.Key == "servidores" ? grdServidores : grdHandheld).Rows.Count > 0 && MessageBox.Show("¿Desea guardar los cambios hechos en la cuadricula?",
                "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // Every insert and update below shares this transaction; any exception rolls back
                // all of them.
                PgSqlTransaction ptrans = psConnection.BeginTransaction();
                try
                {
                    if (tbPrincipal.SelectedTab.Key == "handhelds")
                    {
                        foreach (UltraGridRow row in grdHandheld.Rows)
                        {
                            // A non-negative pc_id marks a row that already exists in the
                            // database; a negative one marks a new row.
                            if (Convert.ToInt32(row.Cells["pc_id"].Value) >= 0)
                            {
                                // Existing rows are written only when flagged. For example, pc_id
                                // 5 with fila_modificada false is skipped, while pc_id -2 is
                                // inserted no matter what its flag holds.
                                if (Convert.ToBoolean(row.Cells["fila_modificada"].Value))
                                {
                                    ModificarRegistroHandheld(Convert.ToInt32(row.Cells["pc_id"].Value),
                                        row.Cells["mac_address"].Value.ToString(),
                                        row.Cells["pc_descripcion"].Value.ToString(), 
                                        row.Cells["sucursal_predeterminada"].Value.ToString(), 
                                        Convert.ToBoolean(row.Cells["hilo_escucha_requisiciones"].Value));
                                }
                            }
                            else
                            {
                                // Inserts without pc_id, so the database assigns the new key.
                                InsertarRegistroHandheld(row.Cells["mac_address"].Value.ToString(),
                                    row.Cells["pc_descripcion"].Value.ToString(),
                                    row.Cells["sucursal_predeterminada"].Value.ToString(),
                                    Convert.ToBoolean(row.Cells["hilo_escucha_requisiciones"].Value));
                            }
                        }
                    }
                    else if (tbPrincipal.SelectedTab.Key == "servidores")
                    {
                        // Same rule for servers: non-negative pc_id with the flag set means
                        // update, negative pc_id means insert.
                        foreach (UltraGridRow row in grdServidores.Rows)
                        {
                            if (Convert.ToInt32(row.Cells["pc_id"].Value) >= 0)
                            {
                                if (Convert.ToBoolean(row.Cells["fila_modificada"].Value))
                                {
                                    ModificarRegistroServidor(Convert.ToInt32(row.Cells["pc_id"].Value),
                                        row.Cells["direccionip"].Value.ToString(), Convert.ToInt32(row.Cells["puertoimpresion"].Value),
                                        Convert.ToInt32(row.Cells["puertorequisiciones"].Value), row.Cells["impresora_predeterminada"].Value.ToString(),
                                        Convert.ToInt32(row.Cells["tiempo_refrescado_milisegundo"].Value), row.Cells["sucursal"].Value.ToString());
                                }
                            }
                            else
                            {
                                InsertarRegistroServidor(row.Cells["direccionip"].Value.ToString(), Convert.ToInt32(row.Cells["puertoimpresion"].Value),
                                        Convert.ToInt32(row.Cells["puertorequisiciones"].Value), row.Cells["impresora_predeterminada"].Value.ToString(),
                                        Convert.ToInt32(row.Cells["tiempo_refrescado_milisegundo"].Value), row.Cells["sucursal"].Value.ToString());
                            }
                        }
                    }
                    else if (tbPrincipal.SelectedTab.Key == "pins")
                    {
                        // For the pins tab this branch only shows a message; it writes nothing,
                        // and PINs are saved from grdMantenimientoPins_AfterRowUpdate.
                        MessageBox.Show("FUNCIONO");
                    }
                    // Commits only after every row has been written without an exception.
                    ptrans.Commit();

                    MessageBox.Show("¡Se realizaron los cambios satisfactoriamente!", "GALNELIN",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
                    // The reload clears the dataset, so fila_modificada goes back to false and new
                    // rows come back with the keys the database gave them.
                    ultraButton2_Click(sender, e); 
                    
                }
                catch (Exception err)
                {
                    // Rolls back all writes of this save and shows the error text; the grid keeps
                    // the user's edits so the save can be tried again.
                    ptrans.Rollback();
                    MessageBox.Show("¡No se pudieron guardar los cambios!\n" + err.Message, "GALNELIN",
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// Adds one server row with all six values as bound parameters; pc_id is left to the
        /// database.
        /// </summary>
        private void InsertarRegistroServidor(String direccionip, int puertoimpresion, int puertorequisiciones, String impresora_predeterminada, int tiempo_refrescado_milisegundo, String psucursal)
        {
            PgSqlCommand pcInsert = new PgSqlCommand("insert into pocketpc.servidor (  sucursal,\r\n" +
                                                        "                                                            direccionip,\r\n" +
                                                        "                                                            puertoimpresion,\r\n" +
                                                        "                                                            puertorequisiciones,\r\n" +
                                                        "                                                            impresora_predeterminada,\r\n" +
                                                        "                                                            tiempo_refrescado_milisegundo\r\n" +
                                                        "                                                            ) values (:sucursal,\r\n" +
                                                        "                                                                      :direccionip,\r\n" +
                                                        "                                                                      :puertoimpresion,\r\n" +
                                                        "                                                                      :puertorequisiciones,\r\n" +
                                                        "                                                                      :impresora_predeterminada,\r\n" +
                                                        "                                                                      :tiempo_refrescado_milisegundo)", psConnection);
            pcInsert.Parameters.Add("sucursal", PgSqlType.VarChar).Value = psucursal;
            pcInsert.Parameters.Add("direccionip", PgSqlType.VarChar).Value = direccionip;
            pcInsert.Parameters.Add("puertoimpresion", PgSqlType.Int).Value = puertoimpresion;
            pcInsert.Parameters.Add("puertorequisiciones", PgSqlType.Int).Value = puertorequisiciones;
            pcInsert.Parameters.Add("impresora_predeterminada", PgSqlType.VarChar).Value = impresora_predeterminada;
            pcInsert.Parameters.Add("tiempo_refrescado_milisegundo", PgSqlType.Int).Value = tiempo_refrescado_milisegundo;
            pcInsert.ExecuteNonQuery();
        }

        /// <summary>
        /// Overwrites every editable column of the server row whose pc_id matches, including
        /// sucursal.
        /// </summary>
        private void ModificarRegistroServidor(int pc_id, String direccionip, int puertoimpresion, int puertorequisiciones, String impresora_predeterminada, int tiempo_refrescado_milisegundo, string psucursal)
        {
            PgSqlCommand pcUpdate = new PgSqlCommand("update pocketpc.servidor\r\n" +
                                                        "                           set \r\n" +
                                                        "                              direccionip = :direccionip,\r\n" +
                                                        "                              puertoimpresion = :puertoimpresion,\r\n" +
                                                        "                              puertorequisiciones = :puertorequisiciones,\r\n" +
                                                        "                              impresora_predeterminada = :impresora_predeterminada,\r\n" +
                                                        "                              tiempo_refrescado_milisegundo = :tiempo_refrescado_milisegundo,\r\n" +
                                                        "                              sucursal = :sucursal                             \r\n" +
                                                        "                           where pc_id = :pcid", psConnection);
            pcUpdate.Parameters.Add("sucursal", PgSqlType.VarChar).Value = psucursal;
            pcUpdate.Parameters.Add("direccionip", PgSqlType.VarChar).Value = direccionip;
            pcUpdate.Parameters.Add("puertoimpresion", PgSqlType.Int).Value = puertoimpresion;
            pcUpdate.Parameters.Add("puertorequisiciones", PgSqlType.Int).Value = puertorequisiciones;
            pcUpdate.Parameters.Add("impresora_predeterminada", PgSqlType.VarChar).Value = impresora_predeterminada;
            pcUpdate.Parameters.Add("tiempo_refrescado_milisegundo", PgSqlType.Int).Value = tiempo_refrescado_milisegundo;
            pcUpdate.Parameters.Add("pcid", PgSqlType.Int).Value = pc_id;
            pcUpdate.ExecuteNonQuery();
        }

        /// <summary>
        /// Adds one device row. The placeholder names pcdescripcion, sucursal and
        /// hilo_requisiciones differ from the column names, and the names given to Parameters.Add
        /// must match the placeholders.
        /// </summary>
        private void InsertarRegistroHandheld(String p_MacAddress, String p_PCDescripcion, String p_SucursalPredeterminada, Boolean p_Hilo_Escucha_Requisiciones)
        {
            PgSqlCommand pcInsert = new PgSqlCommand("insert into pocketpc.clientes_moviles (mac_address,\r\n" +
                                                        "                                                 pc_descripcion,\r\n" +
                                                        "                                                 sucursal_predeterminada,\r\n" +
                                                        "                                                 hilo_escucha_requisiciones)\r\n" +
                                                        "                                                values\r\n" +
                                                        "                                                (:mac_address,\r\n" +
                                                        "                                                 :pcdescripcion,\r\n" +
                                                        "                                                 :sucursal,\r\n" +
                                                        "                                                 :hilo_requisiciones)", psConnection);
            pcInsert.Parameters.Add("mac_address", PgSqlType.VarChar).Value = p_MacAddress;
            pcInsert.Parameters.Add("pcdescripcion", PgSqlType.VarChar).Value = p_PCDescripcion;
            pcInsert.Parameters.Add("sucursal", PgSqlType.VarChar).Value = p_SucursalPredeterminada;
            // The boolean flag is bound here with the VarChar type, the same as in
            // ModificarRegistroHandheld.
            pcInsert.Parameters.Add("hilo_requisiciones", PgSqlType.VarChar).Value = p_Hilo_Escucha_Requisiciones;
            pcInsert.ExecuteNonQuery();
        }

        /// <summary>
        /// Overwrites all four editable columns of the device whose pc_id matches, using the same
        /// placeholder names as InsertarRegistroHandheld.
        /// </summary>
        private void ModificarRegistroHandheld(int pPC_id, String p_MacAddress, String p_PCDescripcion, String p_SucursalPredeterminada, Boolean p_Hilo_Escucha_Requisiciones)
        {
            PgSqlCommand pcUpdate = new PgSqlCommand("update pocketpc.clientes_moviles\r\n" +
                                                        "                           set mac_address = :mac_address,\r\n" +
                                                        "                               pc_descripcion = :pcdescripcion,\r\n" +
                                                        "                               sucursal_predeterminada = :sucursal,\r\n" +
                                                        "                               hilo_escucha_requisiciones = :hilo_requisiciones\r\n" +
                                                        "                           where pc_id = :pcid", psConnection);
            pcUpdate.Parameters.Add("mac_address", PgSqlType.VarChar).Value = p_MacAddress;
            pcUpdate.Parameters.Add("pcdescripcion", PgSqlType.VarChar).Value = p_PCDescripcion;
            pcUpdate.Parameters.Add("sucursal", PgSqlType.VarChar).Value = p_SucursalPredeterminada;
            pcUpdate.Parameters.Add("hilo_requisiciones", PgSqlType.VarChar).Value = p_Hilo_Escucha_Requisiciones;
            pcUpdate.Parameters.Add("pcid", PgSqlType.Int).Value = pPC_id;
            pcUpdate.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs one SELECT of a database function with the employee code and PIN, both bound as
        /// VarChar; what it writes is decided in the database. It runs outside any transaction.
        /// </summary>
        private void InsertarModificarUsuarioHandheld(String p_codigoEmpleado, String p_pin)
        {
            PgSqlCommand pcInsertUpdate = new PgSqlCommand(@"SELECT pocketpc.inserta_o_actualiza_usuario_handhelds(
                                                                                :codigo_empleado,
                                                                                :pin
                                                                                )", psConnection);
            pcInsertUpdate.Parameters.Add("codigo_empleado", PgSqlType.VarChar).Value = p_codigoEmpleado;
            pcInsertUpdate.Parameters.Add("pin", PgSqlType.VarChar).Value = p_pin;
            pcInsertUpdate.ExecuteNonQuery();
        }

        /// <summary>
        /// Keyboard handling for the server grid, matching grdHandheld_KeyDown.
        /// </summary>
        private void grdServidores_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = true;
            if (e.KeyCode == Keys.Return)
            {
                if (grdServidores.ActiveRow != null && grdServidores.ActiveCell != null)
                {
                    // Here it is Enter in pc_id that also moves to the cell below; in other
                    // columns Enter only leaves edit mode.
                    if (grdServidores.ActiveCell.Column.Key == "pc_id")
                    {
                        grdServidores.PerformAction(UltraGridAction.ExitEditMode);
                        grdServidores.PerformAction(UltraGridAction.BelowCell);
                    }
                    else
                    {
                        grdServidores.PerformAction(UltraGridAction.ExitEditMode);
                    }
                }
            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (grdServidores.Selected.Rows.Count > 0)
                    grdServidores.DeleteSelectedRows(true);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (grdServidores.ActiveRow != null)
                    grdServidores.ActiveRow.CancelUpdate();
            }
        }

        /// <summary>
        /// Confirms and deletes servers at once with the same steps as
        /// grdHandheld_BeforeRowsDeleted, writing to pocketpc.servidor.
        /// </summary>
        private void grdServidores_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;

            if (MessageBox.Show("¿Desea borrar fila(s) seleccionada(s)?",
                "GALNELIN", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }

            PgSqlTransaction ptrans = psConnection.BeginTransaction();
            try
            {

                foreach (UltraGridRow row in e.Rows)
                {
                    // As with devices, rows with a negative pc_id issue no delete.
                    if (Convert.ToInt32(row.Cells["pc_id"].Value) >= 0)
                        BorrarFilaServidor(Convert.ToInt32(row.Cells["pc_id"].Value));
                }

                ptrans.Commit();
            }
            catch (PgSqlException)
            {
                ptrans.Rollback();
                e.Cancel = true;
                MessageBox.Show("Error al borrar las filas",
                    "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Deletes one server by pc_id inside the caller's transaction.
        /// </summary>
        private void BorrarFilaServidor(int pPCID)
        {
            PgSqlCommand pcDelete = new PgSqlCommand("delete from pocketpc.servidor where pc_id = :pcid", psConnection);

            pcDelete.Parameters.Add("pcid", PgSqlType.Int).Value = pPCID;
            pcDelete.ExecuteNonQuery();
        }

        /// <summary>
        /// Refuses null or DBNull edits in the server grid, as grdHandheld_BeforeCellUpdate does.
        /// </summary>
        private void grdServidores_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (e.NewValue == null || e.NewValue == DBNull.Value)
                e.Cancel = true;
        }

        /// <summary>
        /// Flags a new server row so that the save inserts it. The event switches called here are
        /// on grdHandheld, not on this grid.
        /// </summary>
        private void grdServidores_AfterRowInsert(object sender, RowEventArgs e)
        {
            grdHandheld.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, false);
            grdHandheld.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, false);
            e.Row.Cells["fila_modificada"].Value = true;

            grdHandheld.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, true);
            grdHandheld.EventManager.SetEnabled(GridEventIds.BeforeCellUpdate, true);
        }

        /// <summary>
        /// Flags an edited server row for the next save.
        /// </summary>
        private void grdServidores_AfterRowUpdate(object sender, RowEventArgs e)
        {
            e.Row.Cells["fila_modificada"].Value = true;
        }

        private void grdMantenimientoPins_InitializeRow(object sender, InitializeRowEventArgs e)
        {
           
        }

        /// <summary>
        /// Hides the save button on the pins tab and shows it on any other tab. Returns true when
        /// the pins tab is selected.
        /// </summary>
        private bool habilitarBtnGuardar()
        {
            if (tbPrincipal.SelectedTab != null && tbPrincipal.SelectedTab.Key == "pins")
            {
                cmdGuardarCambios.Hide();
                return true;
            }
            cmdGuardarCambios.Show();
            return false;
        }

        private void grdMantenimientoPins_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps the save button's visibility in step with the selected tab.
        /// </summary>
        private void tbPrincipal_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            habilitarBtnGuardar();
        }

        /// <summary>
        /// Saves a PIN row as soon as the grid commits its edit, with no save button or
        /// transaction.
        /// </summary>
        private void grdMantenimientoPins_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Writes only when both the employee code and the PIN hold a value; otherwise it shows
            // a message and writes nothing.
            if (e.Row.Cells["codigo_empleado"].Value != null && e.Row.Cells["codigo_empleado"].Value != DBNull.Value
                && e.Row.Cells["pin"].Value != null && e.Row.Cells["pin"].Value != DBNull.Value)
            {
                try
                {
                    UltraGridRow ugr = e.Row;
                    InsertarModificarUsuarioHandheld(ugr.Cells["codigo_empleado"].Value.ToString(), ugr.Cells["pin"].Value.ToString());
                    // Reloads every table so values computed in the database show up. This also
                    // drops unsaved edits in the device and server grids.
                    ultraButton2_Click(sender, e);
                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                // Reached when the code or PIN is empty.
                MessageBox.Show("Neles :(");
            }
        }
    }
}
