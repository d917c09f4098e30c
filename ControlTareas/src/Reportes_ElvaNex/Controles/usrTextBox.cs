using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Reportes_ElvaNex.Controles
{
    /// <summary>
    /// Text box that shows _Descripcion in grey as a hint while empty, and turns khaki while it has
    /// focus.
    /// </summary>
    public class usrTextBox : System.Windows.Forms.TextBox
    {
        private String descripcion;
        private Boolean validar;
        private Boolean validarLenght;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public usrTextBox()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        //Control de usuario para descripcion
        public String _Descripcion
        {
            get { return descripcion; }
            set { descripcion = value; }
        }

        //Control de usuario para valida
        public bool _Validar
        {
            get { return validar; }
            set { validar = value; }
        }

        //Controld e usuario para vlaidar la cantidad de datos
        public bool _validarlength
        {
            get { return validarLenght; }
            set { validarLenght = value; }
        }

        private void controlSinUsar(object sender, EventArgs e) 
        {           
            // The hint is stored in Text. Callers must compare Text with _Descripcion to tell
            // whether the user entered anything.
            if (Text == "")
            {
                Text = descripcion;
                ForeColor = Color.Gray;
                
            }   

            BackColor = Color.White; 
        }

        private void enter(object sender, EventArgs e)
        {           
            // Only the exact hint is cleared. A typed value equal to the hint is also emptied when
            // the box is entered again.
            if (Text == descripcion)
            {
                Text = "";
                ForeColor = Color.Black;                
            }       
  
            // Khaki marks the focused box. Leaving the box sets it back to white.
            BackColor = Color.Khaki;
        }

        private void cambioVisible(object sender, EventArgs e)
        {
            // Runs on VisibleChanged so the hint shows before the box is first focused.
            if (Text == "")
            {
                Text = descripcion;
                ForeColor = Color.Gray;

            }

            BackColor = Color.White;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.Leave += new System.EventHandler(this.controlSinUsar);
            this.Enter += new System.EventHandler(this.enter);
            this.VisibleChanged += new System.EventHandler(this.cambioVisible);
        }
        #endregion
    }
}
