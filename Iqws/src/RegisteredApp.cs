using System.Runtime.Serialization;


/// <summary>
/// Registration and activation state of an application, as exchanged with the web service.
/// </summary>
[DataContract(Name = "RegisteredApp", Namespace = "http://schemas.datacontract.org/2004/07/")]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class RegisteredApp : System.Runtime.Serialization.IExtensibleDataObject
{
    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    private string ActivationCodeField;
    private int ApplicationIdField;
    private int ApplicationMajorVersionField;
    private int ApplicationMinorVersionField;
    private byte IsActiveField;
    private byte IsDeactivatedField;
    private string ProductKeyStatusField;


    public System.Runtime.Serialization.ExtensionDataObject ExtensionData
    {
        get
        {
            return this.extensionDataField;
        }
        set
        {
            this.extensionDataField = value;
        }
    }


    [DataMember()]
    public string ActivationCode
    {
        get
        {
            return this.ActivationCodeField;
        }
        set
        {
            this.ActivationCodeField = value;
        }
    }


    [DataMember(IsRequired=true)]
    public int ApplicationId
    {
        get
        {
            return this.ApplicationIdField;
        }
        set
        {
            this.ApplicationIdField = value;
        }
    }


    [DataMember(IsRequired=true)]
    public int ApplicationMajorVersion
    {
        get
        {
            return this.ApplicationMajorVersionField;
        }
        set
        {
            this.ApplicationMajorVersionField = value;
        }
    }


    [DataMember(IsRequired = true)]
    public int ApplicationMinorVersion
    {
        get
        {
            return this.ApplicationMinorVersionField;
        }
        set
        {
            this.ApplicationMinorVersionField = value;
        }
    }


    [DataMember()]
    public byte IsActive
    {
        get
        {
            return this.IsActiveField;
        }
        set
        {
            this.IsActiveField = value;
        }
    }


    [DataMember()]
    public byte IsDeactivated
    {
        get
        {
            return this.IsDeactivatedField;
        }
        set
        {
            this.IsDeactivatedField = value;
        }
    }


    [DataMember()]
    public string ProductKeyStatus
    {
        get
        {
            return this.ProductKeyStatusField;
        }
        set
        {
            this.ProductKeyStatusField = value;
        }
    }
}
