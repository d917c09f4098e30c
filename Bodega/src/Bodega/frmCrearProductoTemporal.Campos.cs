/*
 * Handles keyboard and value-change events for the temporary-product form. Enter moves focus from
 * field to field toward cmdGuardar. Changes to the marca and OEM fields are compared with stored
 * values, and clicks on the vehicle combo or the category grid clear the current selection state.
 * Nearly every handler toggles lbSenialG and lbSenialB as a pair so that one is shown and the
 * other hidden; lbSenialB is shown whenever inputs differ from stored values or have just been
 * reset. The clearing handlers reset CodigoSubclase and Codigoclase before calling
 * Concatenar_Cadena_Objetos, so that method sees the emptied state.
 */
#region Librerias
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Core;
using WorkShop;
using CuentasxCobrar;
using Devart.Data.PostgreSql;
using DevExpress.Utils;
using System.Data.SqlClient;
#endregion Librerias
namespace Bodega
{
    public partial class frmCrearProductoTemporal : Form
    {
        private void cmbMarcarVehiculo_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs the product search first, then shows lbSenialB and moves focus to
                // cmbAportacionMarca, so the search completes before focus leaves this combo.
                cmdBuscarProducto_Click(sender, e);
                (lbSenialG).Visible = false;
                (lbSenialB).Visible = true;
                cmbAportacionMarca.Focus();
            }
            // Up and Down both clear txtDescripcionParte, so moving through the combo with arrow
            // keys discards the previous description.
            if (e.KeyCode == Keys.Up)
            {
                txtDescripcionParte.Text = null;
            }
            if (e.KeyCode == Keys.Down)
            {
                txtDescripcionParte.Text = null;
            }
            if (e.KeyCode == Keys.F2)
            {

                // F2 hands off to corregir.
                corregir();
            }
        }

        private void cmbMarca_ValueChanged(object sender, EventArgs e)
        {            
            // The comparison is exact string equality, so a difference in case or a trailing space
            // counts as a mismatch and shows lbSenialB.
            if (cmbMarca.Text != codigoAportacion.marca )
            {
                (lbSenialB).Visible = true;
                (lbSenialG).Visible = false;
            }
            else
            {
                (lbSenialB).Visible = false;
                (lbSenialG).Visible = true;
            }
        }

        private void cmbAportacionMarca_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                (lbSenialG).Visible = false;
                (lbSenialB).Visible = true;
            }
        }

        private void txtOEM_ValueChanged(object sender, EventArgs e)
        {
            if (txtOEM.Text != eomAportado)
            {
                (lbSenialB).Visible = true;
                (lbSenialG).Visible = false;
            }
            else
            {
                // txtOEM is copied into txtAportacionEom only on a match; a mismatch leaves
                // txtAportacionEom unchanged.
                txtAportacionEom.Text = txtOEM.Text;
                (lbSenialB).Visible = false;
                (lbSenialG).Visible = true;
            }
        }

        private void cmbAportacionMarca_KeyDown_1(object sender, KeyEventArgs e)
        {
        }

        private void txtAportacionEom_KeyDown(object sender, KeyEventArgs e)
        {
        }


        private void cmbMarcarVehiculo_Click(object sender, EventArgs e)
        {
            txtDescripcionParte.Text = null;

            CodigoSubclase = null;
            Codigoclase = null;
            cmbMarcarVehiculo.Value = null;
            cmbMarcarVehiculo.Value = System.DBNull.Value;
            Concatenar_Cadena_Objetos();
            (lbSenialB).Visible = true;
            (lbSenialG).Visible = false;
        }

        private void grdCategorias_Click(object sender, EventArgs e)
        {
            cmbMarcarVehiculo.Value = null;
            txtDescripcionParte.Value = null;
            txtDescripcionParte.Text = null;
            CodigoSubclase = null;
            Codigoclase = null;
            (lbSenialB).Visible = true;
            (lbSenialG).Visible = false;
            Concatenar_Cadena_Objetos();
        }

        /// <summary>
        /// Performs the same reset as grdCategorias_Click but is raised for cell clicks; keep the
        /// two handlers in step when changing either.
        /// </summary>
        private void grdCategorias_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            cmbMarcarVehiculo.Value = null;
            txtDescripcionParte.Value = null;
            txtDescripcionParte.Text = null;
            CodigoSubclase = null;
            Codigoclase = null;
            (lbSenialB).Visible = true;
            (lbSenialG).Visible = false;
            Concatenar_Cadena_Objetos();
        }

        private void cmbAportacionMarca_KeyDown_2(object sender, KeyEventArgs e)
        {
            // Enter here moves on to txtObservacionEspecial, whose own Enter handler passes focus
            // to cmdGuardar.
            if (e.KeyCode == Keys.Return)
            {
                txtObservacionEspecial.Focus();
            }
        }

        private void txtObservacionEspecial_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmdGuardar.Focus();
            }
        }

        private void txtAportacionEom_ValueChanged(object sender, EventArgs e)
        {
        }

        private void txtAportacionEom_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtOemCatalogo_Validating(object sender, CancelEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only during an explicit dispose and only when it exists; the
            // base form then releases its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
