// Stands in for the device screen: what the host shows (pages, alerts, action sheets) is printed as one line
// each, and kept so tests can read it.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.Host
{
    public static class Output
    {
        static readonly List<string> lines = new List<string>();

        /// <summary>Every line printed so far, oldest first.</summary>
        public static IReadOnlyList<string> Lines
        {
            get { lock (lines) return lines.ToArray(); }
        }

        public static void Print(string line)
        {
            Console.WriteLine(line);
            lock (lines)
            {
                lines.Add(line);
                Monitor.PulseAll(lines);
            }
        }

        /// <summary>Waits until a line equal to `line` is printed at index `from` or later; false on timeout.</summary>
        public static bool WaitFor(string line, TimeSpan timeout, int from = 0)
        {
            var clock = Stopwatch.StartNew();
            lock (lines)
            {
                while (lines.IndexOf(line, System.Math.Min(from, lines.Count)) < 0)
                {
                    var left = timeout - clock.Elapsed;
                    if (left <= TimeSpan.Zero)
                        return false;
                    Monitor.Wait(lines, left);
                }
                return true;
            }
        }
    }
}
