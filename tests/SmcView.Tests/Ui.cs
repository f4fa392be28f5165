/*
 * Helpers for tests that create forms: Run executes a body on its own STA thread and rethrows any
 * failure on the caller, and WaitFor polls a condition while processing window messages until it
 * holds or time runs out.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SmcView.Tests
{
    /// <summary>Runs a test body on an STA thread and pumps window messages while it waits.</summary>
    static class Ui
    {
        public static void Run(Action body)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception ex) { failure = ex; }
            });
            // WinForms controls need a single-threaded apartment, and the apartment must be set
            // before Start.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Capture and Throw rethrow with the body's original stack trace, so xUnit reports
            // where the failure happened.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        public static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                // The condition is checked before the deadline, so one that is already true
                // returns without any wait.
                Assert.True(DateTime.Now < until, "timed out waiting");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
