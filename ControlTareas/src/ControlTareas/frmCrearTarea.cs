/*
 * A window that creates one task at a time and then clears itself for the next. The constructor
 * loads the lookup tables into setusuarios1 through helper objects that share one connection.
 * btnGuardar_Click validates the fields, inserts the task and takes the id that siguienteTarea
 * reported just before the insert. Under that id it then adds the tags, the group, the project
 * activation and, for an assigned task, the weekly-plan entry and the mention. The esinicio flag
 * records which button closed the window.
 */
using System;
using System.Windows.Forms;
using ControlTareas.Clases;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Infragistics.Win.UltraWinGrid;

namespace ControlTareas
{
    /// <summary>
    /// Creates a task in a project (callers preset cbProyectos and proyectoDefault): its tags and group, an optional
    /// assignee (who gets the task in the week's plan and a mention), and puts the project under way.
    /// </summary>
    public partial class frmCrearTarea : Form
    {
        /// <summary>
        /// The caller passes in this connection, and every helper object below is built on it;
        /// nothing in this form opens or closes it.
        /// </summary>
        private PgSqlConnection psConnection;
        private Programador programador;
        private tareas tarea;
        private tags tags;
        private Proyectos proyecto;
        private menciones mencion;
        private historialSemanal historial;
        /// <summary>The project that the form goes back to after each task saved.</summary>
        public int proyectoDefault;
        /// <summary>
        /// Starts false and is set only in btnInicio_Click just before Close, so after closing it
        /// tells that button apart from Esc or btnSalir.
        /// </summary>
        public bool esinicio;

        public frmCrearTarea(PgSqlConnection pscConnection, Programador programador)
        {
            InitializeComponent();
            psConnection = pscConnection;
            this.programador = programador;
            tarea = new tareas(psConnection);
            tags = new tags(psConnection);
            proyecto = new Proyectos(psConnection);
            mencion = new menciones(psConnection);
            historial = new historialSemanal(psConnection);
            lbUsuario.Text = programador.sNombreCompleto;
            proyecto.listProyectos(1).Fill(setusuarios1.proyectos);
            programador.cargarGridUsuariosRegistrados(tipoListaUsuarios.ACTIVOS).Fill(setusuarios1.empleados_registrados_habilitados);
            tarea.listaPrioridades().Fill(setusuarios1.prioridad);
            tarea.gruposTareas().Fill(setusuarios1.grupos_tareas);
            tags.listaTags().Fill(setusuarios1.tags);
            // proyectoDefault can only be set after construction, so it is still 0 here and this
            // first clear leaves cbProyectos alone.
            limpiar();
        }

        /// <summary>Empties the form for the next task; the goal date is the next Saturday, the priority low.</summary>
        private void limpiar()
        {
            // This shows a preview of the id the next insert should get; btnGuardar_Click reads
            // the same counter to tell whether the save worked.
            lbNumero.Text = "#" + tarea.siguienteTarea();
            txtTitulo.Text = "";
            txtDescripcion.Text = "";
            tmHoras.Text = "";
            cbUsuarios.Value = null;
            cbPrioridad.Value = 3;
            setusuarios1.tagsgrid.Clear();
            // A proyectoDefault of 0 means no default, and cbProyectos then keeps whatever it
            // held.
            if (proyectoDefault != 0)
            {
                cbProyectos.Value = proyectoDefault;
            }
            // Server time is used, not the PC clock. On a Wednesday the loop adds 3 days to reach
            // Saturday, and on a Saturday it keeps today.
            DateTime meta = Tools.Now(psConnection).Date;
            while (meta.DayOfWeek != DayOfWeek.Saturday)
            {
                meta = meta.AddDays(1);
            }
            dtpFechaMeta.DateTime = meta;
            txtTitulo.Focus();
        }

