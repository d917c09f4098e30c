/*
 * Wraps MessageBox.Show so the boxes share one title and fixed buttons. The one-way methods show
 * only OK and return nothing, while Question and Show return the DialogResult that the caller
 * branches on.
 */
using System;
using System.Windows.Forms;

namespace Core.Clases.CajaDialogo
{
    /// <summary>
    /// The application's message boxes: each one shows its text under the GALNELIN title with the
    /// icon its name gives.
    /// </summary>
    public static class CajaDialogo
    {
        /// <summary>
        /// Only OKCancelar changes the buttons in Show; both OK and BotonAceptar give a single OK
        /// button.
        /// </summary>
        public enum BotonesDialogo
        {
            OK,
            OKCancelar,
            BotonAceptar
        }

        private const string Titulo = "GALNELIN";

        public static void Error(string mensaje)
        {
            MessageBox.Show(mensaje, Titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void Error(string mensaje, Exception ex)
        {
            // Appends the exception's message on a new line; a null ex throws before any box
            // shows.
            Error(mensaje + "\n" + ex.Message);
        }

        public static void Warning(string mensaje)
        {
            MessageBox.Show(mensaje, Titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void Information(string mensaje)
        {
            MessageBox.Show(mensaje, Titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void Exclamation(string mensaje)
        {
            MessageBox.Show(mensaje, Titulo, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static void Asterisk(string mensaje)
        {
            MessageBox.Show(mensaje, Titulo, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>Asks Yes or No; the answer is DialogResult.Yes or DialogResult.No.</summary>
        public static DialogResult Question(string mensaje)
        {
            return MessageBox.Show(mensaje, Titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Unlike the other methods, this one takes its title from the caller instead of Titulo,
        /// and it always uses the Information icon; owner ties the box to that window.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string titulo, string mensaje, BotonesDialogo botones)
        {
            return MessageBox.Show(owner, mensaje, titulo,
                botones == BotonesDialogo.OKCancelar ? MessageBoxButtons.OKCancel : MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
    }
}
