/*
 * Composes a fixed message once, in the constructor, for the one application just registered. Its
 * description and version fill the first line, followed by the success text and then, after a
 * blank line, the question about further software.
 */
using System;
using Dorvodor.Companion.iQDevice;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Tells that an application was registered and asks whether there is more software to
    /// register.
    /// </summary>
    public class SoftwareRegistrationSuccess : MessageScreen
    {
        public SoftwareRegistrationSuccess(ApplicationInformationEx application)
            : base(ScreenID.SCREEN_REGISTER_PRODUCT_KEY_SUCCESS)
        {
            Heading = Strings.String_AppSoftwareRegisterSuccess_Caption;
            Message = string.Format(Strings.ActivateCodeControl_ApplicationVersion, application.Description, application.GetVersion()) + Environment.NewLine
                + Strings.String_AppSoftwareRegisterSuccess + Environment.NewLine + Environment.NewLine
                + Strings.String_DoYouHaveAddtionalSoftware;
            BaseControlHeader.Values.Image = Properties.Resources.Flag1_Green;
        }
    }
}
