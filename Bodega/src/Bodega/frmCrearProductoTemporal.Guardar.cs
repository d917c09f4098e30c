/*
 * Runs the save, validation and secondary-OEM grid logic of the temporary product form, all
 * through the form's shared psConnection. cmdGuardar_Click checks the entry fields, then either
 * creates a temporary product or updates the existing one, recording its origin in the same
 * transaction. The product code in txtCodigoProducto drives everything else: while it is empty a
 * save creates a product, and once it is set saves update, grids load for it and new grid rows are
 * stamped with it. Grid row events insert, update or delete secondary OEM rows one by one. When an
 * OEM and brand typed in the grid already belong to another product, the user can link the
 * temporary product to that one, switch the form over to it and disable the temporary code.
 */
using System;
using System.Windows.Forms;
using Galnelin.Core.Users_Login;
using Devart.Data.PostgreSql;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Galnelin.Core;
using Bodega;
using Core.Clases.CajaDialogo;
using Galnelin.Bodega.V2.ExcelTable.DataSets;

namespace Bodega
{
    public partial class frmCrearProductoTemporal : Form
    {

        /// <summary>
        /// Returns true as soon as any of the six tracked values (family, category, class,
        /// subclass, special remark, contribution brand) differs from what codigoAportacion holds,
        /// and false only when all six match; cmdGuardar_Click uses true to call corregir before
        /// saving.
        /// </summary>
        private bool validarAportacion()
        {
            if (codigoAportacion.codigofamilia != CodigoFamilia)
                return true;
            if (codigoAportacion.codigocategoria != Codigocategoria)
                return true;
            if (codigoAportacion.codigoclase != Codigoclase)
                return true;
            if (codigoAportacion.codigosubclase != CodigoSubclase)
                return true;
            if (codigoAportacion.observacion != txtObservacionEspecial.Text)
                return true;

            if (codigoAportacion.marca != cmbAportacionMarca.Text)
                return true;

            return false;
        }

