using System;
using System.Runtime;
using GBMath;
using GBUtil;
using GBInterfaces;

namespace GBGeometry
{
    ////////////////////////////////////////////////////////////////
    // events defined
    public delegate void GBObjectDeletingDelegate(Object sender, EventArgs e);


    /// <summary>
    /// Scene object that raises devent when it is disposed, before its blob is released, so
    /// listeners can still see the object.
    /// </summary>
    public class GBObject : IDisposable
    {

        public event GBObjectDeletingDelegate devent;

        public GBBlob m_blob;         // the 'C++ part' of the object


        // stuff that user sees
        private Color m_col;        // blob color
        private V3 m_pos;        // position of blob
        private V3 m_vec;        // vector of this blob
        private IHost m_host;

        
        // Constructor 
        public GBObject()
        {
            m_blob = null;
            m_host = null;          // no host yet
        }

        // private dispose
        private void priDispose()
        {
            // devent is null when there are no subscribers.
            if (devent != null)
            {
                devent(this, new EventArgs());  // raise event.
            }
            if(m_blob != null) m_blob.Dispose();
            m_blob = null;
        }

        private void priAlloc()
        {
        }

        ~GBObject()
        {
            Dispose(false);
        }

        #region IDisposable Members

        /// <summary>
        /// The event is raised and the blob disposed only on an explicit Dispose; the finalizer
        /// path does nothing, so no other managed objects are touched there.
        /// </summary>
        protected virtual void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                priDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

    }
}
