/*
 * Masked text box that shows _Descripcion in gray as placeholder text while empty. Leave and
 * VisibleChanged put the placeholder back when Text is empty. Enter clears it when Text still
 * equals the placeholder. Click moves the caret to the start of the text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Reportes_ElvaNex.Controles
{
    public class usrMaskedText : System.Windows.Forms.MaskedTextBox
    {
        private String descripcion;
        private Boolean validar;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public usrMaskedText()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        //Control de usuario 
        public String _Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }
        public bool _Validar
        {
            get { return validar; }
            set { validar = value; }
        }

        /// <summary>
        /// Runs on Leave; an emptied box gets the placeholder back in gray.
        /// </summary>
        private void Dejar(object sender, EventArgs e)
        {
            if (Text == "")
            {
                Text = _Descripcion;
                ForeColor = Color.Gray;
            }
            BackColor = Color.White;
        }

        /// <summary>
        /// Runs on Enter; it clears the text only if it equals the placeholder. Typed text that
        /// equals _Descripcion is also cleared.
        /// </summary>
        private void enter(object sender, EventArgs e)
        {
            if (Text == descripcion)
            {
                Text = "";
                ForeColor = Color.Black;
            }
            BackColor = Color.White;
        }

        /// <summary>
        /// Runs on Click; it puts the caret at position 0 so input begins at the mask's start.
        /// </summary>
        private void click(object sender, EventArgs e)
        {
            SelectionStart = 0;
        }

        /// <summary>
        /// Runs on VisibleChanged, so a box shown empty gets its placeholder without needing focus
        /// first.
        /// </summary>
        private void Cambio(object sender, EventArgs e)
        {
            if (Text == "")
            {
                Text = _Descripcion;
                ForeColor = Color.Gray;
            }
            BackColor = Color.White;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container only on explicit disposal, then lets the base
            // class clean up.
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
            
            this.Leave += new System.EventHandler(this.Dejar);
            this.Enter += new System.EventHandler(this.enter);
            this.Click += new System.EventHandler(this.click);
            this.VisibleChanged += new System.EventHandler(this.Cambio);
        }
        #endregion
    }
}
