/*
 * Shows a dialog that lists products from a sale's grid and turns them into a single requisition
 * to another branch. ConstruirControl must run before the dialog is shown: it keeps the
 * connection, branch, user and invoice number, fills the product table from the grid, and loads
 * the other branches into the combo. Crear builds the requisition from the table rows, whose
 * quantities the user can edit in the bound grid, then saves it, keeps its number and closes with
 * OK. No pedir closes with Cancel, and NumeroRequisicion stays 0.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Core.Requisicion.RequisicionesAutomaticas
{
    /// <summary>
    /// After a sale, asks another branch for the products sold that this branch lacks (or for all of them, when the
    /// sale is delivered at another branch): a requisition from the branch chosen to this one.
    /// </summary>
    public class FrmRequisicionAutomaticaPorVenta : Form
    {
        private PgSqlConnection pscConnection;
        private string sSucursal;
        private UsersLogin usuario;
        private string sNumeroFactura;
        /// <summary>
        /// Bound to the grid. The int Cantidad column is read back when Crear is clicked.
        /// </summary>
        private readonly DataTable productos = new DataTable();
        private readonly ComboBox cmbSucursal = new ComboBox { Location = new Point(150, 278), Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        public int NumeroRequisicion;

        public FrmRequisicionAutomaticaPorVenta()
        {
            Text = "Requisición automática por venta";
            ClientSize = new Size(560, 320);
            StartPosition = FormStartPosition.CenterParent;
            productos.Columns.Add("Código", typeof(string));
            productos.Columns.Add("Descripción", typeof(string));
            productos.Columns.Add("Cantidad", typeof(int));
            Controls.Add(new DataGridView
            {
                Location = new Point(12, 12), Size = new Size(536, 256), DataSource = productos, AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            });
            Controls.Add(new Label { Text = "Pedir a la sucursal", Location = new Point(12, 281), AutoSize = true });
            Controls.Add(cmbSucursal);
            Button cmdAceptar = new Button { Text = "Crear", Location = new Point(410, 277), Width = 65 };
            // Its DialogResult, together with CancelButton below, makes both a click and Esc close
            // the dialog with Cancel.
            Button cmdCancelar = new Button { Text = "No pedir", Location = new Point(483, 277), Width = 65, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            Controls.Add(cmdAceptar);
            Controls.Add(cmdCancelar);
            CancelButton = cmdCancelar;
        }

        /// <summary>Lists the lines of the sale's grid that the stock does not cover (all of them with pTodos, or when none falls short).</summary>
        public void ConstruirControl(PgSqlConnection pConnection, string pSucursal, UsersLogin pUsuario, UltraGrid pDetalle, string pNumeroFactura, bool pTodos)
        {
            pscConnection = pConnection;
            sSucursal = pSucursal;
            usuario = pUsuario;
            sNumeroFactura = pNumeroFactura;
            Text += " - factura " + pNumeroFactura;
            // Two passes: the first uses pTodos, and the second, with every line included, runs
            // only when the first added nothing.
            foreach (bool todos in new[] { pTodos, true })
            {
                foreach (UltraGridRow fila in pDetalle.Rows)
                {
                    // The cells are read by column key, so the sale's grid must have cantidad,
                    // inventario, codigoproducto and descripcion.
                    decimal cantidad = Convert.ToDecimal(fila.Cells["cantidad"].Value);
                    decimal existencia = Convert.ToDecimal(fila.Cells["inventario"].Value);
                    if (todos || cantidad > existencia)
                        productos.Rows.Add(fila.Cells["codigoproducto"].Value, fila.Cells["descripcion"].Value,
                            (int)Math.Ceiling(todos ? cantidad : cantidad - Math.Max(existencia, 0)));
                }
                if (productos.Rows.Count > 0)
                    break;
            }
            // The branch doing the sale is left out. The combo shows the code with the description
            // and returns the code.
            PgSqlDataAdapter adapter = new PgSqlDataAdapter("select sucursal, sucursal || ' ' || descripcion as nombre from public.localidades where sucursal <> :sucursal order by sucursal", pConnection);
            adapter.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            DataTable sucursales = new DataTable();
            adapter.Fill(sucursales);
            cmbSucursal.DataSource = sucursales;
            cmbSucursal.DisplayMember = "nombre";
            cmbSucursal.ValueMember = "sucursal";
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // With no branch chosen or no products, the click does nothing and the dialog stays
            // open.
            if (cmbSucursal.SelectedValue == null || productos.Rows.Count == 0)
                return;
            global::Galnelin.Core.Bodega.Base.Requisicion requisicion =
                new global::Galnelin.Core.Bodega.Base.Requisicion(pscConnection, cmbSucursal.SelectedValue.ToString(), sSucursal);
            requisicion.CodigoSolicitante = usuario.CodigoEmpleado;
            foreach (DataRow producto in productos.Rows)
                if ((int)producto["Cantidad"] > 0)
                    requisicion.AgregarProducto((string)producto["Código"], (int)producto["Cantidad"]);
            requisicion.SalvarBaseDatos();
            NumeroRequisicion = requisicion.NumeroRequisicion;
            MessageBox.Show("Se creó la requisición No. " + NumeroRequisicion + " por la factura " + sNumeroFactura + ".", "GALNELIN");
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }
    }
}
