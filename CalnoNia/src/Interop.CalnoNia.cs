/*
 * Bridges the component's COM connection-point events to .NET delegates.
 * _IwodAppUpdateEvents_EventProvider keeps the container given to its constructor. On the first
 * add_ call it looks up one connection point and starts a list of sinks. Each add_ call creates
 * its own _IwodAppUpdateEvents_SinkHelper, advises it, and stores the returned cookie and exactly
 * one handler; the component calls every advised sink, and each sink forwards only to the delegate
 * it holds. Each remove_ call unadvises the first matching sink, and when the last sink goes the
 * connection point is released and the state is reset. All add_ and remove_ calls lock on the
 * provider instance.
 */
namespace CalnoNia {
    using System.Runtime.InteropServices;
    using System;
    
    
    /// <summary>
    ///Wrapper class for ActiveX control event sink
    ///</summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _IwodAppUpdateEvents_SinkHelper : _IwodAppUpdateEvents {
        
        /// <summary>
        /// Set only by add_CloseApp, after Advise. It stays null in every sink created for another
        /// event, so CloseApp does nothing in those sinks.
        /// </summary>
        public _IwodAppUpdateEvents_CloseAppEventHandler m_CloseAppDelegate;

        /// <summary>
        /// Set only by add_CheckDone. A sink carries one non-null delegate, so at most one of these
        /// nine fields is set.
        /// </summary>
        public _IwodAppUpdateEvents_CheckDoneEventHandler m_CheckDoneDelegate;

        /// <summary>
        /// Set only by add_StateChange. Remove_StateChange compares against this field and no
        /// other.
        /// </summary>
        public _IwodAppUpdateEvents_StateChangeEventHandler m_StateChangeDelegate;

        /// <summary>
        /// Set only by add_UpdateDone. Other sinks leave it null.
        /// </summary>
        public _IwodAppUpdateEvents_UpdateDoneEventHandler m_UpdateDoneDelegate;

        /// <summary>
        /// Set only by add_FileStart. Other sinks leave it null.
        /// </summary>
        public _IwodAppUpdateEvents_FileStartEventHandler m_FileStartDelegate;

        /// <summary>
        /// Set only by add_FileProgress. Other sinks leave it null.
        /// </summary>
        public _IwodAppUpdateEvents_FileProgressEventHandler m_FileProgressDelegate;

        /// <summary>
        /// Set only by add_FileDone. Other sinks leave it null.
        /// </summary>
        public _IwodAppUpdateEvents_FileDoneEventHandler m_FileDoneDelegate;

        /// <summary>
        /// Set only by add_DownloadDone. Other sinks leave it null.
        /// </summary>
        public _IwodAppUpdateEvents_DownloadDoneEventHandler m_DownloadDoneDelegate;

        /// <summary>
        /// Set only by add_PrevDetected. Other sinks leave it null.
        /// </summary>
        public _IwodAppUpdateEvents_PrevDetectedEventHandler m_PrevDetectedDelegate;

