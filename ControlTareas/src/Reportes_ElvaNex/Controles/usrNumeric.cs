using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Reportes_ElvaNex.Controles
{
    /// <summary>
    /// NumericUpDown that always shows at least two digits.
    /// </summary>
    public class usrNumeric : System.Windows.Forms.NumericUpDown
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public usrNumeric()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void UpdateEditText()
        {
            // Replaces the default formatting: 7 shows as "07", 123 as "123" and -3 as "-03".
            // DecimalPlaces is not applied.
            this.Text = this.Value.ToString("00");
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
