using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Dorvodor.Iqws;
using iQUnit;
using static Dorvodor.Iqws.IqWebConnection;

namespace Dorvodor.Companion.iQDevice
{
    /// <summary>
    /// The iQ as the companion sees it: the state of the session with it, the update lists worked
    /// out for it, and every operation on it. Start() watches for the iQ: DeviceAttached when it
    /// appears; ConnectServer raises ServerConnected; ServerDisconnecting and ServerDisconnected
    /// follow when it goes (unplugged or restarting) or DisconnectServer is called. The events come
    /// on the thread that caused them, mostly a background thread. Operations return false and
    /// set LastError when they fail.
    /// </summary>
    public class iQDevice
    {
        private const int WatchInterval = 200;
        private const int TransferBlockSize = 64 * 1024;
        private const int HiddenModuleId = 1048;

        private readonly Unit unit = Unit.FromEnvironment();
        private readonly object stateLock = new object();
        private Thread watcher;
        private volatile bool connected;
        private bool disconnecting;
        private SystemInformation systemInformation;
        private SystemBundleInfo systemBundleInfo;

        public iQDevice()
        {
            OwnerUserID = string.Empty;
            LoggedInUserID = string.Empty;
            Password = string.Empty;
            ProductStatus = string.Empty;
            OSVersion = BootLoaderVersion = RegVersion = HwtVersion = PicVersion = ColdfireVersion = string.Empty;
            IQUserInfo = new UserInfo();
            InstalledApps = new List<ApplicationInformationEx>();
            iQAvailableAppUpdates = new List<UpdateManifestItemInfo>();
            iQAvailableTrialApps = new List<UpdateManifestItemInfo>();
            iQSelectedTrialAppsToInstall = new List<UpdateManifestItemInfo>();
            iQUserRegisteredApps = new List<SoftwareApp>();
        }

        public event EventHandler DeviceAttached;
        public event EventHandler ServerConnected;
        public event EventHandler ServerDisconnecting;
        public event EventHandler ServerDisconnected;
        public event FileTransferredEventHandler FileTransferred;

        #region Session state

        public bool Authenticated { get; set; }
        public string OwnerUserID { get; set; }
        public string LoggedInUserID { get; set; }
        /// <summary>The owner's password as NativeMethods.NativeFunc1 encoded it.</summary>
        public string Password { get; set; }
        /// <summary>REGISTERED, SHIPPED, STOLEN, UNKNOWN, NOT_AUTHENTICATED or empty.</summary>
        public string ProductStatus { get; set; }
        public string RegisteringProductKey { get; set; }
        /// <summary>Set while the iQ restarts; the reconnect after the restart keeps it.</summary>
        public bool IsRestarting { get; set; }
        public bool IsDeviceServerOld { get; set; }
        public bool IsStolen { get; set; }
        public bool IsInstallingSystemBundle { get; set; }
        public UserInfo IQUserInfo { get; set; }
        public int MinimumSystemBundleRequiredForUpdate { get; set; }
        public ApplicationInformationEx ActivatedKitAppInfo { get; set; }
        public ApplicationInformationEx ApplicationToActivateOffline { get; set; }

        /// <summary>
        /// The iQ's product key: the one stored on it, or the one entered for it.
        /// </summary>
        public string ProductKey
        {
            get { return systemInformation.ProductKey; }
            set { systemInformation.ProductKey = value; }
        }

        public bool Attached
        {
            get { return unit.Attached; }
        }

        public bool Connected
        {
            get { return connected; }
        }

        public DeviceErrorCode LastError { get; private set; }
        public SystemInformation SystemInformation
        {
            get { return systemInformation; }
        }
        public SystemBundleInfo SystemBundleInfo
        {
            get { return systemBundleInfo; }
        }
        public string OSVersion { get; private set; }
        public string BootLoaderVersion { get; private set; }
        public string RegVersion { get; private set; }
        public string HwtVersion { get; private set; }
        public string PicVersion { get; private set; }
        public string ColdfireVersion { get; private set; }

