// Stand-in for Infragistics.Win.UltraWinGrid.ExcelExport (the grid's Excel exporter), writing through NPOI.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Infragistics.Win;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    /// <summary>Writes the shown columns (header captions) and rows of a grid to an .xls or .xlsx file.</summary>
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }
        public UltraGridExcelExporter(IContainer container) { container?.Add(this); }

        public void Export(UltraGrid grid, string fileName)
        {
            IWorkbook book = fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(string.IsNullOrEmpty(grid.Name) ? "Hoja1" : grid.Name);
            // Only the first band is written, so child bands' rows are left out, unlike the
            // Infragistics exporter, which also writes the rows of child bands below their parent
            // rows.
            var band = grid.DisplayLayout.Bands.Count > 0 ? grid.DisplayLayout.Bands[0] : null;
            var columns = band == null ? new UltraGridColumn[0]
                : band.Columns.Where(c => !c.Hidden && !c.IsButton).OrderBy(c => c.Header.VisiblePosition < 0 ? int.MaxValue : c.Header.VisiblePosition).ThenBy(c => c.Index).ToArray();
            var dateStyle = book.CreateCellStyle();
            dateStyle.DataFormat = book.CreateDataFormat().GetFormat("dd/mm/yyyy");
            var header = sheet.CreateRow(0);
            for (int i = 0; i < columns.Length; i++) header.CreateCell(i).SetCellValue(columns[i].Header.Caption ?? columns[i].Key);
            int r = 1;
            foreach (var row in grid.Rows.Where(x => !x.Hidden && !x.IsFilteredOut))
            {
                var xr = sheet.CreateRow(r++);
                for (int i = 0; i < columns.Length; i++)
                {
                    var cell = row.Cells[columns[i]];
                    object v = cell.Value;
                    var xc = xr.CreateCell(i);
                    decimal d;
                    if (Loose.IsNull(v)) continue;
                    if (columns[i].Editor == null && v is DateTime) { xc.SetCellValue((DateTime)v); xc.CellStyle = dateStyle; }
                    else if (columns[i].Editor == null && v is bool) xc.SetCellValue((bool)v);
                    else if (columns[i].Editor == null && string.IsNullOrEmpty(columns[i].Format) && Loose.IsNumber(v) && Loose.TryDecimal(v, out d)) xc.SetCellValue((double)d);
                    else xc.SetCellValue(cell.Text);
                }
            }
            for (int i = 0; i < columns.Length; i++) sheet.SetColumnWidth(i, Math.Min(255, Math.Max(10, (columns[i].Header.Caption ?? columns[i].Key).Length + 2)) * 256);
            using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write)) book.Write(fs);
        }
    }
}
