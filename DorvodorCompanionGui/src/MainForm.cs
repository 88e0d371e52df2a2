/*
 * Hosts the main window that follows one device through connecting and then works out which
 * software updates apply to it. Device events drive the flow: attaching starts connectTask, which
 * retries ConnectServer every second. ServerConnected checks the server version and product, reads
 * device data and starts getDeviceStatusTask. ServerDisconnected cancels that task, clears
 * per-device state and restarts the retry loop unless the form is closing. The status task loads
 * the stored update list, authenticates with the web service, merges the downloaded manifest into
 * softwareUpdateList, then sorts each item into the device's update, trial, OS, bundle, patch or
 * companion slots, while ShowScreen swaps screens in panelControls on the UI thread.
 */
using System;
using System.Windows.Forms;
using Dorvodor.Companion.iQDevice;
using Device = Dorvodor.Companion.iQDevice.iQDevice;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using Dorvodor.Iqws;
using static Dorvodor.Iqws.IqWebConnection;
using System.ComponentModel;
using Dorvodor.Common;
using System.Media;
using System.Threading;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Permissions;
using ComponentFactory.Krypton.Toolkit;



namespace Dorvodor.Companion.Gui
{
	/// <summary>
	/// Main window of the application.
	/// </summary>
	public class MainForm : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
        // added for new version suport
        private static Version MinimumRequiredServerVersion = new Version("1.3.2.0");
        private static Version NewVersion = new Version("2.0.0.0");
         
		#region Private Fields
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel panelControls;
		private System.ComponentModel.BackgroundWorker getDeviceStatusTask;
        private System.Windows.Forms.Timer timerInternetConnectivityCheck;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

		/// <summary>
		/// Set in OnFormClosing before the server is disconnected, so device_ServerDisconnected
		/// cancels connectTask instead of starting another reconnect loop.
		/// </summary>
		private bool formClosing;
		/// <summary>
		/// Background loop that retries the server connection while a device is attached.
		/// device_DeviceAttached and device_ServerDisconnected start it only when it is not busy,
		/// because RunWorkerAsync throws while a run is in progress.
		/// </summary>
		private BackgroundWorker connectTask;
		private Device device;
		/// <summary>
		/// State to return to when restoring from the tray. It is captured at load and again by
		/// WndProc just before each minimize.
		/// </summary>
		private FormWindowState windowState;
		/// <summary>
		/// Screen now shown in panelControls. ShowScreen and device_ServerDisconnected hide it and
		/// dispose it only when CanWindowBeDisposed is true.
		/// </summary>
		private BaseCompanionControl currentScreen;
        /// <summary>
        /// Single reused screen for connect prompts, busy messages and results. Many methods here
        /// change its heading, image and message while it is on display.
        /// </summary>
        private MainFormBaseScreen mainFormBaseScreen;
        private Rectangle workingArea ;
        /// <summary>
        /// Holds UpdateManifestItemInfo entries: loaded from file, merged with the downloaded
        /// manifest, written back, then scanned by CheckManifestItemForUpdate, GetUpdateItem and
        /// GetUpdateItemListByID.
        /// </summary>
        private ArrayList softwareUpdateList;
        /// <summary>
        /// Passed to GetManifest as the point to check from. It is replaced by the server time
        /// after each accepted manifest reply and reset to a fixed value on every new connection.
        /// </summary>
        private DateTime lastUpdateCheckDateTime; 
        /// <summary>
        /// Cleared on each connection. When other code sets it, a successful status check on a
        /// server at NewVersion or later writes device.ProductKey to the device once and clears the
        /// flag again.
        /// </summary>
        public bool StoreProductKeyOnDevice;
        private string internetState = Strings.String_Online;
		#endregion Private Fields



		#region Constructor / Destructor / IDisposable


		/// <summary>
		/// Creates the device and the reusable base screen, but device events are hooked only in
		/// MainForm_Load, so nothing reacts to the device before the form loads.
		/// </summary>
		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            //Initialize form size respect to user resolution
            workingArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            // Sizes the form from the primary screen's working area and centres the panel, keeping
            // 80 pixels below it. For a 1920 by 1040 area, the form is 1824 by 1029, and the panel
            // is 1641 wide at Left (1824 - 1641) / 2 = 91.
            Height = (int)(workingArea.Height * 0.99);
            Width = (int)(workingArea.Width * 0.95);
            panelControls.Height = Height - panelControls.Top - 80;
            panelControls.Width = (int)(Width * 0.9);
            panelControls.Left = (Width - panelControls.Width) / 2;

			formClosing = false;

			// Wired in code rather than the designer. Cancellation is enabled so that closing the
			// form can stop the retry loop.
			connectTask = new BackgroundWorker();
			connectTask.WorkerSupportsCancellation = true;
			connectTask.DoWork += ConnectTaskDoWork;
			
			device = new Device();

            // Parented to the panel now, so ShowScreen later finds Parent already set and does not
            // re-parent it.
            mainFormBaseScreen = new MainFormBaseScreen();
            mainFormBaseScreen.Parent = MainFormPanel;
            mainFormBaseScreen.Dock = DockStyle.Fill;
            mainFormBaseScreen.SetHeading(Strings.String_ConnectIQDevice);
            mainFormBaseScreen.SetHeadingDescription(string.Empty);
            mainFormBaseScreen.SetResultMessage(string.Empty);
            lastUpdateCheckDateTime = new DateTime();

            Text = string.Format(CultureInfo.InvariantCulture, Strings.MainForm_Title, Application.ProductName, Application.ProductVersion);
            softwareUpdateList = new ArrayList();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the designer-created manager, timer, tray icon and menu, which are
			// released only on an explicit Dispose call.
			if( disposing )
			{
				if(components != null)
                {
                    components.Dispose();
                }    
			}