        private bool validarCampos()
        {
            errorProvider1.Clear();
            if (cbProyectos.Value == null)
            {
                errorProvider1.SetError(cbProyectos, "Seleccione un proyecto");
                return false;
            }
            if (txtTitulo.Text.Trim() == "")
            {
                errorProvider1.SetError(txtTitulo, "Ingrese un titulo");
                return false;
            }
            // Text such as "2:30" parses as 2 h 30 min, but a bare "5" parses as 5 days. Only the
            // text itself is passed on when saving.
            if (!TimeSpan.TryParse(tmHoras.Text, out TimeSpan estimado))
            {
                errorProvider1.SetError(tmHoras, "Ingrese el tiempo estimado (hh:mm)");
                return false;
            }
            if (cbPrioridad.Value == null)
            {
                errorProvider1.SetError(cbPrioridad, "Seleccione una prioridad");
                return false;
            }
            if (cbGrupos.Value == null)
            {
                errorProvider1.SetError(cbGrupos, "Seleccione un grupo");
                return false;
            }
            // Compares against the server date, so a goal date of today passes.
            if (dtpFechaMeta.DateTime.Date < Tools.Now(psConnection).Date)
            {
                errorProvider1.SetError(dtpFechaMeta, "La fecha meta debe ser mayor o igual a la fecha actual");
                return false;
            }
            return true;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validarCampos())
            {
                return;
            }
            // With no assignee, the task gets a null assigner and the Nuevo state; otherwise the
            // current user is the assigner and the state is Asignado.
            string asignado = cbUsuarios.Value == null ? null : cbUsuarios.Value.ToString();
            string proyectoid = cbProyectos.Value.ToString();
            int siguiente = tarea.siguienteTarea();
            tarea.insertarTarea(proyectoid, Tools.Now(psConnection), programador.sCodigo, asignado == null ? null : programador.sCodigo,
                dtpFechaMeta.DateTime, txtDescripcion.Text, int.Parse(cbPrioridad.Value.ToString()), asignado,
                (int)(asignado == null ? tareas.EstadosTarea.Nuevo : tareas.EstadosTarea.Asignado), tmHoras.Text, txtTitulo.Text, 1,
                chkPlanificacion.Checked);
            // insertarTarea keeps its errors to itself: the id counter tells whether the task was made.
            if (tarea.siguienteTarea() == siguiente)
            {
                CajaDialogo.Error("No se pudo crear la tarea");
                return;
            }
            // The new task takes the id read before the insert: if the counter showed 120 and now
            // shows 121, the task is 120.
            int tareaid = siguiente;
            // Each row of the tags grid becomes one tag on the task; the grid does not check for
            // duplicates.
            foreach (UltraGridRow row in ugridTags.Rows)
            {
                tags.insertarTags(row.Cells["tags"].Value.ToString(), null, tareaid.ToString());
            }
            tarea.insertarGrupoTarea(tareaid, cbGrupos.Value.ToString(), 0);
            proyecto.activadorDeProyectos(tareaid.ToString());
            // Only an assigned task goes into the weekly history and sends a mention to the
            // assignee.
            if (asignado != null)
            {
                historial.agregarTareaDetalle(tareaid.ToString(), true);
                mencion.mencionar(asignado, 2, null, tareaid.ToString(), proyectoid, programador.sCodigo);
            }
            CajaDialogo.Information("Tarea #" + tareaid + " creada");
            // Resets the fields, returns to proyectoDefault and shows the next number.
            limpiar();
        }

        private void cbTags_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with text in the box adds it as a tag row and empties the box. The key then
            // goes on to campo_KeyDown, so F2 and Esc work here too.
            if (e.KeyCode == Keys.Enter && cbTags.Text != "")
            {
                setusuarios1.tagsgrid.AddtagsgridRow(cbTags.Text);
                cbTags.Text = "";
            }
            campo_KeyDown(sender, e);
        }

        /// <summary>F2 saves and Esc closes from any field.</summary>
        private void campo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) { btnGuardar_Click(sender, e); }
            if (e.KeyCode == Keys.Escape) { Close(); }
        }

        private void ugridTags_ClickCellButton(object sender, CellEventArgs e)
        {
            // Only a button click in the column whose name is "quiet" removes the tag row.
            if (e.Cell.Column.ToString() == "quiet")
            {
                e.Cell.Row.Delete();
            }
        }

        private void btnClearAsignado_Click(object sender, EventArgs e)
        {
            // With the assignee cleared, the next save creates an unassigned task.
            cbUsuarios.Value = null;
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnInicio_Click(object sender, EventArgs e)
        {
            esinicio = true;
            Close();
        }
    }
}
