[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class IQServiceClient : System.ServiceModel.ClientBase<IIQService>, IIQService {
    
    public IQServiceClient() {
    }
    
    public IQServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public IQServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public IQServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public IQServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public int GetUser(out string fullName, out string companyName, out string address1, out string address2, out string city, out string state, out string zip, out string phone, out string email, out string country, out byte isActive, string userId, int deviceSerialNumber, short deviceProductID, string key) {
        return base.Channel.GetUser(out fullName, out companyName, out address1, out address2, out city, out state, out zip, out phone, out email, out country, out isActive, userId, deviceSerialNumber, deviceProductID, key);
    }
    
    public int GetDeviceStatus(out int statusFlags, out string ownerUserId, int deviceSerialNumber, short deviceProductId, string key) {
        return base.Channel.GetDeviceStatus(out statusFlags, out ownerUserId, deviceSerialNumber, deviceProductId, key);
    }
    
    public int RegisterDevice(int deviceSerialNumber, short deviceProductId, string userId, string key) {
        return base.Channel.RegisterDevice(deviceSerialNumber, deviceProductId, userId, key);
    }
    
    public int CreateUserNormal(out string userId, string companyName, string country, string fullName, string address1, string address2, string city, string state, string zip, string phone, string email, int deviceSerialNumber, short deviceProductID, string key) {
        return base.Channel.CreateUserNormal(out userId, companyName, country, fullName, address1, address2, city, state, zip, phone, email, deviceSerialNumber, deviceProductID, key);
    }
    
    public int UpdateUser(string userId, string companyName, string fullName, string address1, string address2, string city, string state, string zip, string country, string phone, string email, int deviceSerialNumber, short deviceProductID, string key) {
        return base.Channel.UpdateUser(userId, companyName, fullName, address1, address2, city, state, zip, country, phone, email, deviceSerialNumber, deviceProductID, key);
    }
    
    public int GenerateActivationCode(out string activationCode, int deviceSerialNumber, short deviceProductId, string productKey, string key, string userId) {
        return base.Channel.GenerateActivationCode(out activationCode, deviceSerialNumber, deviceProductId, productKey, key, userId);
    }
    
    public int IdentifyApplication(out string appPartNumber, out short appId, out byte appMajorVersion, out byte appMinorVersion, out string appDescription, out string appStatus, string productKey, int deviceSerialNumber, short deviceProductID, string key) {
        return base.Channel.IdentifyApplication(out appPartNumber, out appId, out appMajorVersion, out appMinorVersion, out appDescription, out appStatus, productKey, deviceSerialNumber, deviceProductID, key);
    }
    
    public int GetRegisteredApps(out RegisteredApp[] regApps, int deviceSerialNumber, short deviceProductID, string key) {
        return base.Channel.GetRegisteredApps(out regApps, deviceSerialNumber, deviceProductID, key);
    }
    
    public int authenticateUser(string userID, string password) {
        return base.Channel.authenticateUser(userID, password);
    }
    
    public int createUser(out string userID, string newUserID, string password, string companyName, string country, string fullName, string address1, string address2, string city, string state, string zip, string phone, string email) {
        return base.Channel.createUser(out userID, newUserID, password, companyName, country, fullName, address1, address2, city, state, zip, phone, email);
    }
    
    public int GetManifest(out manifestItem[] updates, int productID, System.DateTime date) {
        return base.Channel.GetManifest(out updates, productID, date);
    }
    
    public int updatePassword(string userID, string password, string newPassword) {
        return base.Channel.updatePassword(userID, password, newPassword);
    }
    
    public System.DateTime getServerTime() {
        return base.Channel.getServerTime();
    }
    
    public string getWSVer() {
        return base.Channel.getWSVer();
    }
    
    public int resetPassword(string userID, int deviceSerialNumber, short deviceProductID, string key) {
        return base.Channel.resetPassword(userID, deviceSerialNumber, deviceProductID, key);
    }
}
