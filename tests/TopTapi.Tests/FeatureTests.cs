using System.Linq;
using TorriRen.topTapiEvents;
using Xunit;

namespace TopTapi.Tests
{
    public class FeatureTests
    {
        /// <summary>201 calls 202, and 202 answers.</summary>
        static Exchange Connected()
        {
            var x = new Exchange();
            x.Tapi.CTapiLineDial(0, "202", 0, 0);
            x.Tapi.CTapiLineAnswer(1, 0);
            x.Events.Clear();
            return x;
        }

        [Fact]
        public void HoldUnholdAndSwapHold()
        {
            using (var x = Connected())
            {
                // Holding a call that is already on hold fails with the state error, and Unhold
                // takes it back to CONNECTED.
                Assert.Equal(0, x.Tapi.CTapiLineHold(0, 0));
                Assert.Equal(Exchange.LINEERR_INVALCALLSTATE, x.Tapi.CTapiLineHold(0, 0));
                Assert.Equal(0, x.Tapi.CTapiLineUnhold(0, 0));
                Assert.Equal(new[] { "ONHOLD", "CONNECTED" }, x.States(0));

                x.Tapi.CTapiLineHold(0, 0);
                x.Tapi.CTapiLineDial(0, "0301234", 0, 0);
                x.Events.Clear();
                Assert.Equal(0, x.Tapi.CTapiLineSwapHold(0, 0, 0));
                Assert.Equal(new[] { "ONHOLD", "CONNECTED" }, x.States(0));
                Assert.Equal("202", x.Tapi.CgetCallRelevantInfos(0, x.Call(0), 3));
            }
        }

        [Fact]
        public void AParkedPartyWaitsAtItsPositionUntilUnparked()
        {
            using (var x = Connected())
            {
                Assert.Equal(0, x.Tapi.CTapiLinePark(1, 0, "7"));
                Assert.Equal(new[] { "DISCONNECTED", "IDLE" }, x.States(1));
                Assert.Equal(unchecked((int)0x80000033), x.Tapi.CTapiLineUnPark(2, "8"));
                Assert.Equal(0, x.Tapi.CTapiLineUnPark(2, "7"));
                Assert.Equal(new[] { "CONNECTED" }, x.States(2));
                Assert.Equal(0x20, x.Of<CallReasonEventArgs>().Single().cCallReason);
                Assert.Equal(new[] { "201", "203" }, x.Of<ConnectedIdEventArgs>().OrderByDescending(e => e.cDeviceId).Select(e => e.cConnectedIdNumber));
                // After unparking, position 7 is empty, so a second unpark fails the same way as
                // position 8 did.
                Assert.Equal(unchecked((int)0x80000033), x.Tapi.CTapiLineUnPark(1, "7"));
            }
        }

        [Fact]
        public void PickupTakesACallOfferingOnAnotherLine()
        {
            using (var x = new Exchange())
            {
                Assert.Equal(unchecked((int)0x80000048), x.Tapi.CTapiLinePickup(2, 0, "", ""));
                x.Tapi.CTapiLineDial(0, "202", 0, 0);
                Assert.Equal(0, x.Tapi.CTapiLinePickup(2, 0, "", ""));
                Assert.Equal(new[] { "OFFERING", "DISCONNECTED", "IDLE" }, x.States(1));
                Assert.Equal(new[] { "CONNECTED" }, x.States(2));
                Assert.Equal("201", x.Of<CallerIdEventArgs>().Last().cCallerIdNumber);
                Assert.Equal("CONNECTED", x.States(0).Last());
                Assert.Equal("203", x.Tapi.CgetCallRelevantInfos(0, 0, 3));
            }
        }

        [Fact]
        public void RedirectSendsAnOfferingCallOnWithTheRedirectionIds()
        {
            using (var x = new Exchange())
            {
                x.Tapi.CTapiLineDial(0, "202", 0, 0);
                Assert.Equal(0, x.Tapi.CTapiLineRedirect(1, "203", 0));
                Assert.Equal(new[] { "OFFERING" }, x.States(2));
                Assert.Equal("202", x.Of<RedirectingIdEventArgs>().Single().cRedirectingIdNumber);
                Assert.Equal("203", x.Of<RedirectionIdEventArgs>().Single().cRedirectionIdNumber);
                Assert.Equal(0x40, x.Of<CallReasonEventArgs>().Last().cCallReason);
                Assert.Equal("201", x.Tapi.CgetCallRelevantInfos(2, 0, 2));
                Assert.Equal(Exchange.LINEERR_INVALCALLSTATE, x.Tapi.CTapiLineRedirect(0, "203", 0));
            }
        }

