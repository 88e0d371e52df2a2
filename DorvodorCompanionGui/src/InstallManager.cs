/*
 * Declares the three install outcomes and a value-type record pairing a download's server URL and
 * local path with its update manifest item.
 */
using ComponentFactory.Krypton.Toolkit;

using Dorvodor.Iqws;
using Dorvodor.Companion.Controls;

namespace Dorvodor.Companion.Gui
{
    public enum InstallStatus : int
    {
        Success = 0,
        Fail    = 1,
        Cancel  = 2
    }

    public struct DownloadItemInfo
    {
        public string serverURL;
        public string localDownloadPath;
        public IqWebConnection.UpdateManifestItemInfo updateItem;
    }
}
