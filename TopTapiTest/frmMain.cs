/*
 * Runs a Windows Forms test bench that drives a telephony library through one TopTapi object and
 * shows what the library reports. The constructor builds the controls, then creates cTapi and
 * subscribes a handler to each of its events. Form1_Load sets the license fields, calls Init,
 * lists the lines it found and fills the combo boxes. Form1_Closing shuts the lines down and
 * disposes cTapi. Most button handlers take the index selected in lstDevices as the device id,
 * call one library method and append the returned code to txtStatus. Apart from cTapi, all state
 * shared between handlers lives in the controls.
 */
namespace TopTapiTest
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using TorriRen;
	using topTapiEvents = TorriRen.topTapiEvents;

	/// <summary>
	/// The form owns the cTapi instance. In this class only the constructor creates it, and only
	/// Form1_Closing shuts it down and releases it. InitializeComponent wires every button and list
	/// to a handler further down.
	/// </summary>
	public class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created in the constructor after the controls exist, initialized in Form1_Load, and shut
		/// down and disposed in Form1_Closing. Every event and button handler in between calls into
		/// this one object.
		/// </summary>
		private TopTapi cTapi;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtStatus;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Each item's position equals the device id it was listed under in Form1_Load. That is why
		/// SelectedIndex, and the Index of an ItemCheck event, go straight to the library as device
		/// ids. With nothing selected, SelectedIndex is -1, and that value is passed on unchanged.
		/// </summary>
		private System.Windows.Forms.CheckedListBox lstDevices;
		private System.Windows.Forms.Button cmdDelete;
		private System.Windows.Forms.Button cmdOpenAll;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton optCallPrivOwner;
		private System.Windows.Forms.RadioButton optCallPrivMonitor;
		private System.Windows.Forms.Button cmdCallPrivilege;
		private System.Windows.Forms.Button cmdCallRelevantInfos;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabLineForward;
		private System.Windows.Forms.TabPage tabPhone;
		private System.Windows.Forms.TabPage tabHicom;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.GroupBox groupBox11;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Button cmdForward;
		private System.Windows.Forms.Label lblForwardStatus;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtForwardedTo;
		/// <summary>
		/// Filled in tabControl1_Click with the addresses of the selected line, in id order from 0.
		/// Its SelectedIndex therefore serves as the address id for CgetForwardStatus and
		/// CTapiLineForward. When the line reports no addresses the box stays empty and the index
		/// is -1.
		/// </summary>
		private System.Windows.Forms.ComboBox cboAddresses;
		private System.Windows.Forms.CheckBox chkForwardAll;
		private System.Windows.Forms.CheckBox chkDeleteForwarding;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtNumRings;
		/// <summary>
		/// Holds forward-mode names, and cmdForward_Click maps their exact text back to library
		/// constants. The list is filled in Form1_Load and rebuilt with the same entries each time
		/// the Line Forward tab is selected.
		/// </summary>
		private System.Windows.Forms.ComboBox cboForwardMode;
		private System.Windows.Forms.Button cmdServiceMenu;
		private System.Windows.Forms.Button cmdMic;
		private System.Windows.Forms.Button cmdSpeaker;
		private System.Windows.Forms.Button cmdButton21;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdLeft;
		private System.Windows.Forms.Button cmdRight;
		private System.Windows.Forms.GroupBox groupBox14;
		private System.Windows.Forms.Button cmdHicomDial;
		private System.Windows.Forms.TextBox txtHicomDial;
		private System.Windows.Forms.GroupBox groupBox15;
		private System.Windows.Forms.GroupBox groupBox16;
		private System.Windows.Forms.GroupBox groupBox17;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtPhoneDisplay;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtRow;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox txtColumn;
		/// <summary>
		/// Empty until the phone tab is selected, when tabControl1_Click fills it.
		/// cmdSetLampMode_Click turns the selected text into a bit value with a switch.
		/// </summary>
		private System.Windows.Forms.ComboBox cboLampMode;
		private System.Windows.Forms.TextBox txtLampId;
		private System.Windows.Forms.Button cmdSetLampMode;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtHandSetVolume;
		private System.Windows.Forms.Button cmdHandSetVolume;
		private System.Windows.Forms.Button cmdHeadsetVolume;
		private System.Windows.Forms.TextBox txtHeadsetVolume;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Button cmdSpeakerVolume;
		private System.Windows.Forms.TextBox txtSpeakerVolume;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TabPage tabInfo;
		private System.Windows.Forms.GroupBox groupBox19;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TabPage tabTransfer;
		private System.Windows.Forms.GroupBox groupBox3;
		/// <summary>
		/// cTapi_NumLinesOpen overwrites this box with the latest count; it starts at 0.
		/// </summary>
		private System.Windows.Forms.TextBox txtLinesOpen;
		private System.Windows.Forms.TabPage tabDigits;
		private System.Windows.Forms.GroupBox groupBox20;
		private System.Windows.Forms.TextBox txtNumber;
		private System.Windows.Forms.Button cmdAnswer;
		private System.Windows.Forms.Button cmdDrop;
		private System.Windows.Forms.Button cmdDial;
		private System.Windows.Forms.Button cmdPickup;
		private System.Windows.Forms.TextBox txtRedirect;
		private System.Windows.Forms.Button cmdRedirect;
		private System.Windows.Forms.GroupBox groupBox21;
		private System.Windows.Forms.Button cmdTSPConfig;
		private System.Windows.Forms.Button cmdTSPFeatures;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtNumberSetup;
		private System.Windows.Forms.Button cmdSetupConference;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtCallHAndleAdd;
		private System.Windows.Forms.Button cmdAddCall;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtNumberPrepare;
		private System.Windows.Forms.Button cmdPrepareAdd;
		private System.Windows.Forms.GroupBox groupBox18;
		/// <summary>
		/// cTapi_Conference clears and refills this box on every conference change, with one line
		/// per call value.
		/// </summary>
		private System.Windows.Forms.TextBox txtConfStatus;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtCallHandleRemove;
		private System.Windows.Forms.Button cmdRemove;
		private System.Windows.Forms.GroupBox groupBox22;
		/// <summary>
		/// Park and unpark positions. No Minimum or Maximum is set, so each keeps the NumericUpDown
		/// defaults of 0 to 100. The value reaches the library as text.
		/// </summary>
		private System.Windows.Forms.NumericUpDown unParkUpDown;
		private System.Windows.Forms.NumericUpDown ParkUpDown;
		private System.Windows.Forms.Button cmdUnpark;
		private System.Windows.Forms.Button cmdPark;
		private System.Windows.Forms.GroupBox groupBox23;
		private System.Windows.Forms.TextBox txtBlindTransfer;
		private System.Windows.Forms.Button cmdBlindTransfer;
		private System.Windows.Forms.GroupBox groupBox24;
		private System.Windows.Forms.Button cmdDialTransfer;
		private System.Windows.Forms.TextBox txtSetupTransfer;
		private System.Windows.Forms.Button cmdCompleteTransnfer;
		private System.Windows.Forms.Button cmdSetupTransfer;
		private System.Windows.Forms.GroupBox groupBox25;
		private System.Windows.Forms.Button cmdSwaphold;
		private System.Windows.Forms.Button cmdUnhold;
		private System.Windows.Forms.Button cmdHold;
		private System.Windows.Forms.GroupBox groupBox26;
		private System.Windows.Forms.Button cmdGatherDigits;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		/// <summary>
		/// Gather-digit limits from InitializeComponent: both timeouts run from 1 to 65000 ms in
		/// steps of 100 and start at 6000, and the digit count runs from 1 to 256 and starts at 6.
		/// </summary>
		private System.Windows.Forms.NumericUpDown firstDigitUpDown;
		private System.Windows.Forms.NumericUpDown interDigitUpDown;
		private System.Windows.Forms.NumericUpDown numberDigitsUpDown;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.GroupBox groupBox27;
		private System.Windows.Forms.TextBox txtTerminationDigits;
		private System.Windows.Forms.Button cmdDigitMonitoringOFF;
		private System.Windows.Forms.GroupBox groupBox28;
		private System.Windows.Forms.Button cmdDigitMonitoring;
		private System.Windows.Forms.RadioButton optDTMF;
		private System.Windows.Forms.RadioButton optDTMFEND;
		private System.Windows.Forms.RadioButton optPULSE;
		private System.Windows.Forms.GroupBox groupBox29;
		private System.Windows.Forms.TextBox txtGenerateDigits;
		private System.Windows.Forms.Button cmdGenerateDigits;
		/// <summary>
		/// Ring mode runs from 0 to 65000 and starts at 1; ring volume runs from 0 to 65535 and
		/// starts at 65000. cmdsetPhoneRing_Click converts both to int.
		/// </summary>
		private System.Windows.Forms.NumericUpDown ringModeUpDown;
		private System.Windows.Forms.NumericUpDown ringVolumeUpDown;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Button cmdsetPhoneRing;
		private System.Windows.Forms.Button cmdButton28;
		private System.Windows.Forms.Button cmdButton27;
		private System.Windows.Forms.Button cmdButton26;
		private System.Windows.Forms.Button cmdButton25;
		private System.Windows.Forms.Button cmdButton24;
		private System.Windows.Forms.Button cmdButton23;
		private System.Windows.Forms.Button cmdButton22;
		private System.Windows.Forms.TabPage tabACD;
		private System.Windows.Forms.GroupBox groupBox30;
		/// <summary>
		/// Receives agent-state events and the results of the ACD query buttons, so these stay
		/// apart from txtStatus.
		/// </summary>
		private System.Windows.Forms.TextBox txtACDStatus;
		private System.Windows.Forms.GroupBox groupBox31;
		private System.Windows.Forms.GroupBox groupBox32;
		private System.Windows.Forms.GroupBox groupBox33;
		/// <summary>
		/// Its four names map to 1 through 4 in cmdAgentInit_Click, and the text must match those
		/// case labels exactly.
		/// </summary>
		private System.Windows.Forms.ComboBox cboACDTSP;
		private System.Windows.Forms.TextBox txtACDParam1;
		private System.Windows.Forms.TextBox txtACDParam2;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.GroupBox groupBox34;
		/// <summary>
		/// cboAgentState and cboNextAgentState hold the same ten names in the same order.
		/// cmdSetAgentState_Click maps each name to a single bit.
		/// </summary>
		private System.Windows.Forms.ComboBox cboAgentState;
		private System.Windows.Forms.GroupBox groupBox35;
		private System.Windows.Forms.ComboBox cboNextAgentState;
		private System.Windows.Forms.Button cmdSetAgentState;
		private System.Windows.Forms.Button cmdAgentInit;
		private System.Windows.Forms.TextBox txtACDParam3;
		private System.Windows.Forms.Button cmdStateMessages;
		private System.Windows.Forms.Button cmdAgentFeatures;
		private System.Windows.Forms.Button cmdNextAgentStates;
		private System.Windows.Forms.Button cmdAgentStates;
		/// <summary>
		/// The designer container. InitializeComponent never assigns it, so it stays null and the
		/// null check in Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls first and only then creates cTapi and attaches the handlers, because
		/// every handler writes into controls that must already exist. The library is not
		/// initialized here; that waits for Form1_Load.
		/// </summary>
		public frmMain()
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
			//
			
			InitializeComponent();
			// A fresh TopTapi for this form. Its license fields and Init are set later, in
			// Form1_Load, so no line work happens during construction.
			cTapi = new TopTapi();

			// Twenty-seven subscriptions follow, one per library event. Each goes to the handler
			// with the same name plus the cTapi_ prefix. An event left out here never reaches the
			// form, and its data is simply not shown.
			cTapi.CallerId += new topTapiEvents.CallerIdEventHandler(this.cTapi_CallerId);
			cTapi.CalledId += new topTapiEvents.CalledIdEventHandler(this.cTapi_CalledId);
			cTapi.CallState += new topTapiEvents.CallStateEventHandler(this.cTapi_CallState);
			cTapi.ConnectedId += new topTapiEvents.ConnectedIdEventHandler(this.cTapi_ConnectedId);
			cTapi.TapiMessage += new topTapiEvents.TapiMessageEventHandler(this.cTapi_TapiMessage);
			cTapi.CallOrigin += new topTapiEvents.CallOriginEventHandler(this.cTapi_CallOrigin);
			cTapi.CallReason += new topTapiEvents.CallReasonEventHandler(this.cTapi_CallReason);
			cTapi.LineDevState += new topTapiEvents.LineDevStateEventHandler(this.cTapi_LineDevState);
			cTapi.NumLinesOpen += new topTapiEvents.NumLinesOpenEventHandler(this.cTapi_NumLinesOpen);
			cTapi.PhoneDisplay += new topTapiEvents.PhoneDisplayEventHandler(this.cTapi_PhoneDisplay);
			cTapi.PhoneHook += new topTapiEvents.PhoneHookEventHandler(this.cTapi_PhoneHook);
			cTapi.RedirectingId += new topTapiEvents.RedirectingIdEventHandler(this.cTapi_RedirectingId);
			cTapi.RedirectionId += new topTapiEvents.RedirectionIdEventHandler(this.cTapi_RedirectionId);
			cTapi.Ringing += new topTapiEvents.RingingEventHandler(this.cTapi_Ringing);
			cTapi.DigitGathering += new topTapiEvents.DigitGatheringEventHandler(this.cTapi_DigitGathering);
			cTapi.DigitMonitoring += new topTapiEvents.DigitMonitoringEventHandler(this.cTapi_DigitMonitoring);
			cTapi.LineForward += new topTapiEvents.LineForwardEventHandler(this.cTapi_LineForward);
			cTapi.Conference += new topTapiEvents.ConferenceEventHandler(this.cTapi_Conference);
			cTapi.ChargeInfo += new topTapiEvents.ChargeInfoEventHandler(this.cTapi_ChargeInfo);
			cTapi.CallData += new topTapiEvents.CallDataEventHandler(this.cTapi_CallData);
			cTapi.PhoneRing += new topTapiEvents.PhoneRingEventHandler(this.cTapi_PhoneRing);
			cTapi.PhoneButton += new topTapiEvents.PhoneButtonEventHandler(this.cTapi_PhoneButton);
			cTapi.PhoneLamp += new topTapiEvents.PhoneLampEventHandler(this.cTapi_PhoneLamp);
			cTapi.MessageWait += new topTapiEvents.MessageWaitEventHandler(this.cTapi_MessageWait);
			cTapi.LineOpen += new topTapiEvents.LineOpenEventHandler(this.cTapi_LineOpen);
			cTapi.LineRequest += new topTapiEvents.LineRequestEventHandler(this.cTapi_LineRequest);
			cTapi.ACDAgentState += new topTapiEvents.ACDAgentStateEventHandler(this.cTapi_ACDAgentState);
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here. cTapi was already shut down and
			// disposed in Form1_Closing.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base call runs whether disposing is true or false, as the Form dispose pattern
			// expects.
			base.Dispose( disposing );
		}

		#region Vom  Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cmdDelete = new System.Windows.Forms.Button();
			this.txtStatus = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtLinesOpen = new System.Windows.Forms.TextBox();
			this.cmdOpenAll = new System.Windows.Forms.Button();
			this.lstDevices = new System.Windows.Forms.CheckedListBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cmdCallPrivilege = new System.Windows.Forms.Button();
			this.optCallPrivMonitor = new System.Windows.Forms.RadioButton();
			this.optCallPrivOwner = new System.Windows.Forms.RadioButton();
			this.cmdCallRelevantInfos = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabInfo = new System.Windows.Forms.TabPage();
			this.label15 = new System.Windows.Forms.Label();
			this.tabTransfer = new System.Windows.Forms.TabPage();
			this.groupBox25 = new System.Windows.Forms.GroupBox();
			this.cmdSwaphold = new System.Windows.Forms.Button();
			this.cmdUnhold = new System.Windows.Forms.Button();
			this.cmdHold = new System.Windows.Forms.Button();
			this.groupBox24 = new System.Windows.Forms.GroupBox();
			this.cmdDialTransfer = new System.Windows.Forms.Button();
			this.txtSetupTransfer = new System.Windows.Forms.TextBox();
			this.cmdCompleteTransnfer = new System.Windows.Forms.Button();
			this.cmdSetupTransfer = new System.Windows.Forms.Button();
			this.groupBox23 = new System.Windows.Forms.GroupBox();
			this.txtBlindTransfer = new System.Windows.Forms.TextBox();
			this.cmdBlindTransfer = new System.Windows.Forms.Button();
			this.groupBox22 = new System.Windows.Forms.GroupBox();
			this.unParkUpDown = new System.Windows.Forms.NumericUpDown();
			this.ParkUpDown = new System.Windows.Forms.NumericUpDown();
			this.cmdUnpark = new System.Windows.Forms.Button();
			this.cmdPark = new System.Windows.Forms.Button();
			this.groupBox18 = new System.Windows.Forms.GroupBox();
			this.txtConfStatus = new System.Windows.Forms.TextBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtCallHandleRemove = new System.Windows.Forms.TextBox();
			this.cmdRemove = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtNumberPrepare = new System.Windows.Forms.TextBox();
			this.cmdPrepareAdd = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCallHAndleAdd = new System.Windows.Forms.TextBox();
			this.cmdAddCall = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtNumberSetup = new System.Windows.Forms.TextBox();
			this.cmdSetupConference = new System.Windows.Forms.Button();
			this.tabPhone = new System.Windows.Forms.TabPage();
			this.groupBox19 = new System.Windows.Forms.GroupBox();
			this.cmdsetPhoneRing = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.ringVolumeUpDown = new System.Windows.Forms.NumericUpDown();
			this.ringModeUpDown = new System.Windows.Forms.NumericUpDown();
			this.groupBox17 = new System.Windows.Forms.GroupBox();
			this.label16 = new System.Windows.Forms.Label();
			this.cmdSpeakerVolume = new System.Windows.Forms.Button();
			this.txtSpeakerVolume = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.cmdHeadsetVolume = new System.Windows.Forms.Button();
			this.txtHeadsetVolume = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.cmdHandSetVolume = new System.Windows.Forms.Button();
			this.txtHandSetVolume = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox16 = new System.Windows.Forms.GroupBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cmdSetLampMode = new System.Windows.Forms.Button();
			this.txtLampId = new System.Windows.Forms.TextBox();
			this.cboLampMode = new System.Windows.Forms.ComboBox();
			this.groupBox15 = new System.Windows.Forms.GroupBox();
			this.button1 = new System.Windows.Forms.Button();
			this.txtColumn = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtRow = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtPhoneDisplay = new System.Windows.Forms.TextBox();
			this.tabHicom = new System.Windows.Forms.TabPage();
			this.groupBox14 = new System.Windows.Forms.GroupBox();
			this.txtHicomDial = new System.Windows.Forms.TextBox();
			this.cmdHicomDial = new System.Windows.Forms.Button();
			this.cmdRight = new System.Windows.Forms.Button();
			this.cmdLeft = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdButton28 = new System.Windows.Forms.Button();
			this.cmdButton27 = new System.Windows.Forms.Button();
			this.cmdButton26 = new System.Windows.Forms.Button();
			this.cmdButton25 = new System.Windows.Forms.Button();
			this.cmdButton24 = new System.Windows.Forms.Button();
			this.cmdButton23 = new System.Windows.Forms.Button();
			this.cmdButton22 = new System.Windows.Forms.Button();
			this.cmdButton21 = new System.Windows.Forms.Button();
			this.cmdSpeaker = new System.Windows.Forms.Button();
			this.cmdMic = new System.Windows.Forms.Button();
			this.cmdServiceMenu = new System.Windows.Forms.Button();
			this.tabLineForward = new System.Windows.Forms.TabPage();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.cmdForward = new System.Windows.Forms.Button();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtNumRings = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.chkDeleteForwarding = new System.Windows.Forms.CheckBox();
			this.cboForwardMode = new System.Windows.Forms.ComboBox();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.chkForwardAll = new System.Windows.Forms.CheckBox();
			this.cboAddresses = new System.Windows.Forms.ComboBox();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.txtForwardedTo = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.lblForwardStatus = new System.Windows.Forms.Label();
			this.tabDigits = new System.Windows.Forms.TabPage();
			this.groupBox29 = new System.Windows.Forms.GroupBox();
			this.txtGenerateDigits = new System.Windows.Forms.TextBox();
			this.cmdGenerateDigits = new System.Windows.Forms.Button();
			this.groupBox27 = new System.Windows.Forms.GroupBox();
			this.groupBox28 = new System.Windows.Forms.GroupBox();
			this.optPULSE = new System.Windows.Forms.RadioButton();
			this.optDTMFEND = new System.Windows.Forms.RadioButton();
			this.optDTMF = new System.Windows.Forms.RadioButton();
			this.cmdDigitMonitoring = new System.Windows.Forms.Button();
			this.cmdDigitMonitoringOFF = new System.Windows.Forms.Button();
			this.groupBox26 = new System.Windows.Forms.GroupBox();
			this.txtTerminationDigits = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.cmdGatherDigits = new System.Windows.Forms.Button();
			this.numberDigitsUpDown = new System.Windows.Forms.NumericUpDown();
			this.interDigitUpDown = new System.Windows.Forms.NumericUpDown();
			this.firstDigitUpDown = new System.Windows.Forms.NumericUpDown();
			this.tabACD = new System.Windows.Forms.TabPage();
			this.groupBox33 = new System.Windows.Forms.GroupBox();
			this.cmdStateMessages = new System.Windows.Forms.Button();
			this.cmdAgentFeatures = new System.Windows.Forms.Button();
			this.cmdNextAgentStates = new System.Windows.Forms.Button();
			this.cmdAgentStates = new System.Windows.Forms.Button();
			this.groupBox32 = new System.Windows.Forms.GroupBox();
			this.cmdSetAgentState = new System.Windows.Forms.Button();
			this.groupBox35 = new System.Windows.Forms.GroupBox();
			this.cboNextAgentState = new System.Windows.Forms.ComboBox();
			this.groupBox34 = new System.Windows.Forms.GroupBox();
			this.cboAgentState = new System.Windows.Forms.ComboBox();
			this.groupBox31 = new System.Windows.Forms.GroupBox();
			this.cmdAgentInit = new System.Windows.Forms.Button();
			this.label25 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.txtACDParam3 = new System.Windows.Forms.TextBox();
			this.txtACDParam2 = new System.Windows.Forms.TextBox();
			this.txtACDParam1 = new System.Windows.Forms.TextBox();
			this.cboACDTSP = new System.Windows.Forms.ComboBox();
			this.groupBox30 = new System.Windows.Forms.GroupBox();
			this.txtACDStatus = new System.Windows.Forms.TextBox();
			this.groupBox20 = new System.Windows.Forms.GroupBox();
			this.txtRedirect = new System.Windows.Forms.TextBox();
			this.cmdRedirect = new System.Windows.Forms.Button();
			this.cmdPickup = new System.Windows.Forms.Button();
			this.txtNumber = new System.Windows.Forms.TextBox();
			this.cmdAnswer = new System.Windows.Forms.Button();
			this.cmdDrop = new System.Windows.Forms.Button();
			this.cmdDial = new System.Windows.Forms.Button();
			this.groupBox21 = new System.Windows.Forms.GroupBox();
			this.cmdTSPConfig = new System.Windows.Forms.Button();
			this.cmdTSPFeatures = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabInfo.SuspendLayout();
			this.tabTransfer.SuspendLayout();
			this.groupBox25.SuspendLayout();
			this.groupBox24.SuspendLayout();
			this.groupBox23.SuspendLayout();
			this.groupBox22.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.unParkUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ParkUpDown)).BeginInit();
			this.groupBox18.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.tabPhone.SuspendLayout();
			this.groupBox19.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ringVolumeUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ringModeUpDown)).BeginInit();
			this.groupBox17.SuspendLayout();
			this.groupBox16.SuspendLayout();
			this.groupBox15.SuspendLayout();
			this.tabHicom.SuspendLayout();
			this.groupBox14.SuspendLayout();
			this.tabLineForward.SuspendLayout();
			this.groupBox10.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.tabDigits.SuspendLayout();
			this.groupBox29.SuspendLayout();
			this.groupBox27.SuspendLayout();
			this.groupBox28.SuspendLayout();
			this.groupBox26.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numberDigitsUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.interDigitUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firstDigitUpDown)).BeginInit();
			this.tabACD.SuspendLayout();
			this.groupBox33.SuspendLayout();
			this.groupBox32.SuspendLayout();
			this.groupBox35.SuspendLayout();
			this.groupBox34.SuspendLayout();
			this.groupBox31.SuspendLayout();
			this.groupBox30.SuspendLayout();
			this.groupBox20.SuspendLayout();
			this.groupBox21.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cmdDelete);
			this.groupBox1.Controls.Add(this.txtStatus);
			this.groupBox1.Location = new System.Drawing.Point(8, 160);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(376, 480);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "tapi messages";
			// 
			// cmdDelete
			// 
			this.cmdDelete.Location = new System.Drawing.Point(316, 448);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(32, 20);
			this.cmdDelete.TabIndex = 1;
			this.cmdDelete.Text = "del";
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// txtStatus
			// 
			this.txtStatus.AcceptsReturn = true;
			this.txtStatus.AcceptsTab = true;
			this.txtStatus.Location = new System.Drawing.Point(8, 20);
			this.txtStatus.Multiline = true;
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtStatus.Size = new System.Drawing.Size(360, 452);
			this.txtStatus.TabIndex = 0;
			this.txtStatus.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Controls.Add(this.cmdOpenAll);
			this.groupBox2.Controls.Add(this.lstDevices);
			this.groupBox2.Location = new System.Drawing.Point(8, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(376, 144);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "TAPI lines";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.txtLinesOpen);
			this.groupBox3.Location = new System.Drawing.Point(296, 20);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(72, 48);
			this.groupBox3.TabIndex = 11;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "lines open";
			// 
			// txtLinesOpen
			// 
			this.txtLinesOpen.Location = new System.Drawing.Point(8, 20);
			this.txtLinesOpen.Name = "txtLinesOpen";
			this.txtLinesOpen.Size = new System.Drawing.Size(48, 20);
			this.txtLinesOpen.TabIndex = 0;
			this.txtLinesOpen.TabStop = false;
			this.txtLinesOpen.Text = "0";
			// 
			// cmdOpenAll
			// 
			this.cmdOpenAll.Location = new System.Drawing.Point(296, 72);
			this.cmdOpenAll.Name = "cmdOpenAll";
			this.cmdOpenAll.Size = new System.Drawing.Size(72, 60);
			this.cmdOpenAll.TabIndex = 2;
			this.cmdOpenAll.Text = "open all voice lines";
			this.cmdOpenAll.Click += new System.EventHandler(this.cmdOpenAll_Click);
			// 
			// lstDevices
			// 
			this.lstDevices.Location = new System.Drawing.Point(8, 20);
			this.lstDevices.Name = "lstDevices";
			this.lstDevices.Size = new System.Drawing.Size(276, 109);
			this.lstDevices.TabIndex = 1;
			this.lstDevices.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstDevices_ItemCheck);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cmdCallPrivilege);
			this.groupBox4.Controls.Add(this.optCallPrivMonitor);
			this.groupBox4.Controls.Add(this.optCallPrivOwner);
			this.groupBox4.Location = new System.Drawing.Point(732, 92);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(172, 88);
			this.groupBox4.TabIndex = 0;
			this.groupBox4.TabStop = false;
			// 
			// cmdCallPrivilege
			// 
			this.cmdCallPrivilege.Location = new System.Drawing.Point(12, 16);
			this.cmdCallPrivilege.Name = "cmdCallPrivilege";
			this.cmdCallPrivilege.Size = new System.Drawing.Size(156, 20);
			this.cmdCallPrivilege.TabIndex = 14;
			this.cmdCallPrivilege.Text = "set callPrivilege";
			this.cmdCallPrivilege.Click += new System.EventHandler(this.cmdCallPrivilege_Click);
			// 
			// optCallPrivMonitor
			// 
			this.optCallPrivMonitor.Location = new System.Drawing.Point(12, 64);
			this.optCallPrivMonitor.Name = "optCallPrivMonitor";
			this.optCallPrivMonitor.Size = new System.Drawing.Size(140, 16);
			this.optCallPrivMonitor.TabIndex = 13;
			this.optCallPrivMonitor.TabStop = true;
			this.optCallPrivMonitor.Text = "_MONITOR";
			// 
			// optCallPrivOwner
			// 
			this.optCallPrivOwner.Checked = true;
			this.optCallPrivOwner.Location = new System.Drawing.Point(12, 44);
			this.optCallPrivOwner.Name = "optCallPrivOwner";
			this.optCallPrivOwner.Size = new System.Drawing.Size(140, 16);
			this.optCallPrivOwner.TabIndex = 12;
			this.optCallPrivOwner.TabStop = true;
			this.optCallPrivOwner.Text = "_OWNER";
			// 
			// cmdCallRelevantInfos
			// 
			this.cmdCallRelevantInfos.Location = new System.Drawing.Point(412, 164);
			this.cmdCallRelevantInfos.Name = "cmdCallRelevantInfos";
			this.cmdCallRelevantInfos.Size = new System.Drawing.Size(136, 20);
			this.cmdCallRelevantInfos.TabIndex = 27;
			this.cmdCallRelevantInfos.Text = "get CallRelevant Infos";
			this.cmdCallRelevantInfos.Click += new System.EventHandler(this.cmdCallRelevantInfos_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabInfo);
			this.tabControl1.Controls.Add(this.tabTransfer);
			this.tabControl1.Controls.Add(this.tabPhone);
			this.tabControl1.Controls.Add(this.tabHicom);
			this.tabControl1.Controls.Add(this.tabLineForward);
			this.tabControl1.Controls.Add(this.tabDigits);
			this.tabControl1.Controls.Add(this.tabACD);
			this.tabControl1.Location = new System.Drawing.Point(388, 212);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(520, 428);
			this.tabControl1.TabIndex = 29;
			this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
			// 
			// tabInfo
			// 
			this.tabInfo.Controls.Add(this.label15);
			this.tabInfo.Location = new System.Drawing.Point(4, 22);
			this.tabInfo.Name = "tabInfo";
			this.tabInfo.Size = new System.Drawing.Size(512, 402);
			this.tabInfo.TabIndex = 4;
			this.tabInfo.Text = "Info";
			// 
			// label15
			// 
			this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label15.Location = new System.Drawing.Point(16, 28);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(476, 60);
			this.label15.TabIndex = 0;
			this.label15.Text = "C# sample for the topTapi Dll Version. This sample is using the .NET  wrapper cla" +
				"ss \"TorriRen\" for the topTapi2.dll";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabTransfer
			// 
			this.tabTransfer.Controls.Add(this.groupBox25);
			this.tabTransfer.Controls.Add(this.groupBox24);
			this.tabTransfer.Controls.Add(this.groupBox23);
			this.tabTransfer.Controls.Add(this.groupBox22);
			this.tabTransfer.Controls.Add(this.groupBox18);
			this.tabTransfer.Controls.Add(this.groupBox8);
			this.tabTransfer.Controls.Add(this.groupBox7);
			this.tabTransfer.Controls.Add(this.groupBox6);
			this.tabTransfer.Controls.Add(this.panel1);
			this.tabTransfer.Controls.Add(this.groupBox5);
			this.tabTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabTransfer.Location = new System.Drawing.Point(4, 22);
			this.tabTransfer.Name = "tabTransfer";
			this.tabTransfer.Size = new System.Drawing.Size(512, 402);
			this.tabTransfer.TabIndex = 5;
			this.tabTransfer.Text = "Call hold/transfer and conference";
			this.tabTransfer.Click += new System.EventHandler(this.tabTransfer_Click);
			// 
			// groupBox25
			// 
			this.groupBox25.Controls.Add(this.cmdSwaphold);
			this.groupBox25.Controls.Add(this.cmdUnhold);
			this.groupBox25.Controls.Add(this.cmdHold);
			this.groupBox25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox25.Location = new System.Drawing.Point(12, 284);
			this.groupBox25.Name = "groupBox25";
			this.groupBox25.Size = new System.Drawing.Size(184, 96);
			this.groupBox25.TabIndex = 39;
			this.groupBox25.TabStop = false;
			this.groupBox25.Text = "hold/unhold/swap call";
			// 
			// cmdSwaphold
			// 
			this.cmdSwaphold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdSwaphold.Location = new System.Drawing.Point(16, 64);
			this.cmdSwaphold.Name = "cmdSwaphold";
			this.cmdSwaphold.Size = new System.Drawing.Size(144, 20);
			this.cmdSwaphold.TabIndex = 26;
			this.cmdSwaphold.Text = "swap hold";
			this.cmdSwaphold.Click += new System.EventHandler(this.cmdSwaphold_Click);
			// 
			// cmdUnhold
			// 
			this.cmdUnhold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdUnhold.Location = new System.Drawing.Point(16, 40);
			this.cmdUnhold.Name = "cmdUnhold";
			this.cmdUnhold.Size = new System.Drawing.Size(144, 20);
			this.cmdUnhold.TabIndex = 25;
			this.cmdUnhold.Text = "unhold call";
			this.cmdUnhold.Click += new System.EventHandler(this.cmdUnhold_Click);
			// 
			// cmdHold
			// 
			this.cmdHold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdHold.Location = new System.Drawing.Point(16, 20);
			this.cmdHold.Name = "cmdHold";
			this.cmdHold.Size = new System.Drawing.Size(144, 20);
			this.cmdHold.TabIndex = 24;
			this.cmdHold.Text = "hold call";
			this.cmdHold.Click += new System.EventHandler(this.cmdHold_Click);
			// 
			// groupBox24
			// 
			this.groupBox24.Controls.Add(this.cmdDialTransfer);
			this.groupBox24.Controls.Add(this.txtSetupTransfer);
			this.groupBox24.Controls.Add(this.cmdCompleteTransnfer);
			this.groupBox24.Controls.Add(this.cmdSetupTransfer);
			this.groupBox24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox24.Location = new System.Drawing.Point(12, 8);
			this.groupBox24.Name = "groupBox24";
			this.groupBox24.Size = new System.Drawing.Size(188, 96);
			this.groupBox24.TabIndex = 38;
			this.groupBox24.TabStop = false;
			this.groupBox24.Text = "Consultation transfer";
			// 
			// cmdDialTransfer
			// 
			this.cmdDialTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdDialTransfer.Location = new System.Drawing.Point(20, 40);
			this.cmdDialTransfer.Name = "cmdDialTransfer";
			this.cmdDialTransfer.Size = new System.Drawing.Size(52, 20);
			this.cmdDialTransfer.TabIndex = 39;
			this.cmdDialTransfer.Text = "dial";
			this.cmdDialTransfer.Click += new System.EventHandler(this.cmdDialTransfer_Click);
			// 
			// txtSetupTransfer
			// 
			this.txtSetupTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSetupTransfer.Location = new System.Drawing.Point(72, 40);
			this.txtSetupTransfer.Name = "txtSetupTransfer";
			this.txtSetupTransfer.Size = new System.Drawing.Size(92, 20);
			this.txtSetupTransfer.TabIndex = 38;
			// 
			// cmdCompleteTransnfer
			// 
			this.cmdCompleteTransnfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdCompleteTransnfer.Location = new System.Drawing.Point(20, 60);
			this.cmdCompleteTransnfer.Name = "cmdCompleteTransnfer";
			this.cmdCompleteTransnfer.Size = new System.Drawing.Size(144, 20);
			this.cmdCompleteTransnfer.TabIndex = 37;
			this.cmdCompleteTransnfer.Text = "comlete Transfer";
			this.cmdCompleteTransnfer.Click += new System.EventHandler(this.cmdCompleteTransnfer_Click);
			// 
			// cmdSetupTransfer
			// 
			this.cmdSetupTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdSetupTransfer.Location = new System.Drawing.Point(20, 20);
			this.cmdSetupTransfer.Name = "cmdSetupTransfer";
			this.cmdSetupTransfer.Size = new System.Drawing.Size(144, 20);
			this.cmdSetupTransfer.TabIndex = 36;
			this.cmdSetupTransfer.Text = "setupTransfer";
			this.cmdSetupTransfer.Click += new System.EventHandler(this.cmdSetupTransfer_Click);
			// 
			// groupBox23
			// 
			this.groupBox23.Controls.Add(this.txtBlindTransfer);
			this.groupBox23.Controls.Add(this.cmdBlindTransfer);
			this.groupBox23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox23.Location = new System.Drawing.Point(12, 112);
			this.groupBox23.Name = "groupBox23";
			this.groupBox23.Size = new System.Drawing.Size(188, 76);
			this.groupBox23.TabIndex = 37;
			this.groupBox23.TabStop = false;
			this.groupBox23.Text = "blind transfer";
			// 
			// txtBlindTransfer
			// 
			this.txtBlindTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtBlindTransfer.Location = new System.Drawing.Point(16, 44);
			this.txtBlindTransfer.Name = "txtBlindTransfer";
			this.txtBlindTransfer.Size = new System.Drawing.Size(140, 20);
			this.txtBlindTransfer.TabIndex = 20;
			// 
			// cmdBlindTransfer
			// 
			this.cmdBlindTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdBlindTransfer.Location = new System.Drawing.Point(16, 20);
			this.cmdBlindTransfer.Name = "cmdBlindTransfer";
			this.cmdBlindTransfer.Size = new System.Drawing.Size(140, 20);
			this.cmdBlindTransfer.TabIndex = 19;
			this.cmdBlindTransfer.Text = "transfer call to:";
			this.cmdBlindTransfer.Click += new System.EventHandler(this.cmdBlindTransfer_Click);
			// 
			// groupBox22
			// 
			this.groupBox22.Controls.Add(this.unParkUpDown);
			this.groupBox22.Controls.Add(this.ParkUpDown);
			this.groupBox22.Controls.Add(this.cmdUnpark);
			this.groupBox22.Controls.Add(this.cmdPark);
			this.groupBox22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox22.Location = new System.Drawing.Point(12, 196);
			this.groupBox22.Name = "groupBox22";
			this.groupBox22.Size = new System.Drawing.Size(188, 72);
			this.groupBox22.TabIndex = 36;
			this.groupBox22.TabStop = false;
			this.groupBox22.Text = "park/unpark call";
			// 
			// unParkUpDown
			// 
			this.unParkUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.unParkUpDown.Location = new System.Drawing.Point(128, 40);
			this.unParkUpDown.Name = "unParkUpDown";
			this.unParkUpDown.Size = new System.Drawing.Size(38, 20);
			this.unParkUpDown.TabIndex = 37;
			// 
			// ParkUpDown
			// 
			this.ParkUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ParkUpDown.Location = new System.Drawing.Point(128, 20);
			this.ParkUpDown.Name = "ParkUpDown";
			this.ParkUpDown.Size = new System.Drawing.Size(38, 20);
			this.ParkUpDown.TabIndex = 36;
			// 
			// cmdUnpark
			// 
			this.cmdUnpark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdUnpark.Location = new System.Drawing.Point(12, 40);
			this.cmdUnpark.Name = "cmdUnpark";
			this.cmdUnpark.Size = new System.Drawing.Size(116, 20);
			this.cmdUnpark.TabIndex = 35;
			this.cmdUnpark.Text = "unpark call (position)";
			this.cmdUnpark.Click += new System.EventHandler(this.cmdUnpark_Click);
			// 
			// cmdPark
			// 
			this.cmdPark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdPark.Location = new System.Drawing.Point(12, 20);
			this.cmdPark.Name = "cmdPark";
			this.cmdPark.Size = new System.Drawing.Size(116, 20);
			this.cmdPark.TabIndex = 34;
			this.cmdPark.Text = "park call (position)";
			this.cmdPark.Click += new System.EventHandler(this.cmdPark_Click);
			// 
			// groupBox18
			// 
			this.groupBox18.Controls.Add(this.txtConfStatus);
			this.groupBox18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox18.Location = new System.Drawing.Point(232, 292);
			this.groupBox18.Name = "groupBox18";
			this.groupBox18.Size = new System.Drawing.Size(276, 104);
			this.groupBox18.TabIndex = 31;
			this.groupBox18.TabStop = false;
			this.groupBox18.Text = "status";
			// 
			// txtConfStatus
			// 
			this.txtConfStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtConfStatus.Location = new System.Drawing.Point(8, 20);
			this.txtConfStatus.Multiline = true;
			this.txtConfStatus.Name = "txtConfStatus";
			this.txtConfStatus.Size = new System.Drawing.Size(260, 76);
			this.txtConfStatus.TabIndex = 0;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.label4);
			this.groupBox8.Controls.Add(this.txtCallHandleRemove);
			this.groupBox8.Controls.Add(this.cmdRemove);
			this.groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox8.Location = new System.Drawing.Point(228, 224);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(280, 64);
			this.groupBox8.TabIndex = 30;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "remove call from conference";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(140, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 12);
			this.label4.TabIndex = 4;
			this.label4.Text = "call handle";
			// 
			// txtCallHandleRemove
			// 
			this.txtCallHandleRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCallHandleRemove.Location = new System.Drawing.Point(140, 36);
			this.txtCallHandleRemove.Name = "txtCallHandleRemove";
			this.txtCallHandleRemove.Size = new System.Drawing.Size(116, 20);
			this.txtCallHandleRemove.TabIndex = 3;
			this.txtCallHandleRemove.Text = "0";
			// 
			// cmdRemove
			// 
			this.cmdRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdRemove.Location = new System.Drawing.Point(8, 24);
			this.cmdRemove.Name = "cmdRemove";
			this.cmdRemove.Size = new System.Drawing.Size(116, 28);
			this.cmdRemove.TabIndex = 1;
			this.cmdRemove.Text = "remove from conference";
			this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.label3);
			this.groupBox7.Controls.Add(this.txtNumberPrepare);
			this.groupBox7.Controls.Add(this.cmdPrepareAdd);
			this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox7.Location = new System.Drawing.Point(228, 156);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(280, 64);
			this.groupBox7.TabIndex = 29;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "setup new call to existing conference";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(140, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(96, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "number to dial";
			// 
			// txtNumberPrepare
			// 
			this.txtNumberPrepare.Location = new System.Drawing.Point(140, 36);
			this.txtNumberPrepare.Name = "txtNumberPrepare";
			this.txtNumberPrepare.Size = new System.Drawing.Size(116, 20);
			this.txtNumberPrepare.TabIndex = 3;
			// 
			// cmdPrepareAdd
			// 
			this.cmdPrepareAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdPrepareAdd.Location = new System.Drawing.Point(8, 24);
			this.cmdPrepareAdd.Name = "cmdPrepareAdd";
			this.cmdPrepareAdd.Size = new System.Drawing.Size(116, 28);
			this.cmdPrepareAdd.TabIndex = 1;
			this.cmdPrepareAdd.Text = "prepare add to conference";
			this.cmdPrepareAdd.Click += new System.EventHandler(this.cmdPrepareAdd_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.label2);
			this.groupBox6.Controls.Add(this.txtCallHAndleAdd);
			this.groupBox6.Controls.Add(this.cmdAddCall);
			this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox6.Location = new System.Drawing.Point(228, 84);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(280, 64);
			this.groupBox6.TabIndex = 28;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "add call to conference";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(140, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(96, 12);
			this.label2.TabIndex = 4;
			this.label2.Text = "call handle";
			// 
			// txtCallHAndleAdd
			// 
			this.txtCallHAndleAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtCallHAndleAdd.Location = new System.Drawing.Point(140, 36);
			this.txtCallHAndleAdd.Name = "txtCallHAndleAdd";
			this.txtCallHAndleAdd.Size = new System.Drawing.Size(116, 20);
			this.txtCallHAndleAdd.TabIndex = 3;
			this.txtCallHAndleAdd.Text = "0";
			// 
			// cmdAddCall
			// 
			this.cmdAddCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdAddCall.Location = new System.Drawing.Point(8, 24);
			this.cmdAddCall.Name = "cmdAddCall";
			this.cmdAddCall.Size = new System.Drawing.Size(116, 28);
			this.cmdAddCall.TabIndex = 1;
			this.cmdAddCall.Text = "add call to conference";
			this.cmdAddCall.Click += new System.EventHandler(this.cmdAddCall_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(216, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 380);
			this.panel1.TabIndex = 27;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.label1);
			this.groupBox5.Controls.Add(this.txtNumberSetup);
			this.groupBox5.Controls.Add(this.cmdSetupConference);
			this.groupBox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox5.Location = new System.Drawing.Point(228, 12);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(280, 64);
			this.groupBox5.TabIndex = 26;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "setup conference to existing call";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(140, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 12);
			this.label1.TabIndex = 2;
			this.label1.Text = "number to dial";
			// 
			// txtNumberSetup
			// 
			this.txtNumberSetup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtNumberSetup.Location = new System.Drawing.Point(140, 36);
			this.txtNumberSetup.Name = "txtNumberSetup";
			this.txtNumberSetup.Size = new System.Drawing.Size(116, 20);
			this.txtNumberSetup.TabIndex = 1;
			// 
			// cmdSetupConference
			// 
			this.cmdSetupConference.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdSetupConference.Location = new System.Drawing.Point(8, 24);
			this.cmdSetupConference.Name = "cmdSetupConference";
			this.cmdSetupConference.Size = new System.Drawing.Size(116, 28);
			this.cmdSetupConference.TabIndex = 0;
			this.cmdSetupConference.Text = "setup conference";
			this.cmdSetupConference.Click += new System.EventHandler(this.cmdSetupConference_Click);
			// 
			// tabPhone
			// 
			this.tabPhone.Controls.Add(this.groupBox19);
			this.tabPhone.Controls.Add(this.groupBox17);
			this.tabPhone.Controls.Add(this.groupBox16);
			this.tabPhone.Controls.Add(this.groupBox15);
			this.tabPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabPhone.Location = new System.Drawing.Point(4, 22);
			this.tabPhone.Name = "tabPhone";
			this.tabPhone.Size = new System.Drawing.Size(512, 402);
			this.tabPhone.TabIndex = 2;
			this.tabPhone.Text = "phone functions";
			// 
			// groupBox19
			// 
			this.groupBox19.Controls.Add(this.cmdsetPhoneRing);
			this.groupBox19.Controls.Add(this.label22);
			this.groupBox19.Controls.Add(this.label21);
			this.groupBox19.Controls.Add(this.ringVolumeUpDown);
			this.groupBox19.Controls.Add(this.ringModeUpDown);
			this.groupBox19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox19.Location = new System.Drawing.Point(308, 8);
			this.groupBox19.Name = "groupBox19";
			this.groupBox19.Size = new System.Drawing.Size(188, 112);
			this.groupBox19.TabIndex = 3;
			this.groupBox19.TabStop = false;
			this.groupBox19.Text = "set phone ring";
			// 
			// cmdsetPhoneRing
			// 
			this.cmdsetPhoneRing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdsetPhoneRing.Location = new System.Drawing.Point(40, 80);
			this.cmdsetPhoneRing.Name = "cmdsetPhoneRing";
			this.cmdsetPhoneRing.Size = new System.Drawing.Size(108, 20);
			this.cmdsetPhoneRing.TabIndex = 5;
			this.cmdsetPhoneRing.Text = "set phone ring";
			this.cmdsetPhoneRing.Click += new System.EventHandler(this.cmdsetPhoneRing_Click);
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.Location = new System.Drawing.Point(16, 48);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(68, 16);
			this.label22.TabIndex = 4;
			this.label22.Text = "ring volume";
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label21.Location = new System.Drawing.Point(16, 28);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(68, 16);
			this.label21.TabIndex = 3;
			this.label21.Text = "ring mode";
			// 
			// ringVolumeUpDown
			// 
			this.ringVolumeUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ringVolumeUpDown.Location = new System.Drawing.Point(92, 48);
			this.ringVolumeUpDown.Maximum = new System.Decimal(new int[] {
																			 65535,
																			 0,
																			 0,
																			 0});
			this.ringVolumeUpDown.Name = "ringVolumeUpDown";
			this.ringVolumeUpDown.Size = new System.Drawing.Size(80, 20);
			this.ringVolumeUpDown.TabIndex = 2;
			this.ringVolumeUpDown.Value = new System.Decimal(new int[] {
																		   65000,
																		   0,
																		   0,
																		   0});
			// 
			// ringModeUpDown
			// 
			this.ringModeUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ringModeUpDown.Location = new System.Drawing.Point(92, 24);
			this.ringModeUpDown.Maximum = new System.Decimal(new int[] {
																		   65000,
																		   0,
																		   0,
																		   0});
			this.ringModeUpDown.Name = "ringModeUpDown";
			this.ringModeUpDown.Size = new System.Drawing.Size(80, 20);
			this.ringModeUpDown.TabIndex = 1;
			this.ringModeUpDown.Value = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			// 
			// groupBox17
			// 
			this.groupBox17.Controls.Add(this.label16);
			this.groupBox17.Controls.Add(this.cmdSpeakerVolume);
			this.groupBox17.Controls.Add(this.txtSpeakerVolume);
			this.groupBox17.Controls.Add(this.label14);
			this.groupBox17.Controls.Add(this.cmdHeadsetVolume);
			this.groupBox17.Controls.Add(this.txtHeadsetVolume);
			this.groupBox17.Controls.Add(this.label13);
			this.groupBox17.Controls.Add(this.cmdHandSetVolume);
			this.groupBox17.Controls.Add(this.txtHandSetVolume);
			this.groupBox17.Controls.Add(this.label12);
			this.groupBox17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox17.Location = new System.Drawing.Point(8, 216);
			this.groupBox17.Name = "groupBox17";
			this.groupBox17.Size = new System.Drawing.Size(288, 124);
			this.groupBox17.TabIndex = 2;
			this.groupBox17.TabStop = false;
			this.groupBox17.Text = "set volume";
			// 
			// label16
			// 
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label16.Location = new System.Drawing.Point(16, 96);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(196, 16);
			this.label16.TabIndex = 9;
			this.label16.Text = "value range 0 to 65535";
			// 
			// cmdSpeakerVolume
			// 
			this.cmdSpeakerVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdSpeakerVolume.Location = new System.Drawing.Point(168, 72);
			this.cmdSpeakerVolume.Name = "cmdSpeakerVolume";
			this.cmdSpeakerVolume.Size = new System.Drawing.Size(112, 20);
			this.cmdSpeakerVolume.TabIndex = 8;
			this.cmdSpeakerVolume.Text = "set Volume";
			this.cmdSpeakerVolume.Click += new System.EventHandler(this.cmdSpeakerVolume_Click);
			// 
			// txtSpeakerVolume
			// 
			this.txtSpeakerVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSpeakerVolume.Location = new System.Drawing.Point(88, 72);
			this.txtSpeakerVolume.Name = "txtSpeakerVolume";
			this.txtSpeakerVolume.Size = new System.Drawing.Size(72, 20);
			this.txtSpeakerVolume.TabIndex = 7;
			this.txtSpeakerVolume.Text = "0";
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(12, 76);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(60, 16);
			this.label14.TabIndex = 6;
			this.label14.Text = "SPEAKER";
			// 
			// cmdHeadsetVolume
			// 
			this.cmdHeadsetVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdHeadsetVolume.Location = new System.Drawing.Point(168, 46);
			this.cmdHeadsetVolume.Name = "cmdHeadsetVolume";
			this.cmdHeadsetVolume.Size = new System.Drawing.Size(112, 20);
			this.cmdHeadsetVolume.TabIndex = 5;
			this.cmdHeadsetVolume.Text = "set Volume";
			this.cmdHeadsetVolume.Click += new System.EventHandler(this.cmdHeadsetVolume_Click);
			// 
			// txtHeadsetVolume
			// 
			this.txtHeadsetVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHeadsetVolume.Location = new System.Drawing.Point(88, 46);
			this.txtHeadsetVolume.Name = "txtHeadsetVolume";
			this.txtHeadsetVolume.Size = new System.Drawing.Size(72, 20);
			this.txtHeadsetVolume.TabIndex = 4;
			this.txtHeadsetVolume.Text = "0";
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(12, 50);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(60, 16);
			this.label13.TabIndex = 3;
			this.label13.Text = "HEADSET";
			// 
			// cmdHandSetVolume
			// 
			this.cmdHandSetVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdHandSetVolume.Location = new System.Drawing.Point(168, 20);
			this.cmdHandSetVolume.Name = "cmdHandSetVolume";
			this.cmdHandSetVolume.Size = new System.Drawing.Size(112, 20);
			this.cmdHandSetVolume.TabIndex = 2;
			this.cmdHandSetVolume.Text = "set Volume";
			this.cmdHandSetVolume.Click += new System.EventHandler(this.cmdHandSetVolume_Click);
			// 
			// txtHandSetVolume
			// 
			this.txtHandSetVolume.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHandSetVolume.Location = new System.Drawing.Point(88, 20);
			this.txtHandSetVolume.Name = "txtHandSetVolume";
			this.txtHandSetVolume.Size = new System.Drawing.Size(72, 20);
			this.txtHandSetVolume.TabIndex = 1;
			this.txtHandSetVolume.Text = "0";
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.Location = new System.Drawing.Point(12, 24);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(60, 16);
			this.label12.TabIndex = 0;
			this.label12.Text = "HANDSET";
			// 
			// groupBox16
			// 
			this.groupBox16.Controls.Add(this.label11);
			this.groupBox16.Controls.Add(this.cmdSetLampMode);
			this.groupBox16.Controls.Add(this.txtLampId);
			this.groupBox16.Controls.Add(this.cboLampMode);
			this.groupBox16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox16.Location = new System.Drawing.Point(6, 123);
			this.groupBox16.Name = "groupBox16";
			this.groupBox16.Size = new System.Drawing.Size(288, 93);
			this.groupBox16.TabIndex = 1;
			this.groupBox16.TabStop = false;
			this.groupBox16.Text = "set lamp mode";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(20, 64);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(52, 16);
			this.label11.TabIndex = 3;
			this.label11.Text = "lamp ID";
			// 
			// cmdSetLampMode
			// 
			this.cmdSetLampMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdSetLampMode.Location = new System.Drawing.Point(132, 60);
			this.cmdSetLampMode.Name = "cmdSetLampMode";
			this.cmdSetLampMode.Size = new System.Drawing.Size(144, 20);
			this.cmdSetLampMode.TabIndex = 2;
			this.cmdSetLampMode.Text = "set lampMode";
			this.cmdSetLampMode.Click += new System.EventHandler(this.cmdSetLampMode_Click);
			// 
			// txtLampId
			// 
			this.txtLampId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtLampId.Location = new System.Drawing.Point(76, 60);
			this.txtLampId.Name = "txtLampId";
			this.txtLampId.Size = new System.Drawing.Size(52, 20);
			this.txtLampId.TabIndex = 1;
			this.txtLampId.Text = "0";
			// 
			// cboLampMode
			// 
			this.cboLampMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLampMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboLampMode.Location = new System.Drawing.Point(12, 24);
			this.cboLampMode.Name = "cboLampMode";
			this.cboLampMode.Size = new System.Drawing.Size(268, 21);
			this.cboLampMode.TabIndex = 0;
			// 
			// groupBox15
			// 
			this.groupBox15.Controls.Add(this.button1);
			this.groupBox15.Controls.Add(this.txtColumn);
			this.groupBox15.Controls.Add(this.label10);
			this.groupBox15.Controls.Add(this.txtRow);
			this.groupBox15.Controls.Add(this.label9);
			this.groupBox15.Controls.Add(this.label8);
			this.groupBox15.Controls.Add(this.txtPhoneDisplay);
			this.groupBox15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox15.Location = new System.Drawing.Point(8, 8);
			this.groupBox15.Name = "groupBox15";
			this.groupBox15.Size = new System.Drawing.Size(288, 112);
			this.groupBox15.TabIndex = 0;
			this.groupBox15.TabStop = false;
			this.groupBox15.Text = "set phone display";
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.button1.Location = new System.Drawing.Point(164, 72);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(76, 24);
			this.button1.TabIndex = 13;
			this.button1.Text = "set display";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// txtColumn
			// 
			this.txtColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtColumn.Location = new System.Drawing.Point(64, 84);
			this.txtColumn.Name = "txtColumn";
			this.txtColumn.Size = new System.Drawing.Size(36, 20);
			this.txtColumn.TabIndex = 12;
			this.txtColumn.Text = "0";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label10.Location = new System.Drawing.Point(12, 88);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 16);
			this.label10.TabIndex = 11;
			this.label10.Text = "Column:";
			// 
			// txtRow
			// 
			this.txtRow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtRow.Location = new System.Drawing.Point(64, 64);
			this.txtRow.Name = "txtRow";
			this.txtRow.Size = new System.Drawing.Size(36, 20);
			this.txtRow.TabIndex = 10;
			this.txtRow.Text = "0";
			// 
			// label9
			// 
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label9.Location = new System.Drawing.Point(12, 68);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(36, 16);
			this.label9.TabIndex = 9;
			this.label9.Text = "Row: ";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(8, 20);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(216, 12);
			this.label8.TabIndex = 8;
			this.label8.Text = "displaytext:";
			// 
			// txtPhoneDisplay
			// 
			this.txtPhoneDisplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPhoneDisplay.Location = new System.Drawing.Point(8, 40);
			this.txtPhoneDisplay.Name = "txtPhoneDisplay";
			this.txtPhoneDisplay.Size = new System.Drawing.Size(272, 20);
			this.txtPhoneDisplay.TabIndex = 7;
			// 
			// tabHicom
			// 
			this.tabHicom.Controls.Add(this.groupBox14);
			this.tabHicom.Controls.Add(this.cmdRight);
			this.tabHicom.Controls.Add(this.cmdLeft);
			this.tabHicom.Controls.Add(this.cmdOK);
			this.tabHicom.Controls.Add(this.cmdButton28);
			this.tabHicom.Controls.Add(this.cmdButton27);
			this.tabHicom.Controls.Add(this.cmdButton26);
			this.tabHicom.Controls.Add(this.cmdButton25);
			this.tabHicom.Controls.Add(this.cmdButton24);
			this.tabHicom.Controls.Add(this.cmdButton23);
			this.tabHicom.Controls.Add(this.cmdButton22);
			this.tabHicom.Controls.Add(this.cmdButton21);
			this.tabHicom.Controls.Add(this.cmdSpeaker);
			this.tabHicom.Controls.Add(this.cmdMic);
			this.tabHicom.Controls.Add(this.cmdServiceMenu);
			this.tabHicom.Location = new System.Drawing.Point(4, 22);
			this.tabHicom.Name = "tabHicom";
			this.tabHicom.Size = new System.Drawing.Size(512, 402);
			this.tabHicom.TabIndex = 3;
			this.tabHicom.Text = "Hipath/OctopusF";
			// 
			// groupBox14
			// 
			this.groupBox14.Controls.Add(this.txtHicomDial);
			this.groupBox14.Controls.Add(this.cmdHicomDial);
			this.groupBox14.Location = new System.Drawing.Point(28, 260);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(244, 84);
			this.groupBox14.TabIndex = 15;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "hicomDial";
			// 
			// txtHicomDial
			// 
			this.txtHicomDial.Location = new System.Drawing.Point(84, 40);
			this.txtHicomDial.Name = "txtHicomDial";
			this.txtHicomDial.Size = new System.Drawing.Size(148, 20);
			this.txtHicomDial.TabIndex = 1;
			// 
			// cmdHicomDial
			// 
			this.cmdHicomDial.Location = new System.Drawing.Point(12, 36);
			this.cmdHicomDial.Name = "cmdHicomDial";
			this.cmdHicomDial.Size = new System.Drawing.Size(60, 24);
			this.cmdHicomDial.TabIndex = 0;
			this.cmdHicomDial.Text = "dial";
			this.cmdHicomDial.Click += new System.EventHandler(this.cmdHicomDial_Click);
			// 
			// cmdRight
			// 
			this.cmdRight.Location = new System.Drawing.Point(104, 144);
			this.cmdRight.Name = "cmdRight";
			this.cmdRight.Size = new System.Drawing.Size(24, 20);
			this.cmdRight.TabIndex = 14;
			this.cmdRight.Text = ">";
			this.cmdRight.Click += new System.EventHandler(this.cmdRight_Click);
			// 
			// cmdLeft
			// 
			this.cmdLeft.Location = new System.Drawing.Point(68, 144);
			this.cmdLeft.Name = "cmdLeft";
			this.cmdLeft.Size = new System.Drawing.Size(24, 20);
			this.cmdLeft.TabIndex = 13;
			this.cmdLeft.Text = "<";
			this.cmdLeft.Click += new System.EventHandler(this.cmdLeft_Click);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(28, 144);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(32, 20);
			this.cmdOK.TabIndex = 12;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdButton28
			// 
			this.cmdButton28.Location = new System.Drawing.Point(172, 192);
			this.cmdButton28.Name = "cmdButton28";
			this.cmdButton28.Size = new System.Drawing.Size(96, 20);
			this.cmdButton28.TabIndex = 11;
			this.cmdButton28.Text = "button 28";
			this.cmdButton28.Click += new System.EventHandler(this.cmdButton21_Click);
			// 
			// cmdButton27
			// 
			this.cmdButton27.Location = new System.Drawing.Point(172, 168);
			this.cmdButton27.Name = "cmdButton27";
			this.cmdButton27.Size = new System.Drawing.Size(96, 20);
			this.cmdButton27.TabIndex = 10;
			this.cmdButton27.Text = "button 27";
			this.cmdButton27.Click += new System.EventHandler(this.cmdButton21_Click);
			// 
			// cmdButton26
			// 
			this.cmdButton26.Location = new System.Drawing.Point(172, 144);
			this.cmdButton26.Name = "cmdButton26";
			this.cmdButton26.Size = new System.Drawing.Size(96, 20);
			this.cmdButton26.TabIndex = 9;
			this.cmdButton26.Text = "button 26";
			this.cmdButton26.Click += new System.EventHandler(this.cmdButton21_Click);
			// 
			// cmdButton25
			// 
			this.cmdButton25.Location = new System.Drawing.Point(172, 120);
			this.cmdButton25.Name = "cmdButton25";
			this.cmdButton25.Size = new System.Drawing.Size(96, 20);
			this.cmdButton25.TabIndex = 8;
			this.cmdButton25.Text = "button 25";
			this.cmdButton25.Click += new System.EventHandler(this.cmdButton21_Click);
			// 
			// cmdButton24
			// 
			this.cmdButton24.Location = new System.Drawing.Point(172, 96);
			this.cmdButton24.Name = "cmdButton24";
			this.cmdButton24.Size = new System.Drawing.Size(96, 20);
			this.cmdButton24.TabIndex = 7;
			this.cmdButton24.Text = "button 24";
			this.cmdButton24.Click += new System.EventHandler(this.cmdButton21_Click);
			// 
			// cmdButton23
			// 
			this.cmdButton23.Location = new System.Drawing.Point(172, 72);
			this.cmdButton23.Name = "cmdButton23";
			this.cmdButton23.Size = new System.Drawing.Size(96, 20);
			this.cmdButton23.TabIndex = 6;
			this.cmdButton23.Text = "button 23";
			this.cmdButton23.Click += new System.EventHandler(this.cmdButton21_Click);
			// 
			// cmdButton22
			// 
			this.cmdButton22.Location = new System.Drawing.Point(172, 48);
			this.cmdButton22.Name = "cmdButton22";
			this.cmdButton22.Size = new System.Drawing.Size(96, 20);
			this.cmdButton22.TabIndex = 5;
			this.cmdButton22.Tag = "22";
			this.cmdButton22.Text = "button 22";
			this.cmdButton22.Click += new System.EventHandler(this.cmdButton21_Click);
			// 
			// cmdButton21
			// 
			this.cmdButton21.Location = new System.Drawing.Point(172, 24);
			this.cmdButton21.Name = "cmdButton21";
			this.cmdButton21.Size = new System.Drawing.Size(96, 20);
			this.cmdButton21.TabIndex = 4;
			this.cmdButton21.Tag = "21";
			this.cmdButton21.Text = "button 21";
			this.cmdButton21.Click += new System.EventHandler(this.cmdButton21_Click);
			// 
			// cmdSpeaker
			// 
			this.cmdSpeaker.Location = new System.Drawing.Point(28, 72);
			this.cmdSpeaker.Name = "cmdSpeaker";
			this.cmdSpeaker.Size = new System.Drawing.Size(96, 20);
			this.cmdSpeaker.TabIndex = 2;
			this.cmdSpeaker.Text = "speaker";
			this.cmdSpeaker.Click += new System.EventHandler(this.cmdSpeaker_Click);
			// 
			// cmdMic
			// 
			this.cmdMic.Location = new System.Drawing.Point(28, 48);
			this.cmdMic.Name = "cmdMic";
			this.cmdMic.Size = new System.Drawing.Size(96, 20);
			this.cmdMic.TabIndex = 1;
			this.cmdMic.Text = "microfon";
			this.cmdMic.Click += new System.EventHandler(this.cmdMic_Click);
			// 
			// cmdServiceMenu
			// 
			this.cmdServiceMenu.Location = new System.Drawing.Point(28, 24);
			this.cmdServiceMenu.Name = "cmdServiceMenu";
			this.cmdServiceMenu.Size = new System.Drawing.Size(96, 20);
			this.cmdServiceMenu.TabIndex = 0;
			this.cmdServiceMenu.Text = "Service Menu";
			this.cmdServiceMenu.Click += new System.EventHandler(this.cmdServiceMenu_Click);
			// 
			// tabLineForward
			// 
			this.tabLineForward.Controls.Add(this.groupBox10);
			this.tabLineForward.Controls.Add(this.groupBox9);
			this.tabLineForward.Location = new System.Drawing.Point(4, 22);
			this.tabLineForward.Name = "tabLineForward";
			this.tabLineForward.Size = new System.Drawing.Size(512, 402);
			this.tabLineForward.TabIndex = 1;
			this.tabLineForward.Text = "Line Forward";
			this.tabLineForward.Enter += new System.EventHandler(this.tabControl1_Click);
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.cmdForward);
			this.groupBox10.Controls.Add(this.groupBox13);
			this.groupBox10.Controls.Add(this.groupBox12);
			this.groupBox10.Controls.Add(this.groupBox11);
			this.groupBox10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox10.Location = new System.Drawing.Point(8, 96);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(284, 276);
			this.groupBox10.TabIndex = 1;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "forward settings";
			// 
			// cmdForward
			// 
			this.cmdForward.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdForward.Location = new System.Drawing.Point(116, 244);
			this.cmdForward.Name = "cmdForward";
			this.cmdForward.Size = new System.Drawing.Size(52, 20);
			this.cmdForward.TabIndex = 3;
			this.cmdForward.Text = "set";
			this.cmdForward.Click += new System.EventHandler(this.cmdForward_Click);
			// 
			// groupBox13
			// 
			this.groupBox13.Controls.Add(this.label7);
			this.groupBox13.Controls.Add(this.txtNumRings);
			this.groupBox13.Controls.Add(this.label6);
			this.groupBox13.Controls.Add(this.txtAddress);
			this.groupBox13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox13.Location = new System.Drawing.Point(8, 164);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(268, 64);
			this.groupBox13.TabIndex = 2;
			this.groupBox13.TabStop = false;
			this.groupBox13.Text = "destination (empty address for \"do not disturb\")";
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(160, 20);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(68, 12);
			this.label7.TabIndex = 8;
			this.label7.Text = "rings";
			// 
			// txtNumRings
			// 
			this.txtNumRings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtNumRings.Location = new System.Drawing.Point(160, 36);
			this.txtNumRings.Name = "txtNumRings";
			this.txtNumRings.Size = new System.Drawing.Size(88, 20);
			this.txtNumRings.TabIndex = 7;
			this.txtNumRings.Text = "3";
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label6.Location = new System.Drawing.Point(12, 20);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 12);
			this.label6.TabIndex = 6;
			this.label6.Text = "address";
			// 
			// txtAddress
			// 
			this.txtAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAddress.Location = new System.Drawing.Point(12, 36);
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(116, 20);
			this.txtAddress.TabIndex = 5;
			// 
			// groupBox12
			// 
			this.groupBox12.Controls.Add(this.chkDeleteForwarding);
			this.groupBox12.Controls.Add(this.cboForwardMode);
			this.groupBox12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox12.Location = new System.Drawing.Point(8, 72);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(268, 84);
			this.groupBox12.TabIndex = 1;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "forward mode";
			// 
			// chkDeleteForwarding
			// 
			this.chkDeleteForwarding.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkDeleteForwarding.Location = new System.Drawing.Point(12, 56);
			this.chkDeleteForwarding.Name = "chkDeleteForwarding";
			this.chkDeleteForwarding.Size = new System.Drawing.Size(164, 16);
			this.chkDeleteForwarding.TabIndex = 1;
			this.chkDeleteForwarding.Text = "delete activated forwarding";
			// 
			// cboForwardMode
			// 
			this.cboForwardMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboForwardMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cboForwardMode.Location = new System.Drawing.Point(12, 20);
			this.cboForwardMode.Name = "cboForwardMode";
			this.cboForwardMode.Size = new System.Drawing.Size(248, 21);
			this.cboForwardMode.TabIndex = 0;
			// 
			// groupBox11
			// 
			this.groupBox11.Controls.Add(this.chkForwardAll);
			this.groupBox11.Controls.Add(this.cboAddresses);
			this.groupBox11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox11.Location = new System.Drawing.Point(8, 20);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(268, 48);
			this.groupBox11.TabIndex = 0;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "addresses";
			// 
			// chkForwardAll
			// 
			this.chkForwardAll.Location = new System.Drawing.Point(120, 24);
			this.chkForwardAll.Name = "chkForwardAll";
			this.chkForwardAll.Size = new System.Drawing.Size(132, 12);
			this.chkForwardAll.TabIndex = 1;
			this.chkForwardAll.Text = "forward all addresses";
			// 
			// cboAddresses
			// 
			this.cboAddresses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAddresses.Location = new System.Drawing.Point(12, 20);
			this.cboAddresses.Name = "cboAddresses";
			this.cboAddresses.Size = new System.Drawing.Size(96, 21);
			this.cboAddresses.TabIndex = 0;
			// 
			// groupBox9
			// 
			this.groupBox9.Controls.Add(this.txtForwardedTo);
			this.groupBox9.Controls.Add(this.label5);
			this.groupBox9.Controls.Add(this.lblForwardStatus);
			this.groupBox9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox9.Location = new System.Drawing.Point(8, 8);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(284, 76);
			this.groupBox9.TabIndex = 0;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "forward status";
			// 
			// txtForwardedTo
			// 
			this.txtForwardedTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtForwardedTo.Location = new System.Drawing.Point(112, 24);
			this.txtForwardedTo.Name = "txtForwardedTo";
			this.txtForwardedTo.Size = new System.Drawing.Size(156, 20);
			this.txtForwardedTo.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label5.Location = new System.Drawing.Point(20, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(76, 16);
			this.label5.TabIndex = 1;
			this.label5.Text = "forwarded to: ";
			// 
			// lblForwardStatus
			// 
			this.lblForwardStatus.Location = new System.Drawing.Point(20, 56);
			this.lblForwardStatus.Name = "lblForwardStatus";
			this.lblForwardStatus.Size = new System.Drawing.Size(248, 16);
			this.lblForwardStatus.TabIndex = 0;
			this.lblForwardStatus.Text = "NONE";
			// 
			// tabDigits
			// 
			this.tabDigits.Controls.Add(this.groupBox29);
			this.tabDigits.Controls.Add(this.groupBox27);
			this.tabDigits.Controls.Add(this.groupBox26);
			this.tabDigits.Location = new System.Drawing.Point(4, 22);
			this.tabDigits.Name = "tabDigits";
			this.tabDigits.Size = new System.Drawing.Size(512, 402);
			this.tabDigits.TabIndex = 6;
			this.tabDigits.Text = "digit operations";
			// 
			// groupBox29
			// 
			this.groupBox29.Controls.Add(this.txtGenerateDigits);
			this.groupBox29.Controls.Add(this.cmdGenerateDigits);
			this.groupBox29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox29.Location = new System.Drawing.Point(276, 16);
			this.groupBox29.Name = "groupBox29";
			this.groupBox29.Size = new System.Drawing.Size(220, 96);
			this.groupBox29.TabIndex = 28;
			this.groupBox29.TabStop = false;
			this.groupBox29.Text = "generate digits";
			// 
			// txtGenerateDigits
			// 
			this.txtGenerateDigits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtGenerateDigits.Location = new System.Drawing.Point(42, 28);
			this.txtGenerateDigits.Name = "txtGenerateDigits";
			this.txtGenerateDigits.Size = new System.Drawing.Size(136, 20);
			this.txtGenerateDigits.TabIndex = 27;
			this.txtGenerateDigits.Text = "123456789*#ABCD";
			// 
			// cmdGenerateDigits
			// 
			this.cmdGenerateDigits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdGenerateDigits.Location = new System.Drawing.Point(44, 56);
			this.cmdGenerateDigits.Name = "cmdGenerateDigits";
			this.cmdGenerateDigits.Size = new System.Drawing.Size(136, 20);
			this.cmdGenerateDigits.TabIndex = 26;
			this.cmdGenerateDigits.Text = "generate digits";
			this.cmdGenerateDigits.Click += new System.EventHandler(this.cmdGenerateDigits_Click);
			// 
			// groupBox27
			// 
			this.groupBox27.Controls.Add(this.groupBox28);
			this.groupBox27.Controls.Add(this.cmdDigitMonitoringOFF);
			this.groupBox27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox27.Location = new System.Drawing.Point(16, 12);
			this.groupBox27.Name = "groupBox27";
			this.groupBox27.Size = new System.Drawing.Size(244, 192);
			this.groupBox27.TabIndex = 27;
			this.groupBox27.TabStop = false;
			this.groupBox27.Text = "monitor digits";
			// 
			// groupBox28
			// 
			this.groupBox28.Controls.Add(this.optPULSE);
			this.groupBox28.Controls.Add(this.optDTMFEND);
			this.groupBox28.Controls.Add(this.optDTMF);
			this.groupBox28.Controls.Add(this.cmdDigitMonitoring);
			this.groupBox28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox28.Location = new System.Drawing.Point(12, 20);
			this.groupBox28.Name = "groupBox28";
			this.groupBox28.Size = new System.Drawing.Size(220, 132);
			this.groupBox28.TabIndex = 24;
			this.groupBox28.TabStop = false;
			// 
			// optPULSE
			// 
			this.optPULSE.Location = new System.Drawing.Point(16, 108);
			this.optPULSE.Name = "optPULSE";
			this.optPULSE.Size = new System.Drawing.Size(180, 16);
			this.optPULSE.TabIndex = 26;
			this.optPULSE.Text = "LINEDIGITMODE_PULSE";
			// 
			// optDTMFEND
			// 
			this.optDTMFEND.Location = new System.Drawing.Point(16, 84);
			this.optDTMFEND.Name = "optDTMFEND";
			this.optDTMFEND.Size = new System.Drawing.Size(180, 16);
			this.optDTMFEND.TabIndex = 25;
			this.optDTMFEND.Text = "LINEDIGITMODE_DTMFEND";
			// 
			// optDTMF
			// 
			this.optDTMF.Checked = true;
			this.optDTMF.Location = new System.Drawing.Point(16, 60);
			this.optDTMF.Name = "optDTMF";
			this.optDTMF.Size = new System.Drawing.Size(184, 16);
			this.optDTMF.TabIndex = 24;
			this.optDTMF.TabStop = true;
			this.optDTMF.Text = "LINEDIGITMODE_DTMF";
			// 
			// cmdDigitMonitoring
			// 
			this.cmdDigitMonitoring.Location = new System.Drawing.Point(32, 24);
			this.cmdDigitMonitoring.Name = "cmdDigitMonitoring";
			this.cmdDigitMonitoring.Size = new System.Drawing.Size(136, 20);
			this.cmdDigitMonitoring.TabIndex = 23;
			this.cmdDigitMonitoring.Text = "start digit monitoring";
			this.cmdDigitMonitoring.Click += new System.EventHandler(this.cmdDigitMonitoring_Click);
			// 
			// cmdDigitMonitoringOFF
			// 
			this.cmdDigitMonitoringOFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdDigitMonitoringOFF.Location = new System.Drawing.Point(48, 160);
			this.cmdDigitMonitoringOFF.Name = "cmdDigitMonitoringOFF";
			this.cmdDigitMonitoringOFF.Size = new System.Drawing.Size(136, 20);
			this.cmdDigitMonitoringOFF.TabIndex = 23;
			this.cmdDigitMonitoringOFF.Text = "stop digit monitoring";
			this.cmdDigitMonitoringOFF.Click += new System.EventHandler(this.cmdDigitMonitoringOFF_Click);
			// 
			// groupBox26
			// 
			this.groupBox26.Controls.Add(this.txtTerminationDigits);
			this.groupBox26.Controls.Add(this.label20);
			this.groupBox26.Controls.Add(this.label19);
			this.groupBox26.Controls.Add(this.label18);
			this.groupBox26.Controls.Add(this.label17);
			this.groupBox26.Controls.Add(this.cmdGatherDigits);
			this.groupBox26.Controls.Add(this.numberDigitsUpDown);
			this.groupBox26.Controls.Add(this.interDigitUpDown);
			this.groupBox26.Controls.Add(this.firstDigitUpDown);
			this.groupBox26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox26.Location = new System.Drawing.Point(20, 228);
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.Size = new System.Drawing.Size(240, 156);
			this.groupBox26.TabIndex = 26;
			this.groupBox26.TabStop = false;
			this.groupBox26.Text = "gather digits";
			// 
			// txtTerminationDigits
			// 
			this.txtTerminationDigits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtTerminationDigits.Location = new System.Drawing.Point(144, 76);
			this.txtTerminationDigits.Name = "txtTerminationDigits";
			this.txtTerminationDigits.Size = new System.Drawing.Size(72, 20);
			this.txtTerminationDigits.TabIndex = 28;
			this.txtTerminationDigits.Text = "*#";
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label20.Location = new System.Drawing.Point(16, 80);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(124, 16);
			this.label20.TabIndex = 27;
			this.label20.Text = "termination digits";
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label19.Location = new System.Drawing.Point(16, 60);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(124, 16);
			this.label19.TabIndex = 26;
			this.label19.Text = "number of digits";
			// 
			// label18
			// 
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label18.Location = new System.Drawing.Point(16, 40);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(124, 16);
			this.label18.TabIndex = 25;
			this.label18.Text = "interdigit timoeout in ms";
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label17.Location = new System.Drawing.Point(16, 20);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(124, 16);
			this.label17.TabIndex = 24;
			this.label17.Text = "first digit timeout in ms";
			// 
			// cmdGatherDigits
			// 
			this.cmdGatherDigits.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cmdGatherDigits.Location = new System.Drawing.Point(40, 116);
			this.cmdGatherDigits.Name = "cmdGatherDigits";
			this.cmdGatherDigits.Size = new System.Drawing.Size(136, 20);
			this.cmdGatherDigits.TabIndex = 23;
			this.cmdGatherDigits.Text = "gather digits";
			this.cmdGatherDigits.Click += new System.EventHandler(this.cmdGatherDigits_Click);
			// 
			// numberDigitsUpDown
			// 
			this.numberDigitsUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.numberDigitsUpDown.Location = new System.Drawing.Point(144, 56);
			this.numberDigitsUpDown.Maximum = new System.Decimal(new int[] {
																			   256,
																			   0,
																			   0,
																			   0});
			this.numberDigitsUpDown.Minimum = new System.Decimal(new int[] {
																			   1,
																			   0,
																			   0,
																			   0});
			this.numberDigitsUpDown.Name = "numberDigitsUpDown";
			this.numberDigitsUpDown.Size = new System.Drawing.Size(72, 20);
			this.numberDigitsUpDown.TabIndex = 2;
			this.numberDigitsUpDown.Value = new System.Decimal(new int[] {
																			 6,
																			 0,
																			 0,
																			 0});
			// 
			// interDigitUpDown
			// 
			this.interDigitUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.interDigitUpDown.Increment = new System.Decimal(new int[] {
																			   100,
																			   0,
																			   0,
																			   0});
			this.interDigitUpDown.Location = new System.Drawing.Point(144, 36);
			this.interDigitUpDown.Maximum = new System.Decimal(new int[] {
																			 65000,
																			 0,
																			 0,
																			 0});
			this.interDigitUpDown.Minimum = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			this.interDigitUpDown.Name = "interDigitUpDown";
			this.interDigitUpDown.Size = new System.Drawing.Size(72, 20);
			this.interDigitUpDown.TabIndex = 1;
			this.interDigitUpDown.Value = new System.Decimal(new int[] {
																		   6000,
																		   0,
																		   0,
																		   0});
			// 
			// firstDigitUpDown
			// 
			this.firstDigitUpDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.firstDigitUpDown.Increment = new System.Decimal(new int[] {
																			   100,
																			   0,
																			   0,
																			   0});
			this.firstDigitUpDown.Location = new System.Drawing.Point(144, 16);
			this.firstDigitUpDown.Maximum = new System.Decimal(new int[] {
																			 65000,
																			 0,
																			 0,
																			 0});
			this.firstDigitUpDown.Minimum = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			this.firstDigitUpDown.Name = "firstDigitUpDown";
			this.firstDigitUpDown.Size = new System.Drawing.Size(72, 20);
			this.firstDigitUpDown.TabIndex = 0;
			this.firstDigitUpDown.Value = new System.Decimal(new int[] {
																		   6000,
																		   0,
																		   0,
																		   0});
			// 
			// tabACD
			// 
			this.tabACD.Controls.Add(this.groupBox33);
			this.tabACD.Controls.Add(this.groupBox32);
			this.tabACD.Controls.Add(this.groupBox31);
			this.tabACD.Controls.Add(this.groupBox30);
			this.tabACD.Location = new System.Drawing.Point(4, 22);
			this.tabACD.Name = "tabACD";
			this.tabACD.Size = new System.Drawing.Size(512, 402);
			this.tabACD.TabIndex = 7;
			this.tabACD.Text = "ACD";
			// 
			// groupBox33
			// 
			this.groupBox33.Controls.Add(this.cmdStateMessages);
			this.groupBox33.Controls.Add(this.cmdAgentFeatures);
			this.groupBox33.Controls.Add(this.cmdNextAgentStates);
			this.groupBox33.Controls.Add(this.cmdAgentStates);
			this.groupBox33.Location = new System.Drawing.Point(232, 316);
			this.groupBox33.Name = "groupBox33";
			this.groupBox33.Size = new System.Drawing.Size(272, 80);
			this.groupBox33.TabIndex = 3;
			this.groupBox33.TabStop = false;
			this.groupBox33.Text = "Agent features";
			// 
			// cmdStateMessages
			// 
			this.cmdStateMessages.Location = new System.Drawing.Point(132, 48);
			this.cmdStateMessages.Name = "cmdStateMessages";
			this.cmdStateMessages.Size = new System.Drawing.Size(104, 20);
			this.cmdStateMessages.TabIndex = 3;
			this.cmdStateMessages.Text = "state messages";
			this.cmdStateMessages.Click += new System.EventHandler(this.cmdStateMessages_Click);
			// 
			// cmdAgentFeatures
			// 
			this.cmdAgentFeatures.Location = new System.Drawing.Point(12, 48);
			this.cmdAgentFeatures.Name = "cmdAgentFeatures";
			this.cmdAgentFeatures.Size = new System.Drawing.Size(100, 20);
			this.cmdAgentFeatures.TabIndex = 2;
			this.cmdAgentFeatures.Text = "AgentFeatures";
			this.cmdAgentFeatures.Click += new System.EventHandler(this.cmdAgentFeatures_Click);
			// 
			// cmdNextAgentStates
			// 
			this.cmdNextAgentStates.Location = new System.Drawing.Point(132, 20);
			this.cmdNextAgentStates.Name = "cmdNextAgentStates";
			this.cmdNextAgentStates.Size = new System.Drawing.Size(104, 20);
			this.cmdNextAgentStates.TabIndex = 1;
			this.cmdNextAgentStates.Text = "nextAgentStates";
			this.cmdNextAgentStates.Click += new System.EventHandler(this.cmdNextAgentStates_Click);
			// 
			// cmdAgentStates
			// 
			this.cmdAgentStates.Location = new System.Drawing.Point(12, 20);
			this.cmdAgentStates.Name = "cmdAgentStates";
			this.cmdAgentStates.Size = new System.Drawing.Size(100, 20);
			this.cmdAgentStates.TabIndex = 0;
			this.cmdAgentStates.Text = "AgentStates";
			this.cmdAgentStates.Click += new System.EventHandler(this.cmdAgentStates_Click);
			// 
			// groupBox32
			// 
			this.groupBox32.Controls.Add(this.cmdSetAgentState);
			this.groupBox32.Controls.Add(this.groupBox35);
			this.groupBox32.Controls.Add(this.groupBox34);
			this.groupBox32.Location = new System.Drawing.Point(232, 148);
			this.groupBox32.Name = "groupBox32";
			this.groupBox32.Size = new System.Drawing.Size(272, 160);
			this.groupBox32.TabIndex = 2;
			this.groupBox32.TabStop = false;
			this.groupBox32.Text = "change agent state";
			// 
			// cmdSetAgentState
			// 
			this.cmdSetAgentState.Location = new System.Drawing.Point(64, 128);
			this.cmdSetAgentState.Name = "cmdSetAgentState";
			this.cmdSetAgentState.Size = new System.Drawing.Size(144, 20);
			this.cmdSetAgentState.TabIndex = 2;
			this.cmdSetAgentState.Text = "set selected AgentState";
			this.cmdSetAgentState.Click += new System.EventHandler(this.cmdSetAgentState_Click);
			// 
			// groupBox35
			// 
			this.groupBox35.Controls.Add(this.cboNextAgentState);
			this.groupBox35.Location = new System.Drawing.Point(8, 76);
			this.groupBox35.Name = "groupBox35";
			this.groupBox35.Size = new System.Drawing.Size(256, 44);
			this.groupBox35.TabIndex = 1;
			this.groupBox35.TabStop = false;
			this.groupBox35.Text = "change to after next ACD call:";
			// 
			// cboNextAgentState
			// 
			this.cboNextAgentState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNextAgentState.Location = new System.Drawing.Point(12, 16);
			this.cboNextAgentState.Name = "cboNextAgentState";
			this.cboNextAgentState.Size = new System.Drawing.Size(236, 21);
			this.cboNextAgentState.TabIndex = 0;
			// 
			// groupBox34
			// 
			this.groupBox34.Controls.Add(this.cboAgentState);
			this.groupBox34.Location = new System.Drawing.Point(8, 16);
			this.groupBox34.Name = "groupBox34";
			this.groupBox34.Size = new System.Drawing.Size(256, 44);
			this.groupBox34.TabIndex = 0;
			this.groupBox34.TabStop = false;
			this.groupBox34.Text = "change to:";
			// 
			// cboAgentState
			// 
			this.cboAgentState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAgentState.Location = new System.Drawing.Point(12, 16);
			this.cboAgentState.Name = "cboAgentState";
			this.cboAgentState.Size = new System.Drawing.Size(236, 21);
			this.cboAgentState.TabIndex = 0;
			// 
			// groupBox31
			// 
			this.groupBox31.Controls.Add(this.cmdAgentInit);
			this.groupBox31.Controls.Add(this.label25);
			this.groupBox31.Controls.Add(this.label24);
			this.groupBox31.Controls.Add(this.label23);
			this.groupBox31.Controls.Add(this.txtACDParam3);
			this.groupBox31.Controls.Add(this.txtACDParam2);
			this.groupBox31.Controls.Add(this.txtACDParam1);
			this.groupBox31.Controls.Add(this.cboACDTSP);
			this.groupBox31.Location = new System.Drawing.Point(232, 8);
			this.groupBox31.Name = "groupBox31";
			this.groupBox31.Size = new System.Drawing.Size(272, 128);
			this.groupBox31.TabIndex = 1;
			this.groupBox31.TabStop = false;
			this.groupBox31.Text = "ACD TSP";
			// 
			// cmdAgentInit
			// 
			this.cmdAgentInit.Location = new System.Drawing.Point(192, 56);
			this.cmdAgentInit.Name = "cmdAgentInit";
			this.cmdAgentInit.Size = new System.Drawing.Size(64, 60);
			this.cmdAgentInit.TabIndex = 7;
			this.cmdAgentInit.Text = "ACD init";
			this.cmdAgentInit.Click += new System.EventHandler(this.cmdAgentInit_Click);
			// 
			// label25
			// 
			this.label25.Location = new System.Drawing.Point(16, 104);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(56, 16);
			this.label25.TabIndex = 6;
			this.label25.Text = "CParam3";
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(16, 80);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(56, 16);
			this.label24.TabIndex = 5;
			this.label24.Text = "CParam2";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(16, 56);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(56, 16);
			this.label23.TabIndex = 4;
			this.label23.Text = "CParam1";
			// 
			// txtACDParam3
			// 
			this.txtACDParam3.Location = new System.Drawing.Point(84, 100);
			this.txtACDParam3.Name = "txtACDParam3";
			this.txtACDParam3.Size = new System.Drawing.Size(88, 20);
			this.txtACDParam3.TabIndex = 3;
			// 
			// txtACDParam2
			// 
			this.txtACDParam2.Location = new System.Drawing.Point(84, 76);
			this.txtACDParam2.Name = "txtACDParam2";
			this.txtACDParam2.Size = new System.Drawing.Size(88, 20);
			this.txtACDParam2.TabIndex = 2;
			this.txtACDParam2.Text = "0";
			// 
			// txtACDParam1
			// 
			this.txtACDParam1.Location = new System.Drawing.Point(84, 52);
			this.txtACDParam1.Name = "txtACDParam1";
			this.txtACDParam1.Size = new System.Drawing.Size(88, 20);
			this.txtACDParam1.TabIndex = 1;
			this.txtACDParam1.Text = "101";
			// 
			// cboACDTSP
			// 
			this.cboACDTSP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboACDTSP.Location = new System.Drawing.Point(12, 20);
			this.cboACDTSP.Name = "cboACDTSP";
			this.cboACDTSP.Size = new System.Drawing.Size(248, 21);
			this.cboACDTSP.TabIndex = 0;
			// 
			// groupBox30
			// 
			this.groupBox30.Controls.Add(this.txtACDStatus);
			this.groupBox30.Location = new System.Drawing.Point(8, 8);
			this.groupBox30.Name = "groupBox30";
			this.groupBox30.Size = new System.Drawing.Size(220, 388);
			this.groupBox30.TabIndex = 0;
			this.groupBox30.TabStop = false;
			this.groupBox30.Text = "status";
			// 
			// txtACDStatus
			// 
			this.txtACDStatus.Location = new System.Drawing.Point(4, 16);
			this.txtACDStatus.Multiline = true;
			this.txtACDStatus.Name = "txtACDStatus";
			this.txtACDStatus.Size = new System.Drawing.Size(208, 368);
			this.txtACDStatus.TabIndex = 0;
			// 
			// groupBox20
			// 
			this.groupBox20.Controls.Add(this.txtRedirect);
			this.groupBox20.Controls.Add(this.cmdRedirect);
			this.groupBox20.Controls.Add(this.cmdPickup);
			this.groupBox20.Controls.Add(this.txtNumber);
			this.groupBox20.Controls.Add(this.cmdAnswer);
			this.groupBox20.Controls.Add(this.cmdDrop);
			this.groupBox20.Controls.Add(this.cmdDial);
			this.groupBox20.Location = new System.Drawing.Point(408, 12);
			this.groupBox20.Name = "groupBox20";
			this.groupBox20.Size = new System.Drawing.Size(304, 136);
			this.groupBox20.TabIndex = 30;
			this.groupBox20.TabStop = false;
			// 
			// txtRedirect
			// 
			this.txtRedirect.Location = new System.Drawing.Point(156, 76);
			this.txtRedirect.Name = "txtRedirect";
			this.txtRedirect.Size = new System.Drawing.Size(136, 20);
			this.txtRedirect.TabIndex = 8;
			// 
			// cmdRedirect
			// 
			this.cmdRedirect.Location = new System.Drawing.Point(156, 96);
			this.cmdRedirect.Name = "cmdRedirect";
			this.cmdRedirect.Size = new System.Drawing.Size(136, 20);
			this.cmdRedirect.TabIndex = 9;
			this.cmdRedirect.Text = "redirect call";
			this.cmdRedirect.Click += new System.EventHandler(this.cmdRedirect_Click);
			// 
			// cmdPickup
			// 
			this.cmdPickup.Location = new System.Drawing.Point(12, 96);
			this.cmdPickup.Name = "cmdPickup";
			this.cmdPickup.Size = new System.Drawing.Size(136, 20);
			this.cmdPickup.TabIndex = 6;
			this.cmdPickup.Text = "pickup call";
			this.cmdPickup.Click += new System.EventHandler(this.cmdPickup_Click);
			// 
			// txtNumber
			// 
			this.txtNumber.Location = new System.Drawing.Point(12, 20);
			this.txtNumber.Name = "txtNumber";
			this.txtNumber.Size = new System.Drawing.Size(136, 20);
			this.txtNumber.TabIndex = 3;
			// 
			// cmdAnswer
			// 
			this.cmdAnswer.Location = new System.Drawing.Point(12, 68);
			this.cmdAnswer.Name = "cmdAnswer";
			this.cmdAnswer.Size = new System.Drawing.Size(136, 20);
			this.cmdAnswer.TabIndex = 5;
			this.cmdAnswer.Text = "answer call";
			this.cmdAnswer.Click += new System.EventHandler(this.cmdAnswer_Click);
			// 
			// cmdDrop
			// 
			this.cmdDrop.Location = new System.Drawing.Point(160, 20);
			this.cmdDrop.Name = "cmdDrop";
			this.cmdDrop.Size = new System.Drawing.Size(136, 20);
			this.cmdDrop.TabIndex = 7;
			this.cmdDrop.Text = "drop call";
			this.cmdDrop.Click += new System.EventHandler(this.cmdDrop_Click);
			// 
			// cmdDial
			// 
			this.cmdDial.Location = new System.Drawing.Point(12, 40);
			this.cmdDial.Name = "cmdDial";
			this.cmdDial.Size = new System.Drawing.Size(136, 20);
			this.cmdDial.TabIndex = 4;
			this.cmdDial.Text = "dial number";
			this.cmdDial.Click += new System.EventHandler(this.cmdDial_Click);
			// 
			// groupBox21
			// 
			this.groupBox21.Controls.Add(this.cmdTSPConfig);
			this.groupBox21.Controls.Add(this.cmdTSPFeatures);
			this.groupBox21.Location = new System.Drawing.Point(732, 12);
			this.groupBox21.Name = "groupBox21";
			this.groupBox21.Size = new System.Drawing.Size(172, 72);
			this.groupBox21.TabIndex = 31;
			this.groupBox21.TabStop = false;
			// 
			// cmdTSPConfig
			// 
			this.cmdTSPConfig.Location = new System.Drawing.Point(20, 40);
			this.cmdTSPConfig.Name = "cmdTSPConfig";
			this.cmdTSPConfig.Size = new System.Drawing.Size(136, 20);
			this.cmdTSPConfig.TabIndex = 11;
			this.cmdTSPConfig.Text = "TSP config";
			this.cmdTSPConfig.Click += new System.EventHandler(this.cmdTSPConfig_Click);
			// 
			// cmdTSPFeatures
			// 
			this.cmdTSPFeatures.Location = new System.Drawing.Point(20, 16);
			this.cmdTSPFeatures.Name = "cmdTSPFeatures";
			this.cmdTSPFeatures.Size = new System.Drawing.Size(136, 20);
			this.cmdTSPFeatures.TabIndex = 10;
			this.cmdTSPFeatures.Text = "TSP features";
			this.cmdTSPFeatures.Click += new System.EventHandler(this.cmdTSPFeatures_Click);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(928, 653);
			this.Controls.Add(this.groupBox21);
			this.Controls.Add(this.groupBox20);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.cmdCallRelevantInfos);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Name = "frmMain";
			this.Text = "topTapi";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabInfo.ResumeLayout(false);
			this.tabTransfer.ResumeLayout(false);
			this.groupBox25.ResumeLayout(false);
			this.groupBox24.ResumeLayout(false);
			this.groupBox24.PerformLayout();
			this.groupBox23.ResumeLayout(false);
			this.groupBox23.PerformLayout();
			this.groupBox22.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.unParkUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ParkUpDown)).EndInit();
			this.groupBox18.ResumeLayout(false);
			this.groupBox18.PerformLayout();
			this.groupBox8.ResumeLayout(false);
			this.groupBox8.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.tabPhone.ResumeLayout(false);
			this.groupBox19.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ringVolumeUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ringModeUpDown)).EndInit();
			this.groupBox17.ResumeLayout(false);
			this.groupBox17.PerformLayout();
			this.groupBox16.ResumeLayout(false);
			this.groupBox16.PerformLayout();
			this.groupBox15.ResumeLayout(false);
			this.groupBox15.PerformLayout();
			this.tabHicom.ResumeLayout(false);
			this.groupBox14.ResumeLayout(false);
			this.groupBox14.PerformLayout();
			this.tabLineForward.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.tabDigits.ResumeLayout(false);
			this.groupBox29.ResumeLayout(false);
			this.groupBox29.PerformLayout();
			this.groupBox27.ResumeLayout(false);
			this.groupBox28.ResumeLayout(false);
			this.groupBox26.ResumeLayout(false);
			this.groupBox26.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numberDigitsUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.interDigitUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstDigitUpDown)).EndInit();
			this.tabACD.ResumeLayout(false);
			this.groupBox33.ResumeLayout(false);
			this.groupBox32.ResumeLayout(false);
			this.groupBox35.ResumeLayout(false);
			this.groupBox34.ResumeLayout(false);
			this.groupBox31.ResumeLayout(false);
			this.groupBox31.PerformLayout();
			this.groupBox30.ResumeLayout(false);
			this.groupBox30.PerformLayout();
			this.groupBox20.ResumeLayout(false);
			this.groupBox20.PerformLayout();
			this.groupBox21.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// Starts the message loop on this STA thread with a new form. The loop ends when the
			// form closes, after Form1_Closing has run.
			Application.Run(new frmMain());
		}
		
		// event functions
		private void cTapi_ACDAgentState(object sender, topTapiEvents.ACDAgentStateEventArgs e)
		{
			
			// ACD events go to their own status box, apart from the main log.
			txtACDStatus.AppendText("MSG_ACDAGENTSTATE DeviceId: " + e.cDeviceId + "\r\n" + e.cState + "\r\n" + e.cStrState + "\r\n\r\n");			
		}
		
		/// <summary>
		/// Logs each field of a line request on its own line, then adds a blank line so entries
		/// stay apart in the shared log.
		/// </summary>
		private void cTapi_LineRequest(object sender, topTapiEvents.LineRequestEventArgs e)
		{
			
			txtStatus.AppendText("MSG_LINEREQUEST: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("Application name: " + e.cAppName + "\r\n");
			txtStatus.AppendText("Destination Address: " + e.cDestAddress + "\r\n");
			txtStatus.AppendText("RequestMode: " + e.cRequestMode + "\r\n");
			txtStatus.AppendText("Comment: " + e.cComment + "\r\n\r\n");			

		}
		
		
		/// <summary>
		/// Logs the application handle, line handle and extension version carried by the event. The
		/// device id lets these be matched against the open result that lstDevices_ItemCheck
		/// logged.
		/// </summary>
		private void cTapi_LineOpen(object sender, topTapiEvents.LineOpenEventArgs e)
		{
			
			txtStatus.AppendText("MSG_LINEOPEN: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("Application handle: " + e.capplicationHandle + "\r\n");
			txtStatus.AppendText("Line handle: " + e.clineHandle + "\r\n");
			txtStatus.AppendText("Extension version: " + e.cextVersion + "\r\n\r\n");			

		}
		
		/// <summary>
		/// Logs the device id and the message-waiting status as the event gives them, with no
		/// decoding.
		/// </summary>
		private void cTapi_MessageWait(object sender, topTapiEvents.MessageWaitEventArgs e)
		{
			
			txtStatus.AppendText("MSG_MESSAGEWAIT: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("Status: " + e.cStatus + "\r\n\r\n");			
		}

		
		/// <summary>
		/// Logs the lamp id and lamp mode as raw values. cmdSetLampMode_Click sends the same kind
		/// of values in the other direction.
		/// </summary>
		private void cTapi_PhoneLamp(object sender, topTapiEvents.PhoneLampEventArgs e)
		{
			
			txtStatus.AppendText("MSG_PHONELAMP: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("LampId: " + e.cLampId + "\r\n");
			txtStatus.AppendText("LampMode: " + e.cLampMode + "\r\n\r\n");			

		}
		
		/// <summary>
		/// Logs button id, mode and state exactly as the event delivers them.
		/// </summary>
		private void cTapi_PhoneButton(object sender, topTapiEvents.PhoneButtonEventArgs e)
		{
			
			txtStatus.AppendText("MSG_PHONEBUTTON: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("ButtonId: " + e.cButtonId + "\r\n");
			txtStatus.AppendText("ButtonMode: " + e.cButtonMode + "\r\n");
			txtStatus.AppendText("ButonState: " + e.cButtonState + "\r\n\r\n");			
			
		}
		
		
		/// <summary>
		/// Logs only the device id and ring mode; the ring volume is not part of this event's
		/// arguments.
		/// </summary>
		private void cTapi_PhoneRing(object sender, topTapiEvents.PhoneRingEventArgs e)
		{
			
			txtStatus.AppendText("MSG_PHONERING DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("RingMode: " + e.cRingMode + "\r\n\r\n");			
			
		}
		
		
		/// <summary>
		/// Logs handle, id, name and number of the caller. The call handle is the kind of number
		/// the conference add and remove boxes take.
		/// </summary>
		private void cTapi_CallerId(object sender, topTapiEvents.CallerIdEventArgs e)
		{
			
			txtStatus.AppendText("MSG_CALLERID: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallHandle + "\r\n");
			txtStatus.AppendText("CallId: " + e.cCallId + "\r\n");
			txtStatus.AppendText("CallerIdName: " + e.cCallerIdName + "\r\n");
			txtStatus.AppendText("CallerId: " + e.cCallerIdNumber + "\r\n\r\n");			
			
		}
		
		/// <summary>
		/// Same layout as the caller entry, but for the called party.
		/// </summary>
		private void cTapi_CalledId(object sender, topTapiEvents.CalledIdEventArgs e)
		{
			
			
			txtStatus.AppendText("MSG_CALLEDID: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallHandle + "\r\n");
			txtStatus.AppendText("CallId: " + e.cCallId + "\r\n");
			txtStatus.AppendText("CalledIdName: " + e.cCalledIdName + "\r\n");
			txtStatus.AppendText("CalledId: " + e.cCalledIdNumber + "\r\n\r\n");			
			
		}
		
		/// <summary>
		/// Shows the state as the string cstrCallState, not as a number, so the log reads without a
		/// lookup table.
		/// </summary>
		private void cTapi_CallState(object sender, topTapiEvents.CallStateEventArgs e)
		{
			

			txtStatus.AppendText("MSG_CALLSTATE: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallHandle + "\r\n");
			txtStatus.AppendText("CallId: " + e.cCallId + "\r\n");
			txtStatus.AppendText("CallState: " + e.cstrCallState + "\r\n\r\n");			
			
			
		}
		
		/// <summary>
		/// Same layout as the caller entry, for the party the call is connected to.
		/// </summary>
		private void cTapi_ConnectedId(object sender, topTapiEvents.ConnectedIdEventArgs e)
		{
			
			txtStatus.AppendText("MSG_CONNECTEDID: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallHandle + "\r\n");
			txtStatus.AppendText("CallId: " + e.cCallId + "\r\n");
			txtStatus.AppendText("ConnectedIdName: " + e.cConnectedIdName + "\r\n");
			txtStatus.AppendText("ConnectedId: " + e.cConnectedIdNumber + "\r\n\r\n");			
			
			
		}
		
		private void cTapi_TapiMessage(object sender, topTapiEvents.TapiMessageEventArgs e)
		{
			
			// Reports which library routine returned which error, as number and text.
			txtStatus.AppendText("MSG_TAPI DeviceId: " + e.cDeviceId + "\r\n" + e.cFromProc + " returns: " + e.cErrorNumber + " (" + e.cErrorText + ")" + "\r\n\r\n");
		}
		
		/// <summary>
		/// Logs the call origin value next to the handle and id, with no translation into text.
		/// </summary>
		private void cTapi_CallOrigin(object sender, topTapiEvents.CallOriginEventArgs e)
		{
			
			txtStatus.AppendText("MSG_CALLORIGIN: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallHandle + "\r\n");
			txtStatus.AppendText("CallId: " + e.cCallId + "\r\n");
			txtStatus.AppendText("CallOrigin: " + e.cCallOrigin + "\r\n\r\n");			
			
		}
		
		/// <summary>
		/// Logs the call reason value next to the handle and id, in the same form as the origin
		/// entry.
		/// </summary>
		private void cTapi_CallReason(object sender, topTapiEvents.CallReasonEventArgs e)
		{
		
			
			txtStatus.AppendText("MSG_CALLREASON: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallHandle + "\r\n");
			txtStatus.AppendText("CallId: " + e.cCallId + "\r\n");
			txtStatus.AppendText("CallReason: " + e.cCallReason + "\r\n\r\n");			
			
			
		}
		
		/// <summary>
		/// Puts the numeric device state and its text form on one line, for example "DeviceState: 5
		/// (name)".
		/// </summary>
		private void cTapi_LineDevState(object sender, topTapiEvents.LineDevStateEventArgs e)
		{
			
			txtStatus.AppendText("MSG_LINEDEVSTATE: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("DeviceState: " + e.cDevState + " (" + e.cstrDevState + ")\r\n\r\n");
			
		}
		
		private void cTapi_NumLinesOpen(object sender, topTapiEvents.NumLinesOpenEventArgs e)
		{
			
			// Only the count is shown, and it replaces the previous value rather than adding to
			// the log.
			txtLinesOpen.Text = e.cLinesOpen.ToString();
			
		}
		
		/// <summary>
		/// Logs the display text the phone reports. button1_Click writes text to the display in the
		/// other direction.
		/// </summary>
		private void cTapi_PhoneDisplay(object sender, topTapiEvents.PhoneDisplayEventArgs e)
		{
			
			txtStatus.AppendText("MSG_PHONEDISPLAY: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("DisplayText: " + e.cPhoneDisplay + "\r\n\r\n");			
			
		}
		
		/// <summary>
		/// Logs hook mode and hook switch on separate lines.
		/// </summary>
		private void cTapi_PhoneHook(object sender, topTapiEvents.PhoneHookEventArgs e)
		{
			
			
			txtStatus.AppendText("MSG_PHONEHOOK: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("HookMode: " + e.cHookMode + "\r\n");
			txtStatus.AppendText("HookSwitch: " + e.cHookSwitch + "\r\n\r\n");			
			
			
		}
		
		/// <summary>
		/// Same layout as the caller entry, for the redirecting party.
		/// </summary>
		private void cTapi_RedirectingId(object sender, topTapiEvents.RedirectingIdEventArgs e)
		{
			
			txtStatus.AppendText("MSG_REDIRECTINGID: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallHandle + "\r\n");
			txtStatus.AppendText("CallId: " + e.cCallId + "\r\n");
			txtStatus.AppendText("RedirectingIdName: " + e.cRedirectingIdName + "\r\n");
			txtStatus.AppendText("RedirectingId: " + e.cRedirectingIdNumber + "\r\n\r\n");			
			
			
		}
		
		/// <summary>
		/// Same layout as the caller entry, for the redirection target.
		/// </summary>
		private void cTapi_RedirectionId(object sender, topTapiEvents.RedirectionIdEventArgs e)
		{
			
			txtStatus.AppendText("MSG_REDIRECTIONID: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallHandle + "\r\n");
			txtStatus.AppendText("CallId: " + e.cCallId + "\r\n");
			txtStatus.AppendText("RedirectionIdName: " + e.cRedirectionIdName + "\r\n");
			txtStatus.AppendText("RedirectionId: " + e.cRedirectionIdNumber + "\r\n\r\n");			
			
			
		}
		
		/// <summary>
		/// Logs the ring count and ring mode from the event.
		/// </summary>
		private void cTapi_Ringing(object sender, topTapiEvents.RingingEventArgs e)
		{
			
			txtStatus.AppendText("MSG_RINGING: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("RingCount: " + e.cRingCount + "\r\n");
			txtStatus.AppendText("RingMode: " + e.cRingMode + "\r\n\r\n");			
				
			
		}
		
		/// <summary>
		/// Logs the result of a request started by cmdGatherDigits_Click: the call handle, how
		/// gathering ended, and the digits collected.
		/// </summary>
		private void cTapi_DigitGathering(object sender, topTapiEvents.DigitGatheringEventArgs e)
		{
			
			txtStatus.AppendText("MSG_DIGITGATHERING: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallHandle + "\r\n");
			txtStatus.AppendText("Termination: " + e.cTermination + "\r\n");
			txtStatus.AppendText("Digits: " + e.cDigits + "\r\n\r\n");			
			
			
			
		}
		
		/// <summary>
		/// Logs the digit carried by each event while monitoring, which cmdDigitMonitoring_Click
		/// starts, is on.
		/// </summary>
		private void cTapi_DigitMonitoring(object sender, topTapiEvents.DigitMonitoringEventArgs e)
		{
			
			txtStatus.AppendText("MSG_DIGITMONITORING: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallHandle + "\r\n");
			txtStatus.AppendText("Digit: " + e.cDigit + "\r\n\r\n");			
			
			
		}
		
		private void cTapi_LineForward(object sender, topTapiEvents.LineForwardEventArgs e)
		{
			
			// Both variables are filled through ref by CgetForwardStatus. If the call leaves them
			// untouched, the log shows an empty destination and mode 0.
			int ForwardMode = 0;
			string sDestAdr = "";
			
			// The forward status is read again from the line for the address named in the event,
			// because the event itself carries only the ids.
			cTapi.CgetForwardStatus(e.cDeviceId, e.cAddressId, ref sDestAdr, ref ForwardMode);
			
			// Only the device id from the event is printed; the address id is used in the query
			// above but not written to the log.
			txtStatus.AppendText("MSG_LINEFORWARD: DeviceId : " + e.cDeviceId  + "\r\n");
			txtStatus.AppendText("Destination Address: " + sDestAdr + "\r\n");
			txtStatus.AppendText("ForwardMode: " + ForwardMode + "\r\n\r\n");		
			
		}
		
		private void cTapi_Conference(object sender, topTapiEvents.ConferenceEventArgs e)
		{
			
			// Heads the main log with the device id, while the list of calls goes to
			// txtConfStatus.
			txtStatus.AppendText("OnConferenceChanged: DeviceId : " + e.cDeviceId  + "\r\n");
			// The array has exactly e.cNumCalls slots, so the loop bound must stay at cNumCalls -
			// 1.
			int[] iCalls = new int[e.cNumCalls];
			
			// Clearing first means the box shows only the latest conference, never an accumulation
			// of old ones.
			txtConfStatus.Text = "";
			// With cNumCalls of 3 the loop reads positions 0, 1 and 2. A count of 0 runs no pass,
			// so the box stays empty.
			for (int i = 0;i <= e.cNumCalls - 1;i++)
			{
				// Each position is read back from the library by index, because the event
				// arguments carry only the count.
				iCalls[i] = cTapi.CgetConfCalls(e.cDeviceId,i);
				txtConfStatus.AppendText(iCalls[i].ToString() + "\r\n");
			}
			
		}
		
		/// <summary>
		/// The argument type is spelled ChargeInfoEventAgrs, and that name must match what the
		/// library declares. The handler logs the charge value as given.
		/// </summary>
		private void cTapi_ChargeInfo(object sender, topTapiEvents.ChargeInfoEventAgrs e)
		{
			
			txtStatus.AppendText("MSG_CHARGEINFO: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("ChargeInfo: " + e.cChargeInfo + "\r\n\r\n");			
			
		}
		
		/// <summary>
		/// Logs the call data value carried by the event on a single line.
		/// </summary>
		private void cTapi_CallData(object sender, topTapiEvents.CallDataEventArgs e)
		{
			
			txtStatus.AppendText("MSG_CALLDATA: DeviceId : " + e.cDeviceId + "\r\n" );
			txtStatus.AppendText("CallHandle: " + e.cCallData + "\r\n\r\n");			
			
		}


		// events from the form
		private void Form1_Load(object sender, System.EventArgs e)
		{
			// These are license values for the library and must be set before Init.
			cTapi.sn = @"YOUR-SERIAL-NUMBER";
			cTapi.key = @"YOUR-LICENSE-KEY";
			
			// Set before Init, together with the license fields, so that Init sees all three
			// values.
			cTapi.iswindowApp = true;
			
			// Init must run before lineCount and getDevName are read, because the line list
			// depends on it.
			int result = cTapi.Init();
			// The version and the Init result are logged whatever Init returned. There is no
			// branch on the result, so the line loop below runs even after a failed Init.
			txtStatus.AppendText("topTapi2 DLL Version " + cTapi.getDLLVersion() + "\r\n");
			txtStatus.AppendText("TapiLineInitEx returns: " + result + "\r\n");
			txtStatus.AppendText("TapiLineInitEx " + cTapi.lineCount + " lines found" + "\r\n\r\n");
			
			// Adds one name per line in device-id order, starting at 0, which is what lets list
			// positions stand in for device ids later. Added items start unchecked, so no line is
			// opened here.
			for (int i = 0;i <= cTapi.lineCount - 1;i++)
			lstDevices.Items.Add(cTapi.getDevName(i));
			
			// With no lines found the list stays empty and nothing is selected.
			if (lstDevices.Items.Count > 0)
				lstDevices.SelectedIndex = 0;
			
			// The same names in the same order are added again in tabControl1_Click, and
			// cmdForward_Click matches their exact text. A new mode must therefore be added in all
			// three places.
			cboForwardMode.Items.Add("LINEFORWARDMODE_UNCOND");
			cboForwardMode.Items.Add("LINEFORWARDMODE_UNCONDINTERNAL");
			cboForwardMode.Items.Add("LINEFORWARDMODE_UNCONDEXTERNAL");
			cboForwardMode.Items.Add("LINEFORWARDMODE_UNCONDSPECIFIC");
			cboForwardMode.Items.Add("LINEFORWARDMODE_BUSY");
			cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYINTERNAL");
			cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYEXTERNAL");
			cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYSPECIFIC");
			cboForwardMode.Items.Add("LINEFORWARDMODE_NOANSW");
			cboForwardMode.Items.Add("LINEFORWARDMODE_NOANSWINTERNAL");
			cboForwardMode.Items.Add("LINEFORWARDMODE_NOANSWEXTERNAL");
			cboForwardMode.Items.Add("LINEFORWARDMODE_NOANSWSPECIFIC");
			cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYNA");
			cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYNAINTERNAL");
			cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYNAEXTERNAL");
			cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYNASPECIFIC");
			cboForwardMode.Items.Add("LINEFORWARDMODE_UNKNOWN");
			cboForwardMode.Items.Add("LINEFORWARDMODE_UNAVAIL");
			// Selecting index 0 ensures cboForwardMode.Text holds a known name before the user
			// picks one.
			cboForwardMode.SelectedIndex = 0;
			
			// Only the text of these entries is used later; cmdAgentInit_Click turns each into a
			// number from 1 to 4 through its switch.
			cboACDTSP.Items.Add("ACDTSP_HICOM");
			cboACDTSP.Items.Add("ACDTSP_NITSUKO_DX500");
			cboACDTSP.Items.Add("ACDTSP_NORTELMERIDIAN_PACKAGE_AB");
			cboACDTSP.Items.Add("ACDTSP_NORTELMERIDIAN_PACKAGE_CD");
			cboACDTSP.SelectedIndex = 0;

			// Selecting the first entry in each agent combo means cmdSetAgentState_Click starts
			// with both states mapped to 1.
			cboAgentState.Items.Add("LINEAGENTSTATE_LOGGEDOFF");
			cboAgentState.Items.Add("LINEAGENTSTATE_NOTREADY");
			cboAgentState.Items.Add("LINEAGENTSTATE_READY");
			cboAgentState.Items.Add("LINEAGENTSTATE_BUSYACD");
			cboAgentState.Items.Add("LINEAGENTSTATE_BUSYINCOMING");
			cboAgentState.Items.Add("LINEAGENTSTATE_BUSYOUTBOUND");
			cboAgentState.Items.Add("LINEAGENTSTATE_BUSYOTHER");
			cboAgentState.Items.Add("LINEAGENTSTATE_WORKINGAFTERCALL");
			cboAgentState.Items.Add("LINEAGENTSTATE_UNKNOWN");
			cboAgentState.Items.Add("LINEAGENTSTATE_UNAVAIL");
			cboAgentState.SelectedIndex = 0;

			// A second copy of the same state list, kept separate so the current and next state
			// can differ.
			cboNextAgentState.Items.Add("LINEAGENTSTATE_LOGGEDOFF");
			cboNextAgentState.Items.Add("LINEAGENTSTATE_NOTREADY");
			cboNextAgentState.Items.Add("LINEAGENTSTATE_READY");
			cboNextAgentState.Items.Add("LINEAGENTSTATE_BUSYACD");
			cboNextAgentState.Items.Add("LINEAGENTSTATE_BUSYINCOMING");
			cboNextAgentState.Items.Add("LINEAGENTSTATE_BUSYOUTBOUND");
			cboNextAgentState.Items.Add("LINEAGENTSTATE_BUSYOTHER");
			cboNextAgentState.Items.Add("LINEAGENTSTATE_WORKINGAFTERCALL");
			cboNextAgentState.Items.Add("LINEAGENTSTATE_UNKNOWN");
			cboNextAgentState.Items.Add("LINEAGENTSTATE_UNAVAIL");
			cboNextAgentState.SelectedIndex = 0;

		}


		/// <summary>
		/// The lines are shut down before the library object is disposed, so no call reaches a
		/// released instance.
		/// </summary>
		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The shutdown result is not checked, and the Closing event is never cancelled, so the
			// form closes whatever the library returns.
			cTapi.CTapiLineShutdown();
			cTapi.Dispose();
		}


		/// <summary>
		/// ItemCheck fires before the checked state changes, which is why this handler reads
		/// e.NewValue rather than the list's current check state.
		/// </summary>
		private void lstDevices_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			int result;
			// Only Checked opens a line; both Unchecked and Indeterminate go to the close branch.
			if (e.NewValue == CheckState.Checked)
			{
				// Opening and closing follow the check state being entered, so the item's index
				// doubles as the device id given to the library.
				result = cTapi.CTapiLineOpen(e.Index, TopTapi.LINEMEDIAMODE_INTERACTIVEVOICE, 6, 0);
				txtStatus.AppendText("TapiLineOpen DeviceId: " + e.Index + " returns: " + result + "\r\n\r\n");
			}
			else
			{
				// Unchecking closes the same device id that checking opened, so the list's check
				// marks track which lines this form opened one at a time.
				result = cTapi.CTapiLineClose(e.Index);
				txtStatus.AppendText("TapiLineClose DeviceId: " + e.Index + " returns: " + result + "\r\n\r\n");
			}

		}

		/// <summary>
		/// Clears only the main log; the ACD and conference boxes keep their text.
		/// </summary>
		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			txtStatus.Clear();
		}

		private void cmdDial_Click(object sender, System.EventArgs e)
		{
			// Every call action targets the selected list index, used as the device id, with call
			// index 0.
			int result = cTapi.CTapiLineDial(lstDevices.SelectedIndex,txtNumber.Text,0,0);
			txtStatus.AppendText("TapiLineDial DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Drops call index 0 on the selected line and logs the library's code without further
		/// checks.
		/// </summary>
		private void cmdDrop_Click(object sender, System.EventArgs e)
		{
			
			int result = cTapi.CTapiLineDrop(lstDevices.SelectedIndex,0);
			txtStatus.AppendText("TapiLineDrop DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Answers call index 0. The button reads no number field, so it works on whichever call
		/// the library holds at that index.
		/// </summary>
		private void cmdAnswer_Click(object sender, System.EventArgs e)
		{
			int result = cTapi.CTapiLineAnswer(lstDevices.SelectedIndex,0);
			txtStatus.AppendText("TapiLineAnswer DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Unlike a single open, the return value here is not logged, and the check marks in
		/// lstDevices are left as they were.
		/// </summary>
		private void cmdOpenAll_Click(object sender, System.EventArgs e)
		{
						
			// Uses the same three open parameters as a single open in lstDevices_ItemCheck, so the
			// two ways of opening lines behave alike.
			cTapi.CTapiLineOpenAll(TopTapi.LINEMEDIAMODE_INTERACTIVEVOICE,6,0);
			
		}

		/// <summary>
		/// Hold and unhold both act on call index 0, so they form a pair on the selected line.
		/// </summary>
		private void cmdHold_Click(object sender, System.EventArgs e)
		{
			
			int result = cTapi.CTapiLineHold(lstDevices.SelectedIndex,0);
			txtStatus.AppendText("TapiLineHold DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		private void cmdUnhold_Click(object sender, System.EventArgs e)
		{
			
			int result = cTapi.CTapiLineUnhold(lstDevices.SelectedIndex,0);
			txtStatus.AppendText("TapiLineUnHold DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Both call arguments are 0, the same value every other button in this form uses for a
		/// call index.
		/// </summary>
		private void cmdSwaphold_Click(object sender, System.EventArgs e)
		{
			int result = cTapi.CTapiLineSwapHold(lstDevices.SelectedIndex,0,0);
			txtStatus.AppendText("TapiLineSwapHold DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Acts on call index 0 like the other call buttons; none of the number fields reaches the
		/// pickup.
		/// </summary>
		private void cmdPickup_Click(object sender, System.EventArgs e)
		{
			// Empty strings are passed for both pickup arguments.
			int result = cTapi.CTapiLinePickup(lstDevices.SelectedIndex,0,"","");
			txtStatus.AppendText("TapiLinePickup DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Redirects call index 0 to the text of txtRedirect. An empty box is passed as an empty
		/// string, because TextBox.Text is never null.
		/// </summary>
		private void cmdRedirect_Click(object sender, System.EventArgs e)
		{
			int result = cTapi.CTapiLineRedirect(lstDevices.SelectedIndex,txtRedirect.Text,0);
			txtStatus.AppendText("TapiLineRedirect DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Sends the text of txtBlindTransfer as the destination, with no check that it is filled
		/// in.
		/// </summary>
		private void cmdBlindTransfer_Click(object sender, System.EventArgs e)
		{
			int result = cTapi.CTapiLineBlindTransfer(lstDevices.SelectedIndex,txtBlindTransfer.Text,0);
			txtStatus.AppendText("TapiLineBlindTransfer DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// The consultation group stacks setupTransfer, dial and complete Transfer from top to
		/// bottom. Each button makes a separate library call and logs its own result.
		/// </summary>
		private void cmdSetupTransfer_Click(object sender, System.EventArgs e)
		{
			int result = cTapi.CTapiLineSetupTransfer(lstDevices.SelectedIndex,0);
			txtStatus.AppendText("TapiLineSetupTransfer DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		private void cmdCompleteTransnfer_Click(object sender, System.EventArgs e)
		{
			// The second argument is 1 for every call from this button.
			int result = cTapi.CTapiLineCompleteTransfer(lstDevices.SelectedIndex,TopTapi.LINETRANSFERMODE_TRANSFER,0);
			txtStatus.AppendText("TapiLineCompleteTransfer DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		private void cmdDigitMonitoring_Click(object sender, System.EventArgs e)
		{
			// Only one radio button can be checked, so at most one of these assignments takes
			// effect: pulse is 1, DTMF is 2, DTMF end is 4.
			int DigitModes = 0;
			if (optPULSE.Checked)
			{
				DigitModes = TopTapi.LINEDIGITMODE_PULSE;
			}
			
			if (optDTMF.Checked)										
			{
				DigitModes = TopTapi.LINEDIGITMODE_DTMF;
			}
			
			if (optDTMFEND.Checked)
			{
				DigitModes = TopTapi.LINEDIGITMODE_DTMFEND;
			}
			
			// DigitModes stays 0 only if no option is checked. That is the same value
			// cmdDigitMonitoringOFF_Click sends to stop monitoring.
			int result = cTapi.CTapiLineMonitorDigits(lstDevices.SelectedIndex,DigitModes,0);
			txtStatus.AppendText("TapiLineMonitorDigits DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// txtTerminationDigits starts as "*#" and is sent exactly as typed; an empty box sends an
		/// empty string.
		/// </summary>
		private void cmdGatherDigits_Click(object sender, System.EventArgs e)
		{
			// The up-down controls keep these values in range: 1 to 256 digits and 1 to 65000 ms
			// for each timeout. Decimal to int conversion cannot overflow within these limits.
			int result = cTapi.CTapiLineGatherDigits(lstDevices.SelectedIndex,
				System.Convert.ToInt32(numberDigitsUpDown.Value),
				txtTerminationDigits.Text,
				System.Convert.ToInt32(firstDigitUpDown.Value),
				System.Convert.ToInt32(interDigitUpDown.Value),
				0);
			
			
			
			txtStatus.AppendText("TapiLineGatherDigits DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// The default text lists 1 to 9, then *, #, and A to D, and reaches the library unchanged
		/// on call index 0.
		/// </summary>
		private void cmdGenerateDigits_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiLineGenerateDigits(lstDevices.SelectedIndex,txtGenerateDigits.Text,0);
			txtStatus.AppendText("TapiLineGenerateDigits DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// The owner option starts checked. If neither option were checked, no call would be made
		/// and 0 would be logged as the result.
		/// </summary>
		private void cmdCallPrivilege_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			// The owner privilege is sent as 4 and the monitor privilege as 2.
			if (optCallPrivOwner.Checked)
			{
				result = cTapi.CTapiLineSetCallPrivilege(lstDevices.SelectedIndex,0,4);
			}
			if (optCallPrivMonitor.Checked)
			{
				result = cTapi.CTapiLineSetCallPrivilege(lstDevices.SelectedIndex,0,2);
			}
			txtStatus.AppendText("TapiLineSetCallPrivileg DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");			
		}

		/// <summary>
		/// Appends a capability report for the selected line to txtStatus. Most entries are a pair:
		/// a numeric value and its string form, from matching Cget methods. Every value is queried
		/// fresh on each click, and nothing earlier in the log is replaced.
		/// </summary>
		private void cmdTSPFeatures_Click(object sender, System.EventArgs e)
		{
			
			txtStatus.AppendText("Supported PhoneFeatures DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetPhoneFeatures(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetPhoneFeaturesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			
			txtStatus.AppendText("Supported PhoneStates DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetPhoneStates(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetPhoneStatesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			
			
			// The address count is printed first and also serves as the loop bound below; with a
			// count of 2 the loop prints addresses 0 and 1.
			txtStatus.AppendText("Number addresses DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetNumAddresses(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			// The address count is fetched again on each pass through the loop.
			for (int i = 0;i <= cTapi.CgetNumAddresses(lstDevices.SelectedIndex) - 1;i++)
				txtStatus.AppendText("address " + i + " = " + cTapi.CgetAddress(lstDevices.SelectedIndex,i) + "\r\n");
			
			txtStatus.AppendText("permanent LineId DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetPermanentLineId(lstDevices.SelectedIndex) + "\r\n\r\n");
			

			txtStatus.AppendText("Provider Info DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetProviderInfo(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Switch Info DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetSwitchInfo(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("supported Tapi Version DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetTapiVersion(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			
			
			txtStatus.AppendText("Supported CallStates DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetCallStates(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetCallStatesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			
			txtStatus.AppendText("Supported CallFeatures DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetCallFeatures(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetCallFeaturesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported CallFeatures2 DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetCallFeatures2(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetCallFeatures2String(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported CallInfoStates DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetCallInfoStates(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetCallInfoStatesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported MediaModes DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetMediaModes(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetMediaModesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported DisconnectModes DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetDisconnectModes(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetDisconnectModesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported AddressModes DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetAddressModes(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetAddressModesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported BusyModes DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetBusyModes(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetBusyModesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported BearerModes DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetBearerModes(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetBearerModesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported ParkModes DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetParkModes(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetParkModesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported DialToneModes DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetDialToneModes(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetDialToneModesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported CompletionModes DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetCallCompletionModes(lstDevices.SelectedIndex) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetCallCompletionModesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			
			txtStatus.AppendText("max Call Data size DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			// The third argument picks which capability is queried: 3 is max call data size, 2 is
			// address caps, 6 is line features, 5 is address features and 12 is forward modes.
			txtStatus.AppendText("" + cTapi.CgetAdvancedFeatures(lstDevices.SelectedIndex,0,3,0) + "\r\n\r\n");

			txtStatus.AppendText("Supported AddressCaps DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetAdvancedFeatures(lstDevices.SelectedIndex,0,2,0) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetAddressCapsString(lstDevices.SelectedIndex,0) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported LineFeatures DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetAdvancedFeatures(lstDevices.SelectedIndex,0,6,0) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetLineFeaturesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported AddressFeatures DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetAdvancedFeatures(lstDevices.SelectedIndex,0,5,0) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetAddressFeaturesString(lstDevices.SelectedIndex,0) + "\r\n\r\n");
			
			txtStatus.AppendText("Supported ForwardModes DeviceId: " + lstDevices.SelectedIndex + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetAdvancedFeatures(lstDevices.SelectedIndex,0,12,0) + "\r\n");
			txtStatus.AppendText("" + cTapi.CgetForwardModesString(lstDevices.SelectedIndex) + "\r\n\r\n");
			
			
		}

		/// <summary>
		/// Opens the line's configuration dialog through the library and logs its return code once
		/// the call comes back.
		/// </summary>
		private void cmdTSPConfig_Click(object sender, System.EventArgs e)
		{
			int result = cTapi.CTapiLineConfigDialog(lstDevices.SelectedIndex);
			txtStatus.AppendText("TapiLineConfigDialog DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");			
		}

		/// <summary>
		/// Every query passes 0 as the second argument, the same value the call buttons use, so all
		/// values describe that one call.
		/// </summary>
		private void cmdCallRelevantInfos_Click(object sender, System.EventArgs e)
		{
			
			
			// The third argument picks which item of call information is returned, and each label
			// here names the item for its code.
			txtStatus.AppendText("CallerId Number: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,2) + "\r\n");
			txtStatus.AppendText("CallerId Name: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,11) + "\r\n");
			txtStatus.AppendText("CallState: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,1) + "\r\n");
			txtStatus.AppendText("ConnectedId Number: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,3) + "\r\n");
			txtStatus.AppendText("ConnectedId Name: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,13) + "\r\n");
			txtStatus.AppendText("RedirectionId Number: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,4) + "\r\n");
			txtStatus.AppendText("RedirectingID: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,5) + "\r\n");
			txtStatus.AppendText("CalledId Number: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,6) + "\r\n");
			txtStatus.AppendText("Trunk: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,7) + "\r\n");
			txtStatus.AppendText("Call Origin: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,8) + "\r\n");
			txtStatus.AppendText("Call Reason: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,9) + "\r\n");
			txtStatus.AppendText("CallId: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,15) + "\r\n");
			txtStatus.AppendText("related CallId: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,10) + "\r\n");
			txtStatus.AppendText("CallFeatures: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,20) + "\r\n");
			txtStatus.AppendText("CallFeatures2: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,21) + "\r\n");
			txtStatus.AppendText("CallData: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,12) + "\r\n");
			txtStatus.AppendText("AddressId: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,14) + "\r\n");
			txtStatus.AppendText("CallPrivilege: " + cTapi.CgetCallRelevantInfos(lstDevices.SelectedIndex,0,22) + "\r\n\r\n");
			
			
			
		}

		/// <summary>
		/// Wired to both tabControl1.Click and tabLineForward.Enter, so entering the Line Forward
		/// tab can run it twice. The list branches clear before refilling, so a repeat leaves them
		/// the same, but the ACD branch adds to its log on each run.
		/// </summary>
		private void tabControl1_Click(object sender, System.EventArgs e)
		{
			// Refreshes the forward view: rebuilds the mode list, reloads the addresses of the
			// selected line, and shows the current forward status of the first address.
			if (tabControl1.SelectedTab == tabLineForward)
			{
				// The list is rebuilt each time the tab is entered, with the same items and order
				// as in Form1_Load, so the mapping in cmdForward_Click stays valid.
				cboForwardMode.Items.Clear();
				cboForwardMode.Items.Add("LINEFORWARDMODE_UNCOND");
				cboForwardMode.Items.Add("LINEFORWARDMODE_UNCONDINTERNAL");
				cboForwardMode.Items.Add("LINEFORWARDMODE_UNCONDEXTERNAL");
				cboForwardMode.Items.Add("LINEFORWARDMODE_UNCONDSPECIFIC");
				cboForwardMode.Items.Add("LINEFORWARDMODE_BUSY");
				cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYINTERNAL");
				cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYEXTERNAL");
				cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYSPECIFIC");
				cboForwardMode.Items.Add("LINEFORWARDMODE_NOANSW");
				cboForwardMode.Items.Add("LINEFORWARDMODE_NOANSWINTERNAL");
				cboForwardMode.Items.Add("LINEFORWARDMODE_NOANSWEXTERNAL");
				cboForwardMode.Items.Add("LINEFORWARDMODE_NOANSWSPECIFIC");
				cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYNA");
				cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYNAINTERNAL");
				cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYNAEXTERNAL");
				cboForwardMode.Items.Add("LINEFORWARDMODE_BUSYNASPECIFIC");
				cboForwardMode.Items.Add("LINEFORWARDMODE_UNKNOWN");
				cboForwardMode.Items.Add("LINEFORWARDMODE_UNAVAIL");
				cboForwardMode.SelectedIndex = 0;
				
				
				// Cleared before refilling, so addresses of a line selected earlier do not stay in
				// the list.
				cboAddresses.Items.Clear();
				for (int i = 0;i <= cTapi.CgetNumAddresses(lstDevices.SelectedIndex) - 1;i++)
					cboAddresses.Items.Add(cTapi.CgetAddress(lstDevices.SelectedIndex,i));
				
				// If the line reports no addresses, the combo stays empty and nothing is selected.
				if (cboAddresses.Items.Count > 0)
					cboAddresses.SelectedIndex = 0;
				
				int ForwardMode = 0;
				string sDestAdr = "";
				
				// The address index passed here is the combo position, which matches the address
				// id only because the combo was just filled in address order starting at 0.
				cTapi.CgetForwardStatus(lstDevices.SelectedIndex, cboAddresses.SelectedIndex, ref sDestAdr, ref ForwardMode);
				
				// Shows whatever CgetForwardStatus left in sDestAdr; if the call does not set it,
				// the box is emptied.
				txtForwardedTo.Text = sDestAdr;
				// Each forward mode is a single bit, so a status that combines several bits
				// matches none of these tests and the label keeps its previous text.
				if (ForwardMode == 0)
					lblForwardStatus.Text = "NONE";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_UNCOND)
					lblForwardStatus.Text = "LINEFORWARDMODE_UNCOND";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_UNCONDINTERNAL)
					lblForwardStatus.Text = "LINEFORWARDMODE_UNCONDINTERNAL";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_UNCONDEXTERNAL)
					lblForwardStatus.Text = "LINEFORWARDMODE_UNCONDEXTERNAL";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_UNCONDSPECIFIC)
					lblForwardStatus.Text = "LINEFORWARDMODE_UNCONDSPECIFIC";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_BUSY)
					lblForwardStatus.Text = "LINEFORWARDMODE_BUSY";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_BUSYINTERNAL)
					lblForwardStatus.Text = "LINEFORWARDMODE_BUSYINTERNAL";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_BUSYEXTERNAL)
					lblForwardStatus.Text = "LINEFORWARDMODE_BUSYEXTERNAL";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_BUSYSPECIFIC)
					lblForwardStatus.Text = "LINEFORWARDMODE_BUSYSPECIFIC";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_NOANSW)
					lblForwardStatus.Text = "LINEFORWARDMODE_NOANSW";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_NOANSWINTERNAL)
					lblForwardStatus.Text = "LINEFORWARDMODE_NOANSWINTERNAL";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_NOANSWEXTERNAL)
					lblForwardStatus.Text = "LINEFORWARDMODE_NOANSWEXTERNAL";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_NOANSWSPECIFIC)
					lblForwardStatus.Text = "LINEFORWARDMODE_NOANSWSPECIFIC";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_BUSYNA)
					lblForwardStatus.Text = "LINEFORWARDMODE_BUSYNA";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_BUSYNAINTERNAL)
					lblForwardStatus.Text = "LINEFORWARDMODE_BUSYNAINTERNAL";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_BUSYNAEXTERNAL)
					lblForwardStatus.Text = "LINEFORWARDMODE_BUSYNAEXTERNAL";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_BUSYNASPECIFIC)
					lblForwardStatus.Text = "LINEFORWARDMODE_BUSYNASPECIFIC";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_UNKNOWN)
					lblForwardStatus.Text = "LINEFORWARDMODE_UNKNOWN";
				if (ForwardMode == TopTapi.LINEFORWARDMODE_UNAVAIL)
					lblForwardStatus.Text = "LINEFORWARDMODE_UNAVAIL";
				
			}
			
			// Rebuilt rather than appended, so repeated visits keep exactly eight entries. The
			// first is selected so cboLampMode.Text holds a known name.
			if (tabControl1.SelectedTab == tabPhone)
			{
				cboLampMode.Items.Clear();
				cboLampMode.Items.Add("PHONELAMPMODE_DUMMY");
				cboLampMode.Items.Add("PHONELAMPMODE_OFF");
				cboLampMode.Items.Add("PHONELAMPMODE_STEADY");
				cboLampMode.Items.Add("PHONELAMPMODE_WINK");
				cboLampMode.Items.Add("PHONELAMPMODE_FLASH");
				cboLampMode.Items.Add("PHONELAMPMODE_FLUTTER");
				cboLampMode.Items.Add("PHONELAMPMODE_BROKENFLUTTER");
				cboLampMode.Items.Add("PHONELAMPMODE_UNKNOWN");
				cboLampMode.SelectedIndex = 0;
			}
			// Reads the agent state each time the ACD tab is clicked, so the status log grows with
			// every visit.
			if (tabControl1.SelectedTab == tabACD)
			{
				int result = 0;
				// The agent state comes back as a bare number and is written without a text form,
				// unlike the capability buttons in the ACD group.
				result = cTapi.CACDgetAgentState(lstDevices.SelectedIndex);
				txtACDStatus.AppendText("AgentState DeviceID: " + lstDevices.SelectedIndex + "\r\n" + result + "\r\n\r\n");
			}
		}

		/// <summary>
		/// Builds one forward request from the whole tab: the mode from the combo text, the
		/// all-addresses flag, the address id from cboAddresses, the destination text and the ring
		/// count.
		/// </summary>
		private void cmdForward_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			int iForwardMode = 0;
			// These values must stay in step with the order and spelling of the items added to
			// cboForwardMode, because the mapping is by exact text. Each mode is the next power of
			// two, for example BUSY is 16 and UNAVAIL is 131072.
			if (cboForwardMode.Text == "LINEFORWARDMODE_UNCOND")
				iForwardMode = TopTapi.LINEFORWARDMODE_UNCOND;
			if (cboForwardMode.Text == "LINEFORWARDMODE_UNCONDINTERNAL")
				iForwardMode = TopTapi.LINEFORWARDMODE_UNCONDINTERNAL;
			if (cboForwardMode.Text == "LINEFORWARDMODE_UNCONDEXTERNAL")
				iForwardMode = TopTapi.LINEFORWARDMODE_UNCONDEXTERNAL;
			if (cboForwardMode.Text == "LINEFORWARDMODE_UNCONDSPECIFIC")
				iForwardMode = TopTapi.LINEFORWARDMODE_UNCONDSPECIFIC;
			if (cboForwardMode.Text == "LINEFORWARDMODE_BUSY")
				iForwardMode = TopTapi.LINEFORWARDMODE_BUSY;
			if (cboForwardMode.Text == "LINEFORWARDMODE_BUSYINTERNAL")
				iForwardMode = TopTapi.LINEFORWARDMODE_BUSYINTERNAL;
			if (cboForwardMode.Text == "LINEFORWARDMODE_BUSYEXTERNAL")
				iForwardMode = TopTapi.LINEFORWARDMODE_BUSYEXTERNAL;
			if (cboForwardMode.Text == "LINEFORWARDMODE_BUSYSPECIFIC")
				iForwardMode = TopTapi.LINEFORWARDMODE_BUSYSPECIFIC;
			if (cboForwardMode.Text == "LINEFORWARDMODE_NOANSW")
				iForwardMode = TopTapi.LINEFORWARDMODE_NOANSW;
			if (cboForwardMode.Text == "LINEFORWARDMODE_NOANSWINTERNAL")
				iForwardMode = TopTapi.LINEFORWARDMODE_NOANSWINTERNAL;
			if (cboForwardMode.Text == "LINEFORWARDMODE_NOANSWEXTERNAL")
				iForwardMode = TopTapi.LINEFORWARDMODE_NOANSWEXTERNAL;
			if (cboForwardMode.Text == "LINEFORWARDMODE_NOANSWSPECIFIC")
				iForwardMode = TopTapi.LINEFORWARDMODE_NOANSWSPECIFIC;
			if (cboForwardMode.Text == "LINEFORWARDMODE_BUSYNA")
				iForwardMode = TopTapi.LINEFORWARDMODE_BUSYNA;
			if (cboForwardMode.Text == "LINEFORWARDMODE_BUSYNAINTERNAL")
				iForwardMode = TopTapi.LINEFORWARDMODE_BUSYNAINTERNAL;
			if (cboForwardMode.Text == "LINEFORWARDMODE_BUSYNAEXTERNAL")
				iForwardMode = TopTapi.LINEFORWARDMODE_BUSYNAEXTERNAL;
			if (cboForwardMode.Text == "LINEFORWARDMODE_BUSYNASPECIFIC")
				iForwardMode = TopTapi.LINEFORWARDMODE_BUSYNASPECIFIC;
			if (cboForwardMode.Text == "LINEFORWARDMODE_UNKNOWN")
				iForwardMode = TopTapi.LINEFORWARDMODE_UNKNOWN;
			if (cboForwardMode.Text == "LINEFORWARDMODE_UNAVAIL")
				iForwardMode = TopTapi.LINEFORWARDMODE_UNAVAIL;
			
			// Mode 0 clears forwarding regardless of the mode chosen above, so the checkbox
			// overrides the combo.
			if (chkDeleteForwarding.Checked)
				iForwardMode = 0;						
			
			// The forward-all flag goes out as 1 or 0. txtNumRings must hold an integer, or
			// Convert throws FormatException before the call is made.
			result = cTapi.CTapiLineForward(lstDevices.SelectedIndex,System.Convert.ToInt32(chkForwardAll.Checked)
				,cboAddresses.SelectedIndex
				,txtAddress.Text
				,System.Convert.ToInt32(txtNumRings.Text)
				,iForwardMode);
			txtStatus.AppendText("TapiLineForward DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Starts a conference from call index 0 on the selected line, dialling the number in
		/// txtNumberSetup.
		/// </summary>
		private void cmdSetupConference_Click(object sender, System.EventArgs e)
		{
			int result=0;
			
			result = cTapi.CTapiLineSetupConference(lstDevices.SelectedIndex,txtNumberSetup.Text,0);
			txtStatus.AppendText("TapiLineSetupConference DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		private void cmdAddCall_Click(object sender, System.EventArgs e)
		{
			int result=0;

			// txtCallHAndleAdd starts as "0". Text such as "65540" becomes the int 65540 and goes
			// in as the third argument, while non-numeric text makes Convert throw before the
			// library is called.
			result = cTapi.CTapiLineAddToConference(lstDevices.SelectedIndex, 0, System.Convert.ToInt32(txtCallHAndleAdd.Text));
			txtStatus.AppendText("TapiLineAddToConference DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Prepares a further call for an existing conference on call index 0, using the number
		/// typed in txtNumberPrepare.
		/// </summary>
		private void cmdPrepareAdd_Click(object sender, System.EventArgs e)
		{
			int result=0;
			
			result = cTapi.CTapiLinePrepareAddToConference(lstDevices.SelectedIndex,txtNumberPrepare.Text,0);
			txtStatus.AppendText("TapiLinePrepareAddToConference DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");			
		}

		private void cmdRemove_Click(object sender, System.EventArgs e)
		{
			int result=0;
			// Takes the call handle directly, with no call index. The same conversion rule as in
			// cmdAddCall_Click applies, and the box starts at "0".
			result = cTapi.CTapiLineRemoveFromConference (lstDevices.SelectedIndex, System.Convert.ToInt32(txtCallHandleRemove.Text)); 
			txtStatus.AppendText("TapiLineRemoveConference DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
			
		}

		/// <summary>
		/// Sends row and column as ints together with the display text. Both boxes start at "0",
		/// and text that is not an integer throws FormatException before the call.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiPhoneSetDisplay(lstDevices.SelectedIndex,
				System.Convert.ToInt32(txtRow.Text),
				System.Convert.ToInt32(txtColumn.Text),
				txtPhoneDisplay.Text);
			txtStatus.AppendText("TapiPhoneSetDisplay DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
			
		}

		private void cmdSetLampMode_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			int LampMode = 0;
			// If the text matches no case, LampMode stays 0. Each mode is one bit, in the same
			// order as the items in cboLampMode.
			switch (cboLampMode.Text)
			{
				case "PHONELAMPMODE_DUMMY":
					LampMode = 1;
					break;
				case "PHONELAMPMODE_OFF":
					LampMode = 2;
					break;
				case "PHONELAMPMODE_STEADY":
					LampMode = 4;
					break;
				case "PHONELAMPMODE_WINK":
					LampMode =8;
					break;
				case "PHONELAMPMODE_FLASH":
					LampMode = 16;
					break;
				case "PHONELAMPMODE_FLUTTER":
					LampMode = 32;
					break;
				case "PHONELAMPMODE_BROKENFLUTTER":
					LampMode = 64;
					break;
				case "PHONELAMPMODE_UNKNOWN":
					LampMode = 128;
					break;
			}
			
			// txtLampId starts at 0 and must hold an integer, or Convert throws FormatException.
			result = cTapi.CTapiPhoneSetLamp(lstDevices.SelectedIndex, System.Convert.ToInt32(txtLampId.Text), LampMode);
			txtStatus.AppendText("TapiPhoneSetLamp DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
			
			
		}

		/// <summary>
		/// The volume text must hold an integer, or Convert throws before the call. The library
		/// receives the number unchanged, with no clamping here.
		/// </summary>
		private void cmdHandSetVolume_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			// The second argument picks the device: 1 is handset, 4 is headset and 2 is speaker.
			// The value range shown on the form is 0 to 65535.
			result = cTapi.CTapiPhoneSetVolume(lstDevices.SelectedIndex, 1, System.Convert.ToInt32(txtHandSetVolume.Text));
			txtStatus.AppendText("TapiPhoneSetVolume DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
			
		}

		/// <summary>
		/// Same conversion as the handset button; only the device argument differs.
		/// </summary>
		private void cmdHeadsetVolume_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiPhoneSetVolume(lstDevices.SelectedIndex, 4, System.Convert.ToInt32(txtHeadsetVolume.Text));
			txtStatus.AppendText("TapiPhoneSetVolume DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
			
		}

		/// <summary>
		/// Same conversion as the handset button; only the device argument differs.
		/// </summary>
		private void cmdSpeakerVolume_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiPhoneSetVolume(lstDevices.SelectedIndex, 2, System.Convert.ToInt32(txtSpeakerVolume.Text));
			txtStatus.AppendText("TapiPhoneSetVolume DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
			
		}

		private void cmdServiceMenu_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			
			// These large negative feature codes are passed on unchanged and differ for each key:
			// service menu, OK, left and right.
			result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex, -2147483487 , 0);
			txtStatus.AppendText("TapiDevSpecificFeature DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Unlike the navigation keys, this code is a small positive number, but it sits in the
		/// same argument, right after the device id.
		/// </summary>
		private void cmdMic_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex, 18, 0);
			txtStatus.AppendText("TapiDevSpecificFeature DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");			
		}

		/// <summary>
		/// Passed in the same position as the microphone code, with 0 as the last argument.
		/// </summary>
		private void cmdSpeaker_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex, 21, 0);
			txtStatus.AppendText("TapiDevSpecificFeature DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");			
		}

		/// <summary>
		/// Sends the code for the OK key in the same argument as cmdServiceMenu_Click.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex, -2147483486 , 0);
			txtStatus.AppendText("TapiDevSpecificFeature DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");			
		}

		/// <summary>
		/// Sends the code for the left key, passed like the other navigation keys.
		/// </summary>
		private void cmdLeft_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex, -2147483484 , 0);
			txtStatus.AppendText("TapiDevSpecificFeature DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");						
		}

		/// <summary>
		/// Sends the code for the right key, passed like the other navigation keys.
		/// </summary>
		private void cmdRight_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex, -2147483485 , 0);
			txtStatus.AppendText("TapiDevSpecificFeature DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");									
		}

		/// <summary>
		/// Passes the typed text to ChicomDial with no call index and logs its return code.
		/// </summary>
		private void cmdHicomDial_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.ChicomDial(lstDevices.SelectedIndex,txtHicomDial.Text);
			txtStatus.AppendText("HicomDial DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");						
		}

		private void cmdUnpark_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			// The park position comes from the up-down control as decimal text, for example "3".
			result = cTapi.CTapiLineUnPark(lstDevices.SelectedIndex,unParkUpDown.Value.ToString());
			txtStatus.AppendText("TapiLineUnpark DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");									
		}

		/// <summary>
		/// Unlike cmdUnpark_Click, this passes call index 0 ahead of the position text.
		/// </summary>
		private void cmdPark_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiLinePark(lstDevices.SelectedIndex,0,ParkUpDown.Value.ToString());
			txtStatus.AppendText("TapiLinePark DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");									
		}
		
		/// <summary>
		/// Wired to tabTransfer.Click, but the body is empty, so clicking the tab page has no
		/// effect.
		/// </summary>
		private void tabTransfer_Click(object sender, System.EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Dials the consultation number with the same CTapiLineDial used by cmdDial_Click. Only
		/// the text box differs, and the log entry reads the same.
		/// </summary>
		private void cmdDialTransfer_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			result = cTapi.CTapiLineDial(lstDevices.SelectedIndex,txtSetupTransfer.Text, 0, 0);
			txtStatus.AppendText("TapiLineDial DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");			
		}

		private void cmdDigitMonitoringOFF_Click(object sender, System.EventArgs e)
		{
			// A digit mode of 0 turns monitoring off on the selected line.
			int result = cTapi.CTapiLineMonitorDigits(lstDevices.SelectedIndex,0,0);
			txtStatus.AppendText("TapiLineMonitorDigits DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// Both up-down limits stay within 0 to 65535, so converting the decimal values to int
		/// cannot overflow.
		/// </summary>
		private void cmdsetPhoneRing_Click(object sender, System.EventArgs e)
		{
			int result = cTapi.CTapiPhoneSetRing(lstDevices.SelectedIndex,System.Convert.ToInt32(ringModeUpDown.Value),System.Convert.ToInt32(ringVolumeUpDown.Value));
			txtStatus.AppendText("TapiPhoneSetRing DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");
		}

		/// <summary>
		/// One handler serves buttons 21 to 28. The sender picks the number passed as the third
		/// argument, so a new button needs its own branch here.
		/// </summary>
		private void cmdButton21_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			// The second argument is 0 and the button number goes third, the reverse of
			// cmdMic_Click and cmdSpeaker_Click. If the sender is none of the eight buttons, no
			// call is made and 0 is logged.
			if (sender == cmdButton21)
				result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex,0,21);
			if (sender == cmdButton22)
				result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex,0,22);
			if (sender == cmdButton23)
				result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex,0,23);
			if (sender == cmdButton24)
				result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex,0,24);
			if (sender == cmdButton25)
				result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex,0,25);
			if (sender == cmdButton26)
				result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex,0,26);
			if (sender == cmdButton27)
				result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex,0,27);
			if (sender == cmdButton28)
				result = cTapi.CTapiDevSpecificFeature(lstDevices.SelectedIndex,0,28);
			
			
			
			txtStatus.AppendText("TapiDeviceSpecificFeature DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");						
		}

		/// <summary>
		/// Current and next state are mapped separately, so choosing READY now and NOTREADY next
		/// yields 4 and 2.
		/// </summary>
		private void cmdSetAgentState_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			int CurrentState = 0;
			int NextState = 0;
			
			// The agent states are single bits from 1 to 512, in the same order as the combo
			// items. Text that matches nothing leaves 0.
			if (cboAgentState.Text=="LINEAGENTSTATE_LOGGEDOFF")
				CurrentState = 1;
			if (cboAgentState.Text=="LINEAGENTSTATE_NOTREADY")
				CurrentState = 2;
			if (cboAgentState.Text=="LINEAGENTSTATE_READY")
				CurrentState = 4;
			if (cboAgentState.Text=="LINEAGENTSTATE_BUSYACD")
				CurrentState = 8;
			if (cboAgentState.Text=="LINEAGENTSTATE_BUSYINCOMING")
				CurrentState = 16;
			if (cboAgentState.Text=="LINEAGENTSTATE_BUSYOUTBOUND")
				CurrentState = 32;
			if (cboAgentState.Text=="LINEAGENTSTATE_BUSYOTHER")
				CurrentState = 64;
			if (cboAgentState.Text=="LINEAGENTSTATE_WORKINGAFTERCALL")
				CurrentState = 128;
			if (cboAgentState.Text=="LINEAGENTSTATE_UNKNOWN")
				CurrentState = 256;
			if (cboAgentState.Text=="LINEAGENTSTATE_UNAVAIL")
				CurrentState = 512;

			if (cboNextAgentState.Text=="LINEAGENTSTATE_LOGGEDOFF")
				NextState = 1;
			if (cboNextAgentState.Text=="LINEAGENTSTATE_NOTREADY")
				NextState = 2;
			if (cboNextAgentState.Text=="LINEAGENTSTATE_READY")
				NextState = 4;
			if (cboNextAgentState.Text=="LINEAGENTSTATE_BUSYACD")
				NextState = 8;
			if (cboNextAgentState.Text=="LINEAGENTSTATE_BUSYINCOMING")
				NextState = 16;
			if (cboNextAgentState.Text=="LINEAGENTSTATE_BUSYOUTBOUND")
				NextState = 32;
			if (cboNextAgentState.Text=="LINEAGENTSTATE_BUSYOTHER")
				NextState = 64;
			if (cboNextAgentState.Text=="LINEAGENTSTATE_WORKINGAFTERCALL")
				NextState = 128;
			if (cboNextAgentState.Text=="LINEAGENTSTATE_UNKNOWN")
				NextState = 256;
			if (cboNextAgentState.Text=="LINEAGENTSTATE_UNAVAIL")
				NextState = 512;

			// Passes 0 as the second argument ahead of both state bits, and logs the result to the
			// main log rather than to txtACDStatus.
			result = cTapi.CACDsetAgentState(lstDevices.SelectedIndex, 0,CurrentState,NextState );
			txtStatus.AppendText("ACDsetAgentState DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");						
		}

		/// <summary>
		/// With the defaults, the call receives 101 for CParam1, 0 for CParam2 and an empty
		/// CParam3, together with the TSP number picked from cboACDTSP.
		/// </summary>
		private void cmdAgentInit_Click(object sender, System.EventArgs e)
		{
			int result = 0;
			int DLLACDTSP = 0;
			
			// These numbers must follow the names added to cboACDTSP. With no match the value
			// stays 0.
			switch (cboACDTSP.Text)
			{
				case "ACDTSP_HICOM":
					DLLACDTSP = 1;
					break;
				case "ACDTSP_NITSUKO_DX500":
					DLLACDTSP = 2;
					break;
				case "ACDTSP_NORTELMERIDIAN_PACKAGE_AB":
					DLLACDTSP = 3;
					break;
				case "ACDTSP_NORTELMERIDIAN_PACKAGE_CD":
					DLLACDTSP = 4;
					break;
			}
			
			// Both numeric parameters must hold integers, or Convert throws FormatException. The
			// third parameter is passed as text.
			result = cTapi.CACDAgentInit(
				lstDevices.SelectedIndex,
				0,
				DLLACDTSP,
				System.Convert.ToInt32(txtACDParam1.Text),
				System.Convert.ToInt32(txtACDParam2.Text),
				txtACDParam3.Text);
			txtStatus.AppendText("ACDAgentInit DeviceId: " + lstDevices.SelectedIndex + " returns: " + result + "\r\n\r\n");						
			
		}

		/// <summary>
		/// Writes to txtACDStatus, not the main log. Each query in this group uses 0 as the second
		/// argument and shows a number followed by its string.
		/// </summary>
		private void cmdAgentStates_Click(object sender, System.EventArgs e)
		{
			int iValue = 0;
			string sValue = "";
			iValue = cTapi.CACDgetAgentStates(lstDevices.SelectedIndex, 0);
			// The string form is requested only when the numeric result is positive, so otherwise
			// an empty line is shown.
			if (iValue > 0)
				sValue = cTapi.CACDgetAgentStatesString(lstDevices.SelectedIndex, 0);
			
			txtACDStatus.AppendText("Supported AgentStates DeviceId: " + lstDevices.SelectedIndex + "\r\n" + iValue + "\r\n" + sValue + "\r\n");
			
		}

		/// <summary>
		/// Same pattern as cmdAgentStates_Click, for the states allowed after the current one.
		/// </summary>
		private void cmdNextAgentStates_Click(object sender, System.EventArgs e)
		{
			int iValue = 0;
			string sValue = "";
			iValue = cTapi.CACDgetNextAgentStates(lstDevices.SelectedIndex, 0);
			if (iValue > 0)
				sValue = cTapi.CACDgetNextAgentStatesString(lstDevices.SelectedIndex, 0);
			
			txtACDStatus.AppendText("Supported next AgentStates DeviceId: " + lstDevices.SelectedIndex + "\r\n" + iValue + "\r\n" + sValue + "\r\n");
			
			
		}

		/// <summary>
		/// Same pattern as cmdAgentStates_Click, for the agent features; a result of 0 or less
		/// leaves the text line empty.
		/// </summary>
		private void cmdAgentFeatures_Click(object sender, System.EventArgs e)
		{
			int iValue = 0;
			string sValue = "";
			iValue = cTapi.CACDgetAgentFeatures(lstDevices.SelectedIndex, 0);
			if (iValue > 0)
				sValue = cTapi.CACDgetAgentFeaturesString(lstDevices.SelectedIndex, 0);
			
			txtACDStatus.AppendText("Supported AgentFeatures DeviceId: " + lstDevices.SelectedIndex + "\r\n" + iValue + "\r\n" + sValue + "\r\n");
			
		}

		/// <summary>
		/// Same pattern as cmdAgentStates_Click, for the supported status messages.
		/// </summary>
		private void cmdStateMessages_Click(object sender, System.EventArgs e)
		{
			int iValue = 0;
			string sValue = "";
			iValue = cTapi.CACDgetStatusMessages(lstDevices.SelectedIndex, 0);
			if (iValue > 0)
				sValue = cTapi.CACDgetStatusMessagesString(lstDevices.SelectedIndex, 0);
			
			txtACDStatus.AppendText("Supported StatusMessages DeviceId: " + lstDevices.SelectedIndex + "\r\n" + iValue + "\r\n" + sValue + "\r\n");
			
		}
	}
}
