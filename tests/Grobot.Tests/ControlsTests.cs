using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BraraFen;
using ToolTipLibrary;
using Xunit;

namespace Grobot.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void BalloonToolTipRegistersChangesAndUnregistersText()
        {
            BallonToolTip tip = new BallonToolTip();
            Button b = new Button();
            Assert.Equal("", tip.GetToolTip(b));
            tip.SetToolTip(b, "first");
            Assert.Equal("first", tip.GetToolTip(b));
            tip.SetToolTip(b, "second");
            Assert.Equal("second", tip.GetToolTip(b));
            tip.SetToolTip(b, "");
            Assert.Equal("", tip.GetToolTip(b));
            // An unregistered control given empty text stays unregistered.
            tip.SetToolTip(b, null);
            Assert.Equal("", tip.GetToolTip(b));
            Assert.Throws<ArgumentNullException>(() => tip.SetToolTip(null, "x"));

            // The shared tip window is made with the balloon style (TTS_BALLOON).
            object window = typeof(BallonToolTip).GetField("m_window", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tip);
            CreateParams cp = (CreateParams)window.GetType().GetMethod("GetCreateParams").Invoke(window, new object[] { null });
            Assert.Equal(0x40, cp.Style & 0x40);
        }

        // FogControl loads its scene image beside its runtime type, so it is driven as it is,
        // through Control's protected mouse methods.
        private static void Mouse(FogControl fog, string what, int x)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, what == "Down" ? 1 : 0, x, fog.Height / 2, 0);
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fog, new object[] { e });
        }

        [Fact]
        public void FogBandDragAndPropertiesRaiseTheControlsValues()
        {
            using (Form f = new Form())
            {
                FogControl fog = new FogControl();
                fog.Size = new Size(400, 24);
                f.Controls.Add(fog);
                f.CreateControl();
                fog.Init(0, 100, 0, 100);
                List<string> seen = new List<string>();
                fog.FogValuesChanged += delegate { seen.Add(fog.FogNear + "/" + fog.FogFar); };

                // The band lies between pixels 150 and 250: drag it right by 10 pixels.
                Mouse(fog, "Move", 200);
                Mouse(fog, "Down", 200);
                Mouse(fog, "Move", 210);
                Mouse(fog, "Up", 210);
                Assert.Equal(new[] { "10/110" }, seen);

                // Dragging the near handle past the far edge stops 2 pixels short of it.
                seen.Clear();
                Mouse(fog, "Move", 159);
                Mouse(fog, "Down", 159);
                Mouse(fog, "Move", 400);
                Mouse(fog, "Up", 400);
                Assert.Equal(new[] { "108/110" }, seen);

                seen.Clear();
                fog.FogFar = 110;   // no change, no event
                fog.FogNear = 20;
                Assert.Equal(new[] { "20/110" }, seen);
            }
        }
    }
}
