/*
 * Shows a task list in ugridTareas and saves edits, reordering and reassignments to the database
 * through the tareas object. The constructor fills the lookup tables in setusuarios1 once. cargar
 * clears and refills only todas_tareas, after a view or project change, a reorder, a reassignment
 * or a return from the detail form. Each edit to estado, prioridad or abiertocerrado is written as
 * soon as the cell updates, one call per cell. esinicio is set before closing when the user asks
 * for the start screen, directly or from the detail form, so the opener can read it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ControlTareas.Clases;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace ControlTareas
{
    /// <summary>
    /// The user's task list (or the tasks the user assigned or created): state, priority and open/closed are edited
    /// in the grid, the user's own tasks are put in order, and a task is handed to another user.
    /// </summary>
    public partial class frmTareas : Form
    {
        private PgSqlConnection psConnection;
        private Programador programador;
        private tareas tarea;
        private Proyectos proyecto;
        public bool esinicio;

        public frmTareas(PgSqlConnection pscConnection, Programador programador)
        {
            InitializeComponent();
            psConnection = pscConnection;
            this.programador = programador;
            tarea = new tareas(psConnection);
            proyecto = new Proyectos(psConnection);
            lbUsuario.Text = programador.sNombreCompleto;
            // These lookup tables are never cleared by cargar, so they keep their rows for the
            // life of the form.
            tarea.listaEstados().Fill(setusuarios1.estados);
            tarea.listaPrioridades().Fill(setusuarios1.prioridad);
            programador.cargarGridUsuariosRegistrados(tipoListaUsuarios.ACTIVOS).Fill(setusuarios1.empleados_registrados_habilitados);
            proyecto.listProyectos(2).Fill(setusuarios1.proyectos);
            // These columns are locked. Edits to estado, prioridad and abiertocerrado remain
            // possible, and ugridTareas_AfterCellUpdate saves them.
            foreach (string columna in new[] { "tareaid", "titulo", "ptitulo", "fechameta", "tiempoestimado", "intervalo", "tiemporestante", "secuencia" })
            {
                ugridTareas.DisplayLayout.Bands[0].Columns[columna].CellActivation = Activation.NoEdit;
            }
            // This is set after the lookups and column locks, so the form opens in the Mine view
            // with those already in place.
            rbMias.Checked = true;
        }

        /// <summary>Mine: the tasks assigned to me; otherwise those I assigned or created, of the project picked if any.</summary>
        private void cargar()
        {
            // Clearing first keeps rows from the previous view out of the new result.
            setusuarios1.todas_tareas.Clear();
            if (rbMias.Checked)
            {
                tarea.listaTareas(programador.sCodigo).Fill(setusuarios1.todas_tareas);
            }
            else
            {
                tarea.tareasAsignadas(programador.sCodigo, rbAsignadas.Checked ? 1 : 2, cbProyectos.Value?.ToString()).Fill(setusuarios1.todas_tareas);
            }
        }

        private void vista_CheckedChanged(object sender, EventArgs e)
        {
            // A switch raises CheckedChanged on both radio buttons: one unchecks and one checks.
            // Reacting only to the checked one loads once per switch, not twice.
            if (((RadioButton)sender).Checked)
            {
                cargar();
            }
        }

        private void cbProyectos_ValueChanged(object sender, EventArgs e)
        {
            cargar();
        }

        private void btnClearProyecto_Click(object sender, EventArgs e)
        {
            // Clearing the value removes the project filter from the next cargar.
            cbProyectos.Value = null;
        }

        private void ugridTareas_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // tareaid comes from the edited row. Only the three columns below are saved; an edit
            // to any other column is not written.
            string tareaid = e.Cell.Row.Cells["tareaid"].Value.ToString();
            switch (e.Cell.Column.Key)
            {
                case "estado":
                    // The last argument picks the field: 1 writes the state and 2 writes the
                    // priority.
                    tarea.updatePrioridad_Estado(Convert.ToInt32(e.Cell.Value), tareaid, 1);
                    break;
                case "prioridad":
                    tarea.updatePrioridad_Estado(Convert.ToInt32(e.Cell.Value), tareaid, 2);
                    break;
                case "abiertocerrado":
                    tarea.cerrar_AbrirTarea(tareaid, Convert.ToBoolean(e.Cell.Value));
                    break;
            }
        }

        private void btnSubir_Click(object sender, EventArgs e)
        {
            mover(-1);
        }

        private void btnBajar_Click(object sender, EventArgs e)
        {
            mover(1);
        }

        /// <summary>Moves the selected task one place and numbers the list 1..n in its new order.</summary>
        private void mover(int paso)
        {
            // Collects the tareaid of every grid row in displayed order, and the index of the
            // active row. Example: rows A, B, C with B active and paso -1 gives actual 1. B and A
            // swap, so the stored order becomes B=1, A=2, C=3.
            List<string> orden = new List<string>();
            int actual = -1;
            for (int i = 0; i < ugridTareas.Rows.Count; i++)
            {
                orden.Add(ugridTareas.Rows[i].Cells["tareaid"].Value.ToString());
                if (ugridTareas.Rows[i] == ugridTareas.ActiveRow)
                {
                    actual = i;
                }
            }
            // Nothing is written when there is no active row or the move would pass an end. For
            // example, the first row with paso -1 gives -1.
            if (actual < 0 || actual + paso < 0 || actual + paso >= orden.Count)
            {
                return;
            }
            string movida = orden[actual];
            orden[actual] = orden[actual + paso];
            orden[actual + paso] = movida;
            // Every task gets a new index, not only the two swapped, so earlier gaps or duplicates
            // in the numbering become 1..n.
            for (int i = 0; i < orden.Count; i++)
            {
                tarea.actualizarIndices(orden[i], (i + 1).ToString());
            }
            // cargar rebuilds the rows and loses the active row. The loop below reactivates the
            // moved task so repeated clicks keep moving the same one.
            cargar();
            for (int i = 0; i < ugridTareas.Rows.Count; i++)
            {
                if (ugridTareas.Rows[i].Cells["tareaid"].Value.ToString() == movida)
                {
                    ugridTareas.Rows[i].Activate();
                }
            }
        }

        /// <summary>Hands the selected task to the user picked, or back to the unassigned tasks when none is.</summary>
        private void btnReasignar_Click(object sender, EventArgs e)
        {
            if (ugridTareas.ActiveRow == null)
            {
                CajaDialogo.Exclamation("Seleccione una tarea");
                return;
            }
            // When no user is picked, ?. passes null rather than throwing.
            tarea.reasignarTarea(cbReasignar.Value?.ToString(), ugridTareas.ActiveRow.Cells["tareaid"].Value.ToString());
            cargar();
        }

        private void ugridTareas_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            frmTareaDetalles detalle = new frmTareaDetalles(psConnection, programador, proyecto, int.Parse(e.Cell.Row.Cells["tareaid"].Value.ToString()));
            detalle.ShowDialog();
            // When the detail form asked for the start screen, this form passes the request on and
            // closes. Otherwise it reloads to show changes made in the detail.
            if (detalle.esinicio)
            {
                esinicio = true;
                Close();
                return;
            }
            cargar();
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnInicio_Click(object sender, EventArgs e)
        {
            // esinicio lets the opener tell a request for the start screen from a plain close
            // through btnSalir.
            esinicio = true;
            Close();
        }
    }
}
