// Stand-in for the iQ web service (the server behind Dorvodor.Iqws.IIQService): sign-in and unit
// registration on 127.0.0.1 over BasicHttpBinding, plus the update files over plain HTTP.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Threading;
using Dorvodor.Iqws;

namespace IqwsServer
{
    /// <summary>
    /// One instance serves every call, one at a time, and writes each change back to state.xml in
    /// its data folder. Calls that carry device data are answered only when their key is the
    /// ApiPassword IqWebConnection computes from the unit's serial number, product id and product
    /// key. The licence calls (IdentifyApplication, GenerateActivationCode) always refuse.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class IQService : IIQService, IDisposable
    {
        /// <summary>
        /// updatePassword's answer when the new password is the temporary one (UserLogin.cs).
        /// </summary>
        private const int PasswordSameAsTemporary = 3;

        private readonly string dataFolder;
        private readonly ServiceData data;
        private readonly Random random = new Random();
        private ServiceHost host;
        private HttpListener fileListener;

        /// <summary>
        /// Reads state.xml from dataFolder; Start then listens on 127.0.0.1 at the given port.
        /// </summary>
        public IQService(string dataFolder, int port)
        {
            this.dataFolder = dataFolder;
            this.data = ServiceData.Load(Path.Combine(dataFolder, "state.xml"));
            ServiceAddress = string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/iqws/service.svc", port);
            FilesAddress = string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/files/", port);
        }

        public string ServiceAddress { get; private set; }

        /// <summary>
        /// The manifest's links: this address followed by a file name of the files folder.
        /// </summary>
        public string FilesAddress { get; private set; }

        public void Start()
        {
            host = new ServiceHost(this);
            // Exact makes Mono listen on 127.0.0.1 alone, where the file listener shares the port.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.None) { HostNameComparisonMode = HostNameComparisonMode.Exact };
            host.AddServiceEndpoint(typeof(IIQService), binding, ServiceAddress);
            host.Open();
            fileListener = new HttpListener();
            fileListener.Prefixes.Add(FilesAddress);
            fileListener.Start();
            new Thread(ServeFiles) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            if (fileListener != null)
            {
                fileListener.Close();
            }
            if (host != null)
            {
                host.Close();
            }
        }

        private void ServeFiles()
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = fileListener.GetContext();
                    string path = Path.Combine(dataFolder, "files", Path.GetFileName(context.Request.Url.LocalPath));
                    if (File.Exists(path))
                    {
                        byte[] content = File.ReadAllBytes(path);
                        context.Response.ContentType = "application/octet-stream";
                        context.Response.ContentLength64 = content.Length;
                        context.Response.OutputStream.Write(content, 0, content.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                    context.Response.Close();
                }
            }
            catch (HttpListenerException)
            {
                // The listener was closed.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Save()
        {
            data.Save(Path.Combine(dataFolder, "state.xml"));
        }

        [DllImport("CompanionHelper", CharSet = CharSet.Ansi)]
        private static extern int NativeFunc2(string encoded, StringBuilder output, int capacity);

        /// <summary>
        /// Passwords arrive encoded by the companion's NativeFunc1; one that does not decode is empty.
        /// </summary>
        private static string Decode(string encoded)
        {
            StringBuilder text = new StringBuilder(256);
            return NativeFunc2(encoded ?? string.Empty, text, text.Capacity) == 0 ? text.ToString() : string.Empty;
        }

        /// <summary>
        /// The key IqWebConnection sends: MD5 of serial, salt, product id and product key as UTF-16
        /// text, in Base64, or the product key itself when it is 26 characters long.
        /// </summary>
        private static string ApiPassword(int serial, short productId, string productKey)
        {
            if (productKey.Length == 26)
            {
                return productKey;
            }
            string combo = string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}", serial, "<API_SALT>", productId, productKey);
            using (MD5 md5 = MD5.Create())
            {
                return Convert.ToBase64String(md5.ComputeHash(Encoding.Unicode.GetBytes(combo)));
            }
        }

        /// <summary>
        /// The unit the call is made for, or null when it is unknown or the key does not match.
        /// </summary>
        private Unit FindUnit(int serial, short productId, string key)
        {
            Unit unit = data.Units.Find(u => u.Serial == serial && u.ProductId == productId);
            return unit != null && key == ApiPassword(serial, productId, unit.ProductKey) ? unit : null;
        }

        private User FindUser(string userId)
        {
            return data.Users.Find(u => string.Equals(u.UserId, userId, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A name is needed; an e-mail address, when given, needs an @.
        /// </summary>
        private static int CheckDetails(string fullName, string email)
        {
            if (string.IsNullOrWhiteSpace(fullName))
            {
                return (int)IqwsErrorCode.ParameterFullName;
            }
            if (!string.IsNullOrEmpty(email) && email.IndexOf('@') < 1)
            {
                return (int)IqwsErrorCode.ParameterEmail;
            }
            return (int)IqwsErrorCode.Success;
        }

        private static void SetDetails(User user, string companyName, string country, string fullName, string address1, string address2, string city, string state, string zip, string phone, string email)
        {
            user.CompanyName = companyName;
            user.Country = country;
            user.FullName = fullName;
            user.Address1 = address1;
            user.Address2 = address2;
            user.City = city;
            user.State = state;
            user.Zip = zip;
            user.Phone = phone;
            user.Email = email;
        }

        /// <summary>
        /// Gives the user a new temporary password that must be changed at the next sign-in. The
        /// real service mails it; the stand-in writes it to its console (and state.xml).
        /// </summary>
        private void SetTemporaryPassword(User user)
        {
            const string letters = "abcdefghjkmnpqrstuvwxyz23456789";
            char[] password = new char[8];
            for (int i = 0; i < password.Length; i++)
            {
                password[i] = letters[random.Next(letters.Length)];
            }
            user.Password = new string(password);
            user.MustChangePassword = true;
            Console.WriteLine("Temporary password for {0} <{1}>: {2}", user.UserId, user.Email, user.Password);
        }

        public int GetUser(out string fullName, out string companyName, out string address1, out string address2, out string city, out string state, out string zip, out string phone, out string email, out string country, out byte isActive, string userId, int deviceSerialNumber, short deviceProductID, string key)
        {
            User user = FindUser(userId);
            fullName = companyName = address1 = address2 = city = state = zip = phone = email = country = null;
            isActive = 0;
            if (FindUnit(deviceSerialNumber, deviceProductID, key) == null)
            {
                return (int)IqwsErrorCode.ClientAuthentication;
            }
            if (user == null)
            {
                return (int)IqwsErrorCode.ParameterUserID;
            }
            fullName = user.FullName;
            companyName = user.CompanyName;
            address1 = user.Address1;
            address2 = user.Address2;
            city = user.City;
            state = user.State;
            zip = user.Zip;
            phone = user.Phone;
            email = user.Email;
            country = user.Country;
            isActive = (byte)(user.IsActive ? 1 : 0);
            return (int)IqwsErrorCode.Success;
        }

        public int GetDeviceStatus(out int statusFlags, out string ownerUserId, int deviceSerialNumber, short deviceProductId, string key)
        {
            Unit unit = FindUnit(deviceSerialNumber, deviceProductId, key);
            statusFlags = unit != null ? unit.StatusFlags : 0;
            ownerUserId = unit != null ? unit.Owner ?? string.Empty : null;
            return (int)(unit != null ? IqwsErrorCode.Success : IqwsErrorCode.ClientAuthentication);
        }

        /// <summary>
        /// A unit registered to someone else stays theirs (Failure).
        /// </summary>
        public int RegisterDevice(int deviceSerialNumber, short deviceProductId, string userId, string key)
        {
            Unit unit = FindUnit(deviceSerialNumber, deviceProductId, key);
            User user = FindUser(userId);
            if (unit == null)
            {
                return (int)IqwsErrorCode.ClientAuthentication;
            }
            if (user == null)
            {
                return (int)IqwsErrorCode.ParameterUserID;
            }
            if (DeviceStatus.IsRegistered(unit.StatusFlags) && !string.Equals(unit.Owner, user.UserId, StringComparison.OrdinalIgnoreCase))
            {
                return (int)IqwsErrorCode.Failure;
            }
            unit.StatusFlags |= 2;
            unit.Owner = user.UserId;
            Save();
            return (int)IqwsErrorCode.Success;
        }

        /// <summary>
        /// Creates an account for the unit's user with a made-up user id and a temporary password.
        /// </summary>
        public int CreateUserNormal(out string userId, string companyName, string country, string fullName, string address1, string address2, string city, string state, string zip, string phone, string email, int deviceSerialNumber, short deviceProductID, string key)
        {
            userId = null;
            if (FindUnit(deviceSerialNumber, deviceProductID, key) == null)
            {
                return (int)IqwsErrorCode.ClientAuthentication;
            }
            int ret = CheckDetails(fullName, email);
            if (ret != (int)IqwsErrorCode.Success)
            {
                return ret;
            }
            int number = data.Users.Count + 1;
            while (FindUser("user" + number) != null)
            {
                number++;
            }
            User user = new User { UserId = "user" + number, IsActive = true };
            SetDetails(user, companyName, country, fullName, address1, address2, city, state, zip, phone, email);
            SetTemporaryPassword(user);
            data.Users.Add(user);
            Save();
            userId = user.UserId;
            return ret;
        }

        public int UpdateUser(string userId, string companyName, string fullName, string address1, string address2, string city, string state, string zip, string country, string phone, string email, int deviceSerialNumber, short deviceProductID, string key)
        {
            User user = FindUser(userId);
            if (FindUnit(deviceSerialNumber, deviceProductID, key) == null)
            {
                return (int)IqwsErrorCode.ClientAuthentication;
            }
            if (user == null)
            {
                return (int)IqwsErrorCode.ParameterUserID;
            }
            int ret = CheckDetails(fullName, email);
            if (ret == (int)IqwsErrorCode.Success)
            {
                SetDetails(user, companyName, country, fullName, address1, address2, city, state, zip, phone, email);
                Save();
            }
            return ret;
        }

        /// <summary>
        /// Licence server: activation codes are never issued here.
        /// </summary>
        public int GenerateActivationCode(out string activationCode, int deviceSerialNumber, short deviceProductId, string productKey, string key, string userId)
        {
            activationCode = null;
            if (FindUnit(deviceSerialNumber, deviceProductId, key) == null)
            {
                return (int)IqwsErrorCode.ClientAuthentication;
            }
            return (int)IqwsErrorCode.InvalidProductKey;
        }

        /// <summary>
        /// Licence server: no application product key is known here.
        /// </summary>
        public int IdentifyApplication(out string appPartNumber, out short appId, out byte appMajorVersion, out byte appMinorVersion, out string appDescription, out string appStatus, string productKey, int deviceSerialNumber, short deviceProductID, string key)
        {
            appPartNumber = appDescription = appStatus = null;
            appId = 0;
            appMajorVersion = appMinorVersion = 0;
            if (FindUnit(deviceSerialNumber, deviceProductID, key) == null)
            {
                return (int)IqwsErrorCode.ClientAuthentication;
            }
            return (int)IqwsErrorCode.InvalidProductKey;
        }

        public int GetRegisteredApps(out RegisteredApp[] regApps, int deviceSerialNumber, short deviceProductID, string key)
        {
            regApps = null;
            if (FindUnit(deviceSerialNumber, deviceProductID, key) == null)
            {
                return (int)IqwsErrorCode.ClientAuthentication;
            }
            regApps = data.RegisteredApps.Where(a => a.Serial == deviceSerialNumber).Select(a => new RegisteredApp
            {
                ApplicationId = a.ApplicationId,
                ApplicationMajorVersion = a.Major,
                ApplicationMinorVersion = a.Minor,
                ProductKeyStatus = a.Status,
                ActivationCode = a.ActivationCode
            }).ToArray();
            return (int)IqwsErrorCode.Success;
        }

        /// <summary>
        /// Success, SuccessUserNeedsToChangePassword for a temporary password, else
        /// ClientAuthentication (unknown or inactive user, wrong password).
        /// </summary>
        public int authenticateUser(string userID, string password)
        {
            User user = FindUser(userID);
            if (user == null || !user.IsActive || user.Password != Decode(password))
            {
                return (int)IqwsErrorCode.ClientAuthentication;
            }
            return (int)(user.MustChangePassword ? IqwsErrorCode.SuccessUserNeedsToChangePassword : IqwsErrorCode.Success);
        }

        public int createUser(out string userID, string newUserID, string password, string companyName, string country, string fullName, string address1, string address2, string city, string state, string zip, string phone, string email)
        {
            userID = null;
            string text = Decode(password);
            if (string.IsNullOrWhiteSpace(newUserID) || FindUser(newUserID) != null)
            {
                return (int)IqwsErrorCode.ParameterUserID;
            }
            if (text.Length == 0)
            {
                return (int)IqwsErrorCode.InvalidParameter;
            }
            int ret = CheckDetails(fullName, email);
            if (ret != (int)IqwsErrorCode.Success)
            {
                return ret;
            }
            User user = new User { UserId = newUserID, Password = text, IsActive = true };
            SetDetails(user, companyName, country, fullName, address1, address2, city, state, zip, phone, email);
            data.Users.Add(user);
            Save();
            userID = user.UserId;
            return ret;
        }

        public int GetManifest(out manifestItem[] updates, int productID, DateTime date)
        {
            updates = data.Manifest.Where(m => m.ProductId == productID && m.Date > date).Select(m => new manifestItem
            {
                productID = m.ProductId,
                date = m.Date,
                type = m.Type,
                applicationID = m.ApplicationId,
                major = m.Major,
                minor = m.Minor,
                build = m.Build,
                revision = m.Revision,
                minSysBundle = m.MinimumBundle,
                manditory = m.Mandatory,
                description = m.Description,
                link = FilesAddress + m.File
            }).ToArray();
            return (int)(updates.Length > 0 ? IqwsErrorCode.Success : IqwsErrorCode.NoUpdatesSinceLastCheck);
        }

        /// <summary>
        /// Needs the current password; a temporary password must be replaced by another one.
        /// </summary>
        public int updatePassword(string userID, string password, string newPassword)
        {
            User user = FindUser(userID);
            string text = Decode(newPassword);
            if (user == null || !user.IsActive || user.Password != Decode(password))
            {
                return (int)IqwsErrorCode.ClientAuthentication;
            }
            if (text.Length == 0)
            {
                return (int)IqwsErrorCode.InvalidParameter;
            }
            if (user.MustChangePassword && text == user.Password)
            {
                return PasswordSameAsTemporary;
            }
            user.Password = text;
            user.MustChangePassword = false;
            Save();
            return (int)IqwsErrorCode.Success;
        }

        public DateTime getServerTime()
        {
            return DateTime.Now;
        }

        public string getWSVer()
        {
            return typeof(IQService).Assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// ParameterEmail when the user has no e-mail address to receive the temporary password.
        /// </summary>
        public int resetPassword(string userID, int deviceSerialNumber, short deviceProductID, string key)
        {
            User user = FindUser(userID);
            if (FindUnit(deviceSerialNumber, deviceProductID, key) == null)
            {
                return (int)IqwsErrorCode.ClientAuthentication;
            }
            if (user == null)
            {
                return (int)IqwsErrorCode.ParameterUserID;
            }
            if (string.IsNullOrEmpty(user.Email))
            {
                return (int)IqwsErrorCode.ParameterEmail;
            }
            SetTemporaryPassword(user);
            Save();
            return (int)IqwsErrorCode.Success;
        }
    }
}
