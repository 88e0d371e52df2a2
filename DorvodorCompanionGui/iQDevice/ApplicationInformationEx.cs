using System;

namespace Dorvodor.Companion.iQDevice
{
    /// <summary>
    /// An application installed on the iQ, with its licence state.
    /// </summary>
    public class ApplicationInformationEx
    {
        public short ApplicationId { get; set; }
        public byte Major { get; set; }
        public byte Minor { get; set; }
        public byte Build { get; set; }
        public byte Revision { get; set; }
        public string Description { get; set; }
        public string ActivationCode { get; set; }
        public RegistrationStatus RegistrationStatus { get; set; }
        /// <summary>
        /// Evaluation runs used so far; the application is expired once it reaches
        /// MaximumEvaluationCount.
        /// </summary>
        public short UsageCount { get; set; }
        public short MaximumEvaluationCount { get; set; }
        /// <summary>
        /// Module 1048 is never listed to the user.
        /// </summary>
        public int ModuleId { get; set; }

        public Version GetVersion()
        {
            return new Version(Major, Minor, Build, Revision);
        }
    }
}
