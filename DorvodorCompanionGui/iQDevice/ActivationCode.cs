namespace Dorvodor.Companion.iQDevice
{
    /// <summary>
    /// An activation code for one application version on one iQ.
    /// </summary>
    public class ActivationCode
    {
        public short ApplicationId { get; set; }
        public string Code { get; set; }
        public byte Major { get; set; }
        public byte Minor { get; set; }
        public int SerialNumber { get; set; }
    }
}
