using System;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Tells that the iQ is registered to its owner and asks whether to register application
    /// software now.
    /// </summary>
    public class IQRegistrationSuccess : MessageScreen
    {
        public IQRegistrationSuccess()
            : base(ScreenID.SCREEN_REGISTER_IQ_SUCCESS)
        {
            Heading = Strings.String_Congratulations;
            Message = Strings.String_IQRegisteredSuccess + Environment.NewLine
                + string.Format(Strings.String_IQDeviceRegistered, Program.MainForm.iQDevice.OwnerUserID) + Environment.NewLine + Environment.NewLine
                + Strings.String_DoYouWantToRegisterHDS;
            BaseControlHeader.Values.Image = Properties.Resources.Flag1_Green;
        }
    }
}
