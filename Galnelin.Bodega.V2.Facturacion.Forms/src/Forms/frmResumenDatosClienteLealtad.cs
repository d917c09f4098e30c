/*
 * Builds a read-only summary of a loyalty customer from the values already on the ClienteLealtad
 * object, plus one query that counts and totals the customer's invoices at the branch this year.
 * The results are laid out as six pairs of a bold title label and a value label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Core.Lealtad.Clases;
using Devart.Data.PostgreSql;

namespace SistemaLealtad
{
    /// <summary>A loyalty customer at a glance: card, identification, discount and what they bought this year at the branch.</summary>
    public class frmResumenDatosClienteLealtad : Form
    {
        public frmResumenDatosClienteLealtad(PgSqlConnection pConnection, ClienteLealtad pCliente, string pSucursal)
        {
            Text = "Cliente " + pCliente.TipoCliente.ToString().ToUpper();
            ClientSize = new Size(360, 190);
            // Counts invoices that are not annulled, were issued in the server's current calendar
            // year, and name the customer as either the exclusive or the expert customer. coalesce
            // turns the sum of no rows into 0, and an aggregate with no group by always returns
            // one row, so the single Read finds data.
            PgSqlCommand cmd = new PgSqlCommand(@"select count(*), coalesce(sum(total), 0) from public.facturas
                                                  where sucursal = :sucursal and not anulada and date_part('year', fechaemision) = date_part('year', now())
                                                    and :cliente in (cliente_exclusivo_id, cliente_experto_id)", pConnection);
            cmd.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            cmd.Parameters.Add("cliente", PgSqlType.Int).Value = pCliente.ClienteID;
            PgSqlDataReader dr = cmd.ExecuteReader();
            dr.Read();
            // For example, 3 invoices totalling 1234.5 show as "3 facturas por 1,234.50", with
            // separators that follow the current culture.
            string compras = dr.GetInt32(0) + " facturas por " + dr.GetDecimal(1).ToString("N2");
            dr.Close();
            string[,] datos =
            {
                { "Nombre", pCliente.Nombre }, { "Tarjeta", pCliente.NumeroTarjeta }, { "Cédula", pCliente.Cedula },
                { "RTN", pCliente.RTN_Cliente }, { "Descuento", pCliente.PorcentajeDescuento.ToString("N2") + " %" },
                { "Compras del año", compras }
            };
            for (int i = 0; i < datos.GetLength(0); i++)
            {
                Controls.Add(new Label { Text = datos[i, 0], Location = new Point(12, 12 + i * 28), AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                Controls.Add(new Label { Text = datos[i, 1], Location = new Point(130, 12 + i * 28), Size = new Size(220, 20) });
            }
        }
    }
}
