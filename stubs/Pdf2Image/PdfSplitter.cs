// Stand-in for the Pdf2Image library: each page of a PDF as a JPEG image, rendered by the served PDFtoImage package (PDFium under it).
using System.Collections.Generic;
using System.IO;
using PDFtoImage;

namespace Pdf2Image
{
    public static class PdfSplitter
    {
        /// <summary>The pages of the PDF file, in order, each rendered at 150 dots per inch and encoded as JPEG.</summary>
        public static List<byte[]> ExtractJpeg(string path)
        {
            byte[] pdf = File.ReadAllBytes(path);
            var pages = new List<byte[]>();
            int count = Conversion.GetPageCount(pdf, null);
            for (int page = 0; page < count; page++)
                using (var jpeg = new MemoryStream())
                {
                    Conversion.SaveJpeg(jpeg, pdf, page, null, new RenderOptions { Dpi = 150 });
                    pages.Add(jpeg.ToArray());
                }
            return pages;
        }
    }
}
