// Stands in for the Android main thread's looper: one thread runs the queued actions and timers in order;
// awaits on it come back to it. An exception that escapes an action goes to AndroidEnvironment's
// UnhandledExceptionRaiser and, unless a handler marks it handled, ends the loop as it ends the app.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Android.Host
{
    public static class MainLoop
    {
        static readonly object gate = new object();
        static readonly SortedDictionary<(long due, long seq), Action> queue = new SortedDictionary<(long, long), Action>();
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static long seq, lastRun;
        static bool quit;
        static Thread thread;

        public static bool IsMainThread => Thread.CurrentThread == thread;

        public static void Post(Action action) => PostDelayed(action, TimeSpan.Zero);

        public static void PostDelayed(Action action, TimeSpan delay)
        {
            lock (gate)
            {
                queue.Add((clock.ElapsedMilliseconds + (long)delay.TotalMilliseconds, seq++), action);
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Runs the loop on the calling thread until Quit, or until nothing has run for quitWhenIdle, or limit has passed.</summary>
        public static void Loop(TimeSpan? quitWhenIdle = null, TimeSpan? limit = null)
        {
            long end = limit == null ? long.MaxValue : clock.ElapsedMilliseconds + (long)limit.Value.TotalMilliseconds;
            lock (gate)
            {
                thread = Thread.CurrentThread;
                quit = false;
                lastRun = clock.ElapsedMilliseconds;
                Monitor.PulseAll(gate);
            }
            SynchronizationContext.SetSynchronizationContext(new LoopContext());
            while (true)
            {
                Action action = null;
                lock (gate)
                {
                    long now = clock.ElapsedMilliseconds;
                    if (quit || now >= end || (quitWhenIdle != null && now - lastRun >= (long)quitWhenIdle.Value.TotalMilliseconds && !Due(now)))
                        break;
                    if (Due(now))
                    {
                        var first = queue.First();
                        action = first.Value;
                        queue.Remove(first.Key);
                    }
                    else
                    {
                        long wait = System.Math.Min(end, queue.Count > 0 ? queue.Keys.First().due : long.MaxValue) - now;
                        if (quitWhenIdle != null)
                            wait = System.Math.Min(wait, lastRun + (long)quitWhenIdle.Value.TotalMilliseconds - now);
                        Monitor.Wait(gate, (int)System.Math.Clamp(wait, 1, 1000));
                        continue;
                    }
                }
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Crash(e);
                }
                lock (gate)
                {
                    lastRun = clock.ElapsedMilliseconds;
                    Monitor.PulseAll(gate);
                }
            }
            lock (gate)
            {
                thread = null;
                Monitor.PulseAll(gate);
            }
        }

        public static void Quit()
        {
            lock (gate)
            {
                quit = true;
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Runs the loop on a new background thread (for tests), unless it runs already, and returns once it runs.</summary>
        public static void Start()
        {
            lock (gate)
                if (thread != null)
                    return;
            new Thread(() => Loop()) { IsBackground = true, Name = "main" }.Start();
            lock (gate)
                while (thread == null)
                    Monitor.Wait(gate);
        }

        /// <summary>Runs the action on the main thread and waits for it; its exception is thrown here.</summary>
        public static T Run<T>(Func<T> func)
        {
            if (IsMainThread)
                return func();
            T result = default;
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        public static void Run(Action action) => Run(() => { action(); return 0; });

        /// <summary>Waits until nothing has run on the loop for `quiet` and nothing is due; false on timeout.</summary>
        public static bool WaitIdle(TimeSpan quiet, TimeSpan timeout)
        {
            long end = clock.ElapsedMilliseconds + (long)timeout.TotalMilliseconds;
            lock (gate)
            {
                while (true)
                {
                    long now = clock.ElapsedMilliseconds;
                    if (now - lastRun >= (long)quiet.TotalMilliseconds && !Due(now))
                        return true;
                    if (now >= end)
                        return false;
                    Monitor.Wait(gate, (int)System.Math.Clamp(System.Math.Min(end - now, lastRun + (long)quiet.TotalMilliseconds - now), 1, 1000));
                }
            }
        }

        static bool Due(long now) => queue.Count > 0 && queue.Keys.First().due <= now;

        static void Crash(Exception e)
        {
            Console.Error.WriteLine("Crash: " + e);
            if (!Android.Runtime.AndroidEnvironment.RaiseUnhandledException(e))
                Quit();
        }

        class LoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainLoop.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
