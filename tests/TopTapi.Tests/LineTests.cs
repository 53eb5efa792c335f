/*
 * Covers line-level behaviour of TopTapi: start-up with and without serial and key, the debug
 * trace file, line details taken from TOPTAPI_LINES, capability masks and their texts, and
 * provider dialogs. It also covers opening and closing lines with their events, and error
 * reporting through TapiMessage. Most tests use Exchange, but the first builds a TopTapi directly
 * so that sn and key can be set before Init.
 */
using System;
using System.IO;
using System.Linq;
using TorriRen.topTapiEvents;
using Xunit;

namespace TopTapi.Tests
{
    public class LineTests
    {
        [Fact]
        public void InitRefusesEveryKeyThenStartsKeylessWithTheConfiguredLines()
        {
            // Init reads the line list, so it is set first and cleared by hand at the end, as no
            // Exchange is used here.
            Environment.SetEnvironmentVariable("TOPTAPI_LINES", "Desk=100;Lobby=200");
            using (var tapi = new TorriRen.TopTapi())
            {
                int linesOpen = -1;
                tapi.NumLinesOpen += (s, e) => linesOpen = e.cLinesOpen;
                tapi.sn = "ANY-SERIAL";
                tapi.key = "ANY-KEY";
                // A non-empty serial makes Init return 1015 with or without a key, leaving no
                // lines and raising no NumLinesOpen event. Only an empty serial starts the two
                // configured lines and reports 0 open.
                Assert.Equal(1015, tapi.Init());
                Assert.Equal(0, tapi.lineCount);
                Assert.Equal(-1, linesOpen);
                tapi.key = "";
                Assert.Equal(1015, tapi.Init());

                tapi.sn = "";
                Assert.Equal(0, tapi.Init());
                Assert.Equal(2, tapi.lineCount);
                Assert.Equal(0, linesOpen);
                Assert.Contains("stand-in", tapi.getDLLVersion());
            }
            Environment.SetEnvironmentVariable("TOPTAPI_LINES", null);
        }

        [Fact]
        public void DebugModeTracesEachCallToTheFileWhileItIsOn()
        {
            // The trace goes to a temp file. With debugMode 1 each call writes its argument line
            // and then its return line; after debugMode 0 the close is not written.
            string file = Path.GetTempFileName();
            using (var x = new Exchange(open: false))
            {
                x.Tapi.debugFile = file;
                x.Tapi.debugMode = 1;
                x.Tapi.CTapiLineOpen(1, 4, 6, 0);
                x.Tapi.debugMode = 0;
                x.Tapi.CTapiLineClose(1);
            }
            // The file is read only after the Exchange is disposed.
            string trace = File.ReadAllText(file);
            File.Delete(file);
            Assert.Contains("TapiLineOpen(1,4,6,0)\nTapiLineOpen(returns 0)", trace);
            Assert.DoesNotContain("TapiLineClose", trace);
        }

        [Fact]
        public void LineInformationComesFromTheLineSetting()
        {
            using (var x = new Exchange("Desk=100;Lobby=200"))
            {
                var t = x.Tapi;
                // Entries are name=number in device order, so device 1 is Lobby, with the single
                // address 200.
                Assert.Equal("Lobby", t.getDevName(1));
                Assert.Equal(1, t.CgetDeviceIdFromNAme("Lobby"));
                Assert.Equal(1, t.CgetNumAddresses(1));
                Assert.Equal("200", t.CgetAddress(1, 0));
                // Switch info counts both the lines and the open lines, each line has its own
                // permanent id, and the version is 0x00020002.
                Assert.Contains("2 lines, 2 open", t.CgetSwitchInfo(0));
                Assert.NotEqual(t.CgetPermanentLineId(0), t.CgetPermanentLineId(1));
                Assert.Equal(0x00020002, t.CgetTapiVersion(0));
                Assert.NotEqual("", t.CgetProviderInfo(0));
            }
        }

