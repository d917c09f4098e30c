/*
 * Shows four amounts, passed in as objects, in a fixed dialog that has only a close button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Core.Factura_y_Devoluciones.Forms
{
    /// <summary>The totals of the sale as they are computed, before rounding: subtotal, discount, tax and total.</summary>
    public class frmDatosReales : Form
    {
        public frmDatosReales(object pSubTotal, object pDescuento, object pImpuesto, object pTotal)
        {
            Text = "Datos reales";
            ClientSize = new Size(300, 176);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // The two arrays are read by the same index, so the first value is titled Subtotal and
            // the rest follow in order.
            object[] valores = { pSubTotal, pDescuento, pImpuesto, pTotal };
            string[] titulos = { "Subtotal", "Descuento", "Impuesto", "Total" };
            // Rows are 28 px apart: the first at y 12, the last at 96.
            for (int i = 0; i < 4; i++)
            {
                Controls.Add(new Label { Text = titulos[i], Location = new Point(12, 12 + i * 28), AutoSize = true });
                // Each value goes through Convert.ToDecimal and is shown with six decimals, e.g.
                // 12.5 becomes 12.500000 in the current culture's format. A null shows as 0, and a
                // non-numeric value throws. The label is named lbl plus its title, e.g. lblTotal.
                Controls.Add(new Label
                {
                    Name = "lbl" + titulos[i], Text = Convert.ToDecimal(valores[i]).ToString("N6"), Location = new Point(110, 12 + i * 28),
                    Size = new Size(170, 20), TextAlign = ContentAlignment.TopRight
                });
            }
            Button cmdCerrar = new Button { Text = "Cerrar", Location = new Point(200, 140), Width = 80, DialogResult = DialogResult.Cancel };
            Controls.Add(cmdCerrar);
            CancelButton = cmdCerrar;
        }
    }
}
