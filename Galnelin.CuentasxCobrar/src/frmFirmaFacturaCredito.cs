/*
 * Records that the customer signed one credit document. The constructor keeps the number, branch,
 * posting date, type, cash box and cashier, and shows the type code, number and date. Firmar runs
 * public.ft_firmar_documento_credito with all six values, but only after the check box is ticked.
 * Success closes with OK, Cancelar closes with Cancel, and a database error is reported and leaves
 * the form open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// A credit document (a credit invoice, or a debit note charged to a credit account) is not
    /// paid at the cash box: the customer signs it, and the cashier records the signature, which
    /// posts it into the cash cut of the date.
    /// </summary>
    public partial class frmFirmaFacturaCredito : Form
    {
        private PgSqlConnection psConnection;
        private string sNumeroDocumento;
        private string sSucursal;
        private DateTime dFechaPosteo;
        private int iTipoDocumento;
        private string sCajaId;
        private string sCajeroId;

        public frmFirmaFacturaCredito(PgSqlConnection pConnection, string pNumeroDocumento, string pSucursal, DateTime pFechaPosteo,
            int pTipoDocumento, string pCajaId, string pCajeroId)
        {
            InitializeComponent();
            psConnection = pConnection;
            sNumeroDocumento = pNumeroDocumento;
            sSucursal = pSucursal;
            dFechaPosteo = pFechaPosteo;
            iTipoDocumento = pTipoDocumento;
            sCajaId = pCajaId;
            sCajeroId = pCajeroId;
            // The int type is cast to frmIngresoCaja.TiposDocumentos only to get the code shown
            // here; the same int is what goes to the database.
            lblDocumento.Text = frmIngresoCaja.CodigoTipoDocumento((frmIngresoCaja.TiposDocumentos)pTipoDocumento) + " " + pNumeroDocumento
                + "   Fecha de posteo: " + pFechaPosteo.ToShortDateString();
        }

        private void cmdFirmar_Click(object sender, EventArgs e)
        {
            // The tick is the only check before posting; without it, nothing reaches the database.
            if (!chkFirmado.Checked)
            {
                CajaDialogo.Warning("Confirme que el cliente firmó el documento.");
                return;
            }
            try
            {
                PgSqlCommand cmd = new PgSqlCommand(@"select public.ft_firmar_documento_credito(:p_numero_documento, :p_sucursal, :p_fecha_posteo,
                                                      :p_tipo_documento, :p_cajaid, :p_cajeroid)", psConnection);
                cmd.Parameters.Add("p_numero_documento", PgSqlType.VarChar).Value = sNumeroDocumento;
                cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                // Bound as a Date, so any time of day held in dFechaPosteo is not part of the
                // value sent.
                cmd.Parameters.Add("p_fecha_posteo", PgSqlType.Date).Value = dFechaPosteo;
                cmd.Parameters.Add("p_tipo_documento", PgSqlType.Int).Value = iTipoDocumento;
                cmd.Parameters.Add("p_cajaid", PgSqlType.VarChar).Value = sCajaId;
                cmd.Parameters.Add("p_cajeroid", PgSqlType.VarChar).Value = sCajeroId;
                // The function's return value is not read; only an exception counts as failure.
                cmd.ExecuteScalar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("No se pudo registrar la firma del documento", ex);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblDocumento = new System.Windows.Forms.Label();
            this.chkFirmado = new System.Windows.Forms.CheckBox();
            this.cmdFirmar = new System.Windows.Forms.Button();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblDocumento.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblDocumento.Location = new System.Drawing.Point(12, 15);
            this.lblDocumento.Size = new System.Drawing.Size(400, 22);
            this.chkFirmado.Location = new System.Drawing.Point(12, 50);
            this.chkFirmado.Size = new System.Drawing.Size(300, 22);
            this.chkFirmado.Text = "El cliente firmó el documento de crédito";
            this.cmdFirmar.Location = new System.Drawing.Point(216, 90);
            this.cmdFirmar.Size = new System.Drawing.Size(95, 30);
            this.cmdFirmar.Text = "Firmar";
            this.cmdFirmar.Click += new System.EventHandler(this.cmdFirmar_Click);
            this.cmdCancelar.Location = new System.Drawing.Point(317, 90);
            this.cmdCancelar.Size = new System.Drawing.Size(95, 30);
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            this.ClientSize = new System.Drawing.Size(424, 132);
            this.Controls.Add(this.lblDocumento);
            this.Controls.Add(this.chkFirmado);
            this.Controls.Add(this.cmdFirmar);
            this.Controls.Add(this.cmdCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFirmaFacturaCredito";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firma de Documento de Crédito";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblDocumento;
        private System.Windows.Forms.CheckBox chkFirmado;
        private System.Windows.Forms.Button cmdFirmar;
        private System.Windows.Forms.Button cmdCancelar;
    }
}
