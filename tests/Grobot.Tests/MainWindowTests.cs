/*
 * Drives the main window, plug-in loading, script mouse handling and the periodic timer from test
 * code, without a person at the screen. PluginFolder gives each test a fresh folder holding the
 * example plug-in, and Find reaches controls by name at any depth, so the tests can read the
 * window's layout. Send builds a raw Windows mouse message and passes it straight to a message
 * filter, so the filter's return value shows whether the message was consumed. The last two tests
 * share a pattern: they record calls, sleep, stop, and then check that the count no longer grows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GBGeometry;
using GBInterfaces;
using GBMath;
using Xunit;

// Windows Forms under Mono draws text through libgdiplus, which is not safe across test threads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Grobot.Tests
{
    public unsafe class MainWindowTests
    {
        /// <summary>
        /// A folder holding only the example plug-in, as the Plugins folder beside Grobot.exe does.
        /// </summary>
        internal static string PluginFolder()
        {
            // The Guid suffix gives every call its own folder, so tests never see another test's
            // plug-ins.
            string dir = Path.Combine(Path.GetTempPath(), "GrobotPlugins" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The example plug-in assembly is found through a type it defines, so the copy holds
            // exactly that one DLL.
            string dll = typeof(ExamplePlugin.AddObjectPlugin).Assembly.Location;
            File.Copy(dll, Path.Combine(dir, Path.GetFileName(dll)));
            return dir;
        }

        /// <summary>
        /// Searches every child level. If no control has the name, indexing [0] on the empty result
        /// throws, and the test fails there.
        /// </summary>
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void MainWindowOpensWithDocumentViewAndMenus()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                wnd.Show();
                Assert.True(wnd.qDoc != null);
                // The window's view pointer must be the very render view the document owns, not a
                // separate view.
                Assert.True(wnd.qView == wnd.qDoc->renderView);
                Assert.Equal(Find<Panel>(wnd, "PrimaryView").ClientSize, wnd.PrimaryViewSize());
                List<string> menus = new List<string>();
                // The ampersand that marks a menu mnemonic is removed, so "&File" compares as
                // "File".
                foreach (ToolStripItem item in wnd.MainMenuStrip.Items)
                    menus.Add(item.Text.Replace("&", ""));
                Assert.Equal(new[] { "File", "Edit", "Tools", "Scripts" }, menus.GetRange(0, 4));
            }
        }

        [Fact]
        public void PluginIsFoundStartedShownAndAddsObjects()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                // Plug-ins are loaded before Show, so the tab page is already built when the
                // window first lays out.
                wnd.LoadPlugins(PluginFolder());
                wnd.Show();
                TabControl panels = Find<TabControl>(wnd, "PluginPanels");
                Assert.Equal(1, panels.TabPages.Count);
                Assert.Equal("Example", panels.TabPages[0].Text);

                // The count is read before the click, so exactly one redraw per added object can
                // be checked.
                int redraws = wnd.qView->redrawCount;
                ((Button)panels.TabPages[0].Controls[0].Controls[0]).PerformClick();
                Assert.Single(Module1.DocumentObjects((QDocumentBase*)wnd.qDoc));
                Assert.Equal(redraws + 1, wnd.qView->redrawCount);
            }
        }

        [Fact]
        public void FolderWithoutPluginsGivesNullAndTheWindowStillOpens()
        {
            string empty = Path.Combine(Path.GetTempPath(), "GrobotNoPlugins" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(empty);
            File.WriteAllText(Path.Combine(empty, "broken.dll"), "not an assembly");
            // A file that is not an assembly is skipped rather than thrown on, and a folder with
            // no plug-in gives null.
            Assert.Null(GBPluginResources.FindPlugins(empty, "IPlugin"));
            using (GBMainWnd wnd = new GBMainWnd())
            {
                wnd.LoadPlugins(empty);
                wnd.Show();
                Assert.Equal(0, Find<TabControl>(wnd, "PluginPanels").TabPages.Count);
            }
        }

        /// <summary>
        /// Records each mouse callback as text, with its screen point, so the order of calls can be
        /// checked.
        /// </summary>
        private class RecordingScript : IScript
        {
            public List<string> m_calls = new List<string>();

            public void Initialize(IHost Host, ref string name) { }
            public void LMouseDown(GBObject touchObj, V3 normal, System.Drawing.Point scrPt) { Add("down " + scrPt.X + "," + scrPt.Y); }
            public void LMouseUp() { Add("up"); }
            public void LMouseDownPeriodic() { Add("periodic"); }
            public void LMouseDrag(GBObject touchObj, V3 normal, System.Drawing.Point scrPt) { Add("drag " + scrPt.X + "," + scrPt.Y); }
            /// <summary>
            /// Locks the list, so periodic calls and mouse calls append one at a time.
            /// </summary>
            private void Add(string s) { lock (m_calls) m_calls.Add(s); }
        }

        private static bool Send(IMessageFilter filter, Control c, int msg, int x, int y)
        {
            // The point is packed into lParam with y in the high word and x in the low word. For
            // (10, 20) that is 20 << 16 | 10.
            Message m = Message.Create(c.Handle, msg, IntPtr.Zero, (IntPtr)((y << 16) | x));
            return filter.PreFilterMessage(ref m);
        }

        [Fact]
        public void ChosenExampleScriptAddsAnObjectWhenTheMouseGoesDown()
        {
            using (GBMainWnd wnd = new GBMainWnd())
            {
                wnd.LoadPlugins(PluginFolder());
                // Index 3 is the Scripts menu, the fourth of the menus checked in the first test.
                ToolStripMenuItem scripts = (ToolStripMenuItem)wnd.MainMenuStrip.Items[3];
                ToolStripItem item = scripts.DropDownItems[0];
                Assert.Equal("Add Object Script", item.Text);
                item.PerformClick();

                // The filter is a private field, so it is read by reflection to hand it raw
                // messages.
                IMessageFilter filter = (IMessageFilter)typeof(GBMainWnd)
                    .GetField("m_msgFilter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wnd);
                Panel view = Find<Panel>(wnd, "PrimaryView");
                // 0x201 and 0x202 are left button down and up. On the primary view both are
                // consumed, and the chosen script adds one object.
                Assert.True(Send(filter, view, 0x201, 10, 20));
                Assert.True(Send(filter, view, 0x202, 10, 20));
                Assert.Single(Module1.DocumentObjects((QDocumentBase*)wnd.qDoc));
                // Messages for other controls pass on untouched.
                Assert.False(Send(filter, wnd, 0x201, 10, 20));
            }
        }

        [Fact]
        public void LeftMouseDrivesTheScriptAndPeriodicCallsStopOnRelease()
        {
            using (Form f = new Form())
            {
                RecordingScript script = new RecordingScript();
                GBAppMessageFilter filter = null;
                // The tick delegate reads filter only when it runs, so filter can be assigned
                // after the timer is built. The timer must not tick before then.
                GBPeriodicTimer timer = new GBPeriodicTimer(
                    delegate { filter.m_script.LMouseDownPeriodic(); }, delegate { }, delegate { }, null, f, 5);
                filter = new GBAppMessageFilter(f, timer, null);

                // With no script set the filter lets even a button press through.
                Assert.False(Send(filter, f, 0x201, 1, 1));   // no script chosen yet
                filter.m_script = script;
                Assert.False(Send(filter, f, 0x200, 3, 4));   // a move without the button held
                Send(filter, f, 0x201, 5, 6);
                Send(filter, f, 0x200, 7, 8);
                // The sleep gives the timer time to make periodic calls while the button is held.
                Thread.Sleep(200);
                Send(filter, f, 0x202, 7, 8);
                // The count is taken right after release. It must be the same after a further 50
                // ms, which shows periodic calls stop on button up.
                int count = script.m_calls.Count;
                Thread.Sleep(50);

                List<string> calls = script.m_calls;
                Assert.Equal(count, calls.Count);
                Assert.Equal("down 5,6", calls[0]);
                Assert.Contains("drag 7,8", calls);
                Assert.Equal("up", calls[calls.Count - 1]);
                Assert.Contains("periodic", calls);
                // A periodic call may come only after the first entry, the "down 5,6" call.
                Assert.True(calls.IndexOf("periodic") > 0);
            }
        }

        [Fact]
        public void PeriodicTimerRunsFirstPeriodicAndLastOnceEach()
        {
            using (Form f = new Form())
            {
                List<string> calls = new List<string>();
                // The delegates are given in the order tick, first, last.
                GBPeriodicTimer timer = new GBPeriodicTimer(
                    delegate { lock (calls) calls.Add("tick"); },
                    delegate { lock (calls) calls.Add("first"); },
                    delegate { lock (calls) calls.Add("last"); }, null, f, 5);
                timer.Start();
                // If the second Start restarted the timer, "first" would appear twice and the
                // FindAll count below would fail.
                timer.Start();          // a second Start while running does nothing
                Thread.Sleep(200);
                timer.Stop();
                // Taken after Stop. No tick or second "last" may follow, even after a second Stop.
                int count = calls.Count;
                Thread.Sleep(30);
                timer.Stop();           // and so does a second Stop

                Assert.Equal(count, calls.Count);
                Assert.Equal("first", calls[0]);
                Assert.Equal("last", calls[calls.Count - 1]);
                Assert.Equal(1, calls.FindAll(s => s == "first").Count);
                Assert.True(calls.FindAll(s => s == "tick").Count > 1);
            }
        }
    }
}
