/*
 * Waits for a card number ending in Enter in a masked box, then looks up the loyalty customer of
 * the requested type by that number. When one is found it closes with OK and the customer's ID;
 * otherwise it shows a message and clears the box for the next swipe. Sin tarjeta closes with
 * Cancel and leaves ClienteID_Encontrado at 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;

namespace SistemaLealtadCliente
{
    /// <summary>Reads a loyalty card (the reader types its number and Enter) and finds its customer of the type asked for.</summary>
    public class frmDeslizarTarjeta : Form
    {
        private readonly PgSqlConnection pscConnection;
        private readonly ClienteLealtad.TipoCliente_Lealtad tipo;
        public TextBox txtTarjeta = new TextBox { Location = new Point(12, 40), Width = 300, UseSystemPasswordChar = true };
        private readonly Label lblMensaje = new Label { Location = new Point(12, 70), Size = new Size(300, 20), ForeColor = Color.DarkRed };
        public int ClienteID_Encontrado;

        public frmDeslizarTarjeta(PgSqlConnection pConnection, ClienteLealtad.TipoCliente_Lealtad pTipo)
        {
            pscConnection = pConnection;
            tipo = pTipo;
            // Any type other than Experto gets the EXCLUSIVO title.
            Text = "Deslice la tarjeta " + (pTipo == ClienteLealtad.TipoCliente_Lealtad.Experto ? "EXPERTO" : "EXCLUSIVO");
            ClientSize = new Size(324, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Deslice la tarjeta del cliente por el lector", Location = new Point(12, 15), AutoSize = true });
            Button cmdCancelar = new Button { Text = "Sin tarjeta", Location = new Point(222, 96), Width = 90, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { txtTarjeta, lblMensaje, cmdCancelar });
            CancelButton = cmdCancelar;
            txtTarjeta.KeyDown += txtTarjeta_KeyDown;
        }

        private void txtTarjeta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            // SuppressKeyPress keeps the Enter from being passed on as a key press to the box.
            e.SuppressKeyPress = true;
            ClienteLealtad cliente = new ClienteLealtad(pscConnection);
            if (cliente.RecuperarPorTarjeta(txtTarjeta.Text, tipo))
            {
                ClienteID_Encontrado = cliente.ClienteID;
                DialogResult = DialogResult.OK;
                return;
            }
            // The message uses the type's name in lower case, so Experto reads "experto". Emptying
            // the box keeps the next swipe from being appended to the rejected number.
            lblMensaje.Text = "La tarjeta no es de un cliente " + tipo.ToString().ToLower() + ".";
            txtTarjeta.Text = "";
        }
    }
}
