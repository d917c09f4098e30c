/*
 * Asks for two employees for the requisitions: a requester chosen from all employees, and an
 * authorizer chosen from employees who hold an authorization row for the given branch. Both lists
 * load from the database in the constructor and bind to combos that display the name and hold the
 * employee code. Aceptar closes with OK only when both combos have a value, and Cancelar closes
 * with Cancel.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Devart.Data.PostgreSql;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;

namespace Galnelin.Bodega.AdminProductos
{
    /// <summary>
    /// Chooses who requests the requisitions (any employee) and who authorizes them (an employee with an
    /// authorization level in the branch).
    /// </summary>
    public class frmAutorizarRequisicion : Form
    {
        /// <summary>
        /// Public so that their Value, the selected codigo_empleado, can be read after the dialog
        /// has closed.
        /// </summary>
        public UltraCombo cmbSolicitante;
        public UltraCombo cmdAutorizado;

        public frmAutorizarRequisicion(PgSqlConnection pConnection, string pSucursal)
        {
            Text = "Autorizar Requisiciones";
            Size = new Size(420, 170);
            StartPosition = FormStartPosition.CenterParent;
            cmbSolicitante = new UltraCombo { Location = new Point(110, 12), Width = 280, DisplayMember = "nombre_empleado", ValueMember = "codigo_empleado" };
            cmdAutorizado = new UltraCombo { Location = new Point(110, 44), Width = 280, DisplayMember = "nombre_empleado", ValueMember = "codigo_empleado" };
            UltraButton cmdAceptar = new UltraButton { Location = new Point(110, 84), Width = 130, Text = "Aceptar" };
            // A button with a DialogResult closes a modal form with that result when clicked, so
            // Cancelar needs no handler.
            UltraButton cmdCancelar = new UltraButton { Location = new Point(260, 84), Width = 130, Text = "Cancelar", DialogResult = DialogResult.Cancel };
            cmdAceptar.Click += cmdAceptar_Click;
            Controls.AddRange(new Control[] {
                new UltraLabel { Location = new Point(12, 14), Width = 95, Text = "Solicitante" }, cmbSolicitante,
                new UltraLabel { Location = new Point(12, 46), Width = 95, Text = "Autorizado por" }, cmdAutorizado,
                cmdAceptar, cmdCancelar });

            DataTable dtSolicitantes = new DataTable("solicitantes");
            new PgSqlDataAdapter(new PgSqlCommand("select codigo_empleado, nombre_empleado from public.empleados order by nombre_empleado", pConnection)).Fill(dtSolicitantes);
            cmbSolicitante.DataSource = dtSolicitantes;

            // The join yields one row per authorization an employee holds in the branch. distinct
            // keeps an employee with two authorizations from appearing twice.
            PgSqlCommand cmdJefes = new PgSqlCommand(@"select distinct e.codigo_empleado, e.nombre_empleado
                                                       from public.empleados e
                                                       join public.empleados_autorizaciones a on a.codigo_empleado = e.codigo_empleado
                                                       where a.sucursal = :sucursal
                                                       order by e.nombre_empleado", pConnection);
            cmdJefes.Parameters.Add("sucursal", PgSqlType.VarChar).Value = pSucursal;
            DataTable dtJefes = new DataTable("jefes");
            new PgSqlDataAdapter(cmdJefes).Fill(dtJefes);
            cmdAutorizado.DataSource = dtJefes;
        }

        private void cmdAceptar_Click(object sender, EventArgs e)
        {
            // No selection, or an empty bound value, leaves Value null or DBNull. In that case the
            // warning shows and the form stays open.
            if (cmbSolicitante.Value == null || cmbSolicitante.Value == DBNull.Value || cmdAutorizado.Value == null || cmdAutorizado.Value == DBNull.Value)
            {
                CajaDialogo.Warning("Seleccione quien solicita y quien autoriza las requisiciones.");
                return;
            }
            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
