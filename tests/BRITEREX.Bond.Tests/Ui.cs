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
                    // Mono's WindowsFormsSynchronizationContext posts to the first thread that used it; each test runs
                    // on a thread of its own, so it gets a context that posts to that thread.
                    WindowsFormsSynchronizationContext.AutoInstall = false;
                    SynchronizationContext.SetSynchronizationContext(new ThreadContext());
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

        /// <summary>Posts and sends to the thread that made it, through a control of that thread.</summary>
        private sealed class ThreadContext : SynchronizationContext
        {
            private readonly Control target = new Control();

            public ThreadContext()
            {
                target.CreateControl();
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                if (target.IsHandleCreated && !target.IsDisposed)
                {
                    target.BeginInvoke(d, state);
                }
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                target.Invoke(d, state);
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }

        public static void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }
    }
}
