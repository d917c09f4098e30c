/*
 * Lists the branch's work orders that still have suggested jobs not yet placed on the order, with
 * how many there are, newest first. It keeps the order number of the row the user accepts.
 */
using System.Data;
using Devart.Data.PostgreSql;

namespace Galnelin.Bodega.V2.Facturacion.Forms
{
    /// <summary>The branch's work orders that have suggested jobs not yet done, to pick one by order, plate or customer.</summary>
    public class frmBuscarVehiculoTrabajoSugerido : frmSeleccionLista
    {
        public int OrdenTrabajoID_Seleccionado;

        public frmBuscarVehiculoTrabajoSugerido(PgSqlConnection pConnection, string pSucursal)
        {
            Text = "Trabajos sugeridos";
            // The inner join with the where clause drops orders whose suggested jobs are all
            // en_ordentrabajo, and count(*) counts only the pending ones. An order with two
            // pending jobs and one done shows 2.
            PgSqlDataAdapter adapter = new PgSqlDataAdapter(@"select ot.ordentrabajoid as ""Orden"", ot.placa as ""Placa"",
                                                                     ot.nombrecliente_enfactura as ""Cliente"", ot.fecha as ""Fecha"",
                                                                     count(*) as ""Trabajos""
                                                              from taller.ordentrabajo ot join taller.trabajosugerido t on t.ordentrabajoid = ot.ordentrabajoid
                                                              where ot.sucursal = :sucursal and not t.en_ordentrabajo
                                                              group by ot.ordentrabajoid order by ot.fecha desc", pConnection);
            adapter.SelectCommand.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            DataTable ordenes = new DataTable();
            adapter.Fill(ordenes);
            Cargar(ordenes, "Orden", "Placa", "Cliente");
        }

        protected override bool Seleccionar(DataRow fila)
        {
            // Convert.ToInt32 accepts whatever numeric type the Orden column is read as. The field
            // stays 0 if the dialog is cancelled.
            OrdenTrabajoID_Seleccionado = System.Convert.ToInt32(fila["Orden"]);
            return true;
        }
    }
}
