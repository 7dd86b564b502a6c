using GBGeometry;

namespace GBInterfaces
{
    // delegate
    public delegate void UpdateStateDelegate(object sender, GBStateArgs e);

    /// <summary>
    /// General Interface that the host exposes to the plugins
    /// </summary>
    public interface IHost
    {
        event UpdateStateDelegate UpdateStateEvent;

        /// <summary>
        /// the host api that understands all object types                /// </summary>
        /// <param name="newObj"></param>
        void AddObject(GBObject newObj);

    }
}
