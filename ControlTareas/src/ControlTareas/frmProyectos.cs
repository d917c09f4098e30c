/*
 * Shows the signed-in user's projects in a grid bound to the setusuarios dataset, colors and hides
 * rows by their state, filters them by free text, and opens dialogs for project details, comments,
 * new tasks and new projects. The constructor fills the projects and saturdays tables through the
 * Proyectos and tareas helpers over the shared PgSqlConnection, then preselects a Saturday and
 * styles the rows. Whenever a details or new-project dialog returns, the projects table is
 * reloaded, and the checkbox is turned off and on again so the visibility rules run on the new
 * rows before controladorFilas recolors them. If a child dialog sets its own esinicio flag, this
 * form sets esinicio and closes.
 */
using System;
using System.Windows.Forms;
using ControlTareas.Clases;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Devart.Data.PostgreSql;
using Galnelin.Core;

namespace ControlTareas
{
    public partial class frmProyectos : Form
    {
        Programador programador;
        PgSqlConnection psConnection;
        Proyectos proyectos;
        tareas tarea;
        /// <summary>
        /// Set to true when the form closes because the user chose to go home, either from
        /// btnInicio or from a child dialog.
        /// </summary>
        public bool esinicio = false;
        public frmProyectos(Programador programador, PgSqlConnection pscConnection)
        {
            InitializeComponent();
            this.programador = programador;
            this.psConnection = pscConnection;
            proyectos = new Proyectos(this.psConnection);
            tarea = new tareas(this.psConnection);
            lbUsuario.Text = this.programador.sNombreCompleto;
            // Authorization level 1 passes mode 1 to recuperarProyectos; every other level passes
            // mode 2.
            if (programador.iNivelAutorizacion == 1)
            {
                proyectos.recuperarProyectos(1, programador.sCodigo).Fill(setusuarios1.proyectos);
            }
            else
            {
                proyectos.recuperarProyectos(2, programador.sCodigo).Fill(setusuarios1.proyectos);
            }
            tarea.sabadosDelAnio().Fill(setusuarios1.sabados);
            // Starts from the current time given by the connection and moves forward to the next
            // Saturday. A Saturday stays as it is, and a Wednesday moves ahead three days.
            DateTime fechactual = Tools.Now(psConnection);
            while (fechactual.DayOfWeek != DayOfWeek.Saturday)
            {
                fechactual = fechactual.AddDays(1);
            }
            // Dates are compared as short date strings, so the time of day is ignored. If several
            // rows match, the last one stays selected; if none match, nothing is selected here.
            foreach (UltraGridRow row in cbSabados.Rows)
            {
                if (DateTime.Parse(row.Cells["date"].Value.ToString()).ToShortDateString() == fechactual.ToShortDateString())
                {
                    cbSabados.SelectedRow = row;                    
                }
                
            }

            uGridProyectos.DisplayLayout.Override.ActiveCellAppearance.Reset();
            uGridProyectos.DisplayLayout.Override.ActiveRowAppearance.Reset();
            controladorFilas();        
          // The designer leaves the box unchecked, so this line raises CheckedChanged, which hides
          // the rows whose proyectovida is 3.
          chkOcultos.Checked = true;
        }

        /// <summary>
        /// Rows whose estado reads "False" or whose proyectovida is "3" turn IndianRed and get a
        /// disabled agregar button. Other rows with proyectovida "2" get only a green id cell.
        /// </summary>
        private void controladorFilas() {
            foreach (UltraGridRow row in uGridProyectos.Rows) {
                if (row.Cells["estado"].Text == "False" || row.Cells["proyectovida"].Value.ToString() == "3")
                {
                    row.Appearance.BackColor = Color.IndianRed;
                    row.Cells["agregar"].Activation = Activation.Disabled;
                }
                else if(row.Cells["proyectovida"].Value.ToString()=="2")
                {
                    row.Cells["proyectoid"].Appearance.BackColor =Color.LawnGreen;
                }
                row.Cells["comentar"].ToolTipText = "Ir a comentarios";
                row.Cells["agregar"].ToolTipText = "Agregar tarea";
            }
        }
        private void busquedaInmediata() {
            uGridProyectos.DisplayLayout.Bands[0].ColumnFilters["concatenacion"].ClearFilterConditions();
            // Replaces the filter on the hidden concatenacion column with a Like pattern of the
            // trimmed, lowercased text. For example, " Web " becomes "*web*".
            uGridProyectos.DisplayLayout.Bands[0].ColumnFilters["concatenacion"].FilterConditions.Add(FilterComparisionOperator.Like, "*"+utxtBusqueda.Text.Trim().ToLower()+"*" );
        }
        private void frmProyectos_Load(object sender, EventArgs e)
        {

        }

