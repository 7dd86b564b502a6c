using System;
using System.Text.RegularExpressions;
using SharpLibrary.WinControls;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using QRenderWrappers;
using System.Runtime.CompilerServices;

namespace Grobot
{
	struct GBStringFormat
	{
		static public int m_osVer = 5;

		static public string MsgFormat( string arg )
		{
			// Only when m_osVer is 6 or more, a newline followed by at least two more characters,
			// the first not a space, becomes a space, and a newline followed by a space becomes a
			// blank line. Example: "a\nbc\n x" gives "a bc\n\nx".
			if( m_osVer >= 6 )
			{
				return Regex.Replace( Regex.Replace( arg, "\n(?<nc>[^ \n].)", " ${nc}" ), "\n ", "\n\n" );
			}
			return arg;
		}
	}

    public unsafe class NotifyArgsWrapper 
	{
		unsafe public NotifyArgsWrapper(
			QReferenceObject.QRefMessages reason,
			uint custData,
			QReferenceTransPort* transData,
			QReferenceObject* dependent )
		{
			m_reason = reason;
			m_custData = custData;
			m_transPort = transData;
			m_dependent = dependent;
		}

		public QReferenceObject.QRefMessages   m_reason;
		public UInt32 m_custData;

		public QReferenceTransPort* m_transPort;

		public QReferenceObject* m_dependent;
	}

	/// <summary>
	/// This is the tag for and instance of a data item in a toad,
	/// that is the toads optiontag, or optiontagformore object.
	/// Most optiontags represent a single range, while optiontagformore represents
	/// many of them. We use the ToadSliderTag to address the appropriate OptionTag,
	/// allowing us to disable it. 
	/// </summary>
	#region class ToadSliderTag
	class ToadSliderTag
	{
		public ToadSliderTag( int t, int i )
		{
			type = t;
			index = i;
		}

		// Special codes refer to special addressing cases.
		public int type;
		public int index;

		// Usually, we have pointers to the minCntrl and the maxCntrl if the type is OptionTagForMore.
		public HFloatSkinnedSlider minCntrl;
		public HFloatSkinnedSlider maxCntrl;
	}
	#endregion class ToadSliderTag

	// This class exists solely to allow us to 
	// capture up and down arrow keys.
	class GBKeyCaptureWin : Control
	{
		/// <summary>
		/// Marshals the return value as a one-byte boolean.
		/// </summary>
		[return: System.Runtime.InteropServices.MarshalAs( System.Runtime.InteropServices.UnmanagedType.U1 )]
		protected override bool IsInputKey( Keys keyData )
		{
			// Returning true for Up and Down makes them reach this control as input instead of
			// moving focus.
			switch( keyData )
			{
			// capture and eat this key.
			case Keys.Up:
			case Keys.Down:
				return true;
			}
			// Let the normal processing do anything else.
			return base.IsInputKey( keyData );
		}
	}
	#region GBLibrarySelectionInfo
	class GBLibrarySelectionInfo
	{
		// This is a file object, which 
		// we need to crawl into to get the actual clip.
		public bool   fileObject; // files in the library
		unsafe public QDocument* docPtr;
		unsafe public QReferenceObject* qObj;// the actual clip
		public string fullPath;

		public GBLibrarySelectionInfo()
		{
		}
	}

	#endregion GBLibrarySelectionInfo

	delegate void GBTimerDelegate( object obj );

	/// <summary>
	/// Runs the main delegate repeatedly on background threads, calling the first delegate when
	/// started and the last one when stopped.
	/// </summary>
	class GBPeriodicTimer
	{
		// Interface
		public bool m_active;
		public bool m_exec;

		public unsafe GBPeriodicTimer( GBTimerDelegate periodic, GBTimerDelegate first, GBTimerDelegate last, object obj, Control owner, int wait )
		{
			m_active = false;
			m_exec = false;

			m_wait = wait;
			m_del = periodic;
			m_delFirst = first;
			m_delLast = last;
			m_obj = obj;
			m_owner = owner;

			m_signal = new AutoResetEvent( false );
			m_workerTerminate = new ManualResetEvent( false );
			m_heartBeatTerminate = new ManualResetEvent( false );

			// Terminate sits at index 0 so WaitAny reports it ahead of a pending signal when both
			// are set.
			m_waits = new WaitHandle[ 2 ];
			m_waits[ 1 ] = m_signal;
			m_waits[ 0 ] = m_workerTerminate;

			// Reading Handle creates the owner's window handle if it does not exist yet, so
			// construct this on the owner's UI thread.
			m_ownWnd = ( HWND__* )m_owner.Handle.ToPointer();
		}

