/*
 * Asks one employee for a code and key, and accepts only if the key matches and the employee holds
 * the given level in the branch. The static ClaveValida checks the key against
 * public.empleados_claves and is also used by frmValidarNivelAutorizacion. On success the trimmed
 * code is left in CodigoEmpleadoAutorizo and the dialog closes with OK. On any failure a message
 * is shown and the key box is cleared.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.Users_Login
{
    /// <summary>Someone with the authorization level in the branch gives their code and key to allow what the user may not do.</summary>
    public class frmValidarNivelAutorizacionConClave : Form
    {
        private readonly PgSqlConnection pscConnection;
        private readonly int iNivel;
        private readonly string sSucursal;
        public TextBox txtCodigo = new TextBox { Location = new Point(100, 12), Width = 120 };
        public TextBox txtClave = new TextBox { Location = new Point(100, 42), Width = 120, UseSystemPasswordChar = true };
        private readonly Label lblMensaje = new Label { Location = new Point(12, 72), Size = new Size(300, 20), ForeColor = Color.DarkRed };
        /// <summary>
        /// Empty until an authorization succeeds.
        /// </summary>
        public string CodigoEmpleadoAutorizo = "";

        public frmValidarNivelAutorizacionConClave(PgSqlConnection pConnection, int pNivel, string pSucursal)
        {
            pscConnection = pConnection;
            iNivel = pNivel;
            sSucursal = pSucursal;
            Text = "Autorización nivel " + pNivel;
            ClientSize = new Size(320, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Código", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Clave", Location = new Point(12, 45), AutoSize = true });
            Button cmdAceptar = new Button { Text = "Autorizar", Location = new Point(120, 98), Width = 90 };
            Button cmdCancelar = new Button { Text = "Cancelar", Location = new Point(218, 98), Width = 90, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            Controls.AddRange(new Control[] { txtCodigo, txtClave, lblMensaje, cmdAceptar, cmdCancelar });
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
        }

        /// <summary>Whether the key is the employee's (public.empleados_claves keeps its md5).</summary>
        public static bool ClaveValida(PgSqlConnection pConnection, string pCodigo, string pClave)
        {
            // PostgreSQL's md5 hashes the key inside the query, so the typed key is what is sent
            // as the parameter, and the stored column has to hold the matching hex digest.
            PgSqlCommand cmd = new PgSqlCommand("select count(*) from public.empleados_claves where codigo_empleado = :codigo and clave = md5(:clave)", pConnection);
            // Only the code is trimmed; the key is compared exactly as typed, spaces included.
            cmd.Parameters.Add("codigo", PgSqlType.VarChar).Value = pCodigo.Trim();
            cmd.Parameters.Add("clave", PgSqlType.VarChar).Value = pClave;
            // Any matching row counts; a count of 0 means either the code or the key is wrong.
            return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            UsersLogin autoriza = new UsersLogin(pscConnection);
            // The key is checked first and the level second, so the level is looked up only for an
            // employee whose key matched.
            if (!ClaveValida(pscConnection, txtCodigo.Text, txtClave.Text))
                lblMensaje.Text = "Código o clave incorrectos.";
            else if (!autoriza.TieneAutorizacionEnEsteNivel(txtCodigo.Text.Trim(), iNivel, sSucursal))
                lblMensaje.Text = "El empleado no tiene el nivel " + iNivel + " en esta sucursal.";
            else
            {
                CodigoEmpleadoAutorizo = txtCodigo.Text.Trim();
                DialogResult = DialogResult.OK;
                // The return skips the clearing below, so only failures empty the key box.
                return;
            }
            txtClave.Text = "";
        }
    }
}
