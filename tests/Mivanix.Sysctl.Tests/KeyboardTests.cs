using System;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace Mivanix.Sysctl.Tests
{
	/// <summary>
	/// Function keys, input mode and its notification
	/// </summary>
	public class KeyboardTests
	{
		/// <summary>
		/// Job 4: a function key's program reads back as set
		/// </summary>
		[Fact]
		public void FunctionKeyProgramReadsBackAsSet()
		{
			Keyboard keyboard = new Keyboard();
			keyboard[FunctionKey.Q1] = @"\Windows\calc.exe";
			Assert.Equal(@"\Windows\calc.exe", keyboard[FunctionKey.Q1]);
		}

		/// <summary>
		/// A key with no program reads "", and F1's program stays on F1
		/// </summary>
		[Fact]
		public void KeyWithoutProgramReadsEmpty()
		{
			Keyboard keyboard = new Keyboard();
			keyboard[FunctionKey.F1] = @"\Windows\pword.exe";
			keyboard[FunctionKey.F2] = null;
			Assert.Equal("", keyboard[FunctionKey.F2]);
			Assert.Equal(@"\Windows\pword.exe", keyboard[FunctionKey.F1]);
		}

		/// <summary>
		/// Job 5: the function key programs are enabled and disabled
		/// </summary>
		[Fact]
		public void FunctionKeyEnableSwitches()
		{
			Keyboard keyboard = new Keyboard();
			keyboard.FunctionKeyEnable = true;
			Assert.True(keyboard.FunctionKeyEnable);
			keyboard.FunctionKeyEnable = false;
			Assert.False(keyboard.FunctionKeyEnable);
		}

		/// <summary>
		/// Job 6: the keypad input mode reads back as set
		/// </summary>
		[Fact]
		public void KeyInputModeReadsBackAsSet()
		{
			Keyboard keyboard = new Keyboard();
			keyboard.KeyInputMode = InputMode.FN_MODE;
			Assert.Equal(InputMode.FN_MODE, keyboard.KeyInputMode);
			keyboard.KeyInputMode = InputMode.ALPHA_MODE;
			Assert.Equal(InputMode.ALPHA_MODE, keyboard.KeyInputMode);
		}

		/// <summary>
		/// Job 7: WM_INPUTMODE_NOTIFY runs the handler once, another message does not
		/// </summary>
		[Fact]
		public void InputModeNotifyRunsHandler()
		{
			Keyboard keyboard = new Keyboard();
			int calls = 0;
			keyboard.InputModeEventHandler += delegate(object sender, EventArgs e) { calls++; };

			Message notify = Message.Create(new IntPtr(0xFFFF), 0x8067, IntPtr.Zero, IntPtr.Zero);
			MessageWindow.SendMessage(ref notify);
			Assert.Equal(1, calls);

			Message other = Message.Create(new IntPtr(0xFFFF), 0x8066, IntPtr.Zero, IntPtr.Zero);
			MessageWindow.SendMessage(ref other);
			Assert.Equal(1, calls);
		}
	}
}
