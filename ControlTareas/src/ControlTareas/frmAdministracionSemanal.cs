/*
 * Shows a weekly snapshot of tasks for a chosen week-ending Saturday, for one user or for all
 * users. The constructor fills the shared typed dataset setusuarios1 with lookup tables and
 * preselects the current week's Saturday. Every grid and combo binds to a table in setusuarios1,
 * so each handler clears a table and refills it rather than rebinding. The history button shows
 * the snapshot grid, the worked-tasks grid and the statistics panel. The extras button swaps in
 * the pending-task grid, whose rows can be moved to a date picked in frmSeleccionarHistorial. The
 * history and extras handlers do nothing while cbSabados has no value.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ControlTareas.Reportes_Control_Tareas;
using System.Configuration;
using Infragistics.Win.UltraWinGrid;

namespace ControlTareas
{
    public partial class frmAdministracionSemanal : Form
    {
        #region PROPIEDADES
        private ArrayList tipo_reporte = new ArrayList();
        private Devart.Data.PostgreSql.PgSqlConnection psConnection { get; set; }
        private Programador programador { get; set; }
        private ControlTareas.Clases.tareas tareas { get; set; }
        private ControlTareas.Clases.historialSemanal historial { get; set; }
        /// <summary>
        /// Set to true only by the home button just before Close, so code holding this form can
        /// tell that exit apart from other closes.
        /// </summary>
        public bool esinicio { get; set; }
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// InitializeComponent must run first because it creates setusuarios1 and the combos that
        /// cargarDatos fills and reads; tareas must also exist before cargarDatos uses it.
        /// </summary>
        public frmAdministracionSemanal(Devart.Data.PostgreSql.PgSqlConnection pscConnection, Programador programador)
        {
            InitializeComponent();
            this.psConnection = pscConnection;
            this.programador = programador;

            tareas = new Clases.tareas(psConnection);
            historial = new Clases.historialSemanal(psConnection);
            cargarDatos();

            // Resets the designer's active-cell and active-row appearances on both left-hand
            // grids, so the active row is not drawn in the highlight colours.
            ugridTareas.DisplayLayout.Override.ActiveCellAppearance.Reset();
            ugridTareas.DisplayLayout.Override.ActiveRowAppearance.Reset();
            ugridTareasPendientes.DisplayLayout.Override.ActiveRowAppearance.Reset();
            ugridTareasPendientes.DisplayLayout.Override.ActiveCellAppearance.Reset();


            lbUsuario.Text = programador.sNombreCompleto;
        }
        #endregion

        #region METODOS
        /// <summary>
        /// Fills sabados and the user list before the selection loop below, because that loop walks
        /// cbSabados.Rows, which come from the sabados table.
        /// </summary>
        private void cargarDatos()
        {
            this.tareas.sabadosDelAnio().Fill(this.setusuarios1.sabados);
            this.programador.cargarGridUsuariosRegistrados(tipoListaUsuarios.ACTIVOS).Fill(this.setusuarios1.empleados_registrados_habilitados);

            // Steps forward one day at a time until Saturday is reached; for example, a Wednesday
            // moves 3 days ahead, and a Saturday stays as it is.
            DateTime finalSemana = Galnelin.Core.Tools.Now(this.psConnection);
            while (finalSemana.DayOfWeek != DayOfWeek.Saturday)
            {
                finalSemana = finalSemana.AddDays(1);
            }

            // Compares short date strings so the time of day is ignored. The loop does not stop at
            // a match, so the last matching row wins. If no row matches, cbSabados.Value stays
            // null.
            foreach (var fecha in cbSabados.Rows)
            {
                if (DateTime.Parse(fecha.Cells["date"].Value.ToString()).ToShortDateString() == finalSemana.ToShortDateString())
                {
                    cbSabados.SelectedRow = fecha;
                }
            }

            // Fills the tables behind the hidden cbProyectos and cbEstados combos, which the grids
            // use as editors to show project titles and state descriptions in place of ids.
            ControlTareas.Clases.Proyectos proyecto = new Clases.Proyectos(this.psConnection);
            proyecto.listProyectos(2).Fill(this.setusuarios1.proyectos);

            this.tareas.listaEstados().Fill(this.setusuarios1.estados);
        }
        /// <summary>
        /// Clears both tables before filling them, so rows from an earlier week or user do not
        /// remain. Unchecking the filters also resets any hidden rows.
        /// </summary>
        private void btnHistorial_Click(object sender, EventArgs e)
        {
            if (cbSabados.Value == null)
                return;
            ugridTareas.Visible = true;
            uGridTrabajadas.Visible = true;
            ugridTareasPendientes.Visible = false;
            btnSiguineteSemana.Enabled = false;
            this.setusuarios1.tareas_historial.Clear();
            this.setusuarios1.tareas_terminadas.Clear();
            chkNoplanificadas.Checked = chkPlanificadas.Checked = false;

            // Option 2 with an employee code limits the load to that user, and option 1 loads all
            // users; the same option goes to the statistics call.
            if (cbUsuarios.Value != null)
            {
                this.historial.cargaFotografia(DateTime.Parse(cbSabados.Value.ToString()).ToShortDateString(), 2, cbUsuarios.Value.ToString()).Fill(this.setusuarios1.tareas_historial);
                this.historial.cargaTrabajadas(DateTime.Parse(cbSabados.Value.ToString()).ToShortDateString(), 2, cbUsuarios.Value.ToString()).Fill(this.setusuarios1.tareas_terminadas);
                cargarPanelEstadisticas(2, cbUsuarios.Value.ToString());
            }
            else
            {
                this.historial.cargaFotografia(DateTime.Parse(cbSabados.Value.ToString()).ToShortDateString(), 1).Fill(this.setusuarios1.tareas_historial);
                this.historial.cargaTrabajadas(DateTime.Parse(cbSabados.Value.ToString()).ToShortDateString(), 1).Fill(this.setusuarios1.tareas_terminadas);
                cargarPanelEstadisticas(1);
            }
        }
        /// <summary>
        /// Takes the statistics list by position: 0 total, 1 finished, 2 unfinished, 3 extra,
        /// matching the labels it fills.
        /// </summary>
        public void cargarPanelEstadisticas(int opc, string codigoempleado = null)
        {

            // This call and the date parse sit outside the try, so their exceptions reach the
            // caller.
            ArrayList dtdatos = historial.estadisticas(DateTime.Parse(cbSabados.Value.ToString()).ToShortDateString(), opc, codigoempleado);

            try
            {
                if (dtdatos.Count != 0)
                {
                    // Zeroed first, so the bar reads 0 if the division below fails. A total of 0
                    // throws a divide-by-zero exception, which the empty catch swallows after the
                    // labels are already set.
                    pbarProgreso.Value = 0;
                    lbVTotal.Text = dtdatos[0].ToString();
                    lbVTerminados.Text = dtdatos[1].ToString();
                    lbVSinTerminar.Text = dtdatos[2].ToString();
                    lbVTareasExtras.Text = dtdatos[3].ToString();

                    // Integer percentage: 7 finished of 9 total gives 700 / 9 = 77.
                    pbarProgreso.Value = (Int32.Parse(dtdatos[1].ToString()) * 100) / Int32.Parse(dtdatos[0].ToString());

                }
            }
            catch (Exception) { }
        }
        #endregion


        private void frmAdministracionSemanal_Load(object sender, EventArgs e)
        {

        }

        private void btnClearAsignado_Click(object sender, EventArgs e)
        {
            cbUsuarios.Text = "";
            cbUsuarios.Value = null;
        }

        private void btnInicio_Click(object sender, EventArgs e)
        {
            esinicio = true;
            Close();
        }

        /// <summary>
        /// Also used as the refresh step after a reassignment. Note the argument order: the user
        /// code comes before the option, with null and 1 for all users.
        /// </summary>
        private void btnTareasExtras_Click(object sender, EventArgs e)
        {
            if (cbSabados.Value == null)
                return;
            this.setusuarios1.tareas_reasignar.Clear();
            ugridTareas.Visible = false;
            uGridTrabajadas.Visible = false;
            ugridTareasPendientes.Visible = true;
            btnSiguineteSemana.Enabled = true;
            chkPlanificadas.Checked = chkNoplanificadas.Checked = false;

            if (cbUsuarios.Value == null)
                this.historial.tareasNoFinalizadas(DateTime.Parse(cbSabados.Value.ToString()).ToShortDateString(), null, 1).Fill(this.setusuarios1.tareas_reasignar);
            else
                this.historial.tareasNoFinalizadas(DateTime.Parse(cbSabados.Value.ToString()).ToShortDateString(), cbUsuarios.Value.ToString(), 2).Fill(this.setusuarios1.tareas_reasignar);

            // Sets the unbound agregar column to false on every row, so the "True"/"False" text
            // checks in the key handler and the bulk reassign have a value to compare.
            foreach (var item in ugridTareasPendientes.Rows)
            {
                item.Cells["reasignar"].ToolTipText = "Reasignar tarea a una nueva fecha meta";
                item.Cells["agregar"].Value = false;
            }
        }

        /// <summary>
        /// Compares the column's key text. A null valor means the dialog closed without a date
        /// being chosen, so nothing is reassigned.
        /// </summary>
        private void ugridTareasPendientes_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.ToString() == "reasignar")
            {
                frmSeleccionarHistorial seleccionar = new frmSeleccionarHistorial(this.psConnection);
                seleccionar.ShowDialog();

                if (seleccionar.valor != null)
                {
                    this.historial.reasignarTarea(e.Cell.Row.Cells["tareaid"].Text, true, seleccionar.valor);
                    btnTareasExtras_Click(sender, e);//Actualizar la grilla
                }
            }
        }

        /// <summary>
        /// Opens the date dialog even when no row is marked. Only rows whose agregar text reads
        /// "True" are moved, and then the grid is reloaded.
        /// </summary>
        private void btnSiguineteSemana_Click(object sender, EventArgs e)
        {
            frmSeleccionarHistorial seleccionar = new frmSeleccionarHistorial(this.psConnection);
            seleccionar.ShowDialog();

            if (seleccionar.valor != null)
            {
                foreach (var item in ugridTareasPendientes.Rows)
                {
                    if (item.Cells["agregar"].Text == "True")
                        this.historial.reasignarTarea(item.Cells["tareaid"].Text, true, seleccionar.valor);
                }
                btnTareasExtras_Click(sender, e);
            }
        }

        /// <summary>
        /// The two checkboxes act as exclusive filters on a_essubtarea. This one shows only rows
        /// whose value is True. With neither box checked, every row is shown.
        /// </summary>
        private void chkPlanificadas_CheckedValueChanged(object sender, EventArgs e)
        {
            if (chkNoplanificadas.Checked == false && chkPlanificadas.Checked == false)
            {
                foreach (var item in this.uGridTrabajadas.Rows)
                {
                    item.Hidden = false;
                }
            }

            if (chkPlanificadas.Checked)
            {
                foreach (var item in this.uGridTrabajadas.Rows)
                {
                    item.Hidden = false;
                }

                foreach (var item in this.uGridTrabajadas.Rows)
                {
                    if (item.Cells["a_essubtarea"].Text == "False")
                        item.Hidden = true;
                }

                // Unchecking the other box fires its handler. That handler changes nothing,
                // because this box is still checked, so the filter just applied stays in place.
                chkNoplanificadas.Checked = false;
            }
        }

        /// <summary>
        /// Mirror of the planned filter: it hides rows whose a_essubtarea is True and keeps the
        /// rest.
        /// </summary>
        private void chkNoplanificadas_CheckedValueChanged(object sender, EventArgs e)
        {
            if (chkNoplanificadas.Checked == false && chkPlanificadas.Checked == false)
            {
                foreach (var item in this.uGridTrabajadas.Rows)
                {
                    item.Hidden = false;
                }
            }

            if (chkNoplanificadas.Checked)
            {
                foreach (var item in this.uGridTrabajadas.Rows)
                {
                    item.Hidden = false;
                }

                foreach (var item in this.uGridTrabajadas.Rows)
                {
                    if (item.Cells["a_essubtarea"].Text == "True")
                        item.Hidden = true;
                }

                chkPlanificadas.Checked = false;
            }
        }

        private void btnReporte_Click(object sender, EventArgs e)
        {
            ControlTareas.Reportes_Control_Tareas.rptReporteHistorialSemanalV2 reporte;

            if (cbUsuarios.Value == null)
                reporte = new rptReporteHistorialSemanalV2(this.psConnection, DateTime.Parse(cbSabados.Value.ToString()), null, tipoReporte.TODOS, cbUsuarios.Text);
            else
                reporte = new rptReporteHistorialSemanalV2(this.psConnection, DateTime.Parse(cbSabados.Value.ToString()), cbUsuarios.Value.ToString(), tipoReporte.USUARIO, cbUsuarios.Text);

            frmReporteSemana frm_reporte = new frmReporteSemana();

            // The printer name comes from the laser_printer1 app setting. Run must finish before
            // the document is handed to the viewer.
            reporte.Document.Printer.PrinterName = ConfigurationManager.AppSettings["laser_printer1"];

            reporte.Run();
            frm_reporte.viewer1.Document = reporte.Document;
            frm_reporte.Show();
        }

        /// <summary>
        /// The designer sets AllowUpdate to False on this grid, so the Space key is the toggle this
        /// code provides for the agregar box on the active row.
        /// </summary>
        private void ugridTareasPendientes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space && ugridTareasPendientes.ActiveRow != null)
            {
                if (ugridTareasPendientes.ActiveRow.Cells["agregar"].Text == "False")
                    ugridTareasPendientes.ActiveRow.Cells["agregar"].Value = true;
                else
                    ugridTareasPendientes.ActiveRow.Cells["agregar"].Value = false;
            }
        }

        /// <summary>
        /// Exports the worked-tasks grid and the snapshot grid in two separate calls.
        /// </summary>
        private void btnExportar_Click(object sender, EventArgs e)
        {
            ControlTareas.Clases.exportar.export(uGridTrabajadas);
            ControlTareas.Clases.exportar.export(ugridTareas);
        }

        /// <summary>
        /// Builds the precise report only when one user is selected; with all users selected the
        /// button does nothing.
        /// </summary>
        private void ultraButton1_Click(object sender, EventArgs e)
        {
            if (cbUsuarios.Value != null)
            {
                ControlTareas.Reportes_Control_Tareas.rptPreciso reporte = new rptPreciso(this.psConnection, DateTime.Parse(cbSabados.Value.ToString()), cbUsuarios.Value.ToString(), cbUsuarios.Text);
                frmReporteSemana frm_reporte = new frmReporteSemana();

                reporte.Document.Printer.PrinterName = ConfigurationManager.AppSettings["laser_printer1"];

                reporte.Run();
                frm_reporte.viewer1.Document = reporte.Document;
                frm_reporte.Show();
            }
        }
    }
}
