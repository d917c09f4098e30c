using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace Galnelin.Core.Utilidades
{
    /// <summary>
    /// Sends raw bytes (printer commands such as the cash drawer's) to a printer. A printer is a
    /// device that is not here: the bytes are written, as one file per job, into a subfolder named
    /// after the printer under the folder of the appSettings key "PrinterFolder" (default: "printer"
    /// under the temp folder).
    /// </summary>
    public static class RawPrinterHelper
    {
        public static bool SendStringToPrinter(string szPrinterName, string szString)
        {
            string root = ConfigurationManager.AppSettings["PrinterFolder"];
            if (string.IsNullOrEmpty(root)) root = Path.Combine(Path.GetTempPath(), "printer");
            string printer = string.IsNullOrEmpty(szPrinterName) ? "default" : szPrinterName;
            foreach (char c in Path.GetInvalidFileNameChars()) printer = printer.Replace(c, '_');
            string folder = Path.Combine(root, printer.Replace('\\', '_'));
            Directory.CreateDirectory(folder);
            // Each character is one byte, as the printer receives it.
            byte[] bytes = Encoding.GetEncoding("ISO-8859-1").GetBytes(szString);
            File.WriteAllBytes(Path.Combine(folder, "raw_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bin"), bytes);
            return true;
        }
    }
}
