/*
 * Runs the web service client against a local service started on a free loopback port over a
 * private copy of its sample state file. An xUnit class fixture shares that service with every
 * test in the class. The tests cover device status, user creation and registration, and logins
 * with passwords encoded by a native helper. They also cover user updates, password reset,
 * registered apps, the update manifest, application identification, server time and the
 * certificate callback a call installs. A last test checks what a call does when nothing listens.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Xml.Linq;
using Dorvodor.Companion.iQDevice;
using Dorvodor.Iqws;
using IqwsServer;
using Xunit;

namespace Companion.Tests
{
    /// <summary>
    /// The web service stand-in on a free port of 127.0.0.1, over a fresh copy of its sample data.
    /// </summary>
    public class IqwsFixture : IDisposable
    {
        /// <summary>
        /// Passes the identity function, so the sample state is used unchanged.
        /// </summary>
        public IqwsFixture()
            : this(state => state)
        {
        }

        /// <summary>
        /// Starts the stand-in over the sample data as the given function changes it.
        /// </summary>
        protected IqwsFixture(Func<string, string> change)
        {
            // A unique folder per fixture, so separate fixtures do not share state.
            DataFolder = Path.Combine(Path.GetTempPath(), "iqws-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataFolder);
            // The sample state.xml is read from beside the service assembly, passed through change
            // and written into the new folder. A derived fixture can therefore alter the data
            // before the service starts.
            string state = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(IQService).Assembly.Location), "iqws-data", "state.xml"));
            File.WriteAllText(Path.Combine(DataFolder, "state.xml"), change(state));
            Service = new IQService(DataFolder, FreePort());
            // Started in the constructor, so the service is listening before any test of the class
            // runs.
            Service.Start();
        }

        public string DataFolder { get; private set; }

        public IQService Service { get; private set; }

        /// <summary>
        /// Binding port 0 lets the system pick an unused port, which is read back and released.
        /// Tests also use it as an address where nothing listens.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            // Disposes the service before deleting the folder it writes to.
            Service.Dispose();
            Directory.Delete(DataFolder, true);
        }
    }

    /// <summary>
    /// IqWebConnection against the stand-in. Each test uses its own units and users of the sample
    /// data, so none depends on another's changes: 100001 and 100003 are only read, 100004 gets
    /// registered, jsmith's details change and mjones's password is reset.
    /// </summary>
    public class IqWebConnectionTests : IClassFixture<IqwsFixture>
    {
        private readonly IqwsFixture fixture;

        public IqWebConnectionTests(IqwsFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// A password as the companion sends it: encoded by NativeFunc1 with a new IV.
        /// </summary>
        private static string Encode(string password)
        {
            // Takes a fresh random IV from a new AES provider on each call, so the same password
            // encodes differently every time.
            byte[] iv = new System.Security.Cryptography.AesCryptoServiceProvider().IV;
            StringBuilder output = new StringBuilder(256);
            // The native call returns 0 on success, with the output buffer's capacity passed as
            // its size.
            Assert.Equal(0, NativeMethods.NativeFunc1(iv, iv.Length, password, output, output.Capacity));
            return output.ToString();
        }

        private IqWebConnection Connect(int serial = 100002, string productKey = "R5T8W2N6Y4H7J")
        {
            // Defaults to unit 100002 with its matching key and product id 1.
            return new IqWebConnection(fixture.Service.ServiceAddress) { DeviceSerialNumber = serial, DeviceProductId = 1, ProductKey = productKey };
        }

        /// <summary>
        /// Units 100001 and 100002 answer with their status flags and owner. 100003 with a
        /// non-matching key gets the invalid key error, zero flags and a null owner.
        /// </summary>
        [Theory]
        [InlineData(100001, "Q7K2M9P4X1B3C", IqwsErrorCode.Success, 1, "")]
        [InlineData(100002, "R5T8W2N6Y4H7J", IqwsErrorCode.Success, 3, "jsmith")]
        [InlineData(100003, "Z9Z9Z9Z9Z9Z9Z", IqwsErrorCode.INVALID_OR_UNREGISTERED_PRODUCT_KEY, 0, null)]
        public void GetDeviceStatus_AnswersForTheUnitWhoseKeyMatches(int serial, string productKey, IqwsErrorCode expected, int flags, string owner)
        {
            int status;
            string ownerUserId;
            // The int result is cast to the error enum so it compares against named codes.
            Assert.Equal(expected, (IqwsErrorCode)Connect(serial, productKey).GetDeviceStatus(out status, out ownerUserId));
            Assert.Equal(flags, status);
            Assert.Equal(owner, ownerUserId);
        }

        [Fact]
        public void CreateUser_ThenRegisterDevice_MakesTheUserTheOwner()
        {
            IqWebConnection connection = Connect(100004, "N3V6B9C2X5Z8L");
            UserInfo user = new UserInfo { UserId = "pbrown", Password = Encode("secret3"), FullName = "Paul Brown", Address1 = "7 Elm Road", City = "Dayton", State = "OH", Zip = "45402", Country = "US", Phone = "9375550147" };

            // Creating the user also marks it active, and registering then links unit 100004 to
            // it. The status call reads that link back as registered with this owner.
            Assert.Equal(IqwsErrorCode.IQWS_ERR_NONE, (IqwsErrorCode)connection.CreateUser(user));
            Assert.True(user.IsActive);
            Assert.Equal(IqwsErrorCode.SUCCESS, (IqwsErrorCode)connection.RegisterDevice(user.UserId));

            int status;
            string owner;
            connection.GetDeviceStatus(out status, out owner);
            Assert.True(DeviceStatus.IsRegistered(status));
            Assert.Equal("pbrown", owner);
            Assert.Equal(IqwsErrorCode.IQWS_OK, (IqwsErrorCode)connection.AuthenticateUser("pbrown", Encode("secret3")));
        }

        [Theory]
        [InlineData("jsmith", "secret1", IqwsErrorCode.IQWS_OK)]
        [InlineData("jsmith", "secret2", IqwsErrorCode.INVALID_CREDENTIALS)]
        [InlineData("nobody", "secret1", IqwsErrorCode.INVALID_CREDENTIALS)]
        public void AuthenticateUser_ChecksTheDecodedPassword(string userId, string password, IqwsErrorCode expected)
        {
            // Every encoding uses a new IV, so only the decoded password can decide the result.
            Assert.Equal(expected, (IqwsErrorCode)Connect().AuthenticateUser(userId, Encode(password)));
        }

        [Fact]
        public void GetUser_FillsEachFieldFromItsOwnOutParameter_AndReadsBackAnUpdate()
        {
            IqWebConnection connection = Connect();
            UserInfo user;

            Assert.Equal(0, connection.GetUser("jsmith", out user));
            // The expected values list every field in order, so a value read into the wrong field
            // shows up as a mismatch.
            Assert.Equal(new[] { "jsmith", "John Smith", "Smith Garage", "12 Main Street", "", "Springfield", "IL", "62701", "US", "2175550123", "jsmith@example.com" },
                new[] { user.UserId, user.FullName, user.CompanyName, user.Address1, user.Address2, user.City, user.State, user.Zip, user.Country, user.Phone, user.Email });
            Assert.True(user.IsActive);

            user.City = "Chicago";
            user.Zip = "60601";
            user.Phone = "3125550199";
            Assert.Equal(0, connection.UpdateUser(user));
            UserInfo updated;
            connection.GetUser("jsmith", out updated);
            // The user read back after the update must equal the edited one.
            Assert.Equal(user, updated);
        }

        [Fact]
        public void ResetPassword_GivesATemporaryPasswordThatMustBeChanged()
        {
            IqWebConnection connection = Connect();

            // The temporary password is read straight from the state file the service writes.
            Assert.Equal(0, connection.ResetPassword("mjones"));
            string temporary = XDocument.Load(Path.Combine(fixture.DataFolder, "state.xml")).Descendants("User")
                .Single(u => (string)u.Attribute("UserId") == "mjones").Attribute("Password").Value;
            // After the reset the old password fails, and the temporary one succeeds only with the
            // reset-required code.
            Assert.Equal(IqwsErrorCode.INVALID_CREDENTIALS, (IqwsErrorCode)connection.AuthenticateUser("mjones", Encode("secret2")));
            Assert.Equal(IqwsErrorCode.IQWS_PASSWORD_RESET_REQUIRED, (IqwsErrorCode)connection.AuthenticateUser("mjones", Encode(temporary)));
            // UserLogin.cs reads 3 as "new password same as the temporary one".
            Assert.Equal(3, connection.UpdatePassword("mjones", Encode(temporary), Encode(temporary)));
            // A different new password is accepted and then logs in with the normal success code.
            Assert.Equal(0, connection.UpdatePassword("mjones", Encode(temporary), Encode("secret4")));
            Assert.Equal(IqwsErrorCode.IQWS_OK, (IqwsErrorCode)connection.AuthenticateUser("mjones", Encode("secret4")));
        }

        [Fact]
        public void GetRegisteredApps_LeavesOutKitIds()
        {
            IEnumerable<IqWebConnection.SoftwareApp> apps;

            // The sample's apps come back as 1001 and 1004 with kit ids left out, and only the
            // first is activated.
            Assert.Equal(0, Connect().GetRegisteredApps(out apps));
            Assert.Equal(new short[] { 1001, 1004 }, apps.Select(a => a.ApplicationId));
            Assert.Equal(new[] { true, false }, apps.Select(a => a.IsStatusActivated));
            Assert.Equal(3, apps.First().ApplicationMajorVersion);
            Assert.Equal(1, apps.First().ApplicationMinorVersion);
            Assert.False(string.IsNullOrEmpty(apps.First().ActivationCode));
        }

        /// <summary>
        /// The later the date asked, the fewer items come back: six, then the last three, then none
        /// with the not-updated code and an empty list.
        /// </summary>
        [Theory]
        [InlineData("2026-11-01", IqwsErrorCode.Success, "AP AP SB PT OS CA")]
        [InlineData("2026-11-10", IqwsErrorCode.Success, "PT OS CA")]
        [InlineData("2026-12-01", IqwsErrorCode.APPLICATION_NOT_UPDATED, "")]
        public void GetManifest_ReturnsTheItemsDatedAfterTheDateAsked(string since, IqwsErrorCode expected, string types)
        {
            IEnumerable<IqWebConnection.UpdateManifestItemInfo> items;

            Assert.Equal(expected, (IqwsErrorCode)Connect().GetManifest(out items, DateTime.Parse(since)));
            Assert.Equal(types, string.Join(" ", items.Select(i => i.UpdateType)));
            // Every install file URL lies under the service's file address, and every patch item
            // carries patch number 2.
            Assert.All(items, i => Assert.StartsWith(fixture.Service.FilesAddress, i.InstallFileURL));
            Assert.All(items.Where(i => i.UpdateType == "PT"), i => Assert.Equal(2, i.PatchNumber));
        }

        [Fact]
        public void IdentifyApplication_RefusesAnEmptyKeyLocally_AndTheServiceRefusesAKey()
        {
            string description, status, partNumber;
            short appId;
            byte major, minor;
            // Nothing listens at this address, so the InvalidProductKey result shows the empty key
            // is refused before any call goes out.
            IqWebConnection offline = new IqWebConnection("http://127.0.0.1:" + IqwsFixture.FreePort() + "/iqws/service.svc");

            Assert.Equal(IqwsErrorCode.InvalidProductKey, (IqwsErrorCode)offline.IdentifyApplication("", out description, out status, out partNumber, out appId, out major, out minor));
            // The service refuses this key, and the out application id stays 0.
            Assert.NotEqual(IqwsErrorCode.NO_ERROR, (IqwsErrorCode)Connect().IdentifyApplication("7HQ2-KD93-PL4X", out description, out status, out partNumber, out appId, out major, out minor));
            Assert.Equal(0, appId);
        }

        [Fact]
        public void GetServerTime_IsTheServiceClock()
        {
            // Allows one minute either way between the service clock and the test's clock.
            Assert.InRange(Connect().GetServerTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        /// <summary>
        /// The certificate check that a call puts in place names only the web service's host: an
        /// update file's server keeps the default check.
        /// </summary>
        [Fact]
        public void AfterACall_OnlyTheServiceHostGetsTheServiceCertificateCheck()
        {
            // These requests are created but never sent. They give the callback a sender whose
            // host it can compare.
            HttpWebRequest download = (HttpWebRequest)WebRequest.Create("https://downloads.example.net/files/bundle6.cab");
            HttpWebRequest service = (HttpWebRequest)WebRequest.Create("https://127.0.0.1/iqws/service.svc");
            Connect().GetServerTime();
            // The process-wide callback that the call above installed.
            RemoteCertificateValidationCallback check = ServicePointManager.ServerCertificateValidationCallback;

            // For another host the callback follows the policy errors, accepting with none and
            // refusing a chain error. For the service host it refuses even with no errors.
            Assert.True(check(download, null, null, SslPolicyErrors.None));
            Assert.False(check(download, null, null, SslPolicyErrors.RemoteCertificateChainErrors));
            Assert.False(check(service, null, null, SslPolicyErrors.None));
        }

        [Fact]
        public void Calls_WithNoServerListening_ThrowEndpointNotFound()
        {
            int status;
            string owner;
            // A free port with no listener. The connection failure is not caught by the client and
            // reaches the test as EndpointNotFoundException.
            IqWebConnection connection = new IqWebConnection("http://127.0.0.1:" + IqwsFixture.FreePort() + "/iqws/service.svc") { ProductKey = "Q7K2M9P4X1B3C" };

            Assert.Throws<EndpointNotFoundException>(() => connection.GetDeviceStatus(out status, out owner));
        }
    }
}
