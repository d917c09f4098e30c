/*
 * Shows the comment thread of either one task or the project chosen in cbProyectos, lets the user
 * post to it, and lists the user's mentions. The constructor fills the project list and the
 * mentions. Comments load through cargarComentarios when the project value changes, after a post,
 * and after a mention is opened. Each grid is bound to a setusuarios1 table, so every reload
 * clears that table and refills it from the query. Closing with esinicio set tells the caller to
 * go back to the start screen too.
 */
using System;
using System.Windows.Forms;
using ControlTareas.Clases;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace ControlTareas
{
    /// <summary>
    /// The comments of a project (callers preset cbProyectos) or of one task, where the user posts new ones, and the
    /// user's mentions, which open their task and are marked seen.
    /// </summary>
    public partial class frmComentarios : Form
    {
        private PgSqlConnection psConnection;
        private Programador programador;
        private Proyectos proyecto;
        private string tareaid;
        private comentarios comentario;
        private menciones mencion;
        private tareas tarea;
        public bool esinicio;

        /// <summary>
        /// A null proyecto is replaced by a new Proyectos on the same connection; a null tareaid
        /// means project mode.
        /// </summary>
        public frmComentarios(PgSqlConnection pscConnection, Programador programador, Proyectos proyecto, string tareaid)
        {
            InitializeComponent();
            psConnection = pscConnection;
            this.programador = programador;
            this.proyecto = proyecto ?? new Proyectos(psConnection);
            this.tareaid = tareaid;
            comentario = new comentarios(psConnection);
            mencion = new menciones(psConnection);
            tarea = new tareas(psConnection);
            lbUsuario.Text = programador.sNombreCompleto;
            this.proyecto.listProyectos(2).Fill(setusuarios1.proyectos);
            cargarMenciones();
        }

        private void cargarComentarios()
        {
            setusuarios1.comentarios.Clear();
            // A task id wins over the combo, so in task mode changing the project leaves the
            // thread as it is. With neither one set, the grid stays empty. tareaid must parse as
            // an integer.
            if (tareaid != null)
            {
                comentario.comentarios_tarea_proyecto(int.Parse(tareaid), tipoComentario.TAREAS).Fill(setusuarios1.comentarios);
            }
            else if (cbProyectos.Value != null)
            {
                comentario.comentarios_tarea_proyecto(Convert.ToInt32(cbProyectos.Value), tipoComentario.PROYECTO).Fill(setusuarios1.comentarios);
            }
        }

        private void cargarMenciones()
        {
            setusuarios1.menciones.Clear();
            mencion.misMenciones(programador.sCodigo).Fill(setusuarios1.menciones);
            // Runs after the fill so each newly bound row gets the tooltip on its visto button
            // cell.
            foreach (UltraGridRow row in ugridMenciones.Rows)
            {
                row.Cells["visto"].ToolTipText = "Marcar como vista";
            }
        }

        private void cbProyectos_ValueChanged(object sender, EventArgs e)
        {
            cargarComentarios();
        }

        private void btnComentar_Click(object sender, EventArgs e)
        {
            // A project is required even in task mode, and text made only of whitespace counts as
            // empty.
            if (cbProyectos.Value == null || txtComentario.Text.Trim() == "")
            {
                CajaDialogo.Exclamation("Seleccione un proyecto y escriba el comentario");
                return;
            }
            comentario.publicarComentario(programador.sCodigo, txtComentario.Text, true, tareaid, cbProyectos.Value.ToString());
            txtComentario.Text = "";
            cargarComentarios();
        }

        private void ugridMenciones_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.ToString() == "visto")
            {
                tarea.quitarMenicion(e.Cell.Row.Cells["mencionid"].Value.ToString());
                cargarMenciones();
            }
        }

        /// <summary>Opens the mentioned task and marks the mention seen.</summary>
        private void ugridMenciones_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // The mention is marked seen first, so this still happens when the opened task sends
            // the user home and this form closes without reloading.
            tarea.quitarMenicion(e.Cell.Row.Cells["mencionid"].Value.ToString());
            if (e.Cell.Row.Cells["tareaid"].Text != "")
            {
                frmTareaDetalles detalle = new frmTareaDetalles(psConnection, programador, proyecto, int.Parse(e.Cell.Row.Cells["tareaid"].Value.ToString()));
                detalle.ShowDialog();
                if (detalle.esinicio)
                {
                    esinicio = true;
                    Close();
                    return;
                }
            }
            cargarMenciones();
            cargarComentarios();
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
