using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Dorvodor.Companion.CustomActions
{
	[RunInstaller(true)]
	public class CustomInstaller : Installer
	{
		#region Constructors
		public CustomInstaller()
		{
		}
		#endregion

		#region Debugging
		/// <summary>
		/// With Conditional("DEBUG"), calls to this method are removed from release builds.
		/// </summary>
		[Conditional("DEBUG")]
		private static void LaunchDebugger()
		{
			Debugger.Launch();
		}
		#endregion

		#region Install/Uninstall
		public override void Install(IDictionary stateSaver)
		{
			base.Install(stateSaver);
			Process process = new Process();
			try
			{
				bool rebootRequired = false;
				// A missing targetDir parameter throws here, and the catch turns that into an
				// InstallException.
				string targetDir = Context.Parameters["targetDir"].Trim();
				string driverDir = Path.Combine(targetDir, WinDriverDir);
				string logFilePath = Path.Combine(Path.GetTempPath(), LogFileName);
				process.StartInfo = new ProcessStartInfo();
				// Both wdreg_gui runs write to the same log file in the temp folder. Only the exit
				// code of the second run is examined.
				process.StartInfo.Arguments = "-inf windrvr6.inf -log \"" + logFilePath + "\" install";
				process.StartInfo.FileName = "wdreg_gui.exe";
				process.StartInfo.WorkingDirectory = driverDir;
				process.Start();
				process.WaitForExit();

				process.StartInfo = new ProcessStartInfo();
				process.StartInfo.Arguments = "-inf prolinkiq.inf -log \"" + logFilePath + "\" install";
				process.StartInfo.FileName = "wdreg_gui.exe";
				process.StartInfo.WorkingDirectory = driverDir;
				process.Start();
				process.WaitForExit();
				// 1 triggers the fallback update and 2 asks for a restart. Any other code,
				// including unknown ones, counts as success.
				switch (process.ExitCode)
				{
					case StatusFailure: // install of the new inf failed, so we'll try to see if it's the older one.
						string infPath = Path.Combine(driverDir, "prolinkiq.inf");
						// Passed by ref so the driver update can raise the restart request.
						UpdateOldProLinkiQDriver(infPath, ref rebootRequired);
						break;
					case StatusRebootRequired:
						rebootRequired = true;
						break;
					default:
						////Success
						break;
				}
				if (rebootRequired)
				{
					MessageBox.Show(
						Strings.CustomInstaller_Message_RebootRequired,
						Strings.CustomInstaller_Caption_InstallingDriver,
						MessageBoxButtons.OK,
						MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
				WriteToEventLog(e.ToString(), EventLogEntryType.Error);
				// Throwing from Install makes the installer roll back.
				throw new InstallException(e.Message);
			}
			finally
			{
				process.Dispose();
			}
		}

		public override void Uninstall(IDictionary savedState)
		{
			base.Uninstall(savedState);
			try
			{
				string targetDir = Context.Parameters["targetDir"].Trim();
				string driverDir = Path.Combine(targetDir, WinDriverDir);
				string logFilePath = Path.Combine(Path.GetTempPath(), LogFileName);

				Process process = new Process();
				process.StartInfo = new ProcessStartInfo();
				process.StartInfo.Arguments = "-inf prolinkiq.inf -log \"" + logFilePath + "\" uninstall";
				process.StartInfo.FileName = "wdreg_gui.exe";
				process.StartInfo.WorkingDirectory = driverDir;
				process.Start();
				process.WaitForExit();
				process.Dispose();
			}
			catch (Exception e)
			{
				// Errors are only logged here, so the uninstall itself goes on.
				WriteToEventLog(e.ToString(), EventLogEntryType.Error);
			}
		}

		private const int StatusFailure = 1;
		private const int StatusRebootRequired = 2;
		private const string WinDriverDir = "Driver";
		private const string WinDriverName = "windrvr6.sys";
		private const string LogFileName = "wdreg.log";

		/// <summary>
		/// Updates "ProLinkiQ.inf" to install the new driver automatically.
		/// If we find an existing WinDriver device node, where the
		/// "Install device driver automatically" is turned off, we workaround
		/// the fact that our new drivers cabinet version is semantically older
		/// than WinDriver's by setting SPDRP_CONFIGFLAGS to REINSTALL. This
		/// results in a reboot that immediately updates the driver. After
		/// rebooting, the driver automatic update restriction should be gone,
		/// and the device node is installable automatically.
		/// See http://msdn.microsoft.com/en-us/library/ff539948(v=vs.85).aspx
		/// </summary>
		private static void UpdateOldProLinkiQDriver(string infPath, ref bool rebootRequired)
		{
			int deviceIndex = 0;
			int regDataType;
			int stringBufferSize = 1000;
			int stringBufferOutputSize = 0;
			bool enumRetVal = true;
			if (NativeMethods.UpdateDriverForPlugAndPlayDevices(IntPtr.Zero, @"USB\VID_18AB&PID_249C", infPath, 0, ref rebootRequired) == false)
			{
				int lastError = Marshal.GetLastWin32Error();
				// Any error other than this one code is shown to the user and ends the update.
				// Only this code goes on to look for an existing device node to mark for
				// reinstall.
				if (lastError != unchecked((int)0xE000020B))
				{
					string message = string.Format(
						CultureInfo.InvariantCulture,
						Strings.CustomInstaller_Message_InstallingDriverFailed,
						"0x" + lastError.ToString("x8", CultureInfo.InvariantCulture));
					MessageBox.Show(
						message,
						Strings.CustomInstaller_Caption_InstallingDriver,
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
					return;
				}

				////Enumerate the devices - identical part of an existing ProLinkiQ like device.
				Guid interfaceClassGuid = new Guid(@"{25DBCE51-6C8F-4A72-8A6D-B54C2B4FC835}");
				IntPtr deviceList = NativeMethods.SetupDiGetClassDevs(ref interfaceClassGuid, null, IntPtr.Zero, 0);
				// SetupDiGetClassDevs returns INVALID_HANDLE_VALUE (-1) on failure. In that case
				// there is no list to enumerate or destroy.
				if (deviceList.ToInt64() == -1)
				{
					return;
				}

				NativeMethods.SP_DEVINFO_DATA devInfoData = new NativeMethods.SP_DEVINFO_DATA();
				while (enumRetVal)
				{
					// SetupAPI requires cbSize to hold the structure size before each
					// SetupDiEnumDeviceInfo call.
					devInfoData.cbSize = Marshal.SizeOf(devInfoData);
					// This returns false once deviceIndex passes the last device, which ends the
					// loop. deviceIndex only advances after a successful call.
					enumRetVal = NativeMethods.SetupDiEnumDeviceInfo(deviceList, deviceIndex, ref devInfoData);

					if (enumRetVal == true)
					{
						IntPtr buffer = Marshal.AllocHGlobal(stringBufferSize);
						if (NativeMethods.SetupDiGetDeviceRegistryProperty(
							deviceList,
							ref devInfoData,
							NativeMethods.DeviceRegistryProperty.SPDRP_HARDWAREID,
							out regDataType,
							buffer,
							stringBufferSize,
							out stringBufferOutputSize))
						{
							byte[] propertyBytes = new byte[stringBufferOutputSize];
							Marshal.Copy(buffer, propertyBytes, 0, stringBufferOutputSize);
							// SPDRP_HARDWAREID is a multi-string: entries separated by NULs and
							// ended by an extra NUL. Trimming first keeps empty entries out of the
							// split, e.g. "A\0B\0\0" gives ["A", "B"].
							string hardwareIds = Encoding.Default.GetString(propertyBytes).TrimEnd('\0');
							string[] hardwareIdList = hardwareIds.Split('\0');
							foreach (string hardwareId in hardwareIdList)
							{
								////Found the WinDriver hardware id.
								if (string.Compare(hardwareId, @"USB\VID_18AB&PID_249C", StringComparison.OrdinalIgnoreCase) == 0)
								{
									uint status = 0;
									uint problem = 0;
									NativeMethods.CM_Get_DevNode_Status(ref status, ref problem, devInfoData.DevInst, 0);
									// Only a node reporting CM_PROB_NO_SW_INSTALL is repaved. Any
									// other value leaves the device untouched.
									if (((NativeMethods.CmDrProblem)problem) != NativeMethods.CmDrProblem.CM_PROB_NO_SW_INSTALL)
									{
										////Device has another current problem. No need to repave.
										break;
									}

									////Lets add the new driver to the driver store, so we can stamp the config flags with reinstall (and get the new driver installed).
									StringBuilder destinationPath = new StringBuilder(stringBufferSize);
									StringBuilder fileName = new StringBuilder(stringBufferSize);
									// The INF goes into the driver store first, so the reinstall
									// at the next start can find the new driver.
									if (NativeMethods.SetupCopyOEMInf(
											infPath,
											null,
											NativeMethods.OemSourceMediaType.SPOST_PATH,
											NativeMethods.OemCopyStyle.SP_COPY_NEWER,
											destinationPath,
											destinationPath.Capacity,
											ref stringBufferOutputSize,
											fileName) == false)
									{
										////Failure, but don't show any messages.
										break;
									}


									if (NativeMethods.SetupDiGetDeviceRegistryProperty(
										deviceList,
										ref devInfoData,
										NativeMethods.DeviceRegistryProperty.SPDRP_CONFIGFLAGS,
										out regDataType,
										buffer,
										stringBufferSize,
										out stringBufferOutputSize) == false)
									{
										////Failure, but don't show any messages. The user removed the original driver we had
										break;
									}

									Marshal.Copy(buffer, propertyBytes, 0, stringBufferOutputSize);
									var userFlags = (NativeMethods.ConfigFlags)BitConverter.ToInt32(propertyBytes, 0);
									// Existing flags are kept and only REINSTALL is added, so the
									// device gets its driver reinstalled after the reboot.
									userFlags |= NativeMethods.ConfigFlags.REINSTALL; ////Assuming we have enough access, we set the new config flags; the driver will need a reboot installation
									propertyBytes = BitConverter.GetBytes((int)userFlags);
									NativeMethods.SetupDiSetDeviceRegistryProperty(
										deviceList,
										ref devInfoData,
										NativeMethods.DeviceRegistryProperty.SPDRP_CONFIGFLAGS,
										propertyBytes,
										propertyBytes.Length);
									// Only the first matching hardware id of a device is handled
									// before moving to the next device.
									break;
								}
							}
						}
						// This runs after any break out of the foreach, so each device's buffer is
						// released.
						Marshal.FreeHGlobal(buffer);
						deviceIndex++;
					}
				}
				NativeMethods.SetupDiDestroyDeviceInfoList(deviceList);
			}
		}
		#endregion

		#region Event Logging
		private void WriteToEventLog(string message, EventLogEntryType type)
		{
			EventLog log = null;
			try
			{
				log = new EventLog();
				log.Source = CustomInstaller.ProductName;
				log.WriteEntry(message, type);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
				if (log != null)
				{
					log.Dispose();
				}
			}
		}

		private const string ProductName = "iQ Companion";
		#endregion

		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;
		private void InitializeComponent()
		{
			this.components = new Container();
		}
		#endregion
	}
}
