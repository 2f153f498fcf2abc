// Stand-in for the background-work helper of BRITEREX.TaskWF (the real client library is not available): work runs
// on a pool thread and view calls are handed back to the UI thread through the SynchronizationContext captured when
// the manager was made (the WinForms one on the UI thread).
using System;
using System.Collections.Generic;
using System.Threading;

namespace BRITEREX.TaskWF
{
    /// <summary>
    /// 一次后台调用的上下文：NeedStop 为真时调用方应尽快返回。
    /// </summary>
    public class AsyncContext
    {
        internal AsyncContext(Delegate work)
        {
            Work = work;
        }

        internal Delegate Work { get; }

        public bool NeedStop { get; internal set; }

        /// <summary>后台调用已执行完</summary>
        public bool IsCompleted { get; internal set; }
    }

    /// <summary>
    /// 异步管理：BeginInvoke 在后台线程执行，CallView/InvokeUI 回到界面线程；出错时把异常交给构造时给的处理方法（界面线程）。
    /// </summary>
    public class AsyncManager
    {
        private readonly Action<Exception> onError;
        private readonly SynchronizationContext ui;
        private readonly List<AsyncContext> running = new List<AsyncContext>();

        public AsyncManager()
            : this(null)
        {
        }

        public AsyncManager(Action<Exception> onError)
        {
            this.onError = onError;
            ui = SynchronizationContext.Current;
        }

        public void BeginInvoke(Action<AsyncContext> work)
        {
            Start(work, c => work(c));
        }

        public void BeginInvoke<T>(Action<AsyncContext, T> work, T arg)
        {
            Start(work, c => work(c, arg));
        }

        public void BeginInvoke<T1, T2>(Action<AsyncContext, T1, T2> work, T1 arg1, T2 arg2)
        {
            Start(work, c => work(c, arg1, arg2));
        }

        public void BeginInvoke<T1, T2, T3>(Action<AsyncContext, T1, T2, T3> work, T1 arg1, T2 arg2, T3 arg3)
        {
            Start(work, c => work(c, arg1, arg2, arg3));
        }

        public void BeginInvoke<T1, T2, T3, T4, T5, T6>(Action<AsyncContext, T1, T2, T3, T4, T5, T6> work,
            T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6)
        {
            Start(work, c => work(c, arg1, arg2, arg3, arg4, arg5, arg6));
        }

        public void BeginInvoke<T1, T2, T3, T4, T5, T6, T7, T8, T9>(Action<AsyncContext, T1, T2, T3, T4, T5, T6, T7, T8, T9> work,
            T1 arg1, T2 arg2, T3 arg3, T4 arg4, T5 arg5, T6 arg6, T7 arg7, T8 arg8, T9 arg9)
        {
            Start(work, c => work(c, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9));
        }

        /// <summary>同一方法的后台调用是否还在执行</summary>
        public bool IsRunning(Delegate work)
        {
            lock (running)
            {
                return running.Exists(c => c.Work.Equals(work));
            }
        }

        public bool IsRunning<T>(Action<AsyncContext, T> work)
        {
            return IsRunning((Delegate)work);
        }

        public bool IsRunning<T1, T2>(Action<AsyncContext, T1, T2> work)
        {
            return IsRunning((Delegate)work);
        }

        public bool IsRunning<T1, T2, T3>(Action<AsyncContext, T1, T2, T3> work)
        {
            return IsRunning((Delegate)work);
        }

        public bool IsRunning<T1, T2, T3, T4, T5, T6>(Action<AsyncContext, T1, T2, T3, T4, T5, T6> work)
        {
            return IsRunning((Delegate)work);
        }

        public bool IsRunning<T1, T2, T3, T4, T5, T6, T7, T8, T9>(Action<AsyncContext, T1, T2, T3, T4, T5, T6, T7, T8, T9> work)
        {
            return IsRunning((Delegate)work);
        }

        /// <summary>请求同一方法的后台调用停止（置 NeedStop，不等待）</summary>
        public void StopInvoke(Delegate work)
        {
            lock (running)
            {
                running.FindAll(c => c.Work.Equals(work)).ForEach(c => c.NeedStop = true);
            }
        }

        public void StopInvoke<T>(Action<AsyncContext, T> work)
        {
            StopInvoke((Delegate)work);
        }

        public void StopInvoke<T1, T2>(Action<AsyncContext, T1, T2> work)
        {
            StopInvoke((Delegate)work);
        }

        public void StopInvoke<T1, T2, T3, T4, T5, T6, T7, T8, T9>(Action<AsyncContext, T1, T2, T3, T4, T5, T6, T7, T8, T9> work)
        {
            StopInvoke((Delegate)work);
        }

        /// <summary>在界面线程上调用视图方法</summary>
        public void CallView(Action call)
        {
            ToUI(call);
        }

        public void CallView<T>(Action<T> call, T arg)
        {
            ToUI(() => call(arg));
        }

        /// <summary>在界面线程上调用任意委托</summary>
        public void InvokeUI(Delegate call, object[] args)
        {
            ToUI(() => call.DynamicInvoke(args));
        }

        private void Start(Delegate work, Action<AsyncContext> run)
        {
            AsyncContext context = new AsyncContext(work);
            lock (running)
            {
                running.Add(context);
            }
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    run(context);
                }
                catch (Exception ex)
                {
                    if (onError != null)
                    {
                        ToUI(() => onError(ex));
                    }
                }
                finally
                {
                    context.IsCompleted = true;
                    lock (running)
                    {
                        running.Remove(context);
                    }
                }
            });
        }

        /// <summary>已在界面线程（或没有界面线程）时直接调用，否则投递到界面线程</summary>
        private void ToUI(Action call)
        {
            if (ui == null || SynchronizationContext.Current == ui)
            {
                call();
            }
            else
            {
                ui.Post(_ => call(), null);
            }
        }
    }
}