            base.Dispose(disposing);
		}

		#endregion Constructor / Destructor / IDisposable

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.panelControls = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.getDeviceStatusTask = new System.ComponentModel.BackgroundWorker();
			this.timerInternetConnectivityCheck = new System.Windows.Forms.Timer(this.components);
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.panelControls)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Honeydew;
			resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			this.toolStripStatusLabel1.ForeColor = System.Drawing.Color.Black;
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Spring = true;
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.BackColor = System.Drawing.Color.Honeydew;
			resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Spring = true;
			// 
			// panelControls
			// 
			resources.ApplyResources(this.panelControls, "panelControls");
			this.panelControls.Name = "panelControls";
			this.panelControls.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			// 
			// getDeviceStatusTask
			// 
			this.getDeviceStatusTask.WorkerSupportsCancellation = true;
			this.getDeviceStatusTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.getDeviceStatusTask_DoWork);
			this.getDeviceStatusTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.getDeviceStatusTask_RunWorkerCompleted);
			// 
			// timerInternetConnectivityCheck
			// 
			this.timerInternetConnectivityCheck.Interval = 60000;
			this.timerInternetConnectivityCheck.Tick += new System.EventHandler(this.timerInternetConnectivityCheck_Tick);
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
			resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
			this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
			// 
			// contextMenuStrip1
			// 
			resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.BackColor = System.Drawing.Color.Honeydew;
			resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
			this.toolStripStatusLabel3.Image = Dorvodor.Companion.Gui.Properties.Resources.LED_Red;
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Spring = true;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = Dorvodor.Companion.Gui.Properties.Resources.Logo;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.GhostWhite;
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.panelControls);
			this.Controls.Add(this.pictureBox1);
			this.DoubleBuffered = true;
			this.Name = "MainForm";
			this.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.ProfessionalSystem;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StateActive.Back.Color1 = System.Drawing.Color.LightGray;
			this.StateActive.Back.Color2 = System.Drawing.Color.Gainsboro;
			this.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			this.StateActive.Border.Rounding = 7;
			this.StateActive.Border.Width = 3;
			this.StateActive.Header.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			this.StateCommon.Border.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
			this.StateCommon.Border.Rounding = 7;
			this.StateCommon.Border.Width = 3;
			this.StateInactive.Back.Color1 = System.Drawing.SystemColors.InactiveBorder;
			this.StateInactive.Back.Color2 = System.Drawing.SystemColors.InactiveCaption;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			((System.ComponentModel.ISupportInitialize)(this.panelControls)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Windows Form Designer generated code

		#region Public Properties
		/// <summary>
		/// Same object as the device field. It is created once in the constructor and kept across
		/// connections and disconnections.
		/// </summary>
		public Device iQDevice
		{
			get { return device; }
		}
	
		/// <summary>
		/// Screens are parented here, and ShowScreen docks each one to fill it.
		/// </summary>
		public KryptonPanel MainFormPanel
		{
			get { return this.panelControls; }
		}

		public string SystemBundlePath
		{
			get
			{
                // Folder for the connected product's system bundles, chosen by
                // device.SystemInformation.ProductId. This getter does not create the folder;
                // device_ServerConnected does that after a supported device connects.
                return Shell.GetFolderPath(SpecialFolder.SystemBundles, device.SystemInformation.ProductId);
			}
		}

		public string ApplicationPath
		{
			get
			{
                // Folder for installations of the connected product. Like SystemBundlePath, it is
                // created in device_ServerConnected rather than here.
                return Shell.GetFolderPath(SpecialFolder.Installations, device.SystemInformation.ProductId);
			}
		}

		public string OSUpdatePath
		{
			get
			{
                // Creates the OS update folder on first read, so callers can write into the
                // returned path directly.
                string downloadPath = Shell.GetFolderPath(SpecialFolder.IQOSUpdates, device.SystemInformation.ProductId);
                if ( !Directory.Exists(downloadPath))
                    Directory.CreateDirectory(downloadPath);
                return downloadPath;
			}
		}

        public string PatchPath
        {
            get
            {
                // Creates the patch folder on first read, in the same way as OSUpdatePath.
                string downloadPath = Shell.GetFolderPath(SpecialFolder.SystemBundlePatches, device.SystemInformation.ProductId);
                if (!Directory.Exists(downloadPath))
                    Directory.CreateDirectory(downloadPath);
                return downloadPath;
            }
        }
		#endregion Public Properties

	    /// <summary>
        /// This function gets the SW applciation/suite to be updated, based on application id, and major version
        /// </summary>
        /// <param name="appId"></param>
        /// <param name="major"></param>
        /// <param name="item"></param>
	    public bool GetUpdateItem(short appId, int major, out UpdateManifestItemInfo item)
	    {
            // Cleared first, so item is null whenever false is returned.
            item = null;
            foreach (UpdateManifestItemInfo manifestItem in softwareUpdateList)
            {
                if ((manifestItem.ApplicationID == appId) && (manifestItem.Major == major))
                {
                    // Returns the first entry of type AP or AS with this id and major, compared
                    // after upper-casing so lower-case types also match. Later entries with the
                    // same key are never reached.
                    if ((manifestItem.UpdateType.ToUpper().Equals("AP")) || (manifestItem.UpdateType.ToUpper().Equals("AS")))
                    {
                        item = manifestItem;
                        return true;
                    }
                }
            }

            return false;
	    }

        /// <summary>
        /// This function get list of update item for a given application Id
        /// </summary>
        /// <param name="appId"></param>
        /// <param name="itemList"></param>
	    public bool GetUpdateItemListByID(short appId, ArrayList itemList)
	    {
            // A null list gives false. Otherwise the caller's list is emptied and refilled, and
            // true is returned even when nothing matches.
            if (itemList == null)
                return false;

            itemList.Clear();

            foreach (UpdateManifestItemInfo manifestItem in softwareUpdateList)
            {
                if (manifestItem.ApplicationID == appId)
                {
                    // Unlike GetUpdateItem, every major version of the id is collected, in
                    // softwareUpdateList order.
                    if ((manifestItem.UpdateType.ToUpper().Equals("AP")) ||(manifestItem.UpdateType.ToUpper().Equals("AS")))
                    {
                        itemList.Add(manifestItem);
                    }
                }
            }

            return true;
	    }
        
        #region Gui Event Handlers

        /// <summary>
        /// Restores the main window
        /// </summary>
        private void RestoreMainWindow()
        {
            // Show comes before setting WindowState so that a hidden form reappears in the state
            // saved before minimizing.
            this.Show();
            this.WindowState = windowState;
        }
        
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
			// Closing is refused while any screen in the panel reports IsTaskRunning. The beep is
			// the only feedback, and formClosing stays false.
			foreach (Control c in panelControls.Controls)
			{
				BaseCompanionControl baseControl = c as BaseCompanionControl;
				if ((baseControl != null) && (baseControl.IsTaskRunning))
				{
                    e.Cancel = true;
                    SystemSounds.Beep.Play();
                    return;
				}
			}

			// The flag is set before DisconnectServer so that a disconnect handled during shutdown
			// cancels connectTask instead of restarting it.
			formClosing = true;
			device.DisconnectServer();

			base.OnFormClosing(e);
        }


        protected override void OnResize(EventArgs e)
        {
            // Skipped while minimized so the panel keeps its last usable size.
            if (this.WindowState != FormWindowState.Minimized)
            {
                panelControls.Height = Height - panelControls.Top - 80;
                panelControls.Width = (int)(Width * 0.9);
                panelControls.Left = (Width - panelControls.Width) / 2;
                this.Invalidate();
            }

            // base.OnResize raises the Resize event, so MainForm_Resize runs after the lines above
            // and overrides the panel's Left and Width and sets its Top.
            base.OnResize(e);
        }

        /// <summary>
        /// Remembers the window state before the window is minimized.
        /// </summary>
        /// <param name="m"></param>
        [
        SecurityPermission(
        SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.UnmanagedCode)
        ]
        protected override void WndProc(ref Message m)
        {
            // Standard Win32 values for the system-command message and its minimize command;
            // WParam carries the command.
            const int WM_SYSCOMMAND = 0x0112;
            const int SC_MINIMIZE = 0xf020;
            
            if (m.Msg == WM_SYSCOMMAND)
            {
                // WindowState is read before base.WndProc handles the minimize, so it still holds
                // Normal or Maximized.
                if (m.WParam.ToInt32() == SC_MINIMIZE)
                {
                    windowState = WindowState;
                }   
            }
            base.WndProc(ref m);
        }
        
        #endregion Gui Event Handlers 

        #region Validate, Load and update existing updates

		private void MainForm_Load(object sender, EventArgs e)
		{
            // Save initial window state
            windowState = this.WindowState;

			// Handlers are attached before device.Start so that any event raised during start-up
			// is handled.
			device.ServerConnected += device_ServerConnected;
			device.ServerDisconnected += device_ServerDisconnected;
            device.ServerDisconnecting += device_ServerDisconnecting;
            device.DeviceAttached += device_DeviceAttached;
			device.Start();

            ShowMainFormBaseConnectIQScreen();

            // Overrides the designer's 60000 ms interval so the status bar refreshes every second.
            // UpdateStatusBar returns at once while no device is connected.
            timerInternetConnectivityCheck.Interval = 1000;
            timerInternetConnectivityCheck.Enabled = true;
            toolStripStatusLabel3.Text = Strings.StatusBar_Disconnected;
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Keeps a fixed 60-pixel margin on each side and places the panel below the logo. For
            // a form 1824 wide, the panel becomes 1824 - 120 = 1704 wide.
            panelControls.Left = 60;
            panelControls.Width =  this.Width - panelControls.Left * 2;
            pictureBox1.Left = panelControls.Left;
            panelControls.Top = pictureBox1.Height + (pictureBox1.Top * 2);
        }
        private void timerInternetConnectivityCheck_Tick(object sender, EventArgs e)
        {
            UpdateStatusBar();
        }
        private void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {	
            // Restores only from minimized; double-clicking the tray icon while the window is
            // visible does nothing.
            if (this.WindowState == FormWindowState.Minimized)
                RestoreMainWindow();
		}

        #endregion Validate, Load and update existing updates

        #region Status Bar Update
		/// <summary>
		/// Shows the device serial number, registration status, owner and online state in the status bar.
		/// </summary>
        public void UpdateStatusBar()
        {
            string deviceStatus;
            string deviceUserId;

            // Returns before any thread switch when no device is connected, so timer ticks do
            // little then.
            if (!device.Connected)
            {
                return;
            }
            // Re-enters itself on the UI thread when called from a worker, such as
            // GetUpdatesforThisDevice after authentication.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(delegate ()
                {
                    UpdateStatusBar();
                })); 
                return;
            }
            // Shows the owner, or the not-available text when OwnerUserID is empty. The STOLEN and
            // unidentified branches below replace the owner text with a contact message.
            deviceUserId = string.Format(Strings.String_User, (device.OwnerUserID.Length == 0) ? Strings.String_NA : device.OwnerUserID);
            deviceStatus = Strings.StatusBar_IQSerialNumber + " " + device.SystemInformation.SerialNumber;
			// Maps the ProductStatus strings set by AuthenticateAndUpdateDeviceStatus to a suffix
			// on the serial number. An empty or unlisted status leaves only the serial-number
			// text.
			if (device.ProductStatus == "REGISTERED")
			{
			    deviceStatus += " ( " + Strings.String_Registered + " )";
			}
			else if (device.ProductStatus == "SHIPPED")
			{
                deviceStatus += " ( " + Strings.String_Unregistered + " )";
			}
			else if (device.ProductStatus == "STOLEN")
			{
                deviceStatus += " ( " + Strings.String_Stolen + " )";
                deviceUserId = " ( " + Strings.String_ContactCustomerService + " )";
			}
			else if ((device.ProductStatus == "UNKNOWN") || (device.ProductStatus == "NOT_AUTHENTICATED"))
			{
				deviceStatus += " ( " + Strings.String_UnidentifiedDevice + " )";
                deviceUserId = " ( " + Strings.String_ContactCustomerService + " )";
			}
            else if (device.ProductStatus == "SERVER_UNDER_MAINTAINENCE")
            {
                // Clears the maintenance status when it is displayed, so later refreshes show no
                // status suffix until authentication sets a new one.
                device.ProductStatus = string.Empty;
            }
            // Connectivity is checked on every call, which is every second while a device is
            // connected.
            if (!InternetConnection.isInternetConnected())
            {
                deviceUserId += " ( " + Strings.String_Offline + " )";
            }
            else
            {
                deviceUserId += " ( " + Strings.String_Online + " )";
            }
            toolStripStatusLabel1.Text=  deviceStatus;
            toolStripStatusLabel2.Text=  deviceUserId;
        }

        #endregion Status Bar Update
        
        #region Device Initializing and Updating

        /// <summary>
        /// Shows the given screen in the main panel.
        /// </summary>
        /// <param name="screen"></param>
        public void ShowScreen(BaseCompanionControl screen)
        {
            if(screen == null)
            {
                // A null screen throws before any thread switch.
                throw new ArgumentNullException("screen");
            }
            if (InvokeRequired)
            {
                // Invoke blocks the calling worker until the swap is done on the UI thread.
                Invoke(new MethodInvoker(delegate() { ShowScreen(screen); }));
                return;
            }
            // The previous screen is hidden and loses its tab stop. It is disposed only if it
            // allows that; otherwise it stays in the panel for reuse.
            if (currentScreen != null)
            {
                currentScreen.TabStop = false;
                currentScreen.Hide();
                if (currentScreen.CanWindowBeDisposed)
                {
                    currentScreen.Dispose();
                    currentScreen = null;
                }
            }

            panelControls.SuspendLayout();
            
            screen.Dock = DockStyle.Fill;
            screen.TabStop = true;
            // Screens that already have a parent, such as mainFormBaseScreen, are not re-parented.
            if(screen.Parent == null)
            {
                screen.Parent = MainFormPanel;
            }
            // The screen's hooks run in this order: Showing before it is visible, then Shown after
            // it is shown and focused.
            screen.Showing();
            screen.Show();
            screen.Focus();
            screen.Shown();
            
            panelControls.ResumeLayout();
             
            // Recorded last, so showing the current screen again first hides it and then shows it
            // once more.
            currentScreen = screen;
        }


        /// <summary>
        /// Predicate used to clear update lists
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public bool RemoveUpdateFromList(UpdateManifestItemInfo app)
        {
            // Always true, so RemoveAll with this predicate empties the list it is given.
            return true;
        }

        public string ExtractInstallCabFilenameFromURL(string url)
        {
            // Returns the text after the last / or \ in url. For "dir/sub\app.cab", the result is
            // "app.cab"; a url ending in a separator gives an empty string, as does null.
            char[] delimiters = new char[2];
            string[] subStr = null;
            string installFileName = string.Empty;

            if (url != null)
            {
                delimiters[0] = '\\';
                delimiters[1] = '/';
                subStr = url.Split(delimiters);
                if (subStr != null)
                {
                    installFileName = subStr[subStr.Length - 1];
                }
            }

            return installFileName;
        }

        public int GetRegisteredAppsforThisDevice()
        {
            IEnumerable<SoftwareApp> registeredAppList;
            int registeredAppCount = 0;
            
            // Returns 0 unless the device status is REGISTERED. In that case, the cached
            // registered-app list is emptied and replaced by the web service's list, and its count
            // is returned.
            if (device.ProductStatus.Equals("REGISTERED"))
            {
                // The current list is cast to List<SoftwareApp> and emptied in place through the
                // always-true RemoveRegisteredAppsFromList predicate.
                if ((device.iQUserRegisteredApps != null) && (((List<SoftwareApp>)device.iQUserRegisteredApps).Count > 0))
                {
                    List<SoftwareApp> registeredAppList2 = Program.MainForm.iQDevice.iQUserRegisteredApps as List<SoftwareApp>;
                    registeredAppList2.RemoveAll(RemoveRegisteredAppsFromList);
                }
            
                // The web call's return value is used as the count, and its out list replaces the
                // device's list.
                registeredAppCount = Program.IQWebClient.GetRegisteredApps(out registeredAppList);
                device.iQUserRegisteredApps = registeredAppList;
            }


            return registeredAppCount;
        }

        /// <summary>
        /// Gets the list of latest application/OS/system bundle updates
        /// </summary>
        public int GetUpdatesforThisDevice()
        {
            string strBusyStatusMsg;
            // Runs on getDeviceStatusTask. Earlier results are cleared so each pass starts from an
            // empty minimum-bundle requirement and empty trial and update lists.
            device.MinimumSystemBundleRequiredForUpdate = 0;

            device.iQAvailableTrialApps.RemoveAll(RemoveUpdateFromList);
            device.iQAvailableAppUpdates.RemoveAll(RemoveUpdateFromList);

            // Servers older than NewVersion first get their runtime files checked and updated. The
            // busy message names trial software or updates according to the current context.
            if (device.IsDeviceServerOld == true)
            {
                if (Program.updateStatusContext == UpdateContext.TRIAL_APPLICATION)
                {
                    strBusyStatusMsg = string.Format(CultureInfo.InvariantCulture, Strings.String_CheckDeviceMinimumReqmnt, Strings.String_TrialAppSoftware);
                }
                else
                {
                    strBusyStatusMsg = string.Format(CultureInfo.InvariantCulture, Strings.String_CheckDeviceMinimumReqmnt, Strings.String_Updates);
                }
                mainFormBaseScreen.SetBusyStatusMessage(strBusyStatusMsg);
                // Gives 0 updates if the device dropped before this step.
                if (!device.Connected)
                    return 0;

                device.CheckAndUpdateRuntimeFiles();

                //Start from scratch on each pass through
            }

            device.MinimumSystemBundleRequiredForUpdate = 0;

            // Rebuilt from the stored file before the web check, so stored items are still
            // evaluated when the manifest brings nothing new.
            softwareUpdateList.Clear();
            iQUpdateList.MakeupdatelistFromFile(softwareUpdateList);
             
            // Authentication runs here only if it has not succeeded on this connection. Its
            // outcome is read back through device.Authenticated and ProductStatus.
            if (device.Authenticated == false)
            {
                // Try to authenticate and update device status again
                AuthenticateAndUpdateDeviceStatus();

                // A cancel requested by device_ServerDisconnected ends the pass with 0.
                if (getDeviceStatusTask.CancellationPending)
                    return 0;

                UpdateStatusBar();
            }
            //Check for update on web only for valid user and authenticated product
            if ((device.Authenticated == true) && (device.Connected == true))
            {
                if (Program.updateStatusContext == UpdateContext.TRIAL_APPLICATION)
                {
                    mainFormBaseScreen.Heading = Strings.String_CheckNewTrialApplicationSoftware;
                    mainFormBaseScreen.SetBusyStatusMessage(Strings.String_CheckNewTrialApplicationSoftware);
                }
                else
                {
                    mainFormBaseScreen.Heading = Strings.ScreenController_CheckingUpdateMessage;
                    mainFormBaseScreen.SetBusyStatusMessage(Strings.ScreenController_CheckingUpdateMessage);
                }
                mainFormBaseScreen.BaseControlHeader.Values.Image = Dorvodor.Companion.Gui.Properties.Resources.free24;
                GetLatestUpdates();
            }
            // The merged list is written back only when it is non-empty.
            if (softwareUpdateList.Count > 0)
            {
                iQUpdateList.CreateUpdateFile(softwareUpdateList);
            }

            // Each item is sorted into device slots. The cancel flag is checked before every item,
            // so a disconnect stops evaluation between items.
            foreach (UpdateManifestItemInfo manifestItem in softwareUpdateList)
            {
                if (getDeviceStatusTask.CancellationPending)
                {
                    return 0;
                }
                CheckManifestItemForUpdate(manifestItem);
            }

            // update the overall updates status context
            return GetUpdateCount();
        } // End of GetUpdatesforThisDevice routine

        /// <summary>
        /// This function gets the latest updates at the servers
        /// </summary>
        private void GetLatestUpdates()
        {
            IEnumerable<UpdateManifestItemInfo> downloadedManifest;
            int error;
            // Requests manifest items since lastUpdateCheckDateTime. SUCCESS and
            // APPLICATION_NOT_UPDATED both move the last-check time to the server's clock and save
            // settings, but only SUCCESS with a non-null manifest merges items. Other errors leave
            // the time unchanged, so the next call asks for the same range.
            error = Program.IQWebClient.GetManifest(out downloadedManifest, lastUpdateCheckDateTime);
            if ((error == (int)IqwsErrorCode.SUCCESS) || (error == (int)IqwsErrorCode.APPLICATION_NOT_UPDATED))
            {
                Program.AppSettings.UpdateCheckedOnDate = Program.IQWebClient.GetServerTime();
                lastUpdateCheckDateTime = Program.AppSettings.UpdateCheckedOnDate;
                if ((error == (int)IqwsErrorCode.SUCCESS) && (downloadedManifest != null))
                {
                    foreach (UpdateManifestItemInfo manifestItem in downloadedManifest)
                    {
                        UpdateSwUpdateList(manifestItem);
                    }
                }
                Program.AppSettings.Save();
            }

        }

        private int GetUpdateCount()
        {
            // Counts app updates plus one each for a required OS update and a mandatory bundle
            // update. For example, 3 app updates with only the OS flag gives 4; trial apps and
            // patches are not counted.
            int updateCount = device.iQAvailableAppUpdates.Count;

            updateCount += device.IsOSUpdateRequired() ? 1 : 0;
            updateCount += device.IsSystemBundleMandatoryUpdateRequired() ? 1 : 0;
            return updateCount;
        }
        
        private void ConnectTaskDoWork(object sender, DoWorkEventArgs e)
		{
			// Retries once a second until the device connects, is detached or the task is
			// cancelled. A detach ends the loop, and device_DeviceAttached starts it again.
			while ((device.Attached) && (!device.Connected) && (!connectTask.CancellationPending))
            {
				device.ConnectServer();

				if (!device.Connected)
                {
					Thread.Sleep(1000);
                }
			}
		}

		private void device_ServerConnected(object sender, EventArgs e)
		{
            // Stays 0.0 if GetServerVersion fails for any other reason. That is below the minimum,
            // so the update-device message is shown then too.
            Version newDeviceServerVersion = new Version();
            bool bLaunchIQConnectedUseCase = true;

            StoreProductKeyOnDevice = false;
            // Reset on every connection so GetManifest is not given the time from an earlier
            // device's check.
            lastUpdateCheckDateTime = new DateTime(2008, 1, 1);
			if (!device.GetServerVersion(ref newDeviceServerVersion))
			{
                // A device still in its first boot gets the update-device message, and the handler
                // returns with the status bar still showing disconnected.
                if ((int)device.LastError == (int)PxReturnCode.PxWAIT_FIRST_BOOT)
                {
                    ShowMainFormBaseGenericMsgScreen(Strings.MainForm_Caption_UpdateDevice, Strings.MainForm_Message_UpdateDevice, false);
                    return;
                }
            }
            if (newDeviceServerVersion.CompareTo(MinimumRequiredServerVersion) < 0)
                {
                    ShowMainFormBaseGenericMsgScreen(Strings.MainForm_Caption_UpdateDevice, Strings.MainForm_Message_UpdateDevice, false);
                    return;
                }

            toolStripStatusLabel3.Text = Strings.StatusBar_Connected;
            toolStripStatusLabel3.Image = Dorvodor.Companion.Gui.Properties.Resources.LED_Green ;
            // Serial and owner labels stay hidden until the product check below passes.
            toolStripStatusLabel1.Visible = false;
            toolStripStatusLabel2.Visible = false;

            UpdateStatusBar();
            if (newDeviceServerVersion.CompareTo(NewVersion) < 0)
            {
                device.IsDeviceServerOld = true;
            }
            else
            {
                device.IsDeviceServerOld = false;
            }
            // Serial and product id are saved before GetSystemInformation refreshes them, so a
            // restart can be matched to the same device.
            int serialNumber = device.SystemInformation.SerialNumber;
            short productID = device.SystemInformation.ProductId;

            device.GetSystemInformation();
            // Check whether the device is compatible or not
            if (device.SystemInformation.ProductId != (short)SoftwareApplications.NAV_SW_PROD)
            {
                if ((device.SystemInformation.ProductId == (short)SoftwareApplications.NAV_12V_PROD) ||
                    (device.SystemInformation.ProductId == (short)SoftwareApplications.NAV_JPN_PROD))
                {   // Show the product that iQ is detected to be pocket iQ 12/24v
                    ShowMainFormBaseGenericMsgScreen(Strings.String_Caption_DeviceNotSupportedUpdateDevice, Strings.String_Update_PocketIQNotSupported, false);
                }
                else
                {   // Detected Device is not compatible
                    ShowMainFormBaseGenericMsgScreen(Strings.String_Caption_DeviceNotSupportedUpdateDevice, Strings.String_DeviceNotSupportedUpdateDevice, false);
                }
                return;
            }
            toolStripStatusLabel1.Visible = true;
            toolStripStatusLabel2.Visible = true;

            if (!Directory.Exists(SystemBundlePath))
                Directory.CreateDirectory(SystemBundlePath);

            if (!Directory.Exists(ApplicationPath))
                Directory.CreateDirectory(ApplicationPath);

            device.IQUserInfo = new UserInfo();
            // Get system bundle information
            mainFormBaseScreen.SetHeading(Strings.String_GettingDeviceInfo);
            mainFormBaseScreen.SetHeadingDescription(Strings.String_DoNotDisconnect);
            mainFormBaseScreen.SetBusyStatusMessage(Strings.String_GettingDeviceInfoMsg);
            // DoEvents lets the busy window paint before the blocking device reads that follow.
            mainFormBaseScreen.ShowBusyWindow();
            Application.DoEvents();

            device.GetSystemBundleInformation();
            device.GetPatchNumber();
            device.GetInstalledApplicationsEx(null);
            device.GetDeviceProductKey();
            
            // After a device restart, the connected use case is skipped only if the same product
            // and serial came back with trial apps still queued; IsRestarting is cleared either
            // way. A fresh connection instead resets the context to free updates.
            if (device.IsRestarting)
			{
                // Same device restarted with trial apps still to be installed
                if ((productID == device.SystemInformation.ProductId) && (serialNumber == device.SystemInformation.SerialNumber) && (device.iQSelectedTrialAppsToInstall.Count > 0))
                {
                    bLaunchIQConnectedUseCase = false;
				}
				device.IsRestarting = false;
			}
			else
			{
				Program.updateStatusContext = UpdateContext.FREE_UPDATES;
			}

			// On a normal connection, the registered list and queued trial apps are emptied, and
			// the login, owner and status are cleared so authentication starts over.
			if (bLaunchIQConnectedUseCase)
			{
                if (iQDevice.iQUserRegisteredApps != null)
                {
                    List<SoftwareApp> registeredAppList = Program.MainForm.iQDevice.iQUserRegisteredApps as List<SoftwareApp>;
                    registeredAppList.RemoveAll(RemoveRegisteredAppsFromList);
                }

                if (device.iQSelectedTrialAppsToInstall != null)
                {
                    device.iQSelectedTrialAppsToInstall.RemoveAll(RemoveUpdateFromList);
                }
				device.LoggedInUserID = string.Empty;
				device.Password = string.Empty;
				device.OwnerUserID = string.Empty;
				device.Authenticated = false;
				device.IsStolen = false;
				device.ProductStatus = string.Empty;
            }

            // User and version info are read only from servers at or above NewVersion.
            if (device.IsDeviceServerOld == false)
            {
                device.GetIQUserInfo();
                device.GetDeviceVersionInfo();
            }

            // The web client takes its device identity from the data just read, before any web
            // call in the status task.
            Program.IQWebClient.DeviceProductId = device.SystemInformation.ProductId;
            Program.IQWebClient.DeviceSerialNumber = device.SystemInformation.SerialNumber;
            Program.IQWebClient.ProductKey = device.SystemInformation.ProductKey;
            // Marshalled to the UI thread. Screens are told the device is connected and the window
            // is restored. Then either the status check starts, or after a matching restart the
            // software update status screen resumes.
            Invoke(new MethodInvoker(delegate()
            {
                toolStripStatusLabel1.Text = (Strings.StatusBar_IQSerialNumber + device.SystemInformation.SerialNumber);

                // Enable all controls
                foreach (Control control in panelControls.Controls)
                {
                    BaseCompanionControl baseControl = control as BaseCompanionControl;
                    if (baseControl != null)
                    {
                        baseControl.DeviceConnected();
                    }
                }

                RestoreMainWindow();

				if (bLaunchIQConnectedUseCase)
				{
					InitiateIQConnectedUseCase();
				}
				else
				{
                    BaseCompanionControl screen = ControlScreenFactory.CreateScreenControl(ScreenID.SCREEN_APPLICATION_SOFTWARE_UPDATE_STATUS, null);
                    ShowScreen(screen);
				}
            }));
        }

        private void device_ServerDisconnected(object sender, EventArgs e)
		{
            // Nothing is done while Program.LaunchSetup is set.
            if (Program.LaunchSetup)
                return;

			// The status task is cancelled, and this handler waits in 50 ms steps until it stops,
			// so no update pass continues against a disconnected device.
			if (getDeviceStatusTask.IsBusy)
			{
				getDeviceStatusTask.CancelAsync();
				while (getDeviceStatusTask.IsBusy)
                {
					Thread.Sleep(50);
                }
			}
            device.InstalledApps.Clear();
            device.ProductKey = null;
            Program.RegisterWizardStatus = ActiveWizards.WizardNone;
			// Credentials and status survive a restart so the reconnect can resume. Otherwise they
			// are cleared and the update context is reset.
			if (!device.IsRestarting)
			{
				device.LoggedInUserID = string.Empty;
				device.Password = string.Empty;
				device.OwnerUserID = string.Empty;
				device.Authenticated = false;
				device.IsStolen = false;
				device.ProductStatus = string.Empty;
				Program.updateStatusContext = UpdateContext.CONTEXT_NONE;
            }

            Invoke(new MethodInvoker(delegate()
            {
                toolStripStatusLabel1.Text = "";
                toolStripStatusLabel2.Text = "";
                toolStripStatusLabel3.Text = Strings.StatusBar_Disconnected;
                toolStripStatusLabel3.Image = Dorvodor.Companion.Gui.Properties.Resources.LED_Red;

				// While closing, a running retry loop is cancelled. Otherwise, a new loop is
				// started if none is running.
				if (formClosing)
				{
					if (connectTask.IsBusy)
                    {
						connectTask.CancelAsync();
                    }

				}
				else if (!connectTask.IsBusy)
				{
					connectTask.RunWorkerAsync();
                }
				
				// Disable all controls
                foreach (Control control in panelControls.Controls)
                {
                    BaseCompanionControl baseControl = control as BaseCompanionControl;
                    if (baseControl != null)
                    {
                        baseControl.DeviceDisconnected();
                    }
                }
                // A shown screen is hidden, disposed when it allows that, and replaced by the
                // connect prompt.
                if (currentScreen != null)
                {
                    currentScreen.Hide();
                    if (currentScreen.CanWindowBeDisposed)
                    {
                        currentScreen.Dispose();
                        currentScreen = null;
                    }
                    ShowMainFormBaseConnectIQScreen();
                }
            }));

            device.InstalledApps.RemoveAll(delegate(ApplicationInformationEx ap)
            {
                return true;
            });
            
            
        }

		private void device_ServerDisconnecting(object sender, EventArgs e)
		{
			// Disable all controls
			foreach (Control control in panelControls.Controls)
			{
				BaseCompanionControl baseControl = control as BaseCompanionControl;
				if (baseControl != null)
				{
					baseControl.DeviceDisconnecting();
				}
			}
		}

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
			Close();
        }

		private void device_DeviceAttached(object sender, EventArgs e)
		{
            
            // Attaching starts the retry loop only if it is not already running.
            if (!connectTask.IsBusy)
            {
                connectTask.RunWorkerAsync();
            }
		}

        private void ShowMainFormBaseGenericMsgScreen(string caption, string msg, bool bShowAction)
        {
            // Shows a fixed information screen with the given caption and message. bShowAction is
            // passed to ShowResult, and the connect instructions are hidden.
            mainFormBaseScreen.ScreenId = ScreenID.SCREEN_MAINFORM_BASE;
            mainFormBaseScreen.SetHeadingDescription(string.Empty);
            mainFormBaseScreen.SetHeading(caption);
            mainFormBaseScreen.SetResultMessage(msg);
            mainFormBaseScreen.ShowResult(bShowAction);
            mainFormBaseScreen.BaseControlHeader.Values.Image = Dorvodor.Companion.Gui.Properties.Resources.Information24;
            mainFormBaseScreen.ShowConnectInfo = false;
            ShowScreen(mainFormBaseScreen);
        }

        private void ShowMainFormBaseConnectIQScreen()
        {
            toolStripStatusLabel1.Text = "";
            toolStripStatusLabel2.Text = "";

            mainFormBaseScreen.ScreenId = ScreenID.SCREEN_MAINFORM_BASE;
            mainFormBaseScreen.SetHeadingDescription(string.Empty);
            mainFormBaseScreen.SetHeading(Strings.String_ConnectIQDevice);
            mainFormBaseScreen.BaseControlHeader.Values.Image = Dorvodor.Companion.Gui.Properties.Resources.Information24;
            // During a device restart, a busy wait message replaces the connect instructions.
            if (device.IsRestarting)
            {
                mainFormBaseScreen.ShowConnectInfo = false;
                mainFormBaseScreen.SetBusyStatusMessage(Strings.String_WaitingIQToConnect);
                mainFormBaseScreen.ShowBusyWindow();
            }
            else
            {
                mainFormBaseScreen.ShowConnectInfo = true;
                mainFormBaseScreen.ShowResult(false);
                mainFormBaseScreen.ShowConnectInfo = true;
            }
            ShowScreen(mainFormBaseScreen);
        }
        
        //Remove apps from list if registered
        private static bool RemoveRegisteredAppsFromList(SoftwareApp app)
        {
            // Always true, so RemoveAll with it empties the registered-app list.
            return (true);
        }
        private static bool FindAppsFromList(List<UpdateManifestItemInfo> app)
        {
            return (true);
        }
        
        #endregion Device Initializing and Updating
        /// <summary>
        /// Checks a manifest item for an available update
        /// </summary>
        /// <param name="manifestItem"></param>
        private void CheckManifestItemForUpdate(UpdateManifestItemInfo manifestItem)
        {
            // Matches UpdateType exactly as stored: CA, SB, OS and PT get their own handling, and
            // any other type is treated as an application or suite. SB and OS items are copied
            // into the device, so when several are present the last one in the list wins.
            switch (manifestItem.UpdateType)
            {
                case "CA":
                    CheckForCompanionUpdate(manifestItem);
                    break;
                case "SB":
					device.SystemBundleUpdateInfo = new UpdateManifestItemInfo(manifestItem);
                    break;
                case "OS":
					device.OSUpdateInfo = new UpdateManifestItemInfo(manifestItem);
                    break;
                case "PT":
                    CheckForPatchUpdate(manifestItem);
                    break;
                default:
                    CheckForApplicationOrSuiteUpdate(manifestItem);
                    break;
            }
        }

        private void CheckForCompanionUpdate(UpdateManifestItemInfo manifestItem)
        {
            Version currentCompVer = Program.CompanionVersion;
            Version serverCompVer = new Version(manifestItem.Major, manifestItem.Minor, manifestItem.Build, manifestItem.Revision);

            // Installers for the other bitness are ignored by URL text: a 64-bit process skips
            // setup_x86, and a 32-bit process skips setup_x64.
            if(Environment.Is64BitProcess)
            {
                if(manifestItem.InstallFileURL.ToLower().Contains("setup_x86") == true)
                {
                    return;
                }
            }
            else
            {
                if (manifestItem.InstallFileURL.ToLower().Contains("setup_x64") == true)
                {
                    return;
                }
            }

			Program.IQCompanionOutofDate = false;
			if (serverCompVer > currentCompVer)
			{                             
				device.CompanionAppUpdateInfo = new UpdateManifestItemInfo(manifestItem);
				Program.IQCompanionOutofDate = true;
			}            
		} // End of CheckForCompanionUpdate
        private void CheckForPatchUpdate(UpdateManifestItemInfo manifestItem)
        {
            // Check if the device requires 
            // 1. reflash with latest system bundle before updating the iQ with the new patch update
            int minSystemBundle = manifestItem.MinSystemBundleNo;
            // Raises the required bundle to the item's minimum only when that minimum is above the
            // device's bundle, keeping the highest. A device at bundle 5 with minimums 7 then 6
            // ends at 7; the last PT item becomes the patch info.
            if ((device.SystemBundleInfo.BundleNumber < minSystemBundle) && (device.MinimumSystemBundleRequiredForUpdate < minSystemBundle))
            {
                device.MinimumSystemBundleRequiredForUpdate = minSystemBundle;
            }
            
            device.SystemBundlePatchUpdateInfo = new UpdateManifestItemInfo(manifestItem);
        }
        private void CheckForApplicationOrSuiteUpdate(UpdateManifestItemInfo manifestItem)
        {
            // Check if the device requires 
            // iQ reflash with latest system bundle before iQ updates of the application/suite updates
            int minSystemBundle = manifestItem.MinSystemBundleNo;
            // Same highest-minimum rule as for patches, applied before deciding whether the item
            // is an update or a trial.
            if ((device.SystemBundleInfo.BundleNumber < minSystemBundle) && (device.MinimumSystemBundleRequiredForUpdate < minSystemBundle))
            {
                device.MinimumSystemBundleRequiredForUpdate = minSystemBundle;
            }

            bool bInstalledapp = false;
            bool bAppVerChanged = false;
            foreach (ApplicationInformationEx installedApp in device.InstalledApps)
            {
                if (installedApp.ApplicationId == manifestItem.ApplicationID)
                {
                    // True when the server has a higher minor, or the same minor with a higher
                    // revision. Installed 2.3 rev 4 against 2.3 rev 5 gives true; against 2.2 rev
                    // 9 it gives false.
                    bAppVerChanged = ((manifestItem.Minor > installedApp.Minor) || ((manifestItem.Minor == installedApp.Minor) && (manifestItem.Revision > installedApp.Revision)));
                    // Check if the version is greater than the current installed app
                    //
                    if (installedApp.Major > manifestItem.Major)
                    {
                        // This could not happen
                        return;
                    }
                    else if( installedApp.Major == manifestItem.Major)
                    {
                        // found same major version of the app
                        // if server has update then it will be an update
                        bInstalledapp = true;
                        // For the same major, the item is offered as an update when it is newer
                        // and either rental-activated or within the evaluation usage count.
                        // Otherwise the scan stops with bInstalledapp set, and installed lower
                        // majors are skipped.
                        if (bAppVerChanged && ((installedApp.RegistrationStatus == RegistrationStatus.RegistrationStatusRentalActivated) || (installedApp.UsageCount <= installedApp.MaximumEvaluationCount)))
                        {
				            ((List<UpdateManifestItemInfo>)device.iQAvailableAppUpdates).Add(manifestItem);
                            return;
                        }
                        break;
                    }
                    // just continue to look for the next higher major versions in the installed app array
                }
            } // End of for loop - checking installed app information

            // This is to search in the iQ registered app list before adding anything to the trial app list
            bool isAppUpdate = false;
            if (device.iQUserRegisteredApps != null)
            {
                foreach (SoftwareApp swApp in device.iQUserRegisteredApps)
                {
                    if (swApp.ApplicationId == manifestItem.ApplicationID)
                    {
                        // If an offered update for this app already has a higher major than the
                        // registered one, this item is neither added here nor treated as an
                        // update.
                        UpdateManifestItemInfo manifestInfo = ((List<UpdateManifestItemInfo>)device.iQAvailableAppUpdates).Find(item => 
                        {
                            if( (item.ApplicationID == manifestItem.ApplicationID) && (item.Major > swApp.ApplicationMajorVersion))
                            {
                                return true;
                            }
                            return false; 
                        });

                        if(manifestInfo == null)
                        {
                            // For the registered major, updates of this app with a lower major are
                            // dropped. The item is then added unless that major is installed with
                            // no newer minor or revision.
                            if (swApp.ApplicationMajorVersion == manifestItem.Major)
                            {
                                ((List<UpdateManifestItemInfo>)device.iQAvailableAppUpdates).RemoveAll(
                            delegate(UpdateManifestItemInfo item)
                            {
                                if ((item.ApplicationID == manifestItem.ApplicationID) && (item.Major < swApp.ApplicationMajorVersion))
                                {
                                    return true;
                                }
                                return false;
                            });
                            
                            isAppUpdate = true;
                            if ((bInstalledapp == true) && (bAppVerChanged == false))
                            {
                                return;
                            }
                            ((List<UpdateManifestItemInfo>)device.iQAvailableAppUpdates).Add(manifestItem);
                            return;
                            }
                        }
                        
                    }    
                }
            }
            
            // Check in the product registration data if the same name
			// if the serial number is different then it could be pirated apps
            // if previously activated trial apps then it could be renewed too
            if ((bInstalledapp == false) && (isAppUpdate == false))
            {
                RegistrationStatus regStatus = 0;
                short activationCount = 0;
                bool bFoundApp = false;

                // Newer servers list the item only when the device reports activations or a
                // perpetual activation for that id and major. Older servers list every such item.
                if (!device.IsDeviceServerOld)
                {
                    if (device.GetApplicationInstallStatus(manifestItem.ApplicationID, (byte)manifestItem.Major, out regStatus, out activationCount))
                    {
                        if ((activationCount > 0) || (regStatus == RegistrationStatus.RegistrationStatusPerpetuallyActivated))
                        {
                            bFoundApp = true;
                        }
                    }
                }
                else
                {
                    bFoundApp = true;
                }
                if (bFoundApp == true)
                {
                    ((List<UpdateManifestItemInfo>)device.iQAvailableTrialApps).Add(manifestItem);    
                }
            }
        }
        private void UpdateSwUpdateList(UpdateManifestItemInfo updateManifestItem)
        {
            // Merges one downloaded item into softwareUpdateList, replacing a matching entry in
            // place or appending a copy. Companion items are keyed by process bitness, bundles by
            // major, patches by minimum bundle, and all other types by application id and major.
            switch (updateManifestItem.UpdateType.ToUpper())
            {
                case "CA":
                    // need to check the installation and install appropriate file
                    if (Environment.Is64BitProcess)
                    {
                        Update64BitCompanionItem(updateManifestItem);
                    }
                    else
                    {
                        Update32BitCompanionItem(updateManifestItem);
                    }
                    break;
                case "SB" :
                    UpdateSystemBundleItem(updateManifestItem);
                    break;
                case "PT":
                    UpdateSystemPatchItem(updateManifestItem);
                    break;
                default:
                    UpdateApplicationItem(updateManifestItem);
                    break;
            }
        }
 
        private void Update64BitCompanionItem(UpdateManifestItemInfo updateManifestItem)
        {
            // Check the file to download
            if (!updateManifestItem.InstallFileURL.ToLower().Contains("setup_x64"))
            { // file to install could be 32bit - skip the file
                return;
            }
            for (int i = 0; i < softwareUpdateList.Count; i++)
            {
                UpdateManifestItemInfo manifestItem = (UpdateManifestItemInfo)softwareUpdateList[i];
                if (manifestItem.UpdateType.ToUpper().Equals("CA"))
                {
                    if (manifestItem.InstallFileURL.ToLower().Contains("setup_x64"))
                    {
                        softwareUpdateList[i] = new UpdateManifestItemInfo(updateManifestItem);
                        return;
                    }
                }
            }
            softwareUpdateList.Add(new UpdateManifestItemInfo(updateManifestItem));
        }

        private void Update32BitCompanionItem(UpdateManifestItemInfo updateManifestItem)
        {
            // Keeps only x86 installers and replaces the first stored CA entry whose URL is also
            // x86.
            if (!updateManifestItem.InstallFileURL.ToLower().Contains("setup_x86"))
            { // file to install could be 64 bit in this case - skip the file
                return;
            }
            for (int i = 0; i < softwareUpdateList.Count; i++)
            {
                UpdateManifestItemInfo manifestItem = (UpdateManifestItemInfo)softwareUpdateList[i];
                if (manifestItem.UpdateType.ToUpper().Equals("CA"))
                {
                    if (manifestItem.InstallFileURL.ToLower().Contains("setup_x86"))
                    {
                        softwareUpdateList[i] = new UpdateManifestItemInfo(updateManifestItem);
                        return;
                    }
                }
            }
            softwareUpdateList.Add(new UpdateManifestItemInfo(updateManifestItem));
        }
 
        private void UpdateSystemBundleItem(UpdateManifestItemInfo updateManifestItem)
        {
            // Update the item if found in the existing list
            for (int i = 0; i < softwareUpdateList.Count; i++)
            {
                UpdateManifestItemInfo manifestItem = (UpdateManifestItemInfo)softwareUpdateList[i];
                if (manifestItem.UpdateType.ToUpper() == "SB")
                {
                    // One SB entry per major version; a newer download for the same major replaces
                    // it.
                    if (manifestItem.Major == updateManifestItem.Major)
                    {
                        softwareUpdateList[i] = new UpdateManifestItemInfo(updateManifestItem);
                        return;
                    }
                }
            }
            softwareUpdateList.Add(new UpdateManifestItemInfo(updateManifestItem));
        }

        private void UpdateSystemPatchItem(UpdateManifestItemInfo updateManifestItem)
        {
            // Patches are kept only if built for the device's current bundle. A patch with minimum
            // bundle 6 is dropped on a device at bundle 5 or 7.
            if (updateManifestItem.MinSystemBundleNo != device.SystemBundleInfo.BundleNumber)
            {
                return;
            }
            for (int i = 0; i < softwareUpdateList.Count; i++)
            {
                UpdateManifestItemInfo manifestItem = (UpdateManifestItemInfo)softwareUpdateList[i];
                if (manifestItem.UpdateType.ToUpper() == "PT")
                {
                    if (manifestItem.MinSystemBundleNo == updateManifestItem.MinSystemBundleNo)
                    {
                        softwareUpdateList[i] = new UpdateManifestItemInfo(updateManifestItem);
                        return;
                    }
                }
            }
            softwareUpdateList.Add(new UpdateManifestItemInfo(updateManifestItem));
        }

        // Check if the application exists update the application update item else add a new item
        private void UpdateApplicationItem(UpdateManifestItemInfo updateManifestItem)
        {
            for (int i = 0; i < softwareUpdateList.Count; i++)
            {
                UpdateManifestItemInfo manifestItem = (UpdateManifestItemInfo)softwareUpdateList[i];
                // Matches any stored entry with the same id and major regardless of type, so OS,
                // AP and AS items share this key.
                if (manifestItem.ApplicationID == updateManifestItem.ApplicationID)
                {
                    if (manifestItem.Major == updateManifestItem.Major)
                    {
                        softwareUpdateList[i] = new UpdateManifestItemInfo(updateManifestItem);
                        return;
                    }
                }
            }
            softwareUpdateList.Add(new UpdateManifestItemInfo(updateManifestItem));
        }

        /// <summary>
        /// Authenticates the device status.
        /// </summary>
        private int AuthenticateAndUpdateDeviceStatus()
        {
            // Clears status and owner and shows the lock heading. It returns 1 at once if the
            // device is disconnected.
            int err = 0;
            device.ProductStatus = string.Empty;
            device.OwnerUserID = string.Empty;
            mainFormBaseScreen.SetBusyStatusMessage(Strings.String_AuthenticateIQ);
            mainFormBaseScreen.Heading = Strings.String_AuthenticateIQ;
            mainFormBaseScreen.BaseControlHeader.Values.Image = Dorvodor.Companion.Gui.Properties.Resources.Lock;
            
            if (!device.Connected)
            {
                return 1;
            }

            int deviceStatus;
            string whereIsNow;
            // On success, the status and owner string decide ProductStatus. On failure, the error
            // code is mapped below; the return is that code, or 1 for stolen and unknown states.
            err = Program.IQWebClient.GetDeviceStatus(out deviceStatus, out whereIsNow);
            if ( device.Connected && err == 0)
            {
                // The owner string is compared, ignoring case, with a fixed account name. A match
                // marks the device STOLEN and unauthenticated.
                if ( string.Compare(whereIsNow, "Stolen Pro-Link iQ Account",true) != 0)
                {

                    device.Authenticated = true;

                    if (Dorvodor.Iqws.DeviceStatus.IsRegistered(deviceStatus))
                    {
                        UserInfo iqUserInfo;
                        // User info is stored only when GetUser returns 0, but the owner id is set
                        // either way, with null stored as empty.
                        if (Program.IQWebClient.GetUser(whereIsNow, out iqUserInfo) == 0)
                            Program.MainForm.iQDevice.IQUserInfo = iqUserInfo;
                        device.OwnerUserID = whereIsNow ?? string.Empty;
                        device.ProductStatus = "REGISTERED";
                        
                        // Get the registered apps in case of iQ registered
                        if (device.Connected == true)
                        {
                            GetRegisteredAppsforThisDevice();
                        }

                        if (device.Connected == true)
                        {
                            Program.MainForm.iQDevice.PerformPendingSoftwareActivation();
                        }
                    }
                    else if (Dorvodor.Iqws.DeviceStatus.IsShipped(deviceStatus))
                    {
                        device.ProductStatus = "SHIPPED";
                    }
                    else
                    {
                        device.ProductStatus = "UNKNOWN";
                        err = 1;
                    }
                }
                else
                {
                    device.ProductStatus = "STOLEN";
                    device.Authenticated = false;
                    err = 1;
                }
            }
            else
            {
                device.Authenticated = false;
                // Failures are mapped to the status strings that UpdateStatusBar and the
                // completion handler read; any unlisted code gives UNKNOWN.
                if ( err == (int)IqwsErrorCode.INVALID_OR_UNREGISTERED_PRODUCT_KEY )
                {
                    device.ProductStatus = "NOT_AUTHENTICATED";
                }
                else if (err == (int)IqwsErrorCode.NETWORK_NOT_AVAILABLE)
                {
                    device.ProductStatus = "SERVER_UNDER_MAINTAINENCE";
                }
                else
                {
                    device.ProductStatus = "UNKNOWN";
                }
            }
            return err;
        }

        /// <summary>
        /// This is for after product registration complete
        /// </summary>
        public void InitiateIQConnectedUseCase()
        {
            mainFormBaseScreen.ShowConnectInfo = false;
            // Without a product key, the key entry screen is shown and the status task is not
            // started.
            if (Program.MainForm.iQDevice.SystemInformation.ProductKey == null)
            {
                mainFormBaseScreen.ShowDeviceProductKeyEntryScreen();
                return;
            }
            mainFormBaseScreen.BaseControlHeader.Values.Image = Dorvodor.Companion.Gui.Properties.Resources.free24;

            // RunWorkerAsync throws if the task is still running, so this must not be called
            // during a check.
            getDeviceStatusTask.RunWorkerAsync(); 
        }

        private void getDeviceStatusTask_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a worker thread, where ShowScreen marshals itself. e.Result carries an int
            // or an IqwsErrorCode for the completion handler.
            BaseCompanionControl screen;
			int updateAvailableCount = 0;
            try
            {
                mainFormBaseScreen.SetHeading(Strings.String_GettingUpdate);
                mainFormBaseScreen.SetBusyStatusMessage(Strings.ScreenController_CheckingUpdateMessage);
                mainFormBaseScreen.ShowBusyWindow();

                updateAvailableCount = GetUpdatesforThisDevice();

                // Set before the cancel check, so a cancelled run still has a result.
                e.Result = 0;

                if (getDeviceStatusTask.CancellationPending)
                {
                    return;
                }

				// When a newer companion exists, its update screen is shown and this worker blocks
				// in WaitForUserInput. The base busy screen is then restored.
				if (Program.IQCompanionOutofDate)
				{
					screen = ControlScreenFactory.CreateScreenControl(ScreenID.SCREEN_UPDATE_IQCOMPANION, null);
                    ShowScreen(screen);
                    Program.WaitForUserInput();
                    
                    ShowScreen(mainFormBaseScreen);
                    mainFormBaseScreen.ShowBusyWindow();
				}
                // Check if the device is registered
                if (device.ProductStatus == "REGISTERED")
                {
                    Program.RegisterWizardStatus = ActiveWizards.IQUpdateWizard;
                    if (updateAvailableCount > 0)
                    {
                        screen = ControlScreenFactory.CreateScreenControl(ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE, null);
                    }
                    else
                    {
                        screen = ControlScreenFactory.CreateScreenControl(ScreenID.SCREEN_APPLICATION_UPTODATE, null);
                    }
                    ShowScreen(screen);
                }
                else if (device.ProductStatus == "SHIPPED")
                {
                    Program.RegisterWizardStatus = ActiveWizards.IQRegisterWizard_Auto;
                    screen = ControlScreenFactory.CreateScreenControl(ScreenID.SCREEN_REGISTER_IQ_QUESTION, null);
                    Program.MainForm.ShowScreen(screen);
                }
                else if (device.ProductStatus == "NOT_AUTHENTICATED")
                {
                    e.Result = IqwsErrorCode.INVALID_OR_UNREGISTERED_PRODUCT_KEY;
                }
                else
                {
                    e.Result = 1;
                }
            }
            catch (System.ServiceModel.EndpointNotFoundException)
            {
                // Network and certificate exceptions become specific codes. Any other exception
                // becomes 1 with a generic failure message.
                e.Result = IqwsErrorCode.NETWORK_NOT_AVAILABLE;
            }
            catch (System.ServiceModel.Security.SecurityNegotiationException ex)
            {
                e.Result = IqwsErrorCode.CERTIFICATE_ERROR;
                mainFormBaseScreen.SetResultMessage(ex.Message);
            }
			catch (Exception)
			{
                e.Result = 1;
                mainFormBaseScreen.SetResultMessage(Strings.ScreenController_GetDeviceStatusFailed);
			}
        }

        private void getDeviceStatusTask_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Hides the busy window and stops there if a disconnect cancelled the task. e.Result
            // is cast to IqwsErrorCode, so the ints 0 and 1 set by DoWork go through the same
            // switch.
            mainFormBaseScreen.HideBusyWindow();
            if (getDeviceStatusTask.CancellationPending)
                return;
            switch ((IqwsErrorCode)e.Result)
            {
                case IqwsErrorCode.SUCCESS:
                    {
                        // Writes the product key once, only on servers at NewVersion or later, and
                        // clears the flag first.
                        if (!(Program.MainForm.iQDevice.IsDeviceServerOld) && StoreProductKeyOnDevice)
                        {
                            StoreProductKeyOnDevice = false;
                            // set the product id to the device
                            Program.MainForm.iQDevice.SetProductKey(device.ProductKey);
                        }  
                        break;
                    }
                case IqwsErrorCode.INVALID_OR_UNREGISTERED_PRODUCT_KEY:
                    {
                        // Authentication failure shows a red flag and a retry hint.
                        mainFormBaseScreen.ScreenId = ScreenID.SCREEN_RESULT_AUTHENTICATION_FAILURE;
                        mainFormBaseScreen.SetHeading(Strings.ScreenController_AuthenticationFailed);
                        mainFormBaseScreen.SetResultMessage(Strings.ScreenController_AuthenticationFailedMessage + System.Environment.NewLine + System.Environment.NewLine + Strings.String_RetryAuthenticate);
                        mainFormBaseScreen.BaseControlHeader.Values.Image = Dorvodor.Companion.Gui.Properties.Resources.Flag1_Red;
                        mainFormBaseScreen.ShowResult(true);
                        break;
                    }
                case IqwsErrorCode.CERTIFICATE_ERROR:
                    {
                        mainFormBaseScreen.ScreenId = ScreenID.SCREEN_RESULT_FAILURE;
                        mainFormBaseScreen.SetHeading(Strings.String_Certificate_Error_Caption);
                        mainFormBaseScreen.ShowResult(true);
                        break;
                    }
                case IqwsErrorCode.NETWORK_NOT_AVAILABLE:
                    {
                        mainFormBaseScreen.ScreenId = ScreenID.SCREEN_RESULT_FAILURE;
                        mainFormBaseScreen.SetHeading(Strings.String_Server_Down_Caption);
                        mainFormBaseScreen.SetResultMessage(Strings.String_Server_Down);
                        mainFormBaseScreen.ShowResult(true);
                        break;
                    }
                default:
                    {
                        mainFormBaseScreen.ScreenId = ScreenID.SCREEN_RESULT_FAILURE;
                        // A stolen device gets its own heading and instructions. Other failures
                        // get the generic text.
                        if (device.ProductStatus == "STOLEN")
                        {
                            mainFormBaseScreen.SetHeading(Strings.String_IQStolenCaption);
                            mainFormBaseScreen.SetResultMessage(Strings.String_IQStolenInstruction);
                        }
                        else
                        {
                            mainFormBaseScreen.SetHeading(Strings.ScreenController_GetDeviceStatusFailed);
                            mainFormBaseScreen.SetResultMessage(Strings.ScreenController_GetDeviceStatusFailed + System.Environment.NewLine + System.Environment.NewLine + Strings.ScreenController_InternetConnectedMsg + ".");
                            // For UNKNOWN status, the longer message just set is replaced by the
                            // short failure text.
                            if (device.ProductStatus == "UNKNOWN")
                            {
                                mainFormBaseScreen.SetResultMessage(Strings.ScreenController_GetDeviceStatusFailed);
                            }
                        }
                        mainFormBaseScreen.ShowResult(true);
                        break;
                    }
            }
        }
    }
}
