/*
 * Hosts the update component as a Windows Forms ActiveX control. The constructor hands AxHost the
 * component's class id; once the component exists, AttachInterfaces stores its interface in ocx,
 * and CreateSink connects an event multicaster to the component's event interface and keeps the
 * connection cookie. Each public method forwards to ocx and throws InvalidActiveXStateException
 * while ocx is still null. Events run the other way: the multicaster calls the internal RaiseOn
 * methods, and each of them invokes the matching public event only when a handler is subscribed.
 */
namespace AxCalnoNia
{
    /// <summary>
    /// ActiveX wrapper of the update component. Its methods go to the component, and its events are
    /// raised by the sink (AxwodAppUpdateEventMulticaster) that CreateSink connects.
    /// </summary>
    public class AxwodAppUpdate : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Null until AttachInterfaces runs; every forwarding method and CreateSink depend on it
        /// being set.
        /// </summary>
        private CalnoNia.IwodAppUpdate ocx;
        /// <summary>
        /// Kept as a field so the sink stays referenced for as long as it is connected to the
        /// component.
        /// </summary>
        private AxwodAppUpdateEventMulticaster eventMulticaster;
        /// <summary>
        /// Set only by CreateSink; DetachSink disconnects through it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// The string is the component's class id, which AxHost uses to create the component.
        /// </summary>
        public AxwodAppUpdate() : base("9e23e55f-3a26-4489-8734-ea83b13dd5dc")
        {
        }

        /// <summary>
        /// CloseApp and PrevDetected carry plain EventArgs; the other events carry the component's
        /// own event argument objects.
        /// </summary>
        public event System.EventHandler CloseApp;
        public event _IwodAppUpdateEvents_CheckDoneEventHandler CheckDone;
        public event _IwodAppUpdateEvents_StateChangeEventHandler StateChange;
        public event _IwodAppUpdateEvents_UpdateDoneEventHandler UpdateDone;
        public event _IwodAppUpdateEvents_FileStartEventHandler FileStart;
        public event _IwodAppUpdateEvents_FileProgressEventHandler FileProgress;
        public event _IwodAppUpdateEvents_FileDoneEventHandler FileDone;
        public event _IwodAppUpdateEvents_DownloadDoneEventHandler DownloadDone;
        public event System.EventHandler PrevDetected;

        /// <summary>
        /// Each method goes to the component; before the control is created there is none.
        /// </summary>
        public virtual void Check(object URL, object Visible)
        {
            // The exception names the member and its kind, so a caller can tell which call came
            // before the control was created.
            if (this.ocx == null)
                throw new InvalidActiveXStateException("Check", ActiveXInvokeKind.MethodInvoke);
            this.ocx.Check(URL, Visible);
        }
        public virtual void Download()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("Download", ActiveXInvokeKind.MethodInvoke);
            this.ocx.Download();
        }
        /// <summary>
        /// Hides Control.Update, which repaints; through this class Update replaces the files.
        /// </summary>
        public new virtual void Update()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("Update", ActiveXInvokeKind.MethodInvoke);
            this.ocx.Update();
        }
        public virtual void Reset()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("Reset", ActiveXInvokeKind.MethodInvoke);
            this.ocx.Reset();
        }
        public virtual void Cancel()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("Cancel", ActiveXInvokeKind.MethodInvoke);
            this.ocx.Cancel();
        }
        public virtual void About()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("About", ActiveXInvokeKind.MethodInvoke);
            this.ocx.About();
        }
        public virtual void Clear()
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("Clear", ActiveXInvokeKind.MethodInvoke);
            this.ocx.Clear();
        }
        /// <summary>
        /// DialogText is an indexed property, so it appears as a get_/set_ pair; Index is passed
        /// through unchanged as an object.
        /// </summary>
        public virtual string get_DialogText(object Index)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("DialogText", ActiveXInvokeKind.PropertyGet);
            return this.ocx.get_DialogText(Index);
        }
        public virtual void set_DialogText(object Index, string pVal)
        {
            if (this.ocx == null)
                throw new InvalidActiveXStateException("DialogText", ActiveXInvokeKind.PropertySet);
            this.ocx.set_DialogText(Index, pVal);
        }

        /// <summary>
        /// AxHost calls this once the component exists, and DetachSink before it goes.
        /// </summary>
        protected override void CreateSink()
        {
            this.eventMulticaster = new AxwodAppUpdateEventMulticaster(this);
            // Connects the multicaster to the component's _IwodAppUpdateEvents connection point;
            // this reads ocx, so it needs AttachInterfaces to have run first.
            this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(CalnoNia._IwodAppUpdateEvents));
        }
        protected override void DetachSink()
        {
            // Breaks the connection made in CreateSink, so the component stops calling the
            // multicaster.
            this.cookie.Disconnect();
        }
        protected override void AttachInterfaces()
        {
            // From here on, the forwarding methods call the component instead of throwing.
            this.ocx = (CalnoNia.IwodAppUpdate)this.GetOcx();
        }

        internal void RaiseOnCloseApp(object sender, System.EventArgs e)
        {
            // The same pattern holds for every RaiseOn method: with no subscribers the event is
            // dropped and nothing is called.
            if (this.CloseApp != null)
                this.CloseApp(sender, e);
        }
        internal void RaiseOnCheckDone(object sender, _IwodAppUpdateEvents_CheckDoneEvent e)
        {
            if (this.CheckDone != null)
                this.CheckDone(sender, e);
        }
        internal void RaiseOnStateChange(object sender, _IwodAppUpdateEvents_StateChangeEvent e)
        {
            if (this.StateChange != null)
                this.StateChange(sender, e);
        }
        internal void RaiseOnUpdateDone(object sender, _IwodAppUpdateEvents_UpdateDoneEvent e)
        {
            if (this.UpdateDone != null)
                this.UpdateDone(sender, e);
        }
        internal void RaiseOnFileStart(object sender, _IwodAppUpdateEvents_FileStartEvent e)
        {
            if (this.FileStart != null)
                this.FileStart(sender, e);
        }
        internal void RaiseOnFileProgress(object sender, _IwodAppUpdateEvents_FileProgressEvent e)
        {
            if (this.FileProgress != null)
                this.FileProgress(sender, e);
        }
        internal void RaiseOnFileDone(object sender, _IwodAppUpdateEvents_FileDoneEvent e)
        {
            if (this.FileDone != null)
                this.FileDone(sender, e);
        }
        internal void RaiseOnDownloadDone(object sender, _IwodAppUpdateEvents_DownloadDoneEvent e)
        {
            if (this.DownloadDone != null)
                this.DownloadDone(sender, e);
        }
        internal void RaiseOnPrevDetected(object sender, System.EventArgs e)
        {
            if (this.PrevDetected != null)
                this.PrevDetected(sender, e);
        }
    }
}
