/*
 * An input dialog for one value, sized to the expected length. ValidarEntero decides at click time
 * whether the value must parse as an int.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Galnelin.Core.InputBoxD
{
    /// <summary>Asks for one value; with ValidarEntero only a whole number is accepted.</summary>
    public class frmInputBoxD : Form
    {
        /// <summary>
        /// Read when Aceptar is clicked, so the caller may change it after construction and before
        /// showing the dialog. With false, any text is accepted, even an empty one.
        /// </summary>
        public bool ValidarEntero = true;
        public TextBox txtValor;

        public frmInputBoxD(string pTitulo, string pMensaje, int pLongitudMaxima, int pAnchoCaracteres)
        {
            Text = pTitulo;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            txtValor = new TextBox { Location = new Point(12, 36), MaxLength = pLongitudMaxima };
            // The box is as wide as pAnchoCaracteres + 1 zeros in its font; for example, 10 gives
            // the width of eleven zeros.
            txtValor.Width = TextRenderer.MeasureText(new string('0', pAnchoCaracteres + 1), txtValor.Font).Width;
            // The form is at least 300 px wide, or the box width plus 12 px on each side if that
            // is wider.
            ClientSize = new Size(System.Math.Max(300, txtValor.Width + 24), 104);
            Controls.Add(new Label { Text = pMensaje, Location = new Point(12, 12), AutoSize = true });
            // Placed from the right edge so the buttons follow the width computed above.
            Button cmdAceptar = new Button { Text = "Aceptar", Location = new Point(ClientSize.Width - 196, 70), Width = 90 };
            Button cmdCancelar = new Button { Text = "Cancelar", Location = new Point(ClientSize.Width - 100, 70), Width = 90, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += (s, e) =>
            {
                int entero;
                // A trimmed value that is not an int, such as "12.5" or a number beyond Int32's
                // range, is selected for retyping and the dialog stays open.
                if (ValidarEntero && !int.TryParse(ValorDigitado, out entero))
                    txtValor.SelectAll();
                else
                    DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { txtValor, cmdAceptar, cmdCancelar });
            AcceptButton = cmdAceptar;
            CancelButton = cmdCancelar;
        }

        public string ValorDigitado
        {
            get { return txtValor.Text.Trim(); }
        }
    }
}
