/*
 * Opens a window showing a product's photo, with its code and description in a label underneath.
 * The constructor reads the description and the stored photo location in one query and closes the
 * reader. It then either reports that there is no photo or loads the image; a load failure becomes
 * text on the label instead of an exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Infragistics.Win.Misc;

namespace Galnelin.Bodega.V2.Busqueda
{
    /// <summary>The photo of a product (public.producto_foto: a file path or URL).</summary>
    public class frmImagen : Form
    {
        private PictureBox picFoto;
        private UltraLabel lblProducto;

        public frmImagen(PgSqlConnection pConnection, string pCodigoProducto, string pSucursal)
        {
            Text = "Foto del Producto " + pCodigoProducto;
            Size = new Size(640, 520);
            StartPosition = FormStartPosition.CenterScreen;
            picFoto = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
            lblProducto = new UltraLabel { Dock = DockStyle.Bottom, Height = 24 };
            Controls.Add(picFoto);
            Controls.Add(lblProducto);

            // The left join keeps the product row when it has no photo, and coalesce turns the
            // missing location into "", which the check below reads as no photo.
            PgSqlCommand cmd = new PgSqlCommand(@"select p.descripcion, coalesce(f.ruta, '')
                                                  from public.producto p left join public.producto_foto f on f.codigoproducto = p.codigoproducto
                                                  where p.codigoproducto = :codigoproducto", pConnection);
            cmd.Parameters.Add("codigoproducto", PgSqlType.VarChar).Value = pCodigoProducto;
            string ruta = "";
            PgSqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                lblProducto.Text = pCodigoProducto + "  " + dr.GetString(0);
                ruta = dr.GetString(1);
            }
            dr.Close();

            // An unknown product also lands here, so its label shows only the no-photo note.
            if (ruta == "")
            {
                lblProducto.Text += "  (el producto no tiene foto)";
                return;
            }
            try
            {
                // PictureBox.Load accepts either a file path or a URL, and Zoom keeps the image's
                // aspect ratio inside the window.
                picFoto.Load(ruta);
            }
            catch (Exception ex)
            {
                lblProducto.Text += "  (no se pudo cargar la foto: " + ex.Message + ")";
            }
        }
    }
}
