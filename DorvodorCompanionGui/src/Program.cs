using System;
using System.Resources;
using System.Collections.Generic;

using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Dorvodor.Iqws;

namespace Dorvodor.Companion.Gui
{
    /// <summary>
    /// Application entry point and shared state: the web client, screen controller, wizard status
    /// and the event that pauses discovery until the user responds.
    /// </summary>
    static class Program
    {
        public static UpdateContext updateStatusContext = UpdateContext.FREE_UPDATES;
        private static bool iqCompanionOutofDate = false;
        
        /// <summary>
        /// This was used in assisted expander replacement
        /// we currently still support this command but not sure its a priority to have
        /// when assited software updating is still not done yet.
        /// </summary>
        public static bool LaunchSetup = false;
        
        /// <summary>
        /// Declare the mutex for single instance
        /// </summary>
        private static Mutex instanceMutex = null;

        /// <summary>
        /// Declare the main form for the application.
        /// </summary>
        private static MainForm mainForm = null;

        private static BaseCompanionControlButtonHandlers baseCompanionButtonHandler = null;

        private static MainScreenController mainScreenController = null;

        private static IqWebConnection webConnection = null;

        private static InternetConnectionState internetState = InternetConnectionState.INTERNET_CONNECTION_OFFLINE;

        private static ActiveWizards startupWizardRunStatus = ActiveWizards.WizardNone;

        private static ManualResetEvent iqCompanionUpdateEvent = null;

        private static List<WaitHandle> waitEventTasks = null;

        /// <summary>
        /// This is used to block the main discovery thread in the apps.
        /// It chooses to wait on the list of event handles because if one
        /// process completes it will release, so we need to do this in such a
        /// way that all events must completely have been met
        /// </summary>
        public static void WaitForUserInput()
        { 
            // Reset comes before the wait, so a Set left over from an earlier dialog does not
            // release this wait at once.
            WaitHandle[] waitTasks = waitEventTasks.ToArray();
            iqCompanionUpdateEvent.Reset();
            // WaitAll returns only when every handle in the list is signalled. With more than one
            // handle it is not supported on an STA thread, so this is called from the discovery
            // thread and not from the UI thread.
            WaitHandle.WaitAll(waitTasks);
        }

        /// <summary>
        /// Modeless dialog close event set...This is used by the auto closing
        /// control to release the event waitHandle and allow discovery to
        /// continue
        /// </summary>
        public static void SetUserResponseEvent()
        {
            // A ManualResetEvent stays signalled until the next Reset in WaitForUserInput.
            iqCompanionUpdateEvent.Set();
        }

        /// <summary>
        /// gets the version number for the companion application.
        /// </summary>
        public static Version CompanionVersion
        {
            get
            {
                return Assembly.GetEntryAssembly().GetName().Version;
            }
        }


        public static bool IQCompanionOutofDate 
        { 
            get 
            {
                return iqCompanionOutofDate;
            }
            set
            {
                iqCompanionOutofDate = value;
            }
        }

        /// <summary>
        /// Gets the strongly typed Settings class.
        /// </summary>
        public static Properties.Settings AppSettings
        {
            get
            {
                return Properties.Settings.Default;
            }
        }

        /// <summary>
        /// Gets the main form for the application.
        /// </summary>
        public static MainForm MainForm
        {
            get
            {
                return mainForm;
            }
        }

        public static BaseCompanionControlButtonHandlers baseControlButtonHandler
        {
            get
            {
                return baseCompanionButtonHandler;
            }
        }

        public static MainScreenController ScreenController
        {
            get
            {
                return mainScreenController;
            }
            set
            {
                mainScreenController = value;
            }
        }

        public static ActiveWizards RegisterWizardStatus
        {
            get
            {
                return startupWizardRunStatus;
            }

            set
            {
                startupWizardRunStatus = value;
            }
        }

        public static InternetConnectionState InternetConnectionStateFlag
        {
            get
            {
                // Each read queries the system again. A value set through the setter is replaced
                // by that query, or by offline when the call returns false.
                if (!InternetConnection.InternetGetConnectedState(ref internetState, 0))
                {
                    internetState = InternetConnectionState.INTERNET_CONNECTION_OFFLINE;
                }
                return internetState;
            }
            set
            {
                internetState = value;
            }
        }

        public static IqWebConnection IQWebClient
        {
            get
            {
                return webConnection;
            }
            set
            {
                webConnection = value;
            }
        }

        public static string wsEndPointAddress
        {
            get
            {
                string path = "https://updates.example/iqws/service.svc";

                // A non-empty webServicePath setting overrides the built-in endpoint.
                if (Properties.Settings.Default.webServicePath.Length != 0)
                {
                    return Properties.Settings.Default.webServicePath;
                }
                else
                    return path;
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool isNewInstance = false;

            // The mutex is created already owned and is kept in a static field, so its name stays
            // claimed for as long as this process runs. Only the first process gets isNewInstance
            // true.
            instanceMutex = new Mutex(true, "IQCompanion", out isNewInstance);
            //This will check whether there is any previous instance of Application
            if (isNewInstance)
            {
                string cultureName = Properties.Settings.Default.Language; 
                // For "en-US" the thread cultures are left as they are. For any other name, the
                // cultures must be set here, before any form is created, so that localized
                // resources load in that language.
                if (String.Compare(cultureName,"en-US",StringComparison.OrdinalIgnoreCase) != 0)
                {
                    try
                    {
                        Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureName);
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
                    }
                    catch (ArgumentException)
                    {
                        // Do nothing if the culture file doesn't exist.
                    }
                }

                // Both calls must come before any window is created;
                // SetCompatibleTextRenderingDefault throws after that.
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // The endpoint is read once, so a changed webServicePath takes effect only after a
                // restart.
                webConnection = new IqWebConnection(wsEndPointAddress);

                // initialize the button event handlers
                baseCompanionButtonHandler = new BaseCompanionControlButtonHandlers();

                mainScreenController = new MainScreenController();

                startupWizardRunStatus = ActiveWizards.WizardNone;

                // Created unsignalled, and created before MainForm, because WaitForUserInput and
                // SetUserResponseEvent dereference it.
                iqCompanionUpdateEvent = new ManualResetEvent(false);

                waitEventTasks = new List<WaitHandle>();
                waitEventTasks.Add(iqCompanionUpdateEvent);

                mainForm = new MainForm();
                Application.Run(mainForm);
            }
            else
            {
                //This will show message and close the second instance of Application
                string message = String.Format(CultureInfo.CurrentCulture, Strings.Program_Message_SingleInstance, Application.ProductName);
                // The second instance shows this message and returns from Main without starting a
                // form.
                MessageBox.Show(message, Strings.Error, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 

            }
        }
    }
}
