using System.Windows.Forms;

namespace ControlTareas
{
    /// <summary>Shows a weekly report's document (viewer1.Document), to read or print.</summary>
    public partial class frmReporteSemana : Form
    {
        public frmReporteSemana()
        {
            InitializeComponent();
        }
    }
}
