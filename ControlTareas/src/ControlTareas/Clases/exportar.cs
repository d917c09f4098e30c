/*
 * Asks where to save, suggesting the grid's name plus .xls as the file name. It then writes the
 * grid's rows there with the Infragistics exporter and confirms in a dialog. Cancelling writes
 * nothing.
 */
using System.Windows.Forms;
using Core.Clases.CajaDialogo;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace ControlTareas.Clases
{
    /// <summary>Saves a grid's rows as an Excel file where the user chooses.</summary>
    public class exportar
    {
        public static void export(UltraGrid grid)
        {
            using (SaveFileDialog dialogo = new SaveFileDialog())
            {
                dialogo.Filter = "Excel (*.xls)|*.xls";
                dialogo.FileName = grid.Name + ".xls";
                if (dialogo.ShowDialog() == DialogResult.OK)
                {
                    new UltraGridExcelExporter().Export(grid, dialogo.FileName);
                    CajaDialogo.Information("Archivo exportado con exito.");
                }
            }
        }
    }
}