        /// <summary>
        /// Checks the required fields in a fixed order and stops at the first failure, marking that
        /// control with errorProvider2 and focusing it. Example: brand chosen but description empty
        /// gives an error on txtDescripcion and returns false, and the numeric fields after it are
        /// not checked.
        /// </summary>
        private bool validacionProducto()
        {
            // Clears any error mark from an earlier attempt, so only the field failing now is
            // flagged.
            errorProvider2.Clear();

            if (cmbMarca.Value == null || cmbMarca.Text == "")
            {
                errorProvider2.SetError(cmbMarca, "Seleccione una marca");
                cmbMarca.Focus();
                return false;
            }

            if (txtDescripcion.Value == null || txtDescripcion.Text == "")
            {
                errorProvider2.SetError(txtDescripcion, "Escriba una descripcion");
                txtDescripcion.Focus();
                return false;
            }

            // The numeric fields reject both null and a value whose text is "0", so a quantity of
            // zero counts as missing.
            if (txtMinimo.Value == null || txtMinimo.Value.ToString() == "0")
            {
                errorProvider2.SetError(txtMinimo, "Ingrese un valor");
                txtMinimo.Focus();
                return false;
            }

            if (txtMaximo.Value == null || txtMaximo.Value.ToString() == "0")
            {
                errorProvider2.SetError(txtMaximo, "Ingrese un valor");
                txtMaximo.Focus();
                return false;
            }

            if (txtUnidadVenta.Value == null || txtUnidadVenta.Value.ToString() == "0")
            {
                errorProvider2.SetError(txtUnidadVenta, "Ingrese un valor");
                txtUnidadVenta.Focus();
                return false;
            }

            if (txtcantidadProductoVehiculo.Value == null || txtcantidadProductoVehiculo.Value.ToString() == "0")
            {
                errorProvider2.SetError(txtcantidadProductoVehiculo, "Ingrese un valor");
                txtcantidadProductoVehiculo.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves in three steps: reconcile contribution changes, validate the fields, then create
        /// or update. A false from corregir or from validacionProducto ends the click with nothing
        /// written.
        /// </summary>
        private void cmdGuardar_Click(object sender, EventArgs e)
        {

            // When the tracked contribution values differ from the stored ones, corregir must
            // succeed before the save goes on.
            if (validarAportacion())
            {
                if (!corregir())
                {
                    return;
                }
            }

            if (!validacionProducto())
            {
                return;
            }

            // Reloads codigoAportacion for idAportacion after the checks, so the next
            // validarAportacion compares against the values now stored.
            codigoAportacion.cargarDatos(idAportacion);


            // An empty product code, null or DBNull, means the product does not exist yet, so this
            // branch creates it; any other value sends the save to the update branch.
            if (txtCodigoProducto.Value == null || txtCodigoProducto.Value == DBNull.Value)
            {
                PgSqlCommand mCommand = new PgSqlCommand(@"select * from  aportaciones.sp_crear_producto_temporal_v2 (
                                                                                      :oem ,
                                                                                      :descripcion ,
                                                                                      :marca ,
                                                                                      :minimo ,
                                                                                      :maximo ,
                                                                                      :unidad_venta ,
                                                                                      :cantidad_producto_por_vehiculo,
                                                                                      :codigoempleado_creacion,
                                                                                      :oem_catalogo
                                                                                    )", psConnection);

                // The parameters are bound by their :name in the SQL text, so adding oem_catalogo
                // second does not clash with its last position in the call.
                mCommand.Parameters.Add("oem", PgSqlType.VarChar).Value = txtOEM.Value;
                mCommand.Parameters.Add("oem_catalogo", PgSqlType.VarChar).Value = txtOemCatalogo.Text.Trim();
                mCommand.Parameters.Add("descripcion", PgSqlType.VarChar).Value = txtDescripcion.Value;
                mCommand.Parameters.Add("marca", PgSqlType.VarChar).Value = cmbMarca.Value;
                mCommand.Parameters.Add("minimo", PgSqlType.Int).Value = txtMinimo.Value;
                mCommand.Parameters.Add("maximo", PgSqlType.Int).Value = txtMaximo.Value;
                mCommand.Parameters.Add("unidad_venta", PgSqlType.Int).Value = txtUnidadVenta.Value;
                mCommand.Parameters.Add("cantidad_producto_por_vehiculo", PgSqlType.Int).Value = txtcantidadProductoVehiculo.Value;
                // Only the create call records the creating employee; the update call takes no
                // employee parameter.
                mCommand.Parameters.Add("codigoempleado_creacion", PgSqlType.VarChar).Value = UsuarioLogueado.EmpleadoObj.CodigoEmpleado;

                // The create call and the origin record share this transaction, so either both are
                // committed or both are rolled back.
                var mCommandTransaction = psConnection.BeginTransaction();
                try
                {
                    // The function returns the new product code as a scalar, and that code is
                    // passed to RegistrarNacimientoProducto before the commit.
                    string mCodigoProducto = mCommand.ExecuteScalar().ToString();

                    //REGISTRO DE INFORMACION DEL NACIMIENTO DE UNA APORTACION
                    RegistrarNacimientoProducto(mCodigoProducto);

                    mCommandTransaction.Commit();

                    // Storing the new code here makes the next save take the update branch, and it
                    // gives the grid handlers the code they stamp on and load rows by.
                    txtCodigoProducto.Value = mCodigoProducto;
                    // The tabs stay disabled until a product exists, because their grids need a
                    // product code to work with.
                    utTabControl.Enabled = true;
                    CajaDialogo.Information("Se ha creado el producto No." + mCodigoProducto);

                    utTabControl.SelectedTab = utTabControl.Tabs[0];
                    grdOemSecundarios.Focus();
                }
                catch (Exception ex)
                {
                    // Any failure in the call, in the origin record or in the steps before the
                    // commit rolls back the whole transaction, and the form keeps its empty
                    // product code.
                    mCommandTransaction.Rollback();
                    CajaDialogo.Error("Error al crear el producto.\n" + ex.Message);
                }
            }
            else
            {
                PgSqlCommand mCommand = new PgSqlCommand(@"select * from  aportaciones.sp_update_producto_temporal (
                                                                                      :codigoproducto,
                                                                                      :oem ,
                                                                                      :descripcion ,
                                                                                      :marca ,
                                                                                      :minimo ,
                                                                                      :maximo ,
                                                                                      :unidad_venta ,
                                                                                      :cantidad_producto_por_vehiculo ,
                                                                                      :oem_catalogo
                                                                                    )", psConnection);

                // The update is keyed by the code already in txtCodigoProducto; the other
                // parameters match the create call except for the employee.
                mCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = txtCodigoProducto.Value;
                mCommand.Parameters.Add("oem", PgSqlType.VarChar).Value = txtOEM.Value;
                mCommand.Parameters.Add("oem_catalogo", PgSqlType.VarChar).Value = txtOemCatalogo.Text.Trim();
                mCommand.Parameters.Add("descripcion", PgSqlType.VarChar).Value = txtDescripcion.Value;
                mCommand.Parameters.Add("marca", PgSqlType.VarChar).Value = cmbMarca.Value;
                mCommand.Parameters.Add("minimo", PgSqlType.Int).Value = txtMinimo.Value;
                mCommand.Parameters.Add("maximo", PgSqlType.Int).Value = txtMaximo.Value;
                mCommand.Parameters.Add("unidad_venta", PgSqlType.Int).Value = txtUnidadVenta.Value;
                mCommand.Parameters.Add("cantidad_producto_por_vehiculo", PgSqlType.Int).Value = txtcantidadProductoVehiculo.Value;


                var mCommandTransaction = psConnection.BeginTransaction();
                try
                {
                    mCommand.ExecuteNonQuery();
                    //REGISTRO DE INFORMACION DEL NACIMIENTO DE UNA APORTACION
                    RegistrarNacimientoProducto(txtCodigoProducto.Value.ToString().Trim());
                    mCommandTransaction.Commit();

                    CajaDialogo.Information("Se ha modficado el producto con exito.");
                    utTabControl.SelectedTab = utTabControl.Tabs[0];
                    grdOemSecundarios.Focus();

                }
                catch (Exception ex)
                {
                    mCommandTransaction.Rollback();
                    CajaDialogo.Error("Error al modificar el producto.\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Calls the database function that records where a contribution came from, using the
        /// form's OEM and brand. It reads them from the Tag of txtOEM and txtMarca, not from the
        /// text typed into those controls. A null Tag makes ToString throw, and the caller's catch
        /// then rolls back the save.
        /// </summary>
        private void RegistrarNacimientoProducto(string pCodigoProducto)
        {
            PgSqlCommand mCommand = new PgSqlCommand(@"select * from aportaciones.sp_obtener_fecha_nacimiento_aportacion ( :oem, :marca, :codigoproducto)", psConnection);

            mCommand.Parameters.Add("oem", PgSqlType.VarChar).Value = txtOEM.Tag.ToString().Trim();
            mCommand.Parameters.Add("marca", PgSqlType.VarChar).Value = txtMarca.Tag.ToString().Trim();
            mCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoProducto;

            // It runs on psConnection while the caller's transaction is open and does not commit
            // on its own; the caller commits or rolls back.
            mCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Enter moves focus along the entry order: code, OEM, description, then the brand combo.
        /// </summary>
        private void txtCodigoProducto_KeyDown(object sender, KeyEventArgs e)
        {
            Keys mKeyCode = e.KeyCode;
            switch (mKeyCode)
            {
                case Keys.Return:
                    txtOEM.Focus();
                    break;
            }
        }

        private void txtOEM_KeyDown(object sender, KeyEventArgs e)
        {
            Keys mKeyCode = e.KeyCode;
            switch (mKeyCode)
            {
                case Keys.Return:
                    txtDescripcion.Focus();
                    break;
            }
        }

        private void txtDescripcion_KeyDown(object sender, KeyEventArgs e)
        {
            Keys mKeyCode = e.KeyCode;
            switch (mKeyCode)
            {
                case Keys.Return:
                    cmbMarca.Focus();
                    break;
            }
        }

        /// <summary>
        /// From txtMarca, Enter continues the chain to minimum, maximum, sales unit, quantity per
        /// vehicle and finally the save button.
        /// </summary>
        private void txtMarca_KeyDown(object sender, KeyEventArgs e)
        {
            Keys mKeyCode = e.KeyCode;
            switch (mKeyCode)
            {
                case Keys.Return:
                    txtMinimo.Focus();
                    break;
            }
        }

        private void txtMinimo_KeyDown(object sender, KeyEventArgs e)
        {
            Keys mKeyCode = e.KeyCode;
            switch (mKeyCode)
            {
                case Keys.Return:
                    txtMaximo.Focus();
                    break;
            }
        }

        private void txtMaximo_KeyDown(object sender, KeyEventArgs e)
        {
            Keys mKeyCode = e.KeyCode;
            switch (mKeyCode)
            {
                case Keys.Return:
                    txtUnidadVenta.Focus();
                    break;
            }
        }

        private void txtUnidadVenta_KeyDown(object sender, KeyEventArgs e)
        {
            Keys mKeyCode = e.KeyCode;
            switch (mKeyCode)
            {
                case Keys.Return:
                    txtcantidadProductoVehiculo.Focus();
                    break;
            }
        }

        /// <summary>
        /// The last field hands focus to cmdGuardar, so the whole form can be filled with Enter
        /// alone.
        /// </summary>
        private void txtcantidadProductoVehiculo_KeyDown(object sender, KeyEventArgs e)
        {
            Keys mKeyCode = e.KeyCode;
            switch (mKeyCode)
            {
                case Keys.Return:
                    cmdGuardar.Focus();
                    break;
            }
        }

        /// <summary>
        /// Loads the secondary OEM rows of one product into dsProducto1.oemsecundarios, sorted by
        /// product, OEM and brand.
        /// </summary>
        private void CargarOEMSecundarios(string pCodigoProducto)
        {
            // Clearing first stops rows of the previous product, or of an earlier load, from
            // piling up in the table the grid shows.
            dsProducto1.oemsecundarios.Clear();
            // The constant null column borrar gives the grid the column whose cell button
            // grdOemSecundarios_ClickCellButton reacts to.
            PgSqlCommand mCommand = new PgSqlCommand(@" select codigoproducto,
	                               oem,
                                   marca,
                                   oemsecundarioid,
                                   codigoproducto_origen,
                                   null as borrar
                            from public.oemsecundario oe
                            where oe.codigoproducto = :codigoproducto order by codigoproducto, oem, marca", psConnection);
            mCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoProducto;

            PgSqlDataAdapter mDataAdapter = new PgSqlDataAdapter(mCommand);
            mDataAdapter.Fill(dsProducto1.oemsecundarios);
        }

        /// <summary>
        /// Loads the products linked to the given product as base (codigoproducto_b), joined to
        /// producto for the linked product's description; codes are trimmed in SQL so they compare
        /// cleanly with trimmed codes on the form.
        /// </summary>
        private void CargarProductosCombosEquivalentes(string pCodigoProducto)
        {
            PgSqlCommand mCommand = new PgSqlCommand(@"select  trim(codigoproducto_r) as codigoproducto_r,
                                   p.descripcion as descripcion_r,
                                   cantidad,
                                   tipo,
                                   ppp.descuento,
                                   trim(codigoproducto_b) as codigoproducto_b,
                                   cantidad_b,
                                    registroid
                            from t_producto_producto ppp join
                                 producto p on ppp.codigoproducto_r = p.codigoproducto
                            where ppp.codigoproducto_b = :codigoproducto order by codigoproducto_r", psConnection);
            mCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoProducto;

            // The table is cleared before the fill, so a failed fill leaves the grid empty rather
            // than showing the previous product's links.
            dsProducto1.t_producto_producto1.Clear();
            PgSqlDataAdapter mDataAdapter = new PgSqlDataAdapter(mCommand);
            try
            {
                mDataAdapter.Fill(dsProducto1.t_producto_producto1);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Each time the product code changes to a real value, both grids reload for the trimmed
        /// code; a null or DBNull code leaves them as they are.
        /// </summary>
        private void txtCodigoProducto_ValueChanged(object sender, EventArgs e)
        {
            if (txtCodigoProducto.Value != DBNull.Value && txtCodigoProducto.Value != null)
            {
                CargarOEMSecundarios(txtCodigoProducto.Value.ToString().Trim());
                CargarProductosCombosEquivalentes(txtCodigoProducto.Value.ToString().Trim());
            }
        }

        /// <summary>
        /// Stamps a new grid row with the current product code, so the row belongs to the product
        /// on screen.
        /// </summary>
        private void grdOemSecundarios_AfterRowInsert(object sender, RowEventArgs e)
        {
            if (grdOemSecundarios.ActiveRow != null && txtCodigoProducto.Value != null)
            {
                grdOemSecundarios.ActiveRow.Cells["codigoproducto"].Value = txtCodigoProducto.Value;
            }
        }

        /// <summary>
        /// Saves a grid row once it is committed. A positive oemsecundarioid marks a row that
        /// already exists in the database, which is updated; a zero or negative one marks a new
        /// row, which is inserted.
        /// </summary>
        private void grdOemSecundarios_AfterRowUpdate(object sender, RowEventArgs e)
        {
            if ((int)e.Row.Cells["oemsecundarioid"].Value > 0)
            {
                PgSqlCommand mCommand = new PgSqlCommand(@"select * from public.sp_update_oem_secundario ( :oemsecundarioid,  :codigoproducto, :oem, :marca )", psConnection);
                mCommand.Parameters.Add("oemsecundarioid", PgSqlType.Int).Value = e.Row.Cells["oemsecundarioid"].Value;
                mCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = txtCodigoProducto.Value;
                mCommand.Parameters.Add("oem", PgSqlType.VarChar).Value = e.Row.Cells["oem"].Value;
                mCommand.Parameters.Add("marca", PgSqlType.VarChar).Value = e.Row.Cells["marca"].Value;

                // Reads the stored record before the update runs, so its OEM and brand can be put
                // back if the update fails.
                Galnelin.Bodega.frmMantenimientoProductos.Oemsecundario mOEM = new Galnelin.Bodega.frmMantenimientoProductos.Oemsecundario(psConnection);
                mOEM.RecuperarRegistro(Convert.ToInt32(e.Row.Cells["oemsecundarioid"].Value));

                try
                {
                    mCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Grid events are switched off while the old values are restored, so writing
                    // the cells back does not start another row update; they are switched on again
                    // before the error is shown.
                    grdOemSecundarios.EventManager.AllEventsEnabled = false;
                    e.Row.Cells["oem"].Value = mOEM.OEM;
                    e.Row.Cells["marca"].Value = mOEM.Marca;
                    grdOemSecundarios.EventManager.AllEventsEnabled = true;
                    CajaDialogo.Error("Error al actualizar registro. " + ex.Message);
                }
            }
            else
            {
                // New rows are inserted through the v2 function, which also records the employee
                // who created the secondary OEM.
                PgSqlCommand mCommand = new PgSqlCommand(@"select * from public.v2_sp_insertar_oem_secundario (  :codigoproducto, :oem, :marca, :p_usario_creo_oem_sec );", psConnection);
                mCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = txtCodigoProducto.Value;
                mCommand.Parameters.Add("oem", PgSqlType.VarChar).Value = e.Row.Cells["oem"].Value;
                mCommand.Parameters.Add("marca", PgSqlType.VarChar).Value = e.Row.Cells["marca"].Value;
                mCommand.Parameters.Add("p_usario_creo_oem_sec", PgSqlType.VarChar).Value = UsuarioLogueado.CodigoEmpleado;

                try
                {
                    mCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    CajaDialogo.Error("Error al insertar registro. " + ex.Message);
                }
                // The grid reloads after every insert attempt, successful or not. The reload gives
                // the new row the id the database assigned, so its next edit is treated as an
                // update instead of a second insert.
                CargarOEMSecundarios(txtCodigoProducto.Value.ToString());
            }
        }

        /// <summary>
        /// Rejects a null, DBNull or empty value typed into the oem or marca cell; cancelling keeps
        /// the cell's old value, and edits to other columns go through unchecked.
        /// </summary>
        private void grdOemSecundarios_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            switch (e.Cell.Column.Key)
            {
                case "oem":
                    if (e.NewValue == DBNull.Value || e.NewValue == null || e.NewValue.ToString() == "")
                    {
                        CajaDialogo.Error("Debe ingresar un numero de parte.");
                        e.Cancel = true;
                    }
                    break;
                case "marca":
                    if (e.NewValue == DBNull.Value || e.NewValue == null || e.NewValue.ToString() == "")
                    {
                        CajaDialogo.Error("Debe ingresar una marca valida.");
                        e.Cancel = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns off the grid's own delete prompt and lets BorrarFilaOemSecundarios decide for each
        /// selected row.
        /// </summary>
        private void grdOemSecundarios_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;

            foreach (UltraGridRow mRow in e.Rows)
            {
                // One failed row cancels the removal of every selected row from the grid, but the
                // loop still calls BorrarFilaOemSecundarios for the rows after it.
                if (!BorrarFilaOemSecundarios(mRow))
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Checks a row before it is committed: OEM and brand must be filled, and when a product
        /// code exists the OEM and brand are looked up to find whether another product already owns
        /// them.
        /// </summary>
        private void grdOemSecundarios_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            if (e.Row.Cells["oem"].Value == null || e.Row.Cells["oem"].Value == DBNull.Value || e.Row.Cells["oem"].Text == "")
            {
                CajaDialogo.Error("Debe ingresar un numero de parte.");
                e.Cancel = true;
                return;
            }

            if (e.Row.Cells["marca"].Value == null || e.Row.Cells["marca"].Value == DBNull.Value || e.Row.Cells["marca"].Text == "")
            {
                CajaDialogo.Error("Debe ingresar una marca valida.");
                e.Cancel = true;
                return;
            }

            if (txtCodigoProducto.Value != null && txtCodigoProducto.Value != DBNull.Value)
            {
                String mOtroProductoEncontrado = "";
                // Trimmed OEM, brand and current code are sent to the lookup; an empty string back
                // means no other product was found.
                mOtroProductoEncontrado = ObtenerOtroCodigoProductoEncontradoAPartirOEM(e.Row.Cells["oem"].Value.ToString().Trim(), e.Row.Cells["marca"].Value.ToString().Trim(), txtCodigoProducto.Value.ToString().Trim()).Trim();

                // Only a non-empty result different from the current code counts as a match.
                // Example: temporary T1 is on screen and the typed OEM and brand belong to P9, so
                // the lookup returns "P9" and the user is asked whether to link T1 to P9.
                if (mOtroProductoEncontrado != "" && mOtroProductoEncontrado != txtCodigoProducto.Value.ToString().Trim())
                {
                    Producto mProducto = new Producto(psConnection);
                    mProducto.RecuperarRegistro(mOtroProductoEncontrado);
                    if (CajaDialogo.Question("El número oem y marca ingresada pertenece a este producto " + mOtroProductoEncontrado + ", " + mProducto.Descripcion + ".\n¿Desea asociar el producto encontrado al producto actual?\nNota: Si se habia creado numero temporal este sera deshabilitado.") == DialogResult.Yes)
                    {
                        // On Yes the row update is cancelled, because the OEM and brand already
                        // belong to P9 and must not be saved again under T1. On No the row goes on
                        // to grdOemSecundarios_AfterRowUpdate and is saved normally.
                        e.Cancel = true;
                        // The temporary code is captured before txtCodigoProducto is overwritten,
                        // because DeshabilitarProductoTemporal at the end still needs it.
                        string pCodigoPRoductoTemporal = txtCodigoProducto.Value.ToString().Trim();
                        // Links the temporary product as base to the found one, then reloads both
                        // grids while txtCodigoProducto still holds the temporary code.
                        AsociarProductoEquivalente(txtCodigoProducto.Value.ToString().Trim(), mOtroProductoEncontrado.Trim());
                        CargarProductosCombosEquivalentes(txtCodigoProducto.Value.ToString().Trim());
                        CargarOEMSecundarios(txtCodigoProducto.Value.ToString().Trim());
                        // From here on the form shows the found product: its code, quantities and
                        // description, and the button text changes to Modificar Producto.
                        txtCodigoProducto.Value = mOtroProductoEncontrado.Trim();

                        mProducto = new Producto(psConnection);
                        mProducto.RecuperarRegistro(mOtroProductoEncontrado.Trim());

                        txtDescripcion.Value = mProducto.Descripcion;
                        txtMinimo.Value = mProducto.Minimo;
                        txtMaximo.Value = mProducto.Maximo;
                        txtUnidadVenta.Value = mProducto.UnidadVenta;
                        txtcantidadProductoVehiculo.Value = mProducto.CantidadUnidadesPorVehiculo;
                        cmdGuardar.Text = "Modificar Producto";
                        // Brands are loaded before cmbMarca.Value is set, so the combo has its
                        // list when the found product's brand is assigned.
                        CargarMarcas();

                        txtOEM.Value = mProducto.Oem;
                        cmbMarca.Value = mProducto.Marca;

                        // The temporary code is disabled last, once the link row exists and the
                        // form has moved to the found product.
                        DeshabilitarProductoTemporal(pCodigoPRoductoTemporal);

                    }
                }
            }
        }

        /// <summary>
        /// Runs the database function that disables one temporary product code. It is called
        /// without a transaction, so the call stands on its own.
        /// </summary>
        private void DeshabilitarProductoTemporal(string NumeroTemporal)
        {
            PgSqlCommand mCommand = new PgSqlCommand(@"select * from  aportaciones.sp_deshabilitar_un_producto_temporal ( :codigoproducto )", psConnection);

            mCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = NumeroTemporal;

            mCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Inserts a link row in t_producto_producto with pCodigoProducto as base and the other
        /// product as reference, of type "E", with quantities and discount set to 0.
        /// CargarProductosCombosEquivalentes selects by base code, so the row then shows in the
        /// grid of the base product.
        /// </summary>
        private void AsociarProductoEquivalente(string pCodigoProducto, string pCodigoProducto_Equivalente)
        {
            PgSqlCommand mCommand = new PgSqlCommand(@"INSERT INTO 
                                          public.t_producto_producto
                                        (
                                          codigoproducto_b,
                                          codigoproducto_r,
                                          cantidad,
                                          tipo,
                                          cantidad_b,
                                          descuento
                                        ) 
                                        VALUES (
                                          :base,
                                          :referencia,
                                          :cantidad,
                                          :tipo,
                                          :cantidad_b,
                                          :descuento
                                        );", psConnection);

            mCommand.Parameters.Add("base", PgSqlType.VarChar).Value = pCodigoProducto;
            mCommand.Parameters.Add("referencia", PgSqlType.VarChar).Value = pCodigoProducto_Equivalente;
            mCommand.Parameters.Add("cantidad", PgSqlType.Int).Value = 0;
            mCommand.Parameters.Add("tipo", PgSqlType.VarChar).Value = "E";
            mCommand.Parameters.Add("cantidad_b", PgSqlType.Int).Value = 0;
            mCommand.Parameters.Add("descuento", PgSqlType.Numeric).Value = 0;

            mCommand.ExecuteNonQuery();

        }

        /// <summary>
        /// Asks the database which product owns the given OEM and brand, passing the current code
        /// along. The scalar goes through ToString, so a DBNull result becomes an empty string,
        /// which the caller treats as no match.
        /// </summary>
        private string ObtenerOtroCodigoProductoEncontradoAPartirOEM(string pOem, string pMarca, string pCodigoproducto)
        {
            PgSqlCommand mCommand = new PgSqlCommand(@"select * from aportaciones.sp_devuelve_producto_segun_oem (
                                                                                        :codigoproducto,
                                                                                          :oem,
                                                                                          :marca
                                                                                        )", psConnection);

            mCommand.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoproducto;
            mCommand.Parameters.Add("oem", PgSqlType.VarChar).Value = pOem;
            mCommand.Parameters.Add("marca", PgSqlType.VarChar).Value = pMarca;

            return mCommand.ExecuteScalar().ToString();
        }

        /// <summary>
        /// Handles the borrar button on saved grid rows; the add row is skipped, and so is every
        /// other column.
        /// </summary>
        private void grdOemSecundarios_ClickCellButton(object sender, CellEventArgs e)
        {
            if (!e.Cell.Row.IsAddRow && e.Cell.Column.Key == "borrar")
            {
                if (CajaDialogo.Question("¿Desea borrar el numero oem " + e.Cell.Row.Cells["oem"].Value + "?") == DialogResult.Yes)
                {
                    // A row with a positive id exists in the database, so it leaves the grid only
                    // after BorrarFilaOemSecundarios succeeds. A row with a zero or negative id
                    // was never stored and is just removed from the grid.
                    if ((int)e.Cell.Row.Cells["oemsecundarioid"].Value > 0)
                    {
                        if (BorrarFilaOemSecundarios(e.Cell.Row))
                        {
                            // Delete(false) removes the row without the grid's own prompt, since
                            // the user has already confirmed.
                            e.Cell.Row.Delete(false);
                        }
                    }
                    else
                    {
                        e.Cell.Row.Delete(false);
                    }
                }
            }
        }
    }
}
