/*
 * Shows the images attached to one item. The constructor loads them as thumbnail controls into a
 * strip, records each one's file path in urls in the same order, and fills the project and task
 * captions. Clicking a thumbnail shows that file and stores its position in puntero. The left and
 * right labels then move puntero through urls, loading each image from disk and showing its file
 * name.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Devart.Data.PostgreSql;


namespace ControlTareas
{
    public partial class frmVisorImagenes : Form
    {
        PgSqlConnection PsConnection;
        ArrayList listImagenes = new ArrayList();
        ControlTareas.Clases.imagenes_control_tareas classImagenes;
        ArrayList titulos;
        ArrayList urls = new ArrayList();
        string urlSelect;
        ControlTareas.Clases.comentarios cometario; 
        /// <summary>
        /// Position in urls of the image on display; it is 0 until a thumbnail is clicked.
        /// </summary>
        int puntero;


        

        public frmVisorImagenes(PgSqlConnection pscConnection, ControlTareas.Clases.tipos_imagenes tipo, int idAdjunto)
        {
            InitializeComponent();
            PsConnection = pscConnection;
            cometario = new ControlTareas.Clases.comentarios(PsConnection);
            classImagenes = new ControlTareas.Clases.imagenes_control_tareas(PsConnection);
            listImagenes = classImagenes.lista_imagenes(idAdjunto, tipo);
            // carga_cinta iterates listImagenes, so it must run after the list is loaded.
            carga_cinta();
            titulos = cometario.proyecto_tarea_comentario(idAdjunto, tipo);
            // titulos needs at least two entries: index 0 is shown as the project, index 1 as the
            // task.
            lbProyecto.Text = "Proyecto: " + titulos[0].ToString();
            lbTarea.Text = "Tarea: " + titulos[1].ToString();
        }

        private void carga_cinta()
        {
            foreach (ControlTareas.Controles_controlTareas.cImagenesCinta imagen in listImagenes)
            {
                // Each thumbnail's imagenSeleccionada event goes to ClicEnImagen; urls is appended
                // in the same order as listImagenes.
                imagen.imagenSeleccionada += new EventHandler(ClicEnImagen);
                uPanelCintaImagenes.Controls.Add(imagen);
                urls.Add(imagen.url);
            }
        }

        private void ClicEnImagen(object sender, EventArgs e)
        {
            ControlTareas.Controles_controlTareas.cImagenesCinta imagen = new ControlTareas.Controles_controlTareas.cImagenesCinta();
            imagen = (ControlTareas.Controles_controlTareas.cImagenesCinta)sender;
            ultraPictureBox1.Image = Image.FromFile(imagen.url);
            lbNombreImagen.Text = imagen.nombre;
            // IndexOf on listImagenes gives the matching position in urls because carga_cinta
            // filled both in one loop.
            puntero = listImagenes.IndexOf(imagen);
        }

        private void lbLeft_Click(object sender, EventArgs e)
        {
            // Any load or index failure is caught and discarded, leaving the current image shown.
            try
            {

            puntero--;
            // An index below 0, or at or past the last entry, is reset to 0; with 4 urls, stepping
            // from 1 gives 0 and shows urls[0].
            if (puntero <0 || puntero >= urls.Count-1)
            { puntero = 0;
                ultraPictureBox1.Image = Image.FromFile(urls[puntero].ToString());
                FileInfo nombre = new FileInfo(urls[puntero].ToString());
                lbNombreImagen.Text = nombre.Name; 
            } 
            else
            {
                ultraPictureBox1.Image = Image.FromFile(urls[puntero].ToString());
                FileInfo nombre = new FileInfo(urls[puntero].ToString());
                lbNombreImagen.Text = nombre.Name;


               
            }
        }
            catch (Exception)
            {
            }
        }

        private void lbRight_Click(object sender, EventArgs e)
        {
            try
            {
                puntero++;
                // With 4 urls, stepping from 2 gives 3, which meets Count-1 and is kept at 3, the
                // last entry; an empty list makes urls[-1] throw, and the catch discards it.
                if (puntero <0 || puntero >= urls.Count-1)
                {
                    puntero =urls.Count-1;
                    ultraPictureBox1.Image = Image.FromFile(urls[puntero].ToString());
                    FileInfo nombre = new FileInfo(urls[puntero].ToString());
                    lbNombreImagen.Text = nombre.Name;
                } 
                else
                {
                    ultraPictureBox1.Image = Image.FromFile(urls[puntero].ToString());
                    FileInfo nombre = new FileInfo(urls[puntero].ToString());
                    lbNombreImagen.Text = nombre.Name;



                }
            }
            catch (Exception)
            {   
            }
           
        }
    }
}
