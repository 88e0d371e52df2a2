using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Dorvodor.Companion.Controls;
using Dorvodor.Companion.Gui;
using Dorvodor.Iqws;
using Xunit;

namespace Companion.Tests
{
    /// <summary>
    /// The web service stand-in without its companion update: the test host has no entry assembly,
    /// which Program.CompanionVersion reads.
    /// </summary>
    public sealed class CompanionIqwsFixture : IqwsFixture
    {
        public CompanionIqwsFixture()
            : base(state => Regex.Replace(state, "<Item [^>]*Type=\"CA\"[^>]*/>", string.Empty))
        {
        }
    }

    /// <summary>
    /// The companion as Program.Main joins it, against the web service stand-in, with a sample
    /// unit plugged in after the main window shows.
    /// </summary>
    [Collection("iQ unit")]
    public partial class CompanionTests : IClassFixture<CompanionIqwsFixture>, IDisposable
    {
        private readonly CompanionIqwsFixture iqws;
        private readonly string unitFolder = Path.Combine(Path.GetTempPath(), "companion-unit-" + Guid.NewGuid().ToString("N"));
        private MainForm mainForm;

        public CompanionTests(CompanionIqwsFixture iqws)
        {
            this.iqws = iqws;
            Directory.CreateDirectory(unitFolder);
            // The update list an earlier run saved would come back with it.
            File.Delete(Path.Combine(Shell.GetFolderPath(SpecialFolder.IQSystemUpdates, 1), "iQUpdates.xml"));
        }

        public void Dispose()
        {
            if (mainForm != null)
            {
                // Unplugged first, so the disconnect is handled while the window still exists.
                File.Delete(Path.Combine(unitFolder, "unit.txt"));
                WaitFor(() => !mainForm.iQDevice.Connected);
                mainForm.Dispose();
            }
            Directory.Delete(unitFolder, true);
        }

        [Theory]
        [InlineData("shipped", ScreenID.SCREEN_REGISTER_IQ_QUESTION)]
        [InlineData("rejected", ScreenID.SCREEN_RESULT_AUTHENTICATION_FAILURE)]
        [InlineData("keyless", ScreenID.SCREEN_STATUS_DEVICE_PRODUCT_KEY_ENTRY)]
        public void PluggingInAUnitShowsWhatItsAuthenticationFound(string sample, ScreenID expected)
        {
            PlugIn(sample);

            WaitForScreen(expected);
        }

        [Fact]
        public void TheUpdateCheckOfTheRegisteredUnitFindsItsUpdates()
        {
            PlugIn("registered");

            WaitForScreen(ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE);
            Assert.Equal("REGISTERED jsmith", mainForm.iQDevice.ProductStatus + " " + mainForm.iQDevice.OwnerUserID);
            Assert.Equal("1001 3.2", string.Join(",", mainForm.iQDevice.iQAvailableAppUpdates.Select(u => u.ApplicationID + " " + u.Major + "." + u.Minor)));
            Assert.Equal("1100", string.Join(",", mainForm.iQDevice.iQAvailableTrialApps.Select(u => u.ApplicationID)));
            Assert.True(mainForm.iQDevice.IsOSUpdateRequired());
            Assert.True(mainForm.iQDevice.IsSystemBundleMandatoryUpdateRequired());
            Assert.True(File.Exists(Path.Combine(Shell.GetFolderPath(SpecialFolder.IQSystemUpdates, 1), "iQUpdates.xml")));
        }

        [Fact]
        public void TheKeyTypedForAKeylessUnitAuthenticatesItAndUnpluggingReturnsToTheConnectScreen()
        {
            PlugIn("keyless");
            BaseCompanionControl keyEntry = WaitForScreen(ScreenID.SCREEN_STATUS_DEVICE_PRODUCT_KEY_ENTRY);
            Find<ProductKeyEntryControl>(keyEntry).ProductKey = "N3V6B9C2X5Z8L";
            keyEntry.btnYes.PerformClick();

            WaitForScreen(ScreenID.SCREEN_REGISTER_IQ_QUESTION);
            WaitFor(() => File.ReadAllLines(Path.Combine(unitFolder, "unit.txt")).Contains("ProductKey=N3V6B9C2X5Z8L"));

            File.Delete(Path.Combine(unitFolder, "unit.txt"));
            MainFormBaseScreen connect = (MainFormBaseScreen)WaitForScreen(ScreenID.SCREEN_MAINFORM_BASE);
            Assert.True(connect.ShowConnectInfo);
        }