        public List<ApplicationInformationEx> InstalledApps { get; private set; }
        public List<UpdateManifestItemInfo> iQAvailableAppUpdates { get; private set; }
        public List<UpdateManifestItemInfo> iQAvailableTrialApps { get; private set; }
        public List<UpdateManifestItemInfo> iQSelectedTrialAppsToInstall { get; private set; }
        public IEnumerable<SoftwareApp> iQUserRegisteredApps { get; set; }
        public UpdateManifestItemInfo SystemBundleUpdateInfo { get; set; }
        public UpdateManifestItemInfo SystemBundlePatchUpdateInfo { get; set; }
        public UpdateManifestItemInfo OSUpdateInfo { get; set; }
        public UpdateManifestItemInfo CompanionAppUpdateInfo { get; set; }

        /// <summary>Installed applications still in their evaluation.</summary>
        public int EvalAppsCount
        {
            get { return InstalledApps.Count(app => IsListed(app) && !IsActivated(app.RegistrationStatus) && app.UsageCount < app.MaximumEvaluationCount); }
        }

        /// <summary>Installed applications whose evaluation is used up.</summary>
        public int ExpiredAppsCount
        {
            get { return InstalledApps.Count(app => IsListed(app) && !IsActivated(app.RegistrationStatus) && app.UsageCount >= app.MaximumEvaluationCount); }
        }

        /// <summary>Installed applications that are registered or activated.</summary>
        public int InstalledRegisteredAppsCount
        {
            get { return InstalledApps.Count(app => IsListed(app) && IsActivated(app.RegistrationStatus)); }
        }

        #endregion Session state

        #region Connection

        /// <summary>
        /// Starts watching for the iQ on a background thread.
        /// </summary>
        public void Start()
        {
            if (watcher == null)
            {
                watcher = new Thread(WatchUnit);
                watcher.IsBackground = true;
                watcher.Start();
            }
        }

        /// <summary>
        /// Connects to the device server of the attached iQ and raises ServerConnected on this
        /// thread.
        /// </summary>
        public bool ConnectServer()
        {
            lock (stateLock)
            {
                LastError = DeviceErrorCode.Success;
                if (connected || disconnecting)
                {
                    return connected;
                }
                if (!unit.Attached)
                {
                    LastError = DeviceErrorCode.NotConnected;
                    return false;
                }
                connected = true;
            }
            Raise(ServerConnected);
            return true;
        }

        /// <summary>
        /// Ends the connection: ServerDisconnecting while it still stands, then ServerDisconnected.
        /// </summary>
        public void DisconnectServer()
        {
            lock (stateLock)
            {
                if (!connected || disconnecting)
                {
                    return;
                }
                disconnecting = true;
            }
            Raise(ServerDisconnecting);
            lock (stateLock)
            {
                connected = false;
                disconnecting = false;
            }
            Raise(ServerDisconnected);
        }

        /// <summary>
        /// Restarts the iQ. It goes away (the watcher reports the disconnect) and comes back
        /// (DeviceAttached); IsRestarting stays set across the reconnect.
        /// </summary>
        public bool RestartDeviceAndLaunchAdmin()
        {
            bool wasRestarting = IsRestarting;
            IsRestarting = true;
            if (!Call(u => u.Restart()))
            {
                IsRestarting = wasRestarting;
                return false;
            }
            return true;
        }

