/*
 * Wraps a generated web service client so a caller sets a device's serial number, product id and
 * product key once, as properties, and each API method adds them, with a hash derived from them,
 * to the service call. Each API method first calls InitializeConnection, which on first use
 * creates the client and installs a process-wide server certificate check for the endpoint's host.
 * Dispose aborts the client and hands the check back through Restore. Methods return the service's
 * integer codes, which are compared with IqwsErrorCode. User records, registered apps and update
 * manifests are copied from the service's types into this class's own types.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Policy;
using System.ServiceModel;
using System.Text;

namespace Dorvodor.Iqws
{
    /// <summary>
    /// Set DeviceSerialNumber, DeviceProductId and ProductKey before calling methods that send
    /// ApiPassword, because the hash is rebuilt from them on every call and a null ProductKey makes
    /// PasswordHash throw when it reads the key's length.
    /// </summary>
    public class IqWebConnection : IDisposable
    {
        private int privateDeviceSerialNumber;
        private short privateDeviceProductId;
        private string privateProductKey;
        /// <summary>
        /// Null until the first API call and again after Dispose; a call made after Dispose builds
        /// a new client and installs a new certificate policy.
        /// </summary>
        private IQServiceClient service1;
        /// <summary>
        /// Created together with service1 and restored in Dispose only while service1 is non-null,
        /// so the two are paired.
        /// </summary>
        private MyCertPolicy certPolicy;
        /// <summary>
        /// Read only by InitializeConnection, so it has no effect once the client exists; its host
        /// is the one the custom certificate check applies to.
        /// </summary>
        private string endPointAddress = string.Empty;

        public IqWebConnection()
        {
            this.endPointAddress = "https://iqtest.dorvodor.com/iqws/service.svc";
        }

        /// <summary>
        /// The address is not checked here; a null or malformed value makes new Uri in
        /// InitializeConnection throw on the first API call.
        /// </summary>
        public IqWebConnection(string endPoint)
        {
            this.endPointAddress = endPoint;
        }
        public int DeviceSerialNumber {get {return privateDeviceSerialNumber;} set {privateDeviceSerialNumber = value;}}

        public short DeviceProductId {get {return privateDeviceProductId;} set {privateDeviceProductId = value;}}
        public string ProductKey {get {return privateProductKey;} set {privateProductKey = value;}}
        /// <summary>
        /// Recomputed on each read, so later property changes affect the next call.
        /// </summary>
        private string ApiPassword {get {return PasswordHash(DeviceSerialNumber, DeviceProductId, ProductKey);}}

        private void InitializeConnection ()
        {
            // The client and the certificate policy are created once and reused; no method other
            // than Dispose resets service1.
            if ( service1 == null ) {
                // This replaces the process-wide ServicePointManager callback; requests to other
                // servers than this connection's keep the callback it replaced, which Dispose puts
                // back.
                certPolicy = MyCertPolicy.Set(new Uri(endPointAddress).Host);
                // The named binding is read from the application's configuration file, so a
                // missing entry fails here on first use.
                service1 = new IQServiceClient(new BasicHttpBinding("BasicHttpBinding_IIQService"), new EndpointAddress(endPointAddress));
            }
        }

        ~IqWebConnection ()
        {
            // Passing false means the finalizer neither aborts the client nor restores the
            // certificate callback.
            Dispose(false);
        }

        public void Dispose ()
        {
            Dispose(true);
        }

        private void Dispose(bool isDisposing)
        {
            // Dispose aborts the channel, which releases it at once, and drops the reference; the
            // finalizer path does nothing because the client may already be finalized.
            if ( isDisposing && service1 != null) {
                service1.Abort();
                service1 = null;
                // Runs after the client is dropped, so the process-wide callback is changed back
                // only on an explicit Dispose.
                certPolicy.Restore();
            }
        }

        /// <summary>
        /// Builds the text as serial number, then the fixed salt, then product id, then the key,
        /// all formatted with the invariant culture; for example serial 1234, product id 5 and key
        /// ABC give 1234, the salt, 5, ABC joined with no separators, which is then hashed.
        /// </summary>
        static private string PasswordHash(int deviceSerialNumber, short deviceProductId, string password)
        {
            const string salt = "<API_SALT>";
            string combo = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}", deviceSerialNumber, salt, deviceProductId, password);
          	
            // A key of exactly 26 characters is returned unchanged and skips the hash; any other
            // length is hashed, which is why a null key throws here.
            if(password.Length == 26)
            {
            	  return password;
            }
            
            return GetMD5Sum(combo);
        }
        
        /// <summary>
        /// Returns the Base64 text of an MD5 digest taken over the string's UTF-16 bytes, so the
        /// same text always yields the same 24-character value.
        /// </summary>
        private static string GetMD5Sum(string str)
        {
        	  // First we need to convert the string into bytes, which
        	  // means using a text encoder.
          	Encoder enc = System.Text.Encoding.Unicode.GetEncoder();

            // Create a buffer large enough to hold the string
            byte[] unicodeText = new byte[str.Length * 2];
            // Encoding.Unicode is UTF-16 little-endian with two bytes per char, so a buffer of
            // twice the length holds the whole string exactly.
            enc.GetBytes(str.ToCharArray(), 0, str.Length, unicodeText, 0, true);

            // Now that we have a byte array we can ask the CSP to hash it
        	  MD5 md5 = new MD5CryptoServiceProvider();
        	  byte[] result = md5.ComputeHash(unicodeText);

            // The 16-byte digest becomes 24 Base64 characters, the last two being padding.
            return Convert.ToBase64String(result);
        }

        /// <summary>
        /// Used on user fields so the service receives empty strings where the caller left a field
        /// null.
        /// </summary>
        static private string NotNull(string s1)
        {
            return s1 ?? String.Empty;
        }

        //
        // WS API functions
        //

        public int GetDeviceStatus(out int productStatus, out string ownerUserId)
        {
            productStatus = 0;
            ownerUserId = null;
            InitializeConnection ();
            // Device credentials travel with every device-bound call; the out values are whatever
            // the service returns, even on a nonzero code.
            return service1.GetDeviceStatus(out productStatus, out ownerUserId, DeviceSerialNumber, DeviceProductId, ApiPassword);
        }

        public int RegisterDevice(string userId)
        {
            InitializeConnection ();
            int ret = service1.RegisterDevice(DeviceSerialNumber, DeviceProductId, userId, ApiPassword);
            return ret;
        }

        /// <summary>
        /// The caller's object is changed only on success: the service's assigned user id replaces
        /// the requested one and IsActive becomes true.
        /// </summary>
        public int CreateUser(UserInfo userInfo1)
        {
            if ( userInfo1 == null ) {
                throw new ArgumentNullException();
            }
            InitializeConnection ();
            string userId;
            // This call sends a user id and password but no device serial, product id or hash.
            int ret = service1.createUser(out userId, NotNull(userInfo1.UserId), NotNull(userInfo1.Password), NotNull(userInfo1.CompanyName), NotNull(userInfo1.Country), NotNull(userInfo1.FullName), NotNull(userInfo1.Address1), NotNull(userInfo1.Address2), NotNull(userInfo1.City), NotNull(userInfo1.State), NotNull(userInfo1.Zip), NotNull(userInfo1.Phone), NotNull(userInfo1.Email));
            if ( ret == (int)IqwsErrorCode.Success ) {
                userInfo1.UserId = userId;
                userInfo1.IsActive = true;
            }
            return ret;
        }

        /// <summary>
        /// Unlike CreateUser, no user id or password is sent; the service assigns the id, and the
        /// device credentials are sent instead.
        /// </summary>
        public int CreateUserNormal(UserInfo userInfo1)
        {
            if ( userInfo1 == null ) {
                throw new ArgumentNullException();
            }
            InitializeConnection ();
            string userId;
            int ret = service1.CreateUserNormal(out userId, NotNull(userInfo1.CompanyName), NotNull(userInfo1.Country), NotNull(userInfo1.FullName), NotNull(userInfo1.Address1), NotNull(userInfo1.Address2), NotNull(userInfo1.City), NotNull(userInfo1.State), NotNull(userInfo1.Zip), NotNull(userInfo1.Phone), NotNull(userInfo1.Email), DeviceSerialNumber, DeviceProductId, ApiPassword);
            if ( ret == (int)IqwsErrorCode.Success ) {
                userInfo1.UserId = userId;
                userInfo1.IsActive = true;
            }
            return ret;
        }

        public int UpdateUser(UserInfo userInfo1)
        {
            if ( userInfo1 == null ) {
                throw new ArgumentNullException();
            }
            InitializeConnection ();
            // UserId is passed as given, without the empty-string substitution applied to the
            // other fields.
            int ret = service1.UpdateUser(userInfo1.UserId, NotNull(userInfo1.CompanyName), NotNull(userInfo1.FullName), NotNull(userInfo1.Address1), NotNull(userInfo1.Address2), NotNull(userInfo1.City), NotNull(userInfo1.State), NotNull(userInfo1.Zip), NotNull(userInfo1.Country), NotNull(userInfo1.Phone), NotNull(userInfo1.Email), DeviceSerialNumber, DeviceProductId, ApiPassword);
            return ret;
        }

        /// <summary>
        /// userInfo1 is never null on return; on a nonzero code it is a fresh UserInfo with default
        /// fields rather than partial data.
        /// </summary>
        public int GetUser(string userId, out UserInfo userInfo1)
        {
            userInfo1 = new UserInfo();
            InitializeConnection ();
            string FullName, CompanyName, Address1, Address2, City, State, Zip, Country, Phone, Email;
            byte IsActive;
            int ret = service1.GetUser(out FullName, out CompanyName, out Address1, out Address2, out City, out State, out Zip, out Phone, out Email, out Country, out IsActive, userId, DeviceSerialNumber, DeviceProductId, ApiPassword);
            if ( ret == (int)IqwsErrorCode.Success ) {
                userInfo1 = new UserInfo();
                userInfo1.UserId = userId;
                userInfo1.FullName = FullName;
                userInfo1.CompanyName = CompanyName;
                userInfo1.Address1 = Address1;
                userInfo1.Address2 = Address2;
                userInfo1.City = City;
                userInfo1.State = State;
                userInfo1.Zip = Zip;
                userInfo1.Country = Country;
                userInfo1.Phone = Phone;
                userInfo1.Email = Email;
                // The service reports activity as a byte, so any nonzero value means active.
                userInfo1.IsActive = (IsActive != 0);
            }
            return ret;
        }

        public int GenerateActivationCode(string productKey, string userId, out string activationCode)
        {
            InitializeConnection ();
            // The service expects the product key before the hash and the user id last, an order
            // different from this method's parameters.
            int ret = service1.GenerateActivationCode(out activationCode, DeviceSerialNumber, DeviceProductId, productKey, ApiPassword, userId);
            return ret;
        }

        /// <summary>
        /// The out values are preset so that the early return for a missing key still leaves them
        /// defined.
        /// </summary>
        public int IdentifyApplication(string productKey, out string appDescription, out string appStatus, out string appPartNumber, out short appId, out byte appMajorVersion, out byte appMinorVersion)
        {
            appPartNumber = null;
            appDescription = null;
            appStatus = null;
            appId = 0;
            appMajorVersion = 0;
            appMinorVersion = 0;

            // A null or empty key returns InvalidProductKey (501) without opening a connection.
            if ( string.IsNullOrEmpty(productKey) ) {
                return (int)IqwsErrorCode.InvalidProductKey;
            }

            InitializeConnection ();
            // The service lists part number, id and versions first, so the out arguments are
            // reordered against this method's signature.
            int ret = service1.IdentifyApplication(out appPartNumber, out appId, out appMajorVersion, out appMinorVersion, out appDescription, out appStatus, productKey, DeviceSerialNumber, DeviceProductId, ApiPassword);
            return ret;
        }

        /// <summary>
        /// Client-side copy of one registered application, detached from the service's
        /// RegisteredApp type.
        /// </summary>
        public class SoftwareApp
        {
            public short    ApplicationId;
            public byte     ApplicationMajorVersion;
            public byte     ApplicationMinorVersion;
            public string   ActivationCode;
            public string   ProductKeyStatus;

            public SoftwareApp()
            {
                this.ApplicationId = 0;
                this.ApplicationMajorVersion = 0;
                this.ApplicationMinorVersion = 0;
                this.ActivationCode = String.Empty;
                this.ProductKeyStatus = String.Empty;
            }

            /// <summary>
            /// Field-by-field copy of another instance; a null argument throws
            /// NullReferenceException.
            /// </summary>
            public SoftwareApp(SoftwareApp newApp)
            {
                this.ApplicationId           = newApp.ApplicationId;
                this.ApplicationMajorVersion = newApp.ApplicationMajorVersion;
                this.ApplicationMinorVersion = newApp.ApplicationMinorVersion;
                this.ActivationCode          = newApp.ActivationCode;
                this.ProductKeyStatus        = newApp.ProductKeyStatus;
            }

            public bool IsStatusActivated
            {
                get
                {
                    // Compares only the first seven characters, ignoring case, so a status of
                    // activated, ACTIVATED or ACTIVATE all count as activated.
                    return (string.Compare(this.ProductKeyStatus, 0, "ACTIVATED", 0, 7, StringComparison.InvariantCultureIgnoreCase) == 0);
                }
            }
        }

        /// <summary>
        /// softApps is never null: it is an empty list when the service returns no array, and the
        /// service's code is returned whether or not it indicates success.
        /// </summary>
        public int GetRegisteredApps(out IEnumerable<SoftwareApp> softApps)
        {
            InitializeConnection ();
            int ret = service1.GetRegisteredApps(out RegisteredApp[] regApps, DeviceSerialNumber, DeviceProductId, ApiPassword);
            List<SoftwareApp> appList = new List<SoftwareApp>();
            if ( regApps != null ) {
                appList.Capacity = regApps.Length;
                foreach ( RegisteredApp regApp in regApps ) {
                    if ( regApp != null ) {
                        // Application ids from 2000 through 2999 are left out; for example 1999
                        // and 3000 are kept while 2000 and 2500 are dropped.
                        if ( (regApp.ApplicationId < 2000) || (regApp.ApplicationId >= 3000) ) {
                            SoftwareApp app = new SoftwareApp();
                            // The casts narrow the service's values into short and byte fields.
                            app.ApplicationId           = (short)regApp.ApplicationId;
                            app.ApplicationMajorVersion = (byte)regApp.ApplicationMajorVersion;
                            app.ApplicationMinorVersion = (byte)regApp.ApplicationMinorVersion;
                            app.ActivationCode          = regApp.ActivationCode;
                            app.ProductKeyStatus        = regApp.ProductKeyStatus;
                            appList.Add(app);
                        }
                    }
                }
            }
            softApps = appList;
            return ret;
        }

        /// <summary>
        /// Checks a user id and password only; no device credentials are sent.
        /// </summary>
        public int AuthenticateUser(string UserID, string Password)
        {
            int ret = 0;
            InitializeConnection ();
            ret = service1.authenticateUser(UserID, Password);
            return ret;
        }

        /// <summary>
        /// Client-side copy of one update manifest entry from the service.
        /// </summary>
        public class UpdateManifestItemInfo
        {
            public int      ProductID;

            public DateTime DateUpdated;

            // pack or patch
            public string   UpdateType;

            public bool     MandatoryUpdate;
            public int      MinSystemBundleNo;

            public short    ApplicationID;
            public int      Major;
            public int      Minor;
            public int      Build;
            public int      Revision;
            public string   Description;
            public string   InstallFileURL;

            public bool     LocalInstall;

            public UpdateManifestItemInfo()
            {
                MinSystemBundleNo = 0;
                ApplicationID = 0;
                LocalInstall = false;
            }

            /// <summary>
            /// Field-by-field copy; a null argument throws NullReferenceException.
            /// </summary>
            public UpdateManifestItemInfo(UpdateManifestItemInfo newItem)
            {
                this.ProductID          = newItem.ProductID;
                this.DateUpdated        = newItem.DateUpdated;
                this.UpdateType         = newItem.UpdateType;
                this.MandatoryUpdate    = newItem.MandatoryUpdate;
                this.MinSystemBundleNo  = newItem.MinSystemBundleNo;
                this.ApplicationID      = newItem.ApplicationID;
                this.Major              = newItem.Major;
                this.Minor              = newItem.Minor;
                this.Build              = newItem.Build;
                this.Revision           = newItem.Revision;
                this.Description        = newItem.Description;
                this.InstallFileURL     = newItem.InstallFileURL;
                this.LocalInstall       = newItem.LocalInstall;
            }

            /// <summary>
            /// Only a PT update type, matched ignoring case, reports Major as its patch number; any
            /// other type, including null, gives 0.
            /// </summary>
            public int PatchNumber 
            {
                get
                {
                    if ( string.Compare(UpdateType, "PT", true) == 0 ) {
                        return Major;
                    }
                    return 0;
                }
            }
        }

        /// <summary>
        /// UpdateArray ends as a non-null list of the non-null entries; the service's code is
        /// returned without being checked.
        /// </summary>
        public int GetManifest(out IEnumerable<UpdateManifestItemInfo> UpdateArray, DateTime date)
        {
            int                     ret = 0;
            UpdateArray = null;
            InitializeConnection ();
            // The stored device product id, not any other product id, selects the manifest.
            ret = service1.GetManifest(out manifestItem[] updates, privateDeviceProductId, date);
            List<UpdateManifestItemInfo>    newList = new List<UpdateManifestItemInfo>();

            if ( updates != null ) {
                newList.Capacity = updates.Length;
                foreach ( manifestItem man1 in updates ) {
                    if ( man1 != null ) {
                        UpdateManifestItemInfo newItem = new UpdateManifestItemInfo();
                        newItem.ProductID = man1.productID;
                        newItem.DateUpdated = man1.date;
                        newItem.UpdateType = man1.type;
                        // Manditory update is a misspelling
                        newItem.MandatoryUpdate = man1.manditory;
                        // Description and link are trimmed before storing, so both must come back
                        // non-null from the service.
                        newItem.Description = man1.description.Trim();
                        newItem.MinSystemBundleNo = man1.minSysBundle;
                        newItem.ApplicationID = (short)man1.applicationID;
                        // Major and minor pass through a byte cast before landing in int fields.
                        newItem.Major = (byte)man1.major;
                        newItem.Minor = (byte)man1.minor;
                        newItem.Build = man1.build;
                        newItem.Revision = man1.revision;
                        newItem.InstallFileURL = man1.link.Trim();

                        newList.Add(newItem);
                    }
                }
            }

            UpdateArray = newList;

            return ret;
        }

        /// <summary>
        /// Sends the user's own credentials; no device credentials are included.
        /// </summary>
        public int UpdatePassword(string userid, string oldPassword, string newPassword)
        {
            int ret = 0;
            InitializeConnection ();
            ret = service1.updatePassword(userid, oldPassword, newPassword);
            return ret;
        }

        public int ResetPassword(string userid)
        {
            int ret = 0;
            InitializeConnection ();
            // Unlike UpdatePassword, a reset needs only the user id plus the device credentials.
            ret = service1.resetPassword(userid, DeviceSerialNumber, DeviceProductId, ApiPassword);
            return ret;
        }

        /// <summary>
        /// Any failure from connecting or from the call reaches the caller as an exception; no
        /// error code is returned.
        /// </summary>
        public DateTime GetServerTime()
        {
            DateTime                time1;
            try {
                InitializeConnection ();
                time1 = service1.getServerTime();
            }
            catch(Exception) {
                // The exception is rethrown with its original stack.
                throw;
            }
            return time1;
        }

        /// <summary>
        /// Server certificate check that is installed globally but judges only requests to this
        /// connection's host.
        /// </summary>
        private class MyCertPolicy : ICertificatePolicy
        {
            // error code which is passed in Problem parameter of CheckValidationResult
            // certificate has a valid name matching the action we are performing
            private const int CERT_E_CN_NO_MATCH = -2146762481; // 0x800B010F

            // save the original policy so I can leave things cleaner than I found them
            private readonly RemoteCertificateValidationCallback OriginalPolicy;
            // the web service's host, the only server that the subject check below applies to
            private readonly string ServiceHost;

            private MyCertPolicy (RemoteCertificateValidationCallback originalValidationPolicy, string serviceHost)
            {
                this.OriginalPolicy = originalValidationPolicy;
                this.ServiceHost = serviceHost;
                return;
            }

            public bool CheckValidationResult(ServicePoint sp, X509Certificate cert, WebRequest req, int problem)
            {
                // Accepts only when the reported problem code is zero.
                return problem == 0;
            }

            /// <summary>
            /// Matches ServicePointManager's validation callback signature; the sender is the
            /// request being validated.
            /// </summary>
            private bool CheckServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                // Other servers get the callback that was in place before, or the default check.
                HttpWebRequest request = sender as HttpWebRequest;
                // The host is compared ignoring case; a sender that is not an HttpWebRequest is
                // passed on like any other server.
                if ( request == null || string.Compare(request.RequestUri.Host, ServiceHost, StringComparison.OrdinalIgnoreCase) != 0 ) {
                    return OriginalPolicy != null ? OriginalPolicy(sender, certificate, chain, sslPolicyErrors) : sslPolicyErrors == SslPolicyErrors.None;
                }

                // Any chain, name or availability error rejects the service's certificate before
                // the subject is looked at.
                if (sslPolicyErrors != SslPolicyErrors.None) {
                    return false;
                }

                string subject = certificate != null ? certificate.Subject : null;
                if ( !string.IsNullOrEmpty(subject) ) { // I do not expect the subject to be empty or null, but test anyway to ensure no exceptions are thrown
                    // The subject must contain one of the two listed domain names; a plain
                    // substring test, so the text may appear anywhere in the subject.
                    if ( (subject.IndexOf(@"dortatro.com") >= 0) || (subject.IndexOf(@"dorvodor.com") >= 0) ) {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Captures whatever callback is installed at this moment so Restore can reinstate it
            /// later.
            /// </summary>
            public static MyCertPolicy Set (string serviceHost)
            {
                // add a function to be called for certificate related events
                MyCertPolicy policy = new MyCertPolicy(ServicePointManager.ServerCertificateValidationCallback, serviceHost);
                // The replacement is process-wide and applies to every request made after this
                // point.
                ServicePointManager.ServerCertificateValidationCallback = policy.CheckServerCertificate;
                return policy;
            }

            public void Restore ()
            {
                // When no callback was installed before Set, this policy's callback stays in
                // place.
                if ( OriginalPolicy != null ) {
                    ServicePointManager.ServerCertificateValidationCallback = OriginalPolicy;
                }
            }

        }

    }
}
