/*
 * Declares late-bound COM interfaces for querying a Windows Installer database: Execute runs a
 * view, optionally with a parameter record, and Fetch then returns its rows one record at a time.
 */
using System;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WindowsInstaller
{
    [Guid("000C109C-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    [ComImport]
    public interface View
    {
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig)]
        void Execute([In, MarshalAs(UnmanagedType.Interface)] Record Params = null);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig)][return: MarshalAs(UnmanagedType.Interface)]
        Record Fetch();
    }

    [Guid("000C1093-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeIdentifier]
    [ComImport]
    public interface Record
    {
        /// <summary>
        /// IndexerName makes the indexer appear as StringData, so the field text is read and
        /// written through DispId 1 as a BSTR.
        /// </summary>
        [IndexerName("StringData")]
        string this[[In] int Field] { [DispId(1), MethodImpl(MethodImplOptions.PreserveSig)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1), MethodImpl(MethodImplOptions.PreserveSig)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
