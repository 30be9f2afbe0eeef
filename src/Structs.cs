namespace Mivanix.Sysctl
{
	/// <summary>
	/// Battery suspend settings
	/// </summary>
	public enum SuspendTime_Battery : uint
	{
		/// <summary>
		/// no autosuspend
		/// </summary>
		INDEFINITELY = 0,

		/// <summary>
		/// 1 minute
		/// </summary>
		ONE_MIN = 1,

		/// <summary>
		/// 2 minutes
		/// </summary>
		TWO_MIN = 2,

		/// <summary>
		/// 3 minutes
		/// </summary>
		THREE_MIN = 3,

		/// <summary>
		/// 4 minutes
		/// </summary>
		FOUR_MIN = 4,

		/// <summary>
		/// 5 minutes
		/// </summary>
		FIVE_MIN = 5,

		/// <summary>
		/// 10 minutes
		/// </summary>
		TEN_MIN = 10,

		/// <summary>
		/// 30 minutes
		/// </summary>
		THIRTY_MIN = 30
	}

	/// <summary>
	/// AC Unit Suspend Settings
	/// </summary>
	public enum SuspendTime_AC : uint
	{
		/// <summary>
		/// no autosuspend
		/// </summary>
		INDEFINITELY = 0,

		/// <summary>
		/// 1 minute
		/// </summary>
		ONE_MIN = 1,

		/// <summary>
		/// 2 minutes
		/// </summary>
		TWO_MIN = 2,

		/// <summary>
		/// 5 minutes
		/// </summary>
		FIVE_MIN = 5,

		/// <summary>
		/// 10 minutes
		/// </summary>
		TEN_MIN = 10,

		/// <summary>
		/// 15 minutes
		/// </summary>
		FIFTEEN_MIN = 15,

		/// <summary>
		/// 30 minutes
		/// </summary>
		THIRTY_MIN = 30
	}

	/// <summary>
	/// Battery Units Back Light timeout
	/// </summary>
	public enum BacklightTimeout_Battery : uint
	{
		/// <summary>
		/// backlight does not turn off automatically
		/// </summary>
		INDEFINITELY = 0,

		/// <summary>
		/// 10 Seconds
		/// </summary>
		TEN_SEC = 10,

		/// <summary>
		/// 30 Seconds
		/// </summary>
		THIRTY_SEC = 30,

		/// <summary>
		/// 1 minute
		/// </summary>
		ONE_MIN = 60,

		/// <summary>
		/// 2 minutes
		/// </summary>
		TWO_MIN = 120,

		/// <summary>
		/// 3 minutes
		/// </summary>
		THREE_MIN = 180,

		/// <summary>
		/// 4 minutes
		/// </summary>
		FOUR_MIN = 240,

		/// <summary>
		/// 5 minutes
		/// </summary>
		FIVE_MIN = 300
	}

	/// <summary>
	/// AC back light timeouts
	/// </summary>
	public enum BacklightTimeout_AC : uint
	{
		/// <summary>
		/// backlight does not turn off automatically
		/// </summary>
		INDEFINITELY = 0,

		/// <summary>
		/// 1 minute
		/// </summary>
		ONE_MIN = 60,

		/// <summary>
		/// 2 minutes
		/// </summary>
		TWO_MIN = 120,

		/// <summary>
		/// 3 minutes
		/// </summary>
		THREE_MIN = 180,

		/// <summary>
		/// 4 minutes
		/// </summary>
		FOUR_MIN = 240,

		/// <summary>
		/// 5 minutes
		/// </summary>
		FIVE_MIN = 300,

		/// <summary>
		/// 6 minutes
		/// </summary>
		SIX_MIN = 360,

		/// <summary>
		/// 7 minutes
		/// </summary>
		SEVEN_MIN = 420,

		/// <summary>
		/// 8 minutes
		/// </summary>
		EIGHT_MIN = 480,

		/// <summary>
		/// 9 minutes
		/// </summary>
		NINE_MIN = 540,

		/// <summary>
		/// 10 minutes
		/// </summary>
		TEN_MIN = 600
	}
}
