// Stand-in for the iQ unit: the diagnostic device and its device server at the far end of USB.
// The unit is a folder (environment variable IQ_UNIT) holding its data file and its "Hard Disk".
using System;
using System.IO;
using System.Linq;

namespace iQUnit
{
    /// <summary>
    /// One iQ unit. It is attached while its data file exists; deleting the file unplugs it.
    /// Every operation reads the data file again, so changes made to it from outside are seen.
    /// Device paths such as \Hard Disk\Dorvodor\xVDS\Reports\x name files below the folder's
    /// "Hard Disk" folder, with '\' or '/' between the parts.
    /// </summary>
    public class Unit
    {
        /// <summary>The data file's name inside the unit folder.</summary>
        public const string DataFileName = "unit.txt";

        private const string ReportsFolder = @"\Hard Disk\Dorvodor\xVDS\Reports";

        /// <summary>How long the unit is away while it restarts.</summary>
        private static readonly TimeSpan RestartTime = TimeSpan.FromSeconds(1.5);

        private readonly string folder;
        private DateTime restartEnds = DateTime.MinValue;

        public Unit(string folder)
        {
            this.folder = folder;
        }

        /// <summary>The unit in the folder the environment variable IQ_UNIT names (none when unset).</summary>
        public static Unit FromEnvironment()
        {
            return new Unit(Environment.GetEnvironmentVariable("IQ_UNIT"));
        }

        public bool Attached
        {
            get { return !string.IsNullOrEmpty(folder) && DateTime.UtcNow >= restartEnds && File.Exists(Path.Combine(folder, DataFileName)); }
        }

        /// <summary>The unit's data as it is now.</summary>
        public UnitData Read()
        {
            if (!Attached)
            {
                throw new UnitException(UnitError.NotAttached);
            }
            return UnitData.Load(Path.Combine(folder, DataFileName));
        }

        /// <summary>Stores the owner's user id and encoded password on the unit.</summary>
        public void SetOwner(string userId, string password)
        {
            UnitData data = Read();
            data.OwnerUserId = userId;
            data.OwnerPassword = password;
            data.Save();
        }

        public void SetProductKey(string productKey)
        {
            UnitData data = Read();
            data.ProductKey = productKey;
            data.Save();
        }

        /// <summary>
        /// The licence state of an application version: an installed one reports its own state and
        /// the evaluation runs it has left; any other may be installed with the unit's evaluation
        /// count.
        /// </summary>
        public AppStatus GetInstallStatus(short applicationId, int major, out int evaluationsLeft)
        {
            UnitData data = Read();
            InstalledApplication app = data.Applications.Find(a => a.ApplicationId == applicationId && a.Version.Major == major);
            if (app == null)
            {
                evaluationsLeft = data.EvaluationCount;
                return AppStatus.InstallEnabled;
            }
            evaluationsLeft = Math.Max(0, app.MaximumEvaluationCount - app.UsageCount);
            return app.Status;
        }

        /// <summary>
        /// Activation codes are a licence check this stand-in cannot make: it refuses every code.
        /// </summary>
        public void Activate(short applicationId, int major, string code)
        {
            Read();
            throw new UnitException(UnitError.Refused);
        }

        /// <summary>The unit's clock: this machine's time moved by the unit's ClockOffset.</summary>
        public DateTime Clock()
        {
            return DateTime.Now.AddSeconds(UnitData.ParseNumber(Read()["ClockOffset"]));
        }

        public void SetClock(DateTime dateTime)
        {
            UnitData data = Read();
            data["ClockOffset"] = ((long)(dateTime - DateTime.Now).TotalSeconds).ToString(System.Globalization.CultureInfo.InvariantCulture);
            data.Save();
        }

        /// <summary>Stores values of the data file by their keys (the owner information).</summary>
        public void SetValues(params string[] keysAndValues)
        {
            UnitData data = Read();
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2)
            {
                data[keysAndValues[i]] = keysAndValues[i + 1];
            }
            data.Save();
        }

