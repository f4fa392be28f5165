/*
 * Keeps an in-memory, process-wide log. Write and WriteLine echo formatted text to the console and
 * add a timestamped ErrorLogItem to the static Log. Exception logs a message and keeps the
 * exception in Exceptions. The instance ShowErrorMsg overloads show a modal error box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using Sydeza.SelvoVel;

namespace CommonUtils
{
	public class ErrorLogging
	{
		/// <summary>
		/// Created once when the class is first used, so it holds a fresh value for each run.
		/// </summary>
		public static Guid Uid = Guid.NewGuid();

		public static void Write(string msg, params object[] argsRest)
		{
			Console.Write(msg,argsRest);
			var txt = string.Format(msg, argsRest);
			Log.Add(new ErrorLogItem(DateTime.Now, txt));
		}
		public static void WriteLine(string msg, params object[] argsRest)
		{
			Console.WriteLine(msg, argsRest);
			var txt = string.Format(msg, argsRest);
			Log.Add(new ErrorLogItem(DateTime.Now, txt));			
		}

		public static List<ErrorLogItem> Log = new List<ErrorLogItem>();
		public static List<Exception> Exceptions = new List<Exception>();

		public DialogResult ShowErrorMsg(string ErrorMsg, Exception ex)
		{
			string msg;
			if (ex == null) {
				msg = string.Format(CultureInfo.InvariantCulture, "{0}\r\n\r\nClick OK to continue.", ErrorMsg);
				
			}
			else {
				// The exception is formatted through its ToString text, which follows the message
				// after a blank line.
				msg = string.Format(CultureInfo.InvariantCulture, "{0}\r\n\r\n{1}\r\nClick OK to continue",ErrorMsg,ex);

			}

			var result = MessageBox.Show(msg, "An error has occured", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return result;
		}

		public DialogResult ShowErrorMsg(string ErrorMsg)
		{
			return ShowErrorMsg(ErrorMsg, null);
		}

		public static void Exception(string v, Exception ex)
		{

			Log.Add(new ErrorLogItem(DateTime.Now, "Exception " + v));
			// Data.Add throws if the exception already holds a "Message" key, so logging the same
			// exception twice fails after its log entry is added.
			ex.Data.Add("Message", v);
			Exceptions.Add(ex);
		}
	}
	public class ErrorLogItem
	{
		public DateTime Time { get; set; }
		public string Text { get; set; }
		public ErrorLogItem(DateTime dateTime, string tmp)
		{
			Time = dateTime;
			Text = tmp;
		}
	}
}
