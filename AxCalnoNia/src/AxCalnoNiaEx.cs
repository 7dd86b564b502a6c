/*
 * Argument classes for the update events: each class bundles the parameters of one callback into
 * public fields that its constructor sets and does not check. The multicaster creates one instance
 * per callback and passes it to the matching Raise method on its parent control. The delegates in
 * the handler file take these classes as their second parameter.
 */
namespace AxCalnoNia
{
    /// <summary>
    /// Event structure.
    /// </summary>
    public class _IwodAppUpdateEvents_CheckDoneEvent
    {
        /// <summary>
        /// Count reported by the check callback, stored as given, so zero or negative values pass
        /// through unchanged.
        /// </summary>
        public int newFiles;
        public int errorCode;
        public string errorText;
        /// <summary>
        /// Copies all three arguments into fields with no validation, so a null errorText stays
        /// null for handlers.
        /// </summary>
        public _IwodAppUpdateEvents_CheckDoneEvent(int newFiles, int errorCode, string errorText)
        {
            this.newFiles = newFiles;
            this.errorCode = errorCode;
            this.errorText = errorText;
        }
    }

    /// <summary>
    /// Event structure.
    /// </summary>
    public class _IwodAppUpdateEvents_StateChangeEvent
    {
        /// <summary>
        /// Only the previous state is carried in this object; the new state is not part of it.
        /// </summary>
        public CalnoNia.UpdateStates oldState;
        public _IwodAppUpdateEvents_StateChangeEvent(CalnoNia.UpdateStates oldState)
        {
            this.oldState = oldState;
        }
    }

    /// <summary>
    /// Event structure.
    /// </summary>
    public class _IwodAppUpdateEvents_UpdateDoneEvent
    {
        public int errorCode;
        public string errorText;
        public _IwodAppUpdateEvents_UpdateDoneEvent(int errorCode, string errorText)
        {
            this.errorCode = errorCode;
            this.errorText = errorText;
        }
    }

    /// <summary>
    /// Event structure.
    /// </summary>
    public class _IwodAppUpdateEvents_FileStartEvent
    {
        /// <summary>
        /// Stored exactly as received, including null, with no check in the constructor.
        /// </summary>
        public CalnoNia.UpdFile file;
        public _IwodAppUpdateEvents_FileStartEvent(CalnoNia.UpdFile file)
        {
            this.file = file;
        }
    }

    /// <summary>
    /// Event structure.
    /// </summary>
    public class _IwodAppUpdateEvents_FileProgressEvent
    {
        public CalnoNia.UpdFile file;
        public int position;
        public int total;
        /// <summary>
        /// Nothing here keeps position within total or guards against a total of zero, so a handler
        /// computing percent as position * 100 / total, for example 50 * 100 / 200 = 25, must check
        /// total first.
        /// </summary>
        public _IwodAppUpdateEvents_FileProgressEvent(CalnoNia.UpdFile file, int position, int total)
        {
            this.file = file;
            this.position = position;
            this.total = total;
        }
    }

    /// <summary>
    /// Event structure.
    /// </summary>
    public class _IwodAppUpdateEvents_FileDoneEvent
    {
        public CalnoNia.UpdFile file;
        public int errorCode;
        public string errorText;
        /// <summary>
        /// Same pattern as the check result: an error code and text stored together with the file
        /// they refer to.
        /// </summary>
        public _IwodAppUpdateEvents_FileDoneEvent(CalnoNia.UpdFile file, int errorCode, string errorText)
        {
            this.file = file;
            this.errorCode = errorCode;
            this.errorText = errorText;
        }
    }

    /// <summary>
    /// Event structure.
    /// </summary>
    public class _IwodAppUpdateEvents_DownloadDoneEvent
    {
        public int errorCode;
        public string errorText;
        public _IwodAppUpdateEvents_DownloadDoneEvent(int errorCode, string errorText)
        {
            this.errorCode = errorCode;
            this.errorText = errorText;
        }
    }
}
