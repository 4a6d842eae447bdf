using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SapsCommonResources;

namespace ObsaVex
{
	/// <summary>
	/// Flashes application windows in the taskbar to get the user's attention.
	/// </summary>
	public class WindowFlasher
	{
		/// <summary>
		/// Sequential layout and field order must match the native structure, because it is passed
		/// by reference to FlashWindowEx.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct FLASHWINFO
		{
			public UInt32 cbSize;
			public IntPtr hwnd;
			public Int32 dwFlags;
			public UInt32 uCount;
			public Int32 dwTimeout;
		}

		const UInt32 FLASHW_STOP = 0; //Stop flashing. The system restores the window to its original stae.
		const UInt32 FLASHW_CAPTION = 1; //Flash the window caption.
		const UInt32 FLASHW_TRAY = 2;
		const UInt32 FLASHW_ALL = FLASHW_CAPTION | FLASHW_TRAY;
		const UInt32 FLASHW_TIMER = 4;
		const UInt32 FLASHW_TIMERNOFG = 12;

		/// <summary>
		/// Flash the app.
		/// </summary>
		public static void FlashAppIfNotActive()
		{
			// ActiveForm is null when no form of this application has focus.
			if (Form.ActiveForm == null)
			{
				FlashApp();
			}
		}

		public static void FlashApp()
		{
			FlashForm(Util.MainForm);
		}

		public static void FlashFormIfNotActive(Form form)
		{
			if (Form.ActiveForm == null)
			{
				FlashForm(form);
			}
		}


		//Flash both the window caption and taskbar button until the window comes to the foreground.
		//This is equivalent to setting the FLASHW_ALL | FLASHW_TIMERNOFG flags.
		public static void FlashForm(Form form)
		{
			FLASHWINFO fInfo = new FLASHWINFO();

			// Must hold the marshalled size of the structure, or the native call does not accept
			// it.
			fInfo.cbSize = Convert.ToUInt32(Marshal.SizeOf(typeof(FLASHWINFO)));
			fInfo.hwnd = form.Handle;
			// 3 | 12 = 15: flash caption and taskbar button until the window comes to the
			// foreground.
			fInfo.dwFlags = Convert.ToInt32(FLASHW_ALL | FLASHW_TIMERNOFG);
			fInfo.uCount = UInt32.MaxValue;
			fInfo.dwTimeout = 0;

			FlashWindowEx(ref fInfo);
		}


		[DllImport("user32.dll")]
		static extern int FlashWindowEx(ref FLASHWINFO pwfi); 
	}

}
