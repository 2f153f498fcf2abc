using System;
using System.Threading;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BRITEREX.Bond.Tests
{
    /// <summary>Runs a test body on its own UI thread with the host's shell set up, as the program itself starts.</summary>
    public static class Ui
    {
        public static void Run(Action<Form, StubCacheData> body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var main = new Form { Width = 1280, Height = 800, ShowInTaskbar = false })
                    {
                        WindowsFormsSynchronizationContext.AutoInstall = false;
                        SynchronizationContext.SetSynchronizationContext(new ThreadContext(main));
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
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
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

        /// <summary>
        /// Posts to this test's UI thread. Mono's WindowsFormsSynchronizationContext posts through one control made on the
        /// first thread that used it, so on every later test thread its posts (AsyncManager.CallView ...) would be lost
        /// (and every new control puts that context back unless AutoInstall is off).
        /// </summary>
        private class ThreadContext : SynchronizationContext
        {
            private readonly Control control;

            public ThreadContext(Control control)
            {
                this.control = control;
                var handle = control.Handle;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                control.BeginInvoke(d, state);
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                control.Invoke(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
