using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Grobot;
using AxCalnoNia;
using CalnoNia;
using Xunit;

namespace Grobot.Tests
{
    public class UpdateCheckTests
    {
        // The component's callbacks come in through the sink the wrapper creates in CreateSink;
        // under Mono there is no component, so the sink is called as the component would call it.
        [Fact]
        public void SinkCallbacksReachTheWrappersEventsWithTheirValues()
        {
            AxwodAppUpdate ax = new AxwodAppUpdate();
            List<string> got = new List<string>();
            ax.CloseApp += (s, e) => got.Add("CloseApp " + (s == ax));
            ax.PrevDetected += (s, e) => got.Add("PrevDetected " + (s == ax));
            ax.CheckDone += (s, e) => got.Add("CheckDone " + (s == ax) + " " + e.newFiles + " " + e.errorCode + " " + e.errorText);
            ax.StateChange += (s, e) => got.Add("StateChange " + e.oldState);
            ax.UpdateDone += (s, e) => got.Add("UpdateDone " + e.errorCode + " " + e.errorText);
            ax.FileStart += (s, e) => got.Add("FileStart " + (e.file == null));
            ax.FileProgress += (s, e) => got.Add("FileProgress " + e.position + "/" + e.total);
            ax.FileDone += (s, e) => got.Add("FileDone " + e.errorCode + " " + e.errorText);
            ax.DownloadDone += (s, e) => got.Add("DownloadDone " + e.errorCode + " " + e.errorText);

            _IwodAppUpdateEvents sink = new AxwodAppUpdateEventMulticaster(ax);
            sink.StateChange(UpdateStates.StateNotConnected);
            sink.CheckDone(2, 0, "2 new files");
            sink.FileStart(null);
            sink.FileProgress(null, 512, 2048);
            sink.FileDone(null, 7, "file failed");
            sink.DownloadDone(0, "");
            sink.UpdateDone(5, "update failed");
            sink.PrevDetected();
            sink.CloseApp();

            Assert.Equal(new[] {
                "StateChange StateNotConnected", "CheckDone True 2 0 2 new files", "FileStart True",
                "FileProgress 512/2048", "FileDone 7 file failed", "DownloadDone 0 ", "UpdateDone 5 update failed",
                "PrevDetected True", "CloseApp True" }, got);
        }

        // "new UpdFiles()" and the like reach their coclass only when the interface is ComImport
        // with a CoClass, and it must be the same COM interface (GUID) as the one it extends.
        [Fact]
        public void CoclassInterfacesNameTheirClassesAsTheRuntimeExpects()
        {
            Type[,] pairs = {
                { typeof(UpdFiles), typeof(UpdFilesClass), typeof(IUpdFiles) },
                { typeof(UpdMessages), typeof(UpdMessagesClass), typeof(IUpdMessages) },
                { typeof(UpdProcess), typeof(UpdProcessClass), typeof(IUpdProcess) },
                { typeof(UpdProcesses), typeof(UpdProcessesClass), typeof(IUpdProcesses) },
                { typeof(solmenixAppUpdate), typeof(solmenixAppUpdateClass), typeof(IwodAppUpdate) } };
            for (int i = 0; i < pairs.GetLength(0); i++)
            {
                Assert.True(pairs[i, 0].IsImport, pairs[i, 0].Name);
                Assert.Equal(pairs[i, 1], ((CoClassAttribute)Attribute.GetCustomAttribute(pairs[i, 0], typeof(CoClassAttribute))).CoClass);
                Assert.Equal(pairs[i, 2].GUID, pairs[i, 0].GUID);
                Assert.True(pairs[i, 2].IsAssignableFrom(pairs[i, 0]));
            }
            Assert.True(typeof(_IwodAppUpdateEvents_Event).IsAssignableFrom(typeof(solmenixAppUpdate)));
        }
    
        // Mono's message box draws its text itself, from this field.
        private static string MessageText(System.Windows.Forms.Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
        }

        // The preferences set in the dialog outlive the window. With Check for updates saved, the
        // next main window asks the component for a check as it opens; here the ActiveX control
        // can't be created, and that is what the user is told. The component's answers then come
        // in through the wrapper's sink.
        [Fact]
        public unsafe void SavedPreferencesAskTheNextWindowToCheckAndItReportsTheResult()
        {
            string data = Environment.GetEnvironmentVariable("GROBOT_DATA");
            Environment.SetEnvironmentVariable("GROBOT_DATA", System.IO.Path.Combine(System.IO.Path.GetTempPath(), "GrobotPrefs" + Guid.NewGuid().ToString("N")));
            try
            {
                using (GBMainWnd wnd = new GBMainWnd())
                {
                    wnd.Show();
                    PrefsAndObjectDialogsTests.WhenShown("GBPrefs", f =>
                    {
                        // The GL-list box says that it takes effect at the next start.
                        PrefsAndObjectDialogsTests.WhenShown("MessageBoxForm", box => box.Close());
                        foreach (string box in new[] { "UseTemplate", "ExcludeGeometry", "UseGLDispLists", "UpdateCheck" })
                            PrefsAndObjectDialogsTests.Click(MainWindowTests.Find<CheckBox>(f, box));
                        MainWindowTests.Find<Button>(f, "OK").PerformClick();
                    });
                    PrefsAndObjectDialogsTests.Menu(wnd, "PrefsMenuItem");
                    wnd.Close();
                }
                List<string> messages = new List<string>();
                using (GBMainWnd wnd = new GBMainWnd())
                {
                    PrefsAndObjectDialogsTests.WhenShown("MessageBoxForm", box => { messages.Add(MessageText(box)); box.Close(); });
                    wnd.Show();
                    Assert.StartsWith("Could not check for updates", messages[0]);
                    bool[] filled = null;
                    PrefsAndObjectDialogsTests.WhenShown("GBPrefs", f =>
                    {
                        GBPrefs dlg = (GBPrefs)f;
                        filled = new[] { dlg.UseTmpl, dlg.ExclGeom, dlg.UseGLLists, dlg.CheckUpdates };
                        dlg.Close();
                    });
                    PrefsAndObjectDialogsTests.Menu(wnd, "PrefsMenuItem");
                    Assert.Equal(new[] { true, true, true, true }, filled);

                    AxwodAppUpdate ax = (AxwodAppUpdate)typeof(GBMainWnd)
                        .GetField("m_appUpdate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wnd);
                    _IwodAppUpdateEvents sink = new AxwodAppUpdateEventMulticaster(ax);
                    PrefsAndObjectDialogsTests.WhenShown("MessageBoxForm", box => { messages.Add(MessageText(box)); box.Close(); });
                    sink.CheckDone(3, 0, "");
                    PrefsAndObjectDialogsTests.WhenShown("MessageBoxForm", box => { messages.Add(MessageText(box)); box.Close(); });
                    sink.CheckDone(0, 12, "no connection");
                    Assert.Equal(new[] { "3 updated files are available.", "The update check failed: no connection" },
                        messages.GetRange(1, 2));

                    sink.CloseApp();
                    Assert.False(wnd.Visible);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("GROBOT_DATA", data);
            }
        }
    }
}
