namespace Mivanix.Sysctl
{
	/// <summary>
	/// Control the system built-in vibrator
	/// </summary>
	internal class Vibrator
	{

		/// <summary>
		/// Setting on vibrator
		/// </summary>
		/// <param name="TimeMilliSecond">
		/// Vibrating time(Millisecond)
		/// Please set the vibration time at the application side
		/// When held down without this function called
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysSetVibrator(uint TimeMilliSecond);

		/// <summary>
		/// Setting off vibrator
		/// </summary>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysStopVibrator();

		/// <summary>
		/// Set the vibrating time
		/// </summary>
		public uint TimeMilliSecond
		{
			set
			{
				// The vibrator only runs for the given number of milliseconds, and the result of
				// the call is discarded. The class has no getter, so the value cannot be read
				// back.
				SysSetVibrator(value);
			}
		}

		/// <summary>
		/// Stops the vibration from occuring
		/// </summary>
		/// <returns>true for success, false if not.</returns>
		public bool StopVibrator()
		{
			// Unlike the property setters, this passes the native success flag back to the caller.
			return SysStopVibrator();
		}

	}
}
