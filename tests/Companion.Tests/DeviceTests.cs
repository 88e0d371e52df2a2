/*
 * Exercises the device layer against a simulated unit whose files are copied from a repository
 * sample folder into a temporary folder, which IQ_UNIT points the device at. Tests either connect
 * at once through ConnectedDevice, or use WatchedDevice to start watching and read the attach,
 * connect and disconnect notifications in order. Those notifications pass through a blocking queue
 * that the event handlers fill. Sample cab files are built once per run by a shell script and
 * shared through a lazy field. Because an environment variable is process-wide, the collection
 * attribute keeps these tests from running alongside others that set it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Dorvodor.Companion.iQDevice;
using iQUnit;
using Xunit;
using static Dorvodor.Iqws.IqWebConnection;
using Device = Dorvodor.Companion.iQDevice.iQDevice;

namespace Companion.Tests
{
    /// <summary>
    /// The device layer on a copy of a sample unit (stubs/iQUnit/samples) in a temporary folder
    /// that IQ_UNIT names. Tests that set IQ_UNIT belong to this collection.
    /// </summary>
    [Collection("iQ unit")]
    public partial class DeviceTests : IDisposable
    {
        /// <summary>
        /// Folder on the unit where the tests put setup.dll and temp.cab before asking the device
        /// to read or install them. The trailing backslash lets file names be appended directly.
        /// </summary>
        private const string InstallFolder = @"\Hard Disk\Dorvodor\Installation Files\";
        /// <summary>
        /// Built on first use, so the script runs at most once per test run however many tests need
        /// cabs.
        /// </summary>
        private static readonly Lazy<string> Cabs = new Lazy<string>(MakeCabs);
        /// <summary>
        /// A fresh folder per test instance, removed in Dispose.
        /// </summary>
        private readonly string unitFolder = Path.Combine(Path.GetTempPath(), "iqunit-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Filled by the handlers in WatchedDevice, which may run on another thread, and drained in
        /// arrival order by NextEvent.
        /// </summary>
        private readonly BlockingCollection<string> events = new BlockingCollection<string>();

        public void Dispose()
        {
            // A test that fails before copying a sample leaves no folder, so its existence is
            // checked first.
            if (Directory.Exists(unitFolder))
            {
                Directory.Delete(unitFolder, true);
            }
        }

        [Fact]
        public void AttachConnectAndUnplugRaiseTheEventsInOrder()
        {
            Device device = WatchedDevice();
            Assert.False(device.Attached);

            // The unit appears only when its files are copied in after Start. That raises the
            // attach event, whose handler then connects.
            CopySample("shipped", unitFolder);
            Assert.Equal("attached", NextEvent());
            Assert.Equal("connected restarting=False", NextEvent());

            // Deleting the unit's data file acts as an unplug. The disconnecting event still sees
            // Connected true and the disconnected event sees false.
            File.Delete(Path.Combine(unitFolder, Unit.DataFileName));
            Assert.Equal("disconnecting connected=True", NextEvent());
            Assert.Equal("disconnected connected=False", NextEvent());
            // Once unplugged, queries fail and report NotConnected.
            Assert.False(device.GetSystemInformation());
            Assert.Equal(DeviceErrorCode.NotConnected, device.LastError);
        }

        [Theory]
        [InlineData("registered", 100002, "R5T8W2N6Y4H7J", "jsmith")]
        [InlineData("keyless", 100004, null, "")]
        public void ReadsSystemBundleAndOwnerInformation(string sample, int serial, string productKey, string owner)
        {
            Device device = ConnectedDevice(sample);
            // Filled through the ref argument by GetServerVersion.
            Version serverVersion = new Version();

            // Chained with && so the calls run in this order and stop at the first one that fails.
            Assert.True(device.GetServerVersion(ref serverVersion) && device.GetSystemInformation() && device.GetSystemBundleInformation()
                && device.GetPatchNumber() && device.GetDeviceProductKey() && device.GetIQUserInfo() && device.GetDeviceVersionInfo());
            Assert.Equal(new Version(2, 1, 0, 5), serverVersion);
            Assert.Equal(1, device.SystemInformation.ProductId);
            Assert.Equal(serial, device.SystemInformation.SerialNumber);
            Assert.Equal(productKey, device.SystemInformation.ProductKey);
            Assert.Equal(5, device.SystemInformation.SystemBundle);
            // Bundle number, patch and version joined with spaces, so one comparison covers all
            // three.
            Assert.Equal("5 1 5.0.0.0", device.SystemBundleInfo.BundleNumber + " " + device.SystemBundleInfo.Patch + " " + device.SystemBundleInfo.Version);
            Assert.Equal("5.0.1", device.OSVersion);
            Assert.Equal(owner, device.OwnerUserID);
        }

        [Fact]
        public void CountsEvaluationExpiredAndRegisteredApps()
        {
            Device device = ConnectedDevice("registered");

            Assert.True(device.GetInstalledApplicationsEx(null));
            // The registered sample holds one application in each state: evaluation, expired and
            // registered.
            Assert.Equal(new[] { 1, 1, 1 }, new[] { device.EvalAppsCount, device.ExpiredAppsCount, device.InstalledRegisteredAppsCount });
        }

        [Theory]
        [InlineData((short)1100, RegistrationStatus.InstallEnabled, 10)]
        [InlineData((short)1003, RegistrationStatus.NotPurchased, 0)]
        public void ReportsTheInstallStatusOfAnApplication(short applicationId, RegistrationStatus status, int evaluationsLeft)
        {
            Device device = ConnectedDevice("registered");

            // Status and evaluations left come back through out parameters, while the return value
            // only says whether the query succeeded.
            Assert.True(device.GetApplicationInstallStatus(applicationId, 1, out RegistrationStatus actualStatus, out short actualLeft));
            Assert.Equal(status, actualStatus);
            Assert.Equal(evaluationsLeft, actualLeft);
        }

        [Fact]
        public void InstallingAnApplicationCabAddsItToInstalledApps()
        {
            Device device = ConnectedDevice("registered");
            string cab = Path.Combine(Cabs.Value, "trial1200_1_0.cab");
            StringBuilder provider = new StringBuilder(256), application = new StringBuilder(256), setupDll = new StringBuilder(1024);
            // The native helper reads the cab and fills the three buffers, each passed with its
            // capacity. setupDll receives a local path that the next step copies to the unit.
            Assert.Equal(NativeMethods.CompanionHelperError.Success, NativeMethods.GetCabFileInfo(1, cab, provider, provider.Capacity,
                application, application.Capacity, setupDll, setupDll.Capacity));
            CabType cabType = CabType.Unknown;
            byte major = 0, minor = 0, build = 0, revision = 0, patch = 0;
            int minimumBundle = 0, bundle = 0, applicationId = 0;

            // setup.dll goes to the unit first so the device can read the cab's type, version,
            // required bundle and application id from it.
            Assert.True(device.CopyFileToDevice(setupDll.ToString(), InstallFolder + "setup.dll", true));
            Assert.True(device.ExtractSetupDllInfoExByFileName(InstallFolder + "setup.dll", ref cabType, ref major, ref minor, ref build,
                ref revision, ref patch, ref minimumBundle, ref bundle, ref applicationId));
            // Type, id, major.minor and minimum bundle joined into one string for a single
            // comparison.
            Assert.Equal("VehicleApplication 1200 1.0 5", cabType + " " + applicationId + " " + major + "." + minor + " " + minimumBundle);
            Assert.True(device.CopyFileToDevice(cab, InstallFolder + "temp.cab", true));
            Assert.True(device.InstallCabFileByFileName(InstallFolder + "temp.cab", DeviceCommand.InstallVA));
            Assert.True(device.GetInstalledApplicationsEx(null));

            ApplicationInformationEx installed = device.InstalledApps.Single(app => app.ApplicationId == 1200);
            Assert.Equal("Tire Pressure 1.0.0.0 NotPurchased 0/10", installed.Description + " " + installed.GetVersion() + " "
                + installed.RegistrationStatus + " " + installed.UsageCount + "/" + installed.MaximumEvaluationCount);
            // The new trial joins the one evaluation already in the sample, making two.
            Assert.Equal(2, device.EvalAppsCount);
        }

        [Fact]
        public void AnApplicationNeedingANewerBundleIsNotInstalled()
        {
            Device device = ConnectedDevice("registered");

            Assert.True(device.CopyFileToDevice(Path.Combine(Cabs.Value, "toonew1300_1_0.cab"), InstallFolder + "temp.cab", true));
            // This cab requires a newer bundle than the sample has, so the unit refuses it,
            // LastError is Refused and application 1300 never appears.
            Assert.False(device.InstallCabFileByFileName(InstallFolder + "temp.cab", DeviceCommand.InstallVA));
            Assert.Equal(DeviceErrorCode.Refused, device.LastError);
            Assert.True(device.GetInstalledApplicationsEx(null));
            Assert.DoesNotContain(device.InstalledApps, app => app.ApplicationId == 1300);
        }

        [Fact]
        public void BundleCabRestartsTheUnitWhichReconnectsWithIsRestarting()
        {
            // Files are copied before Start here, so the device finds the unit already present and
            // still raises attached and then connected.
            CopySample("registered", unitFolder);
            Device device = WatchedDevice();
            Assert.Equal("attached", NextEvent());
            Assert.Equal("connected restarting=False", NextEvent());

            Assert.True(device.CopyFileToDevice(Path.Combine(Cabs.Value, "bundle6.cab"), InstallFolder + "temp.cab", true));
            Assert.True(device.InstallCabFileByFileName(InstallFolder + "temp.cab", DeviceCommand.InstallVA));
            // A restart after the bundle install produces a full disconnect, attach and connect.
            // On the reconnect IsRestarting is true.
            Assert.True(device.RestartDeviceAndLaunchAdmin());
            Assert.Equal("disconnecting connected=True", NextEvent());
            Assert.Equal("disconnected connected=False", NextEvent());
            Assert.Equal("attached", NextEvent());
            Assert.Equal("connected restarting=True", NextEvent());

            // After the restart the unit reports bundle 6 with patch 0.
            Assert.True(device.GetSystemBundleInformation() && device.GetPatchNumber());
            Assert.Equal("6 0 6.0.0.0", device.SystemBundleInfo.BundleNumber + " " + device.SystemBundleInfo.Patch + " " + device.SystemBundleInfo.Version);
        }

        [Fact]
        public void CopiesFilesBothWaysAndListsReports()
        {
            Device device = ConnectedDevice("registered");
            string local = Path.Combine(unitFolder, "copy.txt");
            List<FileTransferredEventArgs> progress = new List<FileTransferredEventArgs>();
            // Collects every progress report, so the last one can be checked for completion and
            // byte count.
            device.FileTransferred += (sender, e) => progress.Add(e);

            Assert.True(device.GetReportFileCount(out int count));
            Assert.Equal(2, count);
            Assert.True(device.GetReportFileName(0, out string first));
            Assert.True(device.GetReportFileName(1, out string second));
            Assert.Equal("Report_20261102_0915.txt Report_20261103_1440.txt", first + " " + second);
            // Index 2 is past the two reports, so the lookup fails.
            Assert.False(device.GetReportFileName(2, out string none));

            string source = Path.Combine(@"\Hard Disk\Dorvodor\xVDS\Reports", first);
            Assert.True(device.CopyFileFromDevice(local, source, true));
            Assert.True(device.DeleteFile(source));
            Assert.True(device.GetReportFileCount(out count));
            Assert.Equal(1, count);
            Assert.StartsWith("Vehicle report", File.ReadAllText(local));

            // Copying back with overwrite true restores the deleted report. The second copy, with
            // overwrite false, must fail because the file now exists.
            Assert.True(device.CopyFileToDevice(local, source, true));
            Assert.True(progress.Last().TransferComplete && progress.Last().TotalBytesTransferred == new FileInfo(local).Length);
            Assert.False(device.CopyFileToDevice(local, source, false));
            Assert.True(device.GetReportFileCount(out count));
            Assert.Equal(2, count);
        }

        /// <summary>
        /// Each row is checked against the registered sample, which has OS 5.0.1, bundle 5 and
        /// patch 1. OS 5.1.2 is required and 5.0.1 is not. Bundle 6 is required only when
        /// mandatory. Patch 2 with minimum bundle 5 is required, patch 1 is not, and patch 2 with
        /// minimum bundle 4 is not either.
        /// </summary>
        [Theory]
        [InlineData("OS", 5, 1, 2, false, 0, true)]
        [InlineData("OS", 5, 0, 1, false, 0, false)]
        [InlineData("SB", 6, 0, 0, true, 0, true)]
        [InlineData("SB", 6, 0, 0, false, 0, false)]
        [InlineData("PT", 2, 0, 0, false, 5, true)]
        [InlineData("PT", 1, 0, 0, false, 5, false)]
        [InlineData("PT", 2, 0, 0, false, 4, false)]
        public void DecidesWhichUpdatesAreRequired(string type, int major, int minor, int build, bool mandatory, int minimumBundle, bool required)
        {
            Device device = ConnectedDevice("registered");
            Assert.True(device.GetSystemBundleInformation() && device.GetPatchNumber() && device.GetDeviceVersionInfo());
            UpdateManifestItemInfo item = new UpdateManifestItemInfo
            {
                UpdateType = type, Major = major, Minor = minor, Build = build, MandatoryUpdate = mandatory, MinSystemBundleNo = minimumBundle
            };
            // The same item fills all three slots, so whichever check runs below finds it in its
            // own slot.
            device.OSUpdateInfo = device.SystemBundleUpdateInfo = device.SystemBundlePatchUpdateInfo = item;

            bool actual = type == "OS" ? device.IsOSUpdateRequired()
                : type == "SB" ? device.IsSystemBundleMandatoryUpdateRequired() : device.IsSystemBundlePatchUpdateRequired();
            Assert.Equal(required, actual);
        }

        /// <summary>
        /// The same cab matches application 1001 version 3.2 only when the item asks for minor 2. A
        /// file that is not a cab fails in either case.
        /// </summary>
        [Theory]
        [InlineData("app1001_3_2.cab", 2, true)]
        [InlineData("app1001_3_2.cab", 1, false)]
        [InlineData("notacab.cab", 2, false)]
        public void ValidatesADownloadedCabAgainstItsUpdateItem(string file, int minor, bool valid)
        {
            // This device is never connected, so the check works from the local cab file and the
            // item alone.
            Device device = new Device();
            UpdateManifestItemInfo item = new UpdateManifestItemInfo { UpdateType = "AP", ApplicationID = 1001, Major = 3, Minor = minor };

            Assert.Equal(valid, device.ValidateDownloadedCabFile(item, Path.Combine(Cabs.Value, file)));
        }

        [Fact]
        public void AnActivationCodeIsRefusedAndTheEvaluationStays()
        {
            Device device = ConnectedDevice("registered");
            Assert.True(device.GetSystemInformation() && device.GetInstalledApplicationsEx(null));
            // Replaces the user's registered list with one activated entry for application 1002,
            // which the sample has installed as an evaluation.
            device.iQUserRegisteredApps = new List<SoftwareApp>
            {
                new SoftwareApp { ApplicationId = 1002, ApplicationMajorVersion = 2, ActivationCode = "7K2M-9P4X1-B3CQ", ProductKeyStatus = "ACTIVATED" }
            };

            // The unit refuses the code, so LastError is Refused and the app keeps its evaluation
            // status at 3 of 10 uses.
            device.PerformPendingSoftwareActivation();

            Assert.Equal(DeviceErrorCode.Refused, device.LastError);
            Assert.True(device.GetInstalledApplicationsEx(null));
            ApplicationInformationEx app = device.InstalledApps.Single(a => a.ApplicationId == 1002);
            Assert.Equal("NotPurchased 3/10", app.RegistrationStatus + " " + app.UsageCount + "/" + app.MaximumEvaluationCount);
        }

        private Device ConnectedDevice(string sample)
        {
            CopySample(sample, unitFolder);
            // Points the device at this test's unit before the device is created.
            Environment.SetEnvironmentVariable("IQ_UNIT", unitFolder);
            Device device = new Device();
            Assert.True(device.ConnectServer());
            return device;
        }

        /// <summary>
        /// A device that records its events and connects when the unit appears, as MainForm does.
        /// </summary>
        private Device WatchedDevice()
        {
            Environment.SetEnvironmentVariable("IQ_UNIT", unitFolder);
            Device device = new Device();
            // Connecting from the attach handler means every attach is followed by a connect,
            // including the one after a restart.
            device.DeviceAttached += (sender, e) =>
            {
                events.Add("attached");
                device.ConnectServer();
            };
            // Each handler records the state at the moment its event fires, and the tests compare
            // these records as text.
            device.ServerConnected += (sender, e) => events.Add("connected restarting=" + device.IsRestarting);
            device.ServerDisconnecting += (sender, e) => events.Add("disconnecting connected=" + device.Connected);
            device.ServerDisconnected += (sender, e) => events.Add("disconnected connected=" + device.Connected);
            device.Start();
            return device;
        }

        private string NextEvent()
        {
            string next;
            // Waits up to five seconds, then returns a marker instead of throwing, so a missing
            // event fails as an unequal string.
            return events.TryTake(out next, 5000) ? next : "(no event)";
        }

        /// <summary>
        /// Copies every file under the sample, keeps relative paths and overwrites existing files.
        /// It is internal static so other classes can reuse it.
        /// </summary>
        internal static void CopySample(string sample, string unitFolder)
        {
            string from = Path.Combine(RepositoryRoot(), "stubs", "iQUnit", "samples", sample);
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Swaps the sample root for the unit folder. Substring keeps the leading separator
                // of the relative part.
                string to = unitFolder + file.Substring(from.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(file, to, true);
            }
        }

        private static string RepositoryRoot()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs parent folders from the test binaries until one holds the solution file.
            while (!File.Exists(Path.Combine(folder, "Companion.slnx")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            return folder;
        }

        private static string MakeCabs()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-cabs");
            // The paths are quoted for the shell so spaces in them survive, and the script writes
            // the cabs into sample-cabs in the output folder.
            using (Process process = Process.Start("sh", "\"" + Path.Combine(RepositoryRoot(), "stubs", "samples", "make-cabs.sh") + "\" \"" + folder + "\""))
            {
                process.WaitForExit();
                // A failing script throws here, and Lazy keeps that exception, so every later test
                // that uses Cabs fails as well.
                Assert.Equal(0, process.ExitCode);
            }
            return folder;
        }
    }
}
