namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Hands every screen button click to the one handler that the screen controller sets.
    /// </summary>
    public class BaseCompanionControlButtonHandlers
    {
        public delegate void UserClickEventHandler(object sender, UserClickedEventArgs e);

        private UserClickEventHandler universalHandler;

        public void SetUniversalHandlerForAllButtons(UserClickEventHandler handler)
        {
            universalHandler = handler;
        }

        public void FireClickEvent(UserClickedEventArgs e)
        {
            if (universalHandler != null)
            {
                universalHandler(this, e);
            }
        }
    }
}
