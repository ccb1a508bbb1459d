using System;
using System.Diagnostics;

namespace Hippo
{
    public class EventLogHelper
    {

        private string _ErrorMessage;

        public EventLogHelper()
        {
        }

        /// <summary>
        /// Writes the message to the event log under the given source, creating the source for
        /// logName first when it does not exist yet.
        /// </summary>
        public void RegisterEventLog(string source, string logName, string message, EventLogEntryType entryType)
        {
            try
            {
                if (!EventLog.SourceExists(source))
                    EventLog.CreateEventSource(source, logName);

                EventLog.WriteEntry(source, message, entryType);
            }
            catch (System.Exception ex)
            {
                // Like FileSystemLogHelper, failures are not thrown; the message stays in
                // ErrorMessage until the next failing write.
                _ErrorMessage = ex.Message;
            }
        }

        public string ErrorMessage
        {
            get
            {
                return _ErrorMessage;
            }
        }
    }
}
