using System;

namespace TorriRen.topTapiEvents
{
	#region Line Request Callback
	/// <summary>Event arguments for a Line Request callback</summary>
	public class LineRequestEventArgs : EventArgs
	{
		/// <summary>
		/// Every event-argument type in this file follows one pattern. A private field is set once
		/// by the constructor and read through a property named with a leading "c".
		/// </summary>
		private int DeviceId = 0;
		private int RequestMode = 0;
		/// <summary>
		/// The empty-string defaults hold only until the constructor runs. Each string is then
		/// replaced by the argument as given, so a null argument makes the matching property return
		/// null.
		/// </summary>
		private string DestAddress = "";
		private string AppName = "";
		private string Comment = "";

		public int cDeviceId { get { return DeviceId;} }
		public int cRequestMode { get { return RequestMode;} }
		public string cDestAddress { get { return DestAddress;} }
		public string cAppName { get { return AppName;} }
		public string cComment { get { return Comment;} }

		/// <summary>
		/// Constructor for a TAPI Line Request event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CRequestMode">Request mode of the event</param>
		/// <param name="CDestAddress">Destination address of the event</param>
		/// <param name="CAppName">Requesting app name of the event</param>
		/// <param name="CComment">Comment associated with the event</param>
		public LineRequestEventArgs(int CDeviceId, int CRequestMode, string CDestAddress,
			string CAppName, string CComment)
		{
			// The fields are set only here and exposed through getter-only properties, so an
			// instance never changes after construction. The same object can be handed to every
			// subscriber of one event.
			DeviceId = CDeviceId;
			RequestMode = CRequestMode;
			DestAddress = CDestAddress;
			AppName = CAppName;
			Comment = CComment;
		}

	}

	#endregion Line Request Callback
	#region Line Open Callback
	/// <summary>Event arguments for a Line Open callback</summary>
	public class LineOpenEventArgs : EventArgs
	{
		/// <summary>
		/// All four values are stored as ints, so handles are kept at 32-bit width exactly as the
		/// caller provides them.
		/// </summary>
		private int DeviceId = 0;
		private int lineHandle = 0;
		private int extVersion = 0;
		private int applicationHandle = 0;

		public int cDeviceId { get { return DeviceId;} }
		public int clineHandle { get { return lineHandle;} }
		public int cextVersion { get { return extVersion;} }
		public int capplicationHandle { get { return applicationHandle;} }


		/// <summary>
		/// Constructor for a TAPI "Line Opened" event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="ClineHandle">Handle to the line.</param>
		/// <param name="CextVersion">The negotiated extension version returned by the service provider.</param>
		/// <param name="CapplicationHandle">Handle to the application instance given by the call to lineInitialize or lineInitializeEx.</param>
		public LineOpenEventArgs(int CDeviceId, int ClineHandle, int CextVersion,
			int CapplicationHandle)
		{
			// The handles are copied as plain integers. The object keeps no reference to the line
			// and does not own or release it.
			DeviceId = CDeviceId;
			lineHandle = ClineHandle;
			extVersion = CextVersion;
			applicationHandle = CapplicationHandle;
		}

	}

	#endregion Line Open Callback
	#region ACD Agent StateStatus Equipment Callback
	/// <summary>Event arguments for an ACD Agent Status Callback</summary>
	public class ACDAgentStateEventArgs : EventArgs
	{
		/// <summary>
		/// Status and state are separate ints, with the text form of the state carried alongside.
		/// No check ties the text to the number.
		/// </summary>
		private int DeviceId = 0;
		private int Status = 0;
		private int State = 0;
		private string StrState = "";

		public int cDeviceId { get { return DeviceId;} }
		public int cStatus { get { return Status;} }
		public int cState { get { return State;} }
		public string cStrState { get { return StrState;} }


