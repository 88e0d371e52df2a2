// Does the Windows installer's part for the installer's custom action (003): lays out a target folder with
// Driver/ (the two .inf files and the wdreg_gui.exe stand-in), runs CustomInstaller's Install and Uninstall
// with targetDir and prints the driver installer's log, the Windows device installation stand-in's state and its driver store.
// Options: --no-target-dir (Install without targetDir), --install-needs-restart (the second install exits 2),
// --unplugged-old-driver (it exits 1 with the iQ unplugged and an old device node without its driver),
// --no-second-inf (prolinkiq.inf missing: it exits 1 and the driver update fails), --update-needs-restart (it exits 1
// and the driver update of the plugged-in iQ asks for a restart).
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
			string devicesDir = Path.Combine(Path.GetTempPath(), "iQCompanionDevices");
			string statePath = Path.Combine(devicesDir, "devices.txt");
			foreach (string dir in new[] { targetDir, devicesDir })
			{
				if (Directory.Exists(dir))
				{
					Directory.Delete(dir, true);
				}
			}

			Directory.CreateDirectory(driverDir);
			Directory.CreateDirectory(devicesDir);
			File.WriteAllLines(statePath, DeviceState(args));
			Environment.SetEnvironmentVariable("DEVICE_INSTALL_STATE", statePath);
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
			Console.WriteLine("--- " + statePath);
			Console.Write(File.ReadAllText(statePath));
			string storeDir = Path.Combine(devicesDir, "inf");
			Console.WriteLine("--- " + storeDir);
			foreach (string file in Directory.Exists(storeDir) ? Directory.GetFiles(storeDir) : new string[0])
			{
				Console.WriteLine(Path.GetFileName(file) + ": " + File.ReadAllText(file).Trim());
			}
		}

		// The Windows device installation stand-in's state (stubs/SetupApi): what wdreg_gui.exe's install of each .inf
		// returns, and the device nodes (hardware ids|problem|config flags|plugged in). By default the iQ is plugged in.
		private static string[] DeviceState(string[] args)
		{
			string secondInstall = args.Contains("--install-needs-restart") ? "2"
				: args.Contains("--unplugged-old-driver") || args.Contains("--update-needs-restart") ? "1" : "0";
			string[] nodes = args.Contains("--unplugged-old-driver")
				? new[] { @"Node=USB\VID_18AB&PID_249C|10|0x00000000|no", @"Node=USB\VID_18AB&PID_249C&REV_0100,USB\VID_18AB&PID_249C|28|0x00000040|no" }
				: new[] { @"Node=USB\VID_18AB&PID_249C&REV_0100,USB\VID_18AB&PID_249C|0|0x00000000|yes" };
			return new[] { "Install.windrvr6.inf=0", "Install.prolinkiq.inf=" + secondInstall }.Concat(nodes).ToArray();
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
