// Stands in for wdreg_gui.exe, the USB driver installer that the installer's custom action (003) starts:
// it logs its command line to the -log file and exits 0 when the -inf file is in its working folder, else 1.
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

			return inf != null && File.Exists(inf) ? 0 : 1;
		}
	}
}
