using System;

namespace QRenderWrappers
{
	/// <summary>
	/// This is the managed version of the Q clip object. 
	/// </summary>
	#region class QMDropDataClass
	[Serializable()]
	public unsafe partial class QMDropDataClass : IDisposable
	{
		/// <summary>
		/// A pointer the clip object.
		/// </summary>
		public GBDropDataBase* qDropData;

		/// <summary>
		/// Constructor to construct a null ( empty ) QMDropDataClass object.
		/// </summary>
		public QMDropDataClass()
		{
			// A freshly constructed wrapper holds no native data until a caller assigns the
			// pointer.
			qDropData = (GBDropDataBase*)0;
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
	#endregion

	#region class QMClip_ObjectClip
	/// <summary>
	/// Unlike the drop-data and settings wrappers, this one frees its native clip when disposed.
	/// </summary>
	[Serializable()]
	public unsafe class QMClip_ObjectClip : IDisposable
	{
		/// <summary>
		/// A pointer the clip object.
		/// </summary>
		public GBObjectClip* qData;

		/// <summary>
		/// Constructor to construct an empty ( null ) QMClip_ObjectClip object.
		/// </summary>
		public QMClip_ObjectClip()
		{
			// Starts null, so Dispose frees nothing until a pointer is assigned.
			qData = (GBObjectClip*)0;
		}

		/// <summary>
		/// Native memory is released only on an explicit Dispose; there is no finalizer, so a
		/// wrapper that is never disposed leaks its clip.
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			if( disposing )
			{
				// A null pointer means the wrapper is empty and owns nothing; it is cleared once the
				// clip is freed, so a second Dispose frees nothing.
				if( qData != null )
				{
					// The clip is passed to ebz before its memory is deleted; keep this order.
					Module1.ebz( ( std.fo* )qData );
					Module1.delete( ( void* )qData );
					qData = ( GBObjectClip* )0;
				}
			}
		}
		/// <summary>
		/// Suppressing finalization is harmless here because the class defines no finalizer.
		/// </summary>
		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
	#endregion

	#region class QMClip_BotCamSettingsClass

	/// <summary>
	/// Clip Common Settings Class
	/// </summary>
	[Serializable()]
	public unsafe partial class QMClip_BotCamSettingsClass : IDisposable
	{
		/// <summary>
		/// A pointer the clip object.
		/// </summary>
		public GBDropBotCameraSettings* qData;

		/// <summary>
		/// Constructor to construct an empty ( null ) QMClip_BotCamSettingsClass object.
		/// </summary>
		public QMClip_BotCamSettingsClass()
		{
			qData = (GBDropBotCameraSettings*)0;
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
	#endregion

	#region class QMClip_BotSettingsClass

	/// <summary>
	/// Clip Common Settings Class
	/// </summary>
	[Serializable()]
	public unsafe partial class QMClip_BotSettingsClass : IDisposable
	{
		/// <summary>
		/// A pointer the clip object.
		/// </summary>
		public GBDropBotSettings* qData;

		/// <summary>
		/// Constructor to construct an empty ( null ) QMClip_BotSettingsClass object.
		/// </summary>
		public QMClip_BotSettingsClass()
		{
			qData = (GBDropBotSettings*)0;
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
	#endregion

	#region class QMClip_BotMorphSettingsClass

	/// <summary>
	/// Clip Common Settings Class
	/// </summary>
	[Serializable()]
	public unsafe partial class QMClip_BotMorphSettingsClass : IDisposable
	{
		/// <summary>
		/// A pointer the clip object.
		/// </summary>
		public GBDropBotSettings* qData;

		/// <summary>
		/// Constructor to construct an empty ( null ) QMClip_BotMorphSettingsClass object.
		/// </summary>
		public QMClip_BotMorphSettingsClass()
		{
			qData = (GBDropBotSettings*)0;
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}
	}
	#endregion
}
