/*
 * Receives update callbacks through the CalnoNia._IwodAppUpdateEvents interface and forwards each
 * one to the parent control given at construction. Each method wraps its arguments in the matching
 * event object, or in a new EventArgs for the two callbacks without data, and calls the parent's
 * Raise method with the parent itself as sender. The parent reference is the only state, so it
 * must be set before any callback arrives; the methods are virtual so a subclass can change the
 * forwarding.
 */
namespace AxCalnoNia
{
    /// <summary>
    /// You can use this class to listen library events and catch it in your own code.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxwodAppUpdateEventMulticaster : CalnoNia._IwodAppUpdateEvents
    {
        /// <summary>
        /// Set once in the constructor and never null-checked; with a null parent, every callback
        /// throws NullReferenceException.
        /// </summary>
        private AxwodAppUpdate parent;
        public AxwodAppUpdateEventMulticaster(AxwodAppUpdate parent)
        {
            this.parent = parent;
        }
        public virtual void CloseApp()
        {
            // CloseApp carries no data, so a new empty EventArgs is built on each call.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnCloseApp(parent, e);
        }
        public virtual void CheckDone(int newFiles, int errorCode, string errorText)
        {
            _IwodAppUpdateEvents_CheckDoneEvent e =
                new _IwodAppUpdateEvents_CheckDoneEvent(newFiles, errorCode, errorText);
            parent.RaiseOnCheckDone(parent, e);
        }
        public virtual void StateChange(CalnoNia.UpdateStates oldState)
        {
            _IwodAppUpdateEvents_StateChangeEvent e =
                new _IwodAppUpdateEvents_StateChangeEvent(oldState);
            parent.RaiseOnStateChange(parent, e);
        }
        public virtual void UpdateDone(int errorCode, string errorText)
        {
            _IwodAppUpdateEvents_UpdateDoneEvent e =
                new _IwodAppUpdateEvents_UpdateDoneEvent(errorCode, errorText);
            parent.RaiseOnUpdateDone(parent, e);
        }
        public virtual void FileStart(CalnoNia.UpdFile file)
        {
            _IwodAppUpdateEvents_FileStartEvent e =
                new _IwodAppUpdateEvents_FileStartEvent(file);
            parent.RaiseOnFileStart(parent, e);
        }
        public virtual void FileProgress(CalnoNia.UpdFile file, int position, int total)
        {
            _IwodAppUpdateEvents_FileProgressEvent e =
                new _IwodAppUpdateEvents_FileProgressEvent(file, position, total);
            parent.RaiseOnFileProgress(parent, e);
        }
        public virtual void FileDone(CalnoNia.UpdFile file, int errorCode, string errorText)
        {
            _IwodAppUpdateEvents_FileDoneEvent e =
                new _IwodAppUpdateEvents_FileDoneEvent(file, errorCode, errorText);
            parent.RaiseOnFileDone(parent, e);
        }
        public virtual void DownloadDone(int errorCode, string errorText)
        {
            _IwodAppUpdateEvents_DownloadDoneEvent e =
                new _IwodAppUpdateEvents_DownloadDoneEvent(errorCode, errorText);
            parent.RaiseOnDownloadDone(parent, e);
        }
        public virtual void PrevDetected()
        {
            // Like CloseApp, this callback has no arguments and forwards only an empty EventArgs.
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnPrevDetected(parent, e);
        }
    }
}
