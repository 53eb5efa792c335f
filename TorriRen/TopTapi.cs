/*
 * Wraps a native telephony DLL for managed callers. TopTapi declares the DLL's entry points and
 * exposes many of them through thin public methods that return the native status or value
 * unchanged. Any native text result is copied into a managed string through getStrFromPtr. Init
 * hands the DLL a delegate to CallBackProc, which switches on the message number, copies the text
 * arguments and raises the matching .NET event through a protected Do method. The settings sn, key
 * and iswindowApp are kept in fields and read only when Init runs, and debugFile is read only when
 * debugMode is assigned. Dispose, or the finalizer if Dispose is never called, shuts the native
 * side down through TapiLineShutDown.
 */
using System;
namespace TorriRen
{
	/// <summary>
	/// Summary description for Tapi Manager Service Provider.
	/// </summary>
	public class TopTapi: IDisposable
	{
		#region Constants
		// Constants
		// Tapi Line messages
		private const int MSG_CALLSTATE				= 1;
		/// <summary>
		/// The MSG_ values are compared against CMessage in CallBackProc, so each one has to equal
		/// the number the native DLL sends for that notification. MSG_CALLSTATE to
		/// MSG_CALLINFODEVSPEC run from 1 to 25 with no gaps. MSG_NUMCALLS and MSG_CALLINFODEVSPEC
		/// have no case in CallBackProc, so those two messages raise no event.
		/// </summary>
		private const int MSG_CALLERID				= 2;
		private const int MSG_CALLEDID				= 3;
		private const int MSG_CONNECTEDID			= 4;
		private const int MSG_REDIRECTIONID			= 5;
		private const int MSG_REDIRECTINGID			= 6;
		private const int MSG_DIGITMONITORING		= 7;
		private const int MSG_CALLREASON			= 8;
		private const int MSG_CALLORIGIN			= 9;
		private const int MSG_RINGING				= 10;
		private const int MSG_LINESOPEN				= 11;
		private const int MSG_CHARGEINFO			= 12;
		private const int MSG_DIGITGATHERING		= 13;
		private const int MSG_NUMCALLS				= 14;
		/// <summary>
		/// Numbers 15 to 19 are the ones CallBackProc turns into the PhoneButton, PhoneRing,
		/// PhoneHook, PhoneLamp and PhoneDisplay events. The switch there matches by value, so the
		/// order in which its cases are written has no effect on which event a number raises.
		/// </summary>
		private const int MSG_PHONEBUTTON			= 15;
		private const int MSG_PHONERING				= 16;
		private const int MSG_PHONEHOOK				= 17;
		private const int MSG_PHONELAMP				= 18;
		private const int MSG_PHONEDISPLAY			= 19;
		private const int MSG_TAPI					= 20;
		private const int MSG_LINEDEVSTATE			= 21;
		private const int MSG_MESSAGEWAIT			= 22;
		private const int MSG_ACD_AGENTSTATE		= 23;
		private const int MSG_CALLDATA				= 24;
		private const int MSG_CALLINFODEVSPEC		= 25;
		/// <summary>
		/// The device-specific message numbers break the sequence. They are compared against
		/// CMessage and have to match what the native DLL sends. CallBackProc has no case for them,
		/// so they raise no event.
		/// </summary>
		private const int MSG_DEVICESPECIFIC		= 251;
		private const int MSG_DEVICESPECIFICEX		= 252;
		private const int MSG_DEVICESPECIFIC_FEATURE= 253;
		private const int MSG_LINEDEVSTATE_DEVICESPECIFIC	= 254;
		private const int MSG_LINEADRRSTATE_DEVICESPECIFIC	= 255;
		/// <summary>
		/// Numbering resumes at 29 after 25, and 26 to 28 are not defined. CallBackProc drops any
		/// message number it has no case for.
		/// </summary>
		private const int MSG_LINEOPEN				= 29;
		/// <summary>
		/// Each of 29 to 32 has a case in CallBackProc, raising LineOpen, LineRequest, LineForward
		/// and Conference in that order of value. Changing one of these numbers reroutes that
		/// message to no event unless the native side changes too.
		/// </summary>
		private const int MSG_LINEREQUEST			= 30;
		private const int MSG_LINEFORWARD			= 31;
		private const int MSG_CONFERENCECHANGED		= 32;
		// These are the defined Phone messages
		private const int PHONE_MSG_PHONEBUTTON		= 115;
		/// <summary>
		/// CallBackProc has no case for 115 to 120, because the phone events are raised for
		/// MSG_PHONEBUTTON to MSG_PHONEDISPLAY, 15 to 19. A notification that arrives with one of
		/// these numbers as CMessage is dropped without an event.
		/// </summary>
		private const int PHONE_MSG_PHONERING		= 116;
		private const int PHONE_MSG_PHONEHOOK		= 117;
		private const int PHONE_MSG_PHONELAMP		= 118;
		private const int PHONE_MSG_PHONEDISPLAY	= 119;
		private const int PHONE_MSG_PHONE			= 120;
		// Constants
		// OpenFlags
		private const int FL_CB_WINDOW				= 0x00000001;
		/// <summary>
		/// FL_CB_WINDOW and FL_CB_THREAD are the two values _Init can pass as the fifth argument of
		/// TapiLineInitEx, chosen by IsWindowApp. The sixth argument is 0 in both branches there.
		/// </summary>
		private const int FL_CB_THREAD				= 0x00000002;
		private const int FL_REQUEST_RECIPIENT		= 0x00000010;
		private const int FL_REQUEST_RECIPIENT_OFF	= 0x00000020;
		// standard TAPI2 parameters (don't use, for reference only)
		private const int FL_STANDARD				= 0x00000000;
		/// <summary>
		/// These values overlap the flags above. 0x00000001 is both FL_CB_WINDOW and
		/// FL_ACCBEFOREALERT, and 0x00000010 is both FL_REQUEST_RECIPIENT and FL_AUTOOWNER. What a
		/// flag means therefore depends on the argument it is passed in, not on its value alone.
		/// </summary>
		private const int FL_ACCBEFOREALERT			= 0x00000001;
		private const int FL_DROPONDISCONNECT		= 0x00000002;
		private const int FL_DROPONBUSY				= 0x00000004;
		private const int FL_AUTODEALLOC			= 0x00000008;
		private const int FL_AUTOOWNER				= 0x00000010;
		private const int FL_PHONEOPEN  			= 0x00000020;
		// Forward Modes
		public const int LINEFORWARDMODE_UNCOND			= 0x00000001;
		/// <summary>
		/// Public, so code outside the class can combine these with bitwise OR into the ForwardMode
		/// argument of CTapiLineForward, or compare them with the mode that CgetForwardStatus
		/// returns. Each name is a distinct bit, so LINEFORWARDMODE_BUSY | LINEFORWARDMODE_NOANSW
		/// gives 0x00000110, and the set spans 0x1 to 0x20000.
		/// </summary>
		public const int LINEFORWARDMODE_UNCONDINTERNAL	= 0x00000002;
		public const int LINEFORWARDMODE_UNCONDEXTERNAL	= 0x00000004;
		public const int LINEFORWARDMODE_UNCONDSPECIFIC	= 0x00000008;
		public const int LINEFORWARDMODE_BUSY			= 0x00000010;
		public const int LINEFORWARDMODE_BUSYINTERNAL	= 0x00000020;
		public const int LINEFORWARDMODE_BUSYEXTERNAL	= 0x00000040;
		public const int LINEFORWARDMODE_BUSYSPECIFIC	= 0x00000080;
		public const int LINEFORWARDMODE_NOANSW			= 0x00000100;
		public const int LINEFORWARDMODE_NOANSWINTERNAL	= 0x00000200;
		public const int LINEFORWARDMODE_NOANSWEXTERNAL	= 0x00000400;
		public const int LINEFORWARDMODE_NOANSWSPECIFIC	= 0x00000800;
		/// <summary>
		/// The UNCOND, BUSY, NOANSW and BUSYNA families each take four consecutive bits: UNCOND 0x1
		/// to 0x8, BUSY 0x10 to 0x80, NOANSW 0x100 to 0x800 and BUSYNA 0x1000 to 0x8000. A test
		/// such as (mode &amp; 0x000000F0) != 0 therefore catches any of the four BUSY variants.
		/// </summary>
		public const int LINEFORWARDMODE_BUSYNA			= 0x00001000;
		public const int LINEFORWARDMODE_BUSYNAINTERNAL	= 0x00002000;
		public const int LINEFORWARDMODE_BUSYNAEXTERNAL	= 0x00004000;
		public const int LINEFORWARDMODE_BUSYNASPECIFIC	= 0x00008000;
		public const int LINEFORWARDMODE_UNKNOWN		= 0x00010000;
		public const int LINEFORWARDMODE_UNAVAIL		= 0x00020000;
		// Agent States
		private const int LINEAGENTSTATE_LOGGEDOFF		= 0x00000001;
		/// <summary>
		/// Single bits from 0x1 to 0x200. They are private, so outside code cannot name them when
		/// testing the raw values that CACDgetAgentStates or CACDgetNextAgentStates return. The
		/// text form of those values comes from getStrFromValue with type code 19, which the ACD
		/// agent-state case in CallBackProc uses as well.
		/// </summary>
		private const int LINEAGENTSTATE_NOTREADY		= 0x00000002;
		private const int LINEAGENTSTATE_READY			= 0x00000004;
		private const int LINEAGENTSTATE_BUSYACD		= 0x00000008;
		private const int LINEAGENTSTATE_BUSYINCOMING	= 0x00000010;
		private const int LINEAGENTSTATE_BUSYOUTBOUND	= 0x00000020;
		private const int LINEAGENTSTATE_BUSYOTHER		= 0x00000040;
		private const int LINEAGENTSTATE_WORKINGAFTERCALL= 0x00000080;
		private const int LINEAGENTSTATE_UNKNOWN		= 0x00000100;
		private const int LINEAGENTSTATE_UNAVAIL		= 0x00000200;
		// Agent Features
		private const int LINEAGENTFEATURE_SETAGENTGROUP		= 0x00000001;
		/// <summary>
		/// Agent feature bits 0x1 to 0x20. CACDgetAgentFeatures returns the raw native int, and
		/// CACDgetAgentFeaturesString describes the same kind of value through type code 18, making
		/// its own native call rather than reusing an earlier result.
		/// </summary>
		private const int LINEAGENTFEATURE_SETAGENTSTATE		= 0x00000002;
		private const int LINEAGENTFEATURE_SETAGENTACTIVITY		= 0x00000004;
		private const int LINEAGENTFEATURE_AGENTSPECIFIC		= 0x00000008;
		private const int LINEAGENTFEATURE_GETAGENTACTIVITYLIST	= 0x00000010;
		private const int LINEAGENTFEATURE_GETAGENTGROUP		= 0x00000020;
		// Agent Status
		private const int LINEAGENTSTATUS_GROUP			= 0x00000001;
		private const int LINEAGENTSTATUS_STATE			= 0x00000002;
		private const int LINEAGENTSTATUS_NEXTSTATE		= 0x00000004;
		private const int LINEAGENTSTATUS_ACTIVITY		= 0x00000008;
		private const int LINEAGENTSTATUS_ACTIVITYLIST	= 0x00000010;
		private const int LINEAGENTSTATUS_GROUPLIST		= 0x00000020;
		private const int LINEAGENTSTATUS_CAPSCHANGE	= 0x00000040;
		private const int LINEAGENTSTATUS_VALIDSTATES	= 0x00000080;
		private const int LINEAGENTSTATUS_VALIDNEXTSTATES= 0x00000100;
		// ACD TSPs
		private const uint ACDTSP_HICOM						= 1;
		/// <summary>
		/// These are counts, not bits: 1 | 2 gives 3, which is already the third name, so they
		/// cannot be combined. They are uint and private, while CACDAgentInit takes its ACD_TSP
		/// argument as int, so a caller passes the bare number there.
		/// </summary>
		private const uint ACDTSP_NITSUKO_DX500				= 2;
		private const uint ACDTSP_NORTELMERIDIAN_PACKAGE_AB	= 3;
		private const uint ACDTSP_NORTELMERIDIAN_PACKAGE_CD	= 4;
		// Line Device States
		private const int LINEDEVSTATE_OTHER			= 0x00000001;
		/// <summary>
		/// CallBackProc matches CValue2 of MSG_LINEDEVSTATE against exactly these thirteen values
		/// and raises LineDevState with the matching name. The sequence skips bits such as 0x2,
		/// 0x10 and 0x20, and a value with any of those bits raises no event.
		/// </summary>
		private const int LINEDEVSTATE_CONNECTED		= 0x00000004;
		private const int LINEDEVSTATE_DISCONNECTED		= 0x00000008;
		private const int LINEDEVSTATE_INSERVICE		= 0x00000040;
		private const int LINEDEVSTATE_OUTOFSERVICE		= 0x00000080;
		private const int LINEDEVSTATE_MAINTENANCE		= 0x00000100;
		private const int LINEDEVSTATE_OPEN				= 0x00000200;
		private const int LINEDEVSTATE_CLOSE			= 0x00000400;
		private const int LINEDEVSTATE_REINIT			= 0x00040000;
		private const int LINEDEVSTATE_CAPSCHANGE		= 0x00100000;
		private const int LINEDEVSTATE_CONFIGCHANGE		= 0x00200000;
		private const int LINEDEVSTATE_TRANSLATECHANGE	= 0x00400000;
		private const int LINEDEVSTATE_REMOVED			= 0x01000000;
		// Completion Modes
		private const int CMODE_CAMPON					= 0x00000001;
		/// <summary>
		/// The three CMODE_ values equal the first three LINECALLCOMPLMODE_ values below, name for
		/// name, so either group gives the same number.
		/// </summary>
		private const int CMODE_CALLBACK				= 0x00000002;
		private const int CMODE_INTRUDE					= 0x00000004;
		// Call States
		private const int LINECALLSTATE_IDLE			= 0x00000001;
		/// <summary>
		/// Sixteen single bits from 0x1 to 0x8000 with no gaps. CallBackProc has a case for every
		/// one of them, and the literal name each case passes to CallState is spelled exactly like
		/// the constant it matches. A new state added here raises no event until a matching case is
		/// added there.
		/// </summary>
		private const int LINECALLSTATE_OFFERING		= 0x00000002;
		private const int LINECALLSTATE_ACCEPTED		= 0x00000004;
		private const int LINECALLSTATE_DIALTONE		= 0x00000008;
		private const int LINECALLSTATE_DIALING			= 0x00000010;
		private const int LINECALLSTATE_RINGBACK		= 0x00000020;
		private const int LINECALLSTATE_BUSY			= 0x00000040;
		private const int LINECALLSTATE_SPECIALINFO		= 0x00000080;
		private const int LINECALLSTATE_CONNECTED		= 0x00000100;
		private const int LINECALLSTATE_PROCEEDING		= 0x00000200;
		private const int LINECALLSTATE_ONHOLD			= 0x00000400;
		private const int LINECALLSTATE_CONFERENCED		= 0x00000800;
		private const int LINECALLSTATE_ONHOLDPENDCONF	= 0x00001000;
		private const int LINECALLSTATE_ONHOLDPENDTRANSFER= 0x00002000;
		private const int LINECALLSTATE_DISCONNECTED	= 0x00004000;
		private const int LINECALLSTATE_UNKNOWN			= 0x00008000;
		// Call Info States
		private const int LINECALLINFOSTATE_OTHER		= 0x00000001;
		/// <summary>
		/// One bit per name, from 0x1 to 0x40000000. The highest value stays below the sign bit, so
		/// the whole group fits a signed int, and CgetCallInfoStates returns its mask as a positive
		/// number.
		/// </summary>
		private const int LINECALLINFOSTATE_DEVSPECIFIC	= 0x00000002;
		private const int LINECALLINFOSTATE_BEARERMODE	= 0x00000004;
		private const int LINECALLINFOSTATE_RATE		= 0x00000008;
		private const int LINECALLINFOSTATE_MEDIAMODE	= 0x00000010;
		private const int LINECALLINFOSTATE_APPSPECIFIC	= 0x00000020;
		private const int LINECALLINFOSTATE_CALLID		= 0x00000040;
		private const int LINECALLINFOSTATE_RELATEDCALLID= 0x00000080;
		private const int LINECALLINFOSTATE_ORIGIN		= 0x00000100;
		private const int LINECALLINFOSTATE_REASON		= 0x00000200;
		private const int LINECALLINFOSTATE_COMPLETIONID= 0x00000400;
		private const int LINECALLINFOSTATE_NUMOWNERINCR= 0x00000800;
		private const int LINECALLINFOSTATE_NUMOWNERDECR= 0x00001000;
		private const int LINECALLINFOSTATE_NUMMONITORS	= 0x00002000;
		private const int LINECALLINFOSTATE_TRUNK		= 0x00004000;
		private const int LINECALLINFOSTATE_CALLERID	= 0x00008000;
		private const int LINECALLINFOSTATE_CALLEDID	= 0x00010000;
		private const int LINECALLINFOSTATE_CONNECTEDID	= 0x00020000;
		private const int LINECALLINFOSTATE_REDIRECTIONID= 0x00040000;
		private const int LINECALLINFOSTATE_REDIRECTINGID= 0x00080000;
		private const int LINECALLINFOSTATE_DISPLAY		= 0x00100000;
		private const int LINECALLINFOSTATE_USERUSERINFO= 0x00200000;
		private const int LINECALLINFOSTATE_HIGHLEVELCOMP= 0x00400000;
		private const int LINECALLINFOSTATE_LOWLEVELCOMP= 0x00800000;
		private const int LINECALLINFOSTATE_CHARGINGINFO= 0x01000000;
		private const int LINECALLINFOSTATE_TERMINAL	= 0x02000000;
		private const int LINECALLINFOSTATE_DIALPARAMS	= 0x04000000;
		private const int LINECALLINFOSTATE_MONITORMODES= 0x08000000;
		private const int LINECALLINFOSTATE_TREATMENT	= 0x10000000;
		private const int LINECALLINFOSTATE_QOS			= 0x20000000;
		private const int LINECALLINFOSTATE_CALLDATA	= 0x40000000;
		// Media Modes
		public const int LINEMEDIAMODE_UNKNOWN		= 0x00000002;
		/// <summary>
		/// Public, so callers can OR them into the MediaMode argument of CTapiLineOpen or
		/// CTapiLineOpenAll. INTERACTIVEVOICE | DATAMODEM, for example, gives 0x00000014. The list
		/// starts at 0x2, so no name here has the value 0x1.
		/// </summary>
		public const int LINEMEDIAMODE_INTERACTIVEVOICE= 0x00000004;
		public const int LINEMEDIAMODE_AUTOMATEDVOICE= 0x00000008;
		public const int LINEMEDIAMODE_DATAMODEM    = 0x00000010;
		public const int LINEMEDIAMODE_G3FAX		= 0x00000020;
		public const int LINEMEDIAMODE_TDD			= 0x00000040;
		public const int LINEMEDIAMODE_G4FAX		= 0x00000080;
		public const int LINEMEDIAMODE_DIGITALDATA  = 0x00000100;
		public const int LINEMEDIAMODE_TELETEX      = 0x00000200;
		public const int LINEMEDIAMODE_VIDEOTEX     = 0x00000400;
		public const int LINEMEDIAMODE_TELEX        = 0x00000800;
		public const int LINEMEDIAMODE_MIXED        = 0x00001000;
		public const int LINEMEDIAMODE_ADSI         = 0x00002000;
		public const int LINEMEDIAMODE_VOICEVIEW    = 0x00004000;
		public const int LINEMEDIAMODE_VIDEO		= 0x00008000;
		// Busy Modes
		private const int LINEBUSYMODE_STATION		= 0x00000001;
		/// <summary>
		/// CgetBusyModes returns these as a single int. With STATION and TRUNK both set it reads 3,
		/// and CgetBusyModesString renders such a value through type code 2.
		/// </summary>
		private const int LINEBUSYMODE_TRUNK		= 0x00000002;
		private const int LINEBUSYMODE_UNKNOWN		= 0x00000004;
		private const int LINEBUSYMODE_UNAVAIL		= 0x00000008;


