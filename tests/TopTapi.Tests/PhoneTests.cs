/*
 * Drives the phone and ACD agent calls of an Exchange's Tapi object. Each setter is checked three
 * ways: by its return code, by the matching getter, and by the typed events that Of<T>() picks
 * from what the exchange collected. The tests fix the display layout, the values that are refused,
 * how one feature call becomes a press and a release, and which agent states each ACD type allows.
 */
using System.Linq;
using TorriRen.topTapiEvents;
using Xunit;

namespace TopTapi.Tests
{
    public class PhoneTests
    {
        [Fact]
        public void ThePhoneKeepsDisplayLampsRingAndHookAndReportsEachChange()
        {
            using (var x = new Exchange())
            {
                var t = x.Tapi;
                string display = null;
                // Row 1 from column 2 leaves 24 - 2 = 22 places, so the text is cut to "World, and
                // more than f". "Hello" fills row 0, padded to 24, and both rows come back as one
                // string. The last display event carries that same string.
                Assert.Equal(0, t.CTapiPhoneSetDisplay(1, 0, 0, "Hello"));
                Assert.Equal(0, t.CTapiPhoneSetDisplay(1, 1, 2, "World, and more than fits"));
                t.CgetPhoneDisplay(1, ref display);
                Assert.Equal("Hello".PadRight(24) + "  World, and more than f", display);
                Assert.Equal(display, x.Of<PhoneDisplayEventArgs>().Last().cPhoneDisplay);

                int lamp = 0;
                Assert.Equal(0, t.CTapiPhoneSetLamp(1, 5, 16));
                t.CgetPhoneLamp(1, 5, ref lamp);
                Assert.Equal(16, lamp);
                // Lamp 6 was never set and reads as 2, and only the one set call raises a lamp
                // event.
                t.CgetPhoneLamp(1, 6, ref lamp);
                Assert.Equal(2, lamp);
                var l = x.Of<PhoneLampEventArgs>().Single();
                Assert.Equal(new[] { 1, 5, 16 }, new[] { l.cDeviceId, l.cLampId, l.cLampMode });

                Assert.Equal(0, t.CTapiPhoneSetVolume(1, 4, 40000));
                Assert.Equal(0, t.CTapiPhoneSetRing(1, 3, 65000));
                Assert.Equal(3, x.Of<PhoneRingEventArgs>().Single().cRingMode);
                t.CTapiLineDial(0, "202", 0, 0);
                Assert.Equal(3, x.Of<RingingEventArgs>().Single().cRingMode);

                Assert.Equal(0, t.CTapiPhoneSetHookSwitch(1, 2, 4));
                var h = x.Of<PhoneHookEventArgs>().Single();
                Assert.Equal(new[] { 2, 4 }, new[] { h.cHookSwitch, h.cHookMode });
            }
        }

        [Fact]
        public void PhoneValuesOutOfRangeAreRefused()
        {
            using (var x = new Exchange())
            {
                var t = x.Tapi;
                // Refused are row 2, column 24, lamp modes 0 and 6, volume 100 and hook mode 3,
                // and device 3 is unknown. None of these calls raises a phone event, as every
                // collected event is a plain TapiMessageEventArgs.
                Assert.Equal(Exchange.LINEERR_INVALPARAM, t.CTapiPhoneSetDisplay(0, 2, 0, "x"));
                Assert.Equal(Exchange.LINEERR_INVALPARAM, t.CTapiPhoneSetDisplay(0, 0, 24, "x"));
                Assert.Equal(Exchange.LINEERR_INVALPARAM, t.CTapiPhoneSetLamp(0, 1, 0));
                Assert.Equal(Exchange.LINEERR_INVALPARAM, t.CTapiPhoneSetLamp(0, 1, 6));
                Assert.Equal(Exchange.LINEERR_INVALPARAM, t.CTapiPhoneSetVolume(0, 3, 100));
                Assert.Equal(Exchange.LINEERR_INVALPARAM, t.CTapiPhoneSetHookSwitch(0, 1, 3));
                Assert.Equal(Exchange.LINEERR_BADDEVICEID, t.CTapiPhoneSetRing(3, 1, 1));
                Assert.All(x.Events, e => Assert.IsType<TapiMessageEventArgs>(e));
            }
        }

