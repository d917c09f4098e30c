/*
 * Gives typed access to the images in the assembly's Bodega.Properties.Resources resource set. The
 * ResourceManager is created on first use and then reused. Each image property asks it for the
 * object by name and casts the result to Bitmap on every read.
 */
using System.Drawing;
using System.Resources;

namespace Bodega.Properties
{
    /// <summary>The images of the 003 screens (Properties/Resources.resx).</summary>
    internal class Resources
    {
        /// <summary>
        /// Stays null until ResourceManager is first read, then holds the manager for the rest of
        /// the process.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Bodega.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// GetObject returns null for a name missing from the resource set, and the cast then
        /// passes null through. A stored object that is not an image would make the cast throw.
        /// </summary>
        internal static Bitmap accept1 => (Bitmap)ResourceManager.GetObject("accept1");
        internal static Bitmap ajax_loader__1_ => (Bitmap)ResourceManager.GetObject("ajax_loader__1_");
        internal static Bitmap arrow_refresh_small => (Bitmap)ResourceManager.GetObject("arrow_refresh_small");
        internal static Bitmap cancel => (Bitmap)ResourceManager.GetObject("cancel");
        internal static Bitmap cancel1 => (Bitmap)ResourceManager.GetObject("cancel1");
        internal static Bitmap disk => (Bitmap)ResourceManager.GetObject("disk");
        internal static Bitmap door_out => (Bitmap)ResourceManager.GetObject("door_out");
        internal static Bitmap door_out1 => (Bitmap)ResourceManager.GetObject("door_out1");
        internal static Bitmap edit => (Bitmap)ResourceManager.GetObject("edit");
        internal static Bitmap lightning => (Bitmap)ResourceManager.GetObject("lightning");
        internal static Bitmap page_excel => (Bitmap)ResourceManager.GetObject("page_excel");
        internal static Bitmap page_white => (Bitmap)ResourceManager.GetObject("page_white");
    }
}
