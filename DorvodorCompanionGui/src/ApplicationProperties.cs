/*
 * Declares a [Flags] enum of internet connection states, each a single bit so several can be
 * combined, and an enum naming special folder kinds.
 */
using System;
using System.ServiceModel;
using System.Net.NetworkInformation;

using Dorvodor.Iqws;

namespace Dorvodor.Companion.Gui
{
    [Flags]
    internal enum InternetConnectionState : int
    {
        INTERNET_CONNECTION_MODEM      = 1,
        INTERNET_CONNECTION_LAN        = 2,
        INTERNET_CONNECTION_PROXY      = 4,
        INTERNET_RAS_INSTALLED         = 16,
        INTERNET_CONNECTION_OFFLINE    = 32,
        INTERNET_CONNECTION_CONFIGURED = 64
    }

    /// <summary>
    /// Members run 0 through 7 without gaps, so the default value is ActivationCodes.
    /// </summary>
    public enum SpecialFolder : int
    {
        ActivationCodes          = 0,
        Installations            = 1,
        Reports                  = 2,
        SystemBundles            = 3,
        SystemInformationReports = 4,
        IQSystemUpdates          = 5,
        IQOSUpdates              = 6,
        SystemBundlePatches      = 7
    }
}
