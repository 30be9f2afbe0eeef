namespace Mivanix.Sysctl
{
	/// <summary>
	/// This class gives access to the bluetooth functionality
	/// </summary>
	public class Bluetooth
	{
		/// <summary>
		/// initialize internal variable
		/// </summary>
		protected bool isPowerOn = false;

		/// <summary>
		/// Getting port bluetooth power control information
		/// </summary>
		/// <param name="PowerStatus">
		///  true   bluetooth power is ON.
		///  false  bluetooth power is OFF.
		///  </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysGetBluetoothPower(out bool PowerStatus);

		/// <summary>
		/// Setting port bluetooth power control
		/// </summary>
		/// <param name="PowerStatus">
		///  true  turn bluetooth power ON.
		///	 false   turn bluetooth power OFF. 
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysSetBluetoothPower(bool PowerStatus);

		/// <summary>
		/// get and set power on status
		/// </summary>
		public bool PowerOn
		{
			get 
			{
				// Every read asks the device again and caches the answer in isPowerOn. The native
				// return value is ignored, so a failed call returns the previous value.
				SysGetBluetoothPower(out isPowerOn);
				return isPowerOn;
			}

			set 
			{
				// The result is not checked, so reading PowerOn afterwards is the only way to
				// confirm that the power state changed.
				SysSetBluetoothPower(value);
			}
		}
	}
}
