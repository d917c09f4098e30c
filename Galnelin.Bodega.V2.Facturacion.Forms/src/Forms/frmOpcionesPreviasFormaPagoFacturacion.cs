/*
 * Shows four payment buttons and closes with OK as soon as one is clicked, leaving its payment
 * type in FormaPagoSeleccionado. Closing the window any other way leaves that field at the enum's
 * default value.
 */
using System.Drawing;
using System.Windows.Forms;
using Galnelin.Core;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>Asks how the customer will pay a counter sale, before it is confirmed.</summary>
    public class frmOpcionesPreviasFormaPagoFacturacion : Form
    {
        public Tools.TiposPago FormaPagoSeleccionado;

        public frmOpcionesPreviasFormaPagoFacturacion()
        {
            Text = "Forma de pago";
            ClientSize = new Size(260, 176);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Opcion("Efectivo", Tools.TiposPago.Efectivo, 0);
            Opcion("Monedero electrónico / débito", Tools.TiposPago.MonederoElectronico, 1);
            Opcion("Tarjeta de crédito", Tools.TiposPago.TarjetaExterna, 2);
            Opcion("Extra financiamiento", Tools.TiposPago.ExtraFinanciamiento, 3);
        }

        private void Opcion(string texto, Tools.TiposPago forma, int fila)
        {
            Button boton = new Button { Text = texto, Location = new Point(20, 12 + fila * 40), Size = new Size(220, 32) };
            // Each call has its own forma parameter, so each button's lambda keeps the type it was
            // made with. Row 3 starts at y 132 and ends at 164, inside the 176-pixel client area.
            boton.Click += (s, e) =>
            {
                FormaPagoSeleccionado = forma;
                DialogResult = DialogResult.OK;
            };
            Controls.Add(boton);
        }
    }
}
