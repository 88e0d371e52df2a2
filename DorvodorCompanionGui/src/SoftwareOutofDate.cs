/*
 * Rebuilds the message on each showing from the device's current update state. It starts with a
 * caption line, then lists one indented description per available application update. The OS and
 * system bundle entries follow only when the device reports them required.
 */
using System;
using System.Text;
using static Dorvodor.Iqws.IqWebConnection;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Lists the updates found for the iQ and asks whether to install them now.
    /// </summary>
    public class SoftwareOutofDate : MessageScreen
    {
        public SoftwareOutofDate()
            : base(ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE)
        {
            Heading = Strings.String_SoftwareOutofDate;
            BaseControlHeader.Values.Image = Properties.Resources.Flag1_Yellow;
        }

        public override void Showing()
        {
            base.Showing();
            StringBuilder updates = new StringBuilder(Strings.MainScreen1Control_DownloadFreeUpdates_OutofDate_CaptionExtraText + ":" + Environment.NewLine);
            // Each entry is indented four spaces; with no updates of any kind, the message is the
            // caption line alone.
            foreach (UpdateManifestItemInfo item in Device.iQAvailableAppUpdates)
            {
                updates.AppendLine("    " + item.Description);
            }
            if (Device.IsOSUpdateRequired())
            {
                updates.AppendLine("    " + Device.OSUpdateInfo.Description);
            }
            if (Device.IsSystemBundleMandatoryUpdateRequired())
            {
                updates.AppendLine("    " + Device.SystemBundleUpdateInfo.Description);
            }
            Message = updates.ToString();
        }
    }
}