		/// <summary>Equipment Status TAPI Callback constructor</summary>
		/// <param name="CDeviceId">LineId</param>
		/// <param name="CStatus">Agent status</param>
		/// <param name="CState">Agent state</param>
		/// <param name="CStrState">Text description of the agent state</param>
		public ACDAgentStateEventArgs(int CDeviceId, int CStatus, int CState,
			string CStrState)
		{
			DeviceId = CDeviceId;
			Status = CStatus;
			State = CState;
			StrState = CStrState;
		}

	}

	#endregion ACD Agent StateStatus Equipment Callback
	#region Message Waiting Notification callback
	/// <summary>
	/// Event arguments for a message waiting indicator callback
	/// </summary>
	public class MessageWaitEventArgs : EventArgs
	{
		/// <summary>
		/// The status is an int, stored as given. Zero is both the field default and a possible
		/// reported value.
		/// </summary>
		private int DeviceId = 0;
		private int Status = 0;

		public int cDeviceId { get { return DeviceId;} }
		public int cStatus { get { return Status;} }


		/// <summary>
		/// Constructor for a TAPI Message Waiting event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CStatus">Message waiting status.</param>
		public MessageWaitEventArgs(int CDeviceId, int CStatus)
		{
			DeviceId = CDeviceId;
			Status = CStatus;
		}

	}

	#endregion Message Waiting Notification callback
	#region Lamp on/off/blink changes on buttons
	/// <summary>
	/// Event arguments for a Phone Lamp change notification
	/// </summary>
	public class PhoneLampEventArgs : EventArgs
	{
		/// <summary>
		/// Mode and id are kept in separate fields. The constructor's parameter order differs from
		/// this field order.
		/// </summary>
		private int DeviceId = 0;
		private int LampMode = 0;
		private int LampId = 0;

		public int cDeviceId { get { return DeviceId;} }
		public int cLampMode { get { return LampMode;} }
		public int cLampId { get { return LampId;} }


		/// <summary>
		/// Constructor for a TAPI Phone Lamp state change event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CLampId">Identifier of the lamp on which this event occurred.</param>
		/// <param name="CLampMode">Lamp Mode</param>
		public PhoneLampEventArgs(int CDeviceId, int CLampId, int CLampMode)
		{
			// The constructor takes the lamp identifier before the lamp mode, the reverse of the
			// field order, so callers must pass CLampId second and CLampMode third. For example,
			// (7, 2, 4) gives device 7, lamp 2, mode 4.
			DeviceId = CDeviceId;
			LampMode = CLampMode;
			LampId = CLampId;
		}

	}

	#endregion Lamp on/off/blink changes on buttons
	#region Button State Changes on a telephony device
	/// <summary>
	/// Event arguments for a phone button change notification
	/// </summary>
	public class PhoneButtonEventArgs : EventArgs
	{
		/// <summary>
		/// Button id, mode and state are separate ints. Together they describe a single change on
		/// one button.
		/// </summary>
		private int DeviceId = 0;
		private int ButtonId = 0;
		private int ButtonMode = 0;
		private int ButtonState = 0;

		public int cDeviceId { get { return DeviceId;} }
		public int cButtonId { get { return ButtonId;} }
		public int cButtonMode { get { return ButtonMode;} }
		public int cButtonState { get { return ButtonState;} }


		/// <summary>
		/// Constructor for a TAPI Phone Button state change event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CButtonId">Identifier of the button on which this event occurred</param>
		/// <param name="CButtonMode">Button Mode</param>
		/// <param name="CButtonState">button state</param>
		public PhoneButtonEventArgs(int CDeviceId, int CButtonId, int CButtonMode, int CButtonState)
		{
			// The parameters are assigned in field order: id, mode, then state. Three ints in a
			// row make a positional swap easy to miss.
			DeviceId = CDeviceId;
			ButtonId = CButtonId;
			ButtonMode = CButtonMode;
			ButtonState = CButtonState;
		}

	}

