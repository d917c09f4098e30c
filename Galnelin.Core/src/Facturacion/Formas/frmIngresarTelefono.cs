/*
 * A dialog that closes with OK only when the trimmed text is exactly eight digits; otherwise it
 * shows a message and stays open.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Core.Factura_y_Devoluciones.Forms
{
    /// <summary>Asks for (or confirms) the customer's mobile phone: eight digits.</summary>
    public class frmIngresarTelefono : Form
    {
        /// <summary>
        /// MaxLength limits typing only. A number set by the constructor is shown whole, and one
        /// longer than eight fails the check until it is shortened.
        /// </summary>
        public TextBox txtTelefono = new TextBox { Location = new Point(12, 36), Width = 200, MaxLength = 8 };
        private readonly Label lblMensaje = new Label { Location = new Point(12, 64), Size = new Size(300, 20), ForeColor = Color.DarkRed };

        public frmIngresarTelefono(string pTelefono)
        {
            Text = "Celular del cliente";
            ClientSize = new Size(320, 120);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            txtTelefono.Text = pTelefono;
            Controls.Add(new Label { Text = "Número de celular del cliente", Location = new Point(12, 12), AutoSize = true });
            Button cmdAceptar = new Button { Text = "Aceptar", Location = new Point(120, 88), Width = 90 };
            Button cmdCancelar = new Button { Text = "Cancelar", Location = new Point(218, 88), Width = 90, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += (s, e) =>
            {
                // Checks the trimmed text: "98765432" passes, while "9876 543" or an empty box
                // shows the message.
                if (Telefono.Length == 8 && Telefono.All(char.IsDigit))
                    DialogResult = DialogResult.OK;
                else
                    lblMensaje.Text = "El celular debe tener 8 dígitos.";
            };
            Controls.AddRange(new Control[] { txtTelefono, lblMensaje, cmdAceptar, cmdCancelar });
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
        }

        /// <summary>
        /// Read by the caller after OK; spaces at either end are dropped.
        /// </summary>
        public string Telefono
        {
            get { return txtTelefono.Text.Trim(); }
        }
    }
}
