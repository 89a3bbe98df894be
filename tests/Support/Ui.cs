using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace ReboundAnalyzer.Tests
{
    /// <summary>
    /// Runs every test body on one long-lived UI thread, as the program runs on its one thread.
    /// </summary>
    public static class Ui
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            // The loader marshals 4000 records on the stack, as on the program's main thread.
            var thread = new Thread(() =>
            {
                foreach (Action action in Work.GetConsumingEnumerable()) action();
            }, 64 * 1024 * 1024);
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { body(); }
                    catch (Exception ex) { failure = ex; }
                    finally { done.Set(); }
                });
                if (!done.Wait(TimeSpan.FromMinutes(3)))
                    throw new TimeoutException("the UI thread did not finish the test body");
            }
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Lets queued BeginInvoke calls and timers run.
        /// </summary>
        public static void Pump()
        {
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
