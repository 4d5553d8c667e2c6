using System.Collections.Generic;

namespace AutoDiscoverXMLTool
{
    /// <summary>
    /// Two builds are the same when their versions are equal, whatever their descriptions.
    /// </summary>
    public class VersionExComparer : IEqualityComparer<frmMain.VersionEx>
    {
        public bool Equals(frmMain.VersionEx x, frmMain.VersionEx y) => Equals(x?.ver, y?.ver);

        public int GetHashCode(frmMain.VersionEx obj) => obj.ver?.GetHashCode() ?? 0;
    }
}