		// Bearer Modes
		private const int LINEBEARERMODE_VOICE      = 0x00000001;
		/// <summary>
		/// Eight bits, 0x1 to 0x80. CgetBearerModes and CgetBearerModesString each call
		/// getBearerModes themselves, so calling both makes two native reads rather than sharing
		/// one value.
		/// </summary>
		private const int LINEBEARERMODE_SPEECH     = 0x00000002;
		private const int LINEBEARERMODE_MULTIUSE   = 0x00000004;
		private const int LINEBEARERMODE_DATA		= 0x00000008;
		private const int LINEBEARERMODE_ALTSPEECHDATA= 0x00000010;
		private const int LINEBEARERMODE_NONCALLSIGNALING= 0x00000020;
		private const int LINEBEARERMODE_PASSTHROUGH= 0x00000040;
		private const int LINEBEARERMODE_RESTRICTEDDATA= 0x00000080;

		// Park Modes
		private const int LINEPARKMODE_DIRECTED		= 0x00000001;
		/// <summary>
		/// Only two bits. CgetParkModes returns them raw, and CgetParkModesString uses type code
		/// 17, so a value of 3 means both bits are set.
		/// </summary>
		private const int LINEPARKMODE_NONDIRECTED	= 0x00000002;

		// Dial tone Modes
		private const int LINEDIALTONEMODE_NORMAL	= 0x00000001;
		/// <summary>
		/// Six bits, 0x1 to 0x20. CgetDialToneModes returns the raw mask, and
		/// CgetDialToneModesString passes the same kind of value with type code 13.
		/// </summary>
		private const int LINEDIALTONEMODE_SPECIAL	= 0x00000002;
		private const int LINEDIALTONEMODE_INTERNAL	= 0x00000004;
		private const int LINEDIALTONEMODE_EXTERNAL	= 0x00000008;
		private const int LINEDIALTONEMODE_UNKNOWN	= 0x00000010;
		private const int LINEDIALTONEMODE_UNAVAIL	= 0x00000020;
		
		// Call Completion Modes
		private const int LINECALLCOMPLMODE_CAMPON	= 0x00000001;
		/// <summary>
		/// The first three values repeat CMODE_CAMPON, CMODE_CALLBACK and CMODE_INTRUDE, and only
		/// this group adds 0x8. CgetCallCompletionModesString describes such a mask through type
		/// code 20.
		/// </summary>
		private const int LINECALLCOMPLMODE_CALLBACK= 0x00000002;
		private const int LINECALLCOMPLMODE_INTRUDE	= 0x00000004;
		private const int LINECALLCOMPLMODE_MESSAGE	= 0x00000008;
		
		// Call Reasons
		private const int LINECALLREASON_DIRECT		=0x00000001;
		/// <summary>
		/// The bits cover 0x1 to 0x8000, but the lines are not in order of value: CAMPEDON is
		/// 0x4000 and is written before INTRUDE at 0x1000 and PARKED at 0x2000. CallBackProc passes
		/// the raw CValue2 of MSG_CALLREASON to CallReason without matching it against these.
		/// </summary>
		private const int LINECALLREASON_FWDBUSY 	=0x00000002;
		private const int LINECALLREASON_FWDNOANSWER=0x00000004;
		private const int LINECALLREASON_FWDUNCOND	=0x00000008;
		private const int LINECALLREASON_PICKUP		=0x00000010;
		private const int LINECALLREASON_UNPARK		=0x00000020;
		private const int LINECALLREASON_REDIRECT	=0x00000040;
		private const int LINECALLREASON_CALLCOMPLETION=0x00000080;
		private const int LINECALLREASON_TRANSFER	=0x00000100;
		private const int LINECALLREASON_REMINDER	=0x00000200;
		private const int LINECALLREASON_UNKNOWN	=0x00000400;
		private const int LINECALLREASON_UNAVAIL	=0x00000800;
		private const int LINECALLREASON_CAMPEDON  =0x00004000;
		private const int LINECALLREASON_INTRUDE   =0x00001000;
		private const int LINECALLREASON_PARKED    =0x00002000;
		private const int LINECALLREASON_ROUTEREQUEST=0x00008000;
		
		// Call Origins
		private const int LINECALLORIGIN_OUTBOUND	= 0x00000001;
		/// <summary>
		/// No name has 0x8, so the values jump from EXTERNAL at 0x4 to UNKNOWN at 0x10. As with
		/// call reasons, CallBackProc hands MSG_CALLORIGIN values to CallOrigin unmatched.
		/// </summary>
		private const int LINECALLORIGIN_INTERNAL	= 0x00000002;
		private const int LINECALLORIGIN_EXTERNAL	= 0x00000004;
		private const int LINECALLORIGIN_UNKNOWN	= 0x00000010;
		private const int LINECALLORIGIN_UNAVAIL	= 0x00000020;
		private const int LINECALLORIGIN_CONFERENCE	= 0x00000040;
		private const int LINECALLORIGIN_INBOUND    = 0x00000080;

		// Call priveleges
		private const int LINECALLPRIVILEGE_NONE	=0x00000001;
		/// <summary>
		/// Three bits. CTapiLineOpen passes CallPrivilege through as given, and
		/// CTapiLineSetCallPrivilege sets one for a single call handle. Both take int, so MONITOR |
		/// OWNER would go out as 6.
		/// </summary>
		private const int LINECALLPRIVILEGE_MONITOR	=0x00000002;
		private const int LINECALLPRIVILEGE_OWNER	=0x00000004;

		// Call Feature Flags
		private const uint LINECALLFEATURE_ACCEPT			=	0x00000001;
		/// <summary>
		/// The group is uint because LINECALLFEATURE_SETCALLDATA sets bit 31, 0x80000000, which has
		/// no positive int literal. CgetCallFeatures returns int, so a native mask with that bit
		/// set comes back negative: a mask of only 0x80000000 reads as -2147483648.
		/// </summary>
		private const uint LINECALLFEATURE_ADDTOCONF		=   0x00000002;
		private const uint LINECALLFEATURE_ANSWER			= 	0x00000004;
		private const uint LINECALLFEATURE_BLINDTRANSFER	=   0x00000008;
		private const uint LINECALLFEATURE_COMPLETECALL		=	0x00000010;
		private const uint LINECALLFEATURE_COMPLETETRANSF	=   0x00000020;
		private const uint LINECALLFEATURE_DIAL				=	0x00000040;
		private const uint LINECALLFEATURE_DROP				=	0x00000080;
		private const uint LINECALLFEATURE_GATHERDIGITS		=	0x00000100;
		private const uint LINECALLFEATURE_GENERATEDIGITS	=	0x00000200;
		private const uint LINECALLFEATURE_GENERATETONE		=	0x00000400;
		private const uint LINECALLFEATURE_HOLD				=	0x00000800;
		private const uint LINECALLFEATURE_MONITORDIGITS	=	0x00001000;
		private const uint LINECALLFEATURE_MONITORMEDIA		=	0x00002000;
		private const uint LINECALLFEATURE_MONITORTONES		=	0x00004000;
		private const uint LINECALLFEATURE_PARK				=	0x00008000;
		private const uint LINECALLFEATURE_PREPAREADDCONF	=	0x00010000;
		private const uint LINECALLFEATURE_REDIRECT			=	0x00020000;
		private const uint LINECALLFEATURE_REMOVEFROMCONF	=	0x00040000;
		private const uint LINECALLFEATURE_SECURECALL		=	0x00080000;
		private const uint LINECALLFEATURE_SENDUSERUSER		=	0x00100000;
		private const uint LINECALLFEATURE_SETCALLPARAMS	=	0x00200000;
		private const uint LINECALLFEATURE_SETMEDIACONTROL	=	0x00400000;
		private const uint LINECALLFEATURE_SETTERMINAL		=	0x00800000;
		private const uint LINECALLFEATURE_SETUPCONF		=	0x01000000;
		private const uint LINECALLFEATURE_SETUPTRANSFER	=	0x02000000;
		private const uint LINECALLFEATURE_SWAPHOLD			=	0x04000000;
		private const uint LINECALLFEATURE_UNHOLD			=	0x08000000;
		private const uint LINECALLFEATURE_RELEASEUSERUSERINFO= 0x10000000;
		private const uint LINECALLFEATURE_SETTREATMENT		=	0x20000000;
		private const uint LINECALLFEATURE_SETQOS			=	0x40000000;
		private const uint LINECALLFEATURE_SETCALLDATA		=	0x80000000;
		
		// Call Feature Flags 2
		private const uint LINECALLFEATURE2_NOHOLDCONFERENCE = 0x00000001;
		/// <summary>
		/// Ten bits, 0x1 to 0x200, declared uint like the first feature group. CgetCallFeatures2
		/// returns the raw int, and CgetCallFeatures2String describes it through type code 6.
		/// </summary>
		private const uint LINECALLFEATURE2_ONESTEPTRANSFER  = 0x00000002;
		private const uint LINECALLFEATURE2_COMPLCAMPON      = 0x00000004;
		private const uint LINECALLFEATURE2_COMPLCALLBACK    = 0x00000008;
		private const uint LINECALLFEATURE2_COMPLINTRUDE     = 0x00000010;
		private const uint LINECALLFEATURE2_COMPLMESSAGE     = 0x00000020;
		private const uint LINECALLFEATURE2_TRANSFERNORM     = 0x00000040;
		private const uint LINECALLFEATURE2_TRANSFERCONF     = 0x00000080;
		private const uint LINECALLFEATURE2_PARKDIRECT       = 0x00000100;
		private const uint LINECALLFEATURE2_PARKNONDIRECT    = 0x00000200;

		// Transfermodes
		public const int LINETRANSFERMODE_TRANSFER	= 0x00000001;
		/// <summary>
		/// Public, so callers can pass 1 or 2 as the TransMode argument of
		/// CTapiLineCompleteTransfer, which forwards it unchanged.
		/// </summary>
		public const int LINETRANSFERMODE_CONFERENCE= 0x00000002;
		
