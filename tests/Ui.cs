using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AutoDiscoverXMLTool.Tests
{
    /// <summary>
    /// Runs a test on an STA thread with the WinForms synchronization context, as the program's UI
    /// thread has, and closes every modal box that opens meanwhile, keeping its text.
    /// </summary>
    internal static class Ui
    {
        public static readonly List<string> Closed = new List<string>();

        /// <summary>What a test does with a modal box instead of closing it.</summary>
        public static Action<Form> Answer;

        private static Control _ui;

        /// <summary>
        /// Every test runs on one UI thread, as the program has one: WinForms marshals the await
        /// continuations of the query to the first thread that asks for them.
        /// </summary>
        public static void Run(Action body)
        {
            if (_ui == null)
            {
                var ready = new ManualResetEventSlim();
                var thread = new Thread(() =>
                {
                    _ui = new Control();
                    _ui.CreateControl();
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    var closer = new System.Windows.Forms.Timer { Interval = 100 };
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        {
                            Closed.Add(box.Text + ": " + string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                            if (Answer != null)
                                Answer(box);
                            else
                                box.Close();
                        }
                    };
                    closer.Start();
                    ready.Set();
                    Application.Run();
                }) { IsBackground = true };
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.Wait();
            }

            Exception error = null;
            var done = new ManualResetEventSlim();
            Closed.Clear();
            Answer = null;
            _ui.BeginInvoke(new MethodInvoker(() =>
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                done.Set();
            }));
            Assert.True(done.Wait(TimeSpan.FromMinutes(3)), "the test's UI work did not end");
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void PumpUntil(Func<bool> done, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out");
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Runs body with the main window shown, as the program opens it behind the license gate.</summary>
        public static void OnMainWindow(Action<frmMain> body)
        {
            Run(() =>
            {
                using (var form = new frmMain())
                {
                    form.Show();
                    Pump(200);
                    body(form);
                }
            });
        }

        /// <summary>Clicks a button and waits until the query it started has ended.</summary>
        public static void GetXml(frmMain form, Button button)
        {
            button.PerformClick();
            PumpUntil(() => form.tabsMain.Enabled && !form.timerStatus.Enabled);
            Pump(300);
        }

        /// <summary>Calls a non-public member, such as the event raisers that a user's action calls.</summary>
        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(target, args);

        public static T Get<T>(object target, string property) =>
            (T)target.GetType().GetProperty(property, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }
    }

    /// <summary>Deletes at its end each registry key that did not exist at its start.</summary>
    internal sealed class RegistryScope : IDisposable
    {
        private readonly List<(RegistryKey Root, string Path)> _created = new List<(RegistryKey, string)>();

        public RegistryScope(RegistryKey root, params string[] paths)
        {
            foreach (string path in paths)
            {
                using (RegistryKey key = root.OpenSubKey(path))
                {
                    if (key == null)
                        _created.Add((root, path));
                }
            }
        }

        public void Dispose()
        {
            foreach (var (root, path) in _created)
                root.DeleteSubKeyTree(path, false);
        }
    }

    /// <summary>Registers the Outlook stand-in under App Paths, as running it does, for one test.</summary>
    internal sealed class OutlookStandIn : IDisposable
    {
        private const string AppPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\OUTLOOK.EXE";

        public OutlookStandIn()
        {
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/Outlook/bin/OUTLOOK.exe"));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(AppPath))
                key.SetValue("", exe);
        }

        public void Dispose() => Registry.LocalMachine.DeleteSubKeyTree(AppPath, false);
    }
}
