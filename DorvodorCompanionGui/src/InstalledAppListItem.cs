/*
 * Wraps an application information object with a multi-line display string showing its
 * description, four-part version and registration state. The string is built once in the
 * constructor, so later assigning ValueObject leaves DisplayString unchanged.
 */
using Dorvodor.Companion.iQDevice;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// An object that can contain an InstalledAppInformation and used to populate a ComboBox
    /// </summary>
    class InstalledAppListItem
    {
        private string displayMember;
        public string DisplayString
        {
            get { return displayMember; }
            set { displayMember = value; }
        }
        private ApplicationInformationEx valueMember;
        public ApplicationInformationEx ValueObject 
        {
            get { return valueMember; }
            set { valueMember = value; }
        }
        public InstalledAppListItem(ApplicationInformationEx apEx)
        {
            valueMember = apEx;
            // The version is joined as Major.Minor.Build.Revision, and each following line starts
            // with three tabs.
            displayMember = apEx.Description + " \r\n\t\t\t" +
                Strings.String_Version + " " + apEx.Major + "." + apEx.Minor + "." + apEx.Build + "." + apEx.Revision + "\r\n\t\t\t";
            if (apEx.RegistrationStatus == RegistrationStatus.Registered)
            {
                displayMember += Strings.String_Registered;
            }
            else
            {
                // Remaining tries are the maximum evaluation count minus the usage count, cast to
                // int; for example, 10 allowed and 7 used gives 3.
                int tries = (int)(apEx.MaximumEvaluationCount - apEx.UsageCount);
                // Zero or a negative remainder, such as 10 used of 10 or 12 used of 10, shows as
                // expired.
                if (tries <= 0)
                {
                    displayMember += Strings.String_Expired;
                }
                else
                {
                    displayMember += Strings.String_Unregistered;
                    displayMember += ", " + tries.ToString() + " " + Strings.String_TriesLeft;
                }
            }
        }
    }
}