	#endregion Button State Changes on a telephony device
	#region Phone Ring Callback
	/// <summary>
	/// Event arguments for a phone ringing callback
	/// </summary>
	public class PhoneRingEventArgs : EventArgs
	{
		/// <summary>
		/// The ring mode is stored unchecked. Zero is both the default and a reportable mode.
		/// </summary>
		private int DeviceId = 0;
		private int RingMode = 0;

		public int cDeviceId { get { return DeviceId;} }
		public int cRingMode { get { return RingMode;} }


		/// <summary>
		/// Constructor for a TAPI Phone Ring state change event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CRingMode">Currently ringing mode.</param>
		public PhoneRingEventArgs(int CDeviceId, int CRingMode)
		{
			DeviceId = CDeviceId;
			RingMode = CRingMode;
		}

	}

	#endregion Phone Ring Callback
	#region Provides call data as extracted from initial/callerid digits
	/// <summary>
	/// Event arguments for an Calldata callback message
	/// </summary>
	public class CallDataEventArgs : EventArgs
	{
		/// <summary>
		/// Call data is kept as the raw string passed in. No parsing of caller-id digits happens in
		/// this type.
		/// </summary>
		private int DeviceId = 0;
		private string CallData = "";

		public int cDeviceId { get { return DeviceId;} }
		public string cCallData { get { return CallData;} }


		/// <summary>
		/// Constructor for a TAPI "Call Data" event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallData">Calldata received.</param>
		public CallDataEventArgs(int CDeviceId, string CCallData)
		{
			DeviceId = CDeviceId;
			CallData = CCallData;
		}

	}

	#endregion Provides call data as extracted from initial/callerid digits
	#region Additional charge information callback
	/// <summary>
	/// Event arguments for a Additional charge information callback
	/// </summary>
	public class ChargeInfoEventAgrs : EventArgs
	{
		/// <summary>
		/// Charge information is carried as text, not a number, so its format is whatever the
		/// raiser supplies.
		/// </summary>
		private int DeviceId = 0;
		private string ChargeInfo = "";

		public int cDeviceId { get { return DeviceId;} }
		public string cChargeInfo { get { return ChargeInfo;} }


		/// <summary>
		/// Constructor for a charge information event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CChargeInfo">Charge info</param>
		public ChargeInfoEventAgrs(int CDeviceId, string CChargeInfo)
		{
			DeviceId = CDeviceId;
			ChargeInfo = CChargeInfo;
		}

	}

	#endregion Additional charge information callback
	#region Conference state is propagated to all conference partys
	/// <summary>
	/// Event arguments for a call conference event callback
	/// </summary>
	public class ConferenceEventArgs : EventArgs
	{
		/// <summary>
		/// The call count is stored without checks, so it reflects whatever number the raiser
		/// reports for the conference.
		/// </summary>
		private int DeviceId = 0;
		private int CallHandle = 0;
		private int NumCalls = 0;

		public int cDeviceId { get { return DeviceId;} }
		public int cCallHandle { get { return CallHandle;} }
		public int cNumCalls { get { return NumCalls;} }


		/// <summary>
		/// Constructor for a TAPI Call Conference event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Call handle</param>
		/// <param name="CNumCalls">Number of calls in the conference</param>
		public ConferenceEventArgs(int CDeviceId, int CCallHandle, int CNumCalls)
		{
			// The handle identifies one call in the conference. The same notification may be
			// raised for each party with its own handle.
			DeviceId = CDeviceId;
			CallHandle = CCallHandle;
			NumCalls = CNumCalls;
		}

	}

	#endregion Conference state is propagated to all conference partys
	#region Indication of state transition for call
	/// <summary>
	/// Event arguments for a call state change callback
	/// </summary>
	public class CallStateEventArgs : EventArgs
	{
		private int CallHandle = 0;
		private int DeviceId = 0;
		private int CallState = 0;
		private int CallId = 0;
		private string strCallState = "";

		public int cCallHandle { get { return CallHandle;} }
		public int cDeviceId { get { return DeviceId;} }
		public int cCallState { get { return CallState;} }
		public int cCallId { get { return CallId;} }
		public string cstrCallState { get { return strCallState;} }


