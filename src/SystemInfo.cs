using System;

namespace Mivanix.Sysctl
{
	/// <summary>
	/// System information retreival
	/// </summary>
	public class SystemInfo
	{
		/// <summary>
		/// Internal field
		/// </summary>
		protected string libraryVersion = null;

		/// <summary>
		/// Internal field
		/// </summary>
		protected string modelName = null;

		/// <summary>
		/// Internal field
		/// </summary>
		protected string serialNumber = null;

		/// <summary>
		/// Internal field
		/// </summary>
		protected string configNumber = null;

		/// <summary>
		/// Getting System Information Model
		/// </summary>
		/// <param name="ModelName">
		/// Model name of the Device
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", EntryPoint="SysGetModelName", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)] 
		private static extern bool GetModelName(
			char [] ModelName
			);

		/// <summary>
		/// Getting System Information Serial Number
		/// </summary>
		/// <param name="SerialNumber">
		///	SerialNumber
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", EntryPoint="SysGetSerialNumber", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)] 
		private static extern bool GetSerialNumber(
			char [] SerialNumber
			);

		/// <summary>
		/// Getting System Information Config Number
		/// </summary>
		/// <param name="ConfigNumber">
		///	ConfigNumber
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", EntryPoint="SysGetConfigNumber", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)] 
		private static extern bool GetConfigNumber(
			char [] ConfigNumber
			);

		/// <summary>
		/// Getting SysCtl library Information
		/// </summary>
		/// <param name="LibVersion">
		///	LibraryVersion
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)] 
		private static extern bool SysGetLibraryVersion(
			char [] LibVersion
			);

		/// <summary>
		/// Model name of Device
		/// </summary>
		public string ModelName
		{
			get
			{
				// The buffer is a fixed 255 chars and its size is not passed to the native call. A
				// longer model name would overrun it.
				char [] strModelName = new char[255];
				// The success flag is ignored. If the call fails, the buffer stays zeroed and an
				// empty string is returned.
				GetModelName(strModelName);
				// The string is rebuilt from the buffer on every read, so the cached field always
				// holds the latest value and is never served on its own.
				this.modelName = new string(strModelName).TrimEnd('\0');

				return this.modelName;
			}
		}

		/// <summary>
		/// Serivce number of Device
		/// </summary>
		public string SerialNumber
		{
			get
			{
				char [] strSNNumber = new char[255];
				// This follows the same 255-char, ignored-result pattern as ModelName, so on
				// failure the serial number comes back empty.
				GetSerialNumber(strSNNumber);
				this.serialNumber = new string(strSNNumber).TrimEnd('\0');
				return this.serialNumber;
			}
		}

		/// <summary>
		/// Config number of Device
		/// </summary>
		public string ConfigNumber
		{
			get
			{
				char [] strConfigNumber = new char[255];
				// This uses the same fixed buffer and NUL trimming as the other device strings,
				// and a failed call gives an empty string.
				GetConfigNumber(strConfigNumber);
				this.configNumber = new string(strConfigNumber).TrimEnd('\0');
				return this.configNumber;
			}
		}
		
		/// <summary>
		/// Device SysCtl library version
		/// </summary>
		public string LibraryVersion
		{
			get
			{
				char [] strVersion = new char[255];
				// This is declared with CharSet.Unicode, like the other three string imports, so the
				// char array is passed as UTF-16 and the native call's writes come back.
				SysGetLibraryVersion(strVersion);
				this.libraryVersion = new string(strVersion).TrimEnd('\0');
				return this.libraryVersion;
			}
		}
	}
}
