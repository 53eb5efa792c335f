using System.Linq;
using TorriRen.topTapiEvents;
using Xunit;

namespace TopTapi.Tests
{
    public class CallTests
    {
        [Fact]
        public void ACallToAnotherLineRingsItAndConnectsOnAnswerUntilDropped()
        {
            using (var x = new Exchange())
            {
                // The states of both lines are already recorded when Dial returns, and every later
                // check relies on events being raised before the call method returns.
                Assert.Equal(0, x.Tapi.CTapiLineDial(0, "202", 0, 0));
                Assert.Equal(new[] { "DIALING", "PROCEEDING", "RINGBACK" }, x.States(0));
                Assert.Equal(new[] { "OFFERING" }, x.States(1));
                var offering = x.Of<CallStateEventArgs>().Single(e => e.cDeviceId == 1);
                var caller = x.Of<CallerIdEventArgs>().Single();
                Assert.Equal(new object[] { 1, offering.cCallHandle, offering.cCallId, "201", "Phone 201" },
                    new object[] { caller.cDeviceId, caller.cCallHandle, caller.cCallId, caller.cCallerIdNumber, caller.cCallerIdName });
                Assert.Equal("202", x.Of<CalledIdEventArgs>().Single().cCalledIdNumber);
                Assert.Equal(2, x.Of<CallOriginEventArgs>().Single().cCallOrigin);
                Assert.Equal(1, x.Of<CallReasonEventArgs>().Single().cCallReason);
                Assert.Equal(1, x.Of<RingingEventArgs>().Single().cDeviceId);

                // Handle 0 works as the line's current call throughout these tests; it fails with
                // LINEERR_INVALCALLHANDLE only when the line has no call. Answering raises a
                // connected-id event on each side that names the other party.
                Assert.Equal(0, x.Tapi.CTapiLineAnswer(1, 0));
                Assert.Equal(new[] { "202", "201" }, x.Of<ConnectedIdEventArgs>().OrderBy(e => e.cDeviceId).Select(e => e.cConnectedIdNumber));
                int handle = x.Call(0);
                Assert.Equal(0, x.Tapi.CTapiLineDrop(0, handle));
                // Skip(1) passes over the OFFERING state checked above; dropping from the caller
                // also takes the far side to IDLE.
                Assert.Equal(new[] { "CONNECTED", "DISCONNECTED", "IDLE" }, x.States(1).Skip(1));
                Assert.Equal("IDLE", x.States(0).Last());
                // DeallocCall succeeds only once the call is idle (on a live call it gives
                // LINEERR_INVALCALLSTATE), and afterwards the freed handle is rejected by Drop.
                Assert.Equal(0, x.Tapi.CTapiLineDeallocCall(0, handle));
                Assert.Equal(Exchange.LINEERR_INVALCALLHANDLE, x.Tapi.CTapiLineDrop(0, handle));
            }
        }

        [Fact]
        public void AnOutsideNumberAnswersAtOnceAndItsChargeComesAtTheEnd()
        {
            using (var x = new Exchange())
            {
                // 0301234 is no line's number, so the call goes from PROCEEDING straight to
                // CONNECTED with no RINGBACK and no offering anywhere.
                Assert.Equal(0, x.Tapi.ChicomDial(2, "0301234"));
                Assert.Equal(new[] { "DIALING", "PROCEEDING", "CONNECTED" }, x.States(2));
                Assert.Equal("0301234", x.Of<ConnectedIdEventArgs>().Single().cConnectedIdNumber);
                Assert.Equal(0, x.Tapi.CTapiLineDrop(2, 0));
                // The charge text is produced by the drop. Its duration is 0 or 1 second depending
                // on whether a second boundary passes between connect and drop, hence the [01] in
                // the pattern.
                Assert.Matches(@"^1 unit\(s\) for [01] s to 0301234$", x.Of<ChargeInfoEventAgrs>().Single().cChargeInfo);
                // Skip(3) passes over the three states raised by the dial.
                Assert.Equal(new[] { "DISCONNECTED", "IDLE" }, x.States(2).Skip(3));
            }
        }