		/// <summary>
		/// Constructor for a call state change event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Call handle</param>
		/// <param name="CCallId">Id of the call</param>
		/// <param name="CCallState">one of the TAPI callstates</param>
		/// <param name="CstrCallState">Text description of the call state</param>
		public CallStateEventArgs(int CDeviceId, int CCallHandle, int CCallId, int CCallState,
			string CstrCallState)
		{
			// The constructor takes the call id before the call state, so positional callers must
			// keep that order. Both are ints, so the compiler will not catch a swap. The
			// assignments below follow the fields, not the parameters.
			DeviceId = CDeviceId;
			CallHandle = CCallHandle;
			CallState = CCallState;
			strCallState = CstrCallState;
			CallId = CCallId;
		}

	}

	#endregion Indication of state transition for call
	#region Connected party ID info
	/// <summary>
	/// Event arguments for a connected party ID notification. They carry the line, call handle,
	/// call id, and the party's number and name.
	/// </summary>
	public class ConnectedIdEventArgs : EventArgs
	{
		private int CallHandle = 0;
		private int DeviceId = 0;
		private int CallId = 0;
		private string ConnectedIdNumber = "";
		private string ConnectedIdName = "";

		public int cDeviceId { get { return DeviceId;} }
		public string cConnectedIdNumber { get { return ConnectedIdNumber;} }
		public int cCallHandle { get { return CallHandle;} }
		public int cCallId { get { return CallId;} }
		public string cConnectedIdName { get { return ConnectedIdName;} }


		/// <summary>
		/// Constructor for a Connected ID info event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Call handle</param>
		/// <param name="CCallId">ID of the call</param>
		/// <param name="CConnectedIdNumber">Number of party</param>
		/// <param name="CConnectedIdName">Name of party</param>
		public ConnectedIdEventArgs(int CDeviceId, int CCallHandle, int CCallId,
			string CConnectedIdNumber, string CConnectedIdName)
		{
			// The number and name are stored as given. Either may be empty or null when the switch
			// supplies only one of them.
			DeviceId = CDeviceId;
			ConnectedIdNumber = CConnectedIdNumber;
			CallHandle = CCallHandle;
			CallId = CCallId;
			ConnectedIdName = CConnectedIdName;
		}

	}

	#endregion Connected party ID info
	#region Called party ID info
	/// <summary>
	/// Event arguments for a called party ID notification, laid out like the connected, caller and
	/// redirection ID types.
	/// </summary>
	public class CalledIdEventArgs : EventArgs
	{
		private int CallHandle = 0;
		private int CallId = 0;
		private int DeviceId = 0;
		private string CalledIdNumber = "";
		private string CalledIdName = "";

		public int cDeviceId { get { return DeviceId;} }
		public string cCalledIdNumber { get { return CalledIdNumber;} }
		public int cCallHandle { get { return CallHandle;} }
		public int cCallId { get { return CallId;} }
		public string cCalledIdName { get { return CalledIdName;} }


		/// <summary>
		/// Constructor for a CalledID event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Call handle</param>
		/// <param name="CCallId">Id of the call</param>
		/// <param name="CCalledIdNumber">Number of party</param>
		/// <param name="CCalledIdName">Name of party</param>
		public CalledIdEventArgs(int CDeviceId, int CCallHandle, int CCallId,
			string CCalledIdNumber, string CCalledIdName)
		{
			// The parameter order is device, handle, id, number, name. The two strings are
			// adjacent, so swapping number and name compiles.
			DeviceId = CDeviceId;
			CalledIdNumber = CCalledIdNumber;
			CallHandle = CCallHandle;
			CallId = CCallId;
			CalledIdName = CCalledIdName;
		}

	}

