using System.Drawing;
using System.Resources;

namespace Galnelin.Core.Properties
{
    /// <summary>The images of the 008 screens (Properties/Resources.resx).</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Galnelin.Core.Properties.Resources", typeof(Resources).Assembly));

        internal static Bitmap funnel_blanco => (Bitmap)ResourceManager.GetObject("funnel_blanco");
        internal static Bitmap funnel_verde => (Bitmap)ResourceManager.GetObject("funnel_verde");
        internal static Bitmap detener => (Bitmap)ResourceManager.GetObject("detener");
        internal static Bitmap corriente => (Bitmap)ResourceManager.GetObject("corriente");
        internal static Bitmap correct => (Bitmap)ResourceManager.GetObject("correct");
        internal static Bitmap incorrect => (Bitmap)ResourceManager.GetObject("incorrect");
        internal static Bitmap white => (Bitmap)ResourceManager.GetObject("white");
        internal static Bitmap disk => (Bitmap)ResourceManager.GetObject("disk");
        internal static Bitmap arrow_refresh => (Bitmap)ResourceManager.GetObject("arrow_refresh");
        internal static Bitmap door_out => (Bitmap)ResourceManager.GetObject("door_out");
    }
}
