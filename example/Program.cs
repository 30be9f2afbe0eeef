using System;
using Microsoft.WindowsCE.Forms;

namespace Mivanix.Sysctl.Example
{
	/// <summary>
	/// Runs each public class of Mivanix.Sysctl once and prints what it reads
	/// </summary>
	internal static class Program
	{
		/// <summary>
		/// Handle that sends a message to every top-level window
		/// </summary>
		private const int HWND_BROADCAST = 0xFFFF;

		/// <summary>
		/// Message the keyboard driver sends when the input mode has changed
		/// </summary>
		private const int WM_INPUTMODE_NOTIFY = 0x8067;

		/// <summary>
		/// Prints one setting and its value
		/// </summary>
		/// <param name="name">name of the setting</param>
		/// <param name="value">value read from the device</param>
		private static void Show(string name, object value)
		{
			Console.WriteLine("{0,-27}{1}", name + ":", value);
		}

		/// <summary>
		/// Reads the identity, sets and reads back each setting, then plays an input-mode change
		/// </summary>
		private static void Main()
		{
			SystemInfo info = new SystemInfo();
			Show("Model name", info.ModelName);
			Show("Serial number", info.SerialNumber);
			Show("Config number", info.ConfigNumber);
			Show("Library version", info.LibraryVersion);

			Backlight backlight = new Backlight();
			backlight.Level = 5;
			Show("Backlight level", backlight.Level);

			Bluetooth bluetooth = new Bluetooth();
			bluetooth.PowerOn = true;
			Show("Bluetooth power", bluetooth.PowerOn);

			WirelessLAN wlan = new WirelessLAN();
			wlan.PowerOn = true;
			Show("Wireless LAN power", wlan.PowerOn);

			Keyboard keyboard = new Keyboard();
			keyboard[FunctionKey.F1] = @"\Windows\calc.exe";
			Show("F1 program", keyboard[FunctionKey.F1]);
			keyboard.FunctionKeyEnable = true;
			Show("Function keys enabled", keyboard.FunctionKeyEnable);

			PowerControl power = new PowerControl();
			power.BatterySuspendTime = SuspendTime_Battery.FIVE_MIN;
			Show("Battery suspend time", power.BatterySuspendTime);
			power.ACSuspendTime = SuspendTime_AC.FIFTEEN_MIN;
			Show("AC suspend time", power.ACSuspendTime);
			power.BatteryBacklightTimeout = BacklightTimeout_Battery.THIRTY_SEC;
			Show("Battery backlight timeout", power.BatteryBacklightTimeout);
			power.ACBacklightTimeout = BacklightTimeout_AC.TEN_MIN;
			Show("AC backlight timeout", power.ACBacklightTimeout);
			power.PowerDownDisableMode = true;
			Show("Power-down disable mode", power.PowerDownDisableMode);

			keyboard.InputModeEventHandler += delegate(object sender, EventArgs e)
			{
				Show("Input mode changed to", keyboard.KeyInputMode);
			};
			keyboard.KeyInputMode = InputMode.ALPHA_MODE;

			// Play the device's keyboard driver, which tells every window of the new mode.
			Message notify = Message.Create(new IntPtr(HWND_BROADCAST), WM_INPUTMODE_NOTIFY, IntPtr.Zero, IntPtr.Zero);
			MessageWindow.SendMessage(ref notify);
		}
	}
}