        private void WatchUnit()
        {
            bool wasAttached = false;
            while (true)
            {
                Thread.Sleep(WatchInterval);
                bool attached = unit.Attached;
                if (!attached && connected)
                {
                    DisconnectServer();
                }
                else if (attached && !wasAttached)
                {
                    Raise(DeviceAttached);
                }
                wasAttached = attached;
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion Connection

        #region Device information

        public bool GetServerVersion(ref Version version)
        {
            Version serverVersion = null;
            if (!Call(u => serverVersion = u.Read().ServerVersion))
            {
                return false;
            }
            version = serverVersion;
            return true;
        }

        /// <summary>Reads product id, serial number and system bundle number.</summary>
        public bool GetSystemInformation()
        {
            return Call(u =>
            {
                UnitData data = u.Read();
                systemInformation.ProductId = data.ProductId;
                systemInformation.SerialNumber = data.SerialNumber;
                systemInformation.SystemBundle = data.SystemBundle;
            });
        }

        public bool GetSystemBundleInformation()
        {
            return Call(u =>
            {
                UnitData data = u.Read();
                Version version = data.SystemBundleVersion;
                systemBundleInfo.BundleNumber = data.SystemBundle;
                systemBundleInfo.Version = new SystemBundleVersion((byte)version.Major, (byte)version.Minor, (byte)version.Build, (byte)version.Revision);
            });
        }

        public bool GetPatchNumber()
        {
            return Call(u => systemBundleInfo.Patch = u.Read().Patch);
        }

        /// <summary>Reads the product key stored on the iQ (null when none is).</summary>
        public bool GetDeviceProductKey()
        {
            return Call(u => ProductKey = u.Read().ProductKey);
        }

        public bool SetProductKey(string productKey)
        {
            return Call(u => u.SetProductKey(productKey));
        }

        /// <summary>Reads the owner's user id and encoded password stored on the iQ.</summary>
        public bool GetIQUserInfo()
        {
            return Call(u =>
            {
                UnitData data = u.Read();
                OwnerUserID = data.OwnerUserId;
                Password = data.OwnerPassword;
            });
        }

        /// <summary>Stores the owner's user id and encoded password on the iQ.</summary>
        public bool SetIQUserInfo(string userId, string password)
        {
            return Call(u => u.SetOwner(userId, password));
        }

        /// <summary>Reads the OS, boot loader, registry, HWT, PIC and Coldfire versions.</summary>
        public bool GetDeviceVersionInfo()
        {
            return Call(u =>
            {
                UnitData data = u.Read();
                OSVersion = data.OSVersion;
                BootLoaderVersion = data.BootLoaderVersion;
                RegVersion = data.RegistryVersion;
                HwtVersion = data.HwtVersion;
                PicVersion = data.PicVersion;
                ColdfireVersion = data.ColdfireVersion;
            });
        }

        #endregion Device information

        #region Applications

        /// <summary>
        /// Reads the installed applications into the given list, or into InstalledApps when it is
        /// null.
        /// </summary>
        public bool GetInstalledApplicationsEx(List<ApplicationInformationEx> applications)
        {
            List<ApplicationInformationEx> target = applications ?? InstalledApps;
            return Call(u =>
            {
                List<InstalledApplication> installed = u.Read().Applications;
                target.Clear();
                foreach (InstalledApplication app in installed)
                {
                    target.Add(new ApplicationInformationEx
                    {
                        ApplicationId = app.ApplicationId,
                        Major = (byte)app.Version.Major,
                        Minor = (byte)app.Version.Minor,
                        Build = (byte)app.Version.Build,
                        Revision = (byte)app.Version.Revision,
                        Description = app.Description,
                        RegistrationStatus = (RegistrationStatus)app.Status,
                        UsageCount = (short)app.UsageCount,
                        MaximumEvaluationCount = (short)app.MaximumEvaluationCount,
                        ModuleId = app.ModuleId
                    });
                }
            });
        }

        /// <summary>
        /// The licence state of an application version on the iQ, and the evaluation runs it has
        /// (left).
        /// </summary>
        public bool GetApplicationInstallStatus(short applicationId, byte major, out RegistrationStatus status, out short evaluationsLeft)
        {
            AppStatus appStatus = AppStatus.NotPurchased;
            int left = 0;
            bool result = Call(u => appStatus = u.GetInstallStatus(applicationId, major, out left));
            status = (RegistrationStatus)appStatus;
            evaluationsLeft = (short)left;
            return result;
        }

        public bool ActivateApplication(ActivationCode activationCode)
        {
            return Call(u => u.Activate(activationCode.ApplicationId, activationCode.Major, activationCode.Code));
        }

        /// <summary>
        /// Activates each installed application that is not activated yet and for which the user's
        /// registered applications carry an activation code, then reads the installed
        /// applications again.
        /// </summary>
        public void PerformPendingSoftwareActivation()
        {
            bool activated = false;
            foreach (SoftwareApp registeredApp in iQUserRegisteredApps ?? Enumerable.Empty<SoftwareApp>())
            {
                ApplicationInformationEx installedApp = InstalledApps.Find(app =>
                    app.ApplicationId == registeredApp.ApplicationId && app.Major == registeredApp.ApplicationMajorVersion);
                if (string.IsNullOrEmpty(registeredApp.ActivationCode) || installedApp == null || IsActivated(installedApp.RegistrationStatus))
                {
                    continue;
                }
                ActivationCode code = new ActivationCode
                {
                    ApplicationId = registeredApp.ApplicationId,
                    Code = registeredApp.ActivationCode,
                    Major = registeredApp.ApplicationMajorVersion,
                    Minor = registeredApp.ApplicationMinorVersion,
                    SerialNumber = systemInformation.SerialNumber
                };
                activated |= ActivateApplication(code);
            }
            if (activated)
            {
                GetInstalledApplicationsEx(null);
            }
        }

        private static bool IsActivated(RegistrationStatus status)
        {
            return status == RegistrationStatus.Registered || status == RegistrationStatus.RegistrationStatusRentalActivated
                || status == RegistrationStatus.RegistrationStatusPerpetuallyActivated;
        }

        /// <summary>
        /// The screens never list module 1048, and the counts leave it out too.
        /// </summary>
        private static bool IsListed(ApplicationInformationEx app)
        {
            return app.ModuleId != HiddenModuleId;
        }

        #endregion Applications

        #region Updates

        /// <summary>
        /// True when the OS update offered is newer than the iQ's OS (major.minor.build).
        /// </summary>
        public bool IsOSUpdateRequired()
        {
            string[] parts = OSVersion.Split('.', ' ');
            int major, minor, build;
            if (OSUpdateInfo == null || parts.Length < 3 || !int.TryParse(parts[0], out major)
                || !int.TryParse(parts[1], out minor) || !int.TryParse(parts[2], out build))
            {
                return false;
            }
            return new Version(OSUpdateInfo.Major, OSUpdateInfo.Minor, OSUpdateInfo.Build) > new Version(major, minor, build);
        }

        /// <summary>
        /// True when the system bundle offered is mandatory and newer than the iQ's bundle (the
        /// bundle number is the item's major version).
        /// </summary>
        public bool IsSystemBundleMandatoryUpdateRequired()
        {
            return SystemBundleUpdateInfo != null && SystemBundleUpdateInfo.MandatoryUpdate
                && SystemBundleUpdateInfo.Major > systemBundleInfo.BundleNumber;
        }

        /// <summary>
        /// True when the patch offered is made for the iQ's bundle and is newer than its patch.
        /// </summary>
        public bool IsSystemBundlePatchUpdateRequired()
        {
            return SystemBundlePatchUpdateInfo != null && SystemBundlePatchUpdateInfo.MinSystemBundleNo == systemBundleInfo.BundleNumber
                && SystemBundlePatchUpdateInfo.PatchNumber > systemBundleInfo.Patch;
        }

        /// <summary>
        /// True when a downloaded file is the cab file of the update item: its setup.dll names the
        /// same kind of cab, application and version.
        /// </summary>
        public bool ValidateDownloadedCabFile(UpdateManifestItemInfo updateItem, string fileName)
        {
            StringBuilder provider = new StringBuilder(256);
            StringBuilder application = new StringBuilder(256);
            StringBuilder setupDllPath = new StringBuilder(1024);
            if (updateItem == null || !File.Exists(fileName) || NativeMethods.GetCabFileInfo(systemInformation.ProductId, fileName, provider,
                provider.Capacity, application, application.Capacity, setupDllPath, setupDllPath.Capacity) != NativeMethods.CompanionHelperError.Success)
            {
                return false;
            }
            try
            {
                SetupInformation setup = SetupInformation.Read(setupDllPath.ToString());
                return ParseCabType(setup.CabType) == CabTypeOf(updateItem.UpdateType) && setup.ApplicationId == updateItem.ApplicationID
                    && setup.Version == new Version(updateItem.Major, updateItem.Minor, updateItem.Build, updateItem.Revision);
            }
            finally
            {
                File.Delete(setupDllPath.ToString());
                Directory.Delete(Path.GetDirectoryName(setupDllPath.ToString()));
            }
        }

        /// <summary>
        /// Device servers before 2.0 need the runtime files the companion ships in its "Runtime
        /// Files" folder; they are copied to the iQ again.
        /// </summary>
        public bool CheckAndUpdateRuntimeFiles()
        {
            string folder = Path.Combine(Path.GetDirectoryName(typeof(iQDevice).Assembly.Location), "Runtime Files");
            bool result = true;
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder))
                {
                    result &= CopyFileToDevice(file, @"\Hard Disk\Dorvodor\Runtime Files\" + Path.GetFileName(file), true);
                }
            }
            return result;
        }

