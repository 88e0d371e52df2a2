using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Dorvodor.Companion.Controls.Properties;

namespace Dorvodor.Companion.Controls
{
    /// <summary>   
    /// This class represents custom busy window control , this could be used
    /// as alternative to standard MessageBox to show a busy like condition
    /// along with a text message
    ///  </summary>   
    public partial class BusyWindow : UserControl
    {
        #region Private working variables...

        /// <summary>
        /// Frame counter: each tick adds 1 and turns 8 into 0, and OnPaint shows frame 8 for 0. So
        /// eight frames loop every 8 ticks, 2 seconds at the 250 ms interval.
        /// </summary>
        private int waitingStep = 1;
        #endregion
        #region Construction / Destruction  methods...
        /// <summary>      
        /// This the default constructor of this class
        /// </summary>   
        /// <returns>   void</returns>   

        public BusyWindow()
            : base()
        {
            InitializeComponent();
            // Places label and picture at the vertical middle before any message has been set.
            StatusLabel.Top = pictureBox1.Top = this.Height / 2;
        }

        /// <summary>      
        /// This method releases the resources of this class
        /// </summary>   
        /// <returns>   void</returns>  
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Public methods... 

        /// <summary>      
        /// This method returns the width of the passed string
        /// </summary>   
        /// <returns>   System.Int32 width of the string</returns>   
        public Int32 GetTextWidth(string Text, System.Drawing.Font font)
        {
            using (Button TestLabel = new Button())
            using (Graphics graphics = TestLabel.CreateGraphics())
            {
                TestLabel.Text = Text;
                TestLabel.Font = font;
                SizeF textSize = graphics.MeasureString(TestLabel.Text, font);
                // Adds a 20 pixel margin after rounding: a width of 180.6 gives 181 + 20 = 201.
                return (Convert.ToInt32(textSize.Width) + 20);
            }
        }

        /// <summary>      
        /// Stop the busy counter, etc ..
        /// </summary>   
        /// <returns>   void</returns>   
        public void Done()
        {
            if (this.InvokeRequired)
            {
                MethodInvoker d = null;

                if (d == null)
                {
                    d = delegate()
                    {
                        this.Done();
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }
        }
        /// <summary>      
        /// Set the status message on status area
        /// </summary>   
        /// <returns>   void</returns>   
        public void SetStatusMessage(string msg)
        {
            MethodInvoker d = null;
            int LabelTextWidth = 0;

            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        this.SetStatusMessage(msg);
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }
            LabelTextWidth = GetTextWidth(msg, StatusLabel.StateNormal.ShortText.Font);
            // The label sits 20 pixels above the middle, and the picture shares its top so both
            // stay on one row.
            this.StatusLabel.Top = this.Height / 2 - 20;

            // Centres label plus picture with an extra 80 pixels held back. Width 495, text 201
            // and picture 37 give Left (495 - 201 - 37 - 80) / 2 = 88, and put the picture at 88 +
            // 201 + 20 = 309.
            this.StatusLabel.Left = (this.Width - LabelTextWidth - pictureBox1.Width - 80) / 2;

            this.pictureBox1.Left = this.StatusLabel.Left + LabelTextWidth + 20;
            this.pictureBox1.Top = this.StatusLabel.Top;
            this.StatusLabel.Text = msg;
        }
        /// <summary>      
        /// Show the busy status
        /// </summary>   
        /// <returns>   void</returns>   
        public void ShowBusyStatus()
        {
            MethodInvoker d = null;
            int LabelTextWidth = 0;

            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        this.ShowBusyStatus();
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }
            LabelTextWidth = GetTextWidth(this.StatusLabel.Text, StatusLabel.StateCommon.ShortText.Font);
            // Requires a Parent, since the height is taken from it rather than from this control.
            this.StatusLabel.Top = this.Parent.Height / 2 - 20;

            this.StatusLabel.Left = (this.Width - LabelTextWidth - pictureBox1.Width - 80) / 2;
            this.pictureBox1.Left = this.StatusLabel.Left + LabelTextWidth + 20;
            this.pictureBox1.Top = this.StatusLabel.Top;

            // Showing also starts the frame timer; Hide stops it.
            this.timerUpdate.Enabled = true;
            this.Visible = true;
        }
        /// <summary>      
        /// Hide the busy display
        /// </summary>   
        /// <returns>   void</returns>   
        public new void Hide()
        {
            MethodInvoker d = null;
            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        Hide();
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }
            // Declared with new, so this only runs when called through a BusyWindow reference; a
            // call through Control.Hide leaves the timer running.
            this.timerUpdate.Enabled = false;
            this.Visible = false;
        }
        #endregion

        #region Graphics related protected methods... 
        /// <summary>      
        /// On Paint event to update the display
        /// </summary>   
        /// <returns>   void</returns>   
        protected override void OnPaint(PaintEventArgs e)
        {

            // Picks the bitmap for the current frame; 0 and any value outside 1 to 7 fall to frame
            // 8. Setting pictureBox1.Image makes the picture box redraw itself.
            System.Drawing.Bitmap wBmp;

            switch (this.waitingStep)
            {
                case 1:
                    wBmp = Dorvodor.Companion.Controls.Properties.Resources.waiting_1;
                    break;
                case 2:
                    wBmp = Dorvodor.Companion.Controls.Properties.Resources.waiting_2;
                    break;
                case 3:
                    wBmp = Dorvodor.Companion.Controls.Properties.Resources.waiting_3;
                    break;
                case 4:
                    wBmp = Dorvodor.Companion.Controls.Properties.Resources.waiting_4;
                    break;
                case 5:
                    wBmp = Dorvodor.Companion.Controls.Properties.Resources.waiting_5;
                    break;
                case 6:
                    wBmp = Dorvodor.Companion.Controls.Properties.Resources.waiting_6;
                    break;
                case 7:
                    wBmp = Dorvodor.Companion.Controls.Properties.Resources.waiting_7;
                    break;
                default:
                    wBmp = Dorvodor.Companion.Controls.Properties.Resources.waiting_8;
                    break;

            }
            base.OnPaint(e);
            this.pictureBox1.Image = wBmp;
        }

        #endregion

        #region Private event methods... 

        /// <summary>      
        /// Timer event method for updating the busy status display
        /// </summary>   
        /// <returns>   void</returns>   
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            this.waitingStep++;
            if (this.waitingStep == 8)
            {
                this.waitingStep = 0;
            }
            this.Invalidate(false);
        }

        /// <summary>      
        /// The event method for handling the change in size of the window , re arrange the
        /// display of the busy elements
        /// </summary>   
        /// <returns>   void</returns>   
        private void BusyWindow_Resize(object sender, EventArgs e)
        {
            // Resize uses the label's current Width instead of measuring its text, with the same
            // 80 pixel allowance and 20 pixel gap.
            this.StatusLabel.Top = this.Height / 2 - 20;
            this.StatusLabel.Left = (this.Width - this.StatusLabel.Width - pictureBox1.Width - 80) / 2;
            this.pictureBox1.Left = this.StatusLabel.Left + this.StatusLabel.Width + 20;
            this.pictureBox1.Top = this.StatusLabel.Top;


        }
        #endregion        
    }
}
