using System.Drawing;
using System.Resources;

namespace Presentation.Properties
{
    /// <summary>
    /// The program's images (Properties/Resources.resx): the status images of a delivery note's flow.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager =>
            resourceMan ?? (resourceMan = new ResourceManager("Presentation.Properties.Resources", typeof(Resources).Assembly));

        internal static Bitmap envio => (Bitmap)ResourceManager.GetObject("envio");
        internal static Bitmap impreso => (Bitmap)ResourceManager.GetObject("impreso");
        internal static Bitmap preceso => (Bitmap)ResourceManager.GetObject("preceso");
        internal static Bitmap cargando => (Bitmap)ResourceManager.GetObject("cargando");
        internal static Bitmap ruta => (Bitmap)ResourceManager.GetObject("ruta");
        internal static Bitmap entregado => (Bitmap)ResourceManager.GetObject("entregado");
        internal static Bitmap canceladoRojoGris => (Bitmap)ResourceManager.GetObject("canceladoRojoGris");
        internal static Bitmap bloqueado => (Bitmap)ResourceManager.GetObject("bloqueado");
    }
}
