namespace Mivanix.Sysctl
{
	/// <summary>
	/// Controls the wireless LAN power
	/// </summary>
	public class WirelessLAN
	{
		/// <summary>
		/// internally initialize the powerOn value to false
		/// </summary>
		protected bool powerOn = false;

		/// <summary>
		/// Getting port wireless power control information
		/// </summary>
		/// <param name="PowerStatus">
		///  true   wireless connection power is ON.
		///  false  wireless connection power is OFF.
		///  </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysGetWLANPower(out bool PowerStatus);

		/// <summary>
		/// Setting port wireless power control
		/// </summary>
		/// <param name="PowerStatus">
		///  true  turn wireless connection power ON.
		///	 false   turn wireless connection power OFF. 
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysSetWLANPower(bool PowerStatus);

		/// <summary>
		/// Provides public access to retreive and set power on radio status
		/// </summary>
		public bool PowerOn
		{
			get
			{
				// Every read asks the device again. The powerOn field only keeps the last answer,
				// and the return value of the native call is ignored.
				SysGetWLANPower(out powerOn);
				return powerOn;
			}

			set
			{
				// The request is fire-and-forget: reading PowerOn afterwards is the only way to
				// see whether the radio really changed state.
				SysSetWLANPower(value);
			}
		}

	}
}
