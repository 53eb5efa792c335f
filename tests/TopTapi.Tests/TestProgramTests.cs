using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TopTapiTest;
using Xunit;

namespace TopTapi.Tests
{
    public class TestProgramTests
    {
        /// <summary>
        /// A misspelt name makes GetField return null, so GetValue throws. The cast must match the
        /// field's declared type or a base of it, as Set does with Control.
        /// </summary>
        static T Field<T>(frmMain form, string name)
        {
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Handlers take (sender, EventArgs). The form is passed as sender, with EventArgs.Empty
        /// unless e is given, as for the CancelEventArgs of Form1_Closing.
        /// </summary>
        static void Handler(frmMain form, string name, EventArgs e = null)
        {
            typeof(frmMain).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { form, e ?? EventArgs.Empty });
        }

        [Fact]
        public void StartShowsTheDllVersionAndTheRefusedLicence()
        {
            using (var form = new frmMain())
            {
                Handler(form, "Form1_Load");
                Field<TabControl>(form, "tabControl1").SelectedTab = Field<TabPage>(form, "tabLineForward");
                Handler(form, "tabControl1_Click");
                string status = Field<TextBox>(form, "txtStatus").Text;
                // Disposed before the assertions, so the library is released even when one of them
                // fails.
                Field<TorriRen.TopTapi>(form, "cTapi").Dispose();

                Assert.Contains("topTapi2 DLL Version topTapi2 exchange stand-in", status);
                // The form's licensed init is refused with 1015, so no lines are listed, no line
                // is selected and the agent-state box keeps its first entry.
                Assert.Contains("TapiLineInitEx returns: 1015", status);
                Assert.Contains("TapiLineInitEx 0 lines found", status);
                Assert.Equal(-1, Field<CheckedListBox>(form, "lstDevices").SelectedIndex);
                Assert.Equal(0, Field<ComboBox>(form, "cboNextAgentState").SelectedIndex);
            }
        }

        static void Set(frmMain form, string name, string text)
        {
            Field<Control>(form, name).Text = text;
        }

        /// <summary>
        /// The form's jobs behind the licence check: the library is started keyless, then the
        /// form's own start lists the lines (its licensed Init is refused and changes nothing), and
        /// the keyless Init is made again, as that refused Init replaced the callback TopTapi holds.
        /// </summary>
        static void BehindTheLicenceCheck(Action<frmMain> job)
        {
            // Cleared so the lines come from the library's defaults, which later tests expect to
            // be Phone 201, 202 and 203.
            Environment.SetEnvironmentVariable("TOPTAPI_LINES", null);
            var form = new frmMain();
            try
            {
                var tapi = Field<TorriRen.TopTapi>(form, "cTapi");
                Assert.Equal(0, tapi.Init());
                Handler(form, "Form1_Load");
                tapi.sn = tapi.key = "";
                Assert.Equal(0, tapi.Init());
                Field<CheckedListBox>(form, "lstDevices").SetItemChecked(0, true);
                Field<CheckedListBox>(form, "lstDevices").SetItemChecked(1, true);
                job(form);
            }
            finally
            {
                // Runs in finally, so the form is closed and disposed even when the job's
                // assertions fail.
                Handler(form, "Form1_Closing", new System.ComponentModel.CancelEventArgs());
                form.Dispose();
            }
        }

        /// <summary>Line 201 dials 202, and 202, selected, answers.</summary>
        static void CallFrom201To202Answered(frmMain form)
        {
            Set(form, "txtNumber", "202");
            Handler(form, "cmdDial_Click");
            Field<CheckedListBox>(form, "lstDevices").SelectedIndex = 1;
            Handler(form, "cmdAnswer_Click");
        }

        static string Log(frmMain form)
        {
            string text = Field<TextBox>(form, "txtStatus").Text;
            Field<TextBox>(form, "txtStatus").Clear();
            return text;
        }

