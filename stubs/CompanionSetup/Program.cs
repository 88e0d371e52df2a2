// Stands in for iQCompanionSetup_x64.exe, the newer companion's setup that the companion downloads and starts:
// it installs nothing; it logs that it started, with its arguments, to iQCompanionSetup.log in the temp folder and shows so.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace CompanionSetup
{
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			string line = "iQ Companion setup started: " + Assembly.GetExecutingAssembly().Location + " " + string.Join(" ", args);
			File.AppendAllText(Path.Combine(Path.GetTempPath(), "iQCompanionSetup.log"), DateTime.Now.ToString("s") + " " + line + Environment.NewLine);
			MessageBox.Show(line, "iQ Companion Setup");
		}
	}
}
