/*
 * Declares the COM interop types needed to create the Windows Network List Manager and read its
 * connectivity flags. The interface here declares no members.
 */
using System;
using System.Runtime.InteropServices;

namespace NETWORKLIST
{
    /// <summary>
    /// Interop declarations of the Windows Network List Manager that AppNetworkListUser names.
    /// </summary>
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("DCB00000-570F-4A9B-8D69-199FDBA5723B")]
    public interface INetworkListManager
    {
    }

    /// <summary>
    /// CoClass lets C# code write new NetworkListManager(), which creates NetworkListManagerClass.
    /// </summary>
    [ComImport]
    [Guid("DCB00000-570F-4A9B-8D69-199FDBA5723B")]
    [CoClass(typeof(NetworkListManagerClass))]
    public interface NetworkListManager : INetworkListManager
    {
    }

    /// <summary>
    /// This GUID identifies the COM class that is created.
    /// </summary>
    [ComImport]
    [Guid("DCB00C01-570F-4A9B-8D69-199FDBA5723B")]
    public class NetworkListManagerClass
    {
    }

    /// <summary>
    /// The values are bits that combine. For example, IPv4 internet plus IPv6 local network gives
    /// 0x40 | 0x200 = 0x240. Test individual bits with a bitwise AND, since only a value of zero
    /// means disconnected.
    /// </summary>
    [Flags]
    public enum NLM_CONNECTIVITY
    {
        NLM_CONNECTIVITY_DISCONNECTED = 0,
        NLM_CONNECTIVITY_IPV4_NOTRAFFIC = 0x1,
        NLM_CONNECTIVITY_IPV6_NOTRAFFIC = 0x2,
        NLM_CONNECTIVITY_IPV4_SUBNET = 0x10,
        NLM_CONNECTIVITY_IPV4_LOCALNETWORK = 0x20,
        NLM_CONNECTIVITY_IPV4_INTERNET = 0x40,
        NLM_CONNECTIVITY_IPV6_SUBNET = 0x100,
        NLM_CONNECTIVITY_IPV6_LOCALNETWORK = 0x200,
        NLM_CONNECTIVITY_IPV6_INTERNET = 0x400
    }
}