        /// <summary>
        /// The saved update list reads back a description and an address with an ampersand as
        /// they were written.
        /// </summary>
        [Fact]
        public void TheSavedUpdateListReadsBackWhatItWrote()
        {
            PlugIn("registered");
            WaitForScreen(ScreenID.SCREEN_APPLICATION_SOFTWARE_OUT_OF_DATE);
            IqWebConnection.UpdateManifestItemInfo item = new IqWebConnection.UpdateManifestItemInfo { ProductID = 1, UpdateType = "AP", ApplicationID = 1100, Major = 1,
                Description = "Brake & Clutch Service", InstallFileURL = "http://127.0.0.1/files/get?name=trial1100_1_0.cab&part=1" };
            System.Collections.ArrayList read = new System.Collections.ArrayList();

            iQUpdateList.CreateUpdateFile(new System.Collections.ArrayList { item });
            iQUpdateList.MakeupdatelistFromFile(read);

            IqWebConnection.UpdateManifestItemInfo readItem = (IqWebConnection.UpdateManifestItemInfo)read[0];
            Assert.Equal(item.Description + " " + item.InstallFileURL, readItem.Description + " " + readItem.InstallFileURL);
        }

        /// <summary>
        /// Yes on a cancel prompt leads by the wizard that is running.
        /// </summary>
        [Theory]
        [InlineData(ScreenID.SCREEN_CANCEL_REGISTER_IQ, ActiveWizards.IQRegisterWizard_Manual, ScreenID.SCREEN_MAIN_SCREEN_PAGE2)]
        [InlineData(ScreenID.SCREEN_CANCEL_REGISTER_IQ, ActiveWizards.IQRegisterAppWizard, ScreenID.SCREEN_MAIN_SCREEN_PAGE1)]
        [InlineData(ScreenID.SCREEN_CANCEL_REGISTER_IQ, ActiveWizards.IQRegisterWizard_Auto, ScreenID.SCREEN_APPLICATION_UPTODATE)]
        [InlineData(ScreenID.SCREEN_CANCEL_LOGIN, ActiveWizards.WizardNone, ScreenID.SCREEN_MAIN_SCREEN_PAGE2)]
        [InlineData(ScreenID.SCREEN_CANCEL_LOGIN, ActiveWizards.IQRegisterAppWizard, ScreenID.SCREEN_MAIN_SCREEN_PAGE1)]
        [InlineData(ScreenID.SCREEN_CANCEL_APPLICATION_SOFTWARE_REGISTRATION, ActiveWizards.WizardNone, ScreenID.SCREEN_MAIN_SCREEN_PAGE1)]
        [InlineData(ScreenID.SCREEN_CANCEL_UPDATE, ActiveWizards.IQUpdateWizard, ScreenID.SCREEN_MAIN_SCREEN_PAGE1)]
        public void CancelPromptsLeadByTheRunningWizard(ScreenID cancelScreen, ActiveWizards wizard, ScreenID expected)
        {
            StartCompanion();
            Program.RegisterWizardStatus = wizard;

            BaseCompanionControl next = Program.ScreenController.GetNextScreenToShow(new UserClickedEventArgs(ButtonType.BUTTON_TYPE_YES, cancelScreen));

            Assert.Equal(expected, next.ScreenId);
        }

        /// <summary>
        /// What Program.Main sets up before Application.Run, with the web client pointed at the
        /// stand-in; the main window is shown, with the message loop's synchronization context.
        /// Mono's context posts through one control, made on the thread of the process's first
        /// control, which may be another test's thread, where nothing runs what is posted: it gets
        /// a control of this thread, as the program's message loop has it on the main thread.
        /// </summary>
        private void StartCompanion()
        {
            Control poster = new Control();
            poster.CreateControl();
            typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, poster);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Environment.SetEnvironmentVariable("IQ_UNIT", unitFolder);
            Program.IQWebClient = new IqWebConnection(iqws.Service.ServiceAddress);
            SetProgramField("baseCompanionButtonHandler", new BaseCompanionControlButtonHandlers());
            Program.ScreenController = new MainScreenController();
            Program.RegisterWizardStatus = ActiveWizards.WizardNone;
            ManualResetEvent userResponse = new ManualResetEvent(false);
            SetProgramField("iqCompanionUpdateEvent", userResponse);
            SetProgramField("waitEventTasks", new List<WaitHandle> { userResponse });
            mainForm = new MainForm();
            SetProgramField("mainForm", mainForm);
            mainForm.Show();
        }

        private void PlugIn(string sample)
        {
            StartCompanion();
            DeviceTests.CopySample(sample, unitFolder);
        }

        private static void SetProgramField(string name, object value)
        {
            typeof(Program).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);
        }

        /// <summary>
        /// Runs the message loop until the screen shown has the id.
        /// </summary>
        private BaseCompanionControl WaitForScreen(ScreenID id)
        {
            BaseCompanionControl shown = null;
            WaitFor(() =>
            {
                shown = mainForm.MainFormPanel.Controls.OfType<BaseCompanionControl>().FirstOrDefault(c => c.Visible);
                return shown != null && shown.ScreenId == id;
            }, () => shown == null ? "no screen" : shown.ScreenId + " " + shown.Heading);
            return shown;
        }

        private static void WaitFor(Func<bool> condition, Func<string> state = null)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out at " + (state == null ? string.Empty : state()));
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static T Find<T>(Control parent) where T : Control
        {
            return parent.Controls.OfType<T>().Concat(parent.Controls.Cast<Control>().Select(Find<T>)).FirstOrDefault(c => c != null);
        }
    }
}
