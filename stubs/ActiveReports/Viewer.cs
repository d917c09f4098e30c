// Stand-in for ActiveReports' WinForms viewer: shows a document's pages as images, one under the other, under a toolbar
// whose print button prints the document on its printer (see PrintExtension).
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    public class Viewer : UserControl
    {
        readonly FlowLayoutPanel pages = new FlowLayoutPanel
        {
            Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = Color.DimGray
        };
        SectionDocument document;

        public Viewer()
        {
            var toolbar = new ToolStrip { Dock = DockStyle.Top };
            toolbar.Items.Add(new ToolStripButton("Print", null, (s, e) => document?.Print(true, true)) { Name = "Print" });
            Controls.Add(pages);
            Controls.Add(toolbar);
        }

        public SectionDocument Document
        {
            get => document;
            set
            {
                document = value;
                foreach (Control shown in pages.Controls) ((PictureBox)shown).Image?.Dispose();
                pages.Controls.Clear();
                if (value == null) return;
                foreach (Page page in value.Pages)
                {
                    Bitmap image = page.Render(96);
                    pages.Controls.Add(new PictureBox { Image = image, Size = image.Size, Margin = new Padding(12) });
                }
            }
        }
    }
}