        private void btnExportar_Click(object sender, EventArgs e)
        {
            exportar.export(uGridProyectos);
        }

        private void uGridProyectos_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Cells[0] is proyectoid because it is the first column added to the band.
            frmproyectoDetalle fpd = new frmproyectoDetalle(psConnection, programador, int.Parse(e.Cell.Row.Cells[0].Value.ToString()));
            fpd.ShowDialog();
            if (fpd.esinicio) {
                esinicio = true;
                this.Close();
            }
            // Clearing first keeps Fill from adding duplicate rows to the old ones.
            setusuarios1.proyectos.Clear();
            if (programador.iNivelAutorizacion == 1)
            {
                proyectos.recuperarProyectos(1, programador.sCodigo).Fill(setusuarios1.proyectos);
            }
            else
            {
                proyectos.recuperarProyectos(2, programador.sCodigo).Fill(setusuarios1.proyectos);
            }
            // Setting Checked to the value it already has raises no event. Turning it off and then
            // on runs the handler twice, and the second pass hides the terminated rows among the
            // reloaded ones.
            chkOcultos.Checked = false;
            chkOcultos.Checked = true;
            controladorFilas();
        }

        private void uGridProyectos_ClickCellButton(object sender, CellEventArgs e)
        {
            object columna = e.Cell.Column;
            // The string form of the column is compared with the keys "comentar" and "agregar".
            if (columna.ToString() == "comentar")
            {
                frmComentarios fcomenn = new frmComentarios(psConnection, programador, null, null);
                fcomenn.cbProyectos.Value = e.Cell.Row.Cells["proyectoid"].Text;
                fcomenn.ShowDialog();
                if (fcomenn.esinicio)
                {
                    esinicio = true;
                    this.Close();
                }
            }
            if (columna.ToString() == "agregar")
            {
                frmCrearTarea fcrear = new frmCrearTarea(psConnection, programador);
                fcrear.cbProyectos.Value =e.Cell.Row.Cells["proyectoid"].Text;
                // int.Parse throws if the proyectoid text is not numeric.
                fcrear.proyectoDefault = int.Parse(e.Cell.Row.Cells["proyectoid"].Text);
                fcrear.ShowDialog();
                if (fcrear.esinicio)
                {
                    esinicio = true;
                    this.Close();
                }
            }

        }

        private void btnInicio_Click(object sender, EventArgs e)
        {
            esinicio = true;
            this.Close();
        }

        private void btnCrearTarea_Click(object sender, EventArgs e)
        {
            frmCrearProyecto cproyecto = new frmCrearProyecto(psConnection, programador);
            cproyecto.ShowDialog();
            if (cproyecto.esInicio) {
                this.esinicio = true;
                this.Close();
            }
            setusuarios1.proyectos.Clear();
            if (programador.iNivelAutorizacion == 1)
            {
                proyectos.recuperarProyectos(1, programador.sCodigo).Fill(setusuarios1.proyectos);
            }
            else
            {
                proyectos.recuperarProyectos(2, programador.sCodigo).Fill(setusuarios1.proyectos);
            }
            chkOcultos.Checked = false;
            chkOcultos.Checked = true;
            controladorFilas();
        }

        private void utxtBusqueda_ValueChanged(object sender, EventArgs e)
        {
            busquedaInmediata();
        }

        private void utxtBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form without setting esinicio.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void uGridProyectos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void chkOcultos_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, only rows with proyectovida "3" are hidden and all others are shown.
            // When unchecked, rows are only ever unhidden, those created after the selected
            // Saturday minus six days. For a Saturday on day 20, rows created after day 14
            // reappear, and other rows keep their current state.
            foreach (UltraGridRow row in uGridProyectos.Rows)
            {
                if (chkOcultos.Checked)
                {
                    if (row.Cells["proyectovida"].Value.ToString() == "3")
                    {
                        row.Hidden = true;
                    }
                    else
                    {
                        row.Hidden = false;
                    }
                }
                else
                {
                    if (cbSabados.Value != null && DateTime.Parse(row.Cells["fechacreado"].Text) > DateTime.Parse(cbSabados.Value.ToString()).AddDays(-6))
                    {
                        row.Hidden = false;
                    }
                }

            }
        }

        private void cbSabados_ValueChanged(object sender, EventArgs e)
        {
            // While the box is unchecked, turning it on and off again first restores the base
            // visibility and then unhides the rows for the newly chosen week. While it is checked,
            // changing the Saturday has no effect.
            if (chkOcultos.Checked==false) {
                chkOcultos.Checked = true;
                chkOcultos.Checked = false;
            }
        }
    }

}
