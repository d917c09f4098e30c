using System;
using System.Windows.Forms;

namespace Galnelin.Bodega
{
    /// <summary>The system's alerts: message boxes under the GALNELIN title with the icon their name gives.</summary>
    public static class AlertasSistema
    {
        private const string Titulo = "GALNELIN";

        public static void Error(string mensaje)
        {
            MessageBox.Show(mensaje, Titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Fatal(string mensaje)
        {
            MessageBox.Show(mensaje, Titulo, MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public static void Warning(string mensaje)
        {
            MessageBox.Show(mensaje, Titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Exclamation(string mensaje)
        {
            MessageBox.Show(mensaje, Titulo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>Asks Yes or No; the answer is DialogResult.Yes or DialogResult.No.</summary>
        public static DialogResult Question(string mensaje)
        {
            return MessageBox.Show(mensaje, Titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
