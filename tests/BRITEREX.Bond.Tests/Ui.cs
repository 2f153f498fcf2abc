using System;
using System.Linq;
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
        // Mono's WinForms marshals every SynchronizationContext post through one control made on the first UI thread,
        // so all tests run their UI on one thread, one after the other, as the program itself runs on one.
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();
        private static readonly Thread uiThread = StartUiThread();

        private static Thread StartUiThread()
        {
            var thread = new Thread(() =>
            {
                foreach (Action next in work.GetConsumingEnumerable())
                {
                    next();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }

        /// <summary>Raised on the UI thread when a test body ends (and cleared), so that a test's own timers stop there.</summary>
        public static event Action TestEnded;

        public static void Run(Action<Form, StubCacheData> body)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        using (var main = new Form { Width = 1280, Height = 800, ShowInTaskbar = false })
                        {
                            var data = BondHost.Shell.Start(main);
                            OMsgBoxUtility.AutoAnswer = DialogResult.OK;
                            main.Show();
                            // A dialog that no answer reaches would hold the one UI thread, and every later test, for good:
                            // after two minutes the test fails and its modal dialogs are closed.
                            DateTime deadline = DateTime.Now.AddMinutes(2);
                            using (var watchdog = new System.Windows.Forms.Timer { Interval = 1000 })
                            {
                                watchdog.Tick += (s, e) =>
                                {
                                    if (DateTime.Now < deadline) return;
                                    failure = new TimeoutException("a dialog stayed open: " + string.Join(", ", Application.OpenForms.Cast<Form>().Where(f => f.Modal).Select(f => f.GetType().Name)));
                                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.Close();
                                };
                                watchdog.Start();
                                body(main, data);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        failure = failure ?? e;
                    }
                    finally
                    {
                        var ended = TestEnded;
                        TestEnded = null;
                        if (ended != null)
                        {
                            ended();
                        }
                        // The next test starts a new shell: this one's timed handlers stop with its window.
                        var autoRun = BRITEREX.GlobalContext.GContext.Get<BRITEREX.TaskWF.IAutoRunHandlerService>() as BRITEREX.TaskWF.AutoRunHandlerService;
                        if (autoRun != null)
                        {
                            autoRun.Stop();
                        }
                        done.Set();
                    }
                });
                done.Wait();
            }
            if (failure != null)
            {
                throw new Exception("UI test failed: " + failure.Message, failure);
            }
        }

        /// <summary>Acts once on the first shown dialog of type T, from inside the modal loop of the code that opened it.</summary>
        public static void WhenOpen<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            TestEnded += timer.Dispose;
            timer.Start();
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

        /// <summary>A private field declared in a base class of the owner's type.</summary>
        public static T BaseField<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Pump(int milliseconds)
        {
            WaitFor(() => false, milliseconds);
        }
    }
}
