/*
 * Lists the tasks returned by tareasNoAsignadas in a grid bound to the typed dataset. The user
 * ticks rows, picks an employee and a Saturday target date, and saves the assignment. The
 * constructor builds the helper objects on one shared connection, then cargarGrids fills the
 * dataset tables. btnAsignar_Click runs validar first, writes each ticked task through
 * tareas.insertarTarea, records history and a mention, then reloads through cargarGrids. Cell
 * edits are saved at once by AfterCellUpdate, and the remove button discards a task and drops its
 * grid row.
 */
using System;
using System.Windows.Forms;
using ControlTareas.Properties;
using Infragistics.Win.UltraWinGrid;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Core.Clases.CajaDialogo;
using ControlTareas.Clases;

namespace ControlTareas
{
    public partial class frmadministrador : Form
    {
        /// <summary>
        /// Shared by every helper object and by each Tools.Now call, so all reads and writes go
        /// through this one connection.
        /// </summary>
        private PgSqlConnection psConnection;
        private Programador programador;
        private tareas tarea;
        private historialSemanal historial;
        private Proyectos proyecto;
        private menciones mencion;
        private DateTime inicioSemana;
        private DateTime finSemana;
        public frmadministrador(PgSqlConnection pscConnection, Programador programador)
        {
            
            // Runs first because cargarGrids needs the grid bands and the setusuarios1 dataset
            // that it creates.
            this.InitializeComponent();
            this.psConnection = pscConnection;
            this.programador = programador;
            // The helpers must exist before cargarGrids, which calls tarea and proyecto to fill
            // the tables.
            tarea = new tareas(psConnection);
            proyecto = new Proyectos(psConnection);
            mencion = new menciones(psConnection);
            historial = new historialSemanal(psConnection);
            cargarGrids();
        }
        private void cargarGrids() 
        {
            // Clearing before each Fill keeps a reload after assigning from stacking the new rows
            // on top of the old ones.
            setusuarios1.todas_tareas.Clear();
            setusuarios1.empleados_registrados_habilitados.Clear();
            setusuarios1.proyectos.Clear();
            // Task id and title become read-only in the grid, while the agregar checkbox stays
            // editable so rows can be ticked.
            ugridTareas.DisplayLayout.Bands[0].Columns["tareaid"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ugridTareas.DisplayLayout.Bands[0].Columns["titulo"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ugridTareas.DisplayLayout.Bands[0].Columns["agregar"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
            lbUsuario.Text = this.programador.sNombreCompleto;
            tarea.tareasNoAsignadas().Fill(setusuarios1.todas_tareas);
            programador.cargarGridUsuariosRegistrados(tipoListaUsuarios.ACTIVOS).Fill(setusuarios1.empleados_registrados_habilitados);
            proyecto.listProyectos(1).Fill(setusuarios1.proyectos);
            tarea.sabadosDelAnio().Fill(setusuarios1.sabados);
            // Moves the server date forward to the next Saturday; a Wednesday gains 3 days, and a
            // Saturday stays as it is.
            DateTime _hoy = Tools.Now(psConnection);
            while(_hoy.DayOfWeek != DayOfWeek.Saturday)
		   {
                _hoy = _hoy.AddDays(1);
	       }
            // Compares short date strings so the time part is ignored; if no row matches, the
            // combo selection is left unchanged.
            foreach(UltraGridRow ug in cbSabados.Rows)
            {
                if(DateTime.Parse(ug.Cells["date"].Value.ToString()).ToShortDateString() == _hoy.ToShortDateString())
	            {
                    cbSabados.SelectedRow = ug ;
	            }
            }
            

            // Every row starts unticked after each load.
            gridSelect(false);
        }
        /// <summary>
        /// Sets agregar to valor on every grid row and gives each remove button its tooltip.
        /// </summary>
        private void gridSelect(bool valor) 
        {
            foreach (UltraGridRow ug in ugridTareas.Rows)
            {
                ug.Cells["agregar"].Value = valor;
                ug.Cells["remove"].ToolTipText = "Descartar tarea";
            }
        }
        /// <summary>
        /// Checks run in order and stop at the first failure: an employee is chosen, the grid has
        /// rows, then each row is checked whether ticked or not.
        /// </summary>
        private bool validar()
        {
            errorProvider1.Clear();
            if (cbAsignada.Text == "")
            {
                errorProvider1.SetError(cbAsignada, "Seleccine un empleado");
                cbAsignada.Focus();
                return false;
            }
            if(ugridTareas.Rows.Count == 0)
            {
                errorProvider1.SetError(ugridTareas, "No hay tareas");
                return false;
            }
            int elementos = 0;
            foreach (UltraGridRow ug in ugridTareas.Rows)
            {
                // The checkbox is read through its display text, so only the exact text "True"
                // counts as ticked.
                if (ug.Cells["agregar"].Text == "True")
                {
                    elementos++;//  contador de filas seleccionadas para guardar, si es 0 al validar se retornara falso
                }
                // Any row missing its project, title, target date or estimated time makes the
                // whole check fail, and no error icon is set for that case.
                if (ug.Cells["proyectoid"].Value == null || ug.Cells["titulo"].Value == null
                    || ug.Cells["fechameta"].Value == null || ug.Cells["tiempoestimado"].Value == null
                    || ug.Cells["proyectoid"].Value is DBNull || ug.Cells["tiempoestimado"].Value is DBNull)
                {
                    return false;
                }
            }
            if (elementos == 0)
            {
                errorProvider1.SetError(ugridTareas, "Seleccione una tarea");
                return false;
            }
            
            return true;
        }

        #region Eventos Controles
        
        private void chkTodos_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTodos.Checked) { gridSelect(true); }
            else { gridSelect(false); }
        }
        private void ugridTareas_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // The task id is parsed from the cell text and the detail form opens modally.
            int sIdTarea = int.Parse(e.Cell.Row.Cells["tareaid"].Text);
            frmTareaDetalles _detallestarea = new frmTareaDetalles(psConnection, programador, proyecto, sIdTarea);
            _detallestarea.ShowDialog();
        }
        private void cbProyectos_ValueChanged(object sender, EventArgs e)
        {
            // Parses the combo value as the project id and loads that project into proyecto.
            proyecto.recuperarProyecto(int.Parse(cbProyectos.Value.ToString()));
        }
        private void btnAsignar_Click(object sender, EventArgs e)
        {
            
            // Server time is read once, so every task saved in this batch shares the same
            // assignment date.
            DateTime hoy = Tools.Now(psConnection);
            if (validar())
            {
                foreach (UltraGridRow ug in ugridTareas.Rows)
                {
                    // Convert.ToBoolean reads the "True"/"False" text of the checkbox cell.
                    if(Convert.ToBoolean(ug.Cells["agregar"].Text))
                    {
                        /*
                         * Solo se aplica la seleccion del proyecto y fecha meta se debe aplicar a todas 
                         */
                        tarea.recuperarTarea(int.Parse(ug.Cells["tareaid"].Text));
                        // Reloads the stored task so its creator, description and title are kept.
                        // The project and estimated time come from the grid row, the target date
                        // from cbSabados, the assignee from cbAsignada and the assigner from the
                        // logged-in user; the literal numbers are passed as they stand.
                        tarea.insertarTarea(ug.Cells["proyectoid"].Value.ToString(),
                             hoy,
                             tarea.codigoEmpleadoCreo,
                             programador.sCodigo,
                             DateTime.Parse(cbSabados.Value.ToString()),
                             tarea.descripcion,
                             3,
                             cbAsignada.Value.ToString(),
                             3,
                             ug.Cells["tiempoestimado"].Text,
                             tarea.titulo,
                             2,
                             true,
                             true,
                             int.Parse(ug.Cells["tareaid"].Text),
                             true,
                             Tools.Now(psConnection).ToShortDateString());
                        // Records the task in the weekly history with the chosen target date text.
                        historial.agregarTareaDetalleAdmin(ug.Cells["tareaid"].Text,true,cbSabados.Value.ToString());
                        // Notifies the assignee about the task in its project, with the current
                        // user as the source.
                        mencion.mencionar(cbAsignada.Value.ToString(), 2, null, ug.Cells["tareaid"].Text, ug.Cells["proyectoid"].Value.ToString(), programador.sCodigo);
                    }
                }
                CajaDialogo.Information("Accion exitosa");
                // Reloading rebuilds the grid from tareasNoAsignadas and unticks all rows.
                cargarGrids();
            }
        }
        private void cbAsignada_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the assign button, F2 assigns at once, and Esc closes the form.
            if (e.KeyCode == Keys.Enter) { btnAsignar.Focus(); }
            else if (e.KeyCode == Keys.F2) { btnAsignar_Click(sender, e); }
            else if (e.KeyCode == Keys.Escape) { btnSalir_Click(sender, e); }
        }
        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnInicio_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void cbFiltroProyectos_ValueChanged(object sender, EventArgs e)
        {
            // Old conditions are cleared first so that each selection replaces the filter instead
            // of adding to it.
            ugridTareas.DisplayLayout.Bands[0].ColumnFilters["proyectoid"].ClearFilterConditions();
            ugridTareas.DisplayLayout.Bands[0].ColumnFilters["proyectoid"].FilterConditions.Add
                (Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Like, "*" + cbFiltroProyectos.Text.Trim() + "*");
        }
        private void cmdFechaMetaAll_ValueChanged(object sender, EventArgs e)
        {
            
        }
        private void btnClearAsignado_Click(object sender, EventArgs e)
        {
            // Setting the value to null raises ValueChanged, which rebuilds the filter.
            cbFiltroProyectos.Value = null;
        }
        private void btnOrdenTareas_Click(object sender, EventArgs e)
        {
         
        }
        /// <summary>
        /// This fires for any edited cell, including the agregar checkbox, and saves the whole row
        /// again. Exceptions are reported with a message, and a bad value leaves the edit unsaved.
        /// </summary>
        private void ugridTareas_AfterCellUpdate(object sender, CellEventArgs e)
        {
            try
            {
                // Reads the stored task again so that fields not shown in the grid are written
                // back unchanged.
                tarea.recuperarTarea(int.Parse(e.Cell.Row.Cells["tareaid"].Text));
                // Only the project, target date and estimated time come from the edited row; all
                // other values come from the stored task.
                tarea.insertarTarea(e.Cell.Row.Cells["proyectoid"].Value.ToString(), 
                    tarea.fechaAsignada, 
                    tarea.codigoEmpleadoCreo, 
                    tarea.codigoEmpleadoAsigno, 
                    DateTime.Parse(e.Cell.Row.Cells["fechameta"].Text), 
                    tarea.descripcion, 
                    tarea.prioridad, 
                    tarea.codigoEmpleadoAsignado, 
                    tarea.estado, 
                    e.Cell.Row.Cells["tiempoestimado"].Text,
                    tarea.titulo, 
                    2, 
                    tarea.enplanificacion, 
                    true, 
                    int.Parse(e.Cell.Row.Cells["tareaid"].Text), 
                    false,
                    Tools.Now(psConnection).ToShortDateString());
            }
            catch (Exception ex)
            {
                CajaDialogo.Error(ex.Message);
            }
        }
        private void ugridTareas_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // Any text other than "False" unticks the row, so Space works as a toggle.
                if (ugridTareas.ActiveRow.Cells["agregar"].Text == "False")
                {
                    ugridTareas.ActiveRow.Cells["agregar"].Value = true;
                }
                else { ugridTareas.ActiveRow.Cells["agregar"].Value = false; }
            }
            else if(e.KeyCode == Keys.Enter)
            {
                // Enter re-activates the current row.
                ugridTareas.ActiveRow.Activate();
            }
            else if (e.KeyCode == Keys.F2) { btnAsignar_Click(sender, e); }
            else if (e.KeyCode == Keys.Escape) { btnSalir_Click(sender, e); }
        }
        private void btnSemanal_Click(object sender, EventArgs e)
        {
          
               
        }
        #endregion

        private void ugridTareas_ClickCellButton(object sender, CellEventArgs e)
        {
            // Only the remove button column acts; buttons in other columns are ignored.
            if (e.Cell.Column.ToString() == "remove")
            {
                DialogResult resultado = CajaDialogo.Question("Al descartar un tareas\nEsta dejara de ser visible");
                if (resultado == DialogResult.No) { return; }
                // The task is discarded in the database first, and only then is its row deleted
                // from the grid.
                tarea.descartarTarea((int.Parse(e.Cell.Row.Cells["tareaid"].Value.ToString())));
                e.Cell.Row.Delete();
            }
        }
    }
}
