using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Dorvodor.Companion.CustomActions
{
	/// <summary>
	/// Windows SetupAPI, newdev and cfgmgr32 functions used to update the driver of an existing device node.
	/// Strings are ANSI: the hardware ids read back are decoded with Encoding.Default.
	/// </summary>
	internal static class NativeMethods
	{
		/// <summary>
		/// Device registry properties read and written through SetupDiGet/SetDeviceRegistryProperty.
		/// </summary>
		internal enum DeviceRegistryProperty
		{
			SPDRP_HARDWAREID = 0x00000001,
			SPDRP_CONFIGFLAGS = 0x0000000A,
		}

		/// <summary>
		/// Problem numbers reported by CM_Get_DevNode_Status.
		/// </summary>
		internal enum CmDrProblem : uint
		{
			CM_PROB_NO_SW_INSTALL = 0x0000001C,
		}

		/// <summary>
		/// Source media type of SetupCopyOEMInf.
		/// </summary>
		internal enum OemSourceMediaType
		{
			SPOST_PATH = 1,
		}

		/// <summary>
		/// Copy style of SetupCopyOEMInf.
		/// </summary>
		internal enum OemCopyStyle
		{
			SP_COPY_NEWER = 0x00000004,
		}

		/// <summary>
		/// Device configuration flags (SPDRP_CONFIGFLAGS).
		/// </summary>
		[Flags]
		internal enum ConfigFlags
		{
			REINSTALL = 0x00000020,
		}

		/// <summary>
		/// Identifies one device of a device information set.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		internal struct SP_DEVINFO_DATA
		{
			public int cbSize;
			public Guid ClassGuid;
			public uint DevInst;
			public IntPtr Reserved;
		}

		[DllImport("newdev.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool UpdateDriverForPlugAndPlayDevices(IntPtr hwndParent, string hardwareId, string fullInfPath, int installFlags, ref bool rebootRequired);

		[DllImport("setupapi.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		internal static extern IntPtr SetupDiGetClassDevs(ref Guid classGuid, string enumerator, IntPtr hwndParent, int flags);

		[DllImport("setupapi.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool SetupDiEnumDeviceInfo(IntPtr deviceInfoSet, int memberIndex, ref SP_DEVINFO_DATA deviceInfoData);

		[DllImport("setupapi.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool SetupDiGetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, DeviceRegistryProperty property, out int propertyRegDataType, IntPtr propertyBuffer, int propertyBufferSize, out int requiredSize);

		[DllImport("setupapi.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool SetupDiSetDeviceRegistryProperty(IntPtr deviceInfoSet, ref SP_DEVINFO_DATA deviceInfoData, DeviceRegistryProperty property, byte[] propertyBuffer, int propertyBufferSize);

		[DllImport("setupapi.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool SetupDiDestroyDeviceInfoList(IntPtr deviceInfoSet);

		[DllImport("setupapi.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		internal static extern bool SetupCopyOEMInf(string sourceInfFileName, string oemSourceMediaLocation, OemSourceMediaType oemSourceMediaType, OemCopyStyle copyStyle, StringBuilder destinationInfFileName, int destinationInfFileNameSize, ref int requiredSize, StringBuilder destinationInfFileNameComponent);

		[DllImport("cfgmgr32.dll")]
		internal static extern int CM_Get_DevNode_Status(ref uint status, ref uint problemNumber, uint devInst, int flags);
	}
}
