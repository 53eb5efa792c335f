/*
 * Tests the TopTapiInterface component, which keeps its TopTapi and device id in the static fields
 * gobjTapi and gintDeviceID. The tests read that shared object directly. Each test calls ShutDown
 * in finally so that the static state is empty for the next test. The checks cover starting by own
 * number or by device id, the status log, line selection and reset, and the host events for
 * incoming, connected and ended calls.
 */
using System;
using System.Collections.Generic;
using JalraNo;
using Xunit;

namespace TopTapi.Tests
{
    public class JalraNoTests
    {
        [Fact]
        public void InitByOwnNumberFallsBackToKeylessAndOpensThatLine()
        {
            var component = new TopTapiInterface();
            // This read empties the log, so the next read sees only Init's entries; the final
            // check likewise sees only what SetTapiByPhone wrote.
            component.GetStatusLog(0);
            try
            {
                // Init by number 202: the keyed start fails with 1015, the component falls back to
                // a keyless start, and it opens device 1, the line with that number.
                Assert.True(component.Init("202"));
                Assert.Equal(1, TopTapiInterface.gintDeviceID);
                Assert.True(TopTapiInterface.gobjTapi.CisLineOpen(1));
                string log = component.GetStatusLog(0);
                Assert.Contains("INFORMATION: Init with keys failed; 1015; InitTapiConnection", log);
                Assert.Contains("INFORMATION: Line Opening succeeded; 0; SetTapiByDeviceID_AsThread", log);

                // An unknown number gives false and device id -1, and no line is opened.
                Assert.False(component.SetTapiByPhone("999"));
                Assert.Equal(-1, component.GetDeviceID("999"));
                Assert.DoesNotContain("Line Opening", component.GetStatusLog(0));
            }
            finally
            {
                component.ShutDown();
            }
        }

        [Fact]
        public void InitByDeviceIdListsTheLinesAndReopensAfterReset()
        {
            // Set before the component is built so that Init sees two lines; it is cleared again
            // in finally.
            Environment.SetEnvironmentVariable("TOPTAPI_LINES", "Desk=100;Lobby=200");
            var component = new TopTapiInterface();
            try
            {
                Assert.True(component.InitViaDeviceID("", 1));
                Assert.Equal(2, component.GetLinesCount());
                // Line names read as 'name: number', and number 100 maps to device 0.
                Assert.Equal("Lobby: 200", component.GetLineName(1));
                Assert.Equal(0, component.GetDeviceID("100"));

                // Selecting device 0 opens only that line, and ResetLine closes it again.
                Assert.True(component.SetTapiByDeviceID(0));
                Assert.True(TopTapiInterface.gobjTapi.CisLineOpen(0));
                Assert.False(TopTapiInterface.gobjTapi.CisLineOpen(1));
                Assert.True(component.ResetLine());
                Assert.False(TopTapiInterface.gobjTapi.CisLineOpen(0));

                // ShutDown clears gobjTapi and the line count, Init works afterwards, and the
                // ShutDown in finally runs again on the restarted component.
                component.ShutDown();
                Assert.Null(TopTapiInterface.gobjTapi);
                Assert.Equal(0, component.GetLinesCount());
                Assert.True(component.Init("200"));
            }
            finally
            {
                component.ShutDown();
                Environment.SetEnvironmentVariable("TOPTAPI_LINES", null);
            }
        }
    

        [Fact]
        public void AHostHearsOfIncomingConnectedAndEndedCalls()
        {
            var component = new TopTapiInterface();
            var heard = new List<string>();
            component.OnCallIncoming += n => heard.Add("incoming " + n);
            component.OnCallConnected += n => heard.Add("connected " + n);
            component.OnCallDisconnected += n => heard.Add("disconnected " + n);
            try
            {
                Assert.True(component.Init("202"));
                var exchange = TopTapiInterface.gobjTapi;
                exchange.CTapiLineOpen(0, 4, 6, 0);
                exchange.CTapiLineDial(0, "202", 0, 0);
                Assert.Equal(new[] { "incoming 201" }, heard);

                component.Answer();
                Assert.Contains("connected 201", heard);
                heard.Clear();
                component.HangUp();
                // Hanging up reports two disconnects with an empty number, and dialling an outside
                // number reports connected at once.
                Assert.Equal(new[] { "disconnected ", "disconnected " }, heard);

                heard.Clear();
                component.Dial("0301234");
                Assert.Equal(new[] { "connected 0301234" }, heard);
            }
            finally
            {
                component.ShutDown();
            }
        }
    }
}
