namespace Dorvodor.Companion.iQDevice
{
    /// <summary>
    /// The iQ's identity and installed system bundle number.
    /// </summary>
    public struct SystemInformation
    {
        public short ProductId { get; set; }
        public int SerialNumber { get; set; }
        /// <summary>
        /// Null when the iQ has no product key stored and none has been entered.
        /// </summary>
        public string ProductKey { get; set; }
        public int SystemBundle { get; set; }
    }

    /// <summary>
    /// The system bundle installed on the iQ.
    /// </summary>
    public struct SystemBundleInfo
    {
        public int BundleNumber { get; set; }
        public int Patch { get; set; }
        public SystemBundleVersion Version { get; set; }
    }

    /// <summary>
    /// A system bundle version, written major.minor.build.revision.
    /// </summary>
    public struct SystemBundleVersion
    {
        private readonly byte major;
        private readonly byte minor;
        private readonly byte build;
        private readonly byte revision;

        public SystemBundleVersion(byte major, byte minor, byte build, byte revision)
        {
            this.major = major;
            this.minor = minor;
            this.build = build;
            this.revision = revision;
        }

        public override string ToString()
        {
            return major + "." + minor + "." + build + "." + revision;
        }
    }
}
