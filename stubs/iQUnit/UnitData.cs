// Stand-in for the iQ unit: its data file (identity, versions, owner, installed applications) as
// key=value lines, one "App=" line per installed application.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace iQUnit
{
    /// <summary>
    /// Licence state of an application on the unit; the numbers are the device protocol's.
    /// </summary>
    public enum AppStatus
    {
        NotPurchased = 0,
        InstallEnabled = 1,
        Registered = 2,
        RentalActivated = 3,
        PerpetuallyActivated = 4
    }

    /// <summary>
    /// One installed application: an "App=" line of id|version|status|usage|maximum|module|description.
    /// </summary>
    public class InstalledApplication
    {
        public short ApplicationId { get; set; }
        public Version Version { get; set; }
        public AppStatus Status { get; set; }
        public int UsageCount { get; set; }
        public int MaximumEvaluationCount { get; set; }
        public int ModuleId { get; set; }
        public string Description { get; set; }

        internal static InstalledApplication Parse(string line)
        {
            string[] fields = line.Split(new[] { '|' }, 7);
            if (fields.Length < 7)
            {
                throw new FormatException("An App line needs seven fields: " + line);
            }
            return new InstalledApplication
            {
                ApplicationId = short.Parse(fields[0], CultureInfo.InvariantCulture),
                Version = UnitData.ParseVersion(fields[1]),
                Status = (AppStatus)Enum.Parse(typeof(AppStatus), fields[2], true),
                UsageCount = UnitData.ParseNumber(fields[3]),
                MaximumEvaluationCount = UnitData.ParseNumber(fields[4]),
                ModuleId = UnitData.ParseNumber(fields[5]),
                Description = fields[6]
            };
        }

        public override string ToString()
        {
            return string.Join("|", ApplicationId, Version, Status, UsageCount, MaximumEvaluationCount, ModuleId, Description);
        }
    }

    /// <summary>
    /// The unit's data file. Unknown keys are kept, so a save writes back all that was read.
    /// </summary>
    public class UnitData
    {
        private const string Header = "# iQ unit stand-in: key=value lines; App=id|version|status|usage|maximum|module|description";

        private readonly string path;
        private readonly List<string> keys = new List<string>();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        private UnitData(string path)
        {
            this.path = path;
            Applications = new List<InstalledApplication>();
        }

        public List<InstalledApplication> Applications { get; private set; }

        public int SerialNumber { get { return Number("SerialNumber"); } }
        public short ProductId { get { return (short)Number("ProductId"); } }
        /// <summary>Null when the unit has no product key stored.</summary>
        public string ProductKey
        {
            get { return this["ProductKey"].Length == 0 ? null : this["ProductKey"]; }
            set { this["ProductKey"] = value; }
        }
        public Version ServerVersion { get { return ParseVersion(this["ServerVersion"]); } }
        public string OSVersion { get { return this["OSVersion"]; } set { this["OSVersion"] = value; } }
        public string BootLoaderVersion { get { return this["BootLoaderVersion"]; } }
        public string RegistryVersion { get { return this["RegistryVersion"]; } }
        public string HwtVersion { get { return this["HwtVersion"]; } }
        public string PicVersion { get { return this["PicVersion"]; } }
        public string ColdfireVersion { get { return this["ColdfireVersion"]; } }
        public int SystemBundle { get { return Number("SystemBundle"); } set { this["SystemBundle"] = value.ToString(CultureInfo.InvariantCulture); } }
        public Version SystemBundleVersion { get { return ParseVersion(this["SystemBundleVersion"]); } set { this["SystemBundleVersion"] = value.ToString(); } }
        public int Patch { get { return Number("Patch"); } set { this["Patch"] = value.ToString(CultureInfo.InvariantCulture); } }
        public string OwnerUserId { get { return this["OwnerUserId"]; } set { this["OwnerUserId"] = value; } }
        /// <summary>The owner's password as the companion encoded it.</summary>
        public string OwnerPassword { get { return this["OwnerPassword"]; } set { this["OwnerPassword"] = value; } }
        /// <summary>Evaluation runs a newly installed application gets.</summary>
        public int EvaluationCount { get { return Number("EvaluationCount"); } }

        /// <summary>
        /// Any value of the data file by its key (e.g. OwnerName, OwnerBusiness, OwnerAddress,
        /// OwnerPhone, DeviceName, ClockOffset in seconds); an absent key reads as empty.
        /// </summary>
        public string this[string key]
        {
            get
            {
                string value;
                return values.TryGetValue(key, out value) ? value : string.Empty;
            }
            set
            {
                if (!values.ContainsKey(key))
                {
                    keys.Add(key);
                }
                values[key] = value ?? string.Empty;
            }
        }

        public static UnitData Load(string path)
        {
            UnitData data = new UnitData(path);
            foreach (KeyValuePair<string, string> pair in Pairs(File.ReadAllLines(path)))
            {
                if (string.Equals(pair.Key, "App", StringComparison.OrdinalIgnoreCase))
                {
                    data.Applications.Add(InstalledApplication.Parse(pair.Value));
                }
                else
                {
                    data[pair.Key] = pair.Value;
                }
            }
            return data;
        }

        public void Save()
        {
            IEnumerable<string> lines = new[] { Header }
                .Concat(keys.Select(key => key + "=" + values[key]))
                .Concat(Applications.Select(app => "App=" + app));
            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// The key=value pairs of text lines; blank lines, lines starting with '#' and lines
        /// without '=' are skipped.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, string>> Pairs(IEnumerable<string> lines)
        {
            foreach (string line in lines)
            {
                int equals = line.IndexOf('=');
                if (equals > 0 && !line.TrimStart().StartsWith("#", StringComparison.Ordinal))
                {
                    yield return new KeyValuePair<string, string>(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim());
                }
            }
        }

        /// <summary>A number, or 0 when the text holds none.</summary>
        public static int ParseNumber(string text)
        {
            int number;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        /// <summary>A version of four parts ("5.0" reads as 5.0.0.0), or 0.0.0.0 when the text holds none.</summary>
        public static Version ParseVersion(string text)
        {
            Version version;
            if (!Version.TryParse(text, out version))
            {
                return new Version(0, 0, 0, 0);
            }
            return new Version(version.Major, version.Minor, Math.Max(0, version.Build), Math.Max(0, version.Revision));
        }

        private int Number(string key)
        {
            return ParseNumber(this[key]);
        }
    }
}
