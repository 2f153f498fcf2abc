// Stand-in for the timed auto-run service of BRITEREX.TaskWF (the real client library is not available): registered
// handlers run again and again at their interval; handlers of one group run one after another on that group's own
// background thread, and handlers meant for the UI (run-in-UI flag or the MAIN_THREAD group) are posted to the UI thread.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;

namespace BRITEREX.TaskWF
{
    /// <summary>定时处理方法所属的组</summary>
    public enum AutoRunGroup
    {
        Async,
        MAIN_THREAD,
        High,
        Input,
        Grid,
        EventGroup,
        BizData,
        RefreshGroup,
        CACHED,
        EachSecond,
        CommonTimer60,
        追踪1,
    }

    /// <summary>标明定时处理方法所属的组</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class AutoRunGroupAttribute : Attribute
    {
        public AutoRunGroupAttribute(AutoRunGroup group)
        {
            Group = group;
        }

        internal AutoRunGroup Group { get; }
    }

    /// <summary>一个定时处理：方法、是否在界面线程执行、间隔（毫秒）</summary>
    public class AutoRunHandler
    {
        public AutoRunHandler(Action handler, bool runInUI, int interval)
        {
            Handler = handler;
            Interval = Math.Max(1, interval);
            AutoRunGroupAttribute attr = handler.Method.GetCustomAttribute<AutoRunGroupAttribute>();
            Group = attr != null ? attr.Group : runInUI ? AutoRunGroup.MAIN_THREAD : AutoRunGroup.Async;
            RunInUI = runInUI || Group == AutoRunGroup.MAIN_THREAD;
        }

        internal Action Handler { get; }

        internal bool RunInUI { get; }

        internal int Interval { get; }

        internal AutoRunGroup Group { get; }

        internal DateTime NextRun;

        internal bool Busy;
    }

    /// <summary>定时处理服务</summary>
    public interface IAutoRunHandlerService
    {
        void RegisterHandler(AutoRunHandler handler);

        void RemoveHandler(Action handler);

        /// <summary>让已登记的处理方法立即执行一次</summary>
        void RunHandlerNow(Action handler);
    }

    /// <summary>
    /// 定时处理服务的实现：每组一个后台线程，按各处理方法的间隔轮流执行。
    /// </summary>
    public class AutoRunHandlerService : IAutoRunHandlerService
    {
        private readonly SynchronizationContext ui;
        private readonly Dictionary<AutoRunGroup, List<AutoRunHandler>> groups = new Dictionary<AutoRunGroup, List<AutoRunHandler>>();
        private readonly AutoResetEvent wake = new AutoResetEvent(false);
        private volatile bool stopped;

        /// <summary>在界面线程上创建：界面处理方法投递到该线程</summary>
        public AutoRunHandlerService()
        {
            ui = SynchronizationContext.Current;
        }

        public void RegisterHandler(AutoRunHandler handler)
        {
            handler.NextRun = DateTime.Now.AddMilliseconds(handler.Interval);
            lock (groups)
            {
                List<AutoRunHandler> list;
                if (!groups.TryGetValue(handler.Group, out list))
                {
                    list = new List<AutoRunHandler>();
                    groups[handler.Group] = list;
                    AutoRunGroup group = handler.Group;
                    new Thread(() => Loop(list)) { IsBackground = true, Name = "AutoRun " + group }.Start();
                }
                // 同一方法再次登记时以新的间隔替换原登记
                list.RemoveAll(h => h.Handler.Equals(handler.Handler));
                list.Add(handler);
            }
        }

        public void RemoveHandler(Action handler)
        {
            lock (groups)
            {
                foreach (List<AutoRunHandler> list in groups.Values)
                {
                    list.RemoveAll(h => h.Handler.Equals(handler));
                }
            }
        }

        public void RunHandlerNow(Action handler)
        {
            lock (groups)
            {
                foreach (List<AutoRunHandler> list in groups.Values)
                {
                    list.FindAll(h => h.Handler.Equals(handler)).ForEach(h => h.NextRun = DateTime.MinValue);
                }
            }
            wake.Set();
        }

        /// <summary>停止全部定时处理（宿主关闭时）</summary>
        public void Stop()
        {
            stopped = true;
            wake.Set();
        }

        private void Loop(List<AutoRunHandler> list)
        {
            while (!stopped)
            {
                List<AutoRunHandler> due;
                lock (groups)
                {
                    DateTime now = DateTime.Now;
                    due = list.FindAll(h => !h.Busy && h.NextRun <= now);
                    due.ForEach(h => h.NextRun = now.AddMilliseconds(h.Interval));
                }
                foreach (AutoRunHandler h in due)
                {
                    Run(h);
                }
                wake.WaitOne(20);
            }
        }

        private void Run(AutoRunHandler h)
        {
            if (h.RunInUI && ui != null)
            {
                h.Busy = true;
                ui.Post(_ =>
                {
                    try
                    {
                        Call(h);
                    }
                    finally
                    {
                        h.Busy = false;
                    }
                }, null);
            }
            else
            {
                Call(h);
            }
        }

        /// <summary>处理方法的异常不影响其它处理方法，下一周期照常执行</summary>
        private static void Call(AutoRunHandler h)
        {
            try
            {
                h.Handler();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("AutoRun " + h.Handler.Method.Name + ": " + ex);
            }
        }
    }
}