		/// <summary>
		/// A second Start while active does nothing. timeBeginPeriod(1) here must be matched by the
		/// timeEndPeriod(1) in Stop.
		/// </summary>
		public void Start()
		{
			Monitor.Enter( this );
			if( m_active == true )
			{
				Monitor.Exit( this );
				return;
			}
			m_active = true;
			m_exec = true;
			Module1.timeBeginPeriod( 1 );

			m_signal.Reset();
			m_workerTerminate.Reset();
			m_heartBeatTerminate.Reset();

			m_heartBeat = new Thread( new ThreadStart( HeartBeatExec ) );
			m_workerThread = new Thread( new ThreadStart( WorkerExec ) );
			// The first delegate runs on the calling thread, before either background thread
			// starts.
			m_delFirst( m_obj );
			ticks = Module1.GetTickCount();
			m_workerThread.Start();
			m_heartBeat.Start();
			Monitor.Exit( this );
		}

		/// <summary>
		/// Both threads are joined before the last delegate runs, so it never overlaps a tick.
		/// </summary>
		public void Stop()
		{
			Monitor.Enter( this );
			if( m_active == true )
			{
				m_exec = false;
				m_heartBeatTerminate.Set();
				m_workerTerminate.Set();
				m_workerThread.Join();
				m_heartBeat.Join();
				Module1.timeEndPeriod( 1 );
				m_active = false;

				// After this line, ticks holds the elapsed run time in milliseconds.
				ticks = Module1.GetTickCount() - ticks;
				Debug.WriteLine( ticks.ToString() );

				m_delLast( m_obj );
			}
			Monitor.Exit( this );
		}

		/// <summary>
		/// The wait cannot change while the timer is running; call Stop first.
		/// </summary>
		public void SetWait( int wait )
		{
			Monitor.Enter( this );
			if( m_active == false )
			{
				m_wait = wait;
			}
			Monitor.Exit( this );
		}

		/// <summary>
		/// With a positive wait, the heartbeat only signals the worker. With zero or less, it calls
		/// the delegate itself on every pass.
		/// </summary>
		void HeartBeatExec()
		{
			do
			{
				if( ( m_wait ) > 0 )
				{
					m_signal.Set();
				}
				else if( m_exec == true )
				{
					m_del( m_obj );
				}
			} while( m_heartBeatTerminate.WaitOne( m_wait, false ) != true );
		}

		/// <summary>
		/// Index 1 is the signal; any other result means terminate, and the loop exits.
		/// </summary>
		void WorkerExec()
		{
			if( WaitHandle.WaitAny( m_waits ) != 1 )
				return;

			do
			{
				if( m_exec == true )
				{
					m_del( m_obj );
				}
			} while( WaitHandle.WaitAny( m_waits ) == 1 );
		}

		int   m_wait;
		Thread   m_heartBeat;
		Thread   m_workerThread;
		AutoResetEvent   m_signal;
		ManualResetEvent m_workerTerminate;
		ManualResetEvent m_heartBeatTerminate;
		WaitHandle[] m_waits;
		GBTimerDelegate m_del;
		GBTimerDelegate m_delFirst;
		GBTimerDelegate m_delLast;
		object m_obj;

		Control m_owner;

		unsafe HWND__* m_ownWnd;

		UInt32 ticks;
	}

	#region class GBAppMessageFilter
	partial class GBAppMessageFilter : IMessageFilter
	{
		GBPeriodicTimer m_timer;
		unsafe QDocumentBase* m_grobotDoc;
		Control m_dispCntrl;

		unsafe public GBAppMessageFilter( Control dispCntrl, GBPeriodicTimer timer, QDocumentBase* doc )
		{
			m_timer = timer;
			m_dispCntrl = dispCntrl;
			m_grobotDoc = doc;
		}
	}
	#endregion class GBAppMessageFilter
}