        [Fact]
        public void LinesBoxOpensClosesAndCountsLines()
        {
            BehindTheLicenceCheck(form =>
            {
                var lines = Field<CheckedListBox>(form, "lstDevices");
                Assert.Equal(new[] { "Phone 201", "Phone 202", "Phone 203" }, lines.Items.Cast<string>());
                string log = Log(form);
                Assert.Contains("TapiLineOpen DeviceId: 1 returns: 0", log);
                Assert.Contains("MSG_LINEOPEN: DeviceId : 1", log);
                // Two lines were checked in BehindTheLicenceCheck, so two are counted open.
                // Unchecking one closes it, Open All opens all three, and Delete empties the
                // status box.
                Assert.Equal("2", Field<TextBox>(form, "txtLinesOpen").Text);
                lines.SetItemChecked(1, false);
                Assert.Contains("TapiLineClose DeviceId: 1 returns: 0", Log(form));
                Handler(form, "cmdOpenAll_Click");
                Assert.Equal("3", Field<TextBox>(form, "txtLinesOpen").Text);
                Handler(form, "cmdDelete_Click");
                Assert.Equal("", Field<TextBox>(form, "txtStatus").Text);
            });
        }

        [Fact]
        public void CallButtonsDialAnswerAndDropWithEveryEventLogged()
        {
            BehindTheLicenceCheck(form =>
            {
                CallFrom201To202Answered(form);
                Handler(form, "cmdCallRelevantInfos_Click");
                Handler(form, "cmdDrop_Click");
                string log = Log(form);
                Assert.Contains("TapiLineDial DeviceId: 0 returns: 0", log);
                Assert.Contains("MSG_CALLERID: DeviceId : 1", log);
                Assert.Contains("CallerId: 201", log);
                Assert.Contains("TapiLineAnswer DeviceId: 1 returns: 0", log);
                Assert.Contains("ConnectedId: 202", log);
                // The line end after CONNECTED keeps a longer state name from matching.
                Assert.Contains("CallState: LINECALLSTATE_CONNECTED\r\n", log);
                Assert.Contains("Call Origin: LINECALLORIGIN_INTERNAL", log);
                Assert.Contains("TapiLineDrop DeviceId: 1 returns: 0", log);
                Assert.Contains("CallState: LINECALLSTATE_IDLE", log);
            });
        }

        [Fact]
        public void TransferTabHoldsAndTransfersTheSelectedLinesCall()
        {
            BehindTheLicenceCheck(form =>
            {
                CallFrom201To202Answered(form);
                Handler(form, "cmdHold_Click");
                Handler(form, "cmdUnhold_Click");
                Handler(form, "cmdSetupTransfer_Click");
                Set(form, "txtSetupTransfer", "0301234");
                Handler(form, "cmdDialTransfer_Click");
                Handler(form, "cmdCompleteTransnfer_Click");
                string log = Log(form);
                Assert.Contains("TapiLineHold DeviceId: 1 returns: 0", log);
                Assert.Contains("TapiLineUnHold DeviceId: 1 returns: 0", log);
                Assert.Contains("CallState: LINECALLSTATE_ONHOLDPENDTRANSFER", log);
                Assert.Contains("TapiLineCompleteTransfer DeviceId: 1 returns: 0", log);
                Assert.Contains("MSG_CONNECTEDID: DeviceId : 0\r\nCallHandle: ", log);
                Assert.Contains("ConnectedId: 0301234", log);
            });
        }

