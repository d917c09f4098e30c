/*
 * Shows, in a read-only grid, the rows that the database function ft_consulta_forma_pago_factura
 * returns for one invoice number, and puts that number in the window title. The query runs once,
 * in the constructor, on the caller's connection. An empty result leaves the grid blank and writes
 * a notice in the bottom label. Any failure is reported through CajaDialogo and leaves the form
 * open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>How an invoice was paid: each payment method with its amount, tax and commission, the cash box and the cashier.</summary>
    public partial class frmConsultaFormaPagoFactura : Form
    {
        private PgSqlConnection psConnection;

        /// <summary>The third argument is the caller's and changes nothing in the view.</summary>
        public frmConsultaFormaPagoFactura(PgSqlConnection pConnection, string pNumeroFactura, bool pEsRefactura)
        {
            InitializeComponent();
            psConnection = pConnection;
            Text = "Forma de pago de la factura " + pNumeroFactura;
            try
            {
                PgSqlCommand cmd = new PgSqlCommand("select * from public.ft_consulta_forma_pago_factura(:p_numero_factura)", psConnection);
                cmd.Parameters.Add("p_numero_factura", PgSqlType.VarChar).Value = pNumeroFactura;
                DataTable pagos = new DataTable("pagos");
                // With select *, the grid gets every column the function returns, so new columns
                // there appear without changes here.
                new PgSqlDataAdapter(cmd).Fill(pagos);
                grPagos.DataSource = pagos;
                if (pagos.Rows.Count == 0) lblMensaje.Text = "La factura " + pNumeroFactura + " no tiene pagos registrados.";
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("No se pudo consultar la forma de pago", ex);
            }
        }

        private void InitializeComponent()
        {
            this.grPagos = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.lblMensaje = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grPagos)).BeginInit();
            this.SuspendLayout();
            this.grPagos.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grPagos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grPagos.Name = "grPagos";
            this.lblMensaje.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMensaje.Size = new System.Drawing.Size(700, 22);
            this.ClientSize = new System.Drawing.Size(700, 300);
            this.Controls.Add(this.grPagos);
            this.Controls.Add(this.lblMensaje);
            this.Name = "frmConsultaFormaPagoFactura";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.grPagos)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.UltraWinGrid.UltraGrid grPagos;
        private System.Windows.Forms.Label lblMensaje;
    }
}
