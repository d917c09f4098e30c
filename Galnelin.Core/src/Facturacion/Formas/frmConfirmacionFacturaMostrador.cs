/*
 * Shows the counter clerk a read-only copy of the quote lines, the total and four payment options,
 * and returns the payment form chosen. The radio buttons are indexed 0 to 3, and that index is
 * cast to and from Tools.TiposPago, so the enum's numbers must follow the same order. The bank
 * list is read from public.extrafinanciamiento_emisores. The bank and term boxes are enabled only
 * while the fourth option is checked. On Confirmar with extra financing, the chosen bank and term
 * and the bank's tasa_interes are written to the public fields and to the cDetalleFactura given to
 * the constructor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Bodega.V2.Facturacion;
using Galnelin.Bodega.V2.Facturacion.Components;

namespace Galnelin.Core.Facturacion.Formas
{
    /// <summary>
    /// The counter confirms a cash sale with the customer: the lines and total, and how it is paid in the end; extra
    /// financing takes a bank and a term. Accepting gives the confirmed lines (dsCotizacion1) and passes the bank's
    /// rate and term to the detail.
    /// </summary>
    public class frmConfirmacionFacturaMostrador : Form
    {
        private readonly cDetalleFactura detalle;
        /// <summary>
        /// One per payment option; the position in the array is the payment form's number.
        /// </summary>
        private readonly RadioButton[] opciones = new RadioButton[4];
        private readonly ComboBox cmbBanco = new ComboBox { Location = new Point(330, 330), Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbPlazo = new ComboBox { Location = new Point(600, 330), Width = 70, DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// Holds codigoemisor, nombre and tasa_interes for each bank and is bound to cmbBanco, so
        /// each combo item is a DataRowView that the click handler reads the rate from.
        /// </summary>
        private readonly DataTable bancos = new DataTable();

        public Tools.TiposPago FormaPagoDefinitiva;
        public int ExtraFinanciamiento_CodigoBancoSeleccionado;
        public int ExtraFinanciamiento_PlazoMeses;
        public dsCotizacion dsCotizacion1 = new dsCotizacion();

        public frmConfirmacionFacturaMostrador(ref PgSqlConnection pConnection, Tools.TiposPago pFormaPago, Factura pFactura,
            dsCotizacion.cotizacionesdetalleDataTable pDetalle, string pSucursal, int pCodigoEmisorExtraF, int pNumMeses, cDetalleFactura pDetalleFactura)
        {
            detalle = pDetalleFactura;
            Text = "Confirmación de factura - " + pFactura.NombreCliente;
            ClientSize = new Size(700, 400);
            StartPosition = FormStartPosition.CenterParent;
            // Merge copies the caller's rows into this form's own dataset, which backs the grid
            // and which the caller reads back as the confirmed lines.
            dsCotizacion1.cotizacionesdetalle.Merge(pDetalle);
            DataGridView lineas = new DataGridView
            {
                Location = new Point(12, 12), Size = new Size(676, 260), ReadOnly = true, AllowUserToAddRows = false, TabStop = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells, DataSource = dsCotizacion1.cotizacionesdetalle
            };
            // Runs after each binding, once the grid has generated one column per table column;
            // every column except the six listed is hidden.
            lineas.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn columna in lineas.Columns)
                    columna.Visible = Array.IndexOf(new[] { "codigoproducto", "descripcion", "cantidad", "precioventa", "descuento", "subtotal" }, columna.Name) >= 0;
            };
            Controls.Add(lineas);
            Controls.Add(new Label
            {
                Text = "TOTAL A PAGAR: " + pFactura.Total.ToString("N2"), Location = new Point(12, 282), AutoSize = true,
                Font = new Font(Font.FontFamily, 12f, FontStyle.Bold)
            });
            string[] textos = { "Efectivo", "Monedero electrónico", "Tarjeta de crédito", "Extra financiamiento" };
            for (int i = 0; i < 4; i++)
            {
                // Checked is set here, before the CheckedChanged handler is attached, so the
                // initial state raises no handler; Load sets the boxes' enabled state instead. If
                // the incoming payment form's number is outside 0 to 3, no option starts checked.
                opciones[i] = new RadioButton { Text = textos[i], Location = new Point(12 + i * 170, 305), AutoSize = true, Checked = (int)pFormaPago == i };
                // Every option's handler recomputes the state from option 3, so switching between
                // any two options keeps the bank and term boxes in step.
                opciones[i].CheckedChanged += (s, e) => cmbBanco.Enabled = cmbPlazo.Enabled = opciones[3].Checked;
                Controls.Add(opciones[i]);
            }
            PgSqlDataAdapter adapter = new PgSqlDataAdapter("select codigoemisor, nombre, tasa_interes from public.extrafinanciamiento_emisores order by nombre", pConnection);
            adapter.Fill(bancos);
            cmbBanco.DataSource = bancos;
            cmbBanco.DisplayMember = "nombre";
            cmbBanco.ValueMember = "codigoemisor";
            cmbPlazo.Items.AddRange(new object[] { 3, 6, 12, 18, 24 });
            // A positive term from the caller is preselected, e.g. 12 picks the 12 entry; 0 or
            // less falls back to 3 months. The boxed int is matched by value against the listed
            // items.
            cmbPlazo.SelectedItem = pNumMeses > 0 ? (object)pNumMeses : 3;
            Controls.Add(new Label { Text = "Banco", Location = new Point(280, 333), AutoSize = true });
            Controls.Add(new Label { Text = "Meses", Location = new Point(550, 333), AutoSize = true });
            Controls.Add(cmbBanco);
            Controls.Add(cmbPlazo);
            Button cmdAceptar = new Button { Text = "Confirmar", Location = new Point(498, 366), Width = 90 };
            // Selecting the caller's bank waits for Load, when the combo is bound to the bank
            // table and its values can be looked up; a code of 0 or less keeps the default
            // selection. Focus goes to Confirmar so Enter confirms.
            Load += (s, e) =>
            {
                if (pCodigoEmisorExtraF > 0)
                    cmbBanco.SelectedValue = pCodigoEmisorExtraF;
                cmbBanco.Enabled = cmbPlazo.Enabled = opciones[3].Checked;
                ActiveControl = cmdAceptar;
            };
            Button cmdCancelar = new Button { Text = "Cancelar", Location = new Point(598, 366), Width = 90, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            Controls.Add(cmdAceptar);
            Controls.Add(cmdCancelar);
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // FindIndex gives the index of the checked option, which is cast back to the payment
            // form; with no option checked it gives -1.
            FormaPagoDefinitiva = (Tools.TiposPago)Array.FindIndex(opciones, o => o.Checked);
            // For any other payment form, the bank, term and rate fields and the detail keep
            // whatever they held before.
            if (FormaPagoDefinitiva == Tools.TiposPago.ExtraFinanciamiento)
            {
                // Extra financing is not accepted without a bank; the dialog stays open.
                if (cmbBanco.SelectedValue == null)
                {
                    MessageBox.Show("Seleccione el banco del extra financiamiento.", "GALNELIN");
                    return;
                }
                ExtraFinanciamiento_CodigoBancoSeleccionado = Convert.ToInt32(cmbBanco.SelectedValue);
                ExtraFinanciamiento_PlazoMeses = (int)cmbPlazo.SelectedItem;
                detalle.CodigoEmisorExtraF = ExtraFinanciamiento_CodigoBancoSeleccionado;
                detalle.NumMesesExtraF = ExtraFinanciamiento_PlazoMeses;
                // The rate comes from the selected bank's row in the table loaded by the
                // constructor, not from another query.
                detalle.TasaInteresExtraF = Convert.ToDecimal(((DataRowView)cmbBanco.SelectedItem)["tasa_interes"]);
            }
            DialogResult = DialogResult.OK;
        }
    }
}