		// Disconnect Modes
		private const uint LINEDISCONNECTMODE_NORMAL		= 0x00000001;
		/// <summary>
		/// From 0x1000 onward the lines are not in order of value: BLOCKED at 0x20000 comes before
		/// CANCELLED at 0x80000 and DONOTDISTURB at 0x40000. Each is still a distinct bit, so the
		/// bitmask that CgetDisconnectModes returns can carry several at once.
		/// </summary>
		private const uint LINEDISCONNECTMODE_UNKNOWN		= 0x00000002;
		private const uint LINEDISCONNECTMODE_REJECT		= 0x00000004;
		private const uint LINEDISCONNECTMODE_PICKUP		= 0x00000008;
		private const uint LINEDISCONNECTMODE_FORWARDED		= 0x00000010;
		private const uint LINEDISCONNECTMODE_BUSY			= 0x00000020;
		private const uint LINEDISCONNECTMODE_NOANSWER		= 0x00000040;
		private const uint LINEDISCONNECTMODE_BADADDRESS	= 0x00000080;
		private const uint LINEDISCONNECTMODE_UNREACHABLE	= 0x00000100;
		private const uint LINEDISCONNECTMODE_CONGESTION	= 0x00000200;
		private const uint LINEDISCONNECTMODE_INCOMPATIBLE	= 0x00000400;
		private const uint LINEDISCONNECTMODE_UNAVAIL		= 0x00000800;
		private const uint LINEDISCONNECTMODE_BLOCKED		= 0x00020000; 
		private const uint LINEDISCONNECTMODE_CANCELLED		= 0x00080000; 
		private const uint LINEDISCONNECTMODE_DONOTDISTURB	= 0x00040000; 
		private const uint LINEDISCONNECTMODE_NODIALTONE	= 0x00001000; 
		private const uint LINEDISCONNECTMODE_NUMBERCHANGED = 0x00002000;
		private const uint LINEDISCONNECTMODE_OUTOFORDER	= 0x00004000; 
		private const uint LINEDISCONNECTMODE_TEMPFAILURE	= 0x00008000; 
		private const uint LINEDISCONNECTMODE_QOSUNAVAIL	= 0x00010000; 

		/// <summary>
		/// Two bits, so a value of 3 sets both. CgetAddressModes returns such a value raw, as a
		/// plain int.
		/// </summary>
		private const uint LINEADDRESSMODE_ADDRESSID		= 0x00000001;
		private const uint LINEADDRESSMODE_DIALABLEADDR		= 0x00000002; 
		
		// Digit Modes
		public const int LINEDIGITMODE_PULSE		= 0x00000001;
		/// <summary>
		/// Public, so callers can pass these as the DigitMode argument of CTapiLineMonitorDigits.
		/// DTMF | DTMFEND gives 6.
		/// </summary>
		public const int LINEDIGITMODE_DTMF			= 0x00000002;
		public const int LINEDIGITMODE_DTMFEND		= 0x00000004;
		
		// TAPI Errors
		private const int TAPIERR_CONNECTED		=0;
		/// <summary>
		/// TAPIERR_CONNECTED is 0 and the rest count down from -1 to -19, so unlike the LINEERR
		/// group below they fit int directly and compare with an int status without a cast.
		/// </summary>
		private const int TAPIERR_DROPPED		=-1;
		private const int TAPIERR_NOREQUESTRECIPIENT=-2;
		private const int TAPIERR_REQUESTQUEUEFULL	=-3;
		private const int TAPIERR_INVALDESTADDRESS	=-4;
		private const int TAPIERR_INVALWINDOWHANDLE	=-5;
		private const int TAPIERR_INVALDEVICECLASS	=-6;
		private const int TAPIERR_INVALDEVICEID		=-7;
		private const int TAPIERR_DEVICECLASSUNAVAIL=-8;
		private const int TAPIERR_DEVICEIDUNAVAIL	=-9;
		private const int TAPIERR_DEVICEINUSE		=-10;
		private const int TAPIERR_DESTBUSY			=-11;
		private const int TAPIERR_DESTNOANSWER		=-12;
		private const int TAPIERR_DESTUNAVAIL		=-13;
		private const int TAPIERR_UNKNOWNWINHANDLE	=-14;
		private const int TAPIERR_UNKNOWNREQUESTID	=-15;
		private const int TAPIERR_REQUESTFAILED		=-16;
		private const int TAPIERR_REQUESTCANCELLED 	=-17;
		private const int TAPIERR_INVALPOINTER		=-18;
		private const int TAPIERR_NOTADMIN			=-19; 
		
		// TAPI2 Standard Errors
		private const uint LINEERR_ALLOCATED		=     0x80000001;
		/// <summary>
		/// Every value sets bit 31, so they are uint. An import that returns int yields them as
		/// negative numbers: 0x80000048 comes back as -2147483576. A comparison therefore needs one
		/// side cast, as in (uint)result == LINEERR_OPERATIONFAILED. The numbering skips 0x80000004
		/// and 0x80000031.
		/// </summary>
		private const uint LINEERR_BADDEVICEID		=     0x80000002;
		private const uint LINEERR_BEARERMODEUNAVAIL=     0x80000003;
		private const uint LINEERR_CALLUNAVAIL		=     0x80000005;
		private const uint LINEERR_COMPLETIONOVERRUN=     0x80000006;
		private const uint LINEERR_CONFERENCEFULL	=     0x80000007;
		private const uint LINEERR_DIALBILLING		=     0x80000008;
		private const uint LINEERR_DIALDIALTONE		=     0x80000009;
		private const uint LINEERR_DIALPROMPT		=     0x8000000A;
		private const uint LINEERR_DIALQUIET		=     0x8000000B;
		private const uint LINEERR_INCOMPATIBLEAPIVERSION= 0x8000000C;
		private const uint LINEERR_INCOMPATIBLEEXTVERSION= 0x8000000D;
		private const uint LINEERR_INIFILECORRUPT	=     0x8000000E;
		private const uint LINEERR_INUSE			=     0x8000000F;
		private const uint LINEERR_INVALADDRESS		=     0x80000010;
		private const uint LINEERR_INVALADDRESSID	=     0x80000011;
		private const uint LINEERR_INVALADDRESSMODE	=     0x80000012;
		private const uint LINEERR_INVALADDRESSSTATE=     0x80000013;
		private const uint LINEERR_INVALAPPHANDLE	=     0x80000014;
		private const uint LINEERR_INVALAPPNAME		=     0x80000015;
		private const uint LINEERR_INVALBEARERMODE	=     0x80000016;
		private const uint LINEERR_INVALCALLCOMPLMODE=    0x80000017;
		private const uint LINEERR_INVALCALLHANDLE	=     0x80000018;
		private const uint LINEERR_INVALCALLPARAMS	=     0x80000019;
		private const uint LINEERR_INVALCALLPRIVILEGE=    0x8000001A;
		private const uint LINEERR_INVALCALLSELECT	=     0x8000001B;
		private const uint LINEERR_INVALCALLSTATE	=     0x8000001C;
		private const uint LINEERR_INVALCALLSTATELIST=    0x8000001D;
		private const uint LINEERR_INVALCARD		=     0x8000001E;
		private const uint LINEERR_INVALCOMPLETIONID=     0x8000001F;
		private const uint LINEERR_INVALCONFCALLHANDLE=   0x80000020;
		private const uint LINEERR_INVALCONSULTCALLHANDLE=0x80000021;
		private const uint LINEERR_INVALCOUNTRYCODE	=     0x80000022;
		private const uint LINEERR_INVALDEVICECLASS	=     0x80000023;
		private const uint LINEERR_INVALDEVICEHANDLE=     0x80000024;
		private const uint LINEERR_INVALDIALPARAMS	=     0x80000025;
		private const uint LINEERR_INVALDIGITLIST	=     0x80000026;
		private const uint LINEERR_INVALDIGITMODE	=     0x80000027;
		private const uint LINEERR_INVALDIGITS		=     0x80000028;
		private const uint LINEERR_INVALEXTVERSION	=     0x80000029;
		private const uint LINEERR_INVALGROUPID		=     0x8000002A;
		private const uint LINEERR_INVALLINEHANDLE	=     0x8000002B;
		private const uint LINEERR_INVALLINESTATE	=     0x8000002C;
		private const uint LINEERR_INVALLOCATION	=     0x8000002D;
		private const uint LINEERR_INVALMEDIALIST	=     0x8000002E;
		private const uint LINEERR_INVALMEDIAMODE	=     0x8000002F;
		private const uint LINEERR_INVALMESSAGEID	=     0x80000030;
		private const uint LINEERR_INVALPARAM		=     0x80000032;
		private const uint LINEERR_INVALPARKID		=     0x80000033;
		private const uint LINEERR_INVALPARKMODE	=     0x80000034;
		private const uint LINEERR_INVALPOINTER		=     0x80000035;
		private const uint LINEERR_INVALPRIVSELECT	=     0x80000036;
		private const uint LINEERR_INVALRATE		=     0x80000037;
		private const uint LINEERR_INVALREQUESTMODE	=     0x80000038;
		private const uint LINEERR_INVALTERMINALID	=     0x80000039;
		private const uint LINEERR_INVALTERMINALMODE=     0x8000003A;
		private const uint LINEERR_INVALTIMEOUT		=     0x8000003B;
		private const uint LINEERR_INVALTONE		=     0x8000003C;
		private const uint LINEERR_INVALTONELIST	=     0x8000003D;
		private const uint LINEERR_INVALTONEMODE	=     0x8000003E;
		private const uint LINEERR_INVALTRANSFERMODE=     0x8000003F;
		private const uint LINEERR_LINEMAPPERFAILED	=     0x80000040;
		private const uint LINEERR_NOCONFERENCE		=     0x80000041;
		private const uint LINEERR_NODEVICE			=     0x80000042;
		private const uint LINEERR_NODRIVER			=     0x80000043;
		private const uint LINEERR_NOMEM			=     0x80000044;
		private const uint LINEERR_NOREQUEST		=     0x80000045;
		private const uint LINEERR_NOTOWNER			=     0x80000046;
		private const uint LINEERR_NOTREGISTERED	=     0x80000047;
		private const uint LINEERR_OPERATIONFAILED=       0x80000048;
		private const uint LINEERR_OPERATIONUNAVAIL=      0x80000049;
		private const uint LINEERR_RATEUNAVAIL		=     0x8000004A;
		private const uint LINEERR_RESOURCEUNAVAIL	=     0x8000004B;
		private const uint LINEERR_REQUESTOVERRUN	=     0x8000004C;
		private const uint LINEERR_STRUCTURETOOSMALL= 0x8000004D;
		private const uint LINEERR_TARGETNOTFOUND	=     0x8000004E;
		private const uint LINEERR_TARGETSELF		=     0x8000004F;
		private const uint LINEERR_UNINITIALIZED	=     0x80000050;
		private const uint LINEERR_USERUSERINFOTOOBIG=    0x80000051;
		private const uint LINEERR_REINIT			=     0x80000052;
		private const uint LINEERR_ADDRESSBLOCKED	=     0x80000053;
		private const uint LINEERR_BILLINGREJECTED	=     0x80000054;
		private const uint LINEERR_INVALFEATURE		=     0x80000055;
		private const uint LINEERR_NOMULTIPLEINSTANCE=    0x80000056;
		private const uint LINEERR_INVALAGENTID		=     0x80000057;
		private const uint LINEERR_INVALAGENTGROUP	=     0x80000058;
		private const uint LINEERR_INVALPASSWORD	=     0x80000059;
		private const uint LINEERR_INVALAGENTSTATE	=     0x8000005A;
		private const uint LINEERR_INVALAGENTACTIVITY=    0x8000005B;
		private const uint LINEERR_DIALVOICEDETECT	=     0x8000005C;
		private const uint LINEERR_USERCANCELLED	=     0x8000005D;
		private const uint LINEERR_INVALADDRESSTYPE	=     0x8000005E;
		private const uint LINEERR_INVALAGENTSESSIONSTATE= 0x8000005F;
		private const uint LINEERR_DISCONNECTED		=     0x80000060;
		
		// Phone hook switch device
		private const int PHONEHOOKSWITCHDEV_HANDSET= 0x00000001;
		/// <summary>
		/// Bits 0x1, 0x2 and 0x4, so HANDSET | HEADSET gives 5. CTapiPhoneSetHookSwitch and
		/// CTapiPhoneSetVolume take the device as int and pass it on unchanged.
		/// </summary>
		private const int PHONEHOOKSWITCHDEV_SPEAKER= 0x00000002;
		private const int PHONEHOOKSWITCHDEV_HEADSET= 0x00000004;

		// Phone hook switch mode
		private const int PHONEHOOKSWITCHMODE_ONHOOK	= 0x00000001;
		/// <summary>
		/// Single bits 0x1 to 0x10. CallBackProc passes CValue2 and CValue3 of MSG_PHONEHOOK
		/// straight to PhoneHook without matching them against these names.
		/// </summary>
		private const int PHONEHOOKSWITCHMODE_MIC		= 0x00000002;
		private const int PHONEHOOKSWITCHMODE_SPEAKER  = 0x00000004;
		private const int PHONEHOOKSWITCHMODE_MICSPEAKER= 0x00000008;
		private const int PHONEHOOKSWITCHMODE_UNKNOWN	= 0x00000010;

		// Phone lamp mode
		private const int PHONELAMPMODE_DUMMY	       =   0x00000001;  
		/// <summary>
		/// Single bits 0x1 to 0x80. CgetPhoneLamp returns a lamp mode through its ref argument,
		/// CTapiPhoneSetLamp sends one, and the PhoneLamp event carries CValue2 and CValue3
		/// unmatched.
		/// </summary>
		private const int PHONELAMPMODE_OFF		       =   0x00000002;
		private const int PHONELAMPMODE_STEADY         =   0x00000004;
		private const int PHONELAMPMODE_WINK           =   0x00000008;
		private const int PHONELAMPMODE_FLASH          =   0x00000010;
		private const int PHONELAMPMODE_FLUTTER        =   0x00000020;
		private const int PHONELAMPMODE_BROKENFLUTTER  =   0x00000040;
		private const int PHONELAMPMODE_UNKNOWN		  =   0x00000080;
		