        [Fact]
        public void FeatureKeysAndButtonsArePressed()
        {
            using (var x = new Exchange())
            {
                // The button id comes from the third argument here and from the second in the next
                // call. Each press gives two events, state 2 then state 1, both with mode 4.
                Assert.Equal(0, x.Tapi.CTapiDevSpecificFeature(0, 0, 23));
                Assert.Equal(0, x.Tapi.CTapiDevSpecificFeature(0, -2147483487, 0));
                var presses = x.Of<PhoneButtonEventArgs>().Select(e => new[] { e.cButtonId, e.cButtonMode, e.cButtonState });
                Assert.Equal(new[] { new[] { 23, 4, 2 }, new[] { 23, 4, 1 }, new[] { -2147483487, 4, 2 }, new[] { -2147483487, 4, 1 } }, presses);
                Assert.Equal(4, x.Tapi.CgetPhoneButtonInfo(0, 23));
                Assert.Equal(Exchange.LINEERR_INVALPARAM, x.Tapi.CgetPhoneButtonInfo(0, 40));
            }
        }

        [Fact]
        public void TheAcdAgentChangesAmongTheStatesItsTypeSupports()
        {
            using (var x = new Exchange())
            {
                var t = x.Tapi;
                // ACD type 3 starts the agent in state 1 with the state mask 0x8F, which is
                // 128+8+4+2+1.
                Assert.Equal(0, t.CACDAgentInit(0, 0, 3, 101, 0, ""));
                Assert.Equal(1, t.CACDgetAgentState(0));
                Assert.Equal(0x8F, t.CACDgetAgentStates(0, 0));
                Assert.Equal("LINEAGENTSTATE_NOTREADY, LINEAGENTSTATE_READY, LINEAGENTSTATE_WORKINGAFTERCALL", t.CACDgetNextAgentStatesString(0, 0));
                Assert.Equal("LINEAGENTFEATURE_SETAGENTSTATE", t.CACDgetAgentFeaturesString(0, 0));
                Assert.Equal("LINEAGENTSTATUS_STATE, LINEAGENTSTATUS_NEXTSTATE", t.CACDgetStatusMessagesString(0, 0));

                Assert.Equal(0, t.CACDsetAgentState(0, 0, 4, 128));
                Assert.Equal(4, t.CACDgetAgentState(0));
                var e = x.Of<ACDAgentStateEventArgs>().Single();
                Assert.Equal(new object[] { 6, 4, "LINEAGENTSTATE_READY" }, new object[] { e.cStatus, e.cState, e.cStrState });
                // State 64 is outside the 0x8F mask and is refused. State 0 with next state 1
                // fails with the same code.
                Assert.Equal(unchecked((int)0x8000005A), t.CACDsetAgentState(0, 0, 64, 0));
                Assert.Equal(unchecked((int)0x8000005A), t.CACDsetAgentState(0, 0, 0, 1));
            }
        }

        [Fact]
        public void AgentCallsFailBeforeInitAndForAnUnknownAcdType()
        {
            using (var x = new Exchange())
            {
                // Every agent call fails with this code before init. Type 5 is refused, while type
                // 2 is accepted with the narrower mask 7.
                int unavailable = unchecked((int)0x80000049);
                Assert.Equal(unavailable, x.Tapi.CACDgetAgentState(1));
                Assert.Equal(unavailable, x.Tapi.CACDsetAgentState(1, 0, 4, 0));
                Assert.Equal(unavailable, x.Tapi.CACDgetAgentStates(1, 0));
                Assert.Equal(Exchange.LINEERR_INVALPARAM, x.Tapi.CACDAgentInit(1, 0, 5, 101, 0, ""));
                Assert.Equal(0, x.Tapi.CACDAgentInit(1, 0, 2, 101, 0, ""));
                Assert.Equal(7, x.Tapi.CACDgetAgentStates(1, 0));
            }
        }
    }
}