	#endregion Called party ID info
	#region Caller party ID info
	/// <summary>
	/// Event arguments for a caller ID notification, with the same five values as the other party
	/// ID types.
	/// </summary>
	public class CallerIdEventArgs : EventArgs
	{
		private int CallHandle = 0;
		private int CallId = 0;
		private int DeviceId = 0;
		private string CallerIdNumber = "";
		private string CallerIdName = "";

		public int cDeviceId { get { return DeviceId;} }
		public int cCallId { get { return CallId;} }
		public string cCallerIdNumber { get { return CallerIdNumber;} }
		public int cCallHandle { get { return CallHandle;} }
		public string cCallerIdName { get { return CallerIdName;} }


		/// <summary>
		/// Constructor for a CallerID event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Call handle</param>
		/// <param name="CCallId">Id of the call</param>
		/// <param name="CCallerIdNumber">Number of party</param>
		/// <param name="CCallerIdName">Name of party</param>
		public CallerIdEventArgs(int CDeviceId, int CCallHandle, int CCallId,
			string CCallerIdNumber, string CCallerIdName)
		{
			// Number and name are kept exactly as passed, with no trimming or validation.
			DeviceId = CDeviceId;
			CallerIdNumber = CCallerIdNumber;
			CallHandle = CCallHandle;
			CallId = CCallId;
			CallerIdName = CCallerIdName;
		}

	}

	#endregion Caller party ID info
	#region Redirection party ID info
	/// <summary>
	/// Event arguments for a redirection party ID notification.
	/// </summary>
	public class RedirectionIdEventArgs : EventArgs
	{
		private int CallHandle = 0;
		private int CallId = 0;
		private int DeviceId = 0;
		private string RedirectionIdNumber = "";
		private string RedirectionIdName = "";

		public int cDeviceId { get { return DeviceId;} }
		public int cCallId { get { return CallId;} }
		public string cRedirectionIdNumber { get { return RedirectionIdNumber;} }
		public int cCallHandle { get { return CallHandle;} }
		public string cRedirectionIdName { get { return RedirectionIdName;} }


		/// <summary>
		/// Constructor for a Redirection Id event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Call handle</param>
		/// <param name="CCallId">Id of the call</param>
		/// <param name="CRedirectionIdNumber">Number of party</param>
		/// <param name="CRedirectionIdName">Name of party</param>
		public RedirectionIdEventArgs(int CDeviceId, int CCallHandle, int CCallId,
			string CRedirectionIdNumber, string CRedirectionIdName)
		{
			// Same layout and ordering as the redirecting ID type below. Only the names of the
			// members differ.
			DeviceId = CDeviceId;
			RedirectionIdNumber = CRedirectionIdNumber;
			CallHandle = CCallHandle;
			CallId = CCallId;
			RedirectionIdName = CRedirectionIdName;
		}

	}

	#endregion Redirection party ID info
	#region RedirectingIdEvent Id class
	/// <summary>
	/// Event arguments for a Redirecting ID event callback
	/// </summary>
	public class RedirectingIdEventArgs : EventArgs
	{
		private int CallHandle = 0;
		private int CallId = 0;
		private int DeviceId = 0;
		private string RedirectingIdNumber = "";
		private string RedirectingIdName = "";

		public int cDeviceId { get { return DeviceId;} }
		public int cCallId { get { return CallId;} }
		public string cRedirectingIdNumber { get { return RedirectingIdNumber;} }
		public int cCallHandle { get { return CallHandle;} }
		public string cRedirectingIdName { get { return RedirectingIdName;} }


		/// <summary>
		/// Constructor for a Redirecting ID event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Call handle</param>
		/// <param name="CCallId">Id of the call</param>
		/// <param name="CRedirectingIdNumber">Number of party</param>
		/// <param name="CRedirectingIdName">Name of party</param>
		public RedirectingIdEventArgs(int CDeviceId, int CCallHandle, int CCallId,
			string CRedirectingIdNumber, string CRedirectingIdName)
		{
			// Number and name are stored as given, so null or empty values pass straight to
			// subscribers.
			DeviceId = CDeviceId;
			RedirectingIdNumber = CRedirectingIdNumber;
			CallHandle = CCallHandle;
			CallId = CCallId;
			RedirectingIdName = CRedirectingIdName;
		}

	}

