namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Asks whether to register the iQ, which the web service knows as shipped but not registered.
    /// </summary>
    public class iQNotRegistered : MessageScreen
    {
        public iQNotRegistered()
            : base(ScreenID.SCREEN_REGISTER_IQ_QUESTION)
        {
            Heading = Strings.MainScreen2Control_RegisterYourIQ_CaptionText;
            Message = Strings.String_NotRegisteredWarning;
            BaseControlHeader.Values.Image = Properties.Resources.register24;
        }
    }
}
