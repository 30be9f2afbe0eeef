namespace Mivanix.Sysctl
{
	/// <summary>
	/// Control system backlighting
	/// </summary>
	public class Backlight
	{
		/// <summary>
		/// holds the internal level value
		/// </summary>
		protected byte level;

		/// <summary>
		/// Getting LCD backlight level
		/// </summary>
		/// <param name="Level">level number</param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysGetBacklightLevel(out byte Level);
		
		/// <summary>
		/// Setting LCD backlight level
		/// </summary>
		/// <param name="Level">level number</param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysSetBacklightLevel(byte Level);

		/// <summary>
		/// Set or retrieve the backlight level
		/// </summary>
		public byte Level 
		{
			get
			{
				// The level is a single byte, so it ranges from 0 to 255. Which levels the device
				// accepts is up to SYSCTL.DLL. A failed read returns the previously cached level.
				SysGetBacklightLevel(out level);
				return level;
			}

			set
			{
				// Nothing is checked before the value is sent, and the result of the native call
				// is discarded.
				SysSetBacklightLevel(value);
			}
		}
	}
}
