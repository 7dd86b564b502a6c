/*
 * Implements the disposable pattern around empty hooks: Dispose() calls Dispose(true) and then
 * suppresses finalization, while the finalizer calls Dispose(false); a subclass can override
 * Dispose(bool) to release resources.
 */
using System;

namespace GBGeometry
{
    #region Managed Blob type of object

    public class GBBlob : IDisposable
    {
        public GBBlob()
        {
        }

        private void blobAlloc()
        {
        }

        private void blobDealloc()
        {
        }

        ~GBBlob()
        {
            Dispose(false);
        }

        #region IDisposable Members

        protected virtual void Dispose(bool bDisposing)
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
    #endregion
}
