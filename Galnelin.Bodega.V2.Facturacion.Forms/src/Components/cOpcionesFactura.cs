/*
 * Holds the tax, credit, seller and commission options of a quote or invoice, laid out in rows the
 * way the header is. Setting ccClienteCredito copies the account's credit days into the days box.
 * Leaving the seller code looks the seller up and shows the name beside it. F9 on a field raises
 * Chain and Enter moves forward, with Enter on the observations box raising LastControl; toggling
 * the exemption check raises ExentoImpuestoChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Galnelin.Bodega.V2.Facturacion.Components
{
    /// <summary>
    /// The options of a quote or invoice: tax exemption and its card, credit days, seller and mechanic, the expert
    /// customer, the buyer's identification, whether the mechanic's commission is generated, and observations.
    /// </summary>
    public class cOpcionesFactura : UserControl
    {
        public event SeccionEventHandler LastControl;
        public event SeccionEventHandler Chain;
        /// <summary>
        /// Raised whenever chkExento's state changes, including changes made in code through
        /// EsExenta, Clear or RecuperarCotizacion.
        /// </summary>
        public event SeccionEventHandler ExentoImpuestoChanged;

        /// <summary>
        /// While null, the seller lookup is skipped; otherwise it is passed by ref to Vendedor.
        /// </summary>
        public PgSqlConnection Connection;

        public UltraCheckEditor chkExento;
        public UltraTextEditor txtCarnetExoneracion;
        public UltraNumericEditor txtDias;
        public UltraTextEditor txtCodigoVendedor;
        public UltraLabel lblNombreVendedor;
        public UltraTextEditor txtCodigoMecanico;
        public UltraNumericEditor txtClienteExpertoID;
        public UltraComboEditor cmbIdentificacion;
        public UltraTextEditor rtnCliente;
        public UltraOptionSet opcionGenerarComision;
        public UltraTextEditor txtObservaciones;

        /// <summary>
        /// Backs ccClienteCredito; Clear does not reset it.
        /// </summary>
        private ClienteCredito ccCliente;

        public cOpcionesFactura()
        {
            InitializeComponent();
        }

        /// <summary>The credit account of the sale: its days are the sale's credit days.</summary>
        public ClienteCredito ccClienteCredito
        {
            get { return ccCliente; }
            set
            {
                ccCliente = value;
                // Days are copied once when the account is set, and a null account gives 0. Later
                // edits to the box are not written back to the account.
                DiasPlazo = value == null ? 0 : value.DiasPlazo;
            }
        }

        public bool EsExenta { get { return chkExento.Checked; } set { chkExento.Checked = value; } }
        /// <summary>
        /// Convert.ToInt32 reads a null box value as 0.
        /// </summary>
        public int DiasPlazo { get { return Convert.ToInt32(txtDias.Value); } set { txtDias.Value = value; } }
        public string Observaciones { get { return txtObservaciones.Text; } set { txtObservaciones.Text = value; } }
        public string CarnetExoneracion { get { return txtCarnetExoneracion.Text; } set { txtCarnetExoneracion.Text = value; } }
        public string CodigoVendedor { get { return txtCodigoVendedor.Text; } set { txtCodigoVendedor.Text = value; } }
        public string CodigoMecanico { get { return txtCodigoMecanico.Text; } set { txtCodigoMecanico.Text = value; } }

        public void Clear()
        {
            // Clears every direct UltraTextEditor child, including rtnCliente; the check, numeric
            // editors, combo and option set are reset one by one below.
            foreach (Control c in Controls)
                if (c is UltraTextEditor)
                    c.Text = "";
            lblNombreVendedor.Text = "";
            EsExenta = false;
            DiasPlazo = 0;
            txtClienteExpertoID.Value = null;
            cmbIdentificacion.Value = null;
            // The commission option goes back to Sí, the default InitializeComponent sets.
            opcionGenerarComision.Value = true;
        }

        public void RecuperarCotizacion(Cotizacion coCotizacion)
        {
            CodigoVendedor = coCotizacion.CodigoVendedor;
            // Setting the code in code does not raise Validated, so the handler is called directly
            // to show the seller's name.
            txtCodigoVendedor_Validated(this, EventArgs.Empty);
            Observaciones = coCotizacion.Observaciones;
            CarnetExoneracion = coCotizacion.CarnetExoneracion;
            // Exemption is on exactly when the quote's card is not the empty string, and a change
            // raises ExentoImpuestoChanged.
            EsExenta = coCotizacion.CarnetExoneracion != "";
            txtClienteExpertoID.Value = coCotizacion.Cliente_Experto_ID > 0 ? (object)coCotizacion.Cliente_Experto_ID : null;
        }

        /// <summary>Shows the name of the seller whose code was typed.</summary>
        public void txtCodigoVendedor_Validated(object sender, EventArgs e)
        {
            // Cleared first so that an empty code leaves the label blank; an unknown code shows NO
            // EXISTE.
            lblNombreVendedor.Text = "";
            if (Connection == null || CodigoVendedor.Trim() == "")
                return;
            Vendedor vendedor = new Vendedor(ref Connection);
            lblNombreVendedor.Text = vendedor.RecuperarRegistro(CodigoVendedor) ? vendedor.Nombre : "NO EXISTE";
        }

        private void Campo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only editors added through Agregar get this handler, so F9 and Enter do nothing
            // special on chkExento.
            if (e.KeyCode == Keys.F9)
                Chain?.Invoke();
            else if (e.KeyCode == Keys.Enter && sender == txtObservaciones)
                LastControl?.Invoke();
            else if (e.KeyCode == Keys.Enter)
                SelectNextControl((Control)sender, true, true, false, true);
        }

        /// <summary>
        /// chkExento and lblNombreVendedor are placed by hand instead of through Agregar, so
        /// neither gets a caption or the key handler. The commission option is set to true after
        /// its items exist.
        /// </summary>
        private void InitializeComponent()
        {
            chkExento = new UltraCheckEditor { Text = "Exento de impuesto" };
            txtCarnetExoneracion = new UltraTextEditor();
            txtDias = new UltraNumericEditor { NumericType = Infragistics.Win.UltraWinEditors.NumericType.Integer, Minimum = 0 };
            txtCodigoVendedor = new UltraTextEditor();
            lblNombreVendedor = new UltraLabel { AutoSize = true };
            txtCodigoMecanico = new UltraTextEditor();
            txtClienteExpertoID = new UltraNumericEditor { Nullable = true, ReadOnly = true };
            cmbIdentificacion = new UltraComboEditor();
            rtnCliente = new UltraTextEditor();
            opcionGenerarComision = new UltraOptionSet();
            txtObservaciones = new UltraTextEditor();
            cmbIdentificacion.Items.Add(1, "CEDULA");
            cmbIdentificacion.Items.Add(2, "RTN");
            opcionGenerarComision.Items.Add(true, "Sí");
            opcionGenerarComision.Items.Add(false, "No");
            SuspendLayout();
            chkExento.Location = new Point(0, 3);
            chkExento.Width = 140;
            chkExento.CheckedChanged += (s, e) => ExentoImpuestoChanged?.Invoke();
            Controls.Add(chkExento);
            Agregar("Carnet exon.", txtCarnetExoneracion, 150, 0, 120);
            Agregar("Días crédito", txtDias, 380, 0, 60);
            Agregar("Vendedor", txtCodigoVendedor, 0, 1, 80);
            lblNombreVendedor.Location = new Point(190, 34);
            Controls.Add(lblNombreVendedor);
            Agregar("Mecánico", txtCodigoMecanico, 380, 1, 80);
            Agregar("Cliente experto", txtClienteExpertoID, 570, 1, 80);
            Agregar("Identificación", cmbIdentificacion, 0, 2, 90);
            Agregar("No. identidad", rtnCliente, 200, 2, 160);
            Agregar("Comisión mec.", opcionGenerarComision, 470, 2, 110);
            Agregar("Observaciones", txtObservaciones, 0, 3, 600);
            txtCodigoVendedor.Validated += txtCodigoVendedor_Validated;
            Name = "cOpcionesFactura";
            Size = new Size(900, 115);
            ResumeLayout(false);
            opcionGenerarComision.Value = true;
        }

        /// <summary>
        /// Same layout as the header: 28-pixel rows, the editor 100 pixels right of its caption,
        /// and a TabIndex equal to the child count after the caption, so tab order follows call
        /// order.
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
