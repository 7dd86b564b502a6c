/*
 * Creates the single popup tooltip-class window in balloon style, owned by a top-level window when
 * one is given, and makes it topmost without activating, moving or resizing it. IsHandleCreated is
 * the check the component makes before sending any message.
 */
using System;
using System.Windows.Forms;

namespace ToolTipLibrary
{
	internal sealed class NativeTooltipWindow : NativeWindow
	{
		private const string TOOLTIP_CLASS="tooltips_class32";
		private const int TTS_BALLOON = 0x40;

		public NativeTooltipWindow()
		{
		}
		
		public bool IsHandleCreated
		{
			get 
			{
				return( this.Handle != IntPtr.Zero );
			}
		}

		public void CreateHandle( IWin32Window topLevelControl )
		{
			base.CreateHandle( GetCreateParams(topLevelControl) );

			// SWP_NOACTIVATE | SWP_NOMOVE | SWP_NOSIZE
			NativeMethods.SetWindowPos(this.Handle, NativeMethods.HWND_TOPMOST, 0, 0, 0, 0, (0x0010 | 0x0001 | 0x0002));
		}

		public CreateParams GetCreateParams( IWin32Window topLevelControl )
		{
			CreateParams cp = new CreateParams();
			// A control not yet placed on a form has no top-level control, so the window is
			// created without a parent.
			if (topLevelControl != null)
			{
				cp.Parent = topLevelControl.Handle;
			}
			else
			{
				cp.Parent = IntPtr.Zero;
			}
			cp.ClassName = TOOLTIP_CLASS;
			// WS_POPUP | TTS_ALWAYSTIP | TTS_BALLOON
			cp.Style = unchecked (NativeMethods.WS_POPUP | 0x01 | TTS_BALLOON);
			cp.ExStyle = 0;
			cp.Caption = "";

			return cp;
		}
	}
}
