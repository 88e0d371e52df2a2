// Does the Windows installer's part for the installer's custom action (003): lays out a target folder with
// Driver/ (the two .inf files and the wdreg_gui.exe stand-in), runs CustomInstaller's Install and Uninstall
// with targetDir and prints the driver installer's log.
// Options: --no-target-dir (Install without targetDir), --no-second-inf (prolinkiq.inf missing).
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using Dorvodor.Companion.CustomActions;

namespace InstallerHost
{
	internal static class Program
	{
		private static void Main(string[] args)
		{
			string targetDir = Path.Combine(Path.GetTempPath(), "iQCompanionTarget");
			string driverDir = Path.Combine(targetDir, "Driver");
			string logFilePath = Path.Combine(Path.GetTempPath(), "wdreg.log");
			if (Directory.Exists(targetDir))
			{
				Directory.Delete(targetDir, true);
			}

			Directory.CreateDirectory(driverDir);
			File.WriteAllText(Path.Combine(driverDir, "windrvr6.inf"), "; placeholder for the WinDriver .inf\n");
			if (!args.Contains("--no-second-inf"))
			{
				File.WriteAllText(Path.Combine(driverDir, "prolinkiq.inf"), "; placeholder for the iQ device .inf\n");
			}

			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wdreg_gui.exe"), Path.Combine(driverDir, "wdreg_gui.exe"));
			File.Delete(logFilePath);

			// Windows finds wdreg_gui.exe in the working directory given to Process.Start. Mono looks for a bare
			// file name in the current directory of the starting process (then PATH) and runs that name in the
			// working directory, so the host starts in the Driver folder.
			Directory.SetCurrentDirectory(driverDir);

			CustomInstaller installer = new CustomInstaller();
			installer.Context = new InstallContext();

			// The Windows installer passes the custom action data "/targetDir=[TARGETDIR]\" (TARGETDIR ends
			// with the folder separator) and InstallContext parses it into Parameters. Mono's parser keeps the
			// '/' in the name and lowercases name and value, so the host sets the parameter itself.
			if (!args.Contains("--no-target-dir"))
			{
				installer.Context.Parameters["targetDir"] = targetDir + Path.DirectorySeparatorChar;
			}

			IDictionary state = new Hashtable();
			Run("Install", () => installer.Install(state));
			Run("Uninstall", () => installer.Uninstall(state));

			Console.WriteLine("--- " + logFilePath);
			Console.Write(File.Exists(logFilePath) ? File.ReadAllText(logFilePath) : "(no log)\n");
		}

		private static void Run(string step, Action action)
		{
			try
			{
				action();
				Console.WriteLine(step + ": done");
			}
			catch (Exception e)
			{
				Console.WriteLine(step + ": " + e.GetType().FullName + ": " + e.Message);
			}
		}
	}
}
