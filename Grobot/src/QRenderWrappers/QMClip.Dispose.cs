using System;

namespace QRenderWrappers
{
	// The drop-data and settings wrappers only point at native data that the engine owns, so their
	// Dispose( bool ) frees nothing; only QMClip_ObjectClip deletes its clip.

	public unsafe partial class QMDropDataClass
	{
		protected virtual void Dispose( bool disposing )
		{
		}
	}

	public unsafe partial class QMClip_BotCamSettingsClass
	{
		protected virtual void Dispose( bool disposing )
		{
		}
	}

	public unsafe partial class QMClip_BotSettingsClass
	{
		protected virtual void Dispose( bool disposing )
		{
		}
	}

	public unsafe partial class QMClip_BotMorphSettingsClass
	{
		protected virtual void Dispose( bool disposing )
		{
		}
	}
}
