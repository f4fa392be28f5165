/*
 * Starts the Windows Forms application and routes every uncaught exception to
 * FatalExceptionHandler. Any argument containing "--ae" opens an independent window. Otherwise a
 * session-wide named mutex picks the path: the first launch hosts an IPC remoting singleton and
 * shows MainCont, and later launches send their arguments to that singleton and end. The first
 * instance must hand MainCont to SingleInstance before registering the service, so that forwarded
 * arguments have a target.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using System.Windows.Forms;
using CommonUtils;
using Sydeza.SmcView.Properties;

namespace Sydeza.SmcView
{
    internal class Program
    {
        /// <summary>
        /// Assigned by RunAnother or RunFirstInstance just before Application.Run.
        /// </summary>
        public static MainCont mainControl;
        /// <summary>
        /// The Local\ prefix scopes the mutex name to the current session.
        /// </summary>
        const string localGUID = @"Local\8dcbb304-27c1-498a-b2f2-3facfc8f63df";
        const string ChannelName = "SMCView2IpcChannel";
        const string RemoteObjectName = "SMCView2RemoteObject";

        [STAThread]
        private static void Main(string[] args)
        {
            try
            {
                // The handlers are attached before anything else runs, so failures on worker
                // threads and in the UI message loop reach the same handler as exceptions caught
                // here.
                AppDomain.CurrentDomain.UnhandledException +=
                    (sender, e) => FatalExceptionHandler.Handle((Exception)e.ExceptionObject);
                Application.ThreadException +=
                    (sender, e) => FatalExceptionHandler.Handle(e.Exception);

                RunProgram(args);
            }
            catch (Exception ex)
            {
                FatalExceptionHandler.Handle(ex);
            }
        }

        private static void RunProgram(string[] args)
        {
            bool processArgsResult = ProcessArgs(args);

            // The "--ae" path creates neither the mutex nor the channel, so later normal launches
            // still forward to the first instance.
            if (processArgsResult)
                RunAnother();
            else
            {
                // Now check mutex to determine if should run another or redirect
                bool createdNew;
                // Nothing is acquired, because initiallyOwned is false. Only the existence of the
                // name matters, and createdNew is true when no other process in the session holds
                // it.
                var mutex = new Mutex(false, localGUID, out createdNew);
                if (createdNew)
                {
                    RunFirstInstance(args);
                }
                else
                {
                    RunSecondInstance(args);
                }
                // Keeps the mutex referenced until Application.Run returns, so it cannot be
                // collected and free the name while this instance runs.
                GC.KeepAlive(mutex);
            }
        }

        public string[] myargs = null;

        /// <summary>
        /// Gives ClickOnce activation data when the process was activated that way, and null
        /// otherwise. RunFirstInstance and RunSecondInstance fall back to the command-line args on
        /// null, but RunAnother passes it as it is.
        /// </summary>
        private static string[] GetArguments
        {
            get
            {
                return AppDomain.CurrentDomain.SetupInformation.ActivationArguments != null
                    ? AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData : null;
            }
        }

        private static void RunAnother()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mainControl = new MainCont(GetArguments);
            Application.Run(mainControl);
        }

        /// <summary>
        /// Records which launch path ran; RunSecondInstance puts it in front of the no-service
        /// message.
        /// </summary>
        private static string msg = "Un-initialised";

        private static void RunFirstInstance(string[] args)
        {
            IpcChannel channel;
            try
            {
                // Creating the server channel claims the named IPC port, and that fails while
                // another process holds it.
                channel = new IpcChannel(ChannelName);
            }
            catch (Exception ex) when (ex is TargetInvocationException || ex is RemotingException)
            {
                // A running instance holds the channel's name (Mono does not share the named mutex
                // between processes), so this launch hands its arguments on instead.
                RunSecondInstance(args);
                return;
            }
            msg = "First Instance";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The control is created before the channel is registered, so SetControl below never
            // receives null.
            mainControl = new MainCont(GetArguments ?? args);

            // Secured where the channel allows it; Mono's IpcChannel does not. The object cast
            // keeps the compiler from folding the test to a null check.
            ChannelServices.RegisterChannel(channel, (object)channel is ISecurableChannel);

            // Must come before RegisterWellKnownServiceType, so the first remote call already
            // finds the control.
            SingleInstance.SetControl(mainControl);

            // Singleton mode means one SingleInstance object serves every incoming call.
            RemotingConfiguration.RegisterWellKnownServiceType(
                typeof(SingleInstance), RemoteObjectName, WellKnownObjectMode.Singleton);

            Application.Run(mainControl);
        }

        private static void RunSecondInstance(string[] args)
        {
            msg = "Second Instance";
            try
            {
                // An unnamed channel is client-only and does not compete for the server's port
                // name.
                var channel = new IpcChannel();
                ChannelServices.RegisterChannel(channel, (object)channel is ISecurableChannel);

                // GetObject builds a proxy without contacting the server. A missing server
                // therefore shows up as a RemotingException on the ProcessArguments call, which
                // the catch below reports.
                ISingleInstance myRemoteObject =
                    (ISingleInstance)Activator.GetObject(
                        typeof(ISingleInstance),
                        "ipc://SMCView2IpcChannel/SMCView2RemoteObject");

                if (myRemoteObject != null)
                {
                    // Returns as soon as the first instance has started its worker thread; the
                    // greeting it returns is not used.
                    string ret = myRemoteObject.ProcessArguments(GetArguments ?? args);
                }
                else
                {
                    MessageBox.Show(msg + "No Service Avaliable");
                }
            }
            catch (Exception ex)
            {
                // Only remoting and invalid-operation failures are shown to the user; any other
                // exception goes back to Main's handler.
                if (ex is InvalidOperationException || ex is RemotingException)
                    MessageBox.Show("Error occurred: " + ex.Message);
                else
                    throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Matches by substring, so "--aex" also counts. An empty array gives false, which leads to
        /// the mutex path.
        /// </summary>
        private static bool ProcessArgs(string[] args)
        {
            bool leaveProgram = false;

            foreach (string p in args)
            {
                if (p.Contains("--ae"))
                    leaveProgram = true;
            }
            return leaveProgram;
        }

        private delegate void VoidStringDelegate(string[] x);

        private delegate void VoidVoidDelegate();
    }
}
