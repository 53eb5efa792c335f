using System.Collections.Generic;
using System.Text;

namespace JalraNo
{
    /// <summary>
    /// Static Logger class, what privides methods for saving and 
    /// reading logentries
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// The queue with all log entries that have not yet been printed
        /// </summary>
        private static Queue<LogEntry> logs = new Queue<LogEntry>();

        /// <summary>
        /// Lock object for thread safety
        /// </summary>
        private static object oLockObj = new object();

        /// <summary>
        /// Logs messages to logqueue
        /// </summary>
        /// <param name="oLogLevelP">Loglevel</param>
        /// <param name="sMsgP">Logmessage</param>
        /// <param name="intReturnCodeP">Returncodes from API Calls, when error</param>
        /// <param name="sMethodCalledP">Method that has generated the error</param>
        public static void Log(LogLevel oLogLevelP, string sMsgP, int intReturnCodeP = -1, string sMethodCalledP = null)
        {
            Log(new LogEntry(oLogLevelP, sMsgP, intReturnCodeP, sMethodCalledP));
        }

        /// <summary>
        /// Logs messages to logqueue and creates a fifo queue with a max size of 25 elements
        /// </summary>
        /// <param name="oLogEntryP">Logentriy</param>
        public static void Log(LogEntry oLogEntryP)
        {
            // The same lock as GetLogs, so an entry is never added while the queue is being read
            // and replaced.
            lock(oLockObj)
            {
                logs.Enqueue(oLogEntryP);

                while (logs.Count > 25) logs.Dequeue();
            }
        }

        /// <summary>
        /// Returns a string with all Logentries printed, if the LogLevel is larger or equal 
        /// to the minimum Loglevel
        /// </summary>
        /// <param name="oMinLevelP">Minimum Loglevel of all Logmessages that have to be returned</param>
        /// <returns></returns>
        public static string GetLogs(LogLevel oMinLevelP)
        {
            StringBuilder lsbStringBuilder = new StringBuilder();

            lock (oLockObj)
            {
                //Build string of logs with correct priority
                foreach (LogEntry loEntry in logs)
                {
                    // This relies on the declaration order of LogLevel: INFORMATION < WARNING <
                    // ERROR < FATAL.
                    if (loEntry.oLogLevel >= oMinLevelP)
                    {
                        lsbStringBuilder.AppendLine(loEntry.ToString());
                    }
                }
                //Reset Logger
                logs = new Queue<LogEntry>();
            }        

            return lsbStringBuilder.ToString();
        }
    }
}
