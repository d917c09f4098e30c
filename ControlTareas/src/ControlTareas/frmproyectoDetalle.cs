/*
 * Shows one project's header, task counts, hours, task list, staff and tags, and reloads all of it
 * through cargar after every action that may change it. The constructor keeps the connection and
 * the user, and builds the Proyectos, tareas and tags helpers on that same connection. It then
 * fills the states list once and calls cargar. Closing the project, adding a task and opening a
 * task's details each end in cargar. The exception is when a child form comes back with its
 * esinicio set: this form then sets its own esinicio and closes.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ControlTareas.Clases;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace ControlTareas
{
    /// <summary>
    /// One project: its data, its tasks with the open and closed counts, the people on it with the time they logged,
    /// its hours and its tags; from here tasks are added and the project is closed.
    /// </summary>
    public partial class frmproyectoDetalle : Form
    {
        private PgSqlConnection psConnection;
        private Programador programador;
        private Proyectos proyecto;
        private tareas tarea;
        private tags tags;
        /// <summary>
        /// The project shown; cargar and the close button pass it to every query.
        /// </summary>
        private int proyectoid;
        /// <summary>
        /// Public so the code that opened this form can read it after Close; set by the Inicio
        /// button or by a child form that returned with its own flag set.
        /// </summary>
        public bool esinicio;

        public frmproyectoDetalle(PgSqlConnection pscConnection, Programador programador, int proyectoid)
        {
            InitializeComponent();
            psConnection = pscConnection;
            this.programador = programador;
            this.proyectoid = proyectoid;
            proyecto = new Proyectos(psConnection);
            tarea = new tareas(psConnection);
            tags = new tags(psConnection);
            lbUsuario.Text = programador.sNombreCompleto;
            // The states list is filled only here; cargar does not clear or reload it.
            tarea.listaEstados().Fill(setusuarios1.estados);
            // cargar needs proyecto, tarea, tags and programador to be set first.
            cargar();
        }

        /// <summary>
        /// Whole hours with at least two digits, then a colon and the minutes. For example, 1 day 3
        /// h 5 min gives TotalHours 27.08, which becomes "27" + ":05" = "27:05"; 125 hours gives
        /// three digits.
        /// </summary>
        private static string horas(TimeSpan tiempo)
        {
            return ((int)tiempo.TotalHours).ToString("00") + tiempo.ToString(@"\:mm");
        }

        /// <summary>
        /// Rereads the project and all its lists from the database each time it is called.
        /// </summary>
        private void cargar()
        {
            proyecto.recuperarProyecto(proyectoid);
            lbProyecto.Text = "#" + proyectoid + " " + proyecto.titulo;
            lbDescripcion.Text = proyecto.descripcion;
            lbFechas.Text = "Inicio: " + proyecto.fechaInicio.ToShortDateString() + "    Meta: " + proyecto.fechaMeta.ToShortDateString();
            // An empty responsible code shows "Sin asignar"; otherwise a Programador is built from
            // the code just to get the full name.
            lbResponsable.Text = "Responsable: " + (proyecto.codigoResponsable == "" ? "Sin asignar" : new Programador(proyecto.codigoResponsable, psConnection).sNombreCompleto);
            // In this form proyectovida 3 means closed: the label shows the closing date and the
            // next line disables both buttons.
            lbEstadoProyecto.Text = proyecto.proyectovida == 3 ? "Cerrado el " + proyecto.fechaCerrado.ToShortDateString() : "Abierto";
            btnCerrarProyecto.Enabled = btnAgregarTarea.Enabled = proyecto.proyectovida != 3;

            // Read as 0 open, 1 closed and 2 total.
            int[] veces = tarea.tareasAbiertas_Cerradas_Total(proyectoid);
            lbTareas.Text = "Tareas abiertas: " + veces[0] + "    cerradas: " + veces[1] + "    total: " + veces[2];
            // Read as 0 estimated, 1 worked, 2 remaining and 3 extra, each formatted by horas.
            TimeSpan[] tiempos = tarea.horas(proyectoid, 1, null);
            lbHoras.Text = "Horas estimadas: " + horas(tiempos[0]) + "    trabajadas: " + horas(tiempos[1])
                + "    restantes: " + horas(tiempos[2]) + "    extra: " + horas(tiempos[3]);

            // Each table is cleared before Fill, or a reload would append rows to those of the
            // previous load.
            setusuarios1.todas_tareas.Clear();
            tarea.tareasProyecto(proyectoid).Fill(setusuarios1.todas_tareas);
            setusuarios1.empleados_proyecto.Clear();
            programador.empleadosEnProyecto(proyectoid).Fill(setusuarios1.empleados_proyecto);
            setusuarios1.tagsgrid.Clear();
            tags.tagsAsignadas(proyectoid, 1).Fill(setusuarios1.tagsgrid);
        }

        /// <summary>
        /// A project closes with no open task left: open ones are closed first when the user agrees, unless one of
        /// them has its clock running.
        /// </summary>
        private void btnCerrarProyecto_Click(object sender, EventArgs e)
        {
            if (proyecto.tieneTareasAbiertas(proyectoid.ToString()))
            {
                // Tasks with their clock running; their ids are joined into the message, so ids 4
                // and 9 show "#4, #9", and any such task stops the close.
                ArrayList enProgreso = tarea.tareas_ActivasProyecto(proyectoid.ToString());
                if (enProgreso.Count > 0)
                {
                    CajaDialogo.Exclamation("No se puede cerrar el proyecto, hay tareas en progreso: #" + string.Join(", #", enProgreso.ToArray()));
                    return;
                }
                // Any answer but Yes leaves both the project and its tasks unchanged.
                if (CajaDialogo.Question("El proyecto tiene tareas abiertas, desea cerrarlas y cerrar el proyecto?") != DialogResult.Yes)
                {
                    return;
                }
                proyecto.cerrarTareas(proyectoid.ToString());
            }
            // Checked even after the tasks were closed; if it fails, the tasks stay closed but the
            // project stays open.
            if (proyecto.condicionCerrarProyecto(proyectoid.ToString()))
            {
                proyecto.cerrarProyecto(proyectoid.ToString());
                CajaDialogo.Information("Proyecto cerrado");
            }
            else
            {
                CajaDialogo.Exclamation("El proyecto no se puede cerrar");
            }
            // Reload so the state label and the disabled buttons reflect the result.
            cargar();
        }

        private void btnAgregarTarea_Click(object sender, EventArgs e)
        {
            frmCrearTarea crear = new frmCrearTarea(psConnection, programador);
            // The new-task form starts with this project preselected both in its combo and as its
            // default.
            crear.cbProyectos.Value = proyectoid;
            crear.proyectoDefault = proyectoid;
            crear.ShowDialog();
            // When the child asked to go to the start, the reload is skipped and the flag is
            // passed on by closing.
            if (crear.esinicio)
            {
                esinicio = true;
                Close();
                return;
            }
            cargar();
        }

        private void ugridTareas_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // The task id is taken from the tareaid cell of the double-clicked row, converted
            // through its text.
            frmTareaDetalles detalle = new frmTareaDetalles(psConnection, programador, proyecto, int.Parse(e.Cell.Row.Cells["tareaid"].Value.ToString()));
            detalle.ShowDialog();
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
            // Unlike Salir, which closes with the flag unchanged.
            esinicio = true;
            Close();
        }
    }
}
