namespace Mivanix.Sysctl
{
	/// <summary>
	/// Class for controling system power
	/// </summary>
	public class PowerControl
	{
		/// <summary>
		/// internally holds the power down disable mode
		/// </summary>
		protected bool powerDownDisableMode = false;

		/// <summary>
		/// internally holds the battery suspend time
		/// </summary>
		protected uint batterySuspendTime = 0;

		/// <summary>
		/// internally holds the battery backlight timeout
		/// </summary>
		protected uint batteryBKLTimeout = 0;

		/// <summary>
		/// internally holds the external power suspend time
		/// </summary>
		protected uint externalSuspendTime = 0;

		/// <summary>
		/// internally holds the external power backlight timeout
		/// </summary>
		protected uint externalBKLTimeout = 0;

		/// <summary>
		/// Power modes for retrieving and setting suspend and backlight times
		/// </summary>
		protected enum PowerMode : uint
		{
			/// <summary>
			/// These values are passed straight to SYSCTL.DLL as the power mode argument, so they
			/// must keep matching what the native calls expect: 1 for battery and 2 for external
			/// power.
			/// </summary>
			Battery = 0x1,
			External = 0x2,
		}

		/// <summary>
		/// Getting system suspend time setting
		/// </summary>
		/// <param name="PowerMode">
		/// Power mode to get suspend time
		///  1 == battery mode
		///  2 = external power mode
		///  </param>
		/// <param name="SuspendTime">
		/// 1 == 1 minute
		/// 2 == 2 minutes
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysGetSuspendTime(uint PowerMode, out uint SuspendTime);
		
		/// <summary>
		/// Setting system automatic suspend time
		/// </summary>
		/// <param name="PowerMode">
		/// Power mode to get suspend time
		///  1 == battery mode
		///  2 = external power mode
		///  </param>
		/// <param name="SuspendTime">
		/// 1 == 1 minute
		/// 2 == 2 minutes
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysSetSuspendTime(uint PowerMode, uint SuspendTime);

		/// <summary>
		/// Getting backlight timeout time setting state
		/// </summary>
		/// <param name="PowerMode">
		/// Power mode to to set backlight timeout
		///  1 == battery mode
		///  2 = external power mode
		///  </param>
		/// <param name="BacklightTimeout">
		/// 0 == indefinitely
		/// 5 == 5 seconds
		/// 30 == 30 seconds
		/// 60 == 1 minute
		/// 120 == 2 minutes
		/// 180 == 3 minutes
		/// 240 == 4 minutes
		/// 300 == 5 minutes
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysGetBacklightTimeout(uint PowerMode, out uint BacklightTimeout);
		
		/// <summary>
		/// Setting backlight timeout time
		/// </summary>
		/// <param name="PowerMode">
		/// Power mode to to set backlight timeout
		///  1 == battery mode
		///  2 = external power mode
		///  </param>
		/// <param name="BacklightTimeout">
		/// 0 == indefinitely
		/// 5 == 5 seconds
		/// 30 == 30 seconds
		/// 60 == 1 minute
		/// 120 == 2 minutes
		/// 180 == 3 minutes
		/// 240 == 4 minutes
		/// 300 == 5 minutes
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysSetBacklightTimeout(uint PowerMode, uint BacklightTimeout);
		
		/// <summary>
		/// Getting forced suspend setting state
		/// </summary>
		/// <param name="DisableMode">
		/// True to Enable
		/// False to Set Disabled 
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysGetPowerDownDisableMode(out bool DisableMode);
		
		/// <summary>
		/// Setting forced suspend setting state
		/// </summary>
		/// <param name="DisableMode">
		/// True to Enable
		/// False to Set Disabled 
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysSetPowerDownDisableMode(bool DisableMode);

		/// <summary>
		/// Set or retrieve the battery suspend time
		/// </summary>
		public SuspendTime_Battery BatterySuspendTime
		{
			get
			{
				// The return value of the native call is ignored. If it fails, the field keeps
				// whatever value it held before and that value is returned.
				SysGetSuspendTime((uint)PowerMode.Battery, out this.batterySuspendTime);
				// The cast does not check the value. A minute count the device reports that has no
				// SuspendTime_Battery member still comes back as a numeric enum value.
				return (SuspendTime_Battery)this.batterySuspendTime;
			}

			set
			{
				// The enum's numeric value is sent as the minute count, so FIVE_MIN sends 5. The
				// result is discarded, so a setting the device rejects gives no error here.
				SysSetSuspendTime((uint)PowerMode.Battery, (uint)value);
			}
		}

		/// <summary>
		/// Set or retrieve the external suspend time
		/// </summary>
		public SuspendTime_AC ACSuspendTime
		{
			get
			{
				// The external-power suspend time has its own enum, SuspendTime_AC. It offers 15
				// minutes but not 3 or 4, so an unlisted device value comes back as a bare number.
				SysGetSuspendTime((uint)PowerMode.External, out this.externalSuspendTime);
				return (SuspendTime_AC)externalSuspendTime;
			}

			set
			{
				// Nothing checks the value before it is sent. Any uint cast to SuspendTime_AC
				// reaches the native call unchanged.
				SysSetSuspendTime((uint)PowerMode.External, (uint)value);
			}
		}

		/// <summary>
		/// Set or retrieve the backlight on when using battery
		/// </summary>
		public BacklightTimeout_Battery BatteryBacklightTimeout
		{
			get
			{
				// Backlight timeouts are counted in seconds, not minutes, so TWO_MIN is 120. If
				// the native call fails, the cached field is returned unchanged.
				SysGetBacklightTimeout((uint)PowerMode.Battery, out this.batteryBKLTimeout);
				return (BacklightTimeout_Battery)this.batteryBKLTimeout;
			}

			set
			{
				// The enum value is sent as seconds, so TEN_SEC sends 10. The native docs above
				// list 5 rather than 10, and the result of the call is not checked.
				SysSetBacklightTimeout((uint) PowerMode.Battery, (uint)value);
			}
		}

		/// <summary>
		/// Set or retrieve the backlight on when using ac
		/// </summary>
		public BacklightTimeout_AC ACBacklightTimeout
		{
			get
			{
				// The external-power backlight options run up to 600 seconds (ten minutes), so
				// they cover a wider range than the battery ones.
				SysGetBacklightTimeout((uint)PowerMode.External, out this.externalBKLTimeout);
				return (BacklightTimeout_AC)this.externalBKLTimeout;
			}

			set
			{
				SysSetBacklightTimeout((uint)PowerMode.External, (uint)value);
			}
		}

		/// <summary>
		/// Set or retrieve the power down disable mode
		/// </summary>
		public bool PowerDownDisableMode
		{
			get
			{
				// The out parameter overwrites the cached field on every read. The field only
				// keeps a stale value if the native call leaves it untouched.
				SysGetPowerDownDisableMode(out this.powerDownDisableMode);
				return this.powerDownDisableMode;
			}

			set
			{
				// The bool is marshalled straight through, and any failure from the native call is
				// silently ignored.
				SysSetPowerDownDisableMode(value);
			}
		}
	}
}
