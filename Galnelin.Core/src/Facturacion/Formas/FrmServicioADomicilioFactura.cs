/*
 * Records a home delivery for an invoice. The caller first sets up the dialog with
 * ConstruirControl, and the user then types an address and a phone. Enviar inserts them into
 * public.servicio_domicilio and sets the invoice's id_forma_entrega in public.facturas to 3. The
 * connection, branch, employee and invoice number live in fields between the set-up call and the
 * click, so ConstruirControl has to come before the dialog is shown. No closes the dialog with
 * Cancel and writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Devart.Data.PostgreSql;

namespace Galnelin.Core.AdministracionRuteros
{
    /// <summary>Offers to deliver an expert customer's invoice at home: the address and phone make a delivery for the route drivers.</summary>
    public class FrmServicioADomicilioFactura : Form
    {
        private PgSqlConnection pscConnection;
        private string sSucursal;
        private string sCodigoEmpleado;
        private string sNumeroFactura;
        /// <summary>
        /// Multi-line and 60 px tall so an address may run over several lines; public so the caller
        /// can prefill or read it.
        /// </summary>
        public TextBox txtDireccion = new TextBox { Location = new Point(90, 12), Size = new Size(320, 60), Multiline = true };
        public TextBox txtTelefono = new TextBox { Location = new Point(90, 80), Width = 140 };

        public FrmServicioADomicilioFactura()
        {
            Text = "Servicio a domicilio";
            ClientSize = new Size(424, 146);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Dirección", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Teléfono", Location = new Point(12, 83), AutoSize = true });
            Button cmdAceptar = new Button { Text = "Enviar", Location = new Point(224, 112), Width = 90 };
            Button cmdCancelar = new Button { Text = "No", Location = new Point(320, 112), Width = 90, DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            Controls.AddRange(new Control[] { txtDireccion, txtTelefono, cmdAceptar, cmdCancelar });
            CancelButton = cmdCancelar;
        }

        /// <summary>
        /// Stores what the click handler needs and appends the invoice number to the title, e.g.
        /// "Servicio a domicilio - factura 1050".
        /// </summary>
        public void ConstruirControl(PgSqlConnection pConnection, string pSucursal, string pCodigoEmpleado, string pNumeroFactura)
        {
            pscConnection = pConnection;
            sSucursal = pSucursal;
            sCodigoEmpleado = pCodigoEmpleado;
            sNumeroFactura = pNumeroFactura;
            Text += " - factura " + pNumeroFactura;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // An address that is empty or only spaces makes the click do nothing: the dialog stays
            // open and nothing is written.
            if (txtDireccion.Text.Trim() == "")
                return;
            // One command runs both statements; :numero is bound once and serves both the insert
            // and the update's where clause.
            PgSqlCommand cmd = new PgSqlCommand(@"insert into public.servicio_domicilio (numerofactura, sucursal, direccion, telefono, codigoempleado)
                                                  values (:numero, :sucursal, :direccion, :telefono, :empleado);
                                                  update public.facturas set id_forma_entrega = 3 where numerofactura = :numero", pscConnection);
            cmd.Parameters.Add("numero", PgSqlType.VarChar).Value = sNumeroFactura;
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = sSucursal;
            // Address and phone are saved trimmed; the phone may be empty.
            cmd.Parameters.Add("direccion", PgSqlType.Text).Value = txtDireccion.Text.Trim();
            cmd.Parameters.Add("telefono", PgSqlType.VarChar).Value = txtTelefono.Text.Trim();
            cmd.Parameters.Add("empleado", PgSqlType.VarChar).Value = sCodigoEmpleado;
            cmd.ExecuteNonQuery();
            // Reached only after ExecuteNonQuery returns, so the dialog closes with OK only once
            // the command has run.
            DialogResult = DialogResult.OK;
        }
    }
}
