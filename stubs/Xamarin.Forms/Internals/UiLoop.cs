// Headless stand-in for Xamarin.Forms, written from the app's uses: the one UI thread.
// Work posted to the loop (Device.BeginInvokeOnMainThread, Device.StartTimer, await continuations of code
// that ran on the loop) runs in order, on the thread that pumps it through Run/RunUntil/RunUntilIdle.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace Xamarin.Forms.Internals
{
    public static class UiLoop
    {
        sealed class Work
        {
            public SendOrPostCallback Callback;
            public object State;
            public long Posted;
        }

        sealed class Timer
        {
            public long Due;
            public long Interval;
            public Func<bool> Callback;
        }

        sealed class LoopContext : SynchronizationContext
        {
            /// <summary>
            /// Unlike the base SynchronizationContext, which hands posted work to the thread pool,
            /// work posted here waits in the loop's queue until a thread pumps it.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) => Enqueue(d, state);

            /// <summary>
            /// From another thread, Send queues the callback, blocks until the pumping thread has
            /// run it, and rethrows its exception here; the base class runs it on the calling
            /// thread.
            /// </summary>
            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsOnLoopThread)
                {
                    d(state);
                    return;
                }
                Exception error = null;
                using (var done = new ManualResetEventSlim())
                {
                    Enqueue(s =>
                    {
                        try
                        {
                            d(s);
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                        finally
                        {
                            done.Set();
                        }
                    }, state);
                    done.Wait();
                }
                if (error != null)
                    ExceptionDispatchInfo.Capture(error).Throw();
            }

            /// <summary>
            /// The base class returns a new context; this one returns itself, so every copy shares
            /// the one queue.
            /// </summary>
            public override SynchronizationContext CreateCopy() => this;

            // async void methods started on the loop: the loop is not idle while one is running.
            public override void OperationStarted()
            {
                // The base class's OperationStarted does nothing; here the count keeps the loop
                // from being idle.
                Interlocked.Increment(ref s_pendingOperations);
                Touch();
            }

            public override void OperationCompleted()
            {
                Interlocked.Decrement(ref s_pendingOperations);
                Touch();
            }
        }

        static readonly object s_lock = new object();
        static readonly object s_runLock = new object();
        static readonly Queue<Work> s_queue = new Queue<Work>();
        static readonly List<Timer> s_timers = new List<Timer>();
        static readonly Stopwatch s_clock = Stopwatch.StartNew();
        static int s_pendingOperations;
        static long s_lastActivity;
        static Thread s_thread;
        static int s_depth;

        public static SynchronizationContext Context { get; } = new LoopContext();

        // True on the thread that is running the loop right now.
        public static bool IsOnLoopThread => s_thread == Thread.CurrentThread;

        // Work from another thread must be posted while some thread runs the loop; otherwise it runs in place.
        public static bool IsInvokeRequired
        {
            get
            {
                var thread = s_thread;
                return thread != null && thread != Thread.CurrentThread;
            }
        }

        // async void operations started on the loop and not yet finished.
        public static int PendingOperations => Volatile.Read(ref s_pendingOperations);

        static long Now => s_clock.ElapsedTicks;

        static long Ticks(TimeSpan span) => (long)(span.TotalSeconds * Stopwatch.Frequency);

        public static void Post(Action action)
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            Enqueue(_ => action(), null);
        }

        internal static void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            if (callback == null)
                throw new ArgumentNullException(nameof(callback));
            lock (s_lock)
            {
                s_timers.Add(new Timer { Due = Now + Ticks(interval), Interval = Ticks(interval), Callback = callback });
                Monitor.PulseAll(s_lock);
            }
        }

        // Runs an action on the loop (this thread, with the loop's SynchronizationContext); does not pump.
        public static void Run(Action action)
        {
            Enter(out var saved);
            try
            {
                action();
            }
            finally
            {
                Exit(saved);
            }
        }

        // Runs an async action on the loop and pumps until its task completes (rethrowing its exception).
        public static void Run(Func<Task> action) => Run(action, TimeSpan.FromMinutes(1));

        public static void Run(Func<Task> action, TimeSpan timeout)
        {
            Enter(out var saved);
            try
            {
                var task = action();
                if (!Pump(() => task.IsCompleted, timeout))
                    throw new TimeoutException($"The UI loop task did not complete within {timeout}.");
                task.GetAwaiter().GetResult();
            }
            finally
            {
                Exit(saved);
            }
        }

        // Pumps until the condition holds (checked between work items); false on timeout.
        public static bool RunUntil(Func<bool> condition, TimeSpan timeout)
        {
            Enter(out var saved);
            try
            {
                return Pump(condition, timeout);
            }
            finally
            {
                Exit(saved);
            }
        }

        // Pumps until idle: nothing queued, no timer due, no async void work running (unless it waits on a
        // dialog answer) and nothing done for `quiet`. Timers not yet due do not count. False on timeout.
        public static bool RunUntilIdle(TimeSpan quiet, TimeSpan timeout) => RunUntil(() => IsIdle(quiet), timeout);

        public static bool RunUntilIdle() => RunUntilIdle(TimeSpan.FromMilliseconds(100), TimeSpan.FromSeconds(30));

        // Drops queued work, timers and the async-void count (between tests).
        public static void Reset()
        {
            lock (s_lock)
            {
                s_queue.Clear();
                s_timers.Clear();
                s_pendingOperations = 0;
            }
        }

        static bool IsIdle(TimeSpan quiet)
        {
            lock (s_lock)
            {
                long now = Now;
                if (s_queue.Count > 0 || s_timers.Any(t => t.Due <= now))
                    return false;
            }
            if (PendingOperations > 0 && !DialogHost.IsWaitingForAnswer)
                return false;
            return Now - Interlocked.Read(ref s_lastActivity) >= Ticks(quiet);
        }

        static void Enqueue(SendOrPostCallback callback, object state)
        {
            lock (s_lock)
            {
                s_queue.Enqueue(new Work { Callback = callback, State = state, Posted = Now });
                Monitor.PulseAll(s_lock);
            }
            Touch();
        }

        static void Touch() => Interlocked.Exchange(ref s_lastActivity, Now);

        static void Enter(out SynchronizationContext saved)
        {
            Monitor.Enter(s_runLock);
            s_depth++;
            s_thread = Thread.CurrentThread;
            saved = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(Context);
        }

        static void Exit(SynchronizationContext saved)
        {
            SynchronizationContext.SetSynchronizationContext(saved);
            if (--s_depth == 0)
                s_thread = null;
            Monitor.Exit(s_runLock);
        }

        static bool Pump(Func<bool> done, TimeSpan timeout)
        {
            long deadline = Now + Ticks(timeout);
            while (true)
            {
                if (done())
                    return true;
                if (RunOne())
                    continue;
                long now = Now;
                if (now >= deadline)
                    return false;
                lock (s_lock)
                {
                    if (s_queue.Count > 0)
                        continue;
                    long wait = Math.Min(deadline - now, Ticks(TimeSpan.FromMilliseconds(10)));
                    foreach (var timer in s_timers)
                        wait = Math.Min(wait, Math.Max(0, timer.Due - now));
                    if (wait > 0)
                        Monitor.Wait(s_lock, TimeSpan.FromSeconds((double)wait / Stopwatch.Frequency));
                }
            }
        }

        // Runs the next queued item, or a due timer that fell due before it was posted.
        static bool RunOne()
        {
            Work work = null;
            Timer timer = null;
            lock (s_lock)
            {
                long now = Now;
                foreach (var t in s_timers)
                    if (t.Due <= now && (timer == null || t.Due < timer.Due))
                        timer = t;
                if (s_queue.Count > 0 && (timer == null || s_queue.Peek().Posted <= timer.Due))
                {
                    work = s_queue.Dequeue();
                    timer = null;
                }
            }
            if (work == null && timer == null)
                return false;
            Touch();
            try
            {
                if (work != null)
                    work.Callback(work.State);
                else
                {
                    bool again = false;
                    try
                    {
                        again = timer.Callback();
                    }
                    finally
                    {
                        lock (s_lock)
                        {
                            if (again)
                                timer.Due = Now + timer.Interval;
                            else
                                s_timers.Remove(timer);
                        }
                    }
                }
            }
            finally
            {
                Touch();
            }
            return true;
        }
    }
}