        [Fact]
        public void BlindTransferHandsThePartyOn()
        {
            using (var x = Connected())
            {
                Assert.Equal(0, x.Tapi.CTapiLineBlindTransfer(1, "203", 0));
                Assert.Equal(new[] { "DISCONNECTED", "IDLE" }, x.States(1));
                Assert.Equal(new[] { "OFFERING" }, x.States(2));
                Assert.Equal(0x100, x.Of<CallReasonEventArgs>().Single().cCallReason);
                Assert.Equal("RINGBACK", x.States(0).Last());
                x.Tapi.CTapiLineAnswer(2, 0);
                Assert.Equal("203", x.Tapi.CgetCallRelevantInfos(0, 0, 3));
            }
        }

        [Fact]
        public void SetupTransferConsultsAndCompleteTransferJoinsTheOtherParties()
        {
            using (var x = Connected())
            {
                Assert.Equal(0, x.Tapi.CTapiLineSetupTransfer(1, 0));
                Assert.Equal(new[] { "ONHOLDPENDTRANSFER", "DIALTONE" }, x.States(1));
                Assert.Equal(0, x.Tapi.CTapiLineDial(1, "0301234", 0, 0));
                Assert.Equal(unchecked((int)0x8000003F), x.Tapi.CTapiLineCompleteTransfer(1, 3, 0));
                Assert.Equal(0, x.Tapi.CTapiLineCompleteTransfer(1, 1, 0));
                Assert.Equal("LINECALLSTATE_IDLE", x.Tapi.CgetCallRelevantInfos(1, 0, 1));
                Assert.Equal("0301234", x.Of<ConnectedIdEventArgs>().Last(e => e.cDeviceId == 0).cConnectedIdNumber);

                x.Tapi.CTapiLineDrop(0, 0);
                x.Tapi.CTapiLineDial(0, "202", 0, 0);
                x.Tapi.CTapiLineAnswer(1, 0);
                Assert.Equal(0, x.Tapi.CTapiLineSetupTransfer(1, "203", 0));
                x.Tapi.CTapiLineAnswer(2, 0);
                x.Events.Clear();
                Assert.Equal(0, x.Tapi.CTapiLineCompleteTransfer(1, 2, 0));
                Assert.Equal(new[] { "CONFERENCED", "CONFERENCED", "CONNECTED" }, x.States(1));
                Assert.Equal(2, x.Of<ConferenceEventArgs>().Single().cNumCalls);
            }
        }

        [Fact]
        public void AConferenceGrowsAndShrinksWithItsCallsListed()
        {
            using (var x = Connected())
            {
                // With no conference yet, CgetConfCalls returns an error code instead of a member
                // handle.
                Assert.Equal(unchecked((int)0x80000041), x.Tapi.CgetConfCalls(1, 0));
                // The outside number is consulted and merged with handle 0, giving a conference of
                // two whose member handles are read by index: the call from 201 first, the outside
                // call second.
                Assert.Equal(0, x.Tapi.CTapiLineSetupConference(1, "0301234", 0));
                Assert.Equal(0, x.Tapi.CTapiLineAddToConference(1, 0, 0));
                var conference = x.Of<ConferenceEventArgs>().Last();
                Assert.Equal(2, conference.cNumCalls);
                int first = x.Tapi.CgetConfCalls(1, 0), second = x.Tapi.CgetConfCalls(1, 1);
                Assert.Equal("201", x.Tapi.CgetCallRelevantInfos(1, first, 2));
                Assert.Equal("0301234", x.Tapi.CgetCallRelevantInfos(1, second, 3));

                // A third party is prepared and added by passing the conference call's own handle,
                // which raises the count to 3.
                Assert.Equal(0, x.Tapi.CTapiLinePrepareAddToConference(1, "203", 0));
                x.Tapi.CTapiLineAnswer(2, 0);
                Assert.Equal(0, x.Tapi.CTapiLineAddToConference(1, conference.cCallHandle, 0));
                Assert.Equal(3, x.Of<ConferenceEventArgs>().Last().cNumCalls);

                Assert.Equal(0, x.Tapi.CTapiLineRemoveFromConference(1, second));
                Assert.Equal(2, x.Of<ConferenceEventArgs>().Last().cNumCalls);
                Assert.Equal(Exchange.LINEERR_INVALCALLSTATE, x.Tapi.CTapiLineRemoveFromConference(1, second));
                x.Tapi.CTapiLineDrop(1, conference.cCallHandle);
                Assert.Equal("IDLE", x.States(0).Last());
                Assert.Equal("IDLE", x.States(2).Last());
            }
        }

