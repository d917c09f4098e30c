/*
 * Reads a swipe into a masked box, keeps the digits before '=' as the card number, and asks a
 * database function whether that number gets the discount. The answer is left in
 * proAplicarDescuento for the caller. The dialog ends with OK whatever the answer, so callers read
 * the flag, not the DialogResult.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Core.LectorTarjetaBanpais
{
    /// <summary>
    /// Reads a card swiped on the card reader (which types the card's track into the box) and
    /// tells whether it is a Banpais card that gets the discount (its number starts with one of
    /// the prefixes of public.tarjetas_banpais_prefijos).
    /// </summary>
    public partial class frmLectorTarjetaBanpais : Form
    {
        private PgSqlConnection psConnection;
        /// <summary>
        /// False until Aceptar runs, and it stays false if the form is closed any other way.
        /// </summary>
        public bool proAplicarDescuento;

        public frmLectorTarjetaBanpais(PgSqlConnection pConnection)
        {
            InitializeComponent();
            psConnection = pConnection;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // A track reads like ";4111111111111111=2512...?": the card number is the digits before '='.
            string numero = new string(txtLectura.Text.Split('=')[0].Where(char.IsDigit).ToArray());
            PgSqlCommand cmd = new PgSqlCommand("select public.ft_tarjeta_aplica_descuento_banpais(:p_numero_tarjeta)", psConnection);
            cmd.Parameters.Add("p_numero_tarjeta", PgSqlType.VarChar).Value = numero;
            // When no digits come before '=', the number is empty; && short-circuits, so the query
            // is never run and the result is false.
            proAplicarDescuento = numero.Length > 0 && Convert.ToBoolean(cmd.ExecuteScalar());
            if (!proAplicarDescuento)
                MessageBox.Show("La tarjeta no aplica para el descuento.", "GALNELIN", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // OK is set even when the card does not qualify; the warning above is the only sign of
            // that.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblInstruccion = new System.Windows.Forms.Label();
            this.txtLectura = new System.Windows.Forms.TextBox();
            this.cmdAceptar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblInstruccion.Location = new System.Drawing.Point(12, 12);
            this.lblInstruccion.Size = new System.Drawing.Size(300, 20);
            this.lblInstruccion.Text = "Deslice la tarjeta por el lector";
            this.txtLectura.Location = new System.Drawing.Point(12, 38);
            this.txtLectura.Name = "txtLectura";
            this.txtLectura.PasswordChar = '*';
            this.txtLectura.Size = new System.Drawing.Size(300, 20);
            this.cmdAceptar.Location = new System.Drawing.Point(217, 68);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(95, 28);
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            this.AcceptButton = this.cmdAceptar;
            this.ClientSize = new System.Drawing.Size(324, 106);
            this.Controls.Add(this.lblInstruccion);
            this.Controls.Add(this.txtLectura);
            this.Controls.Add(this.cmdAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmLectorTarjetaBanpais";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lector de Tarjeta";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblInstruccion;
        private System.Windows.Forms.TextBox txtLectura;
        private System.Windows.Forms.Button cmdAceptar;
    }
}
