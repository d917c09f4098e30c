/*
 * Maintains the users who may use the task control, working through the logged-in programador.
 * cargar refills both grids together: employees not yet registered, and every registered user,
 * enabled or not. A double click loads the chosen user into usuario, nNivel and chkHabilitado.
 * btnActualizar writes those values back and reloads. usuario stays set after an update, so
 * further updates go to the same user until another double click.
 */
using System;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.UltraWinGrid;

namespace ControlTareas
{
    /// <summary>
    /// Registers employees as ControlTareas users (access level 2) and updates a user's level and whether the user
    /// is enabled.
    /// </summary>
    public partial class frmUsuariosControlTareas : Form
    {
        private PgSqlConnection psConnection;
        private Programador programador;
        /// <summary>The user picked for update (double click in the registered users).</summary>
        private Programador usuario;
        public bool esinicio;

        public frmUsuariosControlTareas(PgSqlConnection pscConnection, Programador programador)
        {
            InitializeComponent();
            psConnection = pscConnection;
            this.programador = programador;
            lbUsuario.Text = programador.sNombreCompleto;
            // Locking the habilitado checkbox means enablement changes only through chkHabilitado
            // and btnActualizar.
            ugridRegistrados.DisplayLayout.Bands[0].Columns["habilitado"].CellActivation = Activation.NoEdit;
            cargar();
        }

        private void cargar()
        {
            setusuarios1.empleados_no_registrados.Clear();
            programador.cargarGridUsuariosNoRegistrados().Fill(setusuarios1.empleados_no_registrados);
            setusuarios1.empleados_registrados_habilitados.Clear();
            programador.cargarGridUsuariosRegistrados(tipoListaUsuarios.TODOS).Fill(setusuarios1.empleados_registrados_habilitados);
        }

        private void btnRegistrar_Click(object sender, EventArgs e)
        {
            if (ugridNoRegistrados.ActiveRow == null)
            {
                CajaDialogo.Exclamation("Seleccione un empleado");
                return;
            }
            // Both lists are reloaded so the grids reflect the new registration.
            programador.insertarProgramador(ugridNoRegistrados.ActiveRow.Cells["codigo"].Value.ToString());
            cargar();
        }

        private void ugridRegistrados_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            usuario = new Programador(e.Cell.Row.Cells["codigo"].Value.ToString(), psConnection);
            lbSeleccionado.Text = usuario.sNombreCompleto;
            // nNivel accepts only 1 to 2, as set in the designer. A stored level outside that
            // range makes this assignment throw.
            nNivel.Value = usuario.iNivelAutorizacion;
            // The enabled state is read from the grid row, not from the Programador built above.
            chkHabilitado.Checked = Convert.ToBoolean(e.Cell.Row.Cells["habilitado"].Value);
        }

        private void btnActualizar_Click(object sender, EventArgs e)
        {
            if (usuario == null)
            {
                CajaDialogo.Exclamation("Seleccione un usuario (doble clic)");
                return;
            }
            // The decimal from nNivel is cast to int. The target user is identified only by
            // usuario.sCodigo.
            programador.actualizarUsuario(usuario.sCodigo, chkHabilitado.Checked, (int)nNivel.Value);
            cargar();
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
