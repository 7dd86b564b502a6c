/*
 * Delegate types for the update control's events, one for each argument class, each taking the
 * sending object and the matching event object. Handlers attached through these types receive the
 * instances built in the multicaster.
 */
namespace AxCalnoNia
{
    // Delegate declaration for event handling.

    public delegate void _IwodAppUpdateEvents_CheckDoneEventHandler(object sender,
                                                                    _IwodAppUpdateEvents_CheckDoneEvent e);

    /// <summary>
    /// sender is whatever object the raiser passes; the multicaster passes its parent control.
    /// </summary>
    public delegate void _IwodAppUpdateEvents_DownloadDoneEventHandler(object sender,
                                                                       _IwodAppUpdateEvents_DownloadDoneEvent e);

    public delegate void _IwodAppUpdateEvents_FileDoneEventHandler(object sender, _IwodAppUpdateEvents_FileDoneEvent e);

    /// <summary>
    /// A handler of this type runs once for each FileProgress call the multicaster forwards.
    /// </summary>
    public delegate void _IwodAppUpdateEvents_FileProgressEventHandler(object sender,
                                                                       _IwodAppUpdateEvents_FileProgressEvent e);

    public delegate void _IwodAppUpdateEvents_FileStartEventHandler(object sender, _IwodAppUpdateEvents_FileStartEvent e);

    public delegate void _IwodAppUpdateEvents_StateChangeEventHandler(object sender,
                                                                      _IwodAppUpdateEvents_StateChangeEvent e);

    public delegate void _IwodAppUpdateEvents_UpdateDoneEventHandler(object sender,
                                                                     _IwodAppUpdateEvents_UpdateDoneEvent e);
}
