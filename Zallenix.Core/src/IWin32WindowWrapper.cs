/*
 * Wraps a raw window handle in an IWin32Window, and Handle returns exactly the handle it was
 * given.
 */
using System;
using System.Windows.Forms;

namespace Zallenix.Core
{
	// IWin32Window derived class
	public class IWin32WindowWrapper : IWin32Window
	{
		private IntPtr _hwnd;
		public IWin32WindowWrapper(IntPtr handle) {
			_hwnd = handle;
		}
		public IntPtr Handle {
			get {
				return _hwnd;
			}
		}
	}
}
