/*
 * Shows and edits one task, identified by tareaid, on a Windows Forms screen backed by PostgreSQL.
 * Every data class is built in the constructor on the same PgSqlConnection. The task record is
 * loaded first, then llenarCampos fills the editors and refills the setusuarios1 tables, and
 * ajustadorCronometroIndividual sets and starts the worked-time clock. Saving runs validarCampos
 * and then writes the task, its group, tags, history and mentions. Posting a comment publishes it,
 * stores the attached images against the new comment's id, reloads the comments and sends the
 * checked mentions, in that order.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Devart.Data.PostgreSql;
using ControlTareas;
using ControlTareas.Clases;
using Reportes_ElvaNex.Controles;
using System.Threading;
using System.Collections;
using Infragistics.Win.UltraWinMaskedEdit;
using ControlTareas.Controles_controlTareas;

namespace ControlTareas
{
    public partial class frmTareaDetalles : Form
    {


        /// <summary>
        /// The one connection handed to every data object created in the constructor, and also used
        /// directly by the tag delete and the image viewer.
        /// </summary>
        private PgSqlConnection psConnection;
        /// <summary>
        /// Passed in by the caller, then reloaded by cbProyectos_ValueChanged whenever the project
        /// combo changes. validarCampos compares against its fechaMeta, and btnComentar_Click_1
        /// sends its proyectoid.
        /// </summary>
        private Proyectos proyecto;
        /// <summary>
        /// Holds the task as loaded in the constructor. btnEditar_Click compares the assignee combo
        /// against its codigoEmpleadoAsignado to tell whether the assignment changed.
        /// </summary>
        private tareas tarea;
        private tags tags;
        private menciones mencion;
        private Programador programador;
        /// <summary>
        /// Built from the task's creator code only to show the creator's name. It is a separate
        /// object from programador, which is the signed-in user.
        /// </summary>
        private Programador codigosProgramadores;
        private comentarios comentario;
        private historialSemanal historial;
        private imagenes_control_tareas classImagenes;
        /// <summary>
        /// The id of the task shown. It is used as the key in every load, save, comment, tag and
        /// mention call.
        /// </summary>
        private int tareaid;
        /// <summary>
        /// Set to true only by btnInicio_Click_1 just before it closes the form. Every other way of
        /// closing leaves it false.
        /// </summary>
        public bool esinicio = false;
        /// <summary>
        /// True when tiempoTrabajado returned a nonzero span. Only then does
        /// ajustadorCronometroIndividual start timer1.
        /// </summary>
        private bool tiempo;
        /// <summary>
        /// Only the last file picked in btnAdjuntar_Click stays here, because each cImagensAdjuntas
        /// control gets its own FileInfo.
        /// </summary>
        private FileInfo infImagen; //NOS SERVIRA PARA MOSTRAR CADA UNA DE LAS IMAGENES QUE SE AGREGEN
        /// <summary>
        /// Read once in llenarCampos. Saved image copies are built by appending a prefix and the
        /// file name straight onto it, so any path separator must already be part of this value.
        /// </summary>
        private String directorioFoto;

        //CRONOMETRO TIEMPO INDIVIDUAL
        private int horas;
        /// <summary>
        /// horas, minutos and segundos are the clock's running total. ajustadorCronometroIndividual
        /// sets them and timer1_Tick advances them. horas can go past 23 because whole days are
        /// folded into it.
        /// </summary>
        private int minutos;
        private int segundos;

        /// <summary>
        /// These hold the zero-padded text that timer1_Tick builds before writing label4.
        /// </summary>
        private String sHoras;
        private string sMinutos;
        private string sSegundos;

        //FIN CRONOMETRO

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbNombreTarea;
        private System.Windows.Forms.Label lbDescripcion;
        private UltraTextEditor txteDescripcion;
        private System.Windows.Forms.Panel panelNuevoProyecto;
        private System.Windows.Forms.Label lbFechaActual;
        private System.Windows.Forms.Label lbTiempoEstimado;
        private System.Windows.Forms.Label lbProyecto;
        private System.Windows.Forms.Label lbAsignado;
        private System.Windows.Forms.Label lbUsuarioCreo;
        private System.Windows.Forms.Label lbCreadoPor;
        private System.Windows.Forms.Label lbNumero;
        private System.Windows.Forms.Label lbTags;
        private System.Windows.Forms.Label lbFechaMeta;
        private System.Windows.Forms.Label lbEstado;
        private System.Windows.Forms.Label lbFechaInicio;
        private UltraGrid uGridComentarios;
        private UltraGrid uGridLog;
        private System.Windows.Forms.Label lbComentar;
        private usrTextBox txtComentario;
        private System.Windows.Forms.Label lbMencionar;
        private UltraCheckEditor chkAbierta;
        private System.Windows.Forms.Label lbAbierta;
        private System.Windows.Forms.Label lbPrioridad;
        private UltraGrid ugridTags;
        /// <summary>
        /// Its tables are filled through the Fill calls in the constructor, llenarCampos and the
        /// save and comment handlers.
        /// </summary>
        private setusuarios setusuarios1;
        private UltraCombo cbProyectos;
        private UltraCombo cbPrioridad;
        private UltraCombo cbUsuariosAsig;
        private UltraCombo cbTags;
        private UltraCombo cbEstados;
        private UltraTextEditor txtTitulo;
        private UltraDateTimeEditor dtpFechaMeta;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private UltraGrid ugridMenciones;
        private UltraCombo cbMotivos;
        private System.Windows.Forms.Panel panelNavegacion;
        private System.Windows.Forms.Label label1;
        private usrButton btnInicio;
        private System.Windows.Forms.Label lbUsuario;
        private UltraButton btnEditar;
        private UltraButton btnComentar;
        private System.Windows.Forms.ToolTip toolTip1;
        private UltraCheckEditor chkMencionados;
        private System.Windows.Forms.Label lbLogs;
        private System.Windows.Forms.RadioButton rbNo;
        private System.Windows.Forms.RadioButton rbSi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private UltraButton btnSalir;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbTiemporTitulo;
        public UltraMaskedEdit tmHoras;
        private UltraDateTimeEditor dtpFechaTrabajo;
        private System.Windows.Forms.Label label5;
        private UltraTilePanel uPanelGroup;
        private UltraButton btnAdjuntar;
        private System.Windows.Forms.OpenFileDialog ofdImagenes;
        private System.Windows.Forms.Label label6;
        private UltraCombo cbGrupos;

        #region Constructor

        /// <summary>
        /// The call order matters here. recuperarTarea loads the fields that llenarCampos,
        /// ajustadorCronometroIndividual and restriccionUsuarios read afterwards.
        /// </summary>
        public frmTareaDetalles(PgSqlConnection pscConnection, Programador programador, Proyectos proyecto, int tareaid)
        {
            InitializeComponent();
            psConnection = pscConnection;
            this.programador = programador;
            this.proyecto = proyecto;
            tarea = new tareas(psConnection);
            tags = new Clases.tags(psConnection);
            comentario = new comentarios(psConnection);
            mencion = new menciones(psConnection);
            historial = new historialSemanal(psConnection);
            classImagenes = new imagenes_control_tareas(psConnection);
            this.tareaid = tareaid;
            tarea.recuperarTarea(tareaid);
            // Filled before llenarCampos assigns cbGrupos.Value from tarea.grupo.
            tarea.gruposTareas().Fill(setusuarios1.grupos_tareas);
            llenarCampos();
            // Users cannot edit or delete rows in the comment and log grids. In the tags grid,
            // deletes go only through the quiet cell button, which removes the tag in the database
            // first.
            uGridComentarios.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            uGridComentarios.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            uGridLog.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            uGridLog.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            uGridComentarios.DisplayLayout.Override.ActiveRowAppearance.Reset();
            uGridComentarios.DisplayLayout.Override.ActiveCellAppearance.Reset();
            ugridTags.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            ugridTags.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            // In the mentions grid only the mencionado check column can be edited, so users tick
            // people but cannot change names.
            ugridMenciones.DisplayLayout.Bands[0].Columns["nombre"].CellActivation = Activation.NoEdit;
            ugridMenciones.DisplayLayout.Bands[0].Columns["mencionado"].CellActivation = Activation.AllowEdit;
            foreach (UltraGridRow row in ugridMenciones.Rows)
            {
                row.Cells["mencionado"].Value = false;
            }
            // Runs after llenarCampos because it needs tarea.codigoEmpleadoAsignado to be loaded.
            ajustadorCronometroIndividual();
            // Runs last, so its enabling overrides the state the controls had until now.
            restriccionUsuarios();
        }

        #endregion
        #region Metodos
        /// <summary>
        /// Copies the loaded task into the editors and reloads every lookup and list table for this
        /// task. It ends by marking the current user's comments and disabling image buttons on
        /// comments without images. An exception thrown here is not caught, so it leaves the
        /// constructor.
        /// </summary>
        public void llenarCampos()
        {
            lbUsuario.Text = programador.sNombreCompleto;
            txtTitulo.Text = tarea.titulo;
            txteDescripcion.Text = tarea.descripcion;
            lbFechaActual.Text = tarea.fechaCreada.ToShortDateString();
            lbNumero.Text = tareaid.ToString();
            cbEstados.Value = tarea.estado;
            cbUsuariosAsig.Value = tarea.codigoEmpleadoAsignado;
            cbGrupos.Value = tarea.grupo;
            cbProyectos.Value = tarea.proyectoid;
            tmHoras.Text = tarea.tiempoEstimado.ToString();
            // The task's goal date. Only validarCampos may push the project's goal date out to
            // this value.
            dtpFechaMeta.DateTime = tarea.fechaMeta;
            // A fechaTrabajo equal to DateTime.MinValue means no work date was stored, so the
            // server's current time is shown instead.
            if (tarea.fechaTrabajo == DateTime.MinValue)
            {
                dtpFechaTrabajo.DateTime = Galnelin.Core.Tools.Now(psConnection);
            }
            else
            {
                dtpFechaTrabajo.DateTime = tarea.fechaTrabajo;
            }
            cbPrioridad.Value = tarea.prioridad;
            chkAbierta.Checked = tarea.abiertoCerrado;

            // If neither radio button ends up checked, validarCampos refuses to save.
            if (tarea.enplanificacion == false)
            {
                rbNo.Checked = true;
            }
            if (tarea.enplanificacion == true)
            {
                rbSi.Checked = true;
            }
            


            codigosProgramadores = new Programador(tarea.codigoEmpleadoCreo, psConnection);
            lbUsuarioCreo.Text = codigosProgramadores.sNombreCompleto;

            tags.tagsAsignadas(tareaid, 2).Fill(setusuarios1.tagsgrid);
            tags.listaTags().Fill(setusuarios1.tags);
            programador.cargarGridUsuariosRegistrados(tipoListaUsuarios.TODOS).Fill(setusuarios1.empleados_registrados_habilitados);
            tarea.listaEstados().Fill(setusuarios1.estados);
            tarea.listaPrioridades().Fill(setusuarios1.prioridad);
            proyecto.listProyectos(1).Fill(setusuarios1.proyectos);
            tarea.longTareas(tareaid).Fill(setusuarios1.logs_tareas);
            comentario.comentarios_tarea_proyecto(tareaid, tipoComentario.TAREAS).Fill(setusuarios1.comentarios);
            // This directory is where movimiento_y_guardado_imagenes writes the copies of attached
            // images.
            directorioFoto = classImagenes.DirectorioFoto();

            tarea.listaMotivos().Fill(setusuarios1.motivos);

            // The button is disabled here, but F2 in the editors calls btnEditar_Click directly.
            // For that reason validarCampos checks the same closed-project flag again.
            if (tarea.proyectocerrado == true)
            {
                btnEditar.Enabled = false;
            }

            foreach (UltraGridRow row in ugridMenciones.Rows)
            {
                row.Cells["mencionado"].Value = false;
            }
            // comentario_existo returns comment ids for the signed-in user's code. Each grid row
            // is compared against every id, and a match paints the row orange. For example, with
            // ids [4, 9], the rows whose comentarioid is 4 or 9 turn orange.
            ArrayList resultado;
            resultado = comentario.comentario_existo(programador.sCodigo);
            foreach (UltraGridRow rowGigante in uGridComentarios.Rows)
            {
                foreach (int codigo in resultado)
                {
                    if (codigo == int.Parse(rowGigante.Cells["comentarioid"].Text))
                    {
                        rowGigante.Appearance.BackColor = Color.Orange;
                    }
                }
                // The imagenes value is converted through its text, so it must read as True or
                // False. Other text throws a FormatException, and a null value throws before the
                // conversion. Disabling the cell stops its button from opening the image viewer.
                bool confirmacion = Convert.ToBoolean(rowGigante.Cells["imagenes"].Value.ToString());
                if (confirmacion == false)
                {
                    rowGigante.Cells["imagenes"].Activation = Activation.Disabled;
                }

            }
        }

        /// <summary>
        /// Only authorization level 1 enables the project, assignee and planning controls. Any
        /// other level leaves them in whatever state they already had.
        /// </summary>
        private void restriccionUsuarios()
        {
            if (programador.iNivelAutorizacion == 1)
            {
                cbProyectos.Enabled = cbUsuariosAsig.Enabled = rbSi.Enabled = rbNo.Enabled = true;
            }
        }

        private void frmTareaDetalles_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Turns a 24-hour hour into 12-hour form, for example 13 becomes 1 and 23 becomes 11.
        /// Values of 12 or less, including 0, come back unchanged.
        /// </summary>
        private int convertirHoras(int hora)
        {
            
            if (hora > 12)
            {
                hora = hora - 12;
            }

            return hora;
        }
        /// <summary>
        /// Builds the clock's starting value from two sources. The first is the span from
        /// tiempoTrabajado, with its days folded into hours. The second is the fractional
        /// TotalHours of horas(...)[1], split into hours, minutes and seconds through its decimal
        /// text. The result is then normalized so minutes and seconds stay below 60. On any
        /// exception the message is shown, and the timer does not start unless it was already
        /// started.
        /// </summary>
        private void ajustadorCronometroIndividual()
        {
            
            try
            {
                tareas task = new tareas(psConnection);
                TimeSpan horasTiempo = task.tiempoTrabajado(tareaid);
                int dias = horasTiempo.Days;
                // Days are added back as 24 h each below.
                horas = horasTiempo.Hours;
                minutos = horasTiempo.Minutes;
                segundos = horasTiempo.Seconds;

                if (dias != 0)
                {
                    horas = horas + (dias * 24);
                }

                // This flag looks only at the first source. If tiempoTrabajado is zero, the clock
                // stays still even when the second source adds time.
                if (horas == 0 && minutos == 0 && segundos == 0)
                {
                    tiempo = false;
                }
                else
                {
                    tiempo = true;
                }

                TimeSpan[] horasEstado = tarea.horas(tareaid, 2, tarea.codigoEmpleadoAsignado);
                String[] pruebaArray = new string[2];
                // Invariant culture guarantees that the decimal mark is a dot, which Split relies
                // on. Example: 1.75 hours splits into "1" and "75". One hour is added, then 0.75 ×
                // 60 = 45 minutes, and with no fraction left no seconds are added.
                pruebaArray = horasEstado[1].TotalHours.ToString(CultureInfo.InvariantCulture).Split('.');
                horas = horas + int.Parse(pruebaArray[0]);
                Double temporal = 0;
                // A whole number of hours has no fractional part after the split, so the extra
                // minutes stay 0.
                if (pruebaArray.Length != 1)
                {
                    temporal = double.Parse("0." + pruebaArray[1], CultureInfo.InvariantCulture);
                }
                temporal = temporal * 60;
                String[] minutosExtras = new string[2];
                minutosExtras = temporal.ToString(CultureInfo.InvariantCulture).Split('.');
                minutos = minutos + int.Parse(minutosExtras[0]);
                double segundosTemporales = 0;
                if (minutosExtras.Length != 1)
                {
                    segundosTemporales = double.Parse("0." + minutosExtras[1], CultureInfo.InvariantCulture);
                }
                segundosTemporales = segundosTemporales * 60;
                // The cast truncates, so fractions of a second are dropped. For example, 0.75 of a
                // minute adds 45 seconds.
                segundos += (int)segundosTemporales;

                // Each pass moves one minute. Example: 75 seconds becomes 1 minute and 15 seconds.
                while (segundos > 59)
                {
                    minutos++;
                    int s = (segundos - 60);
                    segundos = s;
                }
                // Minutes roll into hours the same way.
                while (minutos > 59)
                {
                    horas++;
                    int m = (minutos - 60);
                    minutos = m;
                }

                // This text is not padded, for example 1:5:3. The first timer tick rewrites it in
                // two-digit form.
                label4.Text = horas + ":" + minutos + ":" + segundos;
                if (tiempo == true)
                {
                    timer1.Start();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The checks run in a fixed order. The first failure marks its control, usually moves
        /// focus there, and returns false. A closed project is refused with a dialog before any
        /// field is looked at. The group check uses Value, so a null selection fails it.
        /// </summary>
        private bool validarCampos()
        {
            errorProvider1.Clear();
            if (tarea.proyectocerrado == true)
            {
                Core.Clases.CajaDialogo.CajaDialogo.Exclamation("No puede editar las tareas de un proyecto que ha sido finalizado");
                return false;
            }
            if (txtTitulo.Text == "")
            {
                errorProvider1.SetError(txtTitulo, "Ingrese un titulo");
                txtTitulo.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(cbGrupos.Value?.ToString()))
            {
                errorProvider1.SetError(cbGrupos, "Debe seleccionar un grupo");
                cbGrupos.Focus();
                return false;
            }

            if (cbEstados.Text == "")
            {
                errorProvider1.SetError(cbEstados, "Seleccione un estado");
                cbEstados.Focus();
                return false;
            }
            if (cbProyectos.Text == "")
            {
                errorProvider1.SetError(cbProyectos, "Seleccione un proyecto");
                cbProyectos.Focus();
                return false;
            }
            if (cbPrioridad.Text == "")
            {
                errorProvider1.SetError(cbPrioridad, "Sleccione una prioridad");
                cbPrioridad.Focus();
                return false;
            }
            if (rbNo.Checked == false && rbSi.Checked == false)
            {
                errorProvider1.SetError(rbNo, "Seleccione una opcion");
                return false;
            }
            if (rbSi.Checked == true || rbNo.Checked == true)
            {
                if (cbProyectos.Text == "")
                {
                    errorProvider1.SetError(cbProyectos, "Debeseleccionar un proyecto");
                    return false;
                }
            }

            //PROLONGACION DE LA FECHA META CON BASE EN LA FECHA DE TRABAJO 

            if (dtpFechaTrabajo.DateTime > proyecto.fechaMeta)
            {
                if (Core.Clases.CajaDialogo.CajaDialogo.Question("La fecha de trabajo es mayor a la del proyecto, Desea prolongar la fecha del proyecto") == DialogResult.Yes)
                {
                    proyecto.prolongarfecha(dtpFechaMeta.DateTime, proyecto.proyectoid.ToString());
                    proyecto.fechaMeta = dtpFechaMeta.DateTime;
                }
            }

            //FIN DE VALIDACION 

            return true;
        }

        #endregion
        #region Eventos


        /// <summary>
        /// Enter adds the typed text as a row in the local tags table only. It reaches the database
        /// on the next save through btnEditar_Click.
        /// </summary>
        private void cbTags_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                setusuarios1.tagsgrid.AddtagsgridRow(cbTags.Text);
                cbTags.Text = "";

            }
        }


        /// <summary>
        /// Unlike adding a tag, removing one takes effect at once. The row is deleted by task id
        /// and the description in the first cell, and it leaves the grid only after the SQL
        /// succeeds. On failure the row stays and the message is shown.
        /// </summary>
        private void ugridTags_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Column.ToString() == "quiet")
            {
                string descripcion = e.Cell.Row.Cells[0].Value.ToString();

                string sql = @"DELETE FROM control_tareas.tags ts 
                                 WHERE ts.tareaid = :tareaid AND ts.descripcion = :descripcion";
                try
                {
                    PgSqlCommand cmd = new PgSqlCommand(sql, psConnection);
                    cmd.Parameters.Add("tareaid", PgSqlType.Int).Value = tareaid;
                    cmd.Parameters.Add("descripcion", PgSqlType.VarChar).Value = descripcion;
                    cmd.ExecuteNonQuery();
                    e.Cell.Row.Delete();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }
        /// <summary>
        /// Saves the whole form after validarCampos passes. The steps are the task itself, its
        /// group, an assignment history entry and mention if the assignee changed, then every tag
        /// row. Any exception shows its message, and steps already done are not undone here.
        /// </summary>
        private void btnEditar_Click(object sender, EventArgs e)
        {
            DateTime fechaAsignada = new DateTime();
            String asigno = null;
            String quienSoyAsignado = null;
            bool insertarProyecto = false;
            try
            {
                if (validarCampos())
                {                  
                    // A new assignee gets a fresh assignment time from the server, and the
                    // signed-in user becomes the assigner. An unchanged assignee keeps the stored
                    // date and assigner. With no assignee selected, the default DateTime and two
                    // nulls are passed on.
                    if (cbUsuariosAsig.Value != null)
                    {
                        if (cbUsuariosAsig.Value.ToString() != tarea.codigoEmpleadoAsignado)
                        {
                            fechaAsignada = Galnelin.Core.Tools.Now(psConnection);
                            asigno = programador.sCodigo;
                            quienSoyAsignado = cbUsuariosAsig.Value.ToString();
                        }
                        else
                        {
                            fechaAsignada = tarea.fechaAsignada;
                            asigno = tarea.codigoEmpleadoAsigno;
                            quienSoyAsignado = tarea.codigoEmpleadoAsignado;
                        }
                    }
                    
                  if (rbSi.Checked == true)
                  {
                    insertarProyecto = true;
                  }
                  else if (rbNo.Checked == true)
                  {
                    insertarProyecto = false;
                  }
                    // prioridad and estado are parsed from the combo Values, while validarCampos
                    // only checked that their Text is not empty. The work date is sent as a short
                    // date string in the current culture.
                    tarea.insertarTarea(cbProyectos.Value.ToString(), fechaAsignada, tarea.codigoEmpleadoCreo, asigno,
                        dtpFechaMeta.DateTime, txteDescripcion.Text, int.Parse(cbPrioridad.Value.ToString()),
                        quienSoyAsignado, int.Parse(cbEstados.Value.ToString()), tmHoras.Text,
                        txtTitulo.Text, 2, insertarProyecto, chkAbierta.Checked, tareaid, false, dtpFechaTrabajo.DateTime.ToShortDateString());

                    tarea.insertarGrupoTarea(tareaid, cbGrupos.Value.ToString(), 0);

                    // The history entry and the mention below both happen only when the combo
                    // differs from the assignee loaded in tarea.
                    if (cbUsuariosAsig.Value != null && cbUsuariosAsig.Value.ToString() != tarea.codigoEmpleadoAsignado)
                    {
                        historial.agregarTareaDetalle(tareaid.ToString(), true);
                    }
                    
                    //EDICION Y ELIMINACIONDE TAGS
                    
                    for (int x = 0; x <= ugridTags.Rows.Count - 1; x++)
                    {
                        tags.insertarTags(ugridTags.Rows[x].Cells[0].Value.ToString(), null, tareaid.ToString());
                      
                       
                    }
                    tags.listaTags().Fill(setusuarios1.tags);

                    if (cbUsuariosAsig.Value != null && cbUsuariosAsig.Value.ToString() != tarea.codigoEmpleadoAsignado)
                    {
                        mencion.mencionar(quienSoyAsignado, 2, null, tareaid.ToString(), null, programador.sCodigo);
                    }
                    MessageBox.Show("Cambios guardados");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies each attached image into directorioFoto and records it as an image of the comment
        /// just published. The id used is siguienteComentario() - 1, so this must run right after
        /// publicarComentario and before any other comment is added. Each attachment control is
        /// disposed once it is saved.
        /// </summary>
        private void movimiento_y_guardado_imagenes()
        {//recorre el TilePanel 
            
            foreach (UltraTile item in uPanelGroup.Tiles)
            {
                if (item.Control is cImagensAdjuntas) 
                {
                    cImagensAdjuntas comentarioIMagenes = (cImagensAdjuntas)item.Control;
                    
                    using (System.Drawing.Bitmap bmOriginal = new System.Drawing.Bitmap(System.Drawing.Image.FromFile(
                            comentarioIMagenes.informacionImagen.ToString())))
                    {

                        // The copy is written to directorioFoto as JPEG, whatever the source
                        // format, with a prefix from siguienteImagen before the file name, and
                        // urlImgen records the copy, which the image viewer opens.
                        string copia = directorioFoto + classImagenes.siguienteImagen() + "_" + comentarioIMagenes.informacionImagen.Name;
                        bmOriginal.Save(copia, System.Drawing.Imaging.ImageFormat.Jpeg);
                        classImagenes.urlImgen = copia;
                        classImagenes.nombre = comentarioIMagenes.informacionImagen.Name;
                        classImagenes.tiposImagenes = tipos_imagenes.COMENTARIO;
                        classImagenes.codigoempleado = programador.sCodigo.Trim();
                        classImagenes.adjuntoId = comentario.siguienteComentario() - 1;
                        classImagenes.guardarImagen();                        
                        comentarioIMagenes.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Posts the typed comment unless the text still equals txtComentario._Descripcion. It then
        /// saves the attached images, reloads the comments, sends a mention to each checked user,
        /// and repaints the rows the same way llenarCampos does.
        /// </summary>
        private void btnComentar_Click_1(object sender, EventArgs e)
        {
            if (txtComentario.Text == txtComentario._Descripcion)
            {
                return;
            }

            comentario.publicarComentario(programador.sCodigo, txtComentario.Text, true, tareaid.ToString(), proyecto.proyectoid.ToString());
            // The new comment's id is taken as one less than the next id, the same rule
            // movimiento_y_guardado_imagenes uses. Every mention below refers to it.
            int respuesta = comentario.siguienteComentario() - 1;
            //AQUI SE ENCARGA DE GUARDAR LAS IMAGENES 
            // Saved before the comments are reloaded, so the new comment's images can be opened at once.
            movimiento_y_guardado_imagenes();
            // The table is cleared before Fill, so the reload replaces the rows instead of adding
            // to them.
            setusuarios1.comentarios.Clear();
            comentario.comentarios_tarea_proyecto(tareaid, tipoComentario.TAREAS).Fill(setusuarios1.comentarios);

            foreach (UltraGridRow menciono in ugridMenciones.Rows)
            {
                // The check cell is compared through its text. The first cell supplies the code of
                // the person mentioned.
                if (menciono.Cells["mencionado"].Text == "True")
                {
                    mencion.mencionar(menciono.Cells[0].Text, 1, respuesta.ToString(), tareaid.ToString(), tarea.proyectoid.ToString(), programador.sCodigo);
                    

                }
            }
            //NESESITO LOS COMENTARIOS DE ESTA TAREA 

            ArrayList resultado;
            resultado = comentario.comentario_existo(programador.sCodigo);
            foreach (UltraGridRow rowGigante in uGridComentarios.Rows)
            {
                foreach (int codigo in resultado)
                {
                    if (codigo == int.Parse(rowGigante.Cells["comentarioid"].Text))
                    {
                        rowGigante.Appearance.BackColor = Color.Orange;
                    }
                }
                bool confirmacion = Convert.ToBoolean(rowGigante.Cells["imagenes"].Value.ToString());
                if (confirmacion == false)
                {
                    rowGigante.Cells["imagenes"].Activation = Activation.Disabled;
                }
            }
        }

        /// <summary>
        /// The editors share one key scheme. Enter moves to the next editor, F2 saves through
        /// btnEditar_Click, and Escape closes the form. The Enter order runs title, description,
        /// state, assignee, project, estimated hours, goal date, priority, open check and tags. The
        /// group combo also jumps to the open check.
        /// </summary>
        private void cbUsuariosAsig_KeyDown(object sender, KeyEventArgs e)
        {
          if (e.KeyCode == Keys.Return) { cbProyectos.Focus(); }
          if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }
          if (e.KeyCode == Keys.Escape) { this.Close(); }          

        }

        private void cbProyectos_KeyDown(object sender, KeyEventArgs e)
        {
          if (e.KeyCode == Keys.Return) { tmHoras.Focus(); }
          if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }
          if (e.KeyCode == Keys.Escape) { this.Close(); }
        }

        private void dtpFechaMeta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { cbPrioridad.Focus(); }
            if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }
            if (e.KeyCode == Keys.Escape) { this.Close(); }
        }

        private void cbPrioridad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { chkAbierta.Focus(); }
            if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }
            if (e.KeyCode == Keys.Escape) { this.Close(); }
        }

        private void txtTitulo_KeyDown(object sender, KeyEventArgs e)
        {
          if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab) { txteDescripcion.Focus(); }
          if (e.KeyCode == Keys.Escape) { this.Close(); }
          if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }
        }

        /// <summary>
        /// Sets esinicio before closing, which is the only thing that tells this way of closing
        /// apart from btnSalir and Escape.
        /// </summary>
        private void btnInicio_Click_1(object sender, EventArgs e)
        {
            esinicio = true;
            this.Close();
        }

        /// <summary>
        /// Ticks or clears the mention check in every row at once.
        /// </summary>
        private void chkMencionados_CheckedChanged(object sender, EventArgs e)
        {
          if (chkMencionados.Checked == true)
          {
            foreach (UltraGridRow gridrow in ugridMenciones.Rows)
            {
              gridrow.Cells["mencionado"].Value = true;
            }
          }
          else
          {
            foreach (UltraGridRow gridrow in ugridMenciones.Rows)
            {
              gridrow.Cells["mencionado"].Value = false;
            }
          }
        }

        private void cbEstados_KeyDown(object sender, KeyEventArgs e)
        {
          if (e.KeyCode == Keys.Return) { cbUsuariosAsig.Focus(); }
          if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }
          if (e.KeyCode == Keys.Escape) { this.Close(); }
        }

        private void tmHoras_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { dtpFechaMeta.Focus(); }
            if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }
            if (e.KeyCode == Keys.Escape) { this.Close(); }
        }

        private void chkAbierta_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { cbTags.Focus(); }
            if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }
            if (e.KeyCode == Keys.Escape) { this.Close(); }
        }

        private void txteDescripcion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { this.Close(); }
            if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }

        }

        /// <summary>
        /// Adds one to segundos on each tick and carries at most one unit per tick. This works
        /// because ajustadorCronometroIndividual already brought minutes and seconds under 60. Each
        /// part is padded to two digits, so 1:5:3 shows as 01:05:03, while hours above 99 show all
        /// their digits.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            segundos++;

            // Seconds roll over when they reach 60, so the displayed seconds go from 59 to 00.
            if (segundos >= 60)
            {
                segundos = 0;
                minutos++;
            }
            // Minutes roll over at 60 in the same way.
            if (minutos >= 60)
            {
                horas++;
                minutos = 0;
            }

            if (horas < 10)
            {
                sHoras = "0" + horas;
            }
            else
            {
                sHoras = horas.ToString();
            }

            if (minutos < 10)
            {
                sMinutos = "0" + minutos;
            }
            else
            {
                sMinutos = minutos.ToString();
            }

            if (segundos < 10)
            {
                sSegundos = "0" + segundos;
            }
            else
            {
                sSegundos = segundos.ToString();
            }
            label4.Text = sHoras + ":" + sMinutos + ":" + sSegundos;

        }

        /// <summary>
        /// This handler has no Enter case, so only F2 and Escape act here.
        /// </summary>
        private void tmHoras_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }
            if (e.KeyCode == Keys.Escape) { this.Close(); }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The comment id is parsed before the column is checked, so clicking the button of any
        /// column requires a numeric comentarioid. Only the imagenes column opens the viewer, as a
        /// modal dialog, for that comment's images.
        /// </summary>
        private void uGridComentarios_ClickCellButton(object sender, CellEventArgs e)
        {
            String columna = e.Cell.Column.ToString();
            int comentarioId = int.Parse(e.Cell.Row.Cells["comentarioid"].Value.ToString());
            if (columna == "imagenes")
            {
                
                frmVisorImagenes imprimirImagenes = new frmVisorImagenes(psConnection,tipos_imagenes.COMENTARIO,comentarioId);
                imprimirImagenes.ShowDialog();
            }
        }
        /// <summary>
        /// BOTON QUE ME PERMITE ABRIR E IMPORTAR IMAGENES 
        /// </summary>
        private void btnAdjuntar_Click(object sender, EventArgs e)
        {
            // Every file picked becomes a cImagensAdjuntas control in uPanelGroup. No file is
            // copied or stored until a comment is posted and movimiento_y_guardado_imagenes walks
            // the panel's tiles.
            if (ofdImagenes.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            foreach (String nombrePic in ofdImagenes.FileNames)
            {

                infImagen = new System.IO.FileInfo(nombrePic);

                cImagensAdjuntas adjunto = new cImagensAdjuntas(infImagen); //EN ADJUNTO ESTA LA IMG 

                uPanelGroup.Controls.Add(adjunto);


            }
        }

        /// <summary>
        /// Keeps proyecto in step with the combo, so goal-date validation and comment posting use
        /// the selected project. A null Value converts to 0. Setting cbProyectos.Value in
        /// llenarCampos can also raise this event.
        /// </summary>
        private void cbProyectos_ValueChanged(object sender, EventArgs e)
        {
            proyecto.recuperarProyecto(Convert.ToInt32(cbProyectos.Value));
        }

        private void cbGrupos_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void cbGrupos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { chkAbierta.Focus(); }
            if (e.KeyCode == Keys.F2) { btnEditar_Click(sender, e); }
            if (e.KeyCode == Keys.Escape) { this.Close(); }
        }
        #endregion
    }
}
