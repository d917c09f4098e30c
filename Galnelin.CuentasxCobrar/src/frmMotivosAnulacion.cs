/*
 * Records that one document of the branch is to be annulled. The constructor fills a drop-down
 * list of reasons from public.motivos_anulacion. Anular sends the document number, branch, chosen
 * reason id, trimmed remark and the current user's employee code to
 * public.ft_marcar_documento_anular. Cancelar closes with No. If the call fails, an error is shown
 * and the dialog stays open with no result set.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Marks a document for annulment with a reason (public.motivos_anulacion) and a remark; it
    /// closes with Yes once the mark is recorded.
    /// </summary>
    public partial class frmMotivosAnulacion : Form
    {
        private PgSqlConnection psConnection;
        private string sSucursal;
        private UsersLogin UsuarioActual;
        private string sNumeroDocumento;

        /// <summary>
        /// The reasons are queried here with no catch, so the connection must already be open; a
        /// failed query throws out of the constructor.
        /// </summary>
        public frmMotivosAnulacion(PgSqlConnection pConnection, string pSucursal, UsersLogin pUsuario, string pNumeroDocumento)
        {
            // This must run first, because it creates lblDocumento and cmbMotivo, which the next
            // lines fill.
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = pSucursal;
            UsuarioActual = pUsuario;
            sNumeroDocumento = pNumeroDocumento;
            lblDocumento.Text = "Documento: " + pNumeroDocumento;
            DataTable motivos = new DataTable("motivos");
            new PgSqlDataAdapter("select id_motivo, descripcion from public.motivos_anulacion order by id_motivo", psConnection).Fill(motivos);
            cmbMotivo.DataSource = motivos;
            cmbMotivo.DisplayMember = "descripcion";
            cmbMotivo.ValueMember = "id_motivo";
        }

        private void cmdAnular_Click(object sender, EventArgs e)
        {
            // If the reason table is empty or nothing is picked, SelectedValue is null and no call
            // is made.
            if (cmbMotivo.SelectedValue == null)
            {
                CajaDialogo.Warning("Seleccione el motivo de la anulación.");
                return;
            }
            try
            {
                PgSqlCommand cmd = new PgSqlCommand(@"select public.ft_marcar_documento_anular(:p_numero_documento, :p_sucursal, :p_id_motivo,
                                                      :p_observacion, :p_usuario)", psConnection);
                cmd.Parameters.Add("p_numero_documento", PgSqlType.VarChar).Value = sNumeroDocumento;
                cmd.Parameters.Add("p_sucursal", PgSqlType.VarChar).Value = sSucursal;
                cmd.Parameters.Add("p_id_motivo", PgSqlType.Int).Value = cmbMotivo.SelectedValue;
                cmd.Parameters.Add("p_observacion", PgSqlType.VarChar).Value = txtObservacion.Text.Trim();
                cmd.Parameters.Add("p_usuario", PgSqlType.VarChar).Value = UsuarioActual.CodigoEmpleado;
                cmd.ExecuteScalar();
                // This line runs only when ExecuteScalar returns without throwing, so the caller
                // can treat Yes as a recorded mark.
                DialogResult = DialogResult.Yes;
                Close();
            }
            catch (Exception ex)
            {
                CajaDialogo.Error("No se pudo marcar el documento para anular", ex);
            }
        }

        private void cmdCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblDocumento = new System.Windows.Forms.Label();
            this.cmbMotivo = new System.Windows.Forms.ComboBox();
            this.txtObservacion = new System.Windows.Forms.TextBox();
            this.cmdAnular = new System.Windows.Forms.Button();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblDocumento.Location = new System.Drawing.Point(12, 12);
            this.lblDocumento.Size = new System.Drawing.Size(360, 20);
            this.cmbMotivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMotivo.Location = new System.Drawing.Point(12, 38);
            this.cmbMotivo.Name = "cmbMotivo";
            this.cmbMotivo.Size = new System.Drawing.Size(360, 21);
            this.txtObservacion.Location = new System.Drawing.Point(12, 68);
            this.txtObservacion.Multiline = true;
            this.txtObservacion.Name = "txtObservacion";
            this.txtObservacion.Size = new System.Drawing.Size(360, 60);
            this.cmdAnular.Location = new System.Drawing.Point(176, 138);
            this.cmdAnular.Size = new System.Drawing.Size(95, 30);
            this.cmdAnular.Text = "Anular";
            this.cmdAnular.Click += new System.EventHandler(this.cmdAnular_Click);
            this.cmdCancelar.Location = new System.Drawing.Point(277, 138);
            this.cmdCancelar.Size = new System.Drawing.Size(95, 30);
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            this.ClientSize = new System.Drawing.Size(384, 180);
            this.Controls.Add(this.lblDocumento);
            this.Controls.Add(this.cmbMotivo);
            this.Controls.Add(this.txtObservacion);
            this.Controls.Add(this.cmdAnular);
            this.Controls.Add(this.cmdCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMotivosAnulacion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Motivo de Anulación";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDocumento;
        private System.Windows.Forms.ComboBox cmbMotivo;
        private System.Windows.Forms.TextBox txtObservacion;
        private System.Windows.Forms.Button cmdAnular;
        private System.Windows.Forms.Button cmdCancelar;
    }
}
