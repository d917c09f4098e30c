/*
 * Lets an employee keep groups of draft tasks and later turn a group into real tasks for a chosen
 * project. Each group is a tab in tbBarra whose key is the group number, and grDetalle shows the
 * rows of the selected group through dsTareasProforma1.tareas_proforma. The constructor fills the
 * project list and the tabs. Adding, saving, deleting and generating all write to the database
 * through the shared connection, either with direct function calls or with TareaProforma, and then
 * call CargarDetalle so the grid matches the stored rows. Several handlers run Convert.ToInt32 on
 * tbBarra.SelectedTab.Key, so a tab must be selected and its key must be numeric.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Core.Clases.CajaDialogo;
using ControlTareas.Clases;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

namespace ControlTareas 
{
    public partial class frmTareasProforma : Form
    {


        /// <summary>
        /// Shared by every query here and handed to Proyectos and TareaProforma; the form never
        /// opens or closes it.
        /// </summary>
        PgSqlConnection psConnection;
        /// <summary>
        /// sCodigo limits every query to this employee's groups and tasks; sNombreCompleto is shown
        /// in lbUsuario.
        /// </summary>
        Programador programador;

        /// <summary>
        /// Used only in the constructor to fill setusuarios1.proyectos, which backs cbProyectos.
        /// </summary>
        Proyectos proyecto;

        /// <summary>
        /// Set to true only by btnInicio_Click. Both Home and Exit close the form with
        /// DialogResult.Cancel, so this flag is how a caller tells them apart.
        /// </summary>
        public bool esinicio;

        private int tabsActiva;

        public frmTareasProforma(PgSqlConnection pscConnection, Programador programador)
        {
            // Must run first, because the lines below write to controls and datasets it creates.
            InitializeComponent();
            this.psConnection = pscConnection;
            this.programador = programador;
            lbUsuario.Text = this.programador.sNombreCompleto;
            proyecto = new Proyectos(psConnection);
            proyecto.listProyectos(1).Fill(setusuarios1.proyectos);
            // The project list is filled before the groups are loaded, so cbProyectos is populated
            // before any detail is shown.
            cargarGrupos();
        }

        private void btnAgregarGrupo_Click(object sender, EventArgs e)
        {
            try
            {
                // The database function supplies the number for the employee's next group. That
                // number becomes both the key and the caption of the new tab. The new tab is not
                // selected here.
                PgSqlCommand comando = new PgSqlCommand("select * from control_tareas.ft_devuelve_next_tab (:p_codigo);", psConnection);
                comando.Parameters.Add("p_codigo", PgSqlType.VarChar).Value = programador.sCodigo;
                int value = Convert.ToInt32(comando.ExecuteScalar());
                tbBarra.Tabs.Add(value.ToString(), value.ToString());
            }
            catch (Exception error)
            {
                // On failure no tab is added; only the message is shown.
                CajaDialogo.Error(error.Message);
            }
        }
        private void cargarGrupos()
        {
            // All group names are read before any tab is added, so the reader is already closed
            // when tab events or the add-group handler run more commands on the same connection.
            ArrayList grupos = new ArrayList();
            PgSqlCommand comando = new PgSqlCommand("SELECT * FROM control_tareas.f_gruposcreados(:codigoempleado)", psConnection);
            comando.Parameters.Add("codigoempleado", PgSqlType.VarChar).Value = programador.sCodigo;
            using (PgSqlDataReader reader = comando.ExecuteReader())
            {
                while (reader.Read())
                {
                    grupos.Add(reader.GetString(0));
                }
            }
            foreach (string grupo in grupos)
            {
                tbBarra.Tabs.Add(grupo, grupo); 
            }
     // An employee with no groups gets one created at once, so the form opens with at least one
     // tab unless that call fails.
     if(tbBarra.Tabs.Count==0)
            btnAgregarGrupo_Click(new object(), new EventArgs());
     // CargarDetalle() reads SelectedTab.Key, so it is skipped when no tab is selected.
     if (tbBarra.SelectedTab != null)
            CargarDetalle();
        }
        public void CargarDetalle(int pTabId)
        {
            try
            {
                // Clearing first keeps rows from the previously shown group out of the grid,
                // because Fill would otherwise add to what is already there.
                dsTareasProforma1.tareas_proforma.Clear();
                PgSqlCommand comando = new PgSqlCommand("select * from control_tareas.ft_recuperar_detalle_tareas_proforma (:p_grupo, :p_codigo_empleado);", psConnection);
                comando.Parameters.Add("p_grupo", PgSqlType.Int).Value = pTabId;
                comando.Parameters.Add("p_codigo_empleado", PgSqlType.VarChar).Value = programador.sCodigo;
                PgSqlDataAdapter adapter = new PgSqlDataAdapter(comando);
                adapter.Fill(dsTareasProforma1.tareas_proforma);
                int index = 1;

                foreach (UltraGridRow row in grDetalle.Rows)
                {

                    // Rows already turned into real tasks are painted LightSkyBlue and all others
                    // White. A null tarea_generada fails the conversion and ends in the catch.
                    if (Convert.ToBoolean(row.Cells["tarea_generada"].Value) == true)
                    {
                        row.CellAppearance.BackColor = Color.LightSkyBlue;
                    }
                    else
                    {
                        row.CellAppearance.BackColor = Color.White;
                    }
   // Renumbers orden as 1, 2, 3… in grid order, overwriting the fetched values in the bound table.
   // The database is not touched until cmdGuardarDatos_Click saves them.
   row.Cells["orden"].Value = index;
    index++;
  
                }
                // The total is read from the database, not summed from the grid.
                lblTiempoTotal.Text = TiempoTotalTab(pTabId);
            }
            catch (Exception error)
            {
                CajaDialogo.Error(error.Message);
            }
        }

        /// <summary>
        /// Formats a TimeSpan as HH:MM:SS by splitting the text of TotalHours. The whole part gives
        /// the hours, the fraction times 60 gives the minutes, and the fraction of that times 60
        /// gives the seconds, truncated. For example, 1.5 h splits into "1" and "5", 0.5×60 = 30
        /// minutes with no fraction left, and the result is "01:30:00". Any exception returns "".
        /// </summary>
        private string cambiosHoras(TimeSpan tiempo)
        {
            int horasAux = 0;
            int minutosAux = 0;
            int secondAuxs = 0;
            string resultadoTiempo = "";
            try
            {


                string[] horas = new string[2];
                // The invariant culture guarantees a '.' separator, whatever the machine's locale.
                horas = tiempo.TotalHours.ToString(CultureInfo.InvariantCulture).Split('.');
                horasAux += int.Parse(horas[0]);
                double decimalH = 0;
                if (horas.Length != 1)
                {
                    decimalH = double.Parse("0." + horas[1], CultureInfo.InvariantCulture);
                }
                decimalH *= 60.00;
                string[] minuto = new string[2];
                minuto = decimalH.ToString(CultureInfo.InvariantCulture).Split('.'); ;
                minutosAux += int.Parse(minuto[0]);
                double decimalM = 0;
                if (minuto.Length != 1)
                {
                    decimalM = double.Parse("0." + minuto[1], CultureInfo.InvariantCulture);
                }
                decimalM *= 60.00;
                secondAuxs += (int)decimalM;


                for (; secondAuxs > 59; )
                {
                    minutosAux += 1;
                    secondAuxs = secondAuxs - 59;
                }

                for (; minutosAux > 59; )
                {
                    horasAux += 1;
                    minutosAux = minutosAux - 59;
                }


                // Only values under 10 are padded, so 125 hours prints as "125".
                string horatotal = horasAux < 10 ? "0" + horasAux.ToString() : horasAux.ToString();
                string minutototal = minutosAux < 10 ? "0" + minutosAux.ToString() : minutosAux.ToString();
                string secondtotal = secondAuxs < 10 ? "0" + secondAuxs.ToString() : secondAuxs.ToString();
                resultadoTiempo = horatotal + ":" + minutototal + ":" + secondtotal;
            }
            catch (Exception) { }
            return resultadoTiempo;
        }

        public string TiempoTotalTab(int pGrupoId)
        {
            string timeTotal = "";
            try
            {
                // Sums the stored estimates of the employee's group, not the grid rows, so unsaved
                // edits are not counted. A group with no rows sums to NULL and yields "".
                PgSqlCommand comando = new PgSqlCommand(@"select sum(tp.tiempoestimado)
                                from control_tareas.tareas_proforma tp
                                where tp.grupo_id = :p_group and tp.codigoempleado_creo = :p_codigo_empleado", psConnection);
                comando.Parameters.Add("p_group", PgSqlType.Int).Value = pGrupoId;
                comando.Parameters.Add("p_codigo_empleado", PgSqlType.VarChar).Value = programador.sCodigo;
                using (PgSqlDataReader reader = comando.ExecuteReader())
                {
                    if (reader.Read() && !reader.IsDBNull(0))
                    {
                        TimeSpan tiempo = reader.GetTimeSpan(0);
                        timeTotal = cambiosHoras(tiempo);
                    }
                }
                return timeTotal;
            }
            catch (Exception error)
            {
                // A query error shows the message and returns "00:00:00", unlike an empty group,
                // which returns "".
                CajaDialogo.Error(error.Message);
                return "00:00:00";
            }



        }

        private void btnEliminarGrupo_Click(object sender, EventArgs e)
        {
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            // An empty description or a zero estimate silently adds nothing. nMinuto is capped at
            // 59 in the designer.
            if (String.IsNullOrEmpty(txtDescripcion.Text))
                return;
            if (nHoras.Value == 0 && nMinuto.Value == 0)
                return;
            TareaProforma tarea = new TareaProforma(psConnection);
            // The task goes into the group of the selected tab.
            tarea.InsertTarea(txtDescripcion.Text, nHoras.Value, nMinuto.Value, programador.sCodigo, Convert.ToInt32(tbBarra.SelectedTab.Key));
            CargarDetalle(Convert.ToInt32(tbBarra.SelectedTab.Key));
            // Inputs are cleared and focus returns to the description, ready for the next entry.
            txtDescripcion.Text = "";
            nHoras.Value = 0;
            nMinuto.Value = 0;
            txtDescripcion.Focus();
            
        }

        private void tbBarra_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // Every tab switch reloads the grid and the total for the new group.
            CargarDetalle(Convert.ToInt32(tbBarra.SelectedTab.Key));
        }

        private void txtDescripcion_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter walks the inputs in order: description, then hours, then minutes, then the add
            // button. ResetText clears the displayed text of the spinner that receives focus.
            if (e.KeyCode == Keys.Enter)
            {
                nHoras.Focus();
                nHoras.ResetText();
            }
        }

        private void nHoras_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                nMinuto.Focus();
                nMinuto.ResetText();
            }
        }

        private void nMinuto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ultraButton1.Focus();
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            // esinicio stays false here, which marks a plain exit for the caller.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }





        private void btnInicio_Click(object sender, EventArgs e)
        {
            esinicio = true;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void grDetalle_ClickCellButton(object sender, CellEventArgs e)
        {
            // Only the button in the eliminar column deletes, and only after the user answers Yes.
            if (e.Cell.Column.Key == "eliminar")
            {
                if(CajaDialogo.Question("Desea eliminar esta tarea?")!=DialogResult.Yes)
                    return;
                TareaProforma tarea = new TareaProforma(psConnection);
                tarea.EliminarTarea(Convert.ToInt32(e.Cell.Row.Cells["tareaid"].Value));
               
                // Reloads the current tab so the deleted row and the total update.
                CargarDetalle();
            }
        }

        private void cmdGenerarTareas_Click(object sender, EventArgs e)
        {
            // cbProyectos.Value holds the proyectoid of the chosen project, because ValueMember is
            // proyectoid.
            if (cbProyectos.Value==null)
            {
                CajaDialogo.Error("Debe seleccionar un Proyecto!");
                cbProyectos.Focus();
                return;
            }
            if (CajaDialogo.Question("Desea Generar estas tareas proforma?") != DialogResult.Yes)
                return;

            // Saves grid edits first; that handler also reloads the grid, so the loop below runs
            // over the freshly loaded rows.
            cmdGuardarDatos_Click(sender, e);

            try
            {
                // Every row of the group is passed to GenerarTarea, including rows already shown
                // as generated. If one row fails, the rows before it stay generated and the error
                // is shown.
                foreach (UltraGridRow row in grDetalle.Rows)
                {

                    TareaProforma tarea = new TareaProforma(psConnection);
                    tarea.proyectoid = int.Parse(cbProyectos.Value.ToString());
                    tarea.GenerarTarea(Convert.ToInt32(row.Cells["tareaid"].Value));
                }

                CargarDetalle();
                CajaDialogo.Information("Tareas generas con exito");
            }
            catch (Exception error)
            {
                CajaDialogo.Error(error.Message);
            }

        }

        /// <summary>
        /// Reloads whatever tab is selected, so a tab must be selected when it is called.
        /// </summary>
        public void CargarDetalle()
        {
            CargarDetalle(Convert.ToInt32(tbBarra.SelectedTab.Key));
        }

        private void cmdGuardarDatos_Click(object sender, EventArgs e)
        {
            // Each grid row is checked against its stored record, and rows whose tareaid cannot be
            // recovered are skipped.
            foreach (UltraGridRow row in grDetalle.Rows)
            {
               
                
                {
                    TareaProforma tarea = new TareaProforma(psConnection);

                    if (tarea.RecuperarRegistro(Convert.ToInt32(row.Cells["tareaid"].Value)))
                    {
                        PgSqlCommand comando = new PgSqlCommand(@"select * from control_tareas.ft_update_tarea_proforma (
                                                                                          :ptareaid,
                                                                                          :pfechacreada,
                                                                                          :pcodigoempleado_creo,
                                                                                          :ptiempoestimado,
                                                                                          :ptarea_generada,
                                                                                          :pdescripcion,
                                                                                          :pgrupo_id,
                                                                                          :porden);", psConnection);
                        comando.Parameters.Add("ptareaid", PgSqlType.Int).Value = tarea.TareaProformaID;
                        // Date, estimate, description and orden come from the grid. Employee,
                        // generated flag and group come from the stored record, so edits to those
                        // cells are not saved.
                        comando.Parameters.Add("pfechacreada", PgSqlType.Date).Value =Convert.ToDateTime(row.Cells["fechacreada"].Value);
                        comando.Parameters.Add("pcodigoempleado_creo", PgSqlType.VarChar).Value = tarea.CodigoEmpleadoCreo;
                        comando.Parameters.Add("ptiempoestimado", PgSqlType.Interval).Value = row.Cells["tiempoestimado"].Value;
                        comando.Parameters.Add("ptarea_generada", PgSqlType.Boolean).Value = tarea.TareaGenerada;
                        comando.Parameters.Add("pdescripcion", PgSqlType.VarChar).Value = row.Cells["descripcion"].Value.ToString();
                        comando.Parameters.Add("pgrupo_id", PgSqlType.Int).Value = tarea.GrupoID;
                        // Saves the 1..n numbering that CargarDetalle assigned, unless the user
                        // edited it, so the current display order is kept.
                        comando.Parameters.Add("porden", PgSqlType.Int).Value = Convert.ToInt32(row.Cells["orden"].Value);
                        comando.ExecuteNonQuery();
                    }

                }
            }
          
             
            CargarDetalle(Convert.ToInt32(tbBarra.SelectedTab.Key));
        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
           exportar.export(grDetalle);
        }

        /// <summary>
        /// This is the handler the designer wires to btnExportar; it passes grDetalle to
        /// exportar.export.
        /// </summary>
        private void btnExportar_Click_1(object sender, EventArgs e)
        { 
        exportar.export(grDetalle);
        }
    }
}
