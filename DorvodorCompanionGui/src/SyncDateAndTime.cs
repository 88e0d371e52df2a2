/*
 * Shows the iQ's clock on each showing and, on Yes, sets it to this PC's local time. It then shows
 * the outcome above a fresh reading taken back from the device, so the shown time is the device's
 * own.
 */
using System;
using System.Globalization;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Shows the iQ's date and time and sets them from this PC's clock.
    /// </summary>
    public class SyncDateAndTime : MessageScreen
    {
        public SyncDateAndTime()
            : base(ScreenID.SCREEN_SET_DATE_TIME)
        {
            Heading = Strings.ConfigControl_Caption_DateTime;
            BaseControlHeader.Values.Image = Properties.Resources.Information24;
        }

        public override void Showing()
        {
            base.Showing();
            Message = CurrentDateTime();
        }

        protected override void btnYes_Click(object sender, EventArgs e)
        {
            string result = Device.SetDateTime(DateTime.Now) ? Strings.ConfigControl_Message_DateTimeUpdateSuccessful : Strings.ConfigControl_Message_DateTimeUpdateFailed;
            Message = result + Environment.NewLine + Environment.NewLine + CurrentDateTime();
        }

        private string CurrentDateTime()
        {
            DateTime dateTime;
            // A failed read puts the unavailable text in the time's place; "F" gives the full date
            // and long time in the PC's culture.
            return string.Format(Strings.String_CurrentDateTime, Device.GetDateTime(out dateTime) ? dateTime.ToString("F", CultureInfo.CurrentCulture) : Strings.ConfigControl_DateTimeUnavailable);
        }
    }
}
