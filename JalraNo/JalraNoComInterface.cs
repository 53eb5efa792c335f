using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using TorriRen;
using topTapiEvents = TorriRen.topTapiEvents;
using System.Threading;

namespace JalraNo
{
    /// <summary>
    /// Method Delegate - This method delegate is called, when a phone is ringing (Until answering)
    /// </summary>
    /// <param name="sMessageP">Phonemessages</param>
    public delegate void OnCallIncomingDelegate(string sMessageP);

    /// <summary>
    /// Method Delegate - This method delegate is called, when a phone is connected
    /// </summary>
    /// <param name="sMessageP">Phonemessages</param>
    public delegate void OnCallConnectedDelegate(string sMessageP);

    /// <summary>
    /// Method Delegate - This method delegate is called, when a calls is disconnected
    /// </summary>
    /// <param name="sMessageP">Phonemessages</param>
    public delegate void OnCallDisconnectedDelegate(string sMessageP);

    /// <summary>
    /// Interface to JalraNo
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IJalraNo
    {
        /// <summary>
        /// DispIds are what late-bound COM callers bind to, so the numbers must stay stable.
        /// </summary>
        [DispId(1)]
        bool Init(string sOwnPhoneNumberP);

        [DispId(2)]
        void Dial(string sPhoneNumberP);

        [DispId(3)]
        int GetLinesCount();

        [DispId(4)]
        string GetLineName(int intIndexP);

        [DispId(5)]
        void Answer();

        [DispId(6)]
        void HangUp();

        [DispId(7)]
        void ShutDown();

        [DispId(8)]
        bool InitViaDeviceID(string sOwnPhoneNumberP, int intDeviceIDP);

        [DispId(9)]
        bool InitTapiConnection();

        [DispId(10)]
        string GetStatusLog(int intMinLevelP);

        [DispId(11)]
        bool SetTapiByDeviceID(int intDeviceIDP);

        [DispId(12)]
        bool SetTapiByPhone(string sOwnPhoneNumberP);

        [DispId(13)]
        bool ResetLine();
    }

    /// <summary>
    /// Interface for Events
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IJalraNo_Events
    {
        /// <summary>
        /// These IDs must match what hosts sink; the event names on the class must equal these
        /// member names.
        /// </summary>
        [DispId(100)]
        void OnCallIncoming(string sMessageP);
        [DispId(101)]
        void OnCallConnected(string sMessageP);
        [DispId(102)]
        void OnCallDisconnected(string sMessageP);
    }

