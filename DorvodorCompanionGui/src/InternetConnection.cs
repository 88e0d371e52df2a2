/*
 * Reads the system's internet connection state through the WinINet InternetGetConnectedState call
 * and interprets the flag word it produces. Each flag check masks one bit of a flag value and
 * reports whether that bit is set. isInternetConnected combines the LAN and modem checks over a
 * value read from Program.
 */
using System.Runtime.InteropServices;

namespace Dorvodor.Companion.Gui
{
    internal static class InternetConnection
    {
        #region Native Methods
        /// <summary>
        /// The flags come back through the ref parameter, while the boolean return is the call's
        /// own connected answer, separate from those bits.
        /// </summary>
        [DllImport("WININET", EntryPoint = "InternetGetConnectedState", CharSet = CharSet.Auto)]
        public static extern bool InternetGetConnectedState(ref InternetConnectionState lpdwFlags, int dwReserved);
        #endregion

        #region Flag Checks
        public static bool isConfigured(InternetConnectionState flags)
        {
            // Masking with one flag leaves either zero or that flag, so any nonzero result means
            // the bit is set whatever other bits accompany it.
            return (flags & InternetConnectionState.INTERNET_CONNECTION_CONFIGURED) != 0;
        }

        public static bool isOffline(InternetConnectionState flags)
        {
            return (flags & InternetConnectionState.INTERNET_CONNECTION_OFFLINE) != 0;
        }

        public static bool isConnectedUsingModem(InternetConnectionState flags)
        {
            return (flags & InternetConnectionState.INTERNET_CONNECTION_MODEM) != 0;
        }

        public static bool isConnectedUsingLAN(InternetConnectionState flags)
        {
            return (flags & InternetConnectionState.INTERNET_CONNECTION_LAN) != 0;
        }

        public static bool isProxyUsed(InternetConnectionState flags)
        {
            return (flags & InternetConnectionState.INTERNET_CONNECTION_PROXY) != 0;
        }

        public static bool isRasEnabled(InternetConnectionState flags)
        {
            return (flags & InternetConnectionState.INTERNET_RAS_INSTALLED) != 0;
        }
        #endregion

        #region isInternetConnected
        /// <summary>
        /// True when the last known connection state reports a LAN or modem connection
        /// </summary>
        public static bool isInternetConnected()
        {
            // Program.InternetConnectionStateFlag queries the system on each read. Proxy or
            // configured bits alone count as not connected.
            return isConnectedUsingLAN(Program.InternetConnectionStateFlag) || isConnectedUsingModem(Program.InternetConnectionStateFlag);
        }
        #endregion
    }
}
