/*
 * Enrols the first row of the given customer table with one button. The local capture service
 * returns a fingerprint template, accounts.ft_mant_enrolar_cliente stores it and returns a new id,
 * and the same template is then registered with the matching service under that id. The database
 * work runs in a transaction that is committed only after the service answers SUCCESS. An empty
 * customer table disables the button, so the click handler can rely on row 0.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using cloudabis.scanr;
using cloudabis.sdk;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Enrols an expert customer's fingerprint: the capture service on this machine (appSettings
    /// "ScanrUrl") takes it, the database records it under a new fingerprint id, and the cloud
    /// matching service (its address and keys in lealtad's configuration) registers it under that
    /// id, all or nothing.
    /// </summary>
    public partial class frmEnrolarCliente : Form
    {
        private PgSqlConnection psConnection;
        private DataTable tabla_cliente_experto;
        private string sSucursal;
        private string sCodigoEmpleado;

        public frmEnrolarCliente(DataTable pClienteExperto, PgSqlConnection pConnection, string pSucursal, string pCodigoEmpleado)
        {
            InitializeComponent();
            tabla_cliente_experto = pClienteExperto;
            psConnection = pConnection;
            sSucursal = pSucursal;
            sCodigoEmpleado = pCodigoEmpleado;
            // Row 0 is the only customer used in the form; the table needs the columns nombre,
            // identificacion, id_contacto and id_cliente.
            if (pClienteExperto.Rows.Count > 0)
                lblCliente.Text = pClienteExperto.Rows[0]["nombre"] + "  (" + pClienteExperto.Rows[0]["identificacion"] + ")";
            else
            {
                lblCliente.Text = "Seleccione una factura de un cliente experto.";
                cmdCapturar.Enabled = false;
            }
        }

        private void cmdCapturar_Click(object sender, EventArgs e)
        {
            CloudABISScanrCaptureResponse captura = new CloudABISScanrAPI(ConfigurationManager.AppSettings["ScanrUrl"]).FingerPrintCapture(
                new CloudABISScanrCapture { CaptureOperationName = EnumCaptureOperationName.ENROLL, CaptureMode = EnumCaptureMode.TemplateOnly });
            // A missing status, a failed status or an empty template all stop here, before any
            // transaction starts; with no status, the message comes from the response itself.
            if (captura.CloudScanrStatus == null || !captura.CloudScanrStatus.Success || string.IsNullOrEmpty(captura.TemplateData))
            {
                CajaDialogo.Error("No se pudo capturar la huella: " + (captura.CloudScanrStatus == null ? captura.Message : captura.CloudScanrStatus.Message));
                return;
            }
            PgSqlTransaction tran = psConnection.BeginTransaction();
            try
            {
                DataRow cliente = tabla_cliente_experto.Rows[0];
                PgSqlCommand cmd = new PgSqlCommand(@"select accounts.ft_mant_enrolar_cliente(:p_id_contacto, :p_clienteid, :p_plantilla,
                                                      :p_codigoempleado_enrolo, :p_sucursal)", psConnection);
                cmd.Parameters.Add("p_id_contacto", PgSqlType.Int).Value = cliente["id_contacto"];
                cmd.Parameters.Add("p_clienteid", PgSqlType.Int).Value = cliente["id_cliente"];
                cmd.Parameters.Add("p_plantilla", PgSqlType.VarChar).Value = captura.TemplateData;
                cmd.Parameters.Add("p_codigoempleado_enrolo", PgSqlType.VarChar).Value = sCodigoEmpleado;
                cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal.Trim();
                // The function's scalar result is the new fingerprint id, which is reused below as
                // the RegistrationID.
                int idHuella = Convert.ToInt32(cmd.ExecuteScalar());

                // The configuration is read by column position, so the function must return the
                // URL, app key, customer key, secret key and engine name in that order.
                string apiUrl = "", appKey = "", customerKey = "", secretKey = "", engineName = "";
                PgSqlDataReader dr = new PgSqlCommand("select * from lealtad.ft_view_configuracion_api_cloudabis_enrolar_clientes_expertos()", psConnection).ExecuteReader();
                if (dr.Read())
                {
                    apiUrl = dr.GetString(0);
                    appKey = dr.GetString(1);
                    customerKey = dr.GetString(2);
                    secretKey = dr.GetString(3);
                    engineName = dr.GetString(4);
                }
                dr.Close();
                CloudABISAPI api = new CloudABISAPI(appKey, secretKey, apiUrl);
                // The token is fetched while the request is built, right before Register; the id
                // is sent as text and the format is fixed as ISO.
                CloudABISResponse respuesta = api.Register(new CloudABISBiometricRequest
                {
                    RegistrationID = idHuella.ToString(),
                    EngineName = engineName,
                    CustomerKey = customerKey,
                    Format = "ISO",
                    BiometricXml = captura.TemplateData,
                    Token = api.GetToken().AccessToken
                });
                // Any answer other than SUCCESS throws, so the catch below rolls back the stored
                // fingerprint.
                if (respuesta.OperationResult != "SUCCESS")
                    throw new Exception("el servicio de huellas respondió " + respuesta.OperationResult);
                tran.Commit();
                CajaDialogo.Information("Cliente enrolado con éxito.");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any exception from the insert, the configuration read or the service calls
                // undoes the insert, and the dialog stays open for another try.
                tran.Rollback();
                CajaDialogo.Error("No se pudo enrolar al cliente: " + ex.Message);
            }
        }

        private void InitializeComponent()
        {
            this.lblCliente = new System.Windows.Forms.Label();
            this.cmdCapturar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblCliente.Location = new System.Drawing.Point(12, 15);
            this.lblCliente.Size = new System.Drawing.Size(400, 40);
            this.cmdCapturar.Location = new System.Drawing.Point(262, 64);
            this.cmdCapturar.Name = "cmdCapturar";
            this.cmdCapturar.Size = new System.Drawing.Size(150, 30);
            this.cmdCapturar.Text = "Capturar huella";
            this.cmdCapturar.Click += new System.EventHandler(this.cmdCapturar_Click);
            this.ClientSize = new System.Drawing.Size(424, 106);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.cmdCapturar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEnrolarCliente";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Enrolar Cliente Experto";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblCliente;
        private System.Windows.Forms.Button cmdCapturar;
    }
}