	#endregion RedirectingIdEvent Id class
	#region Call reason event
	/// <summary>
	/// Event arguments for a Call Reason event callback
	/// </summary>
	public class CallReasonEventArgs : EventArgs
	{
		private int DeviceId = 0;
		private int CallHandle = 0;
		private int CallReason = 0;
		private int CallId = 0;

		public int cDeviceId { get { return DeviceId;} }
		public int cCallHandle { get { return CallHandle;} }
		public int cCallReason { get { return CallReason;} }
		public int cCallId { get { return CallId;} }


		/// <summary>
		/// Constructor for a CallReason event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Call handle</param>
		/// <param name="CCallId">Id of the call</param>
		/// <param name="CCallReason">Reason for the call</param>
		public CallReasonEventArgs(int CDeviceId, int CCallHandle, int CCallId,
			int CCallReason)
		{
			// CCallId comes before CCallReason in the parameter list. Both are ints, so a swap
			// compiles silently and yields a wrong reason code.
			DeviceId = CDeviceId;
			CallHandle = CCallHandle;
			CallId = CCallId;
			CallReason = CCallReason;
		}

	}

	#endregion Call reason event
	#region CallOrigin Event
	/// <summary>
	/// Event arguments for a call origin event callback
	/// </summary>
	public class CallOriginEventArgs : EventArgs
	{
		private int DeviceId = 0;
		private int CallHandle = 0;
		private int CallOrigin = 0;
		private int CallId = 0;

		public int cDeviceId { get { return DeviceId;} }
		public int cCallHandle { get { return CallHandle;} }
		public int cCallOrigin { get { return CallOrigin;} }
		public int cCallId { get { return CallId;} }


		/// <summary>
		/// Constructor for a Call origin event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Call handle</param>
		/// <param name="CCallId">Id of the call</param>
		/// <param name="CCallOrigin">Origin of the call</param>
		public CallOriginEventArgs(int CDeviceId, int CCallHandle, int CCallId,
			int CCallOrigin)
		{
			// CCallId comes before CCallOrigin in the parameter list. As with the call reason
			// event, a swap between these two ints is not caught by the compiler.
			DeviceId = CDeviceId;
			CallHandle = CCallHandle;
			CallId = CCallId;
			CallOrigin = CCallOrigin;
		}

	}

	#endregion CallOrigin Event
	#region RingingEvent Id class
	/// <summary>
	/// Event arguments for a phone ringing event callback
	/// </summary>
	public class RingingEventArgs : EventArgs
	{
		/// <summary>
		/// The field is spelled DeviceID, but the public property is cDeviceId, matching the other
		/// types. Subscribers only see the property name.
		/// </summary>
		private int DeviceID = 0;
		private int RingMode = 0;
		private int RingCount = 0;

		public int cDeviceId { get { return DeviceID;} }
		public int cRingMode { get { return RingMode;} }
		public int cRingCount { get { return RingCount;} }


		/// <summary>
		/// Constructor for a ringing event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CRingMode">Ring mode</param>
		/// <param name="CRingCount">Number of rings</param>
		public RingingEventArgs(int CDeviceId, int CRingMode,
			int CRingCount)
		{
			// The ring count is stored unchecked, so zero or negative values reach subscribers as
			// passed.
			DeviceID = CDeviceId;
			RingMode = CRingMode;
			RingCount = CRingCount;
		}

	}

	#endregion RingingEvent Id class
	#region NumLinesOpenmEvent Id class
	/// <summary>
	/// Event arguments for the number of lines open event callback
	/// </summary>
	public class NumLinesOpenEventArgs : EventArgs
	{
		/// <summary>
		/// This is the only type here without a device id. The value is a count across lines, not
		/// tied to one device.
		/// </summary>
		private int LinesOpen = 0;
		public int cLinesOpen { get { return LinesOpen;} }


