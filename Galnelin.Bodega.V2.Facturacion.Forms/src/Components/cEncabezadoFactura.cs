/*
 * Collects the header of a quote or invoice and keeps two lookup results, the customer and the
 * credit account, in step with what is typed. Leaving the name field looks the text up as a
 * customer. On a hit it replaces the stored customer and overwrites the name and contact fields,
 * while an empty name only raises OnCargarClienteTiendaDefault. Leaving the credit account field
 * loads the account and its customer and switches the payment type to credit, or back to cash when
 * the field is emptied. Connection should be set before LimpiarControl, which hands it to fresh
 * Cliente and ClienteCredito objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Galnelin.Bodega.V2.Facturacion.Components
{
    /// <summary>
    /// Carries no data: LastControl and Chain only signal that Enter on the last field or F9 was
    /// pressed.
    /// </summary>
    public delegate void SeccionEventHandler();
    /// <summary>
    /// sControl is the caption of the field in error, as txtCuentaCredito_Validated passes "Cuenta
    /// Crédito" along with the message text.
    /// </summary>
    public delegate void InputErrorEventHandler(string sControl, string sMessage);

    /// <summary>
    /// The header of a quote or invoice: the customer (a name typed, or a customer code, or a credit account), the
    /// payment type and form, purchase order, attention, phones and e-mail. Enter moves from field to field; Enter
    /// on the last one raises LastControl, F9 raises Chain.
    /// </summary>
    public class cEncabezadoFactura : UserControl
    {
        public event SeccionEventHandler LastControl;
        public event SeccionEventHandler Chain;
        public event InputErrorEventHandler InputError;
        /// <summary>Raised when the customer's name is left empty: the branch's store customer is to be billed.</summary>
        public event EventHandler OnCargarClienteTiendaDefault;

        /// <summary>Set when the form closes, so that leaving the name does not look the customer up.</summary>
        public bool bTeclaF12Presionada;
        /// <summary>
        /// While null, both lookup handlers return at once and typed values stay as plain text.
        /// </summary>
        public PgSqlConnection Connection;
        public Tools.TipoFacturacion TipoFacturacion = Tools.TipoFacturacion.Nada;
        /// <summary>
        /// Reset to 0 by LimpiarControl along with NumMeses; nothing in this control sets either to
        /// another value.
        /// </summary>
        public int CodigoEmisorExtraF;
        public int NumMeses;

        public UltraTextEditor txtNombreCliente;
        public UltraTextEditor txtCuentaCredito;
        public UltraNumericEditor txtClienteExclusivo;
        public UltraComboEditor cmbTipoPago;
        public UltraComboEditor cmbFormaPago;
        public UltraTextEditor txtOrdenCompra;
        public UltraTextEditor txtAtencion;
        public UltraTextEditor txtTelefono;
        public UltraTextEditor txtCelular;
        public UltraTextEditor txtCorreo;

        /// <summary>
        /// Replaced by a new object on each successful lookup rather than changed in place; null
        /// until LimpiarControl, RecuperarCotizacion or the property sets it.
        /// </summary>
        private Cliente cliente;
        /// <summary>
        /// Null until set, so CuentaCredito and Es_CCP both test for null. A failed or emptied
        /// account lookup leaves a fresh, unloaded ClienteCredito here rather than the previous
        /// one.
        /// </summary>
        private ClienteCredito clienteCredito;

        public cEncabezadoFactura()
        {
            InitializeComponent();
        }

        public Cliente Cliente
        {
            get { return cliente; }
            set { cliente = value; }
        }

        public ClienteCredito ClienteCredito
        {
            get { return clienteCredito; }
            set { clienteCredito = value; }
        }

        public string NombreCliente { get { return txtNombreCliente.Text; } set { txtNombreCliente.Text = value; } }
        public string OrdenCompra { get { return txtOrdenCompra.Text; } set { txtOrdenCompra.Text = value; } }
        public string Atencion { get { return txtAtencion.Text; } set { txtAtencion.Text = value; } }
        public string Telefono { get { return txtTelefono.Text; } set { txtTelefono.Text = value; } }
        public string Celular { get { return txtCelular.Text; } set { txtCelular.Text = value; } }
        public string CorreoElectronico { get { return txtCorreo.Text; } set { txtCorreo.Text = value; } }

        /// <summary>1 cash, 2 credit.</summary>
        public int TipoPago { get { return Convert.ToInt32(cmbTipoPago.Value); } set { cmbTipoPago.Value = value; } }
        /// <summary>1 cash, 2 debit card, 3 credit card, 4 extra financing, 5 and 6 short-term credit (CCP).</summary>
        public int FormaPago { get { return Convert.ToInt32(cmbFormaPago.Value); } set { cmbFormaPago.Value = value; } }

        /// <summary>
        /// Reads the loaded account, not the text box: "" when there is no account or its key is
        /// null. txtCuentaCredito_Validated compares the typed text against it to skip unchanged
        /// input.
        /// </summary>
        public string CuentaCredito
        {
            get { return clienteCredito == null || clienteCredito.CuentaCredito == null ? "" : clienteCredito.CuentaCredito; }
        }

        /// <summary>A sale on short-term credit: its payment form, or a CCP account.</summary>
        public bool Es_CCP
        {
            // True for payment forms 5 or 6 whatever the account, or for any form when the account
            // is CCP; for example, FormaPago 3 with a CCP account gives true.
            get { return FormaPago == 5 || FormaPago == 6 || (clienteCredito != null && clienteCredito.Es_CCP); }
        }

        public void LimpiarControl()
        {
            // Cleared so the next name validation runs its lookup again.
            bTeclaF12Presionada = false;
            cliente = new Cliente(Connection);
            clienteCredito = new ClienteCredito(Connection);
            // Only direct children that are UltraTextEditor are cleared; the numeric editor and
            // the two combos are reset separately below.
            foreach (Control c in Controls)
                if (c is UltraTextEditor)
                    c.Text = "";
            txtClienteExclusivo.Value = null;
            // Back to cash paid in cash, the same defaults InitializeComponent sets.
            TipoPago = 1;
            FormaPago = 1;
            CodigoEmisorExtraF = 0;
            NumMeses = 0;
        }

        public void RecuperarCotizacion(Cotizacion coCotizacion)
        {
            cliente = coCotizacion.Cliente;
            // A quote without an account gets an empty ClienteCredito so CuentaCredito and Es_CCP
            // still work. Setting the box's Text here does not raise Validated, so no lookup runs.
            clienteCredito = coCotizacion.CuentaCredito ?? new ClienteCredito(Connection);
            txtCuentaCredito.Text = CuentaCredito;
            NombreCliente = coCotizacion.NombreCliente;
            TipoPago = coCotizacion.TipoPago;
            FormaPago = coCotizacion.FormaPago;
            Atencion = coCotizacion.Atencion;
            Telefono = coCotizacion.Telefono;
            Celular = coCotizacion.Celular;
            CorreoElectronico = coCotizacion.Correo;
            // A value of 0 or less means no exclusive customer and is shown as empty, which the
            // Nullable editor allows.
            txtClienteExclusivo.Value = coCotizacion.Cliente_Exclusivo_ID > 0 ? (object)coCotizacion.Cliente_Exclusivo_ID : null;
        }

        /// <summary>A customer code typed as the name loads that customer (and its credit account); an empty name asks for the store customer.</summary>
        public void txtNombreCliente_Validating(object sender, CancelEventArgs e)
        {
            // Never sets e.Cancel, so focus always leaves the field whatever the outcome.
            if (bTeclaF12Presionada || Connection == null)
                return;
            if (NombreCliente.Trim() == "")
            {
                // Only raises the event; the stored customer and the other fields stay as they
                // are.
                OnCargarClienteTiendaDefault?.Invoke(this, EventArgs.Empty);
                return;
            }
            Cliente encontrado = new Cliente(Connection);
            // A miss keeps the typed text as a free-form name and leaves the previous customer
            // object in place.
            if (!encontrado.RecuperarRegistro(NombreCliente))
                return;
            cliente = encontrado;
            // Overwrites the typed text with the stored name; writing Text in code does not raise
            // Validating again.
            NombreCliente = encontrado.Nombre;
            Telefono = encontrado.Telefono;
            Celular = encontrado.Celular;
            CorreoElectronico = encontrado.Correo;
        }

        public void txtNombreCliente_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards to the shared key handler with the name box as sender, so F9 and Enter
            // behave as on every other field.
            Campo_KeyDown(txtNombreCliente, e);
        }

        /// <summary>A credit account key loads the account, its customer and puts the sale on credit; an empty one puts it back on cash.</summary>
        private void txtCuentaCredito_Validated(object sender, EventArgs e)
        {
            // Compares the trimmed text with the loaded key, so retyping the same account or
            // leaving an empty box empty does nothing.
            if (Connection == null || txtCuentaCredito.Text.Trim() == CuentaCredito)
                return;
            // Dropped before the lookup, so every path below starts from an empty account.
            clienteCredito = new ClienteCredito(Connection);
            if (txtCuentaCredito.Text.Trim() == "")
            {
                // Clearing the key returns the sale to cash but keeps the customer and name
                // already shown.
                TipoPago = 1;
                return;
            }
            if (!clienteCredito.RecuperarRegistro(txtCuentaCredito.Text))
            {
                InputError?.Invoke("Cuenta Crédito", "La cuenta " + txtCuentaCredito.Text.Trim() + " no existe.");
                // The box is emptied and clienteCredito stays empty, but TipoPago is left as it
                // was.
                txtCuentaCredito.Text = "";
                return;
            }
            Cliente delaCuenta = new Cliente(Connection);
            // The customer is replaced only if its code is found; otherwise the previous one
            // stays, while the name and payment type still follow the account.
            if (delaCuenta.RecuperarRegistro(clienteCredito.CodigoCliente))
                cliente = delaCuenta;
            NombreCliente = clienteCredito.Nombre;
            TipoPago = 2;
        }

        private void Campo_KeyDown(object sender, KeyEventArgs e)
        {
            // F9 is checked first, so it raises Chain from any field. Enter on txtCorreo raises
            // LastControl instead of moving, and Enter elsewhere moves forward among tab stops,
            // wrapping after the last.
            if (e.KeyCode == Keys.F9)
                Chain?.Invoke();
            else if (e.KeyCode == Keys.Enter && sender == txtCorreo)
                LastControl?.Invoke();
            else if (e.KeyCode == Keys.Enter)
                SelectNextControl((Control)sender, true, true, false, true);
        }

        /// <summary>
        /// Items pair an int value with a caption, which TipoPago and FormaPago read through
        /// Convert.ToInt32; the defaults of 1 are set after the items exist. The name box first
        /// gets Campo_KeyDown from Agregar, which is then swapped for the public wrapper so each
        /// key is handled once.
        /// </summary>
        private void InitializeComponent()
        {
            txtNombreCliente = new UltraTextEditor();
            txtCuentaCredito = new UltraTextEditor();
            txtClienteExclusivo = new UltraNumericEditor { Nullable = true, ReadOnly = true };
            cmbTipoPago = new UltraComboEditor();
            cmbFormaPago = new UltraComboEditor();
            txtOrdenCompra = new UltraTextEditor();
            txtAtencion = new UltraTextEditor();
            txtTelefono = new UltraTextEditor();
            txtCelular = new UltraTextEditor();
            txtCorreo = new UltraTextEditor();
            cmbTipoPago.Items.Add(1, "CONTADO");
            cmbTipoPago.Items.Add(2, "CREDITO");
            cmbFormaPago.Items.Add(1, "EFECTIVO");
            cmbFormaPago.Items.Add(2, "TARJETA DEBITO");
            cmbFormaPago.Items.Add(3, "TARJETA CREDITO");
            cmbFormaPago.Items.Add(4, "EXTRA FINANCIAMIENTO");
            cmbFormaPago.Items.Add(5, "CREDITO CORTO PLAZO 15 DIAS");
            cmbFormaPago.Items.Add(6, "CREDITO CORTO PLAZO 30 DIAS");
            SuspendLayout();
            Agregar("Cliente", txtNombreCliente, 0, 0, 330);
            Agregar("Cuenta crédito", txtCuentaCredito, 440, 0, 120);
            Agregar("Cliente exclusivo", txtClienteExclusivo, 680, 0, 90);
            Agregar("Tipo pago", cmbTipoPago, 0, 1, 120);
            Agregar("Forma pago", cmbFormaPago, 230, 1, 200);
            Agregar("Orden compra", txtOrdenCompra, 540, 1, 100);
            Agregar("Atención", txtAtencion, 750, 1, 150);
            Agregar("Teléfono", txtTelefono, 0, 2, 120);
            Agregar("Celular", txtCelular, 230, 2, 120);
            Agregar("Correo", txtCorreo, 460, 2, 250);
            txtNombreCliente.KeyDown -= Campo_KeyDown;
            txtNombreCliente.KeyDown += txtNombreCliente_KeyDown;
            txtNombreCliente.Validating += txtNombreCliente_Validating;
            txtCuentaCredito.Validated += txtCuentaCredito_Validated;
            Name = "cEncabezadoFactura";
            Size = new Size(900, 90);
            ResumeLayout(false);
            TipoPago = 1;
            FormaPago = 1;
        }

        /// <summary>
        /// Lays fields on 28-pixel rows with the caption at x and the editor 100 pixels to its
        /// right; row 2 at x 230 puts the label at (230, 62) and the editor at (330, 59). TabIndex
        /// is the child count after the label is added, so editors get rising tab order in call
        /// order: 1, 3, 5 and so on.
        /// </summary>
        private void Agregar(string titulo, Control editor, int x, int fila, int ancho)
        {
            Controls.Add(new UltraLabel { Text = titulo, Location = new Point(x, 6 + fila * 28), AutoSize = true });
            editor.Location = new Point(x + 100, 3 + fila * 28);
            editor.Width = ancho;
            editor.TabIndex = Controls.Count;
            editor.KeyDown += Campo_KeyDown;
            Controls.Add(editor);
        }
    }
}
