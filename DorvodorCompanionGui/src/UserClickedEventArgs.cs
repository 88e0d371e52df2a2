using System;
using System.Collections;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// A click on a screen button: which button, on which screen, and the applications that the
    /// success screens list.
    /// </summary>
    public class UserClickedEventArgs : EventArgs
    {
        private ButtonType buttonTypeClicked;
        private ScreenID controlScreenID;
        private ArrayList appInfoArray;

        public UserClickedEventArgs(ButtonType buttonType, ScreenID screenId)
        {
            this.buttonTypeClicked = buttonType;
            this.controlScreenID = screenId;
            this.appInfoArray = new ArrayList();
        }

        public ButtonType ButtonTypeClicked
        {
            get { return buttonTypeClicked; }
        }

        public ScreenID ControlScreenID
        {
            get { return controlScreenID; }
        }

        public ArrayList AppInfoArray
        {
            get { return appInfoArray; }
        }
    }
}
