/*
 * Authorizes a short-term credit sale with two code and key pairs. Aceptar checks in order: the
 * commercial manager's key, that person's authorization at iNivel in the branch, then the aval's
 * key. It stops at the first failure and shows a message. For the aval only the key is checked. On
 * success the two trimmed codes go into the public fields and the dialog closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core.Users_Login;

namespace Core.Credito_Corto_Plazo
{
    /// <summary>
    /// A sale on short-term credit (CCP) is authorized by two people with their keys: the commercial manager, who
    /// holds the level in the branch, and the guarantor (aval) who answers for it.
    /// </summary>
    public class frmValidarNivelAutorizacion : Form
    {
        private readonly PgSqlConnection pscConnection;
        private readonly int iNivel;
        private readonly string sSucursal;
        public TextBox txtCodigoJefe = new TextBox { Location = new Point(150, 52), Width = 120 };
        public TextBox txtClaveJefe = new TextBox { Location = new Point(150, 80), Width = 120, UseSystemPasswordChar = true };
        public TextBox txtCodigoAval = new TextBox { Location = new Point(150, 114), Width = 120 };
        public TextBox txtClaveAval = new TextBox { Location = new Point(150, 142), Width = 120, UseSystemPasswordChar = true };
        private readonly Label lblMensaje = new Label { Location = new Point(12, 174), Size = new Size(340, 20), ForeColor = Color.DarkRed };
        /// <summary>
        /// Both fields stay empty unless the dialog closed with OK.
        /// </summary>
        public string Pro_CodigoJefeComercialSeleccionado = "";
        /// <summary>
        /// Receives the code typed in the aval box.
        /// </summary>
        public string Pro_CodigoVendedorSeleccionado = "";

        public frmValidarNivelAutorizacion(PgSqlConnection pConnection, int pNivel, string pSucursal, string pCuentaCredito, decimal pTotal, UsersLogin pUsuario)
        {
            pscConnection = pConnection;
            iNivel = pNivel;
            sSucursal = pSucursal;
            Text = "Autorización crédito corto plazo";
            ClientSize = new Size(360, 232);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // The header shows the credit account, the total with two decimals and the seller's
            // employee code; pUsuario is used only here.
            Controls.Add(new Label { Text = "Cuenta " + pCuentaCredito + " por " + pTotal.ToString("N2") + " (vende " + pUsuario.CodigoEmpleado + ")",
                                     Location = new Point(12, 15), AutoSize = true });
            string[] titulos = { "Jefe comercial", "Clave", "Aval", "Clave" };
            for (int i = 0; i < 4; i++)
                Controls.Add(new Label { Text = titulos[i], Location = new Point(12, 55 + i * 29 + (i > 1 ? 5 : 0)), AutoSize = true });
            Button cmdAceptar = new Button { Text = "Autorizar", Location = new Point(160, 200), Width = 90 };
            Button cmdCancelar = new Button { Text = "Cancelar", Location = new Point(258, 200), Width = 90, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            Controls.AddRange(new Control[] { txtCodigoJefe, txtClaveJefe, txtCodigoAval, txtClaveAval, lblMensaje, cmdAceptar, cmdCancelar });
            CancelButton = cmdCancelar;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // The key checks go through frmValidarNivelAutorizacionConClave.ClaveValida, which
            // trims the code itself; the level check is given the code trimmed here.
            UsersLogin jefe = new UsersLogin(pscConnection);
            if (!frmValidarNivelAutorizacionConClave.ClaveValida(pscConnection, txtCodigoJefe.Text, txtClaveJefe.Text))
                lblMensaje.Text = "Código o clave del jefe comercial incorrectos.";
            else if (!jefe.TieneAutorizacionEnEsteNivel(txtCodigoJefe.Text.Trim(), iNivel, sSucursal))
                lblMensaje.Text = "El jefe comercial no tiene el nivel " + iNivel + " en esta sucursal.";
            else if (!frmValidarNivelAutorizacionConClave.ClaveValida(pscConnection, txtCodigoAval.Text, txtClaveAval.Text))
                lblMensaje.Text = "Código o clave del aval incorrectos.";
            else
            {
                // The codes are stored trimmed, the same way they were checked.
                Pro_CodigoJefeComercialSeleccionado = txtCodigoJefe.Text.Trim();
                Pro_CodigoVendedorSeleccionado = txtCodigoAval.Text.Trim();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
