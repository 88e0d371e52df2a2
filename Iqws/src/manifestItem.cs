using System.Runtime.Serialization;


/// <summary>
/// One entry of an update manifest, as exchanged with the web service.
/// </summary>
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
[DataContract(Name = "manifestItem", Namespace = "http://schemas.datacontract.org/2004/07/")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public class manifestItem : System.Runtime.Serialization.IExtensibleDataObject
{

    private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

    private int applicationIDField;

    private int buildField;

    private System.DateTime dateField;

    private string descriptionField;

    private string linkField;

    private int majorField;

    private bool manditoryField;

    private int minSysBundleField;

    private int minorField;

    private int productIDField;

    private int revisionField;

    private string typeField;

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

    [DataMember(IsRequired=true)]
    public int applicationID
    {
        get
        {
            return this.applicationIDField;
        }
        set
        {
            this.applicationIDField = value;
        }
    }

    [DataMember(IsRequired = true)]
    public int build
    {
        get
        {
            return this.buildField;
        }
        set
        {
            this.buildField = value;
        }
    }

    [DataMember(IsRequired = true)]
    public System.DateTime date
    {
        get
        {
            return this.dateField;
        }
        set
        {
            this.dateField = value;
        }
    }

    [DataMember(IsRequired = true)]
    public string description
    {
        get
        {
            return this.descriptionField;
        }
        set
        {
            this.descriptionField = value;
        }
    }

    [DataMember(IsRequired=true)]
    public string link
    {
        get
        {
            return this.linkField;
        }
        set
        {
            this.linkField = value;
        }
    }

    [DataMember(IsRequired = true)]
    public int major
    {
        get
        {
            return this.majorField;
        }
        set
        {
            this.majorField = value;
        }
    }

    [DataMember()]
    public bool manditory
    {
        get
        {
            return this.manditoryField;
        }
        set
        {
            this.manditoryField = value;
        }
    }

    [DataMember(IsRequired = true)]
    public int minSysBundle
    {
        get
        {
            return this.minSysBundleField;
        }
        set
        {
            this.minSysBundleField = value;
        }
    }

    [DataMember(IsRequired = true)]
    public int minor
    {
        get
        {
            return this.minorField;
        }
        set
        {
            this.minorField = value;
        }
    }

    [DataMember(IsRequired = true)]
    public int productID
    {
        get
        {
            return this.productIDField;
        }
        set
        {
            this.productIDField = value;
        }
    }

    [DataMember(IsRequired = true)]
    public int revision
    {
        get
        {
            return this.revisionField;
        }
        set
        {
            this.revisionField = value;
        }
    }

    [DataMember(IsRequired = true)]
    public string type
    {
        get
        {
            return this.typeField;
        }
        set
        {
            this.typeField = value;
        }
    }
}
