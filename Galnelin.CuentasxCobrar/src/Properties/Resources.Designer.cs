using System.Drawing;
using System.Resources;

namespace Galnelin.CuentasxCobrar.Properties
{
    /// <summary>The texts and images of the 006 screens (Properties/Resources.resx).</summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Galnelin.CuentasxCobrar.Properties.Resources", typeof(Resources).Assembly));

        internal static string forma_entrega_tienda => ResourceManager.GetString("forma_entrega_tienda");
        internal static string forma_entrega_autoservicio_ => ResourceManager.GetString("forma_entrega_autoservicio_");
        internal static string forma_entrega_domicilio => ResourceManager.GetString("forma_entrega_domicilio");
        internal static string forma_pago_transferencia => ResourceManager.GetString("forma_pago_transferencia");
        internal static Bitmap decision_comprobado1 => (Bitmap)ResourceManager.GetObject("decision_comprobado1");
        internal static Bitmap decision_cancelar1 => (Bitmap)ResourceManager.GetObject("decision_cancelar1");
        internal static Bitmap decicion_espera => (Bitmap)ResourceManager.GetObject("decicion_espera");
        internal static Bitmap adjuntar => (Bitmap)ResourceManager.GetObject("adjuntar");
        internal static Bitmap paste_image => (Bitmap)ResourceManager.GetObject("paste_image");
        internal static Bitmap printer => (Bitmap)ResourceManager.GetObject("printer");
    }
}
