/*
 * Form logic for creating a project: it fills the responsible-person combo and tag lists, checks
 * dates and text against placeholders, saves through Proyectos.guardar, then stores each tag in
 * ugridTags against the new project number. Tags pass from cbTags into the setusuarios.tagsgrid
 * table, which ugridTags displays. Enter and Tab move focus through start date, goal date,
 * responsible, tags, title, description and the save button. F2 and Escape in those fields save or
 * close. After a save, limpiar resets the fields and defaultValues sets the goal date and
 * emergency flag again.
 */
using ControlTareas.Clases;
using Core.Clases.CajaDialogo;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlTareas
{
    public partial class frmCrearProyecto : Form
    {
        Devart.Data.PostgreSql.PgSqlConnection psConnection;
        Proyectos pr;
        Programador programador;
        tags tags;
        /// <summary>
        /// Set to true right before Close when the user picks the start screen, either with
        /// btnInicio or from the task form opened after a save.
        /// </summary>
        public bool esInicio;
        bool emergencia;
        /// <summary>
        /// Day offset for defaultValues' search for the next Saturday; no other method reads it.
        /// </summary>
        int dias = 1;

        public frmCrearProyecto(Devart.Data.PostgreSql.PgSqlConnection pscConnection, Programador programador)
        {
            InitializeComponent();

            psConnection = pscConnection;
           

            tags = new tags(psConnection);

            pr = new Proyectos(psConnection);
            this.programador = programador;

            // Shows the number the next project is expected to get; limpiar refreshes it after
            // each save.
            lbNumero.Text = "#"+pr.siguienteProyecto().ToString();
            lbUsuario.Text = programador.sNombreCompleto;
            lbFechaActual.Text = Galnelin.Core.Tools.Now(psConnection).ToShortDateString();

            // Only active users are loaded. cbResponsables stores their codigo as its value and
            // shows nombre.
            programador.cargarGridUsuariosRegistrados(tipoListaUsuarios.ACTIVOS).Fill(this.setusuarios.empleados_registrados_habilitados);

            tags.listaTags().Fill(this.setusuarios.tags);

            // The responsible combo starts disabled, so only level 1 users can assign someone; for
            // others the value stays empty.
            if(programador.iNivelAutorizacion == 1)
            {
                this.cbResponsables.Enabled = true;
            }

            // Grid editing and deleting are switched off. Rows are added only by pressing Enter in
            // cbTags or by the save button.
            this.ugridTags.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugridTags.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;

            defaultValues();
        }
        /// <summary>
        /// Resets the emergency toggle and moves the goal date to the next Saturday after the
        /// current date.
        /// </summary>
        private void defaultValues()
        {
            emergencia = false;
            btnEmergencia.BackColor = Color.White;
            btnEmergencia.Text = "No es Emergencia";


            dias = 1;
            // Example: if Tools.Now is a Wednesday, dias 1 gives Thursday, 2 gives Friday and 3
            // gives Saturday, which ends the loop. The test reads the editor's value before any
            // step, so if it already shows a Saturday the body never runs and the date is left as
            // is.
            while(dtpFechaMeta.DateTime.DayOfWeek != DayOfWeek.Saturday)
            {
                dtpFechaMeta.DateTime = Galnelin.Core.Tools.Now(psConnection).AddDays(dias);
                dias++;
            }
           

        }
        /// <summary>
        /// Checks the fields in order and stops at the first failure, focusing that control and
        /// setting an errorProvider message.
        /// </summary>
        private bool validarCampos()
        {
            DateTime now = Galnelin.Core.Tools.Now(psConnection);

            this.errorProvider1.Clear();

            // Compared with the date only, so any time today passes.
            if (dtpFechaInicio.DateTime < now.Date)
            {
                this.dtpFechaInicio.Focus();
                this.errorProvider1.SetError(this.dtpFechaInicio, "La fecha debe ser mayor o igual a fecha actual");
                return false;
            }
            // The goal date may be up to one hour before the start. With a start of 10:00, a goal
            // of 9:30 passes and a goal of 8:59 fails.
            if (this.dtpFechaMeta.DateTime < this.dtpFechaInicio.DateTime.Subtract(TimeSpan.FromHours(1)))
            {
                this.dtpFechaMeta.Focus();
                this.errorProvider1.SetError(this.dtpFechaMeta, "La fecha meta debe ser mayor a la fecha inicial");
                return false;
            }
            // The text boxes hold their _Descripcion placeholder when unedited, so matching it
            // means the field was left blank.
            if (this.utxtTitulo.Text == this.utxtTitulo._Descripcion)
            {
                this.utxtTitulo.Focus();
                this.errorProvider1.SetError(this.utxtTitulo, "Titulo en blanco");
                return false;
            }
            if (this.utxtDescripcion.Text == this.utxtDescripcion._Descripcion)
            {
                this.utxtDescripcion.Focus();
                this.errorProvider1.SetError(this.utxtDescripcion, "Descripcion en blanco");
                return false;
            }

            return true;

        }

        private void frmCrearProyecto_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Shows the next project number, empties the inputs and the tag grid, reloads the tag list
        /// and calls defaultValues. Setting cbResponsables.Text to null brings back its "Sin
        /// asignar" text.
        /// </summary>
        private void limpiar()
        {
            lbNumero.Text = "#" + pr.siguienteProyecto().ToString() ;
            this.utxtDescripcion.Clear();
            this.utxtTitulo.Clear();
            this.cbTags.Text = "";
            this.cbResponsables.Text = null;
            this.setusuarios.tagsgrid.Clear();
            this.setusuarios.tags.Clear();
            tags.listaTags().Fill(this.setusuarios.tags);
            this.utxtTitulo.Focus();
            defaultValues();
        }

        /// <summary>
        /// The F2 handlers call this method, not the one on the save button. Unlike that one, it
        /// does not add text still in cbTags, and does not offer to add tasks. A combo with no
        /// value is saved without a responsible person.
        /// </summary>
        private void btnCrearProyecto_Click(object sender, EventArgs e)
        {
            if(this.validarCampos())
            {
                try
                {
                    string responsable = null;

                    if (this.cbResponsables.Text != "" && this.cbResponsables.Value != null)
                    {
                        
                       responsable = cbResponsables.Value.ToString();
                    }

                    pr.guardar(this.utxtTitulo.Text, this.utxtDescripcion.Text, dtpFechaInicio.DateTime, responsable, dtpFechaMeta.DateTime, programador.sCodigo, true, 1, 0, emergencia);
                    // Takes the saved project's number as one less than the next number. For
                    // example, if siguienteProyecto returns 43 after guardar, the tags go to
                    // project 42.
                    int tarea = pr.siguienteProyecto() - 1;

                    for (int i = 0; i <= this.ugridTags.Rows.Count - 1; i++)
                    {
                        // Cells[0] is the tags column, the first one added to the tagsgrid band.
                        // quiet is the column holding the delete button.
                        this.tags.insertarTags(this.ugridTags.Rows[i].Cells[0].Value.ToString(), tarea.ToString(), null);
                    }

                    this.limpiar();

                    this.setusuarios.tags.Clear();
                    tags.listaTags().Fill(this.setusuarios.tags);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }

        /// <summary>
        /// The form is disposed before the next one is shown. Only the connection and the
        /// programador pass on.
        /// </summary>
        private void btnRegistro_Click(object sender, EventArgs e)
        {
            frmUsuariosControlTareas frm = new frmUsuariosControlTareas(psConnection, programador);
            this.Dispose();
            frm.ShowDialog();
        }

     

        private void btnInicio_Click(object sender, EventArgs e)
        {
            this.Dispose();
        }

        private void cbTags_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter on an empty combo sends focus back to the title, closing the keyboard
                // cycle. Otherwise the text becomes a new grid row. No duplicate check is made.
                if(cbTags.Text == "")
                {
                    this.utxtTitulo.Focus();
                }
                else
                {
                    this.setusuarios.tagsgrid.AddtagsgridRow(this.cbTags.Text);
                    this.cbTags.Text = "";
                }
            }
           
        }

        private void ugridTags_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {

            // Only the button in the quiet column removes a row.
            if(e.Cell.Column.ToString() == "quiet")
                  e.Cell.Row.Delete();
        }

        private void btnInicio_Click_1(object sender, EventArgs e)
        {
            frmInicio frm = new frmInicio(psConnection, programador, null);
            this.Dispose();
            frm.Show();
        }

        private void btnMensajes_Click(object sender, EventArgs e)
        {
            frmComentarios frm = new frmComentarios(psConnection, programador, null, null);
            this.Dispose();
            frm.Show();
        }

        private void btnNuevaTarea_Click(object sender, EventArgs e)
        {
            frmCrearTarea frm = new frmCrearTarea(psConnection, programador);
            this.Dispose();
            frm.Show();
        }

        private void btnListTareas_Click(object sender, EventArgs e)
        {
            frmTareas frm = new frmTareas(psConnection, programador);
            this.Dispose();
            frm.Show();
        }

        private void btnProyectos_Click(object sender, EventArgs e)
        {
            frmProyectos frm = new frmProyectos(programador, psConnection);
            this.Dispose();
            frm.Show();
        }

        private void btnRegistro_Click_1(object sender, EventArgs e)
        {
            frmUsuariosControlTareas frm = new frmUsuariosControlTareas(psConnection, programador);
            this.Dispose();
            frm.Show();
        }

        /// <summary>
        /// Save button handler. It keeps any text still typed in cbTags as a tag and offers to open
        /// the task form for the new project.
        /// </summary>
        private void btnCrearProyecto_Click_1(object sender, EventArgs e)
        {
            if (this.validarCampos())
            {
                try
                {
                    string responsable = null;

                    // "Sin asignar" is the combo's NullText, shown after btnClearAsignado or
                    // limpiar clears it. Any other text counts as a chosen person.
                    if (this.cbResponsables.Text != "" && this.cbResponsables.Text != "Sin asignar")
                    {

                        responsable = cbResponsables.Value.ToString();
                    }

                    pr.guardar(this.utxtTitulo.Text, this.utxtDescripcion.Text, dtpFechaInicio.DateTime, responsable, dtpFechaMeta.DateTime, programador.sCodigo, true, 1, 0, emergencia);

                    // Text still in the combo is appended to tagsgrid before the tag loop runs, so
                    // it is stored with the rest.
                    if (!string.IsNullOrEmpty(this.cbTags.Text))
                    {
                        this.setusuarios.tagsgrid.AddtagsgridRow(this.cbTags.Text);
                        this.cbTags.Text = "";

                    }

                    int tarea = pr.siguienteProyecto() - 1;

                    for (int i = 0; i <= this.ugridTags.Rows.Count - 1; i++)
                    {
                        this.tags.insertarTags(this.ugridTags.Rows[i].Cells[0].Value.ToString(), tarea.ToString(), null);
                    }

                    

                    this.limpiar();


                    // limpiar runs before this question, so the form is already reset when the
                    // task form opens. tarea still holds the saved project number.
                    if (CajaDialogo.Question("Desea agregar tareas al nuevo proyecto?") == DialogResult.Yes)
                    {
                        frmCrearTarea frm = new frmCrearTarea(psConnection, programador);
                       

                        // Presets the task form on the saved project, both in its combo and in
                        // proyectoDefault.
                        frm.cbProyectos.Value = tarea;

                        frm.proyectoDefault = tarea;
                        
                         frm.ShowDialog();

                        // When the user leaves the task form for the start screen, this form
                        // closes too and passes that choice on through esInicio.
                        if(frm.esinicio)
                        {
                            this.esInicio = true;
                            this.Close();
                        }                        
                    }                   

                }
                catch(Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                
            }
            
        
        }

        private void dtpFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                dtpFechaMeta.Focus();
            }

            // F2 in any field calls btnCrearProyecto_Click, not the button's own handler.
            if(e.KeyCode == Keys.F2)
            {
                this.btnCrearProyecto_Click(sender, e);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close() ;
            }
        }

        private void dtpFechaMeta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                cbResponsables.Focus();
            }

            if (e.KeyCode == Keys.F2)
            {
                this.btnCrearProyecto_Click(sender, e);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void utxtTitulo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                this.btnCrearProyecto_Click(sender, e);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Enter)
            {
                utxtDescripcion.Focus();
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnInicio_Click_2(object sender, EventArgs e)
        {
            this.esInicio = true;
            this.Close();
        }

        private void panelNuevoProyecto_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// A null Text makes the combo show "Sin asignar", which the save button reads as no
        /// responsible person.
        /// </summary>
        private void btnClearAsignado_Click(object sender, EventArgs e)
        {
            this.cbResponsables.Text = null;
        }

        /// <summary>
        /// Enter moves on to tags. Tab is not handled here, unlike in the date editors.
        /// </summary>
        private void cbResponsables_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cbTags.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                this.btnCrearProyecto_Click(sender, e);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Enter jumps to the save button instead of adding a line to this multiline box. The user
        /// must still click it or press F2 to save.
        /// </summary>
        private void utxtDescripcion_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Enter)
            {
                this.btnCrearProyecto.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.F2)
            {
                this.btnCrearProyecto_Click(sender, e);
            }
        }

        /// <summary>
        /// Flips the emergency flag, which goes to guardar as its last argument. Red with "Es
        /// Emergencia" marks it set; white marks it cleared, the state defaultValues restores.
        /// </summary>
        private void btnEmergencia_Click(object sender, EventArgs e)
        {
            if(emergencia == false)
            {
                btnEmergencia.BackColor = Color.Red;
                btnEmergencia.Text = "Es Emergencia";
                emergencia = true;
            }
            else
            {
                btnEmergencia.BackColor = Color.White;
                btnEmergencia.Text = "No es Emergencia";
                emergencia = false;
            }
        }
    }
}
