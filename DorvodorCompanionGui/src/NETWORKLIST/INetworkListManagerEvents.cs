/*
 * Declares the COM event interface through which the Windows Network List Manager reports
 * connectivity changes to a registered sink.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORKLIST
{
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("DCB00001-570F-4A9B-8D69-199FDBA5723B")]
    [TypeIdentifier]
    public interface INetworkListManagerEvents
    {

        void ConnectivityChanged([In] NLM_CONNECTIVITY newConnectivity);

    }
}
