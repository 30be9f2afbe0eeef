using System;
using Microsoft.WindowsCE.Forms;

namespace Mivanix.Sysctl
{
	/// <summary>
	/// Function key values
	/// </summary>
	public enum FunctionKey : uint
	{
		/// <summary>
		/// F1 function key
		/// </summary>
		F1 = 0x1,

		/// <summary>
		/// F2 function key
		/// </summary>
		F2 = 0x2,

		/// <summary>
		/// F3 function key
		/// </summary>
		F3 = 0x3,

		/// <summary>
		/// F4 function key
		/// </summary>
		F4 = 0x4,

		/// <summary>
		/// Q1 function key
		/// </summary>
		Q1 = 0x9,

		/// <summary>
		/// Q2 function key
		/// </summary>
		Q2 = 0xa

	}

	/// <summary>
	/// Input modes for the keypad
	/// </summary>
	public enum InputMode : uint
	{
		/// <summary>
		/// Normal mode
		/// </summary>
		Normal_MODE = 0x0,

		/// <summary>
		/// Alph mode
		/// </summary>
		ALPHA_MODE = 0x1,

		/// <summary>
		/// Function mode
		/// </summary>
		FN_MODE = 0x2
	}


	/// <summary>
	/// This tells the Keyboard class to wait to be called so we can
	/// handle wm_notify messages
	/// </summary>
	internal sealed class InputModeMessageWindow : MessageWindow
	{
		/// <summary>
		/// Internal define
		/// </summary>
		internal const int WM_APP              = 0x8000;

		/// <summary>
		/// Windows message to let up know that the input mode has changed
		/// </summary>
		internal const int WM_INPUTMODE_NOTIFY = WM_APP + 0x0067;

		// Our callback to the keyboard class
		private Keyboard.InputModeChangedCallback callback;

		/// <summary>
		/// Simple constructor
		/// </summary>
		/// <param name="callback"></param>
		public InputModeMessageWindow( Keyboard.InputModeChangedCallback callback )
		{
			// Save our callback
			this.callback = callback;
		}

		/// <summary>
		/// Called when we receive a windows message
		/// </summary>
		protected override void WndProc(ref Microsoft.WindowsCE.Forms.Message m) 
		{
			// Every message reaching this window comes through here. Only WM_INPUTMODE_NOTIFY,
			// which is WM_APP + 0x67 = 0x8067, triggers the callback.

			// Whoever sends the notification must post it to this window's handle with this exact
			// message number, or the input-mode event never fires.
			if( m.Msg == WM_INPUTMODE_NOTIFY )
			{
				// Call our callback in the keyboard class
				callback();
			}

			// Pass it along
			base.WndProc (ref m);
		}
	}


	/// <summary>
	/// Provides access to the Keyboard
	/// </summary>
	public class Keyboard : IDisposable
	{
		/// <summary>
		/// Handles WM messages
		/// </summary>
		private InputModeMessageWindow InputModeMsgWnd;

		/// <summary>
		/// This is called when the inpput mode has changed
		/// </summary>
		internal delegate void InputModeChangedCallback();

