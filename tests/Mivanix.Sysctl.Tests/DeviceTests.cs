using Xunit;

// The SYSCTL stand-in keeps one state for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Mivanix.Sysctl.Tests
{
	/// <summary>
	/// Backlight, radios and vibrator
	/// </summary>
	public class DeviceTests
	{
		/// <summary>
		/// Job 1: the backlight level reads back as set
		/// </summary>
		[Fact]
		public void BacklightLevelReadsBackAsSet()
		{
			Backlight backlight = new Backlight();
			backlight.Level = 3;
			Assert.Equal(3, backlight.Level);
			backlight.Level = 200;
			Assert.Equal(200, backlight.Level);
		}

		/// <summary>
		/// Job 2: Bluetooth power switches on and off
		/// </summary>
		[Fact]
		public void BluetoothPowerSwitches()
		{
			Bluetooth bluetooth = new Bluetooth();
			bluetooth.PowerOn = true;
			Assert.True(bluetooth.PowerOn);
			bluetooth.PowerOn = false;
			Assert.False(bluetooth.PowerOn);
		}

		/// <summary>
		/// Job 3: wireless LAN power switches on and off
		/// </summary>
		[Fact]
		public void WirelessLANPowerSwitches()
		{
			WirelessLAN wlan = new WirelessLAN();
			wlan.PowerOn = true;
			Assert.True(wlan.PowerOn);
			wlan.PowerOn = false;
			Assert.False(wlan.PowerOn);
		}

		/// <summary>
		/// Job 12: a started vibration can be stopped once
		/// </summary>
		[Fact]
		public void VibratorStopsARunningVibration()
		{
			Vibrator vibrator = new Vibrator();
			vibrator.TimeMilliSecond = 60000;
			Assert.True(vibrator.StopVibrator());
			Assert.False(vibrator.StopVibrator());
		}
	}
}
