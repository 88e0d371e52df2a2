namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Asks whether to cancel a task. The controller sets its heading, ConfirmText and ScreenId,
    /// which decides where Yes and No lead.
    /// </summary>
    public class CancelScreen : MessageScreen
    {
        public CancelScreen()
            : base(ScreenID.SCREEN_CANCEL_REGISTER_IQ)
        {
            BaseControlHeader.Values.Image = Properties.Resources.Question24;
        }

        public string ConfirmText
        {
            get { return Message; }
            set { Message = value; }
        }
    }
}
