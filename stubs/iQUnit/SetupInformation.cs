// Stand-in for the iQ unit: the setup information (setup.dll) a cab file carries, which for these
// stand-ins is a text file of key=value lines.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace iQUnit
{
    /// <summary>
    /// The keys of a setup.dll: CabType (VehicleApplication, SystemBundle, SystemBundlePatch or OS),
    /// ApplicationId, Major, Minor, Build, Revision, Patch, MinimumBundle, Bundle, Provider,
    /// Application and Description.
    /// </summary>
    public class SetupInformation
    {
        public string CabType { get; private set; }
        public int ApplicationId { get; private set; }
        public int Major { get; private set; }
        public int Minor { get; private set; }
        public int Build { get; private set; }
        public int Revision { get; private set; }
        public int Patch { get; private set; }
        public int MinimumBundle { get; private set; }
        public int Bundle { get; private set; }
        public string Provider { get; private set; }
        public string Application { get; private set; }
        public string Description { get; private set; }

        public Version Version
        {
            get { return new Version(Major, Minor, Build, Revision); }
        }

        /// <summary>Reads a setup.dll file.</summary>
        public static SetupInformation Read(string path)
        {
            return Parse(File.ReadAllLines(path));
        }

        /// <summary>
        /// Reads the setup.dll inside a cab file with cabextract; a file that is no cabinet, or a
        /// cabinet without setup.dll, is a bad file.
        /// </summary>
        public static SetupInformation FromCab(string cabPath)
        {
            ProcessStartInfo start = new ProcessStartInfo("cabextract");
            start.Arguments = "-q -p -F setup.dll \"" + cabPath + "\"";
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                process.ErrorDataReceived += delegate { };
                process.BeginErrorReadLine();
                string text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0 || text.Length == 0)
                {
                    throw new UnitException(UnitError.BadFile);
                }
                return Parse(text.Split('\n'));
            }
        }

        private static SetupInformation Parse(IEnumerable<string> lines)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, string> pair in UnitData.Pairs(lines))
            {
                values[pair.Key] = pair.Value;
            }
            Func<string, string> text = key => values.ContainsKey(key) ? values[key] : string.Empty;
            Func<string, int> number = key => UnitData.ParseNumber(text(key));
            return new SetupInformation
            {
                CabType = text("CabType"),
                ApplicationId = number("ApplicationId"),
                Major = number("Major"),
                Minor = number("Minor"),
                Build = number("Build"),
                Revision = number("Revision"),
                Patch = number("Patch"),
                MinimumBundle = number("MinimumBundle"),
                Bundle = number("Bundle"),
                Provider = text("Provider"),
                Application = text("Application"),
                Description = text("Description")
            };
        }
    }
}
