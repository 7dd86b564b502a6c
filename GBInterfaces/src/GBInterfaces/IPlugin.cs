using System;
using System.Windows.Forms;

namespace GBInterfaces
{
    /// <summary>
    /// Every Plug-In should have this interface defined              
    /// </summary>
    public interface IPlugin
    {
        /// <summary>
        /// Called by the host with itself. The plug-in returns its panels and reports its name and
        /// panel names through the ref parameters.
        /// </summary>
        UserControl[] Initialize(IHost Host,ref String name, ref String [] panelNames);

    }
}
