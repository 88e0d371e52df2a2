using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Dorvodor.Companion.Controls.Properties;


namespace Dorvodor.Companion.Controls
{
    public partial class ShowDetailsControl : UserControl
    {
        #region private working fields...
        /// <summary>
        /// Animation frame read by OnPaint. Values 1 to 8 pick a waiting bitmap and anything else
        /// picks none. OnPaint wraps back to 1 once the counter reaches 8, so frame 8 never
        /// appears. Done sets 0, which OnPaint keeps until StartStatusUpdate starts the next item.
        /// </summary>
        private int waitingStep = 1;
        private System.Windows.Forms.Timer timerUpdate;
        private int activeIndex;
        private ArrayList StatusLabelCollection;
        private ArrayList PictureBoxCollection;
        private int MaxStatusLabelCount;
        private bool StatusUpdateActive;
        private double CurrentMaxWidth;
        /// <summary>
        /// Guards activeIndex and StatusUpdateActive while StartStatusUpdate changes them together.
        /// </summary>
        private System.Threading.Mutex mutex;
        #endregion

        #region Construction/Destruction methods...
        //---------------------------------------------------------------------
        public ShowDetailsControl(): base()
        {
            InitializeComponent();

            StatusLabelCollection = new ArrayList();
            PictureBoxCollection = new ArrayList();
            this.mutex = new System.Threading.Mutex(false);


        }
        //---------------------------------------------------------------------
        #endregion
        #region Public member method...

        public SizeF GetTextSize(string Text, System.Drawing.Font font)
        {
            // Returns the pixel size of Text in the given font, measured with the Graphics of a
            // freshly created Button rather than any shown control.
            using (Button TestLabel = new Button())
            using (Graphics graphics = TestLabel.CreateGraphics())
            {
                TestLabel.Text = Text;
                TestLabel.Font = font;
                return graphics.MeasureString(TestLabel.Text, font);
            }
        }
        /// <summary>
        /// Grows the list to at least count items and keeps items already created as they are; a
        /// count of zero or less adds nothing. Each new item sits at x 10 and y = i * item.Height,
        /// so with the designer height of 46 the third item (i = 2) starts at y 92.
        /// </summary>
        private void CreateStatusItemByCount(int count)
        {
            DetailItem item;

            for (int i = 0; i < count; i++)
            {
                if ((i + 1) > StatusLabelCollection.Count)
                {
                    item = new DetailItem();

                    StatusLabelCollection.Add(item);

                    this.SuspendLayout();
                    item.Location = new Point(10, i * item.Height);
                    // Parenting to the panel rather than to this control lets the items scroll
                    // with the panel's AutoScroll.
                    item.Parent = this.kryptonPanel1;
                    item.Visible = true;

                    this.ResumeLayout(false);
                    this.PerformLayout();
                }
                if (i >= count)
                {
                    ((DetailItem)StatusLabelCollection[i]).Visible = false;

                }

            }//for (int i = 0; i < count; i++)
        }
        /// <summary>   
        /// This methods adds a), busy status window(s) on the user display , based on disp<para>
        /// </para>   
        /// lay count value
        /// </summary>   
        /// <param name="count">     
        /// Number of status related windows to be allowcoted for showing the Busy Status        
        /// to end user
        /// </param>   
        /// <returns>   True    /// if allocation of out of Busy status window succeeded otherwise   False</returns>   
        public Boolean AddBusyStatusEntries(int count)
        {
            if (this.InvokeRequired)
            {
                bool result = false;
                this.Invoke((MethodInvoker)delegate()
                {
                    result = AddBusyStatusEntries(count);
                }
                );
                return result;
            }//if (this.InvokeRequired)

            // The list cannot change while an update is running; false tells AddStatusItem to skip
            // its text.
            if (StatusUpdateActive)
            {
                return false;
            }
            CreateStatusItemByCount(count);
            // Every index check in this class compares against this value rather than the list's
            // Count.
            MaxStatusLabelCount = count;

            return true;
        }
        public void AddStatusItem(string msg)
        {
            MethodInvoker d = null;

            if (msg == null || msg.Trim().Length == 0)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        AddStatusItem(msg);
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }//if (this.InvokeRequired)
            // Adds one slot and fills the new last one: with 3 entries the message goes to index 3
            // and the count becomes 4. Nothing is added while an update is running.
            if (AddBusyStatusEntries(MaxStatusLabelCount + 1))
            {
                SetStatusText(MaxStatusLabelCount - 1, msg, true);
            }
        }

