namespace Dorvodor.Companion.iQDevice
{
    /// <summary>
    /// The owner information stored on the iQ.
    /// </summary>
    public class OwnerInformation
    {
        public string OwnerName { get; set; }
        public string BusinessName { get; set; }
        public string StreetAddress { get; set; }
        public string PhoneNumber { get; set; }
        public string DeviceName { get; set; }
    }
}
