/*
 * Declares the native TOOLINFO and RECT layouts and the user32 calls the tooltip component uses.
 * TOOLINFO is sequential with CharSet.Auto, so its text marshals as the system's default string
 * type, matching the A or W message codes chosen by the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ToolTipLibrary
{
	public sealed class NativeMethods
	{
		/// <summary>
		/// Field order must match the native structure; cbSize tells the tooltip control which
		/// layout it was given.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public struct TOOLINFO 
		{
			public int cbSize;
			public int flags;
			public IntPtr hwnd;
			public IntPtr uId;
			public RECT rect;
			public IntPtr hinst;
			[MarshalAs( UnmanagedType.LPTStr )]
			public string text;
			public IntPtr lparam;
			
			public TOOLINFO( int flags )
			{
				// Taken from the marshalled size, so it follows the platform's pointer width.
				this.cbSize = Marshal.SizeOf( typeof (TOOLINFO) );
				this.flags = flags;
				this.hwnd = IntPtr.Zero;
				this.uId  = IntPtr.Zero;
				this.rect = new RECT( 0, 0, 0, 0 );
				this.hinst = IntPtr.Zero;
				this.text = "";
				this.lparam = IntPtr.Zero;
			}
		}
		
		public struct RECT 
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
			
			public RECT( int left, int top, int right, int bottom )
			{
				this.left = left;
				this.top = top;
				this.right = right;
				this.bottom = bottom;
			}

			/// <summary>
			/// Converts a corner and size to edges, e.g. point (10,20) with size 30x40 gives right
			/// 40 and bottom 60.
			/// </summary>
			public RECT(System.Drawing.Point topLeft, System.Drawing.Size size)
			{
				left = topLeft.X;
				top = topLeft.Y;
				right = left + size.Width;
				bottom = top + size.Height;
			}
		}


		// Window styles
		public const int WS_POPUP = unchecked( (int) 0x80000000 );

		/// <summary>
		/// The handle value -1 tells SetWindowPos to place the window above all non-topmost
		/// windows.
		/// </summary>
		public static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

		[DllImport("user32")]
		[PermissionSetAttribute(SecurityAction.Assert, Unrestricted=true)]
		public static extern bool SetWindowPos( IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, int flags );

		/// <summary>
		/// The ref TOOLINFO overload marshals the structure for tool messages; the int overload
		/// below carries plain values such as activation flags and widths.
		/// </summary>
		[DllImport("user32")]
		[PermissionSetAttribute(SecurityAction.Assert, Unrestricted=true)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, ref TOOLINFO lParam);
		
		[DllImport("user32")]
		[PermissionSetAttribute(SecurityAction.Assert, Unrestricted=true)]
		public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
		
		// do not allow constructing
		private NativeMethods() {}
	}
}
