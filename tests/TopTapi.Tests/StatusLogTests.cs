/*
 * Checks the status log that Logger fills and TopTapiInterface.GetStatusLog reads. Entries at or
 * above the asked level come back one per line, and each read empties the log. Logger is shared by
 * every test, so parallel runs are turned off to keep one test's entries out of another's reads.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using JalraNo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TopTapi.Tests
{
    public class StatusLogTests
    {
        private static string[] Lines(string log)
        {
            return log.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void StatusLogFiltersByLevelFormatsEntriesAndIsEmptiedOnRead()
        {
            var component = new TopTapiInterface();
            // Drains entries left by earlier tests.
            component.GetStatusLog(0);
            Logger.Log(LogLevel.INFORMATION, "line opened");
            Logger.Log(LogLevel.WARNING, "open failed", 5, "SetTapiByDeviceID_AsThread");
            Logger.Log(LogLevel.ERROR, "no line", -1, "");

            string[] lines = Lines(component.GetStatusLog((int)LogLevel.WARNING));

            Assert.Equal(2, lines.Length);
            Assert.Matches(new Regex(@"^\d{4}-\d\d-\d\d_\d\d:\d\d:\d\d - WARNING: open failed; 5; SetTapiByDeviceID_AsThread$"), lines[0]);
            // With code -1 and an empty method name, only the message follows the level.
            Assert.EndsWith(" - ERROR: no line", lines[1]);
            Assert.Equal("", component.GetStatusLog(0));
        }

        [Fact]
        public void StatusLogKeepsTheNewest25AndReadsALevelAboveFatalAsFatal()
        {
            var component = new TopTapiInterface();
            component.GetStatusLog(0);
            for (int i = 0; i < 30; i++)
                Logger.Log(i == 29 ? LogLevel.FATAL : LogLevel.ERROR, "entry " + i);

            string[] all = Lines(component.GetStatusLog(0));
            // Of 30 entries only the newest 25 remain, so the oldest kept is entry 5.
            Assert.Equal(25, all.Length);
            Assert.EndsWith("ERROR: entry 5", all[0]);

            Logger.Log(LogLevel.ERROR, "error");
            Logger.Log(LogLevel.FATAL, "fatal");
            // Level 9 lies above FATAL and is read as FATAL, so the ERROR entry is filtered out.
            Assert.Equal(new[] { "fatal" }, Lines(component.GetStatusLog(9)).Select(l => l.Substring(l.IndexOf("FATAL: ") + 7)));
        }
    }
}
