using Xunit;

namespace Mivanix.Sysctl.Tests
{
	/// <summary>
	/// Suspend, backlight timeout and power-down settings
	/// </summary>
	public class PowerControlTests
	{
		/// <summary>
		/// Job 8: battery and external power keep their own suspend time
		/// </summary>
		[Fact]
		public void SuspendTimeIsKeptForEachPowerMode()
		{
			PowerControl power = new PowerControl();
			power.BatterySuspendTime = SuspendTime_Battery.THREE_MIN;
			power.ACSuspendTime = SuspendTime_AC.FIFTEEN_MIN;
			Assert.Equal(SuspendTime_Battery.THREE_MIN, power.BatterySuspendTime);
			Assert.Equal(SuspendTime_AC.FIFTEEN_MIN, power.ACSuspendTime);
		}

		/// <summary>
		/// Job 9: battery and external power keep their own backlight timeout
		/// </summary>
		[Fact]
		public void BacklightTimeoutIsKeptForEachPowerMode()
		{
			PowerControl power = new PowerControl();
			power.BatteryBacklightTimeout = BacklightTimeout_Battery.THIRTY_SEC;
			power.ACBacklightTimeout = BacklightTimeout_AC.TEN_MIN;
			Assert.Equal(BacklightTimeout_Battery.THIRTY_SEC, power.BatteryBacklightTimeout);
			Assert.Equal(BacklightTimeout_AC.TEN_MIN, power.ACBacklightTimeout);
		}

		/// <summary>
		/// Job 10: the power-down disable mode switches
		/// </summary>
		[Fact]
		public void PowerDownDisableModeSwitches()
		{
			PowerControl power = new PowerControl();
			power.PowerDownDisableMode = true;
			Assert.True(power.PowerDownDisableMode);
			power.PowerDownDisableMode = false;
			Assert.False(power.PowerDownDisableMode);
		}
	}
}
