using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRITEREX.Bond.Tests
{
    /// <summary>
    /// Runs a test body on the UI thread with the host's shell set up, as the program itself starts. The tests share one
    /// UI thread: under Mono every WindowsFormsSynchronizationContext (each new control installs one) posts to the first
    /// UI thread of the process, so what the code hands back to its UI thread runs only while that thread lives.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> bodies = new BlockingCollection<Action>();
        private static readonly Lazy<Thread> uiThread = new Lazy<Thread>(() =>
        {
            var t = new Thread(() => { foreach (Action body in bodies.GetConsumingEnumerable()) body(); }) { IsBackground = true };
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            return t;
        });

        public static void Run(Action<Form, StubCacheData> body)
        {
            Exception failure = null;
            var done = new ManualResetEventSlim();
            bodies.Add(() =>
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
                finally
                {
                    done.Set();
                }
            });
            uiThread.Value.ToString();
            done.Wait();
            if (failure != null)
            {
                throw new Exception("UI test failed: " + failure.Message, failure);
            }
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
