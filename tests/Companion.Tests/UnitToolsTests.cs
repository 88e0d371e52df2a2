/*
 * Runs the device layer against sample units: setting and reading the clock, writing owner
 * information and reading it back, and uninstalling an application. Also checks the text that an
 * installed-application list item shows for each registration state.
 */
using System;
using System.Linq;
using Dorvodor.Companion.Gui;
using Dorvodor.Companion.iQDevice;
using Xunit;
using Device = Dorvodor.Companion.iQDevice.iQDevice;

namespace Companion.Tests
{
    /// <summary>
    /// The unit's tools (issue 9): the clock, the owner information and uninstalling, through the
    /// device layer on a sample unit (DeviceTests' helpers).
    /// </summary>
    public partial class DeviceTests
    {
        [Fact]
        public void SetsTheClockAndWritesOwnerInformationBack()
        {
            Device device = ConnectedDevice("registered");
            OwnerInformation owner = new OwnerInformation();

            Assert.True(device.SetDateTime(DateTime.Now.AddHours(-5)));
            Assert.True(device.GetDateTime(out DateTime clock));
            // The clock must read back within two seconds of the value set five hours earlier.
            Assert.InRange((DateTime.Now.AddHours(-5) - clock).TotalSeconds, -2, 2);
            // The clock is set back to the current time.
            Assert.True(device.SetDateTime(DateTime.Now));
            Assert.True(device.GetDateTime(out clock));
            Assert.InRange((DateTime.Now - clock).TotalSeconds, -2, 2);

            Assert.True(device.GetOwnerInformation(owner));
            Assert.Equal("John Smith|Smith Garage|2175550123|Smith Garage iQ", string.Join("|", owner.OwnerName, owner.BusinessName, owner.PhoneNumber, owner.DeviceName));
            owner.PhoneNumber = "2175559999";
            owner.DeviceName = "Bay 2 iQ";
            Assert.True(device.SetOwnerInformation(owner));
            OwnerInformation readBack = new OwnerInformation();
            Assert.True(device.GetOwnerInformation(readBack));
            // A second OwnerInformation reads the changed phone and name back, along with the
            // address fields the first read did not compare.
            Assert.Equal("John Smith|12 Main Street, Springfield, IL 62701, US|2175559999|Bay 2 iQ", string.Join("|", readBack.OwnerName, readBack.StreetAddress, readBack.PhoneNumber, readBack.DeviceName));
        }

        [Fact]
        public void UninstallsAnApplicationOnceOnly()
        {
            Device device = ConnectedDevice("registered");
            Assert.True(device.GetInstalledApplicationsEx(null));
            ApplicationInformationEx emissions = device.InstalledApps.Single(a => a.ApplicationId == 1002);

            Assert.True(device.UninstallApplication(emissions));
            // The second uninstall of the same application fails, and LastError records Failed.
            Assert.False(device.UninstallApplication(emissions));
            Assert.Equal(DeviceErrorCode.Failed, device.LastError);
            Assert.True(device.GetInstalledApplicationsEx(null));
            // After the uninstall, the list holds only applications 1001 and 1003, in that order.
            Assert.Equal(new short[] { 1001, 1003 }, device.InstalledApps.Select(a => a.ApplicationId));
        }
    }

    /// <summary>
    /// The registration state that the system details and uninstall lists show for an application.
    /// </summary>
    public class InstalledAppListItemTests
    {
        [Theory]
        [InlineData(RegistrationStatus.Registered, 0, 0, "Registered")]
        [InlineData(RegistrationStatus.NotPurchased, 3, 10, "Unregistered, 7 tries left")]
        [InlineData(RegistrationStatus.NotPurchased, 10, 10, "Expired")]
        public void ShowsTheRegistrationStateOrTheTriesLeft(RegistrationStatus status, short usage, short maximum, string state)
        {
            ApplicationInformationEx app = new ApplicationInformationEx { Description = "Emissions", Major = 2, RegistrationStatus = status, UsageCount = usage, MaximumEvaluationCount = maximum };

            // The tries left are the maximum minus the usage count, so 10 − 3 gives 7. When usage
            // equals the maximum, the text reads Expired.
            Assert.Equal("Emissions \r\n\t\t\tVersion 2.0.0.0\r\n\t\t\t" + state, new InstalledAppListItem(app).DisplayString);
        }
    }
}