		/// <summary>
		/// Constructor 
		/// </summary>
		/// <param name="CLinesOpen">Number of lines open</param>
		public NumLinesOpenEventArgs( int CLinesOpen)
		{
			// The value is stored as passed. Zero is accepted and means no line is open; negative
			// counts are not rejected either.
			LinesOpen = CLinesOpen;
		}

	}

	#endregion NumLinesOpenmEvent Id class
	#region Digit callback
	/// <summary>
	/// Event arguments for a digit monitoring event callback
	/// </summary>
	public class DigitMonitoringEventArgs : EventArgs
	{
		/// <summary>
		/// The digit is held as a string rather than a char, so a notification can carry a single
		/// tone symbol as text.
		/// </summary>
		private int DeviceId = 0;
		private int CallHandle = 0;
		private string Digit = "";

		public int cDeviceId { get { return DeviceId;} }
		public int cCallHandle { get { return CallHandle;} }
		public string cDigit { get { return Digit;} }


		/// <summary>
		/// Constructor for a TAPI Digit monitoring event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Handle for the call returned by lineCallbackFunc parameter </param>
		/// <param name="CDigit">Digit received.</param>
		public DigitMonitoringEventArgs(int CDeviceId, int CCallHandle, string CDigit)
		{
			DeviceId = CDeviceId;
			CallHandle = CCallHandle;
			Digit = CDigit;
		}

	}

	/// <summary>
	/// Event arguments for a digit collection event callback
	/// </summary>
	public class DigitGatheringEventArgs : EventArgs
	{
		/// <summary>
		/// Termination is an int, while the collected digits are a string. The digit string may be
		/// empty if collection ended before any digit arrived.
		/// </summary>
		private int DeviceId = 0;
		private int CallHandle = 0;
		private int Termination = 0;
		private string Digits = "";

		public int cDeviceId { get { return DeviceId;} }
		public int cCallHandle { get { return CallHandle;} }
		public int cTermination { get { return Termination;} }
		public string cDigits { get { return Digits;} }


		/// <summary>
		/// Constructor for a digit collection event arguments
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CCallHandle">Handle for the call return by lineCallbackFunc parameter</param>
		/// <param name="CTermination">Termination digit</param>
		/// <param name="CDigits">Digits collected</param>
		public DigitGatheringEventArgs(int CDeviceId, int CCallHandle, int CTermination, string CDigits)
		{
			// The digits are kept exactly as passed, including any non-numeric tone characters.
			DeviceId = CDeviceId;
			CallHandle = CCallHandle;
			Termination = CTermination;
			Digits = CDigits;
		}
	}

	#endregion Digit callback
	#region Phone Display Callback
	/// <summary>
	/// Event arguments for a phone display update callback
	/// </summary>
	public class PhoneDisplayEventArgs : EventArgs
	{
		/// <summary>
		/// The display contents are stored as one string. Any line breaks or padding from the
		/// device are preserved.
		/// </summary>
		private int DeviceId = 0;
		private string PhoneDisplay = "";

		public int cDeviceId { get { return DeviceId;} }
		public string cPhoneDisplay { get { return PhoneDisplay;} }


		/// <summary>
		/// Constructor for a TAPI Phone Display event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CPhoneDisplay">Display contents</param>
		public PhoneDisplayEventArgs(int CDeviceId, string CPhoneDisplay) :base()
		{
			DeviceId = CDeviceId;
			PhoneDisplay = CPhoneDisplay;
		}

	}

	#endregion Phone Display Callback
	#region Phone Hook Changes Callback
	/// <summary>
	/// Event arguments for a phone hook event callback
	/// </summary>
	public class PhoneHookEventArgs : EventArgs
	{
		/// <summary>
		/// Hook switch and hook mode are stored independently. Either may be zero, which is
		/// indistinguishable from an unset field.
		/// </summary>
		private int DeviceId = 0;
		private int HookSwitch = 0;
		private int HookMode = 0;

