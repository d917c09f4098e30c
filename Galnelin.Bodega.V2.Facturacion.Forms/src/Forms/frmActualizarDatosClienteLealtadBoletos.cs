/*
 * Opens a fixed-size dialog filled with a loyalty customer's stored name, identification number,
 * RTN, phone and e-mail, and lets them be edited. On Guardar it writes the trimmed values back to
 * the same ClienteLealtad object loaded in the constructor and saves them with ActualizarDatos.
 * Cancelar or Escape closes it with Cancel and leaves the object unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>Updates a loyalty customer's name, identification and contact data (the raffle tickets are made out with them).</summary>
    public class frmActualizarDatosClienteLealtadBoletos : Form
    {
        private readonly ClienteLealtad cliente;
        private readonly TextBox txtNombre = new TextBox(), txtCedula = new TextBox(), txtRtn = new TextBox(), txtTelefono = new TextBox(), txtCorreo = new TextBox();

        public frmActualizarDatosClienteLealtadBoletos(int pClienteId, ref PgSqlConnection pConnection)
        {
            Text = "Datos del cliente";
            ClientSize = new Size(400, 200);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            cliente = new ClienteLealtad(pConnection);
            cliente.RecuperarRegistro(pClienteId);
            Campo("Nombre", txtNombre, cliente.Nombre, 0);
            Campo("Cédula", txtCedula, cliente.Cedula, 1);
            Campo("RTN", txtRtn, cliente.RTN_Cliente, 2);
            Campo("Teléfono", txtTelefono, cliente.Telefono, 3);
            Campo("Correo", txtCorreo, cliente.Correo, 4);
            Button cmdGuardar = new Button { Text = "Guardar", Location = new Point(200, 162), Width = 90 };
            Button cmdCancelar = new Button { Text = "Cancelar", Location = new Point(296, 162), Width = 90, DialogResult = DialogResult.Cancel };
            cmdGuardar.Click += cmdGuardar_Click;
            Controls.Add(cmdGuardar);
            Controls.Add(cmdCancelar);
            CancelButton = cmdCancelar;
        }

        /// <summary>
        /// Places a label and its text box on row fila, 29 pixels apart. Row 4 puts the label at y
        /// 131 and the box at y 128, just above the buttons at y 162.
        /// </summary>
        private void Campo(string titulo, TextBox caja, string valor, int fila)
        {
            Controls.Add(new Label { Text = titulo, Location = new Point(12, 15 + fila * 29), AutoSize = true });
            caja.Location = new Point(90, 12 + fila * 29);
            caja.Width = 296;
            caja.Text = valor;
            Controls.Add(caja);
        }

        /// <summary>
        /// Trims each box before storing it, so spaces around a value are not saved. DialogResult
        /// is set only after ActualizarDatos returns, so if that call throws, the dialog stays open
        /// with the text as typed.
        /// </summary>
        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            cliente.Nombre = txtNombre.Text.Trim();
            cliente.Cedula = txtCedula.Text.Trim();
            cliente.RTN_Cliente = txtRtn.Text.Trim();
            cliente.Telefono = txtTelefono.Text.Trim();
            cliente.Correo = txtCorreo.Text.Trim();
            cliente.ActualizarDatos();
            DialogResult = DialogResult.OK;
        }
    }
}
