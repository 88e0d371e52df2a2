// Stand-in for the iQ unit: the results its device server reports for a failed operation.
using System;

namespace iQUnit
{
    /// <summary>
    /// Why an operation on the unit failed. The numbers are those of the device server's return
    /// codes, which the device layer reports as its own error codes.
    /// </summary>
    public enum UnitError
    {
        None = 0,
        Failed = 1,
        NotAttached = 2,
        NoSuchFile = 3,
        BadFile = 4,
        Refused = 5
    }

    /// <summary>
    /// Thrown by every operation on the unit that fails.
    /// </summary>
    public class UnitException : Exception
    {
        public UnitException(UnitError error)
            : base("The iQ unit reported " + error + ".")
        {
            Error = error;
        }

        public UnitError Error { get; private set; }
    }
}
