/*
 * Builds a small fixed-size wait dialog with no title-bar buttons, showing a centered message
 * above an endlessly animated progress bar.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Galnelin.Core.Compras_Dashboard.Componentes
{
    /// <summary>The wait window that the product list shows while the order analysis runs.</summary>
    public class frmEspera : Form
    {
        public frmEspera()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            // Without the control box the user cannot close the window, so the code that shows it
            // must also close it.
            ControlBox = false;
            ClientSize = new Size(260, 70);
            Text = "Espere por favor";
            // Marquee style animates continuously, so no progress value needs to be reported.
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Bottom, Height = 18 });
            Controls.Add(new Label { Text = "Analizando el pedido…", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
