using System.Drawing;
using System.Resources;

namespace AutoDiscoverXMLTool.My.Resources
{
    /// <summary>
    /// Typed access to Resources.resx, as VB's My.Resources gives it.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager => resourceMan ??= new ResourceManager("AutoDiscoverXMLTool.Resources", typeof(Resources).Assembly);

        /// <summary>The license agreement, as RTF.</summary>
        internal static string eula => ResourceManager.GetString("eula");

        /// <summary>The bytes of the Heijden.Dns assembly.</summary>
        internal static byte[] Heijden_Dns => (byte[])ResourceManager.GetObject("Heijden_Dns");

        internal static Bitmap navigate_right => (Bitmap)ResourceManager.GetObject("navigate_right");
    }
}
