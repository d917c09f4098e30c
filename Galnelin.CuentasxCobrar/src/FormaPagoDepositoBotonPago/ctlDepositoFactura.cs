/*
 * Shows one deposit as a tile with its amounts, a status icon and the deposit image downloaded
 * from a URL, and prints that deposit as a report. ConstruirControl must be called first, since
 * the print handler reads only the properties it sets.
 */
using DevExpress.Data.Helpers;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Galnelin.CuentasxCobrar.FormaPagoDepositoBotonPago
{
    public partial class ctlDepositoFactura : UserControl
    {
        #region Atributos Globales
        Devart.Data.PostgreSql.PgSqlConnection pgsConnection;
        #endregion
        public ctlDepositoFactura()
        {
            InitializeComponent();
        }
        #region Propiedades
        public Devart.Data.PostgreSql.PgSqlConnection Pro_pgsConnection
        {
            get { return pgsConnection; }
            set { pgsConnection = value; }
        }
        #endregion
        #region Atributos Publicos
        public double Monto { get; set; }
        public double MontoDisponible { get; set; }
        public double MontoUtilizar { get; set; }
        public double Saldo { get; set; }
        public string Url { get; set; }
        public string NumeroReferencia { get; set; }
        public string NombreCliente { get; set; }
        #endregion
        #region Constructor del control
        /// <summary>
        /// Stores every argument, then writes the labels with the "0.00" format, which rounds to
        /// two decimals in the current culture. For example, a p_monto of 1500.456 shows as "Monto
        /// L1500.46".
        /// </summary>
        public void ConstruirControl(Devart.Data.PostgreSql.PgSqlConnection p_pgsConnection
                                    , double p_monto
                                    , double p_monto_disponible
                                    , double p_monto_utilizar
                                    , double p_saldo
                                    , string p_url
                                    , int p_id_estado
                                    , string p_numero_referencia
                                    , string p_nombre_cliente)
        {
            pgsConnection = p_pgsConnection;
            Monto = p_monto;
            MontoDisponible = p_monto_disponible;
            MontoUtilizar = p_monto_utilizar;
            Saldo = p_saldo;
            Url = p_url;
            NumeroReferencia = p_numero_referencia;
            NombreCliente = p_nombre_cliente;

            lblMonto.Text = $"Monto L{Monto.ToString("0.00")}";
            lblMontoUtilizar.Text = $"Utilizar L{MontoUtilizar.ToString("0.00")}";
            lblMontoDisponible.Text = $"Disponible L{MontoDisponible.ToString("0.00")}";
            // An estado other than 1, 2 or 3 matches no case, so picEstado keeps whatever image
            // and tooltip it already had.
            switch (p_id_estado)
            {
                case 1:
                    this.picEstado.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.decicion_espera;
                    this.picEstado.ToolTip = $"Esperando validacion";
                    break;
                case 2:
                    this.picEstado.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.decision_comprobado1;
                    this.picEstado.ToolTip = $"Depósito validado";
                    break;
                case 3:
                    this.picEstado.Image = global::Galnelin.CuentasxCobrar.Properties.Resources.decision_cancelar1;
                    this.picEstado.ToolTip = $"Depósito rechazado";
                    break;
            }
            // The download blocks the UI thread. If the URL fails, the exception leaves this
            // method after the labels and icon are already set. The stream stays open because
            // Image.FromStream needs it for as long as the image is used.
            WebClient client = new WebClient();
            MemoryStream ms = new MemoryStream(client.DownloadData(p_url));
            picImagenDeposito.Image = Image.FromStream(ms);
        }
        #endregion
        #region Botones
        private void btnImprimirDeposito_Click(object sender, EventArgs e)
        {
            // Before ConstruirControl runs, these values are still their defaults: zero for the
            // amounts and null for the strings.
            rptImagenDeposito oReporte = new rptImagenDeposito(Url, Monto, MontoDisponible, MontoUtilizar, Saldo
                                                                , NumeroReferencia, NombreCliente);
            // The printer is chosen by the "laser_printer1" app setting. AppSettings returns null
            // when that key is absent.
            oReporte.PrinterName = ConfigurationManager.AppSettings["laser_printer1"];
            using (ReportPrintTool printTool = new ReportPrintTool(oReporte))
            {
                // Print sends the report straight to the printer without showing a dialog.
                printTool.Print();
            }
            oReporte.Dispose();
        }
        #endregion
    }
}
