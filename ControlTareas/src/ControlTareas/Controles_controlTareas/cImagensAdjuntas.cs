using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ControlTareas.Controles_controlTareas
{
    /// <summary>An image attached to a comment before it is posted: a preview of the file with its name.</summary>
    public class cImagensAdjuntas : UserControl
    {
        public FileInfo informacionImagen { get; set; }

        public cImagensAdjuntas(FileInfo informacionImagen)
        {
            this.informacionImagen = informacionImagen;
            Size = new Size(70, 70);
            PictureBox pbImagen = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            using (Image imagen = Image.FromFile(informacionImagen.FullName))
            {
                pbImagen.Image = new Bitmap(imagen, new Size(64, 50));
            }
            Controls.Add(pbImagen);
            Controls.Add(new Label { Dock = DockStyle.Bottom, Height = 15, Text = informacionImagen.Name });
        }
    }
}
