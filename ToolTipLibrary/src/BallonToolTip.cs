/*
 * Lets Windows Forms controls carry balloon tooltip text, shown through one shared native tooltip
 * window. SetToolTip stores each control's text in a hashtable and, outside design mode, hooks the
 * control's handle events. When a registered control gets a handle, the shared window is created
 * under that control's top-level control if it does not exist yet, and the control is added as a
 * tool keyed by its handle. Text changes, removals, Active, ShowAlways and MaxWidth are sent as
 * tooltip messages only once that window exists; before then they are just stored and picked up
 * when the window or tool is created.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;

namespace ToolTipLibrary
{
	/// <summary>
	/// Makes designers show a ToolTip property on each extendable control, backed by GetToolTip and
	/// SetToolTip.
	/// </summary>
	[ProvideProperty("ToolTip", typeof(System.Windows.Forms.Control))]
	public class BallonToolTip : System.ComponentModel.Component, System.ComponentModel.IExtenderProvider
	{
		private const int TTM_TRACKACTIVATE = 1041;
		private const int TTF_CENTERTIP = 0x0002;
		private const int TTF_TRANSPARENT = 0x0100;
		private const int TTM_ACTIVATE = 1025;
		private const int TTF_SUBCLASS = 0x0010;
		private const int TTF_IDISHWND = 0x0001;
		private const int TTM_ADDTOOLA = 1028;
		private const int TTM_ADDTOOLW = 1074;
		private const int TTM_UPDATETIPTEXTA = 1036;
		private const int TTM_UPDATETIPTEXTW = 1081;
		private const int TTM_SETMAXTIPWIDTH = 1048;
		private const int TTM_DELTOOLA = 1029;
		private const int TTM_DELTOOLW = 1075;

		private NativeTooltipWindow m_window;
		/// <summary>
		/// Maps each registered Control to its tip text; its keys are also the tools SetTrackActive
		/// walks.
		/// </summary>
		private Hashtable m_controls;
		private bool m_active;
		private bool m_showAlways;
		private int m_toolTipWidth;

		/// <summary>
		/// Chosen in the constructor, because the ANSI and wide variants of each message expect the
		/// matching string layout in TOOLINFO's CharSet.Auto text field.
		/// </summary>
		private readonly int TTM_ADDTOOL;
		private readonly int TTM_UPDATETIPTEXT;
		private readonly int TTM_DELTOOL;

		public override string ToString()
		{
			return this.GetType().ToString();
		}
		public BallonToolTip()
		{
			m_controls = new Hashtable();
			m_active = true;
			m_showAlways = false;
			m_toolTipWidth = 300;
			
			m_window = new NativeTooltipWindow();
			
			// A one-byte default char size means strings marshal as ANSI, so the A message
			// variants must be used.
			if (Marshal.SystemDefaultCharSize == 1)
			{
				TTM_ADDTOOL = TTM_ADDTOOLA;
				TTM_UPDATETIPTEXT = TTM_UPDATETIPTEXTA;
				TTM_DELTOOL = TTM_DELTOOLA;
			}
			else
			{
				TTM_ADDTOOL = TTM_ADDTOOLW;
				TTM_UPDATETIPTEXT = TTM_UPDATETIPTEXTW;
				TTM_DELTOOL = TTM_DELTOOLW;
			}

			InitializeComponent();
		}
		
		public BallonToolTip(System.ComponentModel.IContainer container) : this()
		{
			container.Add(this);
		}


		protected override void Dispose( bool disposing )
		{
			// The native window, if it was ever created (when the first extended control gets a
			// handle), is let go and goes with its owner form: Mono can't destroy a bare NativeWindow.
			if (m_window.Handle != IntPtr.Zero)
			{
				m_window.ReleaseHandle();
			}

			base.Dispose (disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		// Properties
		[
		Description("Determines if the tooltip is active.  Tips will not appear if the ToolTip is not active."),
		Category("Misc"),
		DefaultValue(true)
		]
		public bool Active
		{
			get 
			{
				return this.m_active;
			}
			set 
			{
				// Without a native window the value is only stored; CreateWindowHandle sends it
				// when the window is made.
				if (this.m_active != value)
				{
					this.m_active = value;
					
					if (this.m_window.IsHandleCreated)
					{
						int wParam = value ? 1 : 0;
						NativeMethods.SendMessage( this.m_window.Handle, TTM_ACTIVATE, wParam, 0 );
					}
				}
			}
		}

		[
		DefaultValue( false ),
		Category("Misc"),
		Description("If true, tips are always displayed, even if the mouse is not over the control")
		]
		public bool ShowAlways
		{
			get 
			{
				return this.m_showAlways;
			}
			set 
			{
				// SetTrackActive sends the new state to every registered control's tool.
				if (value != this.m_showAlways)
				{
					this.m_showAlways = value;

					if (this.m_window.IsHandleCreated)
					{
						this.SetTrackActive();
					}
				}
			}
		}

		[
		Description("Maximum tool tip width."),
		Category("Misc"),
		DefaultValue( 300 )
		]
		public int MaxWidth
		{
			get 
			{
				return this.m_toolTipWidth;
			}
			set 
			{
				if (this.m_toolTipWidth != value)
				{
					this.m_toolTipWidth = value;

					// If no window exists yet, CreateToolTip sends the stored width after it adds
					// each tool.
					if (this.m_window.IsHandleCreated)
					{
						NativeMethods.SendMessage( this.m_window.Handle, TTM_SETMAXTIPWIDTH, 0, this.m_toolTipWidth );
					}
				}
			}
		}

		// Public Methods
		[
		DefaultValue("")
		]
		public string GetToolTip( Control control )
		{
			// The Hashtable indexer yields null for an unregistered control, reported as an empty
			// string.
			string tipText = (string) this.m_controls[control];
			if (tipText == null)
			{
				return "";
			}
			return tipText;
		}

		public void SetToolTip( Control control, string text )
		{
			if (control == null)
			{
				throw new ArgumentNullException( "control" );
			}

			bool isNewControl = !this.m_controls.ContainsKey(control);
			// Null and "" are treated alike. For a new control the call is ignored. For a
			// registered one the control is removed, e.g. SetToolTip(button, "") after
			// SetToolTip(button, "Save") calls RemoveControl.
			bool emptyText = (text == null) || (text.Length == 0);

			if (isNewControl) // control does not exist
			{
				if (!emptyText) // attempting to add new control with no text is ignored
				{
					// add the entry to the hashtable and call AddTool
					this.m_controls[control] = text;

					// In design mode only the text is stored; no handle events are attached and no
					// native tool is added.
					if (!this.DesignMode)
					{
						control.HandleCreated += new EventHandler(this.HandleCreated);
						control.HandleDestroyed += new EventHandler(this.HandleDestroyed);
						// A control that already has a handle will not raise HandleCreated for it,
						// so the tool is added directly here.
						if (control.IsHandleCreated)
						{
							HandleCreated(control, EventArgs.Empty);
						}
					}
				}
			}
			else // control exists
			{
				if (emptyText) // remove it
				{
					this.RemoveControl(control);
				}
				else // change the text
				{
					this.UpdateControlText(control, text);
				}
			}
		}

		private NativeMethods.TOOLINFO GetToolInfo( Control control, string text )
		{
			return this.GetToolInfo( control, text, 0 );
		}

		/// <summary>
		/// TTF_IDISHWND makes uId the control's window handle, so add, update, delete and track
		/// messages all find the tool through the same handle.
		/// </summary>
		private NativeMethods.TOOLINFO GetToolInfo( Control control, string text, int flags )
		{
			NativeMethods.TOOLINFO ti = new NativeMethods.TOOLINFO( flags );
			ti.flags |= TTF_IDISHWND;
			ti.uId = control.Handle;
			ti.text = text;
			return ti;
		}

		#region IExtenderProvider Members

		bool IExtenderProvider.CanExtend(object extendee)
		{
			// Tooltip components themselves are excluded; any other Control gets the property.
			return (extendee is Control) && !(extendee is BallonToolTip ||extendee is ToolTip);
		}

		#endregion

		private void HandleCreated(object sender, EventArgs e)
		{
			this.CreateToolTip( (Control) sender );
		}

		private void HandleDestroyed( object sender, EventArgs e )
		{
			// The control is unregistered when its handle goes away for good; a handle that is
			// being recreated keeps it, and HandleCreated adds the tool for the new handle.
			if (!((Control) sender).RecreatingHandle)
				this.RemoveControl( (Control) sender );
		}

		/// <summary>
		/// wParam 1 turns tracking on for each tool and 0 turns it off; the text is null because
		/// only the tool's handle identifies it.
		/// </summary>
		private void SetTrackActive()
		{
			foreach (Control control in this.m_controls.Keys)
			{
				NativeMethods.TOOLINFO ti = this.GetToolInfo( control, null );
				NativeMethods.SendMessage( this.m_window.Handle, TTM_TRACKACTIVATE, this.m_showAlways ? 1 : 0, ref ti );
			}
		}

		/// <summary>
		/// The window must exist before TTM_ADDTOOL can be sent to it. TTF_SUBCLASS lets the
		/// tooltip watch the control's mouse messages, and TTF_TRANSPARENT passes mouse messages
		/// over the tip to the window beneath it.
		/// </summary>
		private void CreateToolTip( Control control )
		{
			this.CreateWindowHandle( control );

			String toolText = this.GetToolTip( control );
			NativeMethods.TOOLINFO ti = this.GetToolInfo( control, toolText, TTF_SUBCLASS | TTF_TRANSPARENT );
			NativeMethods.SendMessage( this.m_window.Handle, TTM_ADDTOOL, 0, ref ti );
			NativeMethods.SendMessage( this.m_window.Handle, TTM_SETMAXTIPWIDTH, 0, this.m_toolTipWidth );
		}

		private void UpdateControlText( Control control, String text )
		{
			this.m_controls[control] = text;
			// Without a handle there is no tool yet; CreateToolTip reads the stored text when the
			// handle appears.
			if (control.IsHandleCreated)
			{
				NativeMethods.TOOLINFO ti = this.GetToolInfo( control, text );
				NativeMethods.SendMessage( this.m_window.Handle, TTM_UPDATETIPTEXT, 0, ref ti );
			}
		}


		/// <summary>
		/// Used for explicit removal by empty text and for final handle destruction; unhooking the
		/// events stops the control from re-adding its tool on a later handle.
		/// </summary>
		private void RemoveControl( Control control )
		{
			//remove the event handlers
			control.HandleCreated -= new EventHandler( this.HandleCreated );
			control.HandleDestroyed -= new EventHandler( this.HandleDestroyed );
			
			// remove the control from the hashtable
			m_controls.Remove(control);

			// remove the tool from the tool tip window, if it is already created
			if (this.m_window.IsHandleCreated)
			{
				NativeMethods.TOOLINFO ti = this.GetToolInfo( control, null );
				NativeMethods.SendMessage(this.m_window.Handle, TTM_DELTOOL, 0, ref ti );
			}
		}

		private void CreateWindowHandle( Control control )
		{
			// Created once, parented to the top-level control of whichever control first gets a
			// handle; later controls share it.
			if (!this.m_window.IsHandleCreated)
			{
				this.m_window.CreateHandle( control.TopLevelControl );

				// Applies Active and ShowAlways values that were set before the window existed.
				int wParam = this.m_active ? 1 : 0;
				NativeMethods.SendMessage(this.m_window.Handle, TTM_ACTIVATE, wParam, 0);
				if (this.m_showAlways)
				{
					this.SetTrackActive();
				}
			}
		}

		private System.ComponentModel.Container components;
	}
}
