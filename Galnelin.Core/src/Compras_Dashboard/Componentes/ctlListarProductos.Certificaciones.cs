/*
 * Records a pass or fail audit of the selected certification through a PostgreSQL function, then
 * reloads the reported certifications into dtListadoProductos. Each method makes sure Pro_Conexion
 * is open but runs its query on a separate connection built from that connection's string and
 * password. After a successful audit it notifies OnSeleccionProducto, then reloads the list, which
 * raises OnCargaDatos when rows come back.
 */
using Galnelin.Core.Users_Login;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;
using Galnelin.Core.Compras_Dashboard.DataSet;

namespace Galnelin.Core.Compras_Dashboard.Componentes {
    public partial class ctlListarProductos : UserControl {
        /// <summary>
        /// optBuenaMala goes unchanged into p_resultado; this method places no range check on it.
        /// </summary>
        private void AuditarCertificacionSeleccionada(int optBuenaMala) {
            if (Pro_Conexion.State != ConnectionState.Open) {
                Pro_Conexion.Open();
            }
            // The query runs on this second connection; Pro_Conexion is only opened, not queried.
            var conRecupera = new PgSqlConnection(Pro_Conexion.ConnectionString) {
                Password = Pro_Conexion.Password
            };
            conRecupera.Open();
            var arg = new PgSqlCommand(
                " SELECT * FROM lista_precios.cert_auditar_certificaciones_v2( " +
                " :p_id, :p_empleado,  :p_resultado, :p_id_reporte)", conRecupera);

            arg.Parameters.Add("p_id", PgSqlType.Int).Value = Pro_NivelCertificacion_Seleccionada;
            arg.Parameters.Add("p_empleado", PgSqlType.VarChar).Value = Pro_Usuario.CodigoEmpleado;
            arg.Parameters.Add("p_resultado", PgSqlType.Int).Value = optBuenaMala;
            arg.Parameters.Add("p_id_reporte", PgSqlType.Int).Value = Pro_idReporte_Seleccionado;
            PgSqlDataReader reader = arg.ExecuteReader();

            // Only the first row is read. Any returned row counts as success, and its first column
            // is shown as the message.
            if (reader.Read()) {
                MessageBox.Show(reader.GetString(0), "Mensaje",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Listeners get the grid's active row before the reload clears and refills the
                // table.
                OnSeleccionProducto?.Invoke(grdListadoProductos1.ActiveRow, Pro_clickEvent_seleccionado);
                // The reload opens its own connection, so the reader still open here does not
                // block it.
                VolverCargarListaCertificacionesReportadas();
                Pro_idCertificacion_Seleccionada = 0;
            } else {
                MessageBox.Show("Error al intentar repotar el nivel de certificación.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            reader.Close();
            conRecupera.Close();
            conRecupera.Dispose();
            conRecupera = null;
        }
        private void VolverCargarListaCertificacionesReportadas() {
            if (Pro_Conexion.State != ConnectionState.Open) {
                Pro_Conexion.Open();
            }
            var conRecupera = new PgSqlConnection(Pro_Conexion.ConnectionString) {
                Password = Pro_Conexion.Password
            };
            conRecupera.Open();
            // Errors from the query or the event handlers are swallowed and the connection is
            // still closed. A failure while opening either connection happens before the try and
            // propagates.
            try {
                // Clearing first leaves only this query's rows; if Fill throws, the table stays
                // empty.
                dsAnalizadorPedido1.dtListadoProductos.Clear();
                var da = new PgSqlDataAdapter(new PgSqlCommand("SELECT * " +
                                    "FROM lista_precios.ft_obtener_lista_certificaciones_reportadas();", conRecupera));
                da.Fill(dsAnalizadorPedido1.dtListadoProductos);
                // The empty check counts the grid's rows, not the table's, so it relies on the
                // grid showing the table just filled.
                if (grdListadoProductos1.Rows.Count < 1) {
                    MessageBox.Show("¡No hay niveles de certificación reportados pendientes de revisar!",
                        "Mensaje", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                } else {
                    OnCargaDatos?.Invoke(null, null);
                }
            } catch {
                //ignored
            }
            conRecupera.Close();
            conRecupera.Dispose();
            conRecupera = null;
        }
    }
}
