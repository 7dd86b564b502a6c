using System;
using System.Drawing;
using System.Windows.Forms;
using GBGeometry;
using GBInterfaces;
using GBMath;

namespace ExamplePlugin
{
    /// <summary>
    /// A plug-in with one panel, whose button adds an object to the scene through the host.
    /// </summary>
    public class AddObjectPlugin : IPlugin
    {
        public UserControl[] Initialize(IHost Host, ref String name, ref String[] panelNames)
        {
            name = "Add Object";
            panelNames = new String[] { "Example" };

            UserControl panel = new UserControl();
            Button add = new Button();
            add.Text = "Add Object";
            add.Location = new Point(8, 8);
            add.Size = new Size(120, 24);
            add.Click += delegate { Host.AddObject(new GBObject()); };
            panel.Controls.Add(add);
            return new UserControl[] { panel };
        }
    }

    /// <summary>
    /// A script that adds an object to the scene when the left mouse goes down on the view (the
    /// point is not used).
    /// </summary>
    public class AddObjectScript : IScript
    {
        private IHost m_host;

        public void Initialize(IHost Host, ref String name)
        {
            m_host = Host;
            name = "Add Object Script";
        }

        public void LMouseDown(GBObject touchObj, V3 normal, Point scrPt)
        {
            m_host.AddObject(new GBObject());
        }

        public void LMouseUp()
        {
        }

        public void LMouseDownPeriodic()
        {
        }

        public void LMouseDrag(GBObject touchObj, V3 normal, Point scrPt)
        {
        }
    }
}
