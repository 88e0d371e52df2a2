using System.Runtime.InteropServices;
using System.Text;

namespace Dorvodor.Companion.iQDevice
{
    /// <summary>
    /// The companion's native helper library (libCompanionHelper): password encoding and the
    /// setup information of cab files.
    /// </summary>
    public static class NativeMethods
    {
        private const string HelperLibrary = "CompanionHelper";

        public enum CompanionHelperError
        {
            Success = 0,
            COMPANION_HELPER_ERROR_SUCCESS = Success,
            /// <summary>The file could not be read as a cab file.</summary>
            FullPathToCabFileReturned = 1,
            /// <summary>The cab file carries no setup.dll for the iQ.</summary>
            InvalidArchitecture = 2
        }

        /// <summary>
        /// Encodes a password with the given IV into output; returns 0 on success.
        /// </summary>
        [DllImport(HelperLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern int NativeFunc1(byte[] iv, int ivLength, string text, StringBuilder output, int capacity);

        /// <summary>
        /// Decodes a password NativeFunc1 encoded into output; returns 0 on success.
        /// </summary>
        [DllImport(HelperLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern int NativeFunc2(string encoded, StringBuilder output, int capacity);

        /// <summary>
        /// Extracts setup.dll from a cab file and returns its provider, application and the path of
        /// the extracted file, which the caller deletes.
        /// </summary>
        [DllImport(HelperLibrary, CallingConvention = CallingConvention.Cdecl)]
        public static extern CompanionHelperError GetCabFileInfo(short productId, string cabPath, StringBuilder provider, int providerCapacity,
            StringBuilder application, int applicationCapacity, StringBuilder setupDllPath, int setupDllCapacity);
    }
}