        [Fact]
        public void EachCapabilityTextNamesTheBitsOfItsMask()
        {
            using (var x = new Exchange())
            {
                var t = x.Tapi;
                // Each pair puts a mask beside its text; CgetAdvancedFeatures types 2, 6, 5 and 12
                // give the masks for the address caps, line features, address features and forward
                // modes texts.
                var pairs = new[]
                {
                    Tuple.Create(t.CgetCallStates(0), t.CgetCallStatesString(0)),
                    Tuple.Create(t.CgetCallFeatures(0), t.CgetCallFeaturesString(0)),
                    Tuple.Create(t.CgetCallFeatures2(0), t.CgetCallFeatures2String(0)),
                    Tuple.Create(t.CgetCallInfoStates(0), t.CgetCallInfoStatesString(0)),
                    Tuple.Create(t.CgetDisconnectModes(0), t.CgetDisconnectModesString(0)),
                    Tuple.Create(t.CgetMediaModes(0), t.CgetMediaModesString(0)),
                    Tuple.Create(t.CgetAddressModes(0), t.CgetAddressModesString(0)),
                    Tuple.Create(t.CgetBusyModes(0), t.CgetBusyModesString(0)),
                    Tuple.Create(t.CgetBearerModes(0), t.CgetBearerModesString(0)),
                    Tuple.Create(t.CgetParkModes(0), t.CgetParkModesString(0)),
                    Tuple.Create(t.CgetDialToneModes(0), t.CgetDialToneModesString(0)),
                    Tuple.Create(t.CgetCallCompletionModes(0), t.CgetCallCompletionModesString(0)),
                    Tuple.Create(t.CgetAdvancedFeatures(0, 0, 2, 0), t.CgetAddressCapsString(0, 0)),
                    Tuple.Create(t.CgetAdvancedFeatures(0, 0, 6, 0), t.CgetLineFeaturesString(0)),
                    Tuple.Create(t.CgetAdvancedFeatures(0, 0, 5, 0), t.CgetAddressFeaturesString(0, 0)),
                    Tuple.Create(t.CgetAdvancedFeatures(0, 0, 12, 0), t.CgetForwardModesString(0)),
                    Tuple.Create(t.CgetPhoneFeatures(0), t.CgetPhoneFeaturesString(0)),
                    Tuple.Create(t.CgetPhoneStates(0), t.CgetPhoneStatesString(0)),
                };
                foreach (var p in pairs)
                {
                    // The bits set in the mask must match the number of comma-separated names,
                    // each shaped like PREFIX_NAME; a one-bit mask such as media modes gives a
                    // single name.
                    int bits = Enumerable.Range(0, 32).Count(b => (p.Item1 & (1 << b)) != 0);
                    string[] names = p.Item2.Split(new[] { ", " }, StringSplitOptions.RemoveEmptyEntries);
                    Assert.Equal(bits, names.Length);
                    Assert.All(names, n => Assert.Matches("^[A-Z0-9]+_[A-Z0-9]+$", n));
                }
                Assert.Contains("LINECALLSTATE_ONHOLDPENDTRANSFER", t.CgetCallStatesString(0));
                Assert.Equal("LINEMEDIAMODE_INTERACTIVEVOICE", t.CgetMediaModesString(0));
                // Advanced feature type 3 returns the plain value 255, and type 7 is rejected as
                // an invalid parameter.
                Assert.Equal(255, t.CgetAdvancedFeatures(0, 0, 3, 0));
                Assert.Equal(Exchange.LINEERR_INVALPARAM, t.CgetAdvancedFeatures(0, 0, 7, 0));
            }
        }

        [Fact]
        public void ProviderDialogsCheckTheDevice()
        {
            using (var x = new Exchange())
            {
                // The dialogs accept devices 0 to 2 and return LINEERR_BADDEVICEID for 3, one past
                // the last line.
                Assert.Equal(0, x.Tapi.CTapiLineConfigDialog(2));
                Assert.Equal(0, x.Tapi.CTapiLineTranslateDialog(0));
                Assert.Equal(Exchange.LINEERR_BADDEVICEID, x.Tapi.CTapiLineTranslateDialog(3));
            }
        }

        [Fact]
        public void LinesOpenAndCloseWithTheirEventsUntilShutdown()
        {
            using (var x = new Exchange(open: false))
            {
                var t = x.Tapi;
                Assert.Equal(0, t.CTapiLineOpen(1, 4, 6, 0));
                Assert.True(t.CisLineOpen(1));
                Assert.False(t.CisLineOpen(0));
                Assert.Equal(1, x.Of<LineOpenEventArgs>().Single().cDeviceId);
                Assert.Equal("LINEDEVSTATE_OPEN", x.Of<LineDevStateEventArgs>().Single().cstrDevState);
                Assert.Equal(1, x.Of<NumLinesOpenEventArgs>().Last().cLinesOpen);

                Assert.Equal(0, t.CTapiLineClose(1));
                Assert.Equal("LINEDEVSTATE_CLOSE", x.Of<LineDevStateEventArgs>().Last().cstrDevState);
                Assert.Equal(0, x.Of<NumLinesOpenEventArgs>().Last().cLinesOpen);

                // OpenAll opens all three lines, and shutdown closes them and reports 0 open.
                t.CTapiLineOpenAll(4, 6, 0);
                Assert.Equal(3, x.Of<NumLinesOpenEventArgs>().Last().cLinesOpen);
                Assert.True(t.CisLineOpen(2));
                Assert.Equal(0, t.CTapiLineShutdown());
                Assert.False(t.CisLineOpen(2));
                Assert.Equal(0, x.Of<NumLinesOpenEventArgs>().Last().cLinesOpen);
            }
        }

        [Fact]
        public void AFailingRoutineIsReportedThroughTapiMessage()
        {
            using (var x = new Exchange(open: false))
            {
                // Each failing call raises one TapiMessage naming the routine without its C
                // prefix, together with the error number and text.
                Assert.Equal(Exchange.LINEERR_INVALLINEHANDLE, x.Tapi.CTapiLineClose(1));
                Assert.Equal(Exchange.LINEERR_BADDEVICEID, x.Tapi.CTapiLineOpen(7, 4, 6, 0));
                // Media mode 0x10 is refused with the code whose text is LINEERR_INVALMEDIAMODE.
                Assert.Equal(unchecked((int)0x8000002F), x.Tapi.CTapiLineOpen(0, 0x10, 6, 0));
                // An address index past the line's single address returns an empty string rather
                // than a code, but it is still reported.
                Assert.Equal("", x.Tapi.CgetAddress(0, 1));
                var m = x.Of<TapiMessageEventArgs>().ToArray();
                Assert.Equal(new[] { "TapiLineClose", "TapiLineOpen", "TapiLineOpen", "getAddress" }, m.Select(e => e.cFromProc));
                Assert.Equal("LINEERR_INVALLINEHANDLE", m[0].cErrorText);
                Assert.Equal(Exchange.LINEERR_BADDEVICEID, m[1].cErrorNumber);
                Assert.Equal("LINEERR_INVALMEDIAMODE", m[2].cErrorText);
                Assert.Equal("LINEERR_INVALADDRESSID", m[3].cErrorText);
            }
        }
    }
}
