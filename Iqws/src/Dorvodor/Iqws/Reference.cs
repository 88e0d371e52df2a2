namespace Dorvodor.Iqws {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegisteredApp", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    public class RegisteredApp : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActivationCodeField;
        
        private int ApplicationIdField;
        
        private int ApplicationMajorVersionField;
        
        private int ApplicationMinorVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte IsActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte IsDeactivatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProductKeyStatusField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActivationCode {
            get {
                return this.ActivationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ActivationCodeField, value) != true)) {
                    this.ActivationCodeField = value;
                    this.RaisePropertyChanged("ActivationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ApplicationId {
            get {
                return this.ApplicationIdField;
            }
            set {
                if ((this.ApplicationIdField.Equals(value) != true)) {
                    this.ApplicationIdField = value;
                    this.RaisePropertyChanged("ApplicationId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ApplicationMajorVersion {
            get {
                return this.ApplicationMajorVersionField;
            }
            set {
                if ((this.ApplicationMajorVersionField.Equals(value) != true)) {
                    this.ApplicationMajorVersionField = value;
                    this.RaisePropertyChanged("ApplicationMajorVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int ApplicationMinorVersion {
            get {
                return this.ApplicationMinorVersionField;
            }
            set {
                if ((this.ApplicationMinorVersionField.Equals(value) != true)) {
                    this.ApplicationMinorVersionField = value;
                    this.RaisePropertyChanged("ApplicationMinorVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte IsActive {
            get {
                return this.IsActiveField;
            }
            set {
                if ((this.IsActiveField.Equals(value) != true)) {
                    this.IsActiveField = value;
                    this.RaisePropertyChanged("IsActive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte IsDeactivated {
            get {
                return this.IsDeactivatedField;
            }
            set {
                if ((this.IsDeactivatedField.Equals(value) != true)) {
                    this.IsDeactivatedField = value;
                    this.RaisePropertyChanged("IsDeactivated");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProductKeyStatus {
            get {
                return this.ProductKeyStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ProductKeyStatusField, value) != true)) {
                    this.ProductKeyStatusField = value;
                    this.RaisePropertyChanged("ProductKeyStatus");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="manifestItem", Namespace="http://schemas.datacontract.org/2004/07/")]
    [System.SerializableAttribute()]
    public class manifestItem : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int applicationIDField;
        
        private int buildField;
        
        private System.DateTime dateField;
        
        private string descriptionField;
        
        private string linkField;
        
        private int majorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool manditoryField;
        
        private int minSysBundleField;
        
        private int minorField;
        
        private int productIDField;
        
        private int revisionField;
        
        private string typeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int applicationID {
            get {
                return this.applicationIDField;
            }
            set {
                if ((this.applicationIDField.Equals(value) != true)) {
                    this.applicationIDField = value;
                    this.RaisePropertyChanged("applicationID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int build {
            get {
                return this.buildField;
            }
            set {
                if ((this.buildField.Equals(value) != true)) {
                    this.buildField = value;
                    this.RaisePropertyChanged("build");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                if ((this.dateField.Equals(value) != true)) {
                    this.dateField = value;
                    this.RaisePropertyChanged("date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.descriptionField, value) != true)) {
                    this.descriptionField = value;
                    this.RaisePropertyChanged("description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string link {
            get {
                return this.linkField;
            }
            set {
                if ((object.ReferenceEquals(this.linkField, value) != true)) {
                    this.linkField = value;
                    this.RaisePropertyChanged("link");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int major {
            get {
                return this.majorField;
            }
            set {
                if ((this.majorField.Equals(value) != true)) {
                    this.majorField = value;
                    this.RaisePropertyChanged("major");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool manditory {
            get {
                return this.manditoryField;
            }
            set {
                if ((this.manditoryField.Equals(value) != true)) {
                    this.manditoryField = value;
                    this.RaisePropertyChanged("manditory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int minSysBundle {
            get {
                return this.minSysBundleField;
            }
            set {
                if ((this.minSysBundleField.Equals(value) != true)) {
                    this.minSysBundleField = value;
                    this.RaisePropertyChanged("minSysBundle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int minor {
            get {
                return this.minorField;
            }
            set {
                if ((this.minorField.Equals(value) != true)) {
                    this.minorField = value;
                    this.RaisePropertyChanged("minor");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int productID {
            get {
                return this.productIDField;
            }
            set {
                if ((this.productIDField.Equals(value) != true)) {
                    this.productIDField = value;
                    this.RaisePropertyChanged("productID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int revision {
            get {
                return this.revisionField;
            }
            set {
                if ((this.revisionField.Equals(value) != true)) {
                    this.revisionField = value;
                    this.RaisePropertyChanged("revision");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string type {
            get {
                return this.typeField;
            }
            set {
                if ((object.ReferenceEquals(this.typeField, value) != true)) {
                    this.typeField = value;
                    this.RaisePropertyChanged("type");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class IQServiceClient : System.ServiceModel.ClientBase<Dorvodor.Iqws.IIQService>, Dorvodor.Iqws.IIQService {
        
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
        
        public int GetRegisteredApps(out Dorvodor.Iqws.RegisteredApp[] regApps, int deviceSerialNumber, short deviceProductID, string key) {
            return base.Channel.GetRegisteredApps(out regApps, deviceSerialNumber, deviceProductID, key);
        }
        
        public int authenticateUser(string userID, string password) {
            return base.Channel.authenticateUser(userID, password);
        }
        
        public int createUser(out string userID, string newUserID, string password, string companyName, string country, string fullName, string address1, string address2, string city, string state, string zip, string phone, string email) {
            return base.Channel.createUser(out userID, newUserID, password, companyName, country, fullName, address1, address2, city, state, zip, phone, email);
        }
        
        public int GetManifest(out Dorvodor.Iqws.manifestItem[] updates, int productID, System.DateTime date) {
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
}