        [Fact]
        public void DigitsReachTheFarEndsMonitoringAndGathering()
        {
            using (var x = Connected())
            {
                Assert.Equal(0, x.Tapi.CTapiLineMonitorDigits(1, 2, 0));
                Assert.Equal(0, x.Tapi.CTapiLineGatherDigits(1, 4, "#", 5000, 5000, 0));
                Assert.Equal(0, x.Tapi.CTapiLineGenerateDigits(0, "12#9", 0));
                Assert.Equal(new[] { "1", "2", "#", "9" }, x.Of<DigitMonitoringEventArgs>().Select(e => e.cDigit));
                var gathered = x.Of<DigitGatheringEventArgs>().Single();
                Assert.Equal(new object[] { 1, 2, "12#" }, new object[] { gathered.cDeviceId, gathered.cTermination, gathered.cDigits });

                // Mode 0 stops monitoring, so the count stays at 4. Gathering 2 digits with no
                // terminator ends after '34' with termination 1, and the 5 is left over.
                x.Tapi.CTapiLineMonitorDigits(1, 0, 0);
                x.Tapi.CTapiLineGatherDigits(1, 2, "", 5000, 5000, 0);
                x.Tapi.CTapiLineGenerateDigits(0, "345", 0);
                Assert.Equal(4, x.Of<DigitMonitoringEventArgs>().Count());
                gathered = x.Of<DigitGatheringEventArgs>().Last();
                Assert.Equal(new object[] { 1, "34" }, new object[] { gathered.cTermination, gathered.cDigits });

                // The digit x and monitoring mode 8 are each refused with their own code.
                Assert.Equal(unchecked((int)0x80000028), x.Tapi.CTapiLineGenerateDigits(0, "12x", 0));
                Assert.Equal(unchecked((int)0x80000027), x.Tapi.CTapiLineMonitorDigits(1, 8, 0));
            }
        }

        [Fact]
        public void ForwardingIsStoredReportedAndAppliedToCalls()
        {
            using (var x = new Exchange())
            {
                // CgetForwardStatus fills the destination and mode through its ref arguments.
                Assert.Equal(0, x.Tapi.CTapiLineForward(1, 1, 0, "203", 3, 0x10));
                Assert.Equal(1, x.Of<LineForwardEventArgs>().Single().cDeviceId);
                string dest = "";
                int mode = 0;
                Assert.Equal(0, x.Tapi.CgetForwardStatus(1, 0, ref dest, ref mode));
                Assert.Equal("203", dest);
                Assert.Equal(0x10, mode);

                x.Tapi.CTapiLineDial(0, "202", 0, 0);
                Assert.Equal(new[] { "OFFERING" }, x.States(1));
                x.Tapi.CTapiLineDial(2, "202", 0, 0);
                Assert.Equal("BUSY", x.States(2).Last());

                x.Tapi.CTapiLineDrop(0, 0);
                x.Tapi.CTapiLineDrop(2, 0);
                // With mode 1, the next call to 202 is offered straight to 203, with its own call
                // reason and 202 as the redirecting id.
                x.Tapi.CTapiLineForward(1, 1, 0, "203", 0, 1);
                x.Events.Clear();
                x.Tapi.CTapiLineDial(0, "202", 0, 0);
                Assert.Equal(new[] { "OFFERING" }, x.States(2));
                Assert.Equal(8, x.Of<CallReasonEventArgs>().Single().cCallReason);
                Assert.Equal("202", x.Of<RedirectingIdEventArgs>().Single().cRedirectingIdNumber);

                // Second argument 0 with mode 0 leaves an empty destination and mode 0. An unknown
                // mode bit such as 0x10000 is rejected as an invalid parameter.
                Assert.Equal(0, x.Tapi.CTapiLineForward(1, 0, 0, "", 0, 0));
                x.Tapi.CgetForwardStatus(1, 0, ref dest, ref mode);
                Assert.Equal(new object[] { "", 0 }, new object[] { dest, mode });
                Assert.Equal(Exchange.LINEERR_INVALPARAM, x.Tapi.CTapiLineForward(1, 0, 0, "203", 0, 0x10000));
            }
        }

        [Fact]
        public void DoNotDisturbIsAForwardWithNoDestinationThatTurnsCallsAway()
        {
            using (var x = new Exchange())
            {
                Assert.Equal(0, x.Tapi.CTapiLineForward(1, 1, 0, "", 0, 1));
                // dest starts as 202 to show that the query overwrites it with the empty
                // destination.
                string dest = "202";
                int mode = 0;
                x.Tapi.CgetForwardStatus(1, 0, ref dest, ref mode);
                Assert.Equal(new object[] { "", 1 }, new object[] { dest, mode });
                x.Tapi.CTapiLineDial(0, "202", 0, 0);
                Assert.Equal("BUSY", x.States(0).Last());
                Assert.Empty(x.States(1));

                x.Tapi.CTapiLineDrop(0, 0);
                Assert.Equal(0, x.Tapi.CTapiLineForward(1, 1, 0, "", 0, 0));
                x.Tapi.CTapiLineDial(0, "202", 0, 0);
                Assert.Equal(new[] { "OFFERING" }, x.States(1));
            }
        }

        [Fact]
        public void TheMessageIndicatorIsReported()
        {
            using (var x = new Exchange())
            {
                // Setting the indicator raises exactly one MessageWait event, carrying device 2
                // and status 1.
                Assert.Equal(0, x.Tapi.CTapiLineSetMessageIndicator(2, 1));
                var e = x.Of<MessageWaitEventArgs>().Single();
                Assert.Equal(new[] { 2, 1 }, new[] { e.cDeviceId, e.cStatus });
            }
        }
    }
}
