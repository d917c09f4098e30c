/*
 * Collects a customer and a seller in two public boxes that the caller reads after the dialog
 * closes. Nothing is checked here, so either may come back empty.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>Quick billing: the customer and the seller of the sale in one small window; the main button accepts.</summary>
    public class frmOpcionesFacturacionRapida : Form
    {
        public TextBox txtcli = new TextBox { Location = new Point(90, 12), Width = 220 };
        public TextBox txtven = new TextBox { Location = new Point(90, 42), Width = 100 };
        /// <summary>
        /// It is both the AcceptButton and a button with DialogResult OK, so a click or Enter in
        /// either box closes with OK; Cancelar or Escape closes with Cancel.
        /// </summary>
        public Button cmdEfectivo = new Button { Text = "Efectivo", Location = new Point(90, 76), Width = 100, DialogResult = DialogResult.OK };

        public frmOpcionesFacturacionRapida()
        {
            Text = "Facturación rápida";
            ClientSize = new Size(330, 112);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Cliente", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Vendedor", Location = new Point(12, 45), AutoSize = true });
            Button cmdCancelar = new Button { Text = "Cancelar", Location = new Point(210, 76), Width = 100, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { txtcli, txtven, cmdEfectivo, cmdCancelar });
            AcceptButton = cmdEfectivo;
            CancelButton = cmdCancelar;
        }
    }
}
