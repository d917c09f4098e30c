using System.Drawing;
using System.Resources;

namespace ControlTareas.Properties
{
    /// <summary>The images of the ControlTareas screens (Properties/Resources.resx).</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("ControlTareas.Properties.Resources", typeof(Resources).Assembly));

        internal static Bitmap Button_Refresh_icon => (Bitmap)ResourceManager.GetObject("Button_Refresh_icon");
        internal static Bitmap Excel => (Bitmap)ResourceManager.GetObject("Excel");
        internal static Bitmap Home_icon => (Bitmap)ResourceManager.GetObject("Home_icon");
        internal static Bitmap _out => (Bitmap)ResourceManager.GetObject("_out");
        internal static Bitmap accept => (Bitmap)ResourceManager.GetObject("accept");
        internal static Bitmap add_new => (Bitmap)ResourceManager.GetObject("add_new");
        internal static Bitmap add_task => (Bitmap)ResourceManager.GetObject("add_task");
        internal static Bitmap cancel => (Bitmap)ResourceManager.GetObject("cancel");
        internal static Bitmap delete => (Bitmap)ResourceManager.GetObject("delete");
        internal static Bitmap left => (Bitmap)ResourceManager.GetObject("left");
        internal static Bitmap newComent => (Bitmap)ResourceManager.GetObject("newComent");
        internal static Bitmap next_week => (Bitmap)ResourceManager.GetObject("next_week");
        internal static Bitmap photoattach => (Bitmap)ResourceManager.GetObject("photoattach");
        internal static Bitmap proyecto => (Bitmap)ResourceManager.GetObject("proyecto");
        internal static Bitmap report => (Bitmap)ResourceManager.GetObject("report");
        internal static Bitmap right => (Bitmap)ResourceManager.GetObject("right");
        internal static Bitmap save => (Bitmap)ResourceManager.GetObject("save");
        internal static Bitmap task_add_new => (Bitmap)ResourceManager.GetObject("task_add_new");
        internal static Bitmap week => (Bitmap)ResourceManager.GetObject("week");
    }
}