    /// <summary>
    /// Implementation of JalraNo
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("JalraNo.TapiInterface")]
    [ComSourceInterfaces(typeof(IJalraNo_Events))]
    public class TopTapiInterface : IJalraNo
    {
        private const int LINEMEDIAMODE_INTERACTIVEVOICE = 4;
        private const int LINECALLPRIVILEGE_MONITOR = 2;
        private const int LINECALLPRIVILEGE_OWNER = 4;

        #region event
        /// <summary>
        /// The names must match IJalraNo_Events members so COM can route them to the host's sink.
        /// </summary>
        public event OnCallIncomingDelegate OnCallIncoming;
        public event OnCallConnectedDelegate OnCallConnected;
        public event OnCallDisconnectedDelegate OnCallDisconnected;
        #endregion

        #region Properties
        public bool bInit = false;
        public static TopTapi gobjTapi = null;
        public static string gsOwnPhoneNumber = "";
        public static int gintDeviceID = -1;
        private bool bIsTapiLineOpened = false;
        #endregion

        #region Phone Methods
        public int GetDeviceID(string sPhoneNumberP)
        {
            if (gobjTapi == null)
                return -1;

            // The device ID is the line index, and only address 0 of each line is compared, by
            // exact string match.
            for(int i = 0; i < gobjTapi.lineCount; i++){
                string lsAddress = gobjTapi.CgetAddress(i, 0);
                Console.WriteLine(lsAddress);
                if (lsAddress.Equals(sPhoneNumberP))
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        public bool InitViaDeviceID(string sOwnPhoneNumberP, int intDeviceIDP)
        {
            // The result is ignored here; SetTapiByDeviceID returns false anyway when no
            // TapiObject exists.
            InitTapiConnection();
            return SetTapiByDeviceID(intDeviceIDP);
        }

        /// <summary>
        /// Init class instance with phonenumber (the default mode)
        /// </summary>
        /// <param name="sOwnPhoneNumberP">Own PhoneNumber of used port</param>
        /// <returns>If initialization is successful, the method retrns true</returns>
        public bool Init(string sOwnPhoneNumberP)
        {
            InitTapiConnection();
            return SetTapiByPhone(sOwnPhoneNumberP);
        }

        public bool SetTapiByDeviceID(int intDeviceIDP)
        {
            bInit = false;
            Thread t = new Thread(() => { SetTapiByDeviceID_AsThread(intDeviceIDP); });
            t.Start();
            // Waits at most 5 seconds for the worker. The result comes back only through bInit,
            // which the worker sets, so a timed-out call returns false.
            t.Join(5000);
            if (t.IsAlive)
            {
                t.Abort();
            }
            return bInit;
        }

        public bool SetTapiByPhone(string sOwnPhoneNumberP)
        {
            bInit = false;
            Thread t = new Thread(() => { SetTapiByPhone_AsThread(sOwnPhoneNumberP); });
            // Same 5-second bound as SetTapiByDeviceID; the worker first resolves the number to a
            // device index.
            t.Start();
            t.Join(5000);
            if (t.IsAlive)
            {
                t.Abort();
            }
            return bInit;
        }

        protected bool SetTapiByPhone_AsThread(string sOwnPhoneNumberP)
        {
            // The number is stored even when no matching line exists.
            gsOwnPhoneNumber = sOwnPhoneNumberP;

            int intDeviceID = GetDeviceID(sOwnPhoneNumberP);

            return SetTapiByDeviceID_AsThread(intDeviceID);
        }

        protected bool SetTapiByDeviceID_AsThread(int intDeviceIDP)
        {
            bInit = false;

            if (gobjTapi == null)
            {
                return false;
            }
            
            // -1 means GetDeviceID found no line for the number, so nothing is opened and false is
            // returned.
            if (intDeviceIDP != -1)
            {
                // Closing the open line first also removes the event handlers, so they are not
                // attached twice when the line is reopened.
                if (bIsTapiLineOpened)
                {
                    if (!ResetLine())
                        return false;
                }
                gintDeviceID = intDeviceIDP;

                // Monitor | owner = 2 | 4 = 6, so the line both watches calls and may answer or
                // drop them.
                int liintResult = gobjTapi.CTapiLineOpen(gintDeviceID,
                    LINEMEDIAMODE_INTERACTIVEVOICE, LINECALLPRIVILEGE_MONITOR | LINECALLPRIVILEGE_OWNER, 0);

                if (liintResult == 0)
                {
                    bIsTapiLineOpened = true;
                    // Handlers are attached only after a successful open; ResetLine detaches them
                    // again.
                    gobjTapi.CallState += gobjTapi_CallState;
                    gobjTapi.ConnectedId += gobjTapi_ConnectedId;

                    Logger.Log(LogLevel.INFORMATION, "Line Opening succeeded", liintResult, "SetTapiByDeviceID_AsThread");

                    bInit = true;
                    return true;
                }
                else
                {
                    Logger.Log(LogLevel.WARNING, "Line Opening failed", liintResult, "SetTapiByDeviceID_AsThread");
                }
            }

            bInit = false;

            return false;
        }

        public bool ResetLine()
        {
            if (gobjTapi == null)
                return false;

            if (gintDeviceID == -1)
                return false;

            try
            {
                int intResult = gobjTapi.CTapiLineClose(gintDeviceID);

                gobjTapi.CallState -= gobjTapi_CallState;
                gobjTapi.ConnectedId -= gobjTapi_ConnectedId;

                Logger.Log(LogLevel.INFORMATION, "Reset succeeded", intResult, "ResetLine");

                return true;
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Reset Failed");
                sb.AppendLine(ex.Message);
                Logger.Log(LogLevel.INFORMATION, sb.ToString(), -1, "ResetLine");
            }

            return false;
        }

        /// <summary>
        /// Inits TopTapi Object
        /// </summary>
        /// <returns>Returns succession of init of TopTapi object</returns>
        public bool InitTapiConnection()
        {
            int intInitResult = -1;

            // The TopTapi object is static, so every component instance in the process shares one
            // connection, and only the first call creates it.
            if (gobjTapi != null)
                return true;

            gobjTapi = new TopTapi();

            //try with keys
            gobjTapi.sn = "YOUR-SERIAL-NUMBER";
            gobjTapi.key = "YOUR-LICENSE-KEY";
            
            gobjTapi.iswindowApp = false;
            intInitResult = gobjTapi.Init();
            
            // Only 1015 triggers the retry without keys, and only a result of 0 counts as success.
            if (intInitResult == 1015)
            {
                Logger.Log(LogLevel.INFORMATION, "Init with keys failed", intInitResult, "InitTapiConnection");

                //try without keys
                gobjTapi.sn = "";
                gobjTapi.key = "";
                gobjTapi.iswindowApp = false;
                intInitResult = gobjTapi.Init();
            }
            else if (intInitResult == 0)
            {
                Logger.Log(LogLevel.INFORMATION, "Init with keys succeeded", intInitResult, "InitTapiConnection");
            }
            else
            {
                Logger.Log(LogLevel.INFORMATION, "Init with keys failed", intInitResult, "InitTapiConnection");
            }

            // A failed object is disposed and discarded, so the next call builds and initializes
            // it again from scratch.
            if (intInitResult != 0)
            {
                //Cancel
                gobjTapi.Dispose();
                gobjTapi = null;
            }

            return intInitResult == 0;
        }

        public string GetStatusLog(int intMinLevelP)
        {
            //Convert Number to correct type
            int liEnumLength = Enum.GetValues(typeof (LogLevel)).Length - 1;
            if (intMinLevelP > liEnumLength)
            {
                intMinLevelP = liEnumLength;
            }
            return Logger.GetLogs((LogLevel)intMinLevelP);
        }

        /// <summary>
        /// Returns amount of initialized lines
        /// </summary>
        /// <returns>Amount of lines</returns>
        public int GetLinesCount()
        {
            if (gobjTapi == null)
            {
                Logger.Log(LogLevel.INFORMATION, "Tapi Object not initialized",-1, "GetLinesCount");
                return 0;
            }

            return gobjTapi.lineCount;
        }

        /// <summary>
        /// Returns the Linename
        /// </summary>
        /// <param name="intIndexP">Phone-Device index</param>
        /// <returns>Name of Phone-Device</returns>
        public string GetLineName(int intIndexP)
        {

            if (gobjTapi == null)
                return "";

            // Gives "device name: address of address 0" for the line at that index.
            return gobjTapi.getDevName(intIndexP) + ": " + gobjTapi.CgetAddress(intIndexP, 0);

        }
        /// <summary>
        /// Dials a phone to a given Phonenumber
        /// </summary>
        /// <param name="sPhoneNumberP">Phonenumber</param>

        public void Dial(string sPhoneNumberP)
        {
            if (gobjTapi == null)
                return;

            gobjTapi.CTapiLineDial( gintDeviceID, sPhoneNumberP, 0, 0);
        }

        /// <summary>
        /// Answers an incoming call
        /// </summary>
        public void Answer()
        {
            if (gobjTapi == null)
                return;

            // Passes owner privilege (4) for call 0 before answering.
            gobjTapi.CTapiLineSetCallPrivilege(gintDeviceID, 0, LINECALLPRIVILEGE_OWNER);
            gobjTapi.CTapiLineAnswer(gintDeviceID, 0);

        }

        /// <summary>
        /// Hang Off an conversation on an active port
        /// </summary>
        public void HangUp()
        {
            if (gobjTapi == null)
                return;

            gobjTapi.CTapiLineDrop(gintDeviceID, 0);
        }

        /// <summary>
        /// Closes TopTapi
        /// </summary>
        public void ShutDown()
        {
            if (gobjTapi == null)
                return;

            // Close the line, shut down, then dispose. Clearing the field lets a later
            // InitTapiConnection create a new object.
            gobjTapi.CTapiLineClose(gintDeviceID);
            gobjTapi.CTapiLineShutdown();
            gobjTapi.Dispose();

            gobjTapi = null;
        }
        #region Event handler
        /// <summary>
        /// Forwards the connected event to the client's eventhandler
        /// </summary>
        /// <param name="sender">Original Sender</param>
        /// <param name="e">Event args of incoming call</param>
        public void gobjTapi_ConnectedId(object sender, topTapiEvents.ConnectedIdEventArgs e)
        {
            // Raised on the TAPI event thread; it is a no-op when no host has subscribed.
            if (OnCallConnected != null)
                OnCallConnected(e.cConnectedIdNumber);
        }

        /// <summary>
        /// Handles incoming calls, informs the client and provides informations about the originally phone number.
        /// </summary>
        /// <param name="sender">Original Sender</param>
        /// <param name="e">Event args of incoming call</param>
        public void gobjTapi_CallState(object sender, topTapiEvents.CallStateEventArgs e)
        {
            switch (e.cstrCallState)
            {
                case "LINECALLSTATE_OFFERING":
                    // On an offered call, the caller ID is fetched and passed to the host once per
                    // offering state.
                    const int CALLINFO_CALLERID = 2;
                    //Get the information about the calling phone number
                    string szPhoneNumber = gobjTapi.CgetCallRelevantInfos(e.cDeviceId, e.cCallHandle, CALLINFO_CALLERID);

                    //Inform the client about incoming call (1. trigger)
                    if (OnCallIncoming != null)
                        OnCallIncoming(szPhoneNumber);
                    break;

                // Connections are reported through the ConnectedId event, not here.
                case "LINECALLSTATE_CONNECTED":
                    break;

                // Idle means the call ended; the host receives an empty string.
                case "LINECALLSTATE_IDLE":
                    //Inform the client that call is disconnected
                    if (OnCallDisconnected != null)
                        OnCallDisconnected("");
                    break;
            }          
        }
        #endregion
    }
}
