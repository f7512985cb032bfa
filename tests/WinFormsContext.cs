using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit.Sdk;

[assembly: Tests.KeepTestContext]

namespace Tests
{
    /// <summary>
    /// Mono's Control constructor puts WinForms' synchronization context on the thread in place of
    /// xunit's, and that context posts to a hidden control made on the first thread that ever made a
    /// control, while xunit runs each test on any pool thread: work posted to it (xunit's own
    /// continuations after the test, a BackgroundWorker's reports) waits for a thread nothing pumps.
    /// So no control installs it, before any test.
    /// </summary>
    sealed class KeepTestContextAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }
    }

    /// <summary>Posts to the thread that made the control, as WinForms' context does in a program.</summary>
    sealed class ControlContext : SynchronizationContext
    {
        readonly Control control;

        public ControlContext(Control control) { this.control = control; }

        public override void Post(SendOrPostCallback d, object state) { control.BeginInvoke(d, state); }

        public override void Send(SendOrPostCallback d, object state) { control.Invoke(d, state); }
    }
}
