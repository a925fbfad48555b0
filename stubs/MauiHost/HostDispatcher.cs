// Stands in for the Android main looper: one queue of work run in order, one item at a time, plus
// timers; IsIdle lets the launcher and tests wait until dispatched work is done.
using Microsoft.Maui.Dispatching;

namespace MauiHost
{
    public sealed class HostDispatcher : IDispatcher, IDispatcherProvider
    {
        public static readonly HostDispatcher Instance = new();

        [ThreadStatic] static bool onMainThread;
        readonly Queue<Action> queue = new();
        bool draining;
        int delayed;

        internal static bool IsMainThread => onMainThread;

        /// <summary>True when no dispatched or delayed work is waiting or running.</summary>
        public static bool IsIdle
        {
            get { lock (Instance.queue) return !Instance.draining && Instance.delayed == 0; }
        }

        /// <summary>
        /// This is always false, even off the queue's thread, whereas MAUI's Android dispatcher
        /// answers true on any thread but the main looper's.
        /// </summary>
        public bool IsDispatchRequired => false;

        public IDispatcher GetForCurrentThread() => this;

        public bool Dispatch(Action action)
        {
            lock (queue)
            {
                queue.Enqueue(action);
                if (draining) return true;
                draining = true;
            }
            // The main thread is whichever pool thread drains the queue, so it can change between
            // bursts of work, unlike Android's single looper thread.
            ThreadPool.QueueUserWorkItem(_ => Drain());
            return true;
        }

        void Drain()
        {
            onMainThread = true;
            while (true)
            {
                Action action;
                lock (queue)
                {
                    if (queue.Count == 0) { draining = false; break; }
                    action = queue.Dequeue();
                }
                try { action(); }
                catch (Exception e) { Console.WriteLine($"[log] main thread: {e}"); }
            }
            onMainThread = false;
        }

        public bool DispatchDelayed(TimeSpan delay, Action action)
        {
            lock (queue) delayed++;
            Task.Delay(delay).ContinueWith(_ =>
            {
                Dispatch(action);
                lock (queue) delayed--;
            });
            return true;
        }

        public IDispatcherTimer CreateTimer() => new Timer();

        sealed class Timer : IDispatcherTimer
        {
            System.Threading.Timer timer;

            public TimeSpan Interval { get; set; }
            public bool IsRepeating { get; set; } = true;
            public bool IsRunning => timer != null;
            public event EventHandler Tick;

            public void Start()
            {
                Stop();
                timer = new System.Threading.Timer(_ => Instance.Dispatch(() =>
                {
                    if (!IsRepeating) Stop();
                    Tick?.Invoke(this, EventArgs.Empty);
                }), null, Interval, IsRepeating ? Interval : Timeout.InfiniteTimeSpan);
            }

            public void Stop()
            {
                timer?.Dispose();
                timer = null;
            }
        }
    }
}
