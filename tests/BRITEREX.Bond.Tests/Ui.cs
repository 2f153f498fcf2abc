using System;
using System.Threading;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRITEREX.Bond.Tests
{
    /// <summary>Runs a test body on the UI thread with the host's shell set up, as the program itself starts.</summary>
    public static class Ui
    {
        public static void Run(Action<Form, StubCacheData> body)
        {
            Exception failure = null;
            OnUiThread(() =>
            {
                try
                {
                    using (var main = new Form { Width = 1280, Height = 800, ShowInTaskbar = false })
                    {
                        var data = BondHost.Shell.Start(main);
                        OMsgBoxUtility.AutoAnswer = DialogResult.OK;
                        main.Show();
                        body(main, data);
                    }
                }
                catch (Exception e)
                {
                    failure = e;
                }
            });
            if (failure != null)
            {
                throw new Exception("UI test failed: " + failure.Message, failure);
            }
        }

        private static Control uiThread;

        /// <summary>
        /// Runs the action on the one UI thread that all tests share, as the program has one. (Under Mono the WinForms
        /// synchronization context posts to the UI thread that first used it, so work handed back to a second UI thread
        /// by the async helpers and UI timers would never run.)
        /// </summary>
        private static void OnUiThread(Action action)
        {
            lock (typeof(Ui))
            {
                if (uiThread == null)
                {
                    var ready = new ManualResetEvent(false);
                    var thread = new Thread(() =>
                    {
                        uiThread = new Control();
                        IntPtr handle = uiThread.Handle;
                        ready.Set();
                        Application.Run();
                    }) { IsBackground = true };
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                }
            }
            uiThread.Invoke(action);
        }

        /// <summary>Shows a control in the main window, docked, and lets it load.</summary>
        public static T Show<T>(Form main, T control) where T : Control
        {
            control.Dock = DockStyle.Fill;
            main.Controls.Add(control);
            Pump(300);
            return control;
        }

        /// <summary>Pumps the message loop until the condition holds (or the time is up) and returns the condition.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>A private field of a panel (its grid view, a button ...), as the panel's own code holds it.</summary>
        public static T Field<T>(object owner, string name)
        {
            var f = owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            return (T)f.GetValue(owner);
        }

        public static void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }
    }
}