        /// <summary>202, selected, holds a conference with 201 and 0301234; the box's calls.</summary>
        static string[] ConferenceOn202(frmMain form)
        {
            CallFrom201To202Answered(form);
            Set(form, "txtNumberSetup", "0301234");
            Handler(form, "cmdSetupConference_Click");
            Handler(form, "cmdAddCall_Click");
            // The conference box lists one call handle per line.
            return Field<TextBox>(form, "txtConfStatus").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ConferenceTabListsTheConferenceCalls()
        {
            BehindTheLicenceCheck(form =>
            {
                string[] calls = ConferenceOn202(form);
                Assert.Equal(2, calls.Length);
                Assert.Contains("TapiLineAddToConference DeviceId: 1 returns: 0", Log(form));
                // Removing the second handle from the conference leaves one entry in the box.
                Set(form, "txtCallHandleRemove", calls[1]);
                Handler(form, "cmdRemove_Click");
                Assert.Single(Field<TextBox>(form, "txtConfStatus").Text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            });
        }

        [Fact]
        public void ConferenceTabListsTheMembersLeftWhenAMemberOnTheSelectedLineHangsUp()
        {
            BehindTheLicenceCheck(form =>
            {
                string[] calls = ConferenceOn202(form);
                Field<CheckedListBox>(form, "lstDevices").SelectedIndex = 0;
                Handler(form, "cmdDrop_Click");
                Assert.Contains("OnConferenceChanged: DeviceId : 1", Log(form));
                Assert.Equal(calls[1] + "\r\n", Field<TextBox>(form, "txtConfStatus").Text);
            });
        }

        [Fact]
        public void DigitsTabMonitorsAndGathersTheDigitsTheOtherLineSends()
        {
            BehindTheLicenceCheck(form =>
            {
                CallFrom201To202Answered(form);
                var lines = Field<CheckedListBox>(form, "lstDevices");
                Field<RadioButton>(form, "optDTMF").Checked = true;
                Handler(form, "cmdDigitMonitoring_Click");
                Field<NumericUpDown>(form, "numberDigitsUpDown").Value = 3;
                Handler(form, "cmdGatherDigits_Click");
                lines.SelectedIndex = 0;
                Set(form, "txtGenerateDigits", "4711");
                Handler(form, "cmdGenerateDigits_Click");
                string log = Log(form);
                Assert.Contains("MSG_DIGITMONITORING: DeviceId : 1", log);
                Assert.Contains("Digit: 7", log);
                Assert.Contains("MSG_DIGITGATHERING: DeviceId : 1", log);
                Assert.Contains("Digits: 471\r\n", log);
            });
        }

        [Fact]
        public void ForwardingTabSetsAndShowsTheForwarding()
        {
            BehindTheLicenceCheck(form =>
            {
                var tabs = Field<TabControl>(form, "tabControl1");
                tabs.SelectedTab = Field<TabPage>(form, "tabLineForward");
                // A fresh line shows NONE. Combo entry 4 is sent as forward mode 16, and after the
                // tab is clicked again the label and destination show the forwarding just set.
                Handler(form, "tabControl1_Click");
                Assert.Equal("NONE", Field<Label>(form, "lblForwardStatus").Text);
                Field<ComboBox>(form, "cboForwardMode").SelectedIndex = 4;
                Set(form, "txtAddress", "203");
                Handler(form, "cmdForward_Click");
                string log = Log(form);
                Assert.Contains("TapiLineForward DeviceId: 0 returns: 0", log);
                Assert.Contains("Destination Address: 203\r\nForwardMode: 16", log);
                Handler(form, "tabControl1_Click");
                Assert.Equal("LINEFORWARDMODE_BUSY", Field<Label>(form, "lblForwardStatus").Text);
                Assert.Equal("203", Field<TextBox>(form, "txtForwardedTo").Text);
            });
        }

        [Fact]
        public void PhoneHicomAndAcdTabsReachTheirDevices()
        {
            BehindTheLicenceCheck(form =>
            {
                Set(form, "txtPhoneDisplay", "Hi");
                // button1 writes the text of txtPhoneDisplay to the phone display.
                Handler(form, "button1_Click");
                Field<TabControl>(form, "tabControl1").SelectedTab = Field<TabPage>(form, "tabPhone");
                Handler(form, "tabControl1_Click");
                // Lamp combo entry 1 is sent as lamp mode 2 for lamp 3. The microphone button is
                // reported as button 18, and agent-state entry 2 becomes state 4, READY.
                Field<ComboBox>(form, "cboLampMode").SelectedIndex = 1;
                Set(form, "txtLampId", "3");
                Handler(form, "cmdSetLampMode_Click");
                Handler(form, "cmdMic_Click");
                Set(form, "txtHicomDial", "0301234");
                Handler(form, "cmdHicomDial_Click");
                Handler(form, "cmdAgentInit_Click");
                Field<ComboBox>(form, "cboAgentState").SelectedIndex = 2;
                Handler(form, "cmdSetAgentState_Click");
                Handler(form, "cmdAgentStates_Click");
                Handler(form, "cmdTSPFeatures_Click");
                string log = Log(form);
                Assert.Contains("DisplayText: Hi", log);
                Assert.Contains("MSG_PHONELAMP: DeviceId : 0\r\nLampId: 3\r\nLampMode: 2", log);
                Assert.Contains("MSG_PHONEBUTTON: DeviceId : 0\r\nButtonId: 18", log);
                Assert.Contains("HicomDial DeviceId: 0 returns: 0", log);
                Assert.Contains("ConnectedId: 0301234", log);
                Assert.Contains("ACDsetAgentState DeviceId: 0 returns: 0", log);
                Assert.Contains("address 0 = 201", log);
                string acd = Field<TextBox>(form, "txtACDStatus").Text;
                Assert.Contains("4\r\nLINEAGENTSTATE_READY", acd);
                // The ACD type the form uses supports the state mask 135, which is 128+4+2+1.
                Assert.Contains("Supported AgentStates DeviceId: 0\r\n135\r\n", acd);
            });
        }
    }
}
