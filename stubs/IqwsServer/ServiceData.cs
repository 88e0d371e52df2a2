// Stand-in for the iQ web service's database: the state of IQService, kept as state.xml in its
// data folder (units, users, registered applications and the update manifest).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace IqwsServer
{
    /// <summary>
    /// Everything the web service stand-in knows, read from and written back to state.xml.
    /// </summary>
    public class ServiceData
    {
        public List<Unit> Units = new List<Unit>();
        public List<User> Users = new List<User>();
        [XmlArrayItem("App")]
        public List<RegisteredAppEntry> RegisteredApps = new List<RegisteredAppEntry>();
        [XmlArrayItem("Item")]
        public List<UpdateItem> Manifest = new List<UpdateItem>();

        public static ServiceData Load(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                return (ServiceData)new XmlSerializer(typeof(ServiceData)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Writes beside the file and then moves over it, so that a reader never finds it half written.
        /// </summary>
        public void Save(string path)
        {
            string written = path + ".new";
            using (FileStream stream = File.Create(written))
            {
                new XmlSerializer(typeof(ServiceData)).Serialize(stream, this);
            }
            File.Replace(written, path, null);
        }
    }

    /// <summary>
    /// A unit the maker has shipped. StatusFlags: 1 shipped, 2 registered, 4 locked.
    /// </summary>
    public class Unit
    {
        [XmlAttribute] public int Serial;
        [XmlAttribute] public short ProductId;
        [XmlAttribute] public string ProductKey;
        [XmlAttribute] public int StatusFlags;
        [XmlAttribute] public string Owner;
    }

    /// <summary>
    /// An iQ account. Password is the plain text; MustChangePassword marks a temporary password.
    /// </summary>
    public class User
    {
        [XmlAttribute] public string UserId;
        [XmlAttribute] public string Password;
        [XmlAttribute] public bool MustChangePassword;
        [XmlAttribute] public string FullName;
        [XmlAttribute] public string CompanyName;
        [XmlAttribute] public string Address1;
        [XmlAttribute] public string Address2;
        [XmlAttribute] public string City;
        [XmlAttribute] public string State;
        [XmlAttribute] public string Zip;
        [XmlAttribute] public string Country;
        [XmlAttribute] public string Phone;
        [XmlAttribute] public string Email;
        [XmlAttribute] public bool IsActive;
    }

    /// <summary>
    /// An application registered to a unit, with the activation code issued for it, if any.
    /// </summary>
    public class RegisteredAppEntry
    {
        [XmlAttribute] public int Serial;
        [XmlAttribute] public int ApplicationId;
        [XmlAttribute] public int Major;
        [XmlAttribute] public int Minor;
        [XmlAttribute] public string Status;
        [XmlAttribute] public string ActivationCode;
    }

    /// <summary>
    /// One update of the manifest; File names a file in the files folder.
    /// </summary>
    public class UpdateItem
    {
        [XmlAttribute] public int ProductId;
        [XmlAttribute] public DateTime Date;
        [XmlAttribute] public string Type;
        [XmlAttribute] public int ApplicationId;
        [XmlAttribute] public int Major;
        [XmlAttribute] public int Minor;
        [XmlAttribute] public int Build;
        [XmlAttribute] public int Revision;
        [XmlAttribute] public int MinimumBundle;
        [XmlAttribute] public bool Mandatory;
        [XmlAttribute] public string Description;
        [XmlAttribute] public string File;
    }
}