        private static CabType CabTypeOf(string updateType)
        {
            switch ((updateType ?? string.Empty).ToUpperInvariant())
            {
                case "SB":
                    return CabType.SystemBundle;
                case "PT":
                    return CabType.SystemBundlePatch;
                case "OS":
                    return CabType.OS;
                default:
                    return CabType.VehicleApplication;
            }
        }

        private static CabType ParseCabType(string text)
        {
            CabType cabType;
            return Enum.TryParse(text, out cabType) ? cabType : CabType.Unknown;
        }

        #endregion Updates

        #region Settings of the iQ

        /// <summary>Reads the iQ's date and time.</summary>
        public bool GetDateTime(out DateTime dateTime)
        {
            DateTime clock = DateTime.MinValue;
            bool result = Call(u => clock = u.Clock());
            dateTime = clock;
            return result;
        }

        public bool SetDateTime(DateTime dateTime)
        {
            return Call(u => u.SetClock(dateTime));
        }

        /// <summary>Reads the owner information stored on the iQ into the given object.</summary>
        public bool GetOwnerInformation(OwnerInformation ownerInformation)
        {
            return Call(u =>
            {
                UnitData data = u.Read();
                ownerInformation.OwnerName = data["OwnerName"];
                ownerInformation.BusinessName = data["OwnerBusiness"];
                ownerInformation.StreetAddress = data["OwnerAddress"];
                ownerInformation.PhoneNumber = data["OwnerPhone"];
                ownerInformation.DeviceName = data["DeviceName"];
            });
        }

