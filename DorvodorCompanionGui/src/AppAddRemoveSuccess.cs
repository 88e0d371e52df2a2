/*
 * Builds a success screen whose text depends on the screen ID passed in, followed by one indented
 * line per application giving its description and version, all under a green flag.
 */
using System;
using System.Collections;
using Dorvodor.Companion.iQDevice;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Lists the applications just installed (online or offline) or removed.
    /// </summary>
    public class AppAddRemoveSuccess : MessageScreen
    {
        public AppAddRemoveSuccess(ArrayList applications, ScreenID id)
            : base(id)
        {
            Heading = Strings.String_Success;
            // Any ID other than SCREEN_REMOVEAPPLICATION_SUCCESS gets the install text.
            string message = (id == ScreenID.SCREEN_REMOVEAPPLICATION_SUCCESS ? Strings.String_UninstallSuccessMessage : Strings.String_InstallSuccessMessage) + Environment.NewLine;
            // Each element is cast to ApplicationInformationEx, so any other type in the list
            // throws InvalidCastException. An empty list leaves only the opening line.
            foreach (ApplicationInformationEx application in applications)
            {
                message += Environment.NewLine + "    " + string.Format(Strings.ActivateCodeControl_ApplicationVersion, application.Description, application.GetVersion());
            }
            Message = message;
            BaseControlHeader.Values.Image = Properties.Resources.Flag1_Green;
        }
    }
}
