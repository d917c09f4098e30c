/*
 * Starts the task-tracking application. It sets up rendering and the es-HN culture, opens one
 * PostgreSQL connection from the "ControlTareas" connection string and asks the user to pick who
 * they are. It then runs the main screen with that user on the same open connection, which the
 * main screen passes on to the screens it opens.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.Threading;
using Devart.Data.PostgreSql;
using System.Windows.Forms;

namespace ControlTareas
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before the first window is created, otherwise it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // The screens read and write dates day first.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-HN");

            // The connection opens once, before the picker, because the picker reads users and
            // names through it.
            PgSqlConnection conexion = new PgSqlConnection(ConfigurationManager.ConnectionStrings["ControlTareas"].ConnectionString);
            conexion.Open();
            Programador programador = Ingresar(conexion);
            if (programador != null)
            {
                // No login form is passed, so closing the main screen shows nothing else and ends
                // the run.
                Application.Run(new frmInicio(conexion, programador, null));
            }
        }

        /// <summary>The user picks who they are among the enabled users; null when the window is closed.</summary>
        static Programador Ingresar(PgSqlConnection conexion)
        {
            // The Programador with an empty code only reads the user codes. The combo items are
            // added in the same order as these codes, so the selected index at the end maps back
            // to a code.
            ArrayList codigos = new Programador("", conexion).cargarGridUsuariosLogin();
            ComboBox cbUsuarios = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new System.Drawing.Point(12, 12), Width = 300 };
            foreach (string codigo in codigos)
            {
                cbUsuarios.Items.Add(codigo + " - " + new Programador(codigo, conexion).sNombreCompleto);
            }
            Button btnIngresar = new Button { Text = "Ingresar", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(212, 45), Width = 100 };
            Form ingreso = new Form { Text = "Control de tareas", ClientSize = new System.Drawing.Size(324, 80), AcceptButton = btnIngresar,
                                      FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterScreen };
            ingreso.Controls.Add(cbUsuarios);
            ingreso.Controls.Add(btnIngresar);
            // With no users the combo stays empty and its index stays -1, so accepting still
            // returns null.
            if (cbUsuarios.Items.Count > 0)
            {
                cbUsuarios.SelectedIndex = 0;
            }
            if (ingreso.ShowDialog() != DialogResult.OK || cbUsuarios.SelectedIndex < 0)
            {
                return null;
            }
            return new Programador((string)codigos[cbUsuarios.SelectedIndex], conexion);
        }
    }
}
