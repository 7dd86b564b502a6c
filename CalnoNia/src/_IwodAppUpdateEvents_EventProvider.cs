namespace CalnoNia {
    
    /// <summary>
    /// The finalizer of the event provider. It disconnects every helper still advised and releases
    /// the connection point; Dispose does the same release at once.
    /// </summary>
    internal sealed partial class _IwodAppUpdateEvents_EventProvider {
        
        ~_IwodAppUpdateEvents_EventProvider() {
            this.Release();
        }
        
        private void Release() {
            System.Threading.Monitor.Enter(this);
            try {
                // Nothing is connected until the first add_, and nothing again after the last remove_.
                if ((this.m_ConnectionPoint != null)) {
                    System.Int32 mEventCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 i = 0;
                    for (; (i < mEventCount); i = (i + 1)) {
                        _IwodAppUpdateEvents_SinkHelper sinkHelper = ((_IwodAppUpdateEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            catch (System.Exception) {
                // A finalizer must not throw; the component may already be gone.
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
