/*
 * Drives the equivalence grid, the secondary-OEM grid and the lookup fields of the
 * temporary-product form, saving through PostgreSQL stored procedures on psConnection. Equivalence
 * rows are checked cell by cell and row by row before they are committed. A committed row with a
 * positive registroid is updated, and any other row is inserted. After each save attempt, both
 * lists are reloaded from the database for the code in txtCodigoProducto, and that code is the key
 * every grid operation shares. Leaving the brand combo can switch the whole form to an existing
 * product that has the same OEM and brand. The category, vehicle-brand and sub-class selections
 * feed a search dialog that fills the part description.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Devart.Data.PostgreSql;
using System.Data.SqlClient;
using Galnelin.Core;
using System.Data;
using Infragistics.Win.Misc;
using Core.Clases.CajaDialogo;
using DataTable = System.Data.DataTable;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Bodega.Clases;
using Galnelin.Class.Datos;


namespace Bodega
{
	public partial class frmCrearProductoTemporal : System.Windows.Forms.Form
	{
        /// <summary>
        /// Removes one equivalence row from the database if it was ever saved. It returns true when
        /// the grid may drop the row and false when the stored procedure threw, after showing the
        /// error. The delete button and BeforeRowsDeleted both rely on this return value to decide
        /// whether the grid row goes away.
        /// </summary>
        private bool BorrarFilaEquivalenciasCombos(UltraGridRow filaEquivalencias)
        {
            // A negative registroid such as -1 marks a row that was never saved, so there is
            // nothing to delete. Zero is not below zero, so such a row still reaches the database
            // call. The cast expects a boxed int in the cell.
            if ((int)filaEquivalencias.Cells["registroid"].Value < 0)
                return true;
            PgSqlCommand cmd = new PgSqlCommand("select * from public.sp_delete_t_producto_producto ( :registroid ) ", psConnection);
            cmd.Parameters.Add("registroid", PgSqlType.Int).Value = filaEquivalencias.Cells["registroid"].Value;

            try
            {
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception eError)
            {
                // The exception is turned into a dialog and a false result, so callers can cancel
                // the grid deletion instead of failing.
                CajaDialogo.Error("Error al borrar registro" + eError.Message);
                return false;
            }
        }
        /// <summary>
        /// Follows the same pattern for secondary OEM rows, keyed by oemsecundarioid. A negative id
        /// skips the database.
        /// </summary>
        private bool BorrarFilaOemSecundarios(UltraGridRow filaOEMS)
        {
            if ((int)filaOEMS.Cells["oemsecundarioid"].Value < 0)
                return true;
            PgSqlCommand cmd = new PgSqlCommand("select * from public.sp_delete_oem_secundario ( :oemsid ) ", psConnection);
            cmd.Parameters.Add("oemsid", PgSqlType.Int).Value = filaOEMS.Cells["oemsecundarioid"].Value;

            try
            {
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception eError)
            {
                CajaDialogo.Error("Error al borrar registro" + eError.Message);
                return false;
            }
        }

        /// <summary>
        /// Return moves to the next cell, Escape reverts the active row's pending edits, and
        /// Shift+Tab moves back. Arrow and page keys on the "marca" column open cmbMarcas and move
        /// its selection.
        /// </summary>
        private void grdOemSecundarios_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    grdOemSecundarios.PerformAction(UltraGridAction.NextCell, false, false);
                    // Suppressing the key press stops Enter from also running the grid's default
                    // handling after the move.
                    e.SuppressKeyPress = true;
                    break;
                case Keys.Escape:
                    if (grdOemSecundarios.ActiveRow != null)
                        grdOemSecundarios.ActiveRow.CancelUpdate();
                    break;
                case Keys.Tab:
                    if (e.Modifiers == Keys.Shift)
                        grdOemSecundarios.PerformAction(UltraGridAction.PrevCell, false, false);
                    break;
                case Keys.Down:
                    if (grdOemSecundarios.ActiveRow != null)
                    {
                        if (grdOemSecundarios.ActiveCell != null)
                        {
                            if (grdOemSecundarios.ActiveCell.Column.Key == "marca")
                            {
                                // The cell must be in edit mode before ToggleDropdown can open its
                                // editor. The IsDroppedDown check keeps a second key press from
                                // closing a list that is already open.
                                grdOemSecundarios.PerformAction(UltraGridAction.EnterEditMode);
                                if (!cmbMarcas.IsDroppedDown)
                                    grdOemSecundarios.PerformAction(UltraGridAction.ToggleDropdown);
                                if (cmbMarcas.Rows.Count > 0)
                                {
                                    // When the combo has no active row, the first press selects
                                    // row 0 instead of advancing, so the first Down lands on the
                                    // first brand rather than the second.
                                    if (cmbMarcas.ActiveRow == null)
                                        cmbMarcas.ActiveRow = cmbMarcas.Rows[0];
                                    else
                                        cmbMarcas.PerformAction(UltraComboAction.NextRow);
                                }
                            }
                        }
                    }

                    break;
                // Mirrors the Down case but steps to the previous brand.
                case Keys.Up:
                    if (grdOemSecundarios.ActiveRow != null)
                    {
                        if (grdOemSecundarios.ActiveCell != null)
                        {
                            if (grdOemSecundarios.ActiveCell.Column.Key == "marca")
                            {
                                grdOemSecundarios.PerformAction(UltraGridAction.EnterEditMode);
                                if (!cmbMarcas.IsDroppedDown)
                                    grdOemSecundarios.PerformAction(UltraGridAction.ToggleDropdown);
                                if (cmbMarcas.Rows.Count > 0)
                                {
                                    if (cmbMarcas.ActiveRow == null)
                                        cmbMarcas.ActiveRow = cmbMarcas.Rows[0];
                                    else
                                        cmbMarcas.PerformAction(UltraComboAction.PrevRow);
                                }
                            }
                        }
                    }

                    break;
                // Keys.Next is Page Down, so the selection moves a whole page forward.
                case Keys.Next:
                    
                    if (grdOemSecundarios.ActiveRow != null)
                    {
                        if (grdOemSecundarios.ActiveCell != null)
                        {
                            if (grdOemSecundarios.ActiveCell.Column.Key == "marca")
                            {
                                grdOemSecundarios.PerformAction(UltraGridAction.EnterEditMode);
                                if (!cmbMarcas.IsDroppedDown)
                                    grdOemSecundarios.PerformAction(UltraGridAction.ToggleDropdown);
                                if (cmbMarcas.Rows.Count > 0)
                                {
                                    if (cmbMarcas.ActiveRow == null)
                                        cmbMarcas.ActiveRow = cmbMarcas.Rows[0];
                                    else
                                        cmbMarcas.PerformAction(UltraComboAction.NextPage);
                                }
                            }
                        }
                    }
                    break;
                 // Keys.Prior is Page Up, so the selection moves a whole page back.
                 case Keys.Prior:
                    if (grdOemSecundarios.ActiveRow != null)
                    {
                        if (grdOemSecundarios.ActiveCell != null)
                        {
                            if (grdOemSecundarios.ActiveCell.Column.Key == "marca")
                            {
                                grdOemSecundarios.PerformAction(UltraGridAction.EnterEditMode);
                                if (!cmbMarcas.IsDroppedDown)
                                    grdOemSecundarios.PerformAction(UltraGridAction.ToggleDropdown);
                                if (cmbMarcas.Rows.Count > 0)
                                {
                                    if (cmbMarcas.ActiveRow == null)
                                        cmbMarcas.ActiveRow = cmbMarcas.Rows[0];
                                    else
                                        cmbMarcas.PerformAction(UltraComboAction.PrevPage);
                                }
                            }
                        }
                    }

                    break;

            }

        }

        /// <summary>
        /// Dropdown-list cells open their list as soon as they are activated, so a value can be
        /// picked by keyboard at once. Other cells only enter edit mode. ActiveCell is expected to
        /// be non-null here.
        /// </summary>
        private void grdEquivalencias_AfterCellActivate(object sender, System.EventArgs e)
        {
            if (grdEquivalencias.ActiveCell.Style == ColumnStyle.DropDownList)
                grdEquivalencias.PerformAction(UltraGridAction.EnterEditModeAndDropdown);
            else
                grdEquivalencias.PerformAction(UltraGridAction.EnterEditMode);

        }

        /// <summary>
        /// Fills dependent cells once a value is committed. A product code brings in its
        /// description, and a tipo sets a default for cantidad_b.
        /// </summary>
        private void grdEquivalencias_AfterCellUpdate(object sender, CellEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "codigoproducto_r":
                    Galnelin.Core.Producto producto = new Galnelin.Core.Producto(psConnection);
                    // BeforeCellUpdate has already rejected unknown codes and the product being
                    // edited, so this lookup normally finds the product.
                    producto.RecuperarRegistro(e.Cell.Value.ToString().Trim());
                    e.Cell.Row.Cells["descripcion_r"].Value = producto.Descripcion;
                    break;
                case "tipo":
                    // "C" and "S" set cantidad_b to 1 and "E" sets it to 0. Any other value leaves
                    // it unchanged. Both defaults are non-negative, so they pass the check in
                    // BeforeCellDeactivate.
                    switch (e.Cell.Value.ToString())
                    {
                        case "C":
                        case "S":
                            e.Cell.Row.Cells["cantidad_b"].Value = 1;
                            break;
                        case "E":
                            e.Cell.Row.Cells["cantidad_b"].Value = 0;
                            break;
                    }
                    break;
            }

        }

        /// <summary>
        /// Sends a row activated without a cell to codigoproducto_r, so typing starts with the
        /// product code.
        /// </summary>
        private void grdEquivalencias_AfterRowActivate(object sender, EventArgs e)
        {
            if (grdEquivalencias.ActiveCell == null)
                grdEquivalencias.ActiveCell = grdEquivalencias.ActiveRow.Cells["codigoproducto_r"];
        }
        
        /// <summary>
        /// Seeds a newly added row with the base product code and with zero quantity and discount.
        /// </summary>
        private void grdEquivalencias_AfterRowInsert(object sender, RowEventArgs e)
        {
            if (txtCodigoProducto.Value.ToString() != null)
            {

                // AfterRowUpdate and AfterCellActivate are switched off while these cells are
                // written in code. Otherwise the writes could trigger a database save or an
                // automatic dropdown. Both events are switched back on right after the writes.
                grdEquivalencias.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterRowUpdate, false);
                grdEquivalencias.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterCellActivate, false);

                e.Row.Cells["codigoproducto_b"].Value = txtCodigoProducto.Value.ToString().Trim();
                e.Row.Cells["cantidad"].Value = 0;
                e.Row.Cells["descuento"].Value = 0;

                grdEquivalencias.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterRowUpdate, true);
                grdEquivalencias.EventManager.SetEnabled(Infragistics.Win.UltraWinGrid.GridEventIds.AfterCellActivate, true);


            // Puts the new row straight into editing its product code.
            grdEquivalencias.ActiveCell = e.Row.Cells["codigoproducto_r"];
            grdEquivalencias.PerformAction(UltraGridAction.EnterEditMode);
        }
    }

        /// <summary>
        /// Saves a committed equivalence row. A positive registroid goes to the update procedure,
        /// while zero or a negative value goes to insert. Either way, both lists are reloaded
        /// afterwards.
        /// </summary>
        private void grdEquivalencias_AfterRowUpdate(object sender, RowEventArgs e)
        {
            PgSqlCommand cmd;
            
                if ((int)e.Row.Cells["registroid"].Value > 0)
                {
                    cmd = new PgSqlCommand(
                      @"select * from public.sp_update_t_producto_producto (
                                              :registroid,
                                              :codigoproducto_b ,
                                              :codigoproducto_r ,
                                              :tipo ,
                                              :cantidad_b ,
                                              :cantidad_r ,
                                              :descuento 
                                            )", psConnection);
                    cmd.Parameters.Add("registroid", PgSqlType.Int).Value = e.Row.Cells["registroid"].Value;

                    cmd.Parameters.Add("codigoproducto_b", PgSqlType.VarChar).Value = e.Row.Cells["codigoproducto_b"].Value;
                    cmd.Parameters.Add("codigoproducto_r", PgSqlType.VarChar).Value = e.Row.Cells["codigoproducto_r"].Value;
                    cmd.Parameters.Add("tipo", PgSqlType.VarChar).Value = e.Row.Cells["tipo"].Value;
                    cmd.Parameters.Add("cantidad_b", PgSqlType.Int).Value = e.Row.Cells["cantidad_b"].Value;
                    // The cantidad_r parameter is filled from the grid's "cantidad" column.
                    cmd.Parameters.Add("cantidad_r", PgSqlType.Int).Value = e.Row.Cells["cantidad"].Value;
                    cmd.Parameters.Add("descuento", PgSqlType.Numeric).Value = e.Row.Cells["descuento"].Value;
                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception eError)
                    {
                        CajaDialogo.Error("Error al actualizar registro. " + eError.Message);
                    }
                    // The reload runs even when the update failed, so the grid goes back to the
                    // database state and discards the rejected edit.
                    CargarProductosCombosEquivalentes(txtCodigoProducto.Value.ToString().Trim());
                    CargarOEMSecundarios(txtCodigoProducto.Value.ToString().Trim());

                }
                else
                {
                    // No registroid is passed because the database assigns it. The reload below
                    // brings the row back with its positive id, so later edits take the update
                    // path.
                    cmd = new PgSqlCommand(
                      @"select * from public.sp_insert_t_producto_producto (
                                  :codigoproducto_b ,
                                  :codigoproducto_r ,
                                  :tipo ,
                                  :cantidad_b,
                                  :cantidad_r ,
                                  :descuento
                                )", psConnection);

                    cmd.Parameters.Add("codigoproducto_b", PgSqlType.VarChar).Value = e.Row.Cells["codigoproducto_b"].Value;
                    cmd.Parameters.Add("codigoproducto_r", PgSqlType.VarChar).Value = e.Row.Cells["codigoproducto_r"].Value;
                    cmd.Parameters.Add("tipo", PgSqlType.VarChar).Value = e.Row.Cells["tipo"].Value;
                    cmd.Parameters.Add("cantidad_b", PgSqlType.Int).Value = e.Row.Cells["cantidad_b"].Value;
                    cmd.Parameters.Add("cantidad_r", PgSqlType.Int).Value = e.Row.Cells["cantidad"].Value;
                    cmd.Parameters.Add("descuento", PgSqlType.Numeric).Value = e.Row.Cells["descuento"].Value;
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception eError)
                {
                    CajaDialogo.Error("Error al insertar registro. " + eError.Message);
                }
                CargarProductosCombosEquivalentes(txtCodigoProducto.Value.ToString().Trim());
                CargarOEMSecundarios(txtCodigoProducto.Value.ToString().Trim());

            }

        }

        /// <summary>
        /// Keeps focus in a cell until it holds an acceptable value. Product code and tipo must not
        /// be DBNull, and the quantities must be present and not negative. For example, a cantidad
        /// of -1 keeps the cursor in that cell.
        /// </summary>
        private void grdEquivalencias_BeforeCellDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            UltraGridCell activo;
            activo = grdEquivalencias.ActiveCell;
            if (activo != null)
            {
                switch (activo.Column.Key)
                {
                    case "codigoproducto_r":
                        if (activo.Value == DBNull.Value)
                            e.Cancel = true;
                        break;
                    case "cantidad":
                    case "cantidad_b":
                        // The null and DBNull tests run before the int cast, and the ||
                        // short-circuit stops the cast from running on empty values.
                        if (activo.Value == null || activo.Value == DBNull.Value || (int)activo.Value < 0)
                            e.Cancel = true;
                        break;
                    case "tipo":
                        if (activo.Value == DBNull.Value)
                            e.Cancel = true;
                        break;
                }

            }
        }

        /// <summary>
        /// Checks a new product code before it is committed. It rejects the product currently being
        /// maintained, so the product cannot be its own equivalent, and it rejects codes that
        /// RecuperarRegistro does not find.
        /// </summary>
        private void grdEquivalencias_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "codigoproducto_r":
                    if (e.NewValue.ToString() == txtCodigoProducto.Value.ToString().Trim())
                    {
                        e.Cancel = true;
                        Galnelin.Bodega.AlertasSistema.Error("Se le esta dando mantenimiento a este producto...");
                        return;
                    }
                    Galnelin.Core.Producto producto = new Galnelin.Core.Producto(psConnection);
                    producto.RecuperarRegistro(e.NewValue.ToString().Trim());
                    if (!producto.Recuperado)
                    {
                        Galnelin.Bodega.AlertasSistema.Exclamation("Este producto no Existe");
                        e.Cancel = true;
                    }

                    break;
            }

        }

        /// <summary>
        /// Blocks leaving edit mode while the product code is blank or only whitespace, unless the
        /// edit is being cancelled. An empty code cannot be committed, but Escape can still abandon
        /// the edit.
        /// </summary>
        private void grdEquivalencias_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {

            switch (grdEquivalencias.ActiveCell.Column.Key)
            {
                case "codigoproducto_r":
                    if (grdEquivalencias.ActiveCell.Text.Trim() == "" && !e.CancellingEditOperation)
                        e.Cancel = true;
                    break;
            }
        }

        /// <summary>
        /// Handles grid deletions without the grid's own prompt. Each selected row is deleted in
        /// the database, and any failure cancels the grid deletion. Rows deleted before the failure
        /// stay deleted in the database, and the reload that follows shows that state.
        /// </summary>
        private void grdEquivalencias_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
            foreach (UltraGridRow filaEquivalencias in e.Rows)
            {
                if (!BorrarFilaEquivalenciasCombos(filaEquivalencias)) { e.Cancel = true; }
            }

            if (txtCodigoProducto.Value != DBNull.Value && txtCodigoProducto.Value != null)
            {
                CargarProductosCombosEquivalentes(txtCodigoProducto.Value.ToString().Trim());
            }
        }

        /// <summary>
        /// Validates the whole row before AfterRowUpdate saves it. The row needs a product code, a
        /// tipo and a cantidad of zero or more. A cancel keeps the row unsaved.
        /// </summary>
        private void grdEquivalencias_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            if (e.Row.Cells["codigoproducto_r"].Value != DBNull.Value && (int)e.Row.Cells["cantidad"].Value >= 0 && e.Row.Cells["tipo"].Value != DBNull.Value )
            {
                e.Cancel = false;

            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Handles the "borrar" button column. The add-row is ignored, and nothing happens unless
        /// the user confirms.
        /// </summary>
        private void grdEquivalencias_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.IsAddRow)
                return;

            switch (e.Cell.Column.Key)
            {
                case "borrar":
                    if (CajaDialogo.Question("¿Desea borrar esta fila?") == DialogResult.Yes)
                    {
                        // A saved row leaves the grid only if the database delete succeeds. A row
                        // with registroid zero or below is removed locally. Delete(false) skips a
                        // second confirmation prompt.
                        if ((int)e.Cell.Row.Cells["registroid"].Value > 0)
                        {
                            if (BorrarFilaEquivalenciasCombos(e.Cell.Row))
                            {
                                e.Cell.Row.Delete(false);
                            }
                        }
                        else
                            e.Cell.Row.Delete(false);

                    }
                    break;
            }
        }

        /// <summary>
        /// When the grid gains focus with no active row, the template add-row is activated so the
        /// user starts a new equivalence straight away.
        /// </summary>
        private void grdEquivalencias_Enter(object sender, EventArgs e)
        {
            if (grdEquivalencias.ActiveRow == null)
            {
                grdEquivalencias.ActiveRow = grdEquivalencias.Rows.TemplateAddRow;
                grdEquivalencias.PerformAction(UltraGridAction.EnterEditMode);
            }


        }
        /// <summary>
        /// Return moves to the next cell, and Escape cancels the row's pending edits through the
        /// sender grid. The F2, Down and Delete cases do nothing here, so those keys keep the
        /// grid's default behavior.
        /// </summary>
        private void grdEquivalencias_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    grdEquivalencias.PerformAction(UltraGridAction.NextCell);
                    e.SuppressKeyPress = true;
                    break;
                case Keys.F2:
                    break;
                case Keys.Escape:
                    if (((UltraGrid)sender).ActiveRow != null)
                        ((UltraGrid)sender).ActiveRow.CancelUpdate();
                    break;
                case Keys.Tab:
                    if (e.Modifiers == Keys.Shift)
                        grdEquivalencias.PerformAction(UltraGridAction.PrevCell);
                    break;
                case Keys.Down:
                    break;
                case Keys.Delete:
                    break;



            }
        }


        /// <summary>
        /// Enter moves on to txtMinimo. Leaving the combo this way also fires cmbMarca_Leave and
        /// its product lookup.
        /// </summary>
        private void cmbMarca_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                txtMinimo.Focus();
        }
        
        /// <summary>
        /// Each time the grid gains focus it jumps to the add-row's "oem" cell, even if another row
        /// was active before. The null check covers a grid that has no add-row.
        /// </summary>
        private void grdOemSecundarios_Enter(object sender, EventArgs e)
        {
            grdOemSecundarios.ActiveRow = grdOemSecundarios.Rows.TemplateAddRow;

            if (grdOemSecundarios.ActiveRow != null)
            {
                grdOemSecundarios.ActiveCell = grdOemSecundarios.ActiveRow.Cells["oem"];
                grdOemSecundarios.PerformAction(UltraGridAction.EnterEditMode);

            }
        }
        /// <summary>
        /// Asks the database for a product that already has this OEM and brand. If it finds one
        /// whose code differs from the form's, it offers to load that product into the form and
        /// disable the temporary code.
        /// </summary>
        private void cmbMarca_Leave(object sender, EventArgs e)
        {
            PgSqlCommand cmd = new PgSqlCommand("select * from aportaciones.sp_devuelve_producto_basado_oem (  :oem, :marca)", psConnection);
            cmd.Parameters.Add("oem", PgSqlType.VarChar).Value = txtOEM.Value;
            cmd.Parameters.Add("marca", PgSqlType.VarChar).Value = cmbMarca.Value;
            // ExecuteScalar returns the first column of the first row, or null when there are no
            // rows. A DBNull result becomes an empty string through ToString.
            object resultado = cmd.ExecuteScalar();
            string codigo = "";
            if (resultado != null) { codigo = resultado.ToString().Trim(); }
            // For example, if the form holds T100 and the lookup returns P200, the user is asked.
            // A result equal to T100, or an empty one, asks nothing.
            if (codigo != "" && txtCodigoProducto.Text.Trim() != codigo)
            {
                if (CajaDialogo.Question("El numero ( " + txtOEM.Value.ToString() + " ) y la marca ( " + cmbMarca.Value.ToString() + " ) fueron encontrados en este producto ( " + codigo + " ).\n¿Desea realizar la asociación del producto encontrado a esta aportación?" + "\nNota: Si se habia creado numero temporal este sera deshabilitado." ) == DialogResult.Yes)
                {
                    // The current code is captured before txtCodigoProducto is overwritten, so the
                    // temporary code can still be disabled afterwards.
                    string codigosp = txtCodigoProducto.Text.Trim();
                    txtCodigoProducto.Value = codigo;
                    Galnelin.Core.Producto producto = new Galnelin.Core.Producto(psConnection);
                    producto.RecuperarRegistro(codigo);

                    txtDescripcion.Value = producto.Descripcion;
                    txtMinimo.Value = producto.Minimo;
                    txtMaximo.Value = producto.Maximo;
                    txtUnidadVenta.Value = producto.UnidadVenta;
                    txtcantidadProductoVehiculo.Value = producto.CantidadUnidadesPorVehiculo;

                    // The save button is relabelled because the form now edits an existing product
                    // instead of creating one.
                    cmdGuardar.Text = "Modificar Producto";

                    // CargarMarcas runs before the product's brand is assigned to cmbMarca.
                    CargarMarcas();

                    txtOEM.Value = producto.Oem;
                    cmbMarca.Value = producto.Marca;

                    // An empty previous code means no temporary number existed, so there is
                    // nothing to disable.
                    if (codigosp != "") { this.DeshabilitarProductoTemporal(codigosp); }

                }
            }
        }

        private void ultraPanel1_PaintClient(object sender, PaintEventArgs e)
        {

        }
        private void txtVersion_ValueChanged(object sender, System.EventArgs e)
        {
        }
        private void frmCrearProductoTemporal_Load(object sender, EventArgs e)
        {
            this.ObtenerFechaNacimientoProducto(txtOEM.Text.Trim(), txtMarca.Text.Trim());
        }

        private void ObtenerFechaNacimientoProducto(string pOEM,string pMarca)
        {
        }

        /// <summary>
        /// Reads the family, category and class codes from the active rows and opens the sub-class
        /// search. On OK, it stores the chosen sub-class, swaps the indicator labels and loads the
        /// brand table. Any exception, including one from a missing active row, is caught and the
        /// click does nothing.
        /// </summary>
        private void cmdBuscarProducto_Click(object sender, EventArgs e)
        {

            try
            {
                this.CodigoFamilia = cmbMarcarVehiculo.ActiveRow.Cells["codigofamilia"].Value.ToString().Trim();
                this.Codigocategoria = grdCategorias.ActiveRow.Cells["codigocategoria"].Text.Trim();
                this.Codigoclase = cmbMarcarVehiculo.ActiveRow.Cells["codigoclase"].Value.ToString().Trim();
                Galnelin.Bodega.V2.Busqueda.frmConsultaSubClase frm = new Galnelin.Bodega.V2.Busqueda.frmConsultaSubClase(psConnection,CodigoFamilia,Codigocategoria,Codigoclase);
                if (frm.ShowDialog() == DialogResult.OK)
                {

                    txtDescripcionParte.Text = frm.descripcionSubclase;
                    // The Tag keeps the sub-class code beside its displayed description.
                    txtDescripcionParte.Tag = frm.codigoSubclase;
                    this.CodigoSubclase = frm.codigoSubclase;
                    lbSenialB.Visible=true;
                    lbSenialG.Visible = false;

                    // finalizando muestro las marcas que le corresponden
                    cmbAportacionMarca.Focus();
                    this.LlenarTablaMarca();


                }
            }
            catch (Exception)
            {

            }
        }     
       
        /// <summary>
        /// Every change to the part description rebuilds the concatenated text.
        /// </summary>
        private void txtDescripcionParte_ValueChanged(object sender, EventArgs e)
        {
            this.Concatenar_Cadena_Objetos();
        }
        /// <summary>
        /// Reloads the vehicle classes for the newly active category. The table is cleared first so
        /// classes from the previous category do not remain. The concatenated text is then rebuilt.
        /// </summary>
        private void grdCategorias_AfterRowActivate(object sender, EventArgs e)
        {

            PgSqlCommand cmdClases = new PgSqlCommand("select * from aportaciones.sp_devuelve_clases_vehiculos ( :codigocategoria )", psConnection);
		    cmdClases.Parameters.Add("codigocategoria", PgSqlType.VarChar).Value = grdCategorias.ActiveRow.Cells["codigocategoria"].Text.Trim();
		    PgSqlDataAdapter archivoClases = new PgSqlDataAdapter(cmdClases);
	        dsDatosAportaciones.clases.Clear();
		    archivoClases.Fill(dsDatosAportaciones.clases);
            this.Concatenar_Cadena_Objetos();

        }

        /// <summary>
        /// Enter confirms the category and moves to the vehicle brand, Escape closes the form and
        /// F2 calls corregir.
        /// </summary>
        private void grdCategorias_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                lbSenialG.Visible = false;
                lbSenialB.Visible =true ;

                if (grdCategorias.ActiveRow != null)
                {
                    cmbMarcarVehiculo.Focus();
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F2)
            {
                corregir();
            }
            // This is a separate if, so it runs regardless of the branch above. Moving to another
            // category clears the brand, the part description and the class and sub-class codes,
            // because they belonged to the previous category.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                
                cmbMarcarVehiculo.Value = null;
                txtDescripcionParte.Value = null;
                // Both Value and Text are cleared so the editor shows nothing left over from the
                // previous category.
                txtDescripcionParte.Text="";
                Codigoclase = "";
                CodigoSubclase = "";
                lbSenialB.Visible = true;
                lbSenialG.Visible = false;

            }


        }
    }
}
