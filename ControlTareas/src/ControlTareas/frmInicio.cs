/*
 * Keeps one user's working session: the open tasks in order, one running task with a clock, the
 * user's notes and the user's mentions. Every action goes through the tareas, menciones and
 * Proyectos helpers on the shared connection and then calls cargar. cargar rebuilds the grids, the
 * running task and its start time from the database. Other screens open modally through abrir, and
 * cargar runs again when they close, so changes they make show here.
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
    /// The main screen: opens every ControlTareas screen (each one's "Inicio" button comes back here), runs the
    /// clock of the task the user works on, keeps the user's notes and lists the user's mentions.
    /// </summary>
    public partial class frmInicio : Form
    {
        private PgSqlConnection psConnection;
        private Programador programador;
        /// <summary>
        /// May be null, as when Program starts this screen; it is shown again only when this one
        /// closes.
        /// </summary>
        private Form formularioLogin;
        private tareas tarea;
        private menciones mencion;
        private Proyectos proyecto;
        /// <summary>The task whose clock runs (0: none) and when it started, by this machine's clock.</summary>
        private int tareaActiva;
        /// <summary>
        /// Derived in cargar from the stored time worked, not kept between loads.
        /// </summary>
        private DateTime inicioTareaActiva;

        public frmInicio(PgSqlConnection pscConnection, Programador programador, Form formularioLogin)
        {
            InitializeComponent();
            psConnection = pscConnection;
            this.programador = programador;
            this.formularioLogin = formularioLogin;
            tarea = new tareas(psConnection);
            mencion = new menciones(psConnection);
            proyecto = new Proyectos(psConnection);
            lbUsuario.Text = programador.sNombreCompleto;
            txtAnotaciones.Text = programador.anotaciones;
            tarea.listaEstados().Fill(setusuarios1.estados);
            // These lookup tables are filled before cargar. The first reason is preselected so
            // that a pause or finish has a reason without the user choosing one.
            tarea.listaMotivos().Fill(setusuarios1.motivos);
            if (cbMotivos.Rows.Count > 0)
            {
                cbMotivos.SelectedRow = cbMotivos.Rows[0];
            }
            cargar();
        }

        /// <summary>Reloads the user's open tasks in their order, the running clock and the mentions.</summary>
        private void cargar()
        {
            // Cleared before each Fill, otherwise rows from the previous load would stay in the
            // grid.
            setusuarios1.todas_tareas.Clear();
            tarea.listaTareasSecuencia(programador.sCodigo).Fill(setusuarios1.todas_tareas);
            ArrayList activas = tarea.tareasActivasUsuarios(programador.sCodigo);
            // Only the first active task gets the clock; any others stay active in the database
            // without one.
            tareaActiva = activas.Count > 0 ? (int)activas[0] : 0;
            if (tareaActiva != 0)
            {
                // Loads the task so that its titulo is set for the label two lines below.
                tarea.recuperarTarea(tareaActiva);
                // The start is moved back by the time already worked. For example, at 10:00 with
                // 1h30m worked the start is 08:30, so the clock continues from 01:30:00.
                inicioTareaActiva = DateTime.Now - tarea.tiempoTrabajado(tareaActiva);
                lbTareaActiva.Text = "En curso: #" + tareaActiva + " " + tarea.titulo;
                timer1.Start();
            }
            else
            {
                timer1.Stop();
                lbTareaActiva.Text = "Ninguna tarea en curso";
            }
            // Called directly so the label updates at once, and shows 00:00:00 when no task runs.
            timer1_Tick(timer1, EventArgs.Empty);
            setusuarios1.menciones.Clear();
            mencion.misMenciones(programador.sCodigo).Fill(setusuarios1.menciones);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            TimeSpan transcurrido = tareaActiva == 0 ? TimeSpan.Zero : DateTime.Now - inicioTareaActiva;
            // Hours come from TotalHours so they do not wrap at a day. For example, 1 day 1h 3m 7s
            // shows as 25:03:07.
            lbCronometro.Text = ((int)transcurrido.TotalHours).ToString("00") + transcurrido.ToString(@"\:mm\:ss");
        }

        /// <summary>Starts the clock of the selected task; one clock runs at a time, so a running one pauses first.</summary>
        private void btnIniciar_Click(object sender, EventArgs e)
        {
            if (ugridTareas.ActiveRow == null)
            {
                CajaDialogo.Exclamation("Seleccione una tarea");
                return;
            }
            int tareaid = int.Parse(ugridTareas.ActiveRow.Cells["tareaid"].Value.ToString());
            // Starting the task that already runs does nothing, so no extra log is written.
            if (tareaid == tareaActiva)
            {
                return;
            }
            // Must come before the new task is activated, because detener logs against
            // tareaActiva.
            if (tareaActiva != 0)
            {
                detener((int)tareas.EstadosTarea.EnPausa);
            }
            // Ends the waiting that the last pause opened.
            tarea.actualizarLog(tareaid);
            tarea.activarTarea(tareaid.ToString(), true);
            tarea.updatePrioridad_Estado((int)tareas.EstadosTarea.EnProceso, tareaid.ToString(), 1);
            cargar();
        }

        private void btnPausar_Click(object sender, EventArgs e)
        {
            if (tareaActiva != 0)
            {
                detener((int)tareas.EstadosTarea.EnPausa);
                cargar();
            }
        }

        private void btnFinalizar_Click(object sender, EventArgs e)
        {
            if (tareaActiva == 0)
            {
                return;
            }
            int tareaid = tareaActiva;
            // Every stop writes a time log; only a pause also opens a waiting log.
            detener((int)tareas.EstadosTarea.Finalizado);
            tarea.cerrar_AbrirTarea(tareaid.ToString(), false);
            cargar();
        }

        /// <summary>
        /// Logs the time worked on the running task with the chosen reason and stops its clock; a pause also opens
        /// the task's waiting log, which the next start closes.
        /// </summary>
        private void detener(int estado)
        {
            // With no reason selected the value is null, and Convert.ToInt32 turns it into 0.
            int motivo = Convert.ToInt32(cbMotivos.Value);
            tarea.insertarNuevoLog(tareaActiva, motivo, programador.sCodigo);
            if (estado == (int)tareas.EstadosTarea.EnPausa)
            {
                tarea.insertarNuevoLogPausa(tareaActiva, motivo, programador.sCodigo);
            }
            tarea.updatePrioridad_Estado(estado, tareaActiva.ToString(), 1);
        }

        private void ugridTareas_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            abrirTarea(int.Parse(e.Cell.Row.Cells["tareaid"].Value.ToString()));
        }

        /// <summary>Opens the mentioned task and marks the mention seen.</summary>
        private void ugridMenciones_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // The mention is marked seen first, so the reload after the task closes no longer
            // lists it. A mention without a task only refreshes the lists.
            tarea.quitarMenicion(e.Cell.Row.Cells["mencionid"].Value.ToString());
            if (e.Cell.Row.Cells["tareaid"].Text != "")
            {
                abrirTarea(int.Parse(e.Cell.Row.Cells["tareaid"].Value.ToString()));
            }
            else
            {
                cargar();
            }
        }

        private void abrirTarea(int tareaid)
        {
            abrir(new frmTareaDetalles(psConnection, programador, proyecto, tareaid));
        }

        private void btnGuardarNotas_Click(object sender, EventArgs e)
        {
            programador.insertarAnotaciones(programador.sCodigo, txtAnotaciones.Text);
            // Saved to the database first, then kept on the shared programador object.
            programador.anotaciones = txtAnotaciones.Text;
        }

        /// <summary>Each screen opens over this one; whether it closes or asks for "Inicio", it comes back here.</summary>
        private void abrir(Form frm)
        {
            // Blocks until that screen closes. cargar then picks up any task, clock or mention it
            // changed.
            frm.ShowDialog();
            cargar();
        }

        private void btnMensajes_Click(object sender, EventArgs e) => abrir(new frmComentarios(psConnection, programador, proyecto, null));
        private void btnNuevaTarea_Click(object sender, EventArgs e) => abrir(new frmCrearTarea(psConnection, programador));
        private void btnListTareas_Click(object sender, EventArgs e) => abrir(new frmTareas(psConnection, programador));
        private void btnProyectos_Click(object sender, EventArgs e) => abrir(new frmProyectos(programador, psConnection));
        private void btnCrearProyecto_Click(object sender, EventArgs e) => abrir(new frmCrearProyecto(psConnection, programador));
        private void btnRegistro_Click(object sender, EventArgs e) => abrir(new frmUsuariosControlTareas(psConnection, programador));
        private void btnAdministrador_Click(object sender, EventArgs e) => abrir(new frmadministrador(psConnection, programador));
        private void btnSemanal_Click(object sender, EventArgs e) => abrir(new frmAdministracionSemanal(psConnection, programador));
        private void btnProforma_Click(object sender, EventArgs e) => abrir(new frmTareasProforma(psConnection, programador));

        private void btnInicio_Click(object sender, EventArgs e)
        {
            cargar();
        }

        private void frmInicio_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer stops so it does not tick on a closed form.
            timer1.Stop();
            formularioLogin?.Show();
        }
    }
}
