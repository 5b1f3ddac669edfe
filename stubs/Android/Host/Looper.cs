// Stand-in for Android's main looper: the one UI thread of the app. Everything the app posts to the UI thread
// (RunOnUiThread, await continuations, timers) and everything the host does to views runs here, in order.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.Host
{
    public static class Looper
    {
        static readonly Queue<Action> _queue = new Queue<Action>();
        static Thread _thread;
        static int _busy;
        static readonly Stopwatch _sinceWork = Stopwatch.StartNew();

        /// <summary>Called (on the UI thread) when posted work throws; on a device the app would crash.</summary>
        public static Action<Exception> Crashed = ex => Console.Error.WriteLine(ex);

        public static bool IsUiThread { get { return Thread.CurrentThread == _thread; } }

        public static void Start()
        {
            if (_thread != null)
                return;
            _thread = new Thread(Loop) { IsBackground = true, Name = "main" };
            _thread.Start();
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext());
            while (true)
            {
                Action a;
                lock (_queue)
                {
                    while (_queue.Count == 0)
                        Monitor.Wait(_queue);
                    a = _queue.Dequeue();
                    _busy++;
                }
                try
                {
                    a();
                }
                catch (Exception ex)
                {
                    Crashed(ex);
                }
                lock (_queue)
                {
                    _busy--;
                    _sinceWork.Restart();
                }
            }
        }

        public static void Post(Action action)
        {
            lock (_queue)
            {
                _queue.Enqueue(action);
                Monitor.PulseAll(_queue);
            }
        }

        public static void PostDelayed(Action action, long delayMillis)
        {
            Timer t = null;
            t = new Timer(_ => { t.Dispose(); Post(action); }, null, delayMillis, Timeout.Infinite);
        }

        /// <summary>Runs f on the UI thread and waits for it; its exception comes back to the caller.</summary>
        public static T Invoke<T>(Func<T> f)
        {
            if (IsUiThread)
                return f();
            T result = default(T);
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = f(); }
                    catch (Exception ex) { error = ex; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw error;
            return result;
        }

        public static void Invoke(Action a)
        {
            Invoke<object>(() => { a(); return null; });
        }

        /// <summary>
        /// Waits until the UI thread has had nothing to do for quietMillis and busy() is false (e.g. a progress
        /// dialog is up while a background thread works). False when timeout passes first.
        /// </summary>
        public static bool WaitIdle(int quietMillis, int timeoutMillis, Func<bool> busy)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < timeoutMillis)
            {
                bool idle;
                lock (_queue)
                    idle = _queue.Count == 0 && _busy == 0 && _sinceWork.ElapsedMilliseconds >= quietMillis;
                if (idle && !Invoke(busy))
                    return true;
                Thread.Sleep(20);
            }
            return false;
        }

        sealed class UiContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) { Looper.Post(() => d(state)); }
            public override void Send(SendOrPostCallback d, object state) { Invoke(() => d(state)); }
            public override SynchronizationContext CreateCopy() { return this; }
        }
    }
}
