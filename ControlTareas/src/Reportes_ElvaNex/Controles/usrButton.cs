/*
 * Flat-styled button with a gray border and light colors for hover and press. On each mouse hover
 * it shows its _txtAyuda text in a tooltip. It also holds two images that private handlers can
 * copy into BackgroundImage.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Reportes_ElvaNex.Controles
{
    public class usrButton : System.Windows.Forms.Button
    {
        private Image imgArriba;
        private Image imgAbajo;
        private String textoAyuda;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created in InitializeComponent inside components, so disposing components also disposes
        /// it.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;

        public usrButton()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The border and mouse colors only take effect because FlatStyle is set to Flat below.
            this.FlatAppearance.BorderSize = 1;
            this.FlatAppearance.BorderColor = Color.Gray;
            this.FlatAppearance.MouseDownBackColor = Color.Aquamarine;
            this.FlatAppearance.MouseOverBackColor = Color.Azure;
            this.FlatStyle = FlatStyle.Flat;

            // Starts with one space instead of the designer's default text.
            this.Text = " ";
        }


        public Image _imagArriba
        {
            get { return imgArriba; }
            set { imgArriba = value; }
        }
        public Image _imaAbajo
        {
            get { return imgAbajo; }
            set { imgAbajo = value; }
        }
        public String _txtAyuda
        {
            get { return textoAyuda; }
            set { textoAyuda = value; }
        }
        /// <summary>
        /// Matches the EventHandler signature so it can be attached to any event; it swaps in the
        /// _imaAbajo image.
        /// </summary>
        private void imgAbajoF(object Sender, EventArgs e)
        {
            BackgroundImage = _imaAbajo;
        }

        private void imgArribaF(object sender, EventArgs e)
        {
            BackgroundImage = _imagArriba;
        }

        /// <summary>
        /// Attached to MouseHover; it re-sets the tooltip on every hover, so a changed _txtAyuda
        /// shows the next time the mouse hovers.
        /// </summary>
        private void ayuda(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(this, _txtAyuda);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal does it release components and the tooltip in it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 200;
            this.MouseHover += new System.EventHandler(this.ayuda);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
