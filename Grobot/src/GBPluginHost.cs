using GBGeometry;

namespace Grobot
{
    /// <summary>
    /// This class implements IHost interface to allow to comunicate
    /// plugins and the application that is executing the plugin
    /// </summary> 
    public class GBPluginHost : GBInterfaces.IHost
    {
        unsafe QDocumentBase* m_doc;

        public unsafe GBPluginHost(QDocumentBase* doc)
        {
            m_doc = doc;
        }

        #region IHost Members (events)

        public virtual event GBInterfaces.UpdateStateDelegate UpdateStateEvent;

        /// <summary>
        /// Copying the delegate first keeps a handler that unsubscribes between the null check and
        /// the call from causing a null invocation.
        /// </summary>
        protected virtual void raise_UpdateStateEvent(object sender, GBInterfaces.GBStateArgs args)
        {
            GBInterfaces.UpdateStateDelegate handler = this.UpdateStateEvent;
            if (handler != null)
            {
                handler(sender, args);
            }
        }

        #endregion

        #region IHost Members (methods)

        public virtual unsafe void AddObject(GBObject newObj)
        {
            // The object joins the document's scene, and the view is redrawn to show it.
            Module1.AddObject(m_doc, newObj);
            Module1.mce(m_doc->renderView, true);
        }
        #endregion

    }
}
