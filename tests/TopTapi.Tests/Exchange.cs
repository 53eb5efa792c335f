/*
 * Sets the line list through the process-wide TOPTAPI_LINES variable, starts a TopTapi with Init
 * and optionally opens every line, with all raised events collected in one list. Tests then filter
 * that list by event type and device. The list is cleared after set-up, so a test sees only what
 * its own calls raise, and Dispose clears the variable for the next Exchange.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorriRen;
using TorriRen.topTapiEvents;

namespace TopTapi.Tests
{
    /// <summary>
    /// A TopTapi started keyless on the stand-in exchange, with every event it raises recorded.
    /// </summary>
    sealed class Exchange : IDisposable
    {
        /// <summary>
        /// Return codes shared by the tests so that assertions can name them.
        /// </summary>
        public const int LINEERR_BADDEVICEID = unchecked((int)0x80000002);
        public const int LINEERR_INVALCALLHANDLE = unchecked((int)0x80000018);
        public const int LINEERR_INVALCALLSTATE = unchecked((int)0x8000001C);
        public const int LINEERR_INVALLINEHANDLE = unchecked((int)0x8000002B);
        public const int LINEERR_INVALPARAM = unchecked((int)0x80000032);

        /// <summary>
        /// Public so that tests can call the TopTapi API directly; it is disposed with this object.
        /// </summary>
        public readonly TorriRen.TopTapi Tapi = new TorriRen.TopTapi();
        public readonly List<EventArgs> Events = new List<EventArgs>();

        /// <summary>
        /// lines = null leaves the variable unset, which gives the three lines the tests use; open:
        /// false leaves every line closed for tests of opening.
        /// </summary>
        public Exchange(string lines = null, bool open = true)
        {
            Environment.SetEnvironmentVariable("TOPTAPI_LINES", lines);
            // Handlers are attached before Init so that nothing raised during start-up is missed,
            // though the list is cleared at the end of set-up.
            Record(Tapi);
            Tapi.iswindowApp = false;
            // Any nonzero code from Init stops set-up with an exception.
            if (Tapi.Init() != 0)
                throw new InvalidOperationException("keyless Init failed");
            // open is part of the loop condition, so open: false skips the loop.
            for (int i = 0; open && i < Tapi.lineCount; i++)
                Tapi.CTapiLineOpen(i, 4, 6, 0);
            Events.Clear();
        }

        /// <summary>
        /// Public so that any TopTapi can be wired to this list; each handler stores only the event
        /// args and drops the sender.
        /// </summary>
        public void Record(TorriRen.TopTapi tapi)
        {
            tapi.CallState += (s, e) => Events.Add(e);
            tapi.CallerId += (s, e) => Events.Add(e);
            tapi.CalledId += (s, e) => Events.Add(e);
            tapi.ConnectedId += (s, e) => Events.Add(e);
            tapi.RedirectingId += (s, e) => Events.Add(e);
            tapi.RedirectionId += (s, e) => Events.Add(e);
            tapi.CallOrigin += (s, e) => Events.Add(e);
            tapi.CallReason += (s, e) => Events.Add(e);
            tapi.Ringing += (s, e) => Events.Add(e);
            tapi.ChargeInfo += (s, e) => Events.Add(e);
            tapi.CallData += (s, e) => Events.Add(e);
            tapi.TapiMessage += (s, e) => Events.Add(e);
            tapi.NumLinesOpen += (s, e) => Events.Add(e);
            tapi.LineOpen += (s, e) => Events.Add(e);
            tapi.LineDevState += (s, e) => Events.Add(e);
            tapi.DigitMonitoring += (s, e) => Events.Add(e);
            tapi.DigitGathering += (s, e) => Events.Add(e);
            tapi.LineForward += (s, e) => Events.Add(e);
            tapi.Conference += (s, e) => Events.Add(e);
            tapi.MessageWait += (s, e) => Events.Add(e);
            tapi.PhoneDisplay += (s, e) => Events.Add(e);
            tapi.PhoneLamp += (s, e) => Events.Add(e);
            tapi.PhoneRing += (s, e) => Events.Add(e);
            tapi.PhoneHook += (s, e) => Events.Add(e);
            tapi.PhoneButton += (s, e) => Events.Add(e);
            tapi.ACDAgentState += (s, e) => Events.Add(e);
        }

        public IEnumerable<T> Of<T>() where T : EventArgs
        {
            return Events.OfType<T>();
        }

        /// <summary>The call states line dev went through, in order.</summary>
        public string[] States(int dev)
        {
            // Only the call-state events of one device count, with the prefix removed, so
            // LINECALLSTATE_RINGBACK becomes RINGBACK.
            return Of<CallStateEventArgs>().Where(e => e.cDeviceId == dev)
                .Select(e => e.cstrCallState.Replace("LINECALLSTATE_", "")).ToArray();
        }

        /// <summary>The handle of the newest call line dev has reported.</summary>
        public int Call(int dev)
        {
            // Last throws if the device has reported no call state, so this can only be used after
            // some call activity on that line.
            return Of<CallStateEventArgs>().Last(e => e.cDeviceId == dev).cCallHandle;
        }

        public void Dispose()
        {
            Tapi.Dispose();
            // Cleared after the TopTapi is disposed so that the next Exchange starts from no
            // setting.
            Environment.SetEnvironmentVariable("TOPTAPI_LINES", null);
        }
    }
}
