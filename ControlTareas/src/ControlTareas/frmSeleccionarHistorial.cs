using System;
using System.Windows.Forms;
using Devart.Data.PostgreSql;
using Galnelin.Core;
using Infragistics.Win.UltraWinGrid;

namespace ControlTareas
{
    /// <summary>
    /// Picks the week (its Saturday) that tasks are moved to. valor holds the Saturday as a short date, or null
    /// when the dialog is closed without accepting.
    /// </summary>
    public partial class frmSeleccionarHistorial : Form
    {
        private PgSqlConnection psConnection;
        public string valor;

        public frmSeleccionarHistorial(PgSqlConnection pscConnection)
        {
            InitializeComponent();
            psConnection = pscConnection;
            new Clases.tareas(psConnection).sabadosDelAnio().Fill(setusuarios1.sabados);
            // Preselects next week's Saturday: the usual target of an unfinished task.
            DateTime sabado = Tools.Now(psConnection).Date;
            while (sabado.DayOfWeek != DayOfWeek.Saturday)
            {
                sabado = sabado.AddDays(1);
            }
            foreach (UltraGridRow row in cbSabados.Rows)
            {
                if (DateTime.Parse(row.Cells["date"].Value.ToString()) == sabado.AddDays(7))
                {
                    cbSabados.SelectedRow = row;
                }
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (cbSabados.Value == null)
            {
                return;
            }
            valor = DateTime.Parse(cbSabados.Value.ToString()).ToShortDateString();
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            valor = null;
            Close();
        }
    }
}