        /// <summary>   
        /// This method retrieves the status  message , that is the last status text       
        /// message on the busy status
        ///  </summary>   
        /// <returns>   the the string that is currently displayed on the busy status</returns>   
        public string GetCurrentStatusText()
        {
            string msg = string.Empty;
            if (this.InvokeRequired)
            {
                string temp = string.Empty;
                this.Invoke((MethodInvoker)delegate()
                {
                    temp = GetCurrentStatusText();
                }
                );
                return temp;

            }
            // Reads the item at activeIndex; with no entries the ArrayList indexer throws
            // ArgumentOutOfRangeException.
            return ((DetailItem)StatusLabelCollection[activeIndex]).GetStatusText();
        }

        /// <summary>   
        /// This method change the currently playing status text message        
        /// with the new one and position at proper location , on the busy status
        /// area on the user window
        /// findex:=2
        /// msg:="I am very busy....
        ///  PositionTextAndBitmap (findex, msg)
        /// 
        ///  After the above action , will set the text at postion 2 or at 3rd busy status indicator</summary>   
        /// <param name="index">     the index value , for selecting the proper busy status text status
        /// index could be any value received between 0 and count , where count was user passed
        /// on the window  that is user comes back with value for parameter count
        ///   of method  AddBusyStatusEntries (count) .
        ///  PositionTextAndBitmap (0,"Waiting to start..." )
        ///  PositionTextAndBitmap (count - 1,"All Done....." )</param>   
        /// <param name="msg">     the string that is to be displayed on the busy status</param>  
        private void PositionTextAndBitmap(int index, string msg)
        {
            ((DetailItem)StatusLabelCollection[index]).SetItemStatus(msg);

        }
        /// <summary>
        /// Writes msg into slot index and re-aligns every item to the widest text seen so far. An
        /// index at or beyond MaxStatusLabelCount is ignored, and this is checked before
        /// marshalling to the UI thread.
        /// </summary>
        public void SetStatusText(int index, string msg, Boolean bShowBusyStatus)
        {
            double CurrentTextSize = 0;
            if (index >= this.MaxStatusLabelCount)
            {
                return;
            }
            MethodInvoker d = null;
            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        SetStatusText(index, msg, bShowBusyStatus);
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }

            // Width is measured in Tahoma 12 bold. CurrentMaxWidth only grows and RemoveAllEntries
            // leaves it in place, so every row, including later ones, lines up its percent and
            // mark columns on the widest text seen.
            using (Font font = new Font("Tahoma", 12F, FontStyle.Bold))
            {
                CurrentTextSize = GetTextSize(msg, font).Width;
            }


            if (CurrentTextSize > CurrentMaxWidth)
            {
                CurrentMaxWidth = CurrentTextSize;
            }

