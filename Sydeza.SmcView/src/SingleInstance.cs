/*
 * Receives command-line arguments that later launches send over remoting and passes them to the
 * running MainCont. ProcessArguments returns a fixed greeting at once, and a new thread makes the
 * actual call to ProcessCommandLineArgs.
 */
using System.Globalization;
using System.Threading;

namespace Sydeza.SmcView
{
	/// <summary>
	/// Carries a control and its arguments into a ThreadStart, which takes no parameters.
	/// </summary>
	public class SendArguments
	{
		private MainCont targetControl;
		private string[] argsToSend;

		public SendArguments(MainCont cont, string[] args)
		{
			targetControl = cont;
			argsToSend = args;
		}

		public void DoWork()
		{
			targetControl.ProcessCommandLineArgs(argsToSend, true);
		}
	}

	public class SingleInstance : System.MarshalByRefObject, ISingleInstance
	{
		public static void SetControl(MainCont mainCont)
		{
			mainControl = mainCont;
		}

		public string ProcessArguments(string[] myargs)
		{
			// When no control has been set, the arguments are dropped, but the greeting is still
			// returned.
			if (mainControl != null)
			{
				var cont = new SendArguments(mainControl, myargs);
				// ProcessCommandLineArgs runs on this new thread, not on the remoting thread or
				// the UI thread.
				var mythread = new Thread(new ThreadStart(cont.DoWork));
				mythread.Start();
			}
			return string.Format(CultureInfo.InvariantCulture, "Hello from {0}", "1");
		}

		/// <summary>
		/// Static, so every SingleInstance object that remoting creates shares the control set by
		/// Program.
		/// </summary>
		private static MainCont mainControl;
	}
}