		/// <summary>
		/// Getting function key program information 
		/// </summary>
		/// <param name="FuncKey">
		/// F1,F2,F3,F4,F5,Q1,Q2,F12,F13 
		/// </param>
		/// <param name="lpszAppName">
		///	Program name. Specify NULL when getting the buffer length required. 
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)] 
		private static extern bool SysGetFunctionKeyPrograms(uint FuncKey, char [] lpszAppName);
		
		/// <summary>
		/// Setting function key program start
		/// </summary>
		/// <param name="FuncKey">
		/// F1,F2,F3,F4,F5,Q1,Q2,F12,F13 
		/// </param>
		/// <param name="lpszAppName">
		///	Program name 
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", CharSet=System.Runtime.InteropServices.CharSet.Unicode, SetLastError=true)] 
		private static extern bool SysSetFunctionKeyPrograms(uint FuncKey, string lpszAppName);

		/// <summary>
		/// Getting function key setting state
		/// </summary>
		/// <param name="Enable">
		///	True  function key setting
		///  False not function key setting
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysGetFunctionKeySettingState(ref bool Enable);

		/// <summary>
		/// Setting function key setting state
		/// </summary>
		/// <param name="Enable">
		///	True  function key setting
		///  False not function key setting
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysSetFunctionKeySettingState(bool Enable);

		/// <summary>
		/// Getting input mode
		/// </summary>
		/// <param name="InputMode">
		///	0 -> normal mode
		/// 1 -> alpha mode
		/// 2 -> fn mode
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysGetKeyInputMode(ref uint InputMode);

		/// <summary>
		/// Setting input mode
		/// </summary>
		/// <param name="InputMode">
		///	0 -> normal mode
		/// 1 -> alpha mode
		/// 2 -> fn mode
		/// </param>
		/// <returns>Success or Failure</returns>
		[System.Runtime.InteropServices.DllImport("SYSCTL.DLL", SetLastError=true)] 
		private static extern bool SysSetKeyInputMode(uint InputMode);

		/// <summary>
		/// Simple constructor
		/// </summary>
		public Keyboard()
		{
			// Create our WM message window
			InputModeMsgWnd = new InputModeMessageWindow(new InputModeChangedCallback(InputModeChanged));
		}

		/// <summary>
		/// Destroys the message window, so the input mode event no longer fires
		/// </summary>
		public void Dispose()
		{
			InputModeMsgWnd.Dispose();
		}

		/// <summary>
		/// Lets you set/get the function key program
		/// </summary>
		public string this [Mivanix.Sysctl.FunctionKey FnKey]
		{
			get
			{
				// The name goes into a fixed 255-char buffer. The native call is assumed to write
				// no more than that, because the buffer length is not passed.
				char[] strApp = new char[255];
				// The return value is ignored. On failure the buffer stays all zeros and the
				// getter returns an empty string.
				SysGetFunctionKeyPrograms((uint)FnKey, strApp);
				// Trimming the trailing NULs leaves just the written name, so a name that fills
				// only part of the buffer comes back without padding.
				return new string(strApp).TrimEnd('\0');
			}

			set
			{
				// A null value is passed on to the native call as it is, and nothing checks the
				// result.
				SysSetFunctionKeyPrograms((uint)FnKey, value);
			}
		}

		/// <summary>
		/// lets you enable / disable the function key program
		/// </summary>
		public bool FunctionKeyEnable
		{
			get
			{
				// This starts at false, so a failed native call that does not write the ref
				// parameter reads as disabled.
				bool retVal = false;
				SysGetFunctionKeySettingState(ref retVal);
				return retVal;
			}

			set
			{
				SysSetFunctionKeySettingState(value);
			}
		}

		/// <summary>
		/// Gets and sets the InputMode
		/// </summary>
		public InputMode KeyInputMode
		{
			get
			{
				// This starts at 0, so a failed read returns Normal_MODE. A value outside 0–2 is
				// cast to InputMode without any check.
				uint Mode = 0;
				SysGetKeyInputMode(ref Mode);
				return (InputMode)Mode;
			}

			set
			{
				SysSetKeyInputMode((uint)value);
			}
		}


		/// <summary>
		/// Subscribe to this event when the InputMode has changed
		/// </summary>
		public event EventHandler InputModeEventHandler;
		

		/// <summary>
		/// This gets called when the input mode has changed
		/// </summary>
		private void InputModeChanged()
		{
			// If InputModeEventHandler is non-null, fire the update event handler
			EventHandler handler = InputModeEventHandler;

			// The delegate is copied to a local first so that a handler removed on another thread
			// between the check and the call does not cause a null invocation.
			if(handler != null)
			{
				// This runs inside the message window's WndProc, which means on the thread that
				// owns that window, so handlers run there as well.
				handler(this, new EventArgs());
			}
		}

	}
}
