using System;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Tells that the iQ's software is up to date; "start using" shows how to go on with the iQ.
    /// </summary>
    public class IQUpToDate : MessageScreen
    {
        public IQUpToDate()
            : base(ScreenID.SCREEN_APPLICATION_UPTODATE)
        {
            Heading = Strings.String_IQUpToDate_Caption;
            Message = Strings.String_AllAppsUptodate;
            BaseControlHeader.Values.Image = Properties.Resources.Flag1_Green;
        }

        protected override void btnNo_Click(object sender, EventArgs e)
        {
            // The controller keeps this screen for No, so the instructions are shown here.
            Message = Strings.String_StartUsingIQ_Instructions + Environment.NewLine + Environment.NewLine
                + (Device.SystemInformation.ProductId == (short)ProductNames.Truck ? Strings.String_InstructionProlink_StartScanning : Strings.String_InstructionPocket_StartScanning);
            base.btnNo_Click(sender, e);
        }
    }
}
