namespace JalraNo
{
    /// <summary>
    /// All Logmessage levels
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Declaration order gives the values 0 to 3 that GetStatusLog casts from and that Logger
        /// compares by.
        /// </summary>
        INFORMATION,
        WARNING,
        ERROR,
        FATAL
    }
}