		public int cDeviceId { get { return DeviceId;} }
		public int cHookSwitch { get { return HookSwitch;} }
		public int cHookMode { get { return HookMode;} }


		/// <summary>
		/// Constructor for a TAPI Phone Hook event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CHookSwitch">Hook change (off or on).</param>
		/// <param name="CHookMode">Hook mode</param>
		public PhoneHookEventArgs(int CDeviceId, int CHookSwitch, int CHookMode) :base()
		{
			DeviceId = CDeviceId;
			HookSwitch = CHookSwitch;
			HookMode = CHookMode;
		}

	}

	#endregion Phone Hook Changes Callback
	#region Line state changes callback
	/// <summary>
	/// Event arguments for a device state change event callback
	/// </summary>
	public class LineDevStateEventArgs : EventArgs
	{
		/// <summary>
		/// The numeric state and its text are passed separately. Nothing here keeps them consistent
		/// with each other.
		/// </summary>
		private int DeviceId = 0;
		private int DevState = 0;
		private string strDevState = "";

		public int cDeviceId { get { return DeviceId;} }
		public int cDevState { get { return DevState;} }
		public string cstrDevState { get { return strDevState;} }


		/// <summary>
		/// Constructor for a linestate changes callback event arguments
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CDevState">Numeric current device state</param>
		/// <param name="CstrDevState">text state of the devicestate</param>
		public LineDevStateEventArgs(int CDeviceId, int CDevState, string CstrDevState) :base()
		{
			DeviceId = CDeviceId;
			DevState = CDevState;
			strDevState = CstrDevState;
		}

	}

	#endregion Line state changes callback
	#region Do Forwarding
	/// <summary>
	/// Event arguments for a "do forwarding" notification, which identifies the line and the
	/// address on it.
	/// </summary>
	public class LineForwardEventArgs : EventArgs
	{
		private int DeviceId = 0;
		private int AddressId = 0;

		public int cDeviceId { get { return DeviceId;} }
		public int cAddressId { get { return AddressId;} }


		/// <summary>
		/// Constructor for a "do forwarding" event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CAddressId">Address ID</param>
		public LineForwardEventArgs(int CDeviceId, int CAddressId)
		{
			// The address id is stored unchecked, so it is up to the raiser to supply an address
			// valid for the line.
			DeviceId = CDeviceId;
			AddressId = CAddressId;
		}

	}

	#endregion Do Forwarding
	#region Advisory messages
	/// <summary>
	/// Event arguments for error/non-error message callback
	/// </summary>
	public class TapiMessageEventArgs : EventArgs
	{
		/// <summary>
		/// The message can be an error or advisory text. ErrorNumber is stored as given, so zero
		/// may be used for non-error messages.
		/// </summary>
		private int DeviceId = 0;
		private int ErrorNumber = 0;
		private string FromProc = "";
		private string ErrorText = "";

		public int cDeviceId { get { return DeviceId;} }
		public int cErrorNumber { get { return ErrorNumber;} }
		public string cFromProc { get { return FromProc;} }
		public string cErrorText { get { return ErrorText;} }


		/// <summary>
		/// Constructor for an advisory message event argument
		/// </summary>
		/// <param name="CDeviceId">LineId of device for this event</param>
		/// <param name="CErrorNumber">Error number</param>
		/// <param name="CFromProc">Name of the procedure that raised the message</param>
		/// <param name="CErrorText">Message text</param>
		public TapiMessageEventArgs(int CDeviceId, int CErrorNumber, string CFromProc,
			string CErrorText)
		{
			// FromProc names the procedure that raised the message and is kept as passed. Null is
			// not replaced by an empty string.
			DeviceId = CDeviceId;
			ErrorNumber = CErrorNumber;
			FromProc = CFromProc;
			ErrorText = CErrorText;
		}
	}

	#endregion Advisory messages

} // eventargs
