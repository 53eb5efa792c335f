using System;

namespace JalraNo
{
    /// <summary>
    /// A log entry object
    /// </summary>
    public class LogEntry
    {
        //Properties
        /// <summary>
        /// Loglevel: "INFORMATION" / "WARNING" / "ERROR" / "FATAL"
        /// </summary>
        public LogLevel oLogLevel { get; protected set; }
        /// <summary>
        /// LogMessage
        /// </summary>
        public string sMsg { get; protected set; }
        /// <summary>
        /// Optional Returncode of API Call, if error
        /// </summary>
        public int intReturnCode { get; protected set; }
        /// <summary>
        /// Name of method, which is related to error of logentry
        /// </summary>
        public string sMethodCalled { get; protected set; }
        /// <summary>
        /// Date of Logentry
        /// </summary>
        public DateTime dtEntryDate { get; protected set; }

        /// <summary>
        ///Constructor for a log entry class
        /// </summary>
        /// <param name="oLogLevelP">LogLevel</param>
        /// <param name="sMsgP">Log-Message</param>
        /// <param name="intReturnCodeP">Optional Returncode of API Call, if error</param>
        /// <param name="sMethodCalledP">Name of method, which is related to error of logentry</param>
        public LogEntry(LogLevel oLogLevelP, string sMsgP, int intReturnCodeP = -1, string sMethodCalledP = null)
        {
            oLogLevel = oLogLevelP;
            sMsg = sMsgP;
            intReturnCode = intReturnCodeP;
            sMethodCalled = sMethodCalledP;
            // Local time taken when the entry is built, not when it is read.
            dtEntryDate = DateTime.Now;
        }

        /// <summary>
        /// Prints complete Logentry
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Produces "yyyy-MM-dd_HH:mm:ss - LEVEL: message", then optional "; code" and ";
            // method", e.g. "... - WARNING: Line Opening failed; 5; SetTapiByDeviceID_AsThread".
            string lsReturn = dtEntryDate.ToString("yyyy-MM-dd_HH:mm:ss") + " - " + oLogLevel.ToString() + ": " + sMsg;
            
            // -1 is the "no return code" marker, so an API result that really is -1 is never
            // printed.
            if(intReturnCode != -1)
            {
                lsReturn += "; " + intReturnCode;
            }

            // Null and empty method names are both left out of the text.
            if(!string.IsNullOrEmpty(sMethodCalled))
            {
                lsReturn += "; " + sMethodCalled;
            }

            return lsReturn;
        }
    }
}