		// Phone button function
		private const int PHONEBUTTONFUNCTION_UNKNOWN	 =	0;  // Samples: unknown
		/// <summary>
		/// Unlike the bit groups above, these are consecutive numbers from 0 to 46. A button
		/// function is compared for equality, not tested with a mask: 3 | 4 gives 7, which is
		/// another function.
		/// </summary>
		private const int PHONEBUTTONFUNCTION_CONFERENCE =	1;  // Samples: conversation
		private const int PHONEBUTTONFUNCTION_TRANSFER	 =  2;  // Samples: conversation
		private const int PHONEBUTTONFUNCTION_DROP		 =  3;  // Samples: conversation
		private const int PHONEBUTTONFUNCTION_HOLD		 =  4;  // Samples: conversation
		private const int PHONEBUTTONFUNCTION_RECALL	 =  5;  // Samples: conversation
		private const int PHONEBUTTONFUNCTION_DISCONNECT =	6;  // Samples: conversation
		private const int PHONEBUTTONFUNCTION_CONNECT	 =  7;  // Samples: conversation
		private const int PHONEBUTTONFUNCTION_MSGWAITON	 =  8;  // Samples: voice message
		private const int PHONEBUTTONFUNCTION_MSGWAITOFF =	9;  // Samples: voice message
		private const int PHONEBUTTONFUNCTION_RING		 =  10; // Samples: conversation
		private const int PHONEBUTTONFUNCTION_ABBREVDIAL =	11; // Samples: numbers
		private const int PHONEBUTTONFUNCTION_FORWARD	 =  12; // Samples: forwarding
		private const int PHONEBUTTONFUNCTION_PICKUP	 =  13; // Samples: pickup
		private const int PHONEBUTTONFUNCTION_RINGAGAIN	 =	14; // Samples: conversation
		private const int PHONEBUTTONFUNCTION_PARK		 =  15; // Samples: functions
		private const int PHONEBUTTONFUNCTION_REJECT	 =  16; // Samples: functions
		private const int PHONEBUTTONFUNCTION_REDIRECT	 =  17; // Samples: functions
		private const int PHONEBUTTONFUNCTION_MUTE		 =  18; // Samples: conversation
		private const int PHONEBUTTONFUNCTION_VOLUMEUP	 =	19; // Samples: conversation
		private const int PHONEBUTTONFUNCTION_VOLUMEDOWN =  20; // Samples: conversation
		private const int PHONEBUTTONFUNCTION_SPEAKERON	 =	21; // Samples: conversation
		private const int PHONEBUTTONFUNCTION_SPEAKEROFF =  22; // Samples: conversation
		private const int PHONEBUTTONFUNCTION_FLASH		 =  23; // Samples: conversation
		private const int PHONEBUTTONFUNCTION_DATAON	 =  24; // Samples: functions
		private const int PHONEBUTTONFUNCTION_DATAOFF	 =  25; // Samples: functions
		private const int PHONEBUTTONFUNCTION_DONOTDISTURB= 26; // Samples: functions
		private const int PHONEBUTTONFUNCTION_INTERCOM	 =	27; // Samples: functions
		private const int PHONEBUTTONFUNCTION_BRIDGEDAPP =  28; // Samples: unknown *
		private const int PHONEBUTTONFUNCTION_BUSY		 =  29; // Samples: conversation
		private const int PHONEBUTTONFUNCTION_CALLAPP	 =  30; // Samples: unknown *
		private const int PHONEBUTTONFUNCTION_DATETIME	 =  31; // Samples: telephone
		private const int PHONEBUTTONFUNCTION_DIRECTORY	 =  32; // Samples: telephone
		private const int PHONEBUTTONFUNCTION_COVER		 =  33; // Samples: functions
		private const int PHONEBUTTONFUNCTION_CALLID	 =  34; // Samples: telephone
		private const int PHONEBUTTONFUNCTION_LASTNUM	 =  35; // Samples: telephone
		private const int PHONEBUTTONFUNCTION_NIGHTSRV	 =  36; // Samples: functions
		private const int PHONEBUTTONFUNCTION_SENDCALLS	 =	37; // Samples: functions
		private const int PHONEBUTTONFUNCTION_MSGINDICATOR= 38; // Samples: functions
		private const int PHONEBUTTONFUNCTION_REPDIAL	 =	39; // Samples: telephone
		private const int PHONEBUTTONFUNCTION_SETREPDIAL =	40; // Samples: telephone
		private const int PHONEBUTTONFUNCTION_SYSTEMSPEED=	41; // Samples: telephone
		private const int PHONEBUTTONFUNCTION_STATIONSPEED= 42; // Samples: telephone
		private const int PHONEBUTTONFUNCTION_CAMPON	 =  43; // Samples: functions
		private const int PHONEBUTTONFUNCTION_SAVEREPEAT =	44; // Samples: telephone
		private const int PHONEBUTTONFUNCTION_QUEUECALL	 =  45; // Samples: queuing
		private const int PHONEBUTTONFUNCTION_NONE       =  46; // Samples: none


		/// <summary>
		/// These button function codes also set bit 31 and need uint. A code that reaches managed
		/// code as an int arrives negative: 0x80000056 reads as -2147483562.
		/// </summary>
		private const uint SIEMENSBUTTONFUNCTION_GENCALLKEY      =  0x80000056;
        /// <summary>
        /// This range overlaps the LINEERR codes. Its first value, 0x80000056, equals
        /// LINEERR_NOMULTIPLEINSTANCE, and the values just after it also collide, so what a number
        /// means depends on where it was read, a button function or a status.
        /// </summary>
        private const uint SIEMENSBUTTONFUNCTION_SELECTLANGUAGE  =  0x80000057;
        private const uint SIEMENSBUTTONFUNCTION_REMOTEFLASH     =  0x80000058;
        private const uint SIEMENSBUTTONFUNCTION_DIALPADKEYA     =  0x80000059;
        /// <summary>
        /// The values jump from 0x80000059 to 0x80000060 here, so 0x8000005A to 0x8000005F have no
        /// name in this group.
        /// </summary>
        private const uint SIEMENSBUTTONFUNCTION_DIALPADKEYB     =  0x80000060;
        private const uint SIEMENSBUTTONFUNCTION_DIALPADKEYC     =  0x80000061;
        private const uint SIEMENSBUTTONFUNCTION_DIALPADKEYD     =  0x80000062;
        private const uint SIEMENSBUTTONFUNCTION_ABSENT          =  0x80000063;
        private const uint SIEMENSBUTTONFUNCTION_HELP            =  0x80000064;
        private const uint SIEMENSBUTTONFUNCTION_RECORDCHARGES   =  0x80000065;
        private const uint SIEMENSBUTTONFUNCTION_MAIL            =  0x80000066;
        private const uint SIEMENSBUTTONFUNCTION_STORETEXT       =  0x80000067;
        private const uint SIEMENSBUTTONFUNCTION_CALLINGNAMEID   =  0x80000068;
        private const uint SIEMENSBUTTONFUNCTION_ATNDTRANSFER    =  0x80000069;
        private const uint SIEMENSBUTTONFUNCTION_ATNDNOTAVAIL    =  0x8000006A;
        private const uint SIEMENSBUTTONFUNCTION_ALTCONTACT      =  0x8000006B;
        private const uint SIEMENSBUTTONFUNCTION_BUSYINDICATOR   =  0x8000006C;
        private const uint SIEMENSBUTTONFUNCTION_ATNDQUEUE       =  0x8000006D;
        private const uint SIEMENSBUTTONFUNCTION_PLUSMINUS       =  0x8000006E;
        private const uint SIEMENSBUTTONFUNCTION_ACDAVAILTOGGLE  =  0x8000006F;
        private const uint SIEMENSBUTTONFUNCTION_MAILBOXMENU     =  0x80000070;
        private const uint SIEMENSBUTTONFUNCTION_VARFWDPOSTDIAL  =  0x80000071;
        private const uint SIEMENSBUTTONFUNCTION_SYSTERMMODE     =  0x80000072;
        private const uint SIEMENSBUTTONFUNCTION_FWDMENU         =  0x80000073;
        private const uint SIEMENSBUTTONFUNCTION_CAFLOGOFF       =  0x80000074;
        private const uint SIEMENSBUTTONFUNCTION_CAFGPLOGOFF     =  0x80000075;
        private const uint SIEMENSBUTTONFUNCTION_CAFAVAIL        =  0x80000076;
        private const uint SIEMENSBUTTONFUNCTION_CAFGPAVAIL      =  0x80000077;
        private const uint SIEMENSBUTTONFUNCTION_CAFUNAVAIL      =  0x80000078;
        private const uint SIEMENSBUTTONFUNCTION_CAFGPUNAVAIL    =  0x80000079;
        private const uint SIEMENSBUTTONFUNCTION_CAFFORWARD      =  0x8000007A;
        private const uint SIEMENSBUTTONFUNCTION_CAFFORWARDCAN   =  0x8000007B;
        private const uint SIEMENSBUTTONFUNCTION_T_VARFWDALL     =  0x8000007C;
        private const uint SIEMENSBUTTONFUNCTION_T_VARFWDBUSY    =  0x8000007D;
        private const uint SIEMENSBUTTONFUNCTION_T_VARFWDNA      =  0x8000007E;
        private const uint SIEMENSBUTTONFUNCTION_T_FIXFWDALL     =  0x8000007F;
        private const uint SIEMENSBUTTONFUNCTION_T_FIXFWDBUSY    =  0x80000080;
        private const uint SIEMENSBUTTONFUNCTION_T_FIXFWDNA      =  0x80000081;
        private const uint SIEMENSBUTTONFUNCTION_CODECALL        =  0x80000082;
        private const uint SIEMENSBUTTONFUNCTION_MSGRSUMMON      =  0x80000083;
        private const uint SIEMENSBUTTONFUNCTION_CALLRCDSILENT   =  0x80000084;
        private const uint SIEMENSBUTTONFUNCTION_STOPHUNT        =  0x80000085;
        private const uint SIEMENSBUTTONFUNCTION_XFERPUSHPULL    =  0x80000086;
        private const uint SIEMENSBUTTONFUNCTION_PARKGROUP       =  0x80000087;
        private const uint SIEMENSBUTTONFUNCTION_VOICECALL       =  0x80000088;
        private const uint SIEMENSBUTTONFUNCTION_SECRXFER        =  0x80000089;
        private const uint SIEMENSBUTTONFUNCTION_SECRINTERCEPT   =  0x8000008A;
        private const uint SIEMENSBUTTONFUNCTION_SECRPICKUP      =  0x8000008B;
        private const uint SIEMENSBUTTONFUNCTION_TIMEDREMINDER   =  0x8000008C;
        private const uint SIEMENSBUTTONFUNCTION_FIXEDCONFGROUP  =  0x8000008D;
        private const uint SIEMENSBUTTONFUNCTION_INTERCOMGROUP   =  0x8000008E;
        private const uint SIEMENSBUTTONFUNCTION_SPEEDSYSGROUP   =  0x8000008F;
        private const uint SIEMENSBUTTONFUNCTION_TAFAS           =  0x80000090;
        private const uint SIEMENSBUTTONFUNCTION_PICKUPGROUP     =  0x80000091;
        private const uint SIEMENSBUTTONFUNCTION_PARKINTERCOM    =  0x80000092;
        private const uint SIEMENSBUTTONFUNCTION_RELAYCONTROL    =  0x80000093;
        private const uint SIEMENSBUTTONFUNCTION_PICKUPINTERCOM  =  0x80000094;
        private const uint SIEMENSBUTTONFUNCTION_ACDDONOTDISTURB =  0x80000095;
        private const uint SIEMENSBUTTONFUNCTION_RELEASETRUNK    =  0x80000096;
        private const uint SIEMENSBUTTONFUNCTION_REJECTCAMPON    =  0x80000097;
        private const uint SIEMENSBUTTONFUNCTION_PICKUPCAMPON    =  0x80000098;
        private const uint SIEMENSBUTTONFUNCTION_CALLWAITINGACT  =  0x80000099;
        private const uint SIEMENSBUTTONFUNCTION_CAMPONMANUAL    =  0x8000009A;
        private const uint SIEMENSBUTTONFUNCTION_DIRECTEDPICKUP  =  0x8000009B;
        private const uint SIEMENSBUTTONFUNCTION_CODELOCK        =  0x8000009C;
        private const uint SIEMENSBUTTONFUNCTION_GETERRORS       =  0x8000009D;
        private const uint SIEMENSBUTTONFUNCTION_GETCHARGES      =  0x8000009E;
        private const uint SIEMENSBUTTONFUNCTION_CLIR            =  0x8000009F;
        private const uint SIEMENSBUTTONFUNCTION_MONITORRLINE    =  0x800000A0;
        private const uint SIEMENSBUTTONFUNCTION_SERVICE_MENU    =  0x800000A1;
        private const uint SIEMENSBUTTONFUNCTION_MENU_SELECT     =  0x800000A2;
        private const uint SIEMENSBUTTONFUNCTION_MENU_FWD        =  0x800000A3;
        private const uint SIEMENSBUTTONFUNCTION_MENU_BWD        =  0x800000A4;
        private const uint SIEMENSBUTTONFUNCTION_MALICIOUSCALLID =  0x800000A5;
        private const uint SIEMENSBUTTONFUNCTION_LASTCALLS       =  0x800000A6;
        private const uint SIEMENSBUTTONFUNCTION_LEAVEMESSAGE    =  0x800000A7;
        private const uint SIEMENSBUTTONFUNCTION_FIXFWDTRUNK     =  0x800000A8;
        private const uint SIEMENSBUTTONFUNCTION_DIRECTORY       =  0x800000A9;
        private const uint SIEMENSBUTTONFUNCTION_DUPLEXVOICECALLPROTECTION = 0x800000AA;
        private const uint SIEMENSBUTTONFUNCTION_RETRIEVECALL    =  0x800000AB;
        private const uint SIEMENSBUTTONFUNCTION_DOOR            =  0x800000AC;
        private const uint SIEMENSBUTTONFUNCTION_DTMF            =  0x800000AD;
        private const uint SIEMENSBUTTONFUNCTION_MONITORROOM     =  0x800000AE;
        private const uint SIEMENSBUTTONFUNCTION_NET_A           =  0x800000AF;
        private const uint SIEMENSBUTTONFUNCTION_NET_B           =  0x800000B0;
        private const uint SIEMENSBUTTONFUNCTION_ASSOCIATEDDIALING  =  0x800000B1;
        private const uint SIEMENSBUTTONFUNCTION_ASSOCIATEDSERVICE  =  0x800000B2;
        private const uint SIEMENSBUTTONFUNCTION_SHOWWAITINGCALLS   =  0x800000B3;
        /// <summary>
        /// The values jump from 0x800000B3 to 0x800000B8, so 0x800000B4 to 0x800000B7 have no name
        /// in this group.
        /// </summary>
        private const uint SIEMENSBUTTONFUNCTION_SPKRONEBCAST       =  0x800000B8;
        private const uint SIEMENSBUTTONFUNCTION_ADL1               =  0x800000B9;
        private const uint SIEMENSBUTTONFUNCTION_ADL2               =  0x800000BA;
        private const uint SIEMENSBUTTONFUNCTION_ADL3               =  0x800000BB;
        private const uint SIEMENSBUTTONFUNCTION_ADL4               =  0x800000BC;
        private const uint SIEMENSBUTTONFUNCTION_AUTOICOM           =  0x800000BD;
        private const uint SIEMENSBUTTONFUNCTION_TMMS               =  0x800000BE;
        private const uint SIEMENSBUTTONFUNCTION_CAMPMSGS           =  0x800000BF;
        private const uint SIEMENSBUTTONFUNCTION_GROUPPICK          =  0x800000C0;
        private const uint SIEMENSBUTTONFUNCTION_MSGWAITCTRL        =  0x800000C1;
        private const uint SIEMENSBUTTONFUNCTION_MSGWAIT            =  0x800000C2;
        private const uint SIEMENSBUTTONFUNCTION_SPKRONEWAY         =  0x800000C3;
        private const uint SIEMENSBUTTONFUNCTION_ADK                =  0x800000C4;
        private const uint SIEMENSBUTTONFUNCTION_DSSKEY             =  0x800000C5;
        private const uint SIEMENSBUTTONFUNCTION_AGTMODEAVL         =  0x800000C6;
        private const uint SIEMENSBUTTONFUNCTION_AGTMODEUNAV        =  0x800000C7;
        private const uint SIEMENSBUTTONFUNCTION_AGTMODEWRK         =  0x800000C8;
        private const uint SIEMENSBUTTONFUNCTION_MANANS             =  0x800000C9;
        private const uint SIEMENSBUTTONFUNCTION_ACDAGTMSG          =  0x800000CA;
        private const uint SIEMENSBUTTONFUNCTION_ACDSUPMSG          =  0x800000CB;
        private const uint SIEMENSBUTTONFUNCTION_ACDEMERMSG         =  0x800000CC;
        private const uint SIEMENSBUTTONFUNCTION_ACDMONSLNT         =  0x800000CD;
        private const uint SIEMENSBUTTONFUNCTION_ACDMONTONE         =  0x800000CE;
        private const uint SIEMENSBUTTONFUNCTION_ACDPRIGRP          =  0x800000CF;
        private const uint SIEMENSBUTTONFUNCTION_ACDSECGRP          =  0x800000D0;
        private const uint SIEMENSBUTTONFUNCTION_ACDPRIQUE          =  0x800000D1;
        private const uint SIEMENSBUTTONFUNCTION_ACDSECQUE          =  0x800000D2;
        private const uint SIEMENSBUTTONFUNCTION_PROGRAM            =  0x800000D3;
        private const uint SIEMENSBUTTONFUNCTION_MAILBOX            =  0x800000D4;
        private const uint SIEMENSBUTTONFUNCTION_HEADSET            =  0x800000D5;
        private const uint SIEMENSBUTTONFUNCTION_CALLBACKKEY        =  0x800000D6;
        private const uint SIEMENSBUTTONFUNCTION_PHONEMAIL          =  0x800000D7;
        private const uint SIEMENSBUTTONFUNCTION_PRIVACY            =  0x800000D8;
        private const uint SIEMENSBUTTONFUNCTION_TOGGLE             =  0x800000D9;
        private const uint SIEMENSBUTTONFUNCTION_DATAKEY            =  0x800000DA;
        private const uint SIEMENSBUTTONFUNCTION_DDSLOCAL           =  0x800000DB;
        private const uint SIEMENSBUTTONFUNCTION_ACCTNUM            =  0x800000DC;
        private const uint SIEMENSBUTTONFUNCTION_AGTLOGON           =  0x800000DD;
        private const uint SIEMENSBUTTONFUNCTION_ACDMSGACK          =  0x800000DE;
        private const uint SIEMENSBUTTONFUNCTION_ACDMSGSCROLL       =  0x800000DF;
        private const uint SIEMENSBUTTONFUNCTION_BUZZPRESET         =  0x800000E0;
        private const uint SIEMENSBUTTONFUNCTION_COSCHANGE          =  0x800000E1;
        private const uint SIEMENSBUTTONFUNCTION_VARFWDALLINT       =  0x800000E2;
        private const uint SIEMENSBUTTONFUNCTION_VARFWDALLEXT       =  0x800000E3;
        private const uint SIEMENSBUTTONFUNCTION_VARFWDBOTH         =  0x800000E4;
        private const uint SIEMENSBUTTONFUNCTION_VARFWDBUSY         =  0x800000E5;
        private const uint SIEMENSBUTTONFUNCTION_VARFWDNA           =  0x800000E6;
        private const uint SIEMENSBUTTONFUNCTION_VARFWDBUSYNA       =  0x800000E7;
        private const uint SIEMENSBUTTONFUNCTION_VARFWDCANCEL       =  0x800000E8;
        private const uint SIEMENSBUTTONFUNCTION_FIXFWDACT          =  0x800000E9;
        private const uint SIEMENSBUTTONFUNCTION_FIXFWDCAN          =  0x800000EA;
        private const uint SIEMENSBUTTONFUNCTION_PVTHOLD            =  0x800000EB;
        private const uint SIEMENSBUTTONFUNCTION_STORE              =  0x800000EC;
        private const uint SIEMENSBUTTONFUNCTION_BADTRUNK           =  0x800000ED;
        private const uint SIEMENSBUTTONFUNCTION_SPKRFIXONE         =  0x800000EE;
        private const uint SIEMENSBUTTONFUNCTION_SPKRTWOWAY         =  0x800000EF;
        private const uint SIEMENSBUTTONFUNCTION_SPKRREJECT         =  0x800000F0;
        private const uint SIEMENSBUTTONFUNCTION_START              =  0x800000F1;
        /// <summary>
        /// The values jump from 0x800000F1 to 0x800000F5, so 0x800000F2 to 0x800000F4 have no name
        /// in this group.
        /// </summary>
        private const uint SIEMENSBUTTONFUNCTION_SYSSPEEDGP2        =  0x800000F5;
        private const uint SIEMENSBUTTONFUNCTION_LINEKEY            =  0x800000F6;
        private const uint SIEMENSBUTTONFUNCTION_OVERRIDE           =  0x800000F7;
        private const uint SIEMENSBUTTONFUNCTION_CLEAR              =  0x800000F8;
        private const uint SIEMENSBUTTONFUNCTION_CANCEL             =  0x800000F9;
        private const uint SIEMENSBUTTONFUNCTION_DTS                =  0x800000FA;
        private const uint SIEMENSBUTTONFUNCTION_INUSEKEY           =  0x800000FB;
        private const uint SIEMENSBUTTONFUNCTION_REPEATID           =  0x800000FC;
        private const uint SIEMENSBUTTONFUNCTION_ROLMPARK           =  0x800000FD;
        private const uint SIEMENSBUTTONFUNCTION_CONFREMLAST        =  0x800000FE;
        private const uint SIEMENSBUTTONFUNCTION_CALLWTG            =  0x800000FF;

