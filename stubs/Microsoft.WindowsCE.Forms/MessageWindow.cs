// Stand-in for the .NET Compact Framework's Microsoft.WindowsCE.Forms (Message and MessageWindow),
// which exists only on Windows CE. It holds the members that Mivanix.Sysctl and its tests call:
// windows live in a list in this process until disposed, and SendMessage hands a message to their
// WndProc.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.WindowsCE.Forms
{
	/// <summary>
	/// A window message
	/// </summary>
	public struct Message
	{
		/// <summary>
		/// Handle of the window the message is for
		/// </summary>
		public IntPtr HWnd { get; set; }

		/// <summary>
		/// Message number
		/// </summary>
		public int Msg { get; set; }

		/// <summary>
		/// First message parameter
		/// </summary>
		public IntPtr WParam { get; set; }

		/// <summary>
		/// Second message parameter
		/// </summary>
		public IntPtr LParam { get; set; }

		/// <summary>
		/// Builds a message
		/// </summary>
		/// <param name="hWnd">handle of the window the message is for</param>
		/// <param name="msg">message number</param>
		/// <param name="wparam">first message parameter</param>
		/// <param name="lparam">second message parameter</param>
		/// <returns>the message</returns>
		public static Message Create(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
		{
			Message m = new Message();
			m.HWnd = hWnd;
			m.Msg = msg;
			m.WParam = wparam;
			m.LParam = lparam;
			return m;
		}
	}

	/// <summary>
	/// A window that only receives messages
	/// </summary>
	public class MessageWindow : IDisposable
	{
		/// <summary>
		/// Handle that sends a message to every live window
		/// </summary>
		private static readonly IntPtr HWND_BROADCAST = new IntPtr(0xFFFF);

		/// <summary>
		/// Every window constructed in this process and not yet disposed
		/// </summary>
		private static readonly List<MessageWindow> windows = new List<MessageWindow>();

		/// <summary>
		/// Last handle given out; handles start above HWND_BROADCAST
		/// </summary>
		private static int lastHwnd = 0x10000;

		/// <summary>
		/// Handle of this window
		/// </summary>
		public IntPtr Hwnd { get; }

		/// <summary>
		/// Gives the window its own handle and adds it to the live windows
		/// </summary>
		public MessageWindow()
		{
			Hwnd = new IntPtr(Interlocked.Increment(ref lastHwnd));
			lock (windows)
			{
				windows.Add(this);
			}
		}

		/// <summary>
		/// Destroys the window: it is taken off the live windows
		/// </summary>
		public void Dispose()
		{
			lock (windows)
			{
				windows.Remove(this);
			}
		}

		/// <summary>
		/// Called for each message the window receives
		/// </summary>
		/// <param name="m">the message</param>
		protected virtual void WndProc(ref Message m)
		{
		}

		/// <summary>
		/// Hands a message to the window m.HWnd names, or to every live window for HWND_BROADCAST
		/// </summary>
		/// <param name="m">the message</param>
		public static void SendMessage(ref Message m)
		{
			MessageWindow[] live;
			lock (windows)
			{
				live = windows.ToArray();
			}

			foreach (MessageWindow window in live)
			{
				if (m.HWnd == HWND_BROADCAST || m.HWnd == window.Hwnd)
				{
					window.WndProc(ref m);
				}
			}
		}
	}
}
