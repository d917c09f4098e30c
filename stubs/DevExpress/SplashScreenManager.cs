// Stand-in for the DevExpress SplashScreenManager: shows the wait form of the given type over its owner's window and closes it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraSplashScreen
{
    /// <summary>ShowWaitForm creates the wait form and shows it, on top, centred over the owner's window;
    /// CloseWaitForm closes it. Both run on the caller's (the window's) thread.</summary>
    public class SplashScreenManager : Component
    {
        private readonly Control owner;
        private readonly Type waitFormType;
        private Form waitForm;

        public SplashScreenManager(Control owner, Type waitFormType, bool useFadeIn, bool useFadeOut, Type ownerType)
        {
            this.owner = owner;
            this.waitFormType = waitFormType;
        }

        public int ClosingDelay { get; set; }

        public bool IsSplashFormVisible => waitForm != null && !waitForm.IsDisposed && waitForm.Visible;

        public void ShowWaitForm()
        {
            if (IsSplashFormVisible) return;
            object created = Activator.CreateInstance(waitFormType);
            waitForm = created as Form;
            if (waitForm == null)
            {
                var content = (Control)created;
                waitForm = new Form { FormBorderStyle = FormBorderStyle.None, ClientSize = content.Size };
                content.Dock = DockStyle.Fill;
                waitForm.Controls.Add(content);
            }
            waitForm.ShowInTaskbar = false;
            waitForm.TopMost = true;
            waitForm.StartPosition = FormStartPosition.Manual;
            var window = owner?.FindForm();
            var area = window != null && window.Visible ? window.Bounds : Screen.PrimaryScreen.WorkingArea;
            waitForm.Location = new Point(area.X + (area.Width - waitForm.Width) / 2, area.Y + (area.Height - waitForm.Height) / 2);
            waitForm.Show();
            waitForm.Refresh();
        }

        public void CloseWaitForm()
        {
            if (waitForm == null) return;
            waitForm.Close();
            waitForm.Dispose();
            waitForm = null;
        }
    }
}
