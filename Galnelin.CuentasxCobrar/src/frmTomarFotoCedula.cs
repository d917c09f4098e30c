/*
 * Lets the user pick an image file as the ID card photo, shows it zoomed, and enables Aceptar only
 * once an image is loaded. When esDesenrolar is set and the owner is a frmInformacionContacto,
 * accepting writes the bitmap and a storage path onto that owner before closing with OK. The
 * caller must set esDesenrolar and show the form with that owner for the hand-off to happen.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.CuentasxCobrar
{
    /// <summary>
    /// Takes the photo of a customer's ID card. The camera is a device that is not here: the photo
    /// is an image file that the user picks. On unenrolment it hands the photo to its owner, with
    /// the address where the storage will keep it (appSettings "AlmacenamientoUrl", bucket
    /// "desenrolamiento").
    /// </summary>
    public partial class frmTomarFotoCedula : Form
    {
        private PgSqlConnection psConnection;
        private string sSucursal;
        private string sIdentificacion;
        /// <summary>
        /// Set by the caller before the form is shown; it is read only when Aceptar is clicked.
        /// </summary>
        public bool esDesenrolar;

        public frmTomarFotoCedula(PgSqlConnection pConnection, string pSucursal, string pIdentificacion)
        {
            InitializeComponent();
            psConnection = pConnection;
            sSucursal = pSucursal;
            sIdentificacion = pIdentificacion;
            Text = "Foto de la identidad " + pIdentificacion;
        }

        private void cmdTomarFoto_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog { Filter = "Imágenes|*.jpg;*.jpeg;*.png;*.bmp" })
            {
                // Cancelling the dialog keeps the image already shown, if any.
                if (ofd.ShowDialog(this) == DialogResult.OK)
                    picFoto.Image = new Bitmap(ofd.FileName);
            }
            // Runs after every dialog, so Aceptar stays disabled until some image has been loaded.
            cmdAceptar.Enabled = picFoto.Image != null;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // Both conditions must hold; otherwise the form still closes with OK but hands nothing
            // to the owner.
            if (esDesenrolar && Owner is frmInformacionContacto contacto)
            {
                contacto.fotoIdentidad = (Bitmap)picFoto.Image;
                // Nothing is inserted between the configured base and the folder name, so the base
                // must end with its own separator; an identification of " 0801 " gives "0801_"
                // followed by the 14-digit timestamp and ".jpg".
                contacto.rutaFoto = ConfigurationManager.AppSettings["AlmacenamientoUrl"] + "desenrolamiento/"
                    + sIdentificacion.Trim() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg";
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Aceptar starts disabled here, which the check in cmdTomarFoto_Click then keeps in step
        /// with the picture.
        /// </summary>
        private void InitializeComponent()
        {
            this.picFoto = new System.Windows.Forms.PictureBox();
            this.cmdTomarFoto = new System.Windows.Forms.Button();
            this.cmdAceptar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).BeginInit();
            this.SuspendLayout();
            this.picFoto.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picFoto.Location = new System.Drawing.Point(12, 12);
            this.picFoto.Name = "picFoto";
            this.picFoto.Size = new System.Drawing.Size(320, 200);
            this.picFoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.cmdTomarFoto.Location = new System.Drawing.Point(12, 222);
            this.cmdTomarFoto.Name = "cmdTomarFoto";
            this.cmdTomarFoto.Size = new System.Drawing.Size(120, 30);
            this.cmdTomarFoto.Text = "Tomar foto...";
            this.cmdTomarFoto.Click += new System.EventHandler(this.cmdTomarFoto_Click);
            this.cmdAceptar.Enabled = false;
            this.cmdAceptar.Location = new System.Drawing.Point(237, 222);
            this.cmdAceptar.Name = "cmdAceptar";
            this.cmdAceptar.Size = new System.Drawing.Size(95, 30);
            this.cmdAceptar.Text = "Aceptar";
            this.cmdAceptar.Click += new System.EventHandler(this.cmdAceptar_Click);
            this.ClientSize = new System.Drawing.Size(344, 264);
            this.Controls.Add(this.picFoto);
            this.Controls.Add(this.cmdTomarFoto);
            this.Controls.Add(this.cmdAceptar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmTomarFotoCedula";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.picFoto)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picFoto;
        private System.Windows.Forms.Button cmdTomarFoto;
        private System.Windows.Forms.Button cmdAceptar;
    }
}
