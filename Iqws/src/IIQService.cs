using System;


/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IIQService")]
public interface IIQService {
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/GetUser", ReplyAction="http://tempuri.org/IIQService/GetUserResponse")]
    int GetUser(out string fullName, out string companyName, out string address1, out string address2, out string city, out string state, out string zip, out string phone, out string email, out string country, out byte isActive, string userId, int deviceSerialNumber, short deviceProductID, string key);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/GetDeviceStatus", ReplyAction="http://tempuri.org/IIQService/GetDeviceStatusResponse")]
    int GetDeviceStatus(out int statusFlags, out string ownerUserId, int deviceSerialNumber, short deviceProductId, string key);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/RegisterDevice", ReplyAction="http://tempuri.org/IIQService/RegisterDeviceResponse")]
    int RegisterDevice(int deviceSerialNumber, short deviceProductId, string userId, string key);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/CreateUserNormal", ReplyAction="http://tempuri.org/IIQService/CreateUserNormalResponse")]
    int CreateUserNormal(out string userId, string companyName, string country, string fullName, string address1, string address2, string city, string state, string zip, string phone, string email, int deviceSerialNumber, short deviceProductID, string key);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/UpdateUser", ReplyAction="http://tempuri.org/IIQService/UpdateUserResponse")]
    int UpdateUser(string userId, string companyName, string fullName, string address1, string address2, string city, string state, string zip, string country, string phone, string email, int deviceSerialNumber, short deviceProductID, string key);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/GenerateActivationCode", ReplyAction="http://tempuri.org/IIQService/GenerateActivationCodeResponse")]
    int GenerateActivationCode(out string activationCode, int deviceSerialNumber, short deviceProductId, string productKey, string key, string userId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/IdentifyApplication", ReplyAction="http://tempuri.org/IIQService/IdentifyApplicationResponse")]
    int IdentifyApplication(out string appPartNumber, out short appId, out byte appMajorVersion, out byte appMinorVersion, out string appDescription, out string appStatus, string productKey, int deviceSerialNumber, short deviceProductID, string key);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/GetRegisteredApps", ReplyAction="http://tempuri.org/IIQService/GetRegisteredAppsResponse")]
    int GetRegisteredApps(out RegisteredApp[] regApps, int deviceSerialNumber, short deviceProductID, string key);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/authenticateUser", ReplyAction="http://tempuri.org/IIQService/authenticateUserResponse")]
    int authenticateUser(string userID, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/createUser", ReplyAction="http://tempuri.org/IIQService/createUserResponse")]
    int createUser(out string userID, string newUserID, string password, string companyName, string country, string fullName, string address1, string address2, string city, string state, string zip, string phone, string email);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/GetManifest", ReplyAction="http://tempuri.org/IIQService/GetManifestResponse")]
    int GetManifest(out manifestItem[] updates, int productID, System.DateTime date);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/updatePassword", ReplyAction="http://tempuri.org/IIQService/updatePasswordResponse")]
    int updatePassword(string userID, string password, string newPassword);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/getServerTime", ReplyAction="http://tempuri.org/IIQService/getServerTimeResponse")]
    System.DateTime getServerTime();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/getWSVer", ReplyAction="http://tempuri.org/IIQService/getWSVerResponse")]
    string getWSVer();
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IIQService/resetPassword", ReplyAction="http://tempuri.org/IIQService/resetPasswordResponse")]
    int resetPassword(string userID, int deviceSerialNumber, short deviceProductID, string key);
}
