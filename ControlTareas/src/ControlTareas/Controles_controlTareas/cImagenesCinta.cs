using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ControlTareas.Controles_controlTareas
{
    /// <summary>
    /// A thumbnail in the image viewer's strip: shows the image at url with its name under it, and raises
    /// imagenSeleccionada (the thumbnail as sender) when clicked.
    /// </summary>
    public class cImagenesCinta : UserControl
    {
        private PictureBox pbImagen = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private Label lbNombre = new Label { Dock = DockStyle.Bottom, Height = 15, TextAlign = ContentAlignment.MiddleCenter };

        public string url { get; set; }
        public string nombre { get; set; }
        public event EventHandler imagenSeleccionada;

        public cImagenesCinta()
        {
            Size = new Size(70, 70);
            Controls.Add(pbImagen);
            Controls.Add(lbNombre);
            pbImagen.Click += (s, e) => imagenSeleccionada?.Invoke(this, EventArgs.Empty);
            lbNombre.Click += (s, e) => imagenSeleccionada?.Invoke(this, EventArgs.Empty);
        }

        public cImagenesCinta(string url, string nombre) : this()
        {
            this.url = url;
            this.nombre = nombre;
            lbNombre.Text = nombre;
            // A file that is gone leaves the thumbnail empty; its name still shows.
            if (File.Exists(url))
            {
                using (Image imagen = Image.FromFile(url))
                {
                    pbImagen.Image = new Bitmap(imagen, new Size(64, 50));
                }
            }
        }
    }
}
