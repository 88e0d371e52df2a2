using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using Dorvodor.Companion.CustomActions;
using Xunit;

namespace Companion.Tests
{
    // The installer's custom action (003) against the wdreg_gui.exe stand-in. Mono looks for the bare file name in
    // the current directory (the test output folder, where the build puts it) and then runs that name in the
    // working directory, the target's Driver folder, so the stand-in is in both.
    public class CustomInstallerTests : IDisposable
    {
        private readonly string targetDir = Path.Combine(Path.GetTempPath(), "CustomInstallerTests-" + Guid.NewGuid().ToString("N"));
        private readonly string log = Path.Combine(Path.GetTempPath(), "wdreg.log");
        private readonly CustomInstaller installer = new CustomInstaller();

        public CustomInstallerTests()
        {
            string driverDir = Path.Combine(targetDir, "Driver");
            Directory.CreateDirectory(driverDir);
            File.WriteAllText(Path.Combine(driverDir, "windrvr6.inf"), "; placeholder\n");
            File.WriteAllText(Path.Combine(driverDir, "prolinkiq.inf"), "; placeholder\n");
            File.Copy("wdreg_gui.exe", Path.Combine(driverDir, "wdreg_gui.exe"));
            File.Delete(log);
            installer.Context = new InstallContext();
            installer.Context.Parameters["targetDir"] = targetDir + Path.DirectorySeparatorChar;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DEVICE_INSTALL_STATE", null);
            Directory.Delete(targetDir, true);
        }

        [Fact]
        public void InstallRunsBothDriverInstallsInOrder()
        {
            installer.Install(new Hashtable());
            Assert.Equal(new[] { Command("windrvr6.inf", "install"), Command("prolinkiq.inf", "install") }, File.ReadAllLines(log));
        }

        [Fact]
        public void UninstallRunsTheDriverUninstall()
        {
            installer.Uninstall(null);
            Assert.Equal(new[] { Command("prolinkiq.inf", "uninstall") }, File.ReadAllLines(log));
        }

        // The second install fails with the iQ unplugged: the fallback puts prolinkiq.inf into the driver store and marks
        // the old node without its driver for reinstall, keeping its other flags; a node with another problem stays.
        [Fact]
        public void FailedInstallMarksTheOldDriverNodeForReinstall()
        {
            string state = Path.Combine(targetDir, "devices.txt");
            string otherNode = @"Node=USB\VID_18AB&PID_249C|10|0x00000000|no";
            File.WriteAllLines(state, new[] { "Install.prolinkiq.inf=1", otherNode, @"Node=USB\VID_18AB&PID_249C&REV_0100,USB\VID_18AB&PID_249C|28|0x00000040|no" });
            Environment.SetEnvironmentVariable("DEVICE_INSTALL_STATE", state);

            installer.Install(new Hashtable());

            Assert.Equal(new[] { "Install.prolinkiq.inf=1", otherNode, @"Node=USB\VID_18AB&PID_249C&REV_0100,USB\VID_18AB&PID_249C|28|0x00000060|no" }, File.ReadAllLines(state));
            Assert.Equal("; placeholder\n", File.ReadAllText(Path.Combine(targetDir, "inf", "oem0.inf")));
        }

        private string Command(string inf, string action) => "wdreg_gui.exe -inf " + inf + " -log " + log + " " + action;
    }
}