        /// <summary>
        /// Holds the cookie returned by IConnectionPoint.Advise for this sink. The matching remove_
        /// method passes it to Unadvise, so it must keep the value the add_ method stored.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Being internal, only this assembly creates sinks. Every field starts cleared; the
        /// provider then fills in the cookie and one delegate.
        /// </summary>
        internal _IwodAppUpdateEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_CloseAppDelegate = null;
            this.m_CheckDoneDelegate = null;
            this.m_StateChangeDelegate = null;
            this.m_UpdateDoneDelegate = null;
            this.m_FileStartDelegate = null;
            this.m_FileProgressDelegate = null;
            this.m_FileDoneDelegate = null;
            this.m_DownloadDoneDelegate = null;
            this.m_PrevDetectedDelegate = null;
        }
        
        /// <summary>
        ///Callback function for CloseApp event
        ///</summary>
        public void CloseApp() {
            // The null check is needed because the component calls every advised sink for every
            // event. This sink may hold a delegate for a different event only.
            if ((this.m_CloseAppDelegate != null)) {
                this.m_CloseAppDelegate();
            }
        }
        
        /// <summary>
        ///Callback function for CheckDone event
        ///</summary>
        public void CheckDone(int NewFiles, int ErrorCode, string ErrorText) {
            // NewFiles, ErrorCode and ErrorText come straight from the component, unchanged.
            if ((this.m_CheckDoneDelegate != null)) {
                this.m_CheckDoneDelegate(NewFiles, ErrorCode, ErrorText);
            }
        }
        
        /// <summary>
        ///Callback function for StateChange event
        ///</summary>
        public void StateChange(UpdateStates pState) {
            // pState is forwarded unchanged.
            if ((this.m_StateChangeDelegate != null)) {
                this.m_StateChangeDelegate(pState);
            }
        }
        
        /// <summary>
        ///Callback function for UpdateDone event
        ///</summary>
        public void UpdateDone(int pResult, string pInfo) {
            // pResult and pInfo are forwarded unchanged. No result code is interpreted here.
            if ((this.m_UpdateDoneDelegate != null)) {
                this.m_UpdateDoneDelegate(pResult, pInfo);
            }
        }
        
        /// <summary>
        ///Callback function for FileStart event
        ///</summary>
        public void FileStart(UpdFile pFile) {
            // pFile is passed to the handler without being inspected.
            if ((this.m_FileStartDelegate != null)) {
                this.m_FileStartDelegate(pFile);
            }
        }
        
        /// <summary>
        ///Callback function for FileProgress event
        ///</summary>
        public void FileProgress(UpdFile pFile, int Position, int Total) {
            // Position and Total are forwarded as the component reports them. No ratio is computed
            // here.
            if ((this.m_FileProgressDelegate != null)) {
                // A handler that divides Position by Total must deal with a Total of zero itself,
                // because nothing here checks it.
                this.m_FileProgressDelegate(pFile, Position, Total);
            }
        }
        
        /// <summary>
        ///Callback function for FileDone event
        ///</summary>
        public void FileDone(UpdFile pFile, int Result, string Info) {
            // pFile, Result and Info are passed through. No result check is made before the call.
            if ((this.m_FileDoneDelegate != null)) {
                this.m_FileDoneDelegate(pFile, Result, Info);
            }
        }
        
        /// <summary>
        ///Callback function for DownloadDone event
        ///</summary>
        public void DownloadDone(int Result, string Infos) {
            // Result and Infos reach the handler exactly as the component sent them.
            if ((this.m_DownloadDoneDelegate != null)) {
                this.m_DownloadDoneDelegate(Result, Infos);
            }
        }
        
        /// <summary>
        ///Callback function for PrevDetected event
        ///</summary>
        public void PrevDetected() {
            // The event has no arguments, so the delegate is called with none.
            if ((this.m_PrevDetectedDelegate != null)) {
                this.m_PrevDetectedDelegate();
            }
        }
    }
    
    /// <summary>
    ///Wrapper class for ActiveX control event sink Event Provider
    ///</summary>
    internal sealed partial class _IwodAppUpdateEvents_EventProvider : System.IDisposable, _IwodAppUpdateEvents_Event {
        
        /// <summary>
        /// Set only by the constructor and read only in Init. That is why the lookup can run again
        /// after the last handler is removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one entry per successful add_ call, in the order added. It is null before the
        /// first add_ and again after the last sink is released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null until the first add_ call, and reset to null on release. Each add_ method tests
        /// this field to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called only with the lock held and m_ConnectionPoint null. It asks the container for the
        /// connection point of the interface ID built below from a 16-byte table. It then starts a
        /// fresh sink list, replacing any earlier one.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid eventsInterfaceId = new System.Guid(new byte[] {
                        108,
                        54,
                        235,
                        131,
                        12,
                        94,
                        142,
                        65,
                        166,
                        131,
                        102,
                        223,
                        100,
                        174,
                        65,
                        57});
            // FindConnectionPoint reports a failing HRESULT as an exception. That leaves both
            // fields unchanged, and the exception propagates out of the calling add_ method.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every add_ method follows these steps: call Init if needed, advise a new sink, record
        /// its cookie and handler, then append it. Adding the same handler twice advises two sinks,
        /// so CloseApp then reaches that handler twice.
        /// </summary>
        public void add_CloseApp(_IwodAppUpdateEvents_CloseAppEventHandler handler) {
            // Locks on the provider itself. This serializes every add_ and remove_ call on this
            // instance, including Init and the release path.
            System.Threading.Monitor.Enter(this);
            try {
                // This covers both the very first add and an add made after the last remove
                // released the connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IwodAppUpdateEvents_SinkHelper sinkHelper = new _IwodAppUpdateEvents_SinkHelper();
                System.Int32 cookie = 0;
                // If Advise throws, the sink is never added to the list, and the finally block
                // below still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie must be kept: remove_CloseApp passes it to Unadvise later.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CloseAppDelegate = handler;
                // The list entry is what lets remove_CloseApp find this sink again.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one sink: the first, in the order added, whose CloseApp delegate equals
        /// handler. A handler that was never added, or a null handler, matches nothing and leaves
        /// all state untouched.
        /// </summary>
        public void remove_CloseApp(_IwodAppUpdateEvents_CloseAppEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null before any add_ call and after the last sink was released, so a
                // remove at either time does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    // mEventCount is the list size before removal. The loop stops at the break
                    // right after RemoveAt, so the shifted indices are never read.
                    System.Int32 mEventCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 i = 0;
                    if ((i < mEventCount)) {
                        for (; (i < mEventCount); i = (i + 1)) {
                            _IwodAppUpdateEvents_SinkHelper sinkHelper = ((_IwodAppUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            // Delegate equality compares the target and the method. A new delegate
                            // built for the same method and object therefore still matches.
                            if (((sinkHelper.m_CloseAppDelegate != null) 
                                        && (sinkHelper.m_CloseAppDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                // Unadvise uses the cookie saved when this sink was advised, which
                                // tells the component to stop calling it.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // A count of 1 before removal means the list is now empty. For
                                // example, two handlers give a count of 2: the first remove keeps
                                // the connection point, and the second sees 1 and releases it.
                                if ((mEventCount == 1)) {
                                    // After the release, both fields are nulled so that the next
                                    // add_ call runs Init and gets a new connection point.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only one sink is removed per call, even when the same handler
                                // was added more than once.
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_CloseApp. The handler is stored in m_CheckDoneDelegate, so only this
        /// sink forwards CheckDone.
        /// </summary>
        public void add_CheckDone(_IwodAppUpdateEvents_CheckDoneEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IwodAppUpdateEvents_SinkHelper sinkHelper = new _IwodAppUpdateEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_CheckDoneDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m_CheckDoneDelegate only, so sinks added for other events are never touched
        /// by this method.
        /// </summary>
        public void remove_CheckDone(_IwodAppUpdateEvents_CheckDoneEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 mEventCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 i = 0;
                    if ((i < mEventCount)) {
                        for (; (i < mEventCount); i = (i + 1)) {
                            _IwodAppUpdateEvents_SinkHelper sinkHelper = ((_IwodAppUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_CheckDoneDelegate != null) 
                                        && (sinkHelper.m_CheckDoneDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // mEventCount counts sinks for all nine events. Removing the only
                                // CheckDone handler while a StateChange handler remains gives a
                                // count of 2 here, so the connection point stays open.
                                if ((mEventCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_CloseApp, storing the handler in m_StateChangeDelegate. A fresh sink
        /// is advised on each call, even if other events already have sinks.
        /// </summary>
        public void add_StateChange(_IwodAppUpdateEvents_StateChangeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IwodAppUpdateEvents_SinkHelper sinkHelper = new _IwodAppUpdateEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_StateChangeDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m_StateChangeDelegate. An unmatched handler leaves the list and the
        /// connection point as they were.
        /// </summary>
        public void remove_StateChange(_IwodAppUpdateEvents_StateChangeEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 mEventCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 i = 0;
                    if ((i < mEventCount)) {
                        for (; (i < mEventCount); i = (i + 1)) {
                            _IwodAppUpdateEvents_SinkHelper sinkHelper = ((_IwodAppUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_StateChangeDelegate != null) 
                                        && (sinkHelper.m_StateChangeDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // The connection point is released only when this was the last
                                // sink of any kind.
                                if ((mEventCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_CloseApp, storing the handler in m_UpdateDoneDelegate.
        /// </summary>
        public void add_UpdateDone(_IwodAppUpdateEvents_UpdateDoneEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IwodAppUpdateEvents_SinkHelper sinkHelper = new _IwodAppUpdateEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_UpdateDoneDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first sink whose UpdateDone delegate equals handler, and unadvises it with
        /// that sink's own cookie.
        /// </summary>
        public void remove_UpdateDone(_IwodAppUpdateEvents_UpdateDoneEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 mEventCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 i = 0;
                    if ((i < mEventCount)) {
                        for (; (i < mEventCount); i = (i + 1)) {
                            _IwodAppUpdateEvents_SinkHelper sinkHelper = ((_IwodAppUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_UpdateDoneDelegate != null) 
                                        && (sinkHelper.m_UpdateDoneDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With a single sink left (count 1), the list empties here and the
                                // next add_ call runs Init again.
                                if ((mEventCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_CloseApp, storing the handler in m_FileStartDelegate.
        /// </summary>
        public void add_FileStart(_IwodAppUpdateEvents_FileStartEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IwodAppUpdateEvents_SinkHelper sinkHelper = new _IwodAppUpdateEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FileStartDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m_FileStartDelegate. A null handler never matches, because Equals with null
        /// is false.
        /// </summary>
        public void remove_FileStart(_IwodAppUpdateEvents_FileStartEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 mEventCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 i = 0;
                    if ((i < mEventCount)) {
                        for (; (i < mEventCount); i = (i + 1)) {
                            _IwodAppUpdateEvents_SinkHelper sinkHelper = ((_IwodAppUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_FileStartDelegate != null) 
                                        && (sinkHelper.m_FileStartDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((mEventCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_CloseApp, storing the handler in m_FileProgressDelegate. Each extra
        /// handler adds another sink the component must call for every event.
        /// </summary>
        public void add_FileProgress(_IwodAppUpdateEvents_FileProgressEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IwodAppUpdateEvents_SinkHelper sinkHelper = new _IwodAppUpdateEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FileProgressDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m_FileProgressDelegate, removing one sink per call.
        /// </summary>
        public void remove_FileProgress(_IwodAppUpdateEvents_FileProgressEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 mEventCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 i = 0;
                    if ((i < mEventCount)) {
                        for (; (i < mEventCount); i = (i + 1)) {
                            _IwodAppUpdateEvents_SinkHelper sinkHelper = ((_IwodAppUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_FileProgressDelegate != null) 
                                        && (sinkHelper.m_FileProgressDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((mEventCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_CloseApp, storing the handler in m_FileDoneDelegate.
        /// </summary>
        public void add_FileDone(_IwodAppUpdateEvents_FileDoneEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IwodAppUpdateEvents_SinkHelper sinkHelper = new _IwodAppUpdateEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_FileDoneDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m_FileDoneDelegate. Unadvise happens after RemoveAt, while the lock is still
        /// held.
        /// </summary>
        public void remove_FileDone(_IwodAppUpdateEvents_FileDoneEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 mEventCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 i = 0;
                    if ((i < mEventCount)) {
                        for (; (i < mEventCount); i = (i + 1)) {
                            _IwodAppUpdateEvents_SinkHelper sinkHelper = ((_IwodAppUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_FileDoneDelegate != null) 
                                        && (sinkHelper.m_FileDoneDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((mEventCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_CloseApp, storing the handler in m_DownloadDoneDelegate.
        /// </summary>
        public void add_DownloadDone(_IwodAppUpdateEvents_DownloadDoneEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IwodAppUpdateEvents_SinkHelper sinkHelper = new _IwodAppUpdateEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_DownloadDoneDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m_DownloadDoneDelegate. If the list is empty or null, nothing is done.
        /// </summary>
        public void remove_DownloadDone(_IwodAppUpdateEvents_DownloadDoneEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 mEventCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 i = 0;
                    if ((i < mEventCount)) {
                        for (; (i < mEventCount); i = (i + 1)) {
                            _IwodAppUpdateEvents_SinkHelper sinkHelper = ((_IwodAppUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_DownloadDoneDelegate != null) 
                                        && (sinkHelper.m_DownloadDoneDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((mEventCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_CloseApp, storing the handler in m_PrevDetectedDelegate.
        /// </summary>
        public void add_PrevDetected(_IwodAppUpdateEvents_PrevDetectedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _IwodAppUpdateEvents_SinkHelper sinkHelper = new _IwodAppUpdateEvents_SinkHelper();
                System.Int32 cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_PrevDetectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m_PrevDetectedDelegate, with the same last-sink release rule as the other
        /// remove_ methods.
        /// </summary>
        public void remove_PrevDetected(_IwodAppUpdateEvents_PrevDetectedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    System.Int32 mEventCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 i = 0;
                    if ((i < mEventCount)) {
                        for (; (i < mEventCount); i = (i + 1)) {
                            _IwodAppUpdateEvents_SinkHelper sinkHelper = ((_IwodAppUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                            if (((sinkHelper.m_PrevDetectedDelegate != null) 
                                        && (sinkHelper.m_PrevDetectedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(i);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((mEventCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only casts and stores the container; no COM connection is made until the first add_
        /// call. The cast queries the COM object for IConnectionPointContainer, so an object
        /// without it fails here with InvalidCastException.
        /// </summary>
        public _IwodAppUpdateEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs Release and then tells the garbage collector not to finalize this instance.
        /// </summary>
        public void Dispose() {
            this.Release();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Lists an add and a remove method for each of the nine events;
    /// _IwodAppUpdateEvents_EventProvider implements all of them. ComVisibleAttribute(false) keeps
    /// this interface hidden from COM.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _IwodAppUpdateEvents_Event {
        
        /// <summary>
        /// Pairs with remove_CloseApp. Each add call registers one handler.
        /// </summary>
        void add_CloseApp(_IwodAppUpdateEvents_CloseAppEventHandler handler);

        void remove_CloseApp(_IwodAppUpdateEvents_CloseAppEventHandler handler);

        /// <summary>
        /// Pairs with remove_CheckDone.
        /// </summary>
        void add_CheckDone(_IwodAppUpdateEvents_CheckDoneEventHandler handler);

        void remove_CheckDone(_IwodAppUpdateEvents_CheckDoneEventHandler handler);

        void add_StateChange(_IwodAppUpdateEvents_StateChangeEventHandler handler);

        void remove_StateChange(_IwodAppUpdateEvents_StateChangeEventHandler handler);

        void add_UpdateDone(_IwodAppUpdateEvents_UpdateDoneEventHandler handler);

        void remove_UpdateDone(_IwodAppUpdateEvents_UpdateDoneEventHandler handler);

        /// <summary>
        /// Pairs with remove_FileStart.
        /// </summary>
        void add_FileStart(_IwodAppUpdateEvents_FileStartEventHandler handler);

        void remove_FileStart(_IwodAppUpdateEvents_FileStartEventHandler handler);

        /// <summary>
        /// Pairs with remove_FileProgress.
        /// </summary>
        void add_FileProgress(_IwodAppUpdateEvents_FileProgressEventHandler handler);

        void remove_FileProgress(_IwodAppUpdateEvents_FileProgressEventHandler handler);

        void add_FileDone(_IwodAppUpdateEvents_FileDoneEventHandler handler);

        void remove_FileDone(_IwodAppUpdateEvents_FileDoneEventHandler handler);

        /// <summary>
        /// Pairs with remove_DownloadDone.
        /// </summary>
        void add_DownloadDone(_IwodAppUpdateEvents_DownloadDoneEventHandler handler);

        void remove_DownloadDone(_IwodAppUpdateEvents_DownloadDoneEventHandler handler);

        /// <summary>
        /// Pairs with remove_PrevDetected, the last of the nine pairs.
        /// </summary>
        void add_PrevDetected(_IwodAppUpdateEvents_PrevDetectedEventHandler handler);

        void remove_PrevDetected(_IwodAppUpdateEvents_PrevDetectedEventHandler handler);
    }
}