        [Fact]
        public void ABusyOrClosedLineGivesTheCallerBusy()
        {
            using (var x = new Exchange())
            {
                x.Tapi.CTapiLineDial(0, "202", 0, 0);
                x.Tapi.CTapiLineDial(2, "202", 0, 0);
                Assert.Equal("BUSY", x.States(2).Last());
                x.Tapi.CTapiLineDial(1, "201", 0, 0);
                Assert.Equal("BUSY", x.States(1).Last());

                x.Tapi.CTapiLineClose(2);
                x.Events.Clear();
                x.Tapi.CTapiLineDrop(0, 0);
                x.Tapi.CTapiLineDial(0, "203", 0, 0);
                Assert.Equal("BUSY", x.States(0).Last());
                Assert.Empty(x.States(2));
            }
        }

        [Fact]
        public void CallsAreCheckedForTheirHandleAndState()
        {
            using (var x = new Exchange())
            {
                Assert.Equal(Exchange.LINEERR_INVALCALLHANDLE, x.Tapi.CTapiLineAnswer(0, 0));
                x.Tapi.CTapiLineDial(0, "202", 0, 0);
                Assert.Equal(Exchange.LINEERR_INVALCALLSTATE, x.Tapi.CTapiLineAnswer(0, 0));
                Assert.Equal(Exchange.LINEERR_INVALCALLHANDLE, x.Tapi.CTapiLineAnswer(0, x.Call(1)));
                Assert.Equal(Exchange.LINEERR_INVALCALLHANDLE, x.Tapi.CTapiLineDrop(0, 12345));
                Assert.Equal(Exchange.LINEERR_INVALCALLSTATE, x.Tapi.CTapiLineDeallocCall(0, 0));
                Assert.Equal(unchecked((int)0x80000010), x.Tapi.CTapiLineDial(2, "", 0, 0));
                x.Tapi.CTapiLineClose(2);
                Assert.Equal(Exchange.LINEERR_INVALLINEHANDLE, x.Tapi.CTapiLineDial(2, "201", 0, 0));
            }
        }

        [Fact]
        public void CallInformationPrivilegeAndCallDataAreKeptOnTheCall()
        {
            using (var x = new Exchange())
            {
                x.Tapi.CTapiLineDial(0, "202", 0, 0);
                Assert.Equal(0, x.Tapi.CTapiLineSetCallPrivilege(1, 0, 2));
                // Call data set by the caller reaches both ends, so the event appears for device 0
                // and then device 1.
                Assert.Equal(0, x.Tapi.CTapiLineSetCallData(0, "order 42", 0));
                Assert.Equal(new[] { 0, 1 }, x.Of<CallDataEventArgs>().Where(e => e.cCallData == "order 42").Select(e => e.cDeviceId));
                int id = x.Of<CallStateEventArgs>().Last(e => e.cDeviceId == 1).cCallId;

                var infos = new[] { 1, 2, 3, 6, 8, 9, 11, 12, 14, 15, 20, 22 }
                    .Select(type => x.Tapi.CgetCallRelevantInfos(1, 0, type)).ToArray();
                Assert.Equal(new[] { "LINECALLSTATE_OFFERING", "201", "", "202", "LINECALLORIGIN_INTERNAL",
                    "LINECALLREASON_DIRECT", "Phone 201", "order 42", "0", id.ToString(),
                    "LINECALLFEATURE_ANSWER, LINECALLFEATURE_DROP, LINECALLFEATURE_REDIRECT, LINECALLFEATURE_SETCALLDATA",
                    "LINECALLPRIVILEGE_MONITOR" }, infos);
                Assert.Equal(x.Of<CallStateEventArgs>().First(e => e.cDeviceId == 0).cCallId.ToString(), x.Tapi.CgetCallRelevantInfos(1, 0, 10));
                Assert.Equal(unchecked((int)0x8000001A), x.Tapi.CTapiLineSetCallPrivilege(1, 0, 3));
                // An unknown type such as 99 yields an empty string, not an error code.
                Assert.Equal("", x.Tapi.CgetCallRelevantInfos(1, 0, 99));
            }
        }
    }
}
