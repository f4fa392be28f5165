/*
 * On application exit, builds a batch of usage events on a new thread and posts it as JSON to the
 * SeqUrl setting. The batch holds version and user details, every setting, the logged messages,
 * and one error event for each recorded exception, each tagged with the ErrorLogging session Uid.
 * Unhandled does nothing, and a WebException during the post is logged, not raised.
 */
using Sydeza.SmcView.Properties;
using CommonUtils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;

namespace Sydeza.SmcView
{
    /// <summary>
    /// Serialises as an object with a single Events array.
    /// </summary>
    internal class RawEvents
    {
        public RawEvents()
        {
            Events = new List<RawEvent>();
        }

        public List<RawEvent> Events { get; }
    }

    /// <summary>
    /// Timestamp is taken at construction, and Level holds the enum member's name as text.
    /// </summary>
    internal class RawEvent
    {
        public RawEvent(LogEventLevel level)
        {
            Timestamp = DateTimeOffset.Now;
            Level = Convert.ToString(level);
            Properties = new Dictionary<string, object>();
        }

        public DateTimeOffset Timestamp { get; }
        public string Level { get; }
        public string MessageTemplate { get; set; }
        public Dictionary<string, object> Properties { get; set; }
        public string Exception { get; set; }
    }

    internal class UsageReporter
    {
        internal void Unhandled(Exception ex)
        {
        }

        internal void ApplicationExit()
        {
            StartWork();
        }

        private void StartWork()
        {
            // A new thread is a foreground thread by default, so the process stays alive until the
            // post finishes or fails.
            Thread workerThread = new Thread(DoWork);
            workerThread.Name = "Usage Reporter";
            workerThread.Start();
        }

        private void DoWork()
        {
            RawEvents rawEvents = new RawEvents();

            // The events are added in a fixed order: version, settings, messages, then one entry
            // per exception.
            rawEvents.Events.Add(GetVersion());
            rawEvents.Events.Add(GetSettings());
            rawEvents.Events.Add(GetMessages());
            rawEvents.Events.AddRange(GetErrors());

            string jSON = JsonConvert.SerializeObject(rawEvents);
            Debug.Write(jSON);

            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Settings.Default.SeqUrl);
            httpWebRequest.ContentType = "text/json";
            httpWebRequest.Method = "POST";
            HttpWebResponse httpWebResponse;

            // Only WebException is caught, and it covers both writing the body and reading the
            // response.
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(jSON);
                    streamWriter.Flush();
                }
                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
            }
            catch (WebException ex)
            {
                // An unreachable server or an error status ends the report; it must not end the
                // process from this thread.
                ErrorLogging.Write("Usage report failed {0}", ex.Message);
            }
        }

        private RawEvent GetVersion()
        {
            RawEvent rawEvent = new RawEvent(LogEventLevel.Information);

            VersionInfo versionInfo = new VersionInfo();

            // Each braced name matches a key added to Properties below.
            rawEvent.MessageTemplate = "SessionId: {Guid} {Version} {UserName} {MachineName}";
            rawEvent.Properties.Add("Version", versionInfo.AssemblyVersion);
            rawEvent.Properties.Add("UserName", Environment.UserName);
            rawEvent.Properties.Add("MachineName", Environment.MachineName);
            rawEvent.Properties.Add("UserDomainName", Environment.UserDomainName);
            rawEvent.Properties.Add("Guid", ErrorLogging.Uid);

            return rawEvent;
        }

        private RawEvent GetSettings()
        {
            RawEvent rawEvent = new RawEvent(LogEventLevel.Information);

            rawEvent.MessageTemplate = "SessionId: {Guid} Settings";

            // Each setting is added under its own name. A setting called "Guid" would make the Add
            // below throw, because Dictionary.Add rejects duplicate keys.
            foreach (SettingsProperty setting in Settings.Default.Properties)
            {
                rawEvent.Properties.Add(setting.Name, Settings.Default[setting.Name]);
            }

            rawEvent.Properties.Add("Guid", ErrorLogging.Uid);

            return rawEvent;
        }

        private RawEvent GetMessages()
        {
            RawEvent rawEvent = new RawEvent(LogEventLevel.Information);

            // The message count is placed directly in the template text, not passed as a property.
            rawEvent.MessageTemplate = "SessionId: {Guid} Messages: " + ErrorLogging.Log.Count;

            rawEvent.Properties.Add("Guid", ErrorLogging.Uid);

            int id = 0;

            foreach (ErrorLogItem eli in ErrorLogging.Log)
            {
                // Keys are zero-padded to three digits: 0 gives "000" and 12 gives "012". From
                // 1000 on they grow to four digits and stay unique.
                rawEvent.Properties.Add(string.Format("{0:000}", id), eli.Text);
                id++;
            }

            return rawEvent;
        }

        /// <summary>
        /// A lazy iterator, so nothing is built until AddRange enumerates it. An exception whose
        /// Data holds a "Guid" key would fail on the duplicate Add.
        /// </summary>
        private IEnumerable<RawEvent> GetErrors()
        {
            foreach (Exception e in ErrorLogging.Exceptions)
            {
                RawEvent rawEvent = new RawEvent(LogEventLevel.Error);

                rawEvent.MessageTemplate = "SessionId: {Guid} Exceptions";
                rawEvent.Exception = e.ToString();
                rawEvent.Properties.Add("Guid", ErrorLogging.Uid);

                foreach (System.Collections.DictionaryEntry entry in e.Data)
                {
                    rawEvent.Properties.Add(Convert.ToString(entry.Key), entry.Value);
                }

                yield return rawEvent;
            }
        }

        private string nl = Environment.NewLine;
    }
}
