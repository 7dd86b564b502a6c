using System;
using System.Drawing;
using System.Windows.Forms;
using GBInterfaces;
using GBMath;

namespace Grobot
{
	partial class GBAppMessageFilter
	{
		const int WM_MOUSEMOVE = 0x0200;
		const int WM_LBUTTONDOWN = 0x0201;
		const int WM_LBUTTONUP = 0x0202;

		/// <summary>
		/// The script that the left mouse on the display control drives; null while none is chosen.
		/// </summary>
		public IScript m_script;
		bool m_lDown;

		/// <summary>
		/// Hands the left mouse on the display control to the current script, with the object and
		/// normal that the engine picks at that point, and runs the periodic timer while the button
		/// is held. Other messages pass on untouched.
		/// </summary>
		public unsafe bool PreFilterMessage( ref Message m )
		{
			if( m_script == null || m.HWnd != m_dispCntrl.Handle )
				return false;

			int lParam = m.LParam.ToInt32();
			Point scrPt = new Point( ( short )( lParam & 0xFFFF ), ( short )( lParam >> 16 ) );
			V3 normal = new V3();
			switch( m.Msg )
			{
			case WM_LBUTTONDOWN:
				m_lDown = true;
				m_script.LMouseDown( Module1.Pick( m_grobotDoc, scrPt, ref normal ), normal, scrPt );
				m_timer.Start();
				return true;
			case WM_MOUSEMOVE:
				if( !m_lDown )
					return false;
				m_script.LMouseDrag( Module1.Pick( m_grobotDoc, scrPt, ref normal ), normal, scrPt );
				return true;
			case WM_LBUTTONUP:
				if( !m_lDown )
					return false;
				m_lDown = false;
				m_timer.Stop();
				m_script.LMouseUp();
				return true;
			}
			return false;
		}
	}
}