        public bool SetOwnerInformation(OwnerInformation ownerInformation)
        {
            return Call(u => u.SetValues("OwnerName", ownerInformation.OwnerName, "OwnerBusiness", ownerInformation.BusinessName,
                "OwnerAddress", ownerInformation.StreetAddress, "OwnerPhone", ownerInformation.PhoneNumber, "DeviceName", ownerInformation.DeviceName));
        }

        /// <summary>Removes an installed application from the iQ.</summary>
        public bool UninstallApplication(ApplicationInformationEx application)
        {
            return Call(u => u.Uninstall(application.ApplicationId, application.Major));
        }

        #endregion Settings of the iQ

        #region Files and installation

        public bool CopyFileToDevice(string localFileName, string deviceFileName, bool overwrite)
        {
            return Call(u =>
            {
                using (Stream source = File.OpenRead(localFileName))
                using (Stream target = u.OpenWrite(deviceFileName, overwrite))
                {
                    Transfer(source, target);
                }
            });
        }

        public bool CopyFileFromDevice(string localFileName, string deviceFileName, bool overwrite)
        {
            return Call(u =>
            {
                using (Stream source = u.OpenRead(deviceFileName))
                using (Stream target = new FileStream(localFileName, overwrite ? FileMode.Create : FileMode.CreateNew))
                {
                    Transfer(source, target);
                }
            });
        }

