/*
 * Base for the companion's screens: a header, a hidden busy overlay, a separator line and five
 * buttons (Login, Create account, Yes, No, Cancel) that each screen reuses. ConfigureScreenButton
 * reads screenId to choose which buttons show, their captions, widths and left-to-right order. It
 * also sets the separator near the bottom, then ArrangeVisibleButtons spreads the visible buttons
 * evenly below it. It runs again on every resize and parent change. Each click becomes a
 * UserClickedEventArgs carrying the button type and screenId, which goes to a shared handler
 * object taken from Program at construction; derived screens override the virtual hooks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dorvodor.Companion.Controls;

using Dorvodor.Companion.iQDevice;
using Device = Dorvodor.Companion.iQDevice.iQDevice;


namespace Dorvodor.Companion.Gui
{
    public partial class BaseCompanionControl : UserControl
    {
        /// <summary>
        /// Previous screen, set only through SetReferences; exposed through BackWindow.
        /// </summary>
        private BaseCompanionControl backWindow;
        private Device device;
        private ScreenID screenId;
        /// <summary>
        /// Shared click dispatcher, copied from Program.baseControlButtonHandler in
        /// CreateComponents; when it is null, clicks are dropped in UserButtonClicked.
        /// </summary>
        private BaseCompanionControlButtonHandlers BaseButtonHandlers;
        /// <summary>
        /// Buttons in left-to-right order for ArrangeVisibleButtons. Most cases create it only
        /// while it is null, so its length comes from the first case that creates it, and later
        /// calls reuse it. Slots a later case does not overwrite keep their earlier button.
        /// </summary>
        private Array OrderedVisibleButtonsArray;
        /// <summary>
        /// Backing field for CanWindowBeDisposed; nothing in this class reads it.
        /// </summary>
        private bool canDispose;
        public MainFormBaseScreen DeviceStatusScreen;

        // ================================== Initialization Methods =======================
        public BaseCompanionControl()
        {
            // CreateComponents sets CanWindowBeDisposed to true, so this next line is what leaves
            // a control built this way non-disposable.
            CreateComponents();
            CanWindowBeDisposed = false;
        }

        /// <summary>
        /// Builds a screen for a fixed id and lays out its buttons right away. The parameterless
        /// constructor leaves screenId as SCREEN_NONE until the first resize runs
        /// ConfigureScreenButton.
        /// </summary>
        public BaseCompanionControl(ScreenID Id)
        {
            CreateComponents();
            this.canDispose = true;
            this.screenId = Id;
            ConfigureScreenButton();
        }

        public BaseCompanionControl BackWindow
        {
            get{return backWindow;}
        }

        /// <summary>
        /// Flag for the code that switches screens; this class only stores it.
        /// </summary>
        public bool CanWindowBeDisposed
        {
            get { return canDispose; }
            set { canDispose = value; }
        }

        /// <summary>
        /// Base screens report no running task; derived screens override this to report their own
        /// work.
        /// </summary>
        public virtual bool IsTaskRunning
        {
            get { return false; }
        }

        /// <summary>
        /// Device given through SetReferences; null until then.
        /// </summary>
        protected Device Device
        {
            get { return device; }
        }

        public ScreenID ScreenId
        {
            get { return screenId; }
            set { screenId = value; }
        }

        public string Heading
        {
            get { return BaseControlHeader.Values.Heading; }
            set { BaseControlHeader.Values.Heading = value; }
        }

        public string HeadingDescription
        {
            set { BaseControlHeader.Values.Description = value; }
        }

        public bool EnableSeparatorLine
        {
            set { SeparatorLine.Visible = value; }
        }

        /// <summary>
        /// Height usable for a derived screen's content: the area above the separator, less a 10
        /// pixel margin. It tracks the separator's position, so it changes after each
        /// ConfigureScreenButton.
        /// </summary>
        public int UserWindowHeight
        {
            get { return this.SeparatorLine.Top - 10; }
        }

        /// <summary>
        /// Must be called before BackWindow or Device are read, as neither constructor sets them.
        /// </summary>
        public void SetReferences(BaseCompanionControl control, Device device)
        {
            this.backWindow = control;
            this.device = device;
        }

        /// <summary>
        /// Virtual so a derived screen can handle a click itself or add to it before calling the
        /// base. The base only forwards to the shared dispatcher.
        /// </summary>
        public virtual void UserButtonClicked(UserClickedEventArgs e)
        {
            if (BaseButtonHandlers != null)
                BaseButtonHandlers.FireClickEvent(e);
        }

        /// <summary>
        /// Empty lifecycle hooks for derived screens; the base control never calls them.
        /// </summary>
        public virtual void DeviceConnected()
        {
        }
        public virtual void DeviceDisconnected()
        {
        }
        public virtual void DeviceDisconnecting()
        {

        }
        public virtual void Showing()
        {
        }

        public virtual void Shown()
        {
        }


        /// <summary>
        /// Shared setup for both constructors. InitializeComponent must run first, because the
        /// following lines and ConfigureScreenButton use the designer-created controls.
        /// </summary>
        private void CreateComponents()
        {
            InitializeComponent();
            screenId = ScreenID.SCREEN_NONE;
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Captured once, so a dispatcher assigned to Program later is not seen by this
            // control.
            BaseButtonHandlers = Program.baseControlButtonHandler;
            CanWindowBeDisposed = true;
            // Fill docking makes the control take its parent's size, which raises Resize and so
            // runs ConfigureScreenButton again.
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Invoke is synchronous: a worker thread calling this waits until the UI thread has
        /// re-entered the method and updated the message.
        /// </summary>
        public void SetBusyStatusMessage(string msg)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                        {
                            SetBusyStatusMessage(msg);
                        }));
            }
            else
            {
                busyWindow1.SetStatusMessage(msg);
            }
        }

        /// <summary>
        /// The designer leaves the busy panel hidden at a fixed position and size. Docking it to
        /// Fill here makes it cover the whole group panel while shown.
        /// </summary>
        public virtual void ShowBusyWindow()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                        {
                            ShowBusyWindow();
                        }));
            }
            else
            {
                busyWindow1.ShowBusyStatus();
                BusyControlPanel.Dock = DockStyle.Fill;
                busyWindow1.Dock = DockStyle.Fill;
                BusyControlPanel.Visible = true;
            }
        }

        /// <summary>
        /// Hides both the busy window and its panel; the panel's Fill docking is left in place for
        /// the next ShowBusyWindow.
        /// </summary>
        public virtual void HideBusyWindow()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                        {
                            HideBusyWindow();
                        }));
            }
            else
            {
                busyWindow1.Hide();
                BusyControlPanel.Visible = false;
            }
        }

        /// <summary>
        /// Measures text with a throwaway Button's Graphics, which the using blocks dispose. The
        /// button's Text and Font are set but not used by the measurement, which takes the passed
        /// font.
        /// </summary>
        public int GetTextWidth(string Text, Font font)
        {
            using (System.Windows.Forms.Button button = new Button())
            using (Graphics graphics = button.CreateGraphics())
            {
                button.Text = Text;
                button.Font = font;
                // MeasureString returns a float width, rounded to the nearest integer; 20 pixels
                // of padding are added. For example, a width of 143.6 gives 144 + 20 = 164.
                return Convert.ToInt32(graphics.MeasureString(button.Text, font).Width) + 20;
            }
        }

        /// <summary>
        /// Same measurement as GetTextWidth, but returns the rounded height with no padding.
        /// </summary>
        public int GetTextHeight(string Text, Font font)
        {
            using (System.Windows.Forms.Button button = new Button())
            using (Graphics graphics = button.CreateGraphics())
            {
                button.Text = Text;
                button.Font = font;
                return Convert.ToInt32(graphics.MeasureString(button.Text, font).Height);
            }
        }

        /// <summary>
        /// Lays out only buttons that are already Visible; hidden entries in the array take no
        /// space.
        /// </summary>
        private void ArrangeVisibleButtons()
        {
            if (OrderedVisibleButtonsArray == null)
                return;
            // GetLength(0) counts array slots, not visible buttons, so a reused longer array still
            // gives a positive count.
            int buttonCount = OrderedVisibleButtonsArray.GetLength(0);
            /* Calculate space between buttons*/
            int visibleButtonsTotalCount = 0;
            int visibleButtonsTotalWidth = 0;
            int totalGapWidth = 0;
            if (buttonCount <= 0)
                return;
            // The cast to KryptonButton in the foreach needs every slot to hold a button.
            foreach (KryptonButton button in OrderedVisibleButtonsArray)
            {
                if (button.Visible)
                {
                    visibleButtonsTotalCount++;
                    visibleButtonsTotalWidth += button.Width;
                }
            }

            // No visible buttons means nothing to place, and it also avoids using a layout with no
            // buttons in it.
            if (visibleButtonsTotalCount <= 0)
                return;
            // The gaps share what the visible buttons leave of the width. For example, a width of
            // 1176 with two visible buttons 245 wide gives (1176 - 490) / 3 = 228, so the first
            // button sits at x = 228 and the second at 228 + 245 + 228 = 701.
            int spaceBetweenButtons = (this.Width - visibleButtonsTotalWidth) / (visibleButtonsTotalCount + 1);
            int leftPos = spaceBetweenButtons;	// space between panel left side and first button
            // Second pass in array order, so the array order is the on-screen order from left to
            // right.
            foreach (KryptonButton button in OrderedVisibleButtonsArray)
            {
                if (button.Visible)
                {
                    button.Left = leftPos;
                    // All visible buttons share one row, 20 pixels below the separator.
                    button.Top = SeparatorLine.Top + 20;
                    button.Width = button.Width - totalGapWidth;
                    leftPos = leftPos + button.Width + spaceBetweenButtons;
                }
            }
        }

        /// <summary>
        /// Runs from the constructor and on every resize, so each case must give the same result
        /// when repeated. Setting the array slots, captions and widths again is harmless.
        /// </summary>
        public void ConfigureScreenButton()
        {
            // The separator placement is done on the line's UI thread when called from another
            // thread; both branches run the same steps.
            if (this.SeparatorLine.InvokeRequired)
            {
                this.SeparatorLine.Invoke(new MethodInvoker(() =>
                {
                    this.SeparatorLine.Visible = true;
                    this.SeparatorLine.Width = this.Width;
                    // Leaves room below the line for the header, the line itself, a button row of
                    // btnYes's height and 30 pixels.
                    this.SeparatorLine.Top = BaseCompanionGroup.Panel.Height
                        - BaseControlHeader.Height - SeparatorLine.Height - btnYes.Height - 30;
                    // Keeps the line at most 100 pixels above the control's bottom. For example, a
                    // panel height of 645 gives 645 - 35 - 3 - 49 - 30 = 528. With Height 651 the
                    // gap is 123, so Top moves by 23 to 551.
                    if ((this.Height - SeparatorLine.Top) > 100)
                    {
                        SeparatorLine.Top += this.Height - SeparatorLine.Top - 100;
                    }
                }));
            }
            else
            {
                this.SeparatorLine.Visible = true;
                this.SeparatorLine.Width = this.Width;
                this.SeparatorLine.Top = BaseCompanionGroup.Panel.Height
                    - BaseControlHeader.Height - SeparatorLine.Height - btnYes.Height - 30;
                if ((this.Height - SeparatorLine.Top) > 100)
                {
                    SeparatorLine.Top += this.Height - SeparatorLine.Top - 100;
                }
            }
            // Each case sets captions, widths, order and visibility for its screen. Buttons that a
            // case does not mention keep whatever state earlier calls left them in.
            switch (screenId)
            {

                // Main screen pages show no separator; their buttons are not changed.
                case ScreenID.SCREEN_MAIN_SCREEN_PAGE1:
                case ScreenID.SCREEN_MAIN_SCREEN_PAGE2:
                    SeparatorLine.Visible = false;
                    break;

                case ScreenID.SCREEN_REGISTER_IQ_QUESTION:
                case ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE:
                    if (screenId == ScreenID.SCREEN_REGISTER_IQ_QUESTION)
                        btnYes.Text = Strings.BaseCompanionControl_RegisteIQDeviceCaption;
                    else
                        btnYes.Text = Strings.BaseCompanionControl_IQSoftwareOutOfDateCaption;
                    // No gets the same width as Yes, so the two-button row stays even. The extra
                    // 10 is added on top of GetTextWidth's own 20 pixels of padding.
                    btnNo.Width = btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font) + 10;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnNo, 1);
                    btnYes.Visible = btnNo.Visible = true;
                    break;
                case ScreenID.SCREEN_REGISTER_IQ_SUCCESS:
                case ScreenID.SCREEN_REGISTER_PRODUCT_KEY_SUCCESS:
                case ScreenID.SCREEN_NO_CD_CASE:
                case ScreenID.SCREEN_UPDATE_IQCOMPANION: 
                case ScreenID.SCREEN_CANCEL_REGISTER_IQ:
                case ScreenID.SCREEN_CANCEL_APPLICATION_SOFTWARE_REGISTRATION:
                case ScreenID.SCREEN_CANCEL_LOGIN:
                case ScreenID.SCREEN_CANCEL_CREATE_USER:
                case ScreenID.SCREEN_CANCEL_UPDATE:
                case ScreenID.SCREEN_CANCEL_REGISTER_IQ_CONFIRM:
                    // These screens show Yes and No with their current captions; only
                    // SCREEN_NO_CD_CASE replaces them here.
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    if (screenId == ScreenID.SCREEN_NO_CD_CASE)
                    {
                        btnYes.Text = Strings.String_Back;
                        btnNo.Text = Strings.String_Continue;
                    }
                    // This relies on the numeric order of ScreenID values. Ids at or above
                    // SCREEN_CANCEL_REGISTER_IQ put No on the left; the rest put Yes on the left.
                    if(screenId>= ScreenID.SCREEN_CANCEL_REGISTER_IQ)
                    {
                        OrderedVisibleButtonsArray.SetValue(btnNo, 0);
                        OrderedVisibleButtonsArray.SetValue(btnYes, 1);
                    }
                    else
                    {
                        OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                        OrderedVisibleButtonsArray.SetValue(btnNo, 1);
                    }
                    btnYes.Visible = btnNo.Visible = true;
                    break;

                // Yes is given a Back caption but is not put in the order. The three login buttons
                // are made visible only while Yes is hidden.
                case ScreenID.SCREEN_USER_LOGIN:
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 3);
                    btnYes.Text = Strings.String_Back; 
                    OrderedVisibleButtonsArray.SetValue(btnLogin, 0);
                    OrderedVisibleButtonsArray.SetValue(btnCreateUserAccount, 1);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 2);
                    if (!btnYes.Visible)
                    {
                        btnLogin.Visible = btnCreateUserAccount.Visible = btnCancel.Visible = true;
                    }
                    break;

                case ScreenID.SCREEN_CREATE_USER:
                case ScreenID.SCREEN_UPDATE_USER:
                    string captionText;
                    // An empty owner user id selects the create-and-register caption. Otherwise
                    // Yes gets the update caption, Cancel gets the back caption, and that back
                    // caption decides the width.
                    if (Program.MainForm.iQDevice.OwnerUserID.Length == 0)
                        captionText = btnYes.Text = Strings.BaseCompanionControl_CreateUserAndRegisterIQCaption;
                    else
                    {
                        btnYes.Text = Strings.BaseCompanionControl_UpdateAccount;
                        captionText = btnCancel.Text = Strings.String_BacktoMainScreen;
                    }
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 1);
                    // Yes and Cancel share one width, taken from whichever caption was chosen
                    // above.
                    btnCancel.Width = btnYes.Width = GetTextWidth(captionText, btnYes.StateCommon.Content.ShortText.Font) + 10;
                    btnYes.Visible = btnCancel.Visible = true;
                    break;

                // Register-confirm changes only No's caption; enter-product-key sets all three.
                // Both show Yes, No and Cancel in that order.
                case ScreenID.SCREEN_REGISTER_IQ_CONFIRM:
                case ScreenID.SCREEN_ENTER_PRODUCT_KEY:
                    if (screenId == ScreenID.SCREEN_REGISTER_IQ_CONFIRM)
                        btnNo.Text = Strings.BaseCompanionControl_RegisterIQToDifferentUserCaption;
                    else
                    {
                        // Fills the caption's format slot with String_Software when the device's
                        // product id equals ProductNames.Truck, and with String_Suite otherwise.
                        btnYes.Text = string.Format(Strings.BaseCompanionControl_RegisterApplicationSoftwareCaption, (Program.MainForm.iQDevice.SystemInformation.ProductId == (short)ProductNames.Truck) ? Strings.String_Software : Strings.String_Suite);
                        btnNo.Text = Strings.BaseCompanionControl_NoCDCaseCaption;
                        btnCancel.Text = Strings.BaseCompanionControl_CancelSoftwareRegistrationCaption;
                    }
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 3);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnNo, 1);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 2);
                    btnCancel.Width = GetTextWidth(btnCancel.Text, btnCancel.StateCommon.Content.ShortText.Font);
                    btnNo.Width = GetTextWidth(btnNo.Text, btnNo.StateCommon.Content.ShortText.Font);
                    btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font);
                    // Makes all three buttons as wide as the widest. For example, Yes 300, No 200,
                    // Cancel 250 gives 300 for all three; Yes 200, No 150, Cancel 250 gives 250.
                    // When Yes equals No, the test falls through to compare No with Cancel.
                    if (btnYes.Width > btnNo.Width)
                    {
                        if (btnYes.Width > btnCancel.Width)
                            btnNo.Width = btnCancel.Width = btnYes.Width;
                        else
                            btnYes.Width = btnNo.Width = btnCancel.Width;
                    }
                    else if (btnNo.Width > btnCancel.Width)
                    {
                        btnYes.Width = btnCancel.Width = btnNo.Width;
                    }
                    else
                    {
                        btnNo.Width = btnYes.Width = btnCancel.Width;
                    }
                        

                    // The three buttons are shown only while the Create account button is hidden.
                    if (!btnCreateUserAccount.Visible)
                        btnYes.Visible = btnNo.Visible = btnCancel.Visible = true;
                    break;

                // Sets the order and the Create account caption but changes no visibility; only
                // buttons that are already visible get placed.
                case ScreenID.SCREEN_APPLICATION_SOFTWARE_UPDATE_STATUS:
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 1);
                    btnCreateUserAccount.Text = Strings.String_Cancel;
                    break;

                // No comes first here. Both widths come from No's caption.
                case ScreenID.SCREEN_APPLICATION_UPTODATE:
                    btnYes.Text = Strings.String_GoToMainScreen;
                    btnNo.Text = Strings.String_StartUsingIQ;
                    btnNo.Width = btnYes.Width = GetTextWidth(btnNo.Text, btnYes.StateCommon.Content.ShortText.Font) + 10;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    OrderedVisibleButtonsArray.SetValue(btnNo, 0);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 1);
                    btnYes.Visible = btnNo.Visible = true;
                    break;
                // Shows Yes and Cancel. No is given the same width but is left out of the order
                // and its visibility is not changed.
                case ScreenID.SCREEN_REGISTER_APPLICATION_SOFTWARE_OFFLINE:
                    btnYes.Text = string.Format(Strings.BaseCompanionControl_RegisterApplicationSoftwareCaption, (Program.MainForm.iQDevice.SystemInformation.ProductId == (short)ProductNames.Truck) ? Strings.String_Software : Strings.String_Suite);
                    btnCancel.Text = Strings.String_BacktoMainScreen;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 1);
                    // All three widths come from Yes's caption, without the extra padding other
                    // cases add.
                    btnNo.Width = btnCancel.Width = btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font);
                    btnYes.Visible = btnCancel.Visible = true;
                    break;

                // Three buttons of one width, sized from Yes's caption with 40 pixels added.
                case ScreenID.SCREEN_INSTALL_TRIAL_SOFTWARE:
                    btnYes.Text = Strings.String_Install_Trial_Application_Software;
                    btnNo.Text = Strings.String_Browse + " ...";
                    btnCancel.Text = Strings.String_BacktoMainScreen;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 3);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnNo, 1);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 2);
                    btnCancel.Width = btnNo.Width = btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font) + 40;
                    btnYes.Visible = true;
                    btnNo.Visible = true;
                    btnCancel.Visible = true;
                    break;

                // Only Cancel, with a back-to-main caption, shows on this screen.
                case ScreenID.SCREEN_VIEW_SYSTEM_DETAIL:
                    btnCancel.Text = Strings.String_BacktoMainScreen;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 1);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 0);
                    btnCancel.Width = GetTextWidth(btnCancel.Text, btnCancel.StateCommon.Content.ShortText.Font) + 40;
                    btnCancel.Visible = true;
                    break;

                // The date/time, transfer-report, uninstall and owner-info screens share one
                // pattern: Yes then Cancel, both given the same padded width.
                case ScreenID.SCREEN_SET_DATE_TIME:
                    btnYes.Text = Strings.String_SyncDateTime;
                    btnCancel.Text = Strings.String_BacktoMainScreen;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 1);
                    btnCancel.Width = btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font) + 40;
                    btnYes.Visible = true;
                    btnCancel.Visible = true;                    
                    break;

                case ScreenID.SCREEN_TRANSFER_REPORT:
                    btnYes.Text = Strings.String_TransferReportFromIQ;
                    btnCancel.Text = Strings.String_BacktoMainScreen;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 1);
                    btnCancel.Width = btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font) +40;
                    btnYes.Visible = true;
                    btnCancel.Visible = true;
                    break;
                case ScreenID.SCREEN_UNINSTALL_APPLICATIONS:
                    btnYes.Text = Strings.String_UninstallSelectedSoftware;
                    btnCancel.Text = Strings.String_BacktoMainScreen;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 1);
                    btnCancel.Width = btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font) +40;
                    btnYes.Visible = true;
                    btnCancel.Visible = true;
                    break;

                // Single-button screens that lead back to the software lists; Yes carries the back
                // caption.
                case ScreenID.SCREEN_ADDAPPLICATION_SUCCESS_ONLINE:
                case ScreenID.SCREEN_ADDAPPLICATION_SUCCESS_OFFLINE:
                    btnYes.Text = Strings.String_BackToInstallSoftware;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 1);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font) + 40;
                    btnYes.Visible = true;
                    break;

                case ScreenID.SCREEN_REMOVEAPPLICATION_SUCCESS:
                    btnYes.Text = Strings.String_BackToUninstallSoftware;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 1);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font) + 40;
                    btnYes.Visible = true;
                    break;
                case ScreenID.SCREEN_SET_OWNER_INFO:
                    btnYes.Text = Strings.String_Apply;
                    btnCancel.Text = Strings.String_BacktoMainScreen;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 1);
                    btnCancel.Width = btnYes.Width = GetTextWidth(btnCancel.Text, btnYes.StateCommon.Content.ShortText.Font) +40;
                    btnYes.Visible = true;
                    btnCancel.Visible = true;
                    break;

                // The only case that always makes a new two-slot array, replacing any array made
                // before.
                case ScreenID.SCREEN_STATUS_DEVICE_PRODUCT_KEY_ENTRY:
                    btnYes.Text = Strings.BaseCompanionControl_AuthenticateIQDeviceCaption;                    
                    // A fresh array drops any third button an earlier configuration placed in the
                    // order.
                    OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 2);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 1);
                    btnCancel.Width = btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font) +40;
                    btnYes.Visible = btnCancel.Visible = true;
                    break;
                // Yes and Cancel get the same width from Yes's caption; No keeps its current
                // width.
                case ScreenID.SCREEN_ENTER_ACTIVATION_CODE:
                    btnYes.Text = string.Format(Strings.BaseCompanionControl_RegisterApplicationSoftwareCaption, (Program.MainForm.iQDevice.SystemInformation.ProductId == (short)ProductNames.Truck) ? Strings.String_Software : Strings.String_Suite);
                    btnNo.Text = Strings.BaseCompanionControl_FindCode;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 3);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    OrderedVisibleButtonsArray.SetValue(btnNo, 1);
                    OrderedVisibleButtonsArray.SetValue(btnCancel, 2);
                    btnCancel.Width = btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font) + 40;
                    btnYes.Visible = btnNo.Visible = btnCancel.Visible = true;
                    break;

                // One centred button: Continue after a failure, Back after a failed
                // authentication. It gets the widest padding of any case, 80 pixels.
                case ScreenID.SCREEN_RESULT_AUTHENTICATION_FAILURE:
                case ScreenID.SCREEN_RESULT_FAILURE:
                    if (screenId == ScreenID.SCREEN_RESULT_FAILURE)
                        btnYes.Text = Strings.String_Continue;
                    else
                        btnYes.Text = Strings.String_Back;
                    btnYes.Visible = true;
                    // ArrangeVisibleButtons sets the same Top again after the switch.
                    btnYes.Top = SeparatorLine.Top + 20;
                    if (OrderedVisibleButtonsArray == null)
                        OrderedVisibleButtonsArray = Array.CreateInstance(typeof(KryptonButton), 1);
                    OrderedVisibleButtonsArray.SetValue(btnYes, 0);
                    btnYes.Width = GetTextWidth(btnYes.Text, btnYes.StateCommon.Content.ShortText.Font) + 80;
                    break;

                // Hides Yes, Cancel and the line. The existing order array is kept, so any other
                // buttons still visible are arranged again.
                case ScreenID.SCREEN_MAINFORM_BASE:
                    btnCancel.Visible = btnYes.Visible = false;
                    if (this.SeparatorLine.InvokeRequired)
                    {
                        this.SeparatorLine.Invoke(new MethodInvoker(() =>
                        {
                            this.SeparatorLine.Visible = false;
                        }));
                    }
                    else
                        this.SeparatorLine.Visible = false;
                    break;
                // Screens with no layout of their own hide only the separator; buttons keep their
                // current state.
                case ScreenID.SCREEN_NONE:
                default:
                    if (this.SeparatorLine.InvokeRequired)
                    {
                        this.SeparatorLine.Invoke(new MethodInvoker(() =>
                        {
                            this.SeparatorLine.Visible = false;
                        }));
                    }
                    else
                        this.SeparatorLine.Visible = false;
                    break;
                // Leaves the separator visible as placed above and keeps the current buttons and
                // order unchanged.
                case ScreenID.SCREEN_APPLICATION_SOFTWARE_UPDATE_RESULT:
                    break;
            } // end switch
            // Runs after every case, so positions always follow the latest visibility, widths and
            // separator position.
            this.ArrangeVisibleButtons();
        } // end ConfigureScreenButton()

        //=============================Events================================
        protected virtual void btnLogin_Click(object sender, EventArgs e)
        {
            // Each click handler sends its button type together with the current screenId, so one
            // dispatcher can tell screens apart.
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_USER_LOGIN, screenId));
        }

        protected virtual void btnCreateAccount_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_CREATE_USER_ACCOUNT, screenId));
        }

        protected virtual void btnYes_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_YES, screenId));
        }

        protected virtual void btnNo_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_NO, screenId));
        }

        protected virtual void btnCancel_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_CANCEL, screenId));
        }

        protected virtual void btnPrevious_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_PREVIOUS, screenId));
        }

        protected virtual void btnNext_Click(object sender, EventArgs e)
        {
            UserButtonClicked(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_NEXT, screenId));
        }

        /// <summary>
        /// Wired by the designer, so every size change places the separator and buttons again.
        /// </summary>
        private void BaseCompanionControl_Resize(object sender, EventArgs e)
        {
            this.ConfigureScreenButton();
        }

        /// <summary>
        /// Passing nulls is enough because the resize handler ignores its arguments; a new parent
        /// can change the size before any Resize event is raised.
        /// </summary>
        private void BaseCompanionControl_ParentChanged(object sender, EventArgs e)
        {
            BaseCompanionControl_Resize(null, null);
        }

        
    }// end class BaseCompanionControl
} // end namespace Dorvodor.Companion.Gui
