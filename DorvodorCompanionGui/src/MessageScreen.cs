using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// A screen that shows a message between its heading and its buttons; the question, result
    /// and prompt screens are built on it.
    /// </summary>
    public class MessageScreen : BaseCompanionControl
    {
        private KryptonLabel kryptonLabelMessage;

        public MessageScreen(ScreenID id)
            : base(id)
        {
            kryptonLabelMessage = new KryptonLabel();
            kryptonLabelMessage.AutoSize = false;
            kryptonLabelMessage.StateCommon.ShortText.Font = new Font("Microsoft Sans Serif", 11F, FontStyle.Regular, GraphicsUnit.Point, 0);
            BaseCompanionGroup.Panel.Controls.Add(kryptonLabelMessage);
            Resize += delegate { ArrangeMessage(); };
            ArrangeMessage();
        }

        public string Message
        {
            get { return kryptonLabelMessage.Values.Text; }
            set { kryptonLabelMessage.Values.Text = value; }
        }

        /// <summary>
        /// The message fills the user window below the header with a 40 px margin at the sides.
        /// </summary>
        private void ArrangeMessage()
        {
            int top = BaseControlHeader.Bottom + 30;
            kryptonLabelMessage.SetBounds(40, top, BaseCompanionGroup.Panel.Width - 80, UserWindowHeight - top);
        }
    }
}