        public bool DeleteFile(string deviceFileName)
        {
            return Call(u => u.Delete(deviceFileName));
        }

        public bool GetReportFileCount(out int count)
        {
            string[] names = null;
            bool result = Call(u => names = u.ReportFiles());
            count = result ? names.Length : 0;
            return result;
        }

        /// <summary>The name of a report file, by its place (from 0) among the report files.</summary>
        public bool GetReportFileName(short index, out string fileName)
        {
            string[] names = null;
            fileName = null;
            if (!Call(u => names = u.ReportFiles()))
            {
                return false;
            }
            if (index < 0 || index >= names.Length)
            {
                LastError = DeviceErrorCode.FileNotFound;
                return false;
            }
            fileName = names[index];
            return true;
        }

        /// <summary>
        /// Reads the setup information of a setup.dll on the iQ. The values after minor are build,
        /// revision, patch, minimum bundle and bundle; UpdateStatus gives them other names and
        /// uses none of them.
        /// </summary>
        public bool ExtractSetupDllInfoExByFileName(string fileName, ref CabType cabType, ref byte major, ref byte minor, ref byte build,
            ref byte revision, ref byte patch, ref int minimumBundle, ref int bundle, ref int applicationId)
        {
            SetupInformation setup = null;
            if (!Call(u => setup = u.ReadSetupInformation(fileName)))
            {
                return false;
            }
            cabType = ParseCabType(setup.CabType);
            major = (byte)setup.Major;
            minor = (byte)setup.Minor;
            build = (byte)setup.Build;
            revision = (byte)setup.Revision;
            patch = (byte)setup.Patch;
            minimumBundle = setup.MinimumBundle;
            bundle = setup.Bundle;
            applicationId = setup.ApplicationId;
            return true;
        }

        /// <summary>
        /// Installs a cab file that is on the iQ. Both commands install any kind of cab.
        /// </summary>
        public bool InstallCabFileByFileName(string fileName, DeviceCommand command)
        {
            return Call(u => u.InstallCab(fileName));
        }

        private void Transfer(Stream source, Stream target)
        {
            byte[] buffer = new byte[TransferBlockSize];
            long length = source.Length;
            long total = 0;
            int count;
            while ((count = source.Read(buffer, 0, buffer.Length)) > 0)
            {
                target.Write(buffer, 0, count);
                total += count;
                RaiseFileTransferred(new FileTransferredEventArgs(false, total, length));
            }
            RaiseFileTransferred(new FileTransferredEventArgs(true, total, length));
        }

        private void RaiseFileTransferred(FileTransferredEventArgs e)
        {
            FileTransferredEventHandler handler = FileTransferred;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion Files and installation

        /// <summary>
        /// Runs one operation on the connected iQ and keeps its result in LastError.
        /// </summary>
        private bool Call(Action<Unit> operation)
        {
            LastError = DeviceErrorCode.Success;
            if (!connected)
            {
                LastError = DeviceErrorCode.NotConnected;
                return false;
            }
            try
            {
                operation(unit);
                return true;
            }
            catch (UnitException e)
            {
                LastError = (DeviceErrorCode)e.Error;
            }
            catch (IOException e)
            {
                LastError = (e is FileNotFoundException || e is DirectoryNotFoundException) ? DeviceErrorCode.FileNotFound : DeviceErrorCode.Failed;
            }
            catch (UnauthorizedAccessException)
            {
                LastError = DeviceErrorCode.Failed;
            }
            return false;
        }
    }
}
