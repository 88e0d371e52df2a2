// Stands in for wdreg_gui.exe, the USB driver installer that the installer's custom action (003) starts:
// it logs its command line to the -log file and exits 1 when the -inf file is not in its working folder. Else it exits 0,
// or, for an install while DEVICE_INSTALL_STATE names the Windows device installation stand-in's state (stubs/SetupApi),
// the value of that file's "Install.<inf>=" line.
using System;
using System.IO;
using System.Linq;

namespace WdregGui
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			string inf = null;
			string log = null;
			for (int i = 0; i + 1 < args.Length; i++)
			{
				if (args[i] == "-inf")
				{
					inf = args[i + 1];
				}
				else if (args[i] == "-log")
				{
					log = args[i + 1];
				}
			}

			if (log != null)
			{
				string line = string.Join(" ", args.Select(a => a.IndexOf(' ') >= 0 ? "\"" + a + "\"" : a));
				File.AppendAllText(log, "wdreg_gui.exe " + line + Environment.NewLine);
			}

			if (inf == null || !File.Exists(inf))
			{
				return 1;
			}

			string state = Environment.GetEnvironmentVariable("DEVICE_INSTALL_STATE");
			string result = args.Last() == "install" && File.Exists(state)
				? File.ReadAllLines(state).FirstOrDefault(l => l.StartsWith("Install." + inf + "=", StringComparison.OrdinalIgnoreCase))
				: null;
			return result == null ? 0 : int.Parse(result.Substring(result.IndexOf('=') + 1));
		}
	}
}