        /// <summary>Removes an installed application version from the unit.</summary>
        public void Uninstall(short applicationId, int major)
        {
            UnitData data = Read();
            if (data.Applications.RemoveAll(a => a.ApplicationId == applicationId && a.Version.Major == major) == 0)
            {
                throw new UnitException(UnitError.Failed);
            }
            data.Save();
        }

        /// <summary>The names of the report files, in order.</summary>
        public string[] ReportFiles()
        {
            Read();
            string reports = LocalPath(ReportsFolder);
            if (!Directory.Exists(reports))
            {
                return new string[0];
            }
            return Directory.GetFiles(reports).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal).ToArray();
        }

        public Stream OpenRead(string devicePath)
        {
            return File.OpenRead(ExistingFile(devicePath));
        }

        /// <summary>Creates the file, and the folders it lies in; an existing file is replaced only with overwrite.</summary>
        public Stream OpenWrite(string devicePath, bool overwrite)
        {
            Read();
            string path = LocalPath(devicePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            return new FileStream(path, overwrite ? FileMode.Create : FileMode.CreateNew);
        }

        public void Delete(string devicePath)
        {
            File.Delete(ExistingFile(devicePath));
        }

        public SetupInformation ReadSetupInformation(string devicePath)
        {
            return SetupInformation.Read(ExistingFile(devicePath));
        }

        /// <summary>
        /// Installs a cab file on the unit by the setup information it carries: an application
        /// (needing at least its minimum bundle; a new one starts its evaluation), a system bundle
        /// (patch 0 again), a patch for the bundle installed, or the OS.
        /// </summary>
        public void InstallCab(string devicePath)
        {
            string cab = ExistingFile(devicePath);
            UnitData data = Read();
            SetupInformation setup = SetupInformation.FromCab(cab);
            switch (setup.CabType)
            {
                case "VehicleApplication":
                    if (setup.MinimumBundle > data.SystemBundle)
                    {
                        throw new UnitException(UnitError.Refused);
                    }
                    InstalledApplication app = data.Applications.Find(a => a.ApplicationId == setup.ApplicationId);
                    if (app == null)
                    {
                        app = new InstalledApplication
                        {
                            ApplicationId = (short)setup.ApplicationId,
                            Status = AppStatus.NotPurchased,
                            MaximumEvaluationCount = data.EvaluationCount
                        };
                        data.Applications.Add(app);
                    }
                    app.Version = setup.Version;
                    app.Description = setup.Application;
                    break;
                case "SystemBundle":
                    data.SystemBundle = setup.Bundle;
                    data.SystemBundleVersion = setup.Version;
                    data.Patch = 0;
                    break;
                case "SystemBundlePatch":
                    if (setup.Bundle != data.SystemBundle)
                    {
                        throw new UnitException(UnitError.Refused);
                    }
                    data.Patch = setup.Patch;
                    break;
                case "OS":
                    data.OSVersion = setup.Version.ToString(3);
                    break;
                default:
                    throw new UnitException(UnitError.BadFile);
            }
            data.Save();
        }

        /// <summary>The unit goes away for a moment and then comes back.</summary>
        public void Restart()
        {
            Read();
            restartEnds = DateTime.UtcNow + RestartTime;
        }

        private string ExistingFile(string devicePath)
        {
            Read();
            string path = LocalPath(devicePath);
            if (!File.Exists(path))
            {
                throw new UnitException(UnitError.NoSuchFile);
            }
            return path;
        }

        private string LocalPath(string devicePath)
        {
            string[] parts = (devicePath ?? string.Empty).Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2 || parts[0] != "Hard Disk")
            {
                throw new UnitException(UnitError.NoSuchFile);
            }
            return Path.Combine(folder, Path.Combine(parts));
        }
    }
}