		/// <summary>
		/// Set only in Dispose. Once it is true, further Dispose calls, including the one from the
		/// finalizer, do nothing, so TapiLineShutDown runs at most once per object through that
		/// path.
		/// </summary>
		private bool	 disposed; // Detect redundant calls 

		#endregion Constants
		#region TSP Imports
		// "cb" als TAPI-Callback
		private CallBack cb;

		#region TSP Methods
		/// <summary>
		/// No import here names an entry point, so each one is bound by its C# method name, and
		/// renaming a method breaks the lookup in the native DLL. Strings go out with the default
		/// character set, ANSI. Results that are native text addresses come back as int and are
		/// read with getStrFromPtr.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineInitEx(string SN, string KEY, CallBack fp,ref int LineCount,int CInitParam,int CParam);
        /// <summary>
        /// Reached only through CTapiLineShutdown, which Dispose calls. Dispose does not read the
        /// status that comes back, so a failed shutdown goes unreported on that path.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineShutDown();
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getDeviceName(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getDeviceIdFromName(string CDeviceName);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getProviderInfo(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getSwitchInfo(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineOpen(int CDeviceId,int CMediaMode,int CCallPrivilege,int CFlags);
        /// <summary>
        /// The only import here declared void, which is why CTapiLineOpenAll has no status to
        /// return.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern void TapiLineOpenAll(int CMediaMode, int CCallPrivilege, int CFlags);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineClose(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineDeallocCall(int CDeviceId,int CCallHandle);
        /// <summary>
        /// CNumber is converted to an ANSI buffer only for the duration of the call, so the native
        /// side cannot keep that pointer after it returns. Characters that the system code page
        /// cannot represent do not survive the conversion.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineDial(int CDeviceId,string CNumber,int CAddressId,int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineDrop(int CDeviceId,int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineAnswer(int CDeviceId,int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getCallStates(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getCallFeatures(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getCallFeatures2(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getActiveCallFeatures(int CDeviceId, int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getDisconnectModes(int CDeviceId);
		
		[System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineMonitorDigits(int CDeviceId,int CDigitMode, int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineGenerateDigits(int CDeviceId,string CDigits,int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineRedirect(int CDeviceId,string CNumber,int CCallHandle);
		
		[System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getMediaModes(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getAddressModes(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getBearerModes(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getBusyModes(int CDeviceId);

        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getParkModes(int CDeviceId);
		
		// Public Functions we have to "declare"
		[System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getVersion();
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineHold(int CDeviceId,int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineUnhold(int CDeviceId,int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLinePark(int CDeviceId,int CCallHandle, string CParkId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineUnPark(int CDeviceId, string CParkId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineBlindTransfer(int CDeviceId,string CNumber,int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getCallInfoStates(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getTapiVersion(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getNumAddresses(int CDeviceId);

        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getAddress(int CDeviceId,int CAddressId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getDialToneModes(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getCallCompletionModes(int CDeviceId);

        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineConfigDialog(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineTranslateDialog(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineTranslateAddress(int CDeviceId,int CNumber,ref int Taddress);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineSetupTransfer(int CDeviceId,int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineSetupTransferEx(int CDeviceId,string CTargetAddress,int CCallHandle );
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineCompleteTransfer(int CDeviceId,int CTransMode, int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineCompleteCall(int CDeviceId,int CCallHandle);

        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineSwapHold(int CDeviceId,int CActiveCallHandle, int CHeldCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineSetCallPrivilege(int CDeviceId,int CCallHandle,int CCallPrivilege);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiDevSpecificFeature(int CDeviceId, int CFeature,int CParam);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getWavePlayDevId(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getWaveRecDevId(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getPermanentLineId(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineAccept(int CDeviceId,int CCallHandle);
        /// <summary>
        /// CInfo is a ref int into which the native side writes a text address.
        /// CgetCallRelevantInfos reads that address with getStrFromPtr, while the int return value
        /// is a separate status.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getCallRelevantInfos(int CDeviceId,int CCallHandle, int CInfoType, ref int CInfo);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int HicomDial(int CDeviceId, string CNumber);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLinePickup(int CDeviceId, int CAddressId, string CDestAddress, string CGroup);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineGatherDigits(int CDeviceId, int CNumDigits, string CTerminationDigits, int CFirstDigitTimeOut, int CInterDigitTimeOut, int CCallHandle);
		
		[System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int setDebugMode(int DMode, string DFile);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineSetMessageIndicator(int CDeviceId, int CStatus);

		#region Phone Functions
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getPhoneButtonInfo(int CDeviceId,int CButton);
        /// <summary>
        /// getPhoneDisplay's ref int receives a text address, but getPhoneLamp's ref int below
        /// receives the lamp mode itself. That is why CgetPhoneDisplay copies a string while
        /// CgetPhoneLamp passes its ref straight through.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getPhoneDisplay(int CDeviceId,ref int CDisplay);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getPhoneLamp(int CDeviceId,int CLampId,ref int CLampMode);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiPhoneSetHookSwitch(int CDeviceId,int CHookSwitchDev, int CHookSwitchMode);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiPhoneSetVolume(int CDeviceId, int CHookSwitchDev, int CVolume);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiPhoneSetLamp(int CDeviceId,int CLampId, int CLampMode);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiPhoneSetRing(int CDeviceId,int CRingMode, int CRingVolume);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getPhoneStates(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getPhoneFeatures(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiPhoneSetDisplay(int CDeviceId, int CRow,int CColumn,string CText);

		#endregion Phone Functions
        /// <summary>
        /// Its result is always read through getStrFromPtr, so it is a native text address. CType
        /// is one of the type codes paired with each getter further down.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getStrFromValue(int CType,int Value);

        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getAdvancedFeatures(int CDeviceId, int CAddressId, int CFeatures, int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getCallSates(int CDeviceId);

        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getNewCalls(int CDeviceId);
		#region ACD Functions
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int ACDgetAgentFeatures(int CDeviceId, int CAddressId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int ACDsetAgentState(int CDeviceId, int CAddressId, int CAgentState, int CnextAgentState);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int ACDgetAgentState(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int ACDgetAgentStates(int CDeviceId, int CAddressId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int ACDgetNextAgentStates(int CDeviceId, int CAddressId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int ACDAgentInit(int CDeviceId, int CAddressId, int ACD_TSP, int CParam1, int CParam2, string CParam3);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int ACDgetStatusMessages(int CDeviceId, int CAddressId);
		#endregion ACD Functions
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineSetCallData(int CDeviceId,string CCallData, int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int isLineOpen(int CDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineAddToConference(int CDeviceId, int CConferenceCall,int CAddCall);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineSetupConference(int CDeviceId,string CNumberToDial, int CCallHandle);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineRemoveFromConference(int CDeviceId ,int CCallHandle);
        /// <summary>
        /// This import's name, spelled as it stands, is the entry point looked up in the DLL, so it
        /// has to stay as written even though the public wrapper CTapiLinePrepareAddToConference is
        /// spelled differently.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLinePrepareAddToConfernce(int CDeviceId, string CNumberToDial,int CConferenceCall);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getConfCalls(int CDeviceId,int Index);
 		
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int TapiLineForward(int CDeviceId, int CallAddresses, int CAddressId,string CDestAddress,int CnumRings ,int CForwardMode);
        /// <summary>
        /// The two ref ints hold different kinds of data: CDestAddress receives a text address and
        /// CForwardMode a mode value. CgetForwardStatus copies the first as a string and the second
        /// as a number.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int getForwardStatus(int CDeviceId ,int CAddressId ,ref int CDestAddress,ref int CForwardMode);
        /// <summary>
        /// Takes a CallBack delegate and a ref count like TapiLineInitEx, but has one init
        /// parameter fewer. A delegate passed here is reachable only through what the caller keeps,
        /// just as cb is for TapiLineInitEx.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_PhoneInit(string SN,string KEY,CallBack fp ,ref int PLineCount,int PInitParam);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_getPhoneDeviceName(int PDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_PhoneOpen(int PDeviceId,int PPhonePrivilege);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_PhoneClose(int PDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_PhoneShutDown();
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_getPhoneFeatures(int PDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_getPhoneStates(int PDeviceId);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_PhoneSetDisplay(int PDeviceId, int PRow,int PColumn,string PText);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_PhoneSetLamp(int PDeviceId,int PLampId, int PLampMode);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_PhoneSetHookSwitch(int PDeviceId,int PHookSwitchDev, int PHookSwitchMode);
        [System.Runtime.InteropServices.DllImport("topTapi2.dll")]
		private static extern int PHONE_PhoneSetVolume(int PDeviceId, int PHookSwitchDev, int PVolume);
        /// <summary>
        /// Three overloads bind to lstrcpyA with different parameter marshalling. getStrFromPtr
        /// uses the byte[] form: an array of bytes is pinned for the call, so lstrcpyA writes
        /// straight into the managed buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "lstrcpyA")]
		private static extern int lstrcpy(int lpstring1, int lpstring2);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "lstrcpyA")]
		private static extern int lstrcpy(byte[] lpstring1, int lpstring2);
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "lstrcpyA")]
		private static extern int lstrcpy(string lpstring1, string lpstring2);
        /// <summary>
        /// Returns the number of bytes before the terminator, and 0 for a null address.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "lstrlenA")]
		private static extern int lstrlen(int lpString);
		#endregion TSP Methods
		#endregion TSP Imports
		/// <summary>
		/// Within this class each event is raised only by its Do method, which CallBackProc calls.
		/// Handlers therefore run on the thread the native side calls back on, and a notification
		/// that arrives before a handler is attached is not replayed later.
		/// </summary>
		public event topTapiEvents.CallerIdEventHandler CallerId;
		public event topTapiEvents.CalledIdEventHandler CalledId;
		public event topTapiEvents.RedirectionIdEventHandler RedirectionId;
		public event topTapiEvents.RedirectingIdEventHandler RedirectingId;
		public event topTapiEvents.CallStateEventHandler CallState;
		public event topTapiEvents.TapiMessageEventHandler TapiMessage;
		public event topTapiEvents.ConnectedIdEventHandler ConnectedId;
		public event topTapiEvents.CallReasonEventHandler CallReason;
		public event topTapiEvents.CallOriginEventHandler CallOrigin;
		public event topTapiEvents.RingingEventHandler Ringing;
		public event topTapiEvents.NumLinesOpenEventHandler NumLinesOpen;
		public event topTapiEvents.PhoneDisplayEventHandler PhoneDisplay;
		public event topTapiEvents.PhoneHookEventHandler PhoneHook;
		public event topTapiEvents.LineDevStateEventHandler LineDevState;
		public event topTapiEvents.DigitMonitoringEventHandler DigitMonitoring;
		public event topTapiEvents.DigitGatheringEventHandler DigitGathering;
		public event topTapiEvents.LineForwardEventHandler LineForward;
		public event topTapiEvents.ConferenceEventHandler Conference;
		public event topTapiEvents.ChargeInfoEventHandler ChargeInfo;
		public event topTapiEvents.CallDataEventHandler CallData;
		public event topTapiEvents.PhoneRingEventHandler PhoneRing;
		public event topTapiEvents.PhoneButtonEventHandler PhoneButton;
		public event topTapiEvents.PhoneLampEventHandler PhoneLamp;
		public event topTapiEvents.MessageWaitEventHandler MessageWait;
		public event topTapiEvents.ACDAgentStateEventHandler ACDAgentState;
		public event topTapiEvents.LineOpenEventHandler LineOpen;
		public event topTapiEvents.LineRequestEventHandler LineRequest;
		/// <summary>
		/// Each Do method raises its event only when a handler is attached, because invoking an
		/// event with no subscribers throws NullReferenceException. They are protected so that a
		/// subclass can raise the events itself. All of them are called from CallBackProc.
		/// </summary>
		protected void DoLineRequest(TorriRen.topTapiEvents.LineRequestEventArgs e)
		{
			if (LineRequest != null)
			{
				LineRequest(this, e);
			}
		}
		protected void DoLineOpen(TorriRen.topTapiEvents.LineOpenEventArgs e)
		{
			if (LineOpen != null)
			{
				LineOpen(this, e);
			}
		}
		protected void DoACDAgentState(TorriRen.topTapiEvents.ACDAgentStateEventArgs e)
		{
			if (ACDAgentState != null)
			{
				ACDAgentState(this,e);
			}
		}
		protected void DoMessageWait(TorriRen.topTapiEvents.MessageWaitEventArgs e)
		{
			if (MessageWait != null)
			{
				MessageWait(this, e);
			}
		}
		protected void DoPhoneLamp(TorriRen.topTapiEvents.PhoneLampEventArgs e)
		{
			if (PhoneLamp != null)
			{
				PhoneLamp(this, e);
			}
		}
		protected void DoPhoneButton(TorriRen.topTapiEvents.PhoneButtonEventArgs e)
		{
			if (PhoneButton != null)
			{
				PhoneButton(this, e);
			}
		}
		protected void DoPhoneRing(TorriRen.topTapiEvents.PhoneRingEventArgs e)
		{
			if (PhoneRing != null)
			{
				PhoneRing(this, e);
			}
		}
		protected void DoCallData(TorriRen.topTapiEvents.CallDataEventArgs e)
		{
			if (CallData != null)
			{
				CallData(this, e);
			}
		}
		protected void DoChargeInfo(TorriRen.topTapiEvents.ChargeInfoEventAgrs e)
		{
			if (ChargeInfo != null)
			{
				ChargeInfo(this, e);
			}
		}
		protected void DoConference(TorriRen.topTapiEvents.ConferenceEventArgs e)
		{
			if (Conference != null)
			{
				Conference(this, e);
			}
		}
		protected void DoCallerId(TorriRen.topTapiEvents.CallerIdEventArgs e)
		{
			if (CallerId != null)
			{
				CallerId(this, e);
			}
		}
		protected void DoCalledId(TorriRen.topTapiEvents.CalledIdEventArgs e)
		{
			if (CalledId != null)
			{
				CalledId(this, e);
			}
		}
		protected void DoRedirectionId(TorriRen.topTapiEvents.RedirectionIdEventArgs e)
		{
			if (RedirectionId != null)
			{
				RedirectionId(this, e);
			}
		}
		protected void DoRedirectingId(TorriRen.topTapiEvents.RedirectingIdEventArgs e)
		{
			if (RedirectingId != null)
			{
				RedirectingId(this, e);
			}
		}
		protected void DoConnectedId(TorriRen.topTapiEvents.ConnectedIdEventArgs e)
		{
			if (ConnectedId != null)
			{
				ConnectedId(this, e);
			}
		}

		protected void DoCallState(TorriRen.topTapiEvents.CallStateEventArgs e)
		{
			if (CallState != null)
			{
				CallState(this, e);
			}
		}
		protected void DoTapiMessage(TorriRen.topTapiEvents.TapiMessageEventArgs e)
		{
			if (TapiMessage != null)
			{
				TapiMessage(this, e);
			}
		}
		protected void DoCallReason(TorriRen.topTapiEvents.CallReasonEventArgs e)
		{
			if (CallReason != null)
			{
				CallReason(this, e);
			}
		}
		protected void DoCallOrigin(TorriRen.topTapiEvents.CallOriginEventArgs e)
		{
			if (CallOrigin != null)
			{
				CallOrigin(this, e);
			}
		}
		protected void DoRinging(TorriRen.topTapiEvents.RingingEventArgs e)
		{
			if (Ringing != null)
			{
				Ringing(this, e);
			}
		}
		protected void DoNumLinesOpen(TorriRen.topTapiEvents.NumLinesOpenEventArgs e)
		{
			if (NumLinesOpen != null)
			{
				NumLinesOpen(this,e);
			}
		}
		protected void DoPhoneDisplay(TorriRen.topTapiEvents.PhoneDisplayEventArgs e)
		{
			if (PhoneDisplay != null)
			{
				PhoneDisplay(this, e);
			}
		}
		protected void DoPhoneHook(TorriRen.topTapiEvents.PhoneHookEventArgs e)
		{
			if (PhoneHook != null)
			{
				PhoneHook(this, e);
			}
		}
		protected void DoLineDevState(TorriRen.topTapiEvents.LineDevStateEventArgs e)
		{
			if (LineDevState != null)
			{
				LineDevState(this, e);
			}
		}
		protected void DoDigitMonitoring(TorriRen.topTapiEvents.DigitMonitoringEventArgs e)
		{
			if (DigitMonitoring != null)
			{
				DigitMonitoring(this, e);
			}
		}
		protected void DoDigitGathering(TorriRen.topTapiEvents.DigitGatheringEventArgs e)
		{
			if (DigitGathering != null)
			{
				DigitGathering(this, e);
			}
		}
		protected void DoLineForward(TorriRen.topTapiEvents.LineForwardEventArgs e)
		{
			if (LineForward != null)
			{
				LineForward(this, e);
			}
		}
		// Properties
		public int lineCount
		{
			// Filled through the ref argument in _Init. It stays 0 until Init has been called.
			get{return LineCount;}
		}
		public string sn
		{
			// Write-only. It is read by _Init, so it has to be set before Init.
			set{SN = value;}
		}
		/// <summary>
		/// Write-only like sn. _Init passes it as the second argument of TapiLineInitEx, so it has
		/// to be set before Init and has no effect after that.
		/// </summary>
		public string key
		{
			set{Key = value;}
		}
		/// <summary>
		/// Defaults to true, and decides whether _Init passes 1 or 2 to TapiLineInitEx. It must be
		/// set before Init.
		/// </summary>
		public bool iswindowApp
		{
			set{IsWindowApp = value;}
		}
		/// <summary>
		/// Only stores the path. It reaches the native side as the second argument of setDebugMode,
		/// which runs only when debugMode is assigned.
		/// </summary>
		public string debugFile
		{
			set{DebugFile = value;}
		}
		public int debugMode
		{
			// The native debug mode is applied at once, using whatever DebugFile holds at that
			// moment, so debugFile has to be set first. Changing debugFile later has no native
			// effect until debugMode is assigned again.
			set
			{
				// DebugMode is stored before the native call, and the status from setDebugMode is
				// not read. The getter therefore reports the new value even if the native side
				// rejected it.
				DebugMode = value;
				setDebugMode(DebugMode,DebugFile);
			}
			// Returns the last value assigned here. It is not read back from the native side.
			get
			{
				return DebugMode;
			}
		}
		public int openFlags
		{
			set{OpenFlags = value;}
		}
		// Global Vars
		private int LineCount=0;
		private int OpenFlags=0;
		private string SN="";
		private string Key="";
		/// <summary>
		/// true selects FL_CB_WINDOW in _Init, and setting iswindowApp to false selects
		/// FL_CB_THREAD.
		/// </summary>
		private bool IsWindowApp = true;
		private string DebugFile="";
		/// <summary>
		/// The getter returns 0 until debugMode is assigned, and setDebugMode is not called at all
		/// before that.
		/// </summary>
		private int DebugMode=0;

		/// <summary>
		/// The constructor makes no native call. TapiLineInitEx runs only in Init, so the
		/// native-backed methods need Init to have run first.
		/// </summary>
		public TopTapi()
		{ 
			// disposed already defaults to false, so this assignment only states the starting
			// value, which the check in Dispose reads.
			disposed = false; 
		}
		/// <summary>
		/// Runs only if Dispose was never called, because Dispose suppresses finalization. It goes
		/// through Dispose so that TapiLineShutDown still runs for an abandoned instance, here on
		/// the finalizer thread.
		/// </summary>
		~TopTapi()
		{ 
			// Dispose is virtual, so an override in a subclass runs here as well, on the finalizer
			// thread, where other managed objects it refers to may already have been finalized.
			Dispose();
		}
		/// <summary>
		/// Virtual. An override has to call this base method, or the shutdown and the finalizer
		/// suppression are lost.
		/// </summary>
		public virtual void Dispose()
		{
			if(!this.disposed) 
			{
				// The try/finally marks the object disposed and suppresses finalization even if
				// the shutdown call throws. A failing shutdown is therefore not repeated by the
				// finalizer.
				try
				{
					// free unmanaged resources        
					// shut down tapi
					CTapiLineShutdown();
				}
				finally
				{
					this.disposed = true;
					// dont get finalized.
					GC.SuppressFinalize(this);
				}
			}
		}
		/// <summary>
		/// The delegate is kept in the cb field rather than in a local so that it stays reachable
		/// for as long as the native DLL holds its address. A delegate handed only to native code
		/// can be collected once the call returns, and a later callback would then have nothing to
		/// land on. cb therefore has to live as long as this object, and it has to be set before
		/// TapiLineInitEx is called.
		/// </summary>
		private int _Init()
		{
			// Callback is set
			cb = new CallBack(CallBackProc);
			// The fifth argument to TapiLineInitEx is 1 for a window application and 2 otherwise.
			// sn, key and iswindowApp are read here, so they must be set before Init. LineCount is
			// passed by ref and holds whatever the native side writes back.
			if (IsWindowApp == true) 
			{
				return TapiLineInitEx(SN,Key,cb, ref LineCount, FL_CB_WINDOW, 0);
			}
			else
			{
				return TapiLineInitEx(SN,Key,cb, ref LineCount, FL_CB_THREAD, 0);
			}
		}
		/// <summary>
		/// Returns the native status unchanged. Nothing here checks it, so callers decide what each
		/// result means, and lineCount is meaningful only after this call.
		/// </summary>
		public int Init()
		{
			return _Init();
		}
		#region Get Methods
		/// <summary>
		/// getDeviceName returns a native text address, which getStrFromPtr copies out. An address
		/// of 0 gives an empty string. The other string getters in this region follow the same
		/// pattern.
		/// </summary>
		public string getDevName(int DevId)
		{
			return(getStrFromPtr(getDeviceName(DevId)));
		}
		public string getDLLVersion()
		{
			// getVersion also returns a text address, so the version comes back as a string copied
			// by getStrFromPtr, and as "" if the address is 0.
			return(getStrFromPtr(getVersion()));
		}
		public int CgetTapiVersion(int DevId)
		{
			// Returns the native int unchanged, with no conversion to text. There is no matching
			// String method for it.
			return getTapiVersion(DevId);
		}
		public int CgetAddressModes(int DevId)
		{
			return getAddressModes(DevId);
		}
		/// <summary>
		/// Each ...String method passes a capability mask to getStrFromValue together with a type
		/// code that belongs to that getter: 3 here, 1 for call states, and 19 for both agent-state
		/// lists. Keep each code with its getter when moving or copying these methods.
		/// </summary>
		public string CgetAddressModesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(3,getAddressModes(DevId)));
		}
		public int CgetCallStates(int DevId)
		{
			return getCallStates(DevId);
		}
		public string CgetCallStatesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(1,getCallStates(DevId)));
		}
		public int CgetCallFeatures(int DevId)
		{
			return getCallFeatures(DevId);
		}
		public string CgetCallFeaturesString(int DevId)
		{
			// The 5 is a getStrFromValue type code. It is unrelated to the Features value 5 that
			// CgetAddressFeaturesString passes to getAdvancedFeatures, whose result is then
			// described with type code 11.
			return getStrFromPtr(getStrFromValue(5,getCallFeatures(DevId)));
		}
		public int CgetCallFeatures2(int DevId)
		{
			return getCallFeatures2(DevId);
		}
		public string CgetCallFeatures2String(int DevId)
		{
			// Type code 6 here is likewise separate from the Features value 6 that
			// CgetLineFeaturesString passes to getAdvancedFeatures, whose result is described with
			// type code 14.
			return getStrFromPtr(getStrFromValue(6,getCallFeatures2(DevId)));
		}
		public int CgetCallInfoStates(int DevId)
		{
			return getCallInfoStates(DevId);
		}
		public string CgetCallInfoStatesString(int DevId)
		{
			// Type code 12 is separate from the Features value 12 that CgetForwardModesString
			// passes to getAdvancedFeatures, whose result is described with type code 31. Passing
			// one number in the other slot gives text for a different kind of value.
			return getStrFromPtr(getStrFromValue(12,getCallInfoStates(DevId)));
		}
		public int CgetDisconnectModes(int DevId)
		{
			return getDisconnectModes(DevId);
		}
		public string CgetDisconnectModesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(10,getDisconnectModes(DevId)));
		}
		public int CgetBusyModes(int DevId)
		{
			return getBusyModes(DevId);
		}
		public string CgetBusyModesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(2,getBusyModes(DevId)));
		}
		public int CgetBearerModes(int DevId)
		{
			return getBearerModes(DevId);
		}
		public string CgetBearerModesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(4,getBearerModes(DevId)));
		}
		public int CgetParkModes(int DevId)
		{
			return getParkModes(DevId);
		}
		public string CgetParkModesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(17,getParkModes(DevId)));
		}
		public int CgetDialToneModes(int DevId)
		{
			return getDialToneModes(DevId);
		}
		public string CgetDialToneModesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(13,getDialToneModes(DevId)));
		}
		public int CgetCallCompletionModes(int DevId)
		{
			return getCallCompletionModes(DevId);
		}
		public string CgetCallCompletionModesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(20,getCallCompletionModes(DevId)));
		}
		/// <summary>
		/// Features selects what the native side returns. The string methods further down use 2, 5,
		/// 6 and 12, and pass 0 for the address id or the call handle where those are not needed.
		/// </summary>
		public int CgetAdvancedFeatures(int DevId,int AddressId, int Features, int CallHandle)
		{
			return getAdvancedFeatures(DevId,AddressId,Features,CallHandle);
		}
		/// <summary>
		/// Info starts at 0, so if the native call writes nothing the result is an empty string.
		/// The status code from getCallRelevantInfos is not passed on; callers get only the text.
		/// </summary>
		public string CgetCallRelevantInfos(int DevId,int CallHandle, int InfoType)
		{
			int Info=0;
			getCallRelevantInfos(DevId,CallHandle,InfoType,ref Info);
			return getStrFromPtr(Info);
		}
		public int CgetNumAddresses(int DevId)
		{
			return getNumAddresses(DevId);
		}
		public string CgetAddress(int DevId,int AddressId)
		{
			// Same copy-out as getDevName. If the native call returns address 0 for this device
			// and address id, the result is an empty string rather than null.
			return(getStrFromPtr(getAddress(DevId,AddressId)));
		}
		public int CgetPhoneFeatures(int DevId)
		{
			return getPhoneFeatures(DevId);
		}
		public string CgetPhoneFeaturesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(29,getPhoneFeatures(DevId)));
		}
		public int CgetPhoneStates(int DevId)
		{
			return getPhoneStates(DevId);
		}
		public string CgetPhoneStatesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(30,getPhoneStates(DevId)));
		}
		/// <summary>
		/// The native open-all returns nothing, so there is no status here. Whether each line
		/// opened has to be checked separately.
		/// </summary>
		public void CTapiLineOpenAll(int MediaMode,int CallPriv,int Flags)
		{
			TapiLineOpenAll(MediaMode,CallPriv,Flags);
		}
		public string CgetProviderInfo(int DevId)
		{
			// getProviderInfo and getSwitchInfo below both return text addresses, so each result
			// is copied through getStrFromPtr, and an address of 0 gives "".
			return getStrFromPtr(getProviderInfo(DevId));
		}
		public string CgetSwitchInfo(int DevId)
		{
			return getStrFromPtr(getSwitchInfo(DevId));
		}
		public int CgetPermanentLineId(int DevId)
		{
			return getPermanentLineId(DevId);
		}
		public int CgetMediaModes(int DevId)
		{
			return getMediaModes(DevId);
		}
		public string CgetMediaModesString(int DevId)
		{
			return getStrFromPtr(getStrFromValue(15,getMediaModes(DevId)));
		}
		public string CgetAddressCapsString(int DevId,int AddressId)
		{
			// Three steps in one expression. getAdvancedFeatures with Features 2 and call handle 0
			// yields a value, getStrFromValue turns it into text under type code 25, and
			// getStrFromPtr copies that text out. The intermediate int is what
			// CgetAdvancedFeatures(DevId, AddressId, 2, 0) returns.
			return getStrFromPtr(getStrFromValue(25,getAdvancedFeatures(DevId,AddressId,2,0)));
		}
		public string CgetLineFeaturesString(int DevId)
		{
			// Passes address id 0 and call handle 0 with Features 6, so the result depends on the
			// device alone. The value is described with type code 14.
			return getStrFromPtr(getStrFromValue(14,getAdvancedFeatures(DevId,0,6,0)));
		}
		public string CgetAddressFeaturesString(int DevId,int AddressId)
		{
			// Unlike the line-features call, this passes the caller's AddressId, with Features 5
			// and type code 11, so each address of a device can give different text.
			return getStrFromPtr(getStrFromValue(11,getAdvancedFeatures(DevId,AddressId,5,0)));
		}
		public string CgetForwardModesString(int DevId)
		{
			// Passes address id 0 and call handle 0 with Features 12, and describes the result
			// with type code 31, so the text covers the device, not a particular address.
			return getStrFromPtr(getStrFromValue(31,getAdvancedFeatures(DevId,0,12,0)));
		}
		public int CTapiLineConfigDialog(int DevId)
		{
			return TapiLineConfigDialog(DevId);
		}
		public int CTapiLineTranslateDialog(int DevId)
		{
			return TapiLineTranslateDialog(DevId);
		}
		#endregion Get Methods
		#region Line Methods
		/// <summary>
		/// The OpenFlags parameter hides the field of the same name. The value the caller passes
		/// reaches TapiLineOpen, not the one stored through the openFlags property.
		/// </summary>
		public int CTapiLineOpen(int DevId,int MediaMode,int CallPrivilege,int OpenFlags)
		{
			return TapiLineOpen(DevId,MediaMode,CallPrivilege,OpenFlags);
		}
		public int CTapiLineClose(int DevId)
		{
			return TapiLineClose(DevId);
		}
		/// <summary>
		/// Calling this directly does not set disposed, so Dispose or the finalizer will still call
		/// TapiLineShutDown once more later.
		/// </summary>
		public int CTapiLineShutdown()
		{
			return TapiLineShutDown();
		}
		public int CTapiLineDial(int DevId,string Nummer,int AddressId,int CallHandle)
		{
			// Nummer goes out as an ANSI string and the native status comes back unchanged.
			// AddressId and CallHandle are passed in the order the import declares, after the
			// number.
			return TapiLineDial(DevId,Nummer,AddressId,CallHandle);
		}
		public int CTapiLineAnswer(int DevId,int CallHandle)
		{
			return TapiLineAnswer(DevId,CallHandle);
		}
		public int CTapiLineDrop(int DevId,int CallHandle)
		{
			return TapiLineDrop(DevId,CallHandle);
		}
		public int CTapiLineDeallocCall(int DevId,int CallHandle)
		{
			return TapiLineDeallocCall(DevId,CallHandle);
		}
		public int CTapiLineHold(int OpenLineId,int CallHandle)
		{
			// The call-control methods from here on name their first parameter OpenLineId, but it
			// is passed as the same CDeviceId argument that the DevId methods use.
			return TapiLineHold(OpenLineId,CallHandle);
		}
		public int CTapiLineUnhold(int OpenLineId,int CallHandle)
		{
			return TapiLineUnhold(OpenLineId,CallHandle);
		}
		public int CTapiLineSwapHold(int OpenLineId,int ActiveCall,int HeldCall)
		{
			// ActiveCall goes before HeldCall, matching CActiveCallHandle and CHeldCallHandle in
			// the import, so swapping the arguments swaps the roles.
			return TapiLineSwapHold(OpenLineId,ActiveCall,HeldCall);
		}
		public int CTapiLinePark(int OpenLineId,int CallHandle,string Position)
		{
			// Position is sent as an ANSI string as the park id. CTapiLineUnPark below takes the
			// same kind of string but no call handle.
			return TapiLinePark(OpenLineId,CallHandle,Position);
		}
		public int CTapiLineUnPark(int OpenLineId,string Position)
		{
			return TapiLineUnPark(OpenLineId,Position);
		}
		public int CTapiLinePickup(int OpenLineId, int AddressId,string DestAddress, string Group)
		{
			// Two strings go out, DestAddress and Group, after the address id. Either can be any
			// managed string, including an empty one; its meaning is left to the native side.
			return TapiLinePickup(OpenLineId,AddressId,DestAddress,Group);
		}
		public int CTapiLineRedirect(int OpenLineId,string Number,int CallHandle)
		{
			return TapiLineRedirect(OpenLineId,Number,CallHandle);
		}
		public int CTapiLineBlindTransfer(int OpenLineId,string Number,int CallHandle)
		{
			// The number comes before the call handle here, as in CTapiLineRedirect and the string
			// overload of CTapiLineSetupTransfer.
			return TapiLineBlindTransfer(OpenLineId,Number,CallHandle);
		}
		public int CTapiLineSetupTransfer(int OpenLineId,int CallHandle)
		{
			return TapiLineSetupTransfer(OpenLineId,CallHandle);
		}
		/// <summary>
		/// This overload, which takes a target number, maps to TapiLineSetupTransferEx. The number
		/// comes before the call handle, as in the native signature.
		/// </summary>
		public int CTapiLineSetupTransfer(int OpenLineId,string Number,int CallHandle)
		{
			return TapiLineSetupTransferEx(OpenLineId,Number,CallHandle);
		}
		public int CTapiLineCompleteTransfer(int OpenLineId,int TransMode, int CallHandle)
		{
			// TransMode is passed unchanged. The public LINETRANSFERMODE_TRANSFER (1) and
			// LINETRANSFERMODE_CONFERENCE (2) name the two values it can take.
			return TapiLineCompleteTransfer(OpenLineId,TransMode,CallHandle);
		}
		public int CTapiLineMonitorDigits(int OpenLineId,int DigitMode, int CallHandle)
		{
			// DigitMode is passed unchanged, for example LINEDIGITMODE_DTMF (2). CallBackProc
			// raises DigitMonitoring for MSG_DIGITMONITORING, carrying CValue1 and the text at
			// CstrPtr1.
			return TapiLineMonitorDigits(OpenLineId,DigitMode,CallHandle);
		}
		public int CTapiLineGatherDigits(int OpenLineId,int NumDigits,string TerminationDigits,int FirstDigitTimeOut, int InterDigitTimeOut,int CallHandle)
		{
			// Six arguments in the order of the import. TerminationDigits is the only string, sent
			// as ANSI, and the two timeouts are passed as plain ints without any conversion.
			return TapiLineGatherDigits(OpenLineId,NumDigits,TerminationDigits,FirstDigitTimeOut,InterDigitTimeOut,CallHandle);
		}
		public int CTapiLineSetCallPrivilege(int OpenLineId,int CallHandle,int CallPrivilege)
		{
			return TapiLineSetCallPrivilege(OpenLineId,CallHandle, CallPrivilege);
		}
		public int CTapiLineGenerateDigits(int OpenLineId,string Digits,int CallHandle)
		{
			return TapiLineGenerateDigits(OpenLineId,Digits,CallHandle);
		}
		public int CTapiLineForward(int DevId,int AllAddresses,int AddressId,string DestAddress,int numRings,int ForwardMode)
		{
			// AllAddresses is passed as the import's CallAddresses argument. ForwardMode can be
			// built from the public LINEFORWARDMODE_ values.
			return TapiLineForward(DevId,AllAddresses,AddressId,DestAddress,numRings,ForwardMode);
		}
		/// <summary>
		/// DestAddress and ForwardMode are overwritten whatever status the native call returns.
		/// Both locals start at 0, so if no address is written, DestAddress becomes an empty
		/// string.
		/// </summary>
		public int CgetForwardStatus(int DevId,int AddressId,ref string DestAddress,ref int ForwardMode)
		{
			int VarDestAddress=0;
			int VarForwardMode=0;
			int RetVal=0;
			RetVal = getForwardStatus(DevId,AddressId,ref VarDestAddress,ref VarForwardMode);
			DestAddress = getStrFromPtr(VarDestAddress);
			ForwardMode=VarForwardMode;
			return RetVal;
		}
		public int CTapiLineSetupConference(int DevId,string NumberToDial,int CallHandle)
		{
			return TapiLineSetupConference(DevId,NumberToDial,CallHandle);
		}
		public int CTapiLineAddToConference(int DevId,int ConferenceCall,int AddCall)
		{
			return TapiLineAddToConference(DevId,ConferenceCall,AddCall);
		}
		public int CTapiLineRemoveFromConference(int DevId,int CallHandle)
		{
			return TapiLineRemoveFromConference(DevId,CallHandle);
		}
		public int CTapiLinePrepareAddToConference(int DevId,string NumberToDial,int ConferenceCall)
		{
			// Forwards to the import whose name is spelled TapiLinePrepareAddToConfernce. The
			// arguments keep the same order: device, number, conference call.
			return TapiLinePrepareAddToConfernce(DevId,NumberToDial,ConferenceCall);
		}
		public int CgetConfCalls(int DevId,int Index)
		{
			// Returns the native int for the given Index directly. No range check is made here, so
			// any Index value reaches the native side.
			return getConfCalls(DevId,Index);
		}
		public int CTapiPhoneSetHookSwitch(int DevId,int HookSwitchDev, int HookSwitchMode)
		{
			return TapiPhoneSetHookSwitch(DevId,HookSwitchDev,HookSwitchMode);
		}
		public int CTapiPhoneSetLamp(int DevId,int ButtonLampId, int LampMode)
		{
			return TapiPhoneSetLamp(DevId,ButtonLampId,LampMode);
		}
		public int CTapiPhoneSetDisplay(int DevId,int Row,int Column,string Text)
		{
			// Row and Column come before Text, matching the import. Text goes out as ANSI, so
			// characters outside the system code page do not survive.
			return TapiPhoneSetDisplay(DevId,Row,Column,Text);
		}
		public int CTapiPhoneSetVolume(int DevId,int HookSwitchDev,int Volume)
		{
			return TapiPhoneSetVolume(DevId,HookSwitchDev,Volume);
		}
		public int CTapiPhoneSetRing(int DevId,int RingMode,int RingVolume)
		{
			return TapiPhoneSetRing(DevId,RingMode,RingVolume);
		}
		public int CgetPhoneButtonInfo(int DevId,int ButtonId)
		{
			return getPhoneButtonInfo(DevId,ButtonId);
		}
		/// <summary>
		/// Display is overwritten whatever status comes back. If no address is written, it becomes
		/// an empty string.
		/// </summary>
		public int CgetPhoneDisplay(int DevId,ref string Display)
		{
			int VarDisplay=0;
			int RetVal=0;
			RetVal=getPhoneDisplay(DevId,ref VarDisplay);
			Display=getStrFromPtr(VarDisplay);
			return RetVal;
		}
		public int CgetPhoneLamp(int DevId,int LampId,ref int LampMode)
		{
			// The ref argument goes straight to the native call and holds the lamp mode the native
			// side writes, whatever value the caller put in it beforehand.
			return getPhoneLamp(DevId,LampId,ref LampMode);
		}
		public int ChicomDial(int DevId, string Number)
		{
			// Takes only the device and the number, with no address id or call handle, unlike
			// CTapiLineDial.
			return HicomDial(DevId,Number);
		}
		public int CTapiLineSetCallData(int DevId,string CallData,int CallHandle)
		{
			// CallData goes out as an ANSI string. Call data arriving from the native side comes
			// back separately, through MSG_CALLDATA and the CallData event.
			return TapiLineSetCallData(DevId,CallData,CallHandle);
		}
		public int CTapiDevSpecificFeature(int DevId,int Feature,int Param)
		{
			return TapiDevSpecificFeature(DevId,Feature,Param);
		}
		public int CACDAgentInit(int DevId, int AddressId,int ACD_TSP,int Param1,int Param2,string Param3)
		{
			// Param3 is the only string, sent as ANSI, and ACD_TSP is an int, so the ACDTSP_
			// numbers go in as their plain values 1 to 4.
			return ACDAgentInit(DevId,AddressId,ACD_TSP,Param1,Param2,Param3);
		}
		public int CACDgetAgentState(int DevId)
		{
			return ACDgetAgentState(DevId);
		}
		public int CACDsetAgentState(int DevId, int AddressId, int AgentState, int nextAgentState)
		{
			return ACDsetAgentState(DevId,AddressId,AgentState,nextAgentState);
		}
		public int CACDgetAgentFeatures(int DevId, int AddressId)
		{
			return ACDgetAgentFeatures(DevId,AddressId);
		}
		public string CACDgetAgentFeaturesString(int DevId, int AddressId)
		{
			// Type code 18 is used only for agent features, while the two agent-state lists below
			// share code 19.
			return getStrFromPtr(getStrFromValue(18,ACDgetAgentFeatures(DevId,AddressId)));
		}
		public int CACDgetAgentStates(int DevId, int AddressId)
		{
			return ACDgetAgentStates(DevId,AddressId);
		}
		public string CACDgetAgentStatesString(int DevId, int AddressId)
		{
			return getStrFromPtr(getStrFromValue(19,ACDgetAgentStates(DevId,AddressId)));
		}
		public int CACDgetNextAgentStates(int DevId, int AddressId)
		{
			return ACDgetNextAgentStates(DevId,AddressId);
		}
		public string CACDgetNextAgentStatesString(int DevId, int AddressId)
		{
			return getStrFromPtr(getStrFromValue(19,ACDgetNextAgentStates(DevId,AddressId)));
		}
		public int CACDgetStatusMessages(int DevId, int AddressId)
		{
			return ACDgetStatusMessages(DevId,AddressId);
		}
		public string CACDgetStatusMessagesString(int DevId, int AddressId)
		{
			// Type code 23 is used only for the status-message text.
			return getStrFromPtr(getStrFromValue(23,ACDgetStatusMessages(DevId,AddressId)));
		}
		public int CgetDeviceIdFromNAme(string DevName)
		{
			// The name goes out as an ANSI string and the native int comes back unchanged.
			return getDeviceIdFromName(DevName);
		}
		/// <summary>
		/// Convert.ToBoolean treats any nonzero result as true: 1 and -1 both give true, and only 0
		/// gives false.
		/// </summary>
		public bool CisLineOpen(int DevId)
		{
			return(System.Convert.ToBoolean(isLineOpen(DevId)));
		}
		public int CTapiLineSetMessageIndicator(int DevId , int Status)
		{
			return TapiLineSetMessageIndicator(DevId,Status);
		}
		#endregion Line Methods
		#region CallBack Procedure
		/// <summary>
		/// Called from native code through cb with eleven ints. Their order and count must match
		/// the CallBack delegate and what the DLL passes. The CstrPtr values are native text
		/// addresses, and they are copied with getStrFromPtr before any event is raised, so
		/// handlers receive managed strings. Handlers run inside this call, before control returns
		/// to the native side. Message numbers with no case here raise no event.
		/// </summary>
		private void CallBackProc(int CDeviceId, int CMessage, int CValue1,
			int CValue2, int CValue3, int CValue4, int CValue5, int CValue6,
			int CstrPtr1, int CstrPtr2, int CstrPtr3)
		{
			// CDeviceId is passed to every event here except NumLinesOpen. Which of CValue1 to
			// CValue5 and CstrPtr1 to CstrPtr3 carry data differs by message, so each case picks
			// its own slots.
			switch (CMessage)
			{
				case MSG_CALLSTATE:
				{
					// CValue2 is matched against single call-state bits equal to the
					// LINECALLSTATE_* constants. A value outside this list, or a value with more
					// than one bit set, raises no CallState event. The name passed to each event
					// is literal text and must be kept in step with its case value.
					switch(CValue2)
					{
						// Every case builds the same five arguments in the same order: device,
						// CValue1, CValue5, the matched bit CValue2, and the literal name. Only
						// the name differs, so for CValue2 = 0x00000100 the event carries 256 and
						// "LINECALLSTATE_CONNECTED".
						case LINECALLSTATE_IDLE: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_IDLE"));break;
						case LINECALLSTATE_OFFERING: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_OFFERING"));break;
						case LINECALLSTATE_ACCEPTED: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_ACCEPTED"));break;
						case LINECALLSTATE_DIALTONE: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_DIALTONE"));break;
						case LINECALLSTATE_DIALING: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_DIALING"));break;
						case LINECALLSTATE_RINGBACK: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_RINGBACK"));break;
						case LINECALLSTATE_BUSY: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_BUSY"));break;
						case LINECALLSTATE_SPECIALINFO: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_SPECIALINFO"));break;
						case LINECALLSTATE_CONNECTED: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_CONNECTED"));break;
						case LINECALLSTATE_PROCEEDING: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_PROCEEDING"));break;
						case LINECALLSTATE_ONHOLD: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_ONHOLD"));break;
						case LINECALLSTATE_CONFERENCED: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_CONFERENCED"));break;
						case LINECALLSTATE_ONHOLDPENDCONF: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_ONHOLDPENDCONF"));break;
						case LINECALLSTATE_ONHOLDPENDTRANSFER: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_ONHOLDPENDTRANSFER"));break;
						case LINECALLSTATE_DISCONNECTED: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_DISCONNECTED"));break;
						case LINECALLSTATE_UNKNOWN: DoCallState(new TorriRen.topTapiEvents.CallStateEventArgs(CDeviceId,CValue1,CValue5,CValue2,"LINECALLSTATE_UNKNOWN"));break;
					}
					break;
				}
				case MSG_CALLERID:
				{
					// Both text addresses are copied here. A null address gives an empty string,
					// so handlers never see null for these fields.
					DoCallerId(new TorriRen.topTapiEvents.CallerIdEventArgs(CDeviceId,CValue1,CValue5,getStrFromPtr(CstrPtr1),getStrFromPtr(CstrPtr2)));
					break;
				}
				case MSG_CALLEDID:
				{
					// CalledId, ConnectedId, RedirectionId and RedirectingId below all take the
					// same five arguments in the same order as CallerId: device, CValue1, CValue5
					// and the two copied strings.
					DoCalledId(new TorriRen.topTapiEvents.CalledIdEventArgs(CDeviceId,CValue1,CValue5,getStrFromPtr(CstrPtr1),getStrFromPtr(CstrPtr2)));
					break;
				}
				case MSG_CONNECTEDID:
				{
					DoConnectedId(new TorriRen.topTapiEvents.ConnectedIdEventArgs(CDeviceId,CValue1,CValue5,getStrFromPtr(CstrPtr1),getStrFromPtr(CstrPtr2)));
					break;
				}
				case MSG_REDIRECTIONID:
				{
					DoRedirectionId(new TorriRen.topTapiEvents.RedirectionIdEventArgs(CDeviceId,CValue1,CValue5,getStrFromPtr(CstrPtr1),getStrFromPtr(CstrPtr2)));
					break;
				}
				case MSG_REDIRECTINGID:
				{
					DoRedirectingId(new TorriRen.topTapiEvents.RedirectingIdEventArgs(CDeviceId,CValue1,CValue5,getStrFromPtr(CstrPtr1),getStrFromPtr(CstrPtr2)));
					break;
				}
				case MSG_DIGITMONITORING:
				{
					// Takes CValue1 and the text at CstrPtr1 but not CValue5, unlike the
					// call-state and id cases.
					DoDigitMonitoring(new TorriRen.topTapiEvents.DigitMonitoringEventArgs(CDeviceId,CValue1,getStrFromPtr(CstrPtr1)));
					break;
				}
				case MSG_CALLREASON:
				{
					// CValue2 reaches CallReason as a raw value. It is not matched against the
					// LINECALLREASON_ bits, so a combined value such as 0x00000009 (DIRECT |
					// FWDUNCOND) still raises the event.
					DoCallReason(new TorriRen.topTapiEvents.CallReasonEventArgs(CDeviceId,CValue1,CValue5,CValue2));
					break;
				}
				case MSG_CALLORIGIN:
				{
					// Same shape as CallReason. CValue2 goes out unmatched, so a value of
					// 0x00000006 carries both the INTERNAL and EXTERNAL bits to the handler.
					DoCallOrigin(new TorriRen.topTapiEvents.CallOriginEventArgs(CDeviceId,CValue1,CValue5,CValue2));
					break;
				}
				case MSG_RINGING:
				{
					// This event takes CValue2 and CValue3 and no call handle, unlike the
					// call-state and caller-id cases, which pass CValue1 and CValue5.
					DoRinging(new TorriRen.topTapiEvents.RingingEventArgs(CDeviceId,CValue2,CValue3));
					break;
				}
				case MSG_LINESOPEN: //only in TapiLineInit
				{
					// The only event built without CDeviceId, from CValue2 alone. If the native
					// side sends this during TapiLineInitEx, only handlers attached before Init
					// receive it.
					DoNumLinesOpen(new TorriRen.topTapiEvents.NumLinesOpenEventArgs(CValue2));
					break;
				}
				case MSG_CHARGEINFO:
				{
					// Only the device and the text at CstrPtr1 are passed, with no call handle.
					DoChargeInfo(new TorriRen.topTapiEvents.ChargeInfoEventAgrs(CDeviceId,getStrFromPtr(CstrPtr1)));
					break;
				}
				case MSG_DIGITGATHERING:
				{
					// Passes CValue1 and CValue2 together with the gathered text at CstrPtr1.
					DoDigitGathering(new TorriRen.topTapiEvents.DigitGatheringEventArgs(CDeviceId,CValue1,CValue2,getStrFromPtr(CstrPtr1)));
					break;
				}
				case MSG_PHONERING:
				{
					DoPhoneRing(new TorriRen.topTapiEvents.PhoneRingEventArgs(CDeviceId,CValue2));
					break;
				}
				case MSG_PHONEBUTTON:
				{
					// One of only two cases that read CValue4. PhoneButton receives CValue2,
					// CValue3 and CValue4 raw, so the button-function numbers above are left for
					// the handler to compare.
					DoPhoneButton(new TorriRen.topTapiEvents.PhoneButtonEventArgs(CDeviceId,CValue2,CValue3,CValue4));
					break;
				}
				case MSG_PHONEHOOK:
				{
					// PhoneHook receives CValue2 and CValue3 without any matching, so combined
					// hook-switch bits reach the handler unchanged.
					DoPhoneHook(new TorriRen.topTapiEvents.PhoneHookEventArgs(CDeviceId,CValue2,CValue3));
					break;
				}
				case MSG_PHONELAMP:
				{
					DoPhoneLamp(new TorriRen.topTapiEvents.PhoneLampEventArgs(CDeviceId,CValue2,CValue3));
					break;
				}
				case MSG_PHONEDISPLAY:
				{
					// Only the display text at CstrPtr1 is passed. A null address arrives as an
					// empty string.
					DoPhoneDisplay(new TorriRen.topTapiEvents.PhoneDisplayEventArgs(CDeviceId,getStrFromPtr(CstrPtr1)));
					break;
				}
				case MSG_TAPI:
				{
					// Passes CValue2 and two copied strings. An address of 0 in either slot
					// arrives as "".
					DoTapiMessage(new TorriRen.topTapiEvents.TapiMessageEventArgs(CDeviceId,CValue2,getStrFromPtr(CstrPtr1),getStrFromPtr(CstrPtr2)));
					break;
				}
				case MSG_LINEDEVSTATE:
				{
					// Only the listed single bits raise LineDevState. Any other value, such as
					// 0x00000002 or a combination like 0x00000240, is dropped without an event.
					switch(CValue2)
					{
						// Every case passes the device, the matched bit CValue2 and a literal name
						// spelled like the constant it matches.
						case LINEDEVSTATE_OTHER:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_OTHER"));break;
						case LINEDEVSTATE_CONNECTED:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_CONNECTED"));break;
						case LINEDEVSTATE_DISCONNECTED:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_DISCONNECTED"));break;
						case LINEDEVSTATE_INSERVICE:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_INSERVICE"));break;
						case LINEDEVSTATE_OUTOFSERVICE:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_OUTOFSERVICE"));break;
						case LINEDEVSTATE_MAINTENANCE:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_MAINTENANCE"));break;
						case LINEDEVSTATE_OPEN:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_OPEN"));break;
						case LINEDEVSTATE_CLOSE:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_CLOSE"));break;
						case LINEDEVSTATE_REINIT:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_REINIT"));break;
						case LINEDEVSTATE_CAPSCHANGE:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_CAPSCHANGE"));break;
						case LINEDEVSTATE_CONFIGCHANGE:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_CONFIGCHANGE"));break;
						case LINEDEVSTATE_TRANSLATECHANGE:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_TRANSLATECHANGE"));break;
						case LINEDEVSTATE_REMOVED:DoLineDevState(new TorriRen.topTapiEvents.LineDevStateEventArgs(CDeviceId,CValue2,"LINEDEVSTATE_REMOVED"));break;
					}
					break;
				}
				case MSG_MESSAGEWAIT:
				{
					// Only CValue2 is passed, raw, with the device.
					DoMessageWait(new TorriRen.topTapiEvents.MessageWaitEventArgs(CDeviceId,CValue2));
					break;
				}
				case MSG_ACD_AGENTSTATE:
				{
					// The agent-state text is built from CValue3 with type code 19, the same code
					// CACDgetAgentStatesString uses. The event therefore carries both the raw
					// value and its text.
					DoACDAgentState(new TorriRen.topTapiEvents.ACDAgentStateEventArgs(CDeviceId,CValue2,CValue3,getStrFromPtr(getStrFromValue(19,CValue3))));
					break;
				}
				case MSG_CALLDATA:
				{
					// The call data reaches the handler only as copied text from CstrPtr1, with no
					// call handle.
					DoCallData(new TorriRen.topTapiEvents.CallDataEventArgs(CDeviceId,getStrFromPtr(CstrPtr1)));
					break;
				}
				case MSG_LINEOPEN:
				{
					// The other case that reads CValue4. LineOpen receives CValue2, CValue3 and
					// CValue4 raw.
					DoLineOpen(new TorriRen.topTapiEvents.LineOpenEventArgs(CDeviceId,CValue2,CValue3,CValue4));
					break;
				}
				case MSG_LINEREQUEST:
				{
					// Three text addresses are copied. Any that the native side leaves at 0 become
					// empty strings.
					DoLineRequest(new TorriRen.topTapiEvents.LineRequestEventArgs(CDeviceId,CValue2,getStrFromPtr(CstrPtr1),getStrFromPtr(CstrPtr2),getStrFromPtr(CstrPtr3)));
					break;
				}
				case MSG_LINEFORWARD:
				{
					// Only CValue2 is passed, so the handler gets the raw value without a call
					// handle or address.
					DoLineForward(new TorriRen.topTapiEvents.LineForwardEventArgs(CDeviceId,CValue2));
					break;
				}
				case MSG_CONFERENCECHANGED:
				{
					// Only CValue1 and CValue3 are passed for this message.
					DoConference(new TorriRen.topTapiEvents.ConferenceEventArgs(CDeviceId,CValue1,CValue3));
					break;
				}
			}
		}
		#endregion CallBack Procedure
		#region Utility Functions
		/// <summary>
		/// Copies a NUL-terminated single-byte string from a native address into a managed string.
		/// The address arrives as an int, which can hold it in full only in a 32-bit process. This
		/// method only reads the native buffer and frees nothing.
		/// </summary>
		private string getStrFromPtr(int StrPointer)
		{
			int StrLen;
			byte[] tStr;
			string Str = "";
			// lstrlenA counts bytes up to the terminator and returns 0 for a null address, so an
			// address of 0 gives back an empty string and never a null reference.
			StrLen = lstrlen(StrPointer);
			// The extra byte leaves room for the terminator that lstrcpyA writes after the text.
			// For a length of 5 the array holds 6 bytes.
			tStr = new byte[StrLen +1];
			// Skipping the copy when the length is 0 means a null address is never handed to
			// lstrcpyA.
			if(StrLen>0)
			{
				lstrcpy(tStr,StrPointer);
			}
			// Each byte becomes the char with the same code, and no code page is applied. So 0x41
			// gives 'A' and 0xE4 gives U+00E4. Text that the native side encodes in another
			// single-byte code page will show different characters above 0x7F.
			for (int i = 0 ; i < StrLen ; ++i)
			{
				// Convert.ToChar(byte) maps every byte value 0 to 255 to a char, so this loop
				// cannot throw. It stops at StrLen, so the terminator at tStr[StrLen] is not
				// appended.
				Str=Str+System.Convert.ToChar(tStr[i]); 
			}

			return Str;
		}
		#endregion Utility Functions
	}
}