            PositionTextAndBitmap(index, msg);
            foreach (DetailItem item in StatusLabelCollection)
            {
                item.TextWidthSize = CurrentMaxWidth;
            }
        }
        /// <summary>   
        /// This methods deletes all the available busy status indicator       
        /// windows or values from busy status
        ///  </summary>   
        /// <returns>   void</returns>   
        public void RemoveAllEntries()
        {
            // Ignored while an update is running, so StopStatusUpdate has to come first.
            if (StatusUpdateActive)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                MethodInvoker d = null;
                if (d == null)
                {
                    d = delegate()
                    {
                        RemoveAllEntries();
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }//if (this.InvokeRequired)
            for (int i = 0; i < StatusLabelCollection.Count; i++)
            {
                ((DetailItem)StatusLabelCollection[i]).Dispose();
            }
            StatusLabelCollection.Clear();
            MaxStatusLabelCount = 0;
        }

        /// <summary>   
        /// This methods initiate the request to start the automatic update of busy 
        /// status text , by starting timer to  move the waiting bar, for updating the
        /// status text to timer
        ///  </summary>   
        /// <param name="index">     
        ///  index value is the status text number on which the
        ///  status text is to be updated
        /// </param>   
        /// <returns>   void</returns>   
        public void StartStatusUpdate(int index)
        {
            if (index >= this.MaxStatusLabelCount)
            {
                return;
            }

            System.Windows.Forms.MethodInvoker d = null;

            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        StartStatusUpdate(index);
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }//if (this.InvokeRequired)
            // Enabling the timer starts the 200 ms paint cycle that animates the active item.
            if (!this.timerUpdate.Enabled)
            {
                this.timerUpdate.Enabled = true;
            }

            this.mutex.WaitOne();
            this.activeIndex = index;
            this.waitingStep = 1;
            this.timerUpdate.Enabled = true;
            this.StatusUpdateActive = true;
            this.mutex.ReleaseMutex();

            // When the active item's bottom edge comes within 10 pixels of this control's bottom,
            // the panel scrolls to bring that item into view.
            if (this.Height - 10 < ((DetailItem)StatusLabelCollection[activeIndex]).Top + ((DetailItem)StatusLabelCollection[activeIndex]).Height)
            {
                this.kryptonPanel1.AutoScroll = true;
                this.kryptonPanel1.VerticalScroll.Enabled = true;
                this.kryptonPanel1.ScrollControlIntoView((DetailItem)StatusLabelCollection[activeIndex]);
            }

        }
        public void SetStatusPercent(int percent)
        {
            MethodInvoker d = null;

            if (activeIndex >= MaxStatusLabelCount)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        SetStatusPercent(percent);
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }//if (this.InvokeRequired)
            ((DetailItem)StatusLabelCollection[activeIndex]).SetItemPercentValue(percent);
        }
        public void Done(int index)
        {
            MethodInvoker d = null;
            if (index >= MaxStatusLabelCount)
            {
                return;
            }


            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        Done(index);
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }//if (this.InvokeRequired)
            // Stops the animation, so OnPaint draws no frame over the mark.
            waitingStep = 0;
            ((DetailItem)StatusLabelCollection[index]).SetBitmap(Resources.Checked__Green);

        }
        /// <summary>
        /// With bShowError false this is the same as Done(index), giving the green check; with true
        /// the item gets the red close mark.
        /// </summary>
        public void Done(int index, Boolean bShowError)
        {
            Image img = Dorvodor.Companion.Controls.Properties.Resources.Checked__Green;
            if (bShowError == false)
            {
                Done(index);
                return;
            }
            if (index >= MaxStatusLabelCount)
            {
                return;
            }
            MethodInvoker d = null;

            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        Done(index, bShowError);
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }//if (this.InvokeRequired)
            waitingStep = 0;
            if (bShowError == true)
            {
                img = Dorvodor.Companion.Controls.Properties.Resources.Close__Red;
            }

            ((DetailItem)StatusLabelCollection[index]).SetBitmap(img);
        }
        public void StartFirstItemUpdate()
        {
            activeIndex = 0;
            this.StartStatusUpdate(this.activeIndex);

        }
        /// <summary>
        /// Before the timer has started, this starts at item 0 instead of advancing. Otherwise it
        /// marks the active item done and moves on, and on the last item it only marks it done.
        /// With 3 entries the calls move 0 to 1 to 2, and the next call only marks item 2.
        /// </summary>
        public void StartNextItemUpdate()
        {
            if (!this.timerUpdate.Enabled)
            {
                StartFirstItemUpdate();
                return;
            }
            this.Done(this.activeIndex);

            if ((this.activeIndex + 1) == this.MaxStatusLabelCount)
            {
                return;
            }
            this.activeIndex++;
            this.StartStatusUpdate(this.activeIndex);
        }
        public void ChangeCurrentStatusText(string msg)
        {
            MethodInvoker d = null;

            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        this.ChangeCurrentStatusText(msg);
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }//if (this.InvokeRequired)
            this.PositionTextAndBitmap(activeIndex, msg);
        }
        /// <summary>
        /// Clearing StatusUpdateActive lets AddBusyStatusEntries and RemoveAllEntries change the
        /// list again.
        /// </summary>
        public void StopStatusUpdate()
        {
            MethodInvoker d = null;

            if (this.InvokeRequired)
            {
                if (d == null)
                {
                    d = delegate()
                    {
                        this.StopStatusUpdate();
                    };

                }//if (d == null)
                this.Invoke(d);

                return;
            }//if (this.InvokeRequired)
            this.timerUpdate.Enabled = false;
            this.StatusUpdateActive = false;
        }
        #endregion
        #region Protected methods...
        /// <summary>
        /// Runs on each timer tick, every 200 ms per the designer. With no entries it draws nothing
        /// and leaves the counter alone.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            System.Drawing.Bitmap wBmp = null;
            if (this.MaxStatusLabelCount > 0)
            {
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
                    case 8:
                        wBmp = Dorvodor.Companion.Controls.Properties.Resources.waiting_8;
                        break;
                    default:
                        wBmp = null;
                        break;

                }
                if (wBmp != null)
                {
                    if (activeIndex < MaxStatusLabelCount)
                    {
                        ((DetailItem)StatusLabelCollection[activeIndex]).SetBitmap(wBmp);
                    }
                }
                // Counter wraps: 7 becomes 8 and is reset to 1, so the timer loop shows frames 1
                // to 7. A stopped animation (0) stays stopped.
                if (this.waitingStep > 0)
                {
                    this.waitingStep++;
                }
                if (this.waitingStep >= 8)
                {
                    this.waitingStep = 1;
                }
            }
            base.OnPaint(e);

        }

        #endregion
        #region Private  methods...

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // Invalidate(false) repaints this control only, not its children; it is what makes
            // OnPaint advance the frame.
            this.Invalidate(false);
        }
        #endregion

        private void ShowDetailControl_Resize(object sender, EventArgs e)
        {
        }
        #region Event related methods...

        private void ShowDetailsControl_SizeChanged(object sender, EventArgs e)
        {
        }

        private void kryptonPanel1_Scroll(object sender, ScrollEventArgs e)
        {
            
        }
        #endregion
    }
}
