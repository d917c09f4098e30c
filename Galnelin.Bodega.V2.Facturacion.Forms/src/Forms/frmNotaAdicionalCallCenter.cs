using System.Drawing;
using System.Windows.Forms;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>Shows the note that the call centre left on a quote.</summary>
    public class frmNotaAdicionalCallCenter : Form
    {
        public frmNotaAdicionalCallCenter(string pNota)
        {
            Text = "Nota adicional del call center";
            Size = new Size(420, 260);
            Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, Text = pNota, Font = new Font(Font.FontFamily, 11f) });
        }
    }
}
