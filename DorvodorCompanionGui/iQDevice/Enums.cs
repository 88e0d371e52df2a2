namespace Dorvodor.Companion.iQDevice
{
    /// <summary>
    /// Licence state of an application on the iQ. RESISTERED and ACTIVATED are the older names of
    /// Registered and RegistrationStatusRentalActivated.
    /// </summary>
    public enum RegistrationStatus
    {
        NotPurchased = 0,
        /// <summary>A trial of the application may be installed.</summary>
        InstallEnabled = 1,
        Registered = 2,
        RESISTERED = Registered,
        RegistrationStatusRentalActivated = 3,
        ACTIVATED = RegistrationStatusRentalActivated,
        RegistrationStatusPerpetuallyActivated = 4
    }

    /// <summary>
    /// What a cab file installs, from its setup.dll. The upper-case names are the older names.
    /// </summary>
    public enum CabType
    {
        Unknown = 0,
        CAB_TYPE_UNINITIALIZED = Unknown,
        VehicleApplication = 1,
        CAB_TYPE_APPLICATION = VehicleApplication,
        SystemBundle = 2,
        CAB_TYPE_SYSTEM_BUNDLE = SystemBundle,
        SystemBundlePatch = 3,
        OS = 4,
        CAB_TYPE_OS = OS
    }

    /// <summary>
    /// The command that installs a cab file: device servers before 2.1.0.2 know only the generic
    /// cab install. The upper-case names are the older names.
    /// </summary>
    public enum DeviceCommand
    {
        InstallVA = 0,
        DOWNLOAD_APP = InstallVA,
        InstallCab = 1,
        DOWNLOAD_BUNDLE = InstallCab
    }

    /// <summary>
    /// Result of the last device operation. The numbers are the device server's return codes
    /// (Dorvodor.Common.PxReturnCode).
    /// </summary>
    public enum DeviceErrorCode
    {
        Success = 0,
        DEVICE_ERROR_SUCCESS = Success,
        Failed = 1,
        NotConnected = 2,
        FileNotFound = 3,
        InvalidFile = 4,
        Refused = 5
    }
}

namespace Dorvodor.Common
{
    /// <summary>
    /// Return codes of the iQ's device server; DeviceErrorCode uses the same numbers, 1 to 5 for
    /// its failures.
    /// </summary>
    public enum PxReturnCode
    {
        PxSUCCESS = 0,
        /// <summary>The iQ has not finished its first start after an update.</summary>
        PxWAIT_FIRST_BOOT = 6
    }

    /// <summary>
    /// Product ids of the iQ family; 2 and 3 are Pocket iQ models.
    /// </summary>
    public enum SoftwareApplications
    {
        NAV_SW_PROD = 1,
        NAV_12V_PROD = 2,
        NAV_JPN_PROD = 3
    }
}
