using System;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MasterControlPanel_v2._0.Properties;
using Xunit;

namespace MasterControlPanel_v2._0.Tests
{
    public class ClockTests {
        static DateTime ClockTime(frmMasterControlPanel form) {
            return Ui.TimeIn(form.lblIncomingTime);
        }

        /// <summary>
        /// A colon in the label marks a shown time frame. Legacy clocks send one each second from
        /// the port's opening, and extended clocks only after command 0x20.
        /// </summary>
        static bool TimeShown(frmMasterControlPanel form) {
            return Ui.PumpUntil(() => form.lblIncomingTime.Text.Contains(":"), 5000);
        }

        /// <summary>
        /// Taken entries are the command followed by the whole payload, so Took("COM7", 0x0A, 2)
        /// matches only [0x0A, 2], and Took(port, 0x02) matches only a frame with no payload.
        /// MasterClock.On returns null above COM8, so only COM1 to COM8 can be asked.
        /// </summary>
        static bool Took(string port, byte command, params byte[] payload) {
            MasterClock clock = MasterClock.On(port);
            lock (clock.Taken) return clock.Taken.Any(f => f[0] == command && f.Skip(1).SequenceEqual(payload));
        }

        [Fact]
        public void ChoosingAPortFindsItsClockAndShowsItsControls() {
            // Both arrays are indexed by port number less one, in the order of the clock types.
            // The 185's 21 offsets match the 21 codes in codes185, and the 160 types list none.
            string[] names = { "ES-102/103/185", "ES-188", "ES-160", "ES-181", "ES-102E/103E/185E", "ES-188E", "ES-160E", "ES-181U" };
            int[] offsets = { 21, 31, 0, 21, 21, 21, 0, 21 };
            frmMasterControlPanel form = Ui.Start();
            try {
                for (int i = 0; i < 8; i++) {
                    string port = "COM" + (i + 1);
                    Ui.Choose(form, port);
                    Assert.Equal("Connected to '" + names[i] + "' on Comport " + port, form.lblStatus.Text);
                    // COM3 and COM7 hold the 160 types, and COM4 and COM8 hold the 181 types.
                    bool is160 = i == 2 || i == 6;
                    bool is181 = i == 3 || i == 7;
                    // A control reports Visible as false while its tab page is hidden, so the page
                    // is selected before each visibility check.
                    form.tabControl.SelectedTab = form.tabPrimary;
                    Assert.Equal(!is160, form.pnlOffsets.Visible);
                    Assert.Equal(is160, form.frameNudgeTime.Visible);
                    Assert.Equal(offsets[i], form.cmbSecondOffset.Items.Count);
                    form.tabControl.SelectedTab = form.tabSyncRelays;
                    Assert.Equal(is160, form.frameInputPolarity.Visible);
                    Assert.Equal(is181, form.tabControl.TabPages.Contains(form.tabModem));
                    Assert.Equal(port, Settings.Default.LastComport);
                }
                // COM9 opens because GetPortNames lists it, but MasterClock.On returns null for
                // it, so nothing answers.
                Ui.Choose(form, "COM9");
                Assert.Equal("No Clock found on 'COM9'", form.lblStatus.Text);
            } finally {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void StartReconnectsToTheSavedPortAndSearchesWhenTheTypeNoLongerAnswers() {
            frmMasterControlPanel form = Ui.Start("COM6", 6);
            try {
                Assert.True(Ui.PumpUntil(() => Ui.Connected(form)));
                Assert.Equal("Connected to 'ES-188E' on Comport COM6", form.lblStatus.Text);
                Ui.Stop(form);

                // A 160 was saved for COM2, which has a 188.
                form = Ui.Start("COM2", 3);
                Assert.True(Ui.PumpUntil(() => Ui.Connected(form)));
                Assert.Equal("Connected to 'ES-188' on Comport COM2", form.lblStatus.Text);
                // The search replaces the saved type with the one that answered, 2 for the 188.
                Assert.Equal(2, Settings.Default.ClockType);
            } finally {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void TheClockTimeIsShownAndSetsThePcClockOnlyWhenAsked() {
            frmMasterControlPanel form = Ui.Start();
            try {
                Ui.Choose(form, "COM1");
                // Unasked, the PC clock is not set, though the count of frames passes its mark.
                string unasked = Ui.Stderr(() => {
                    Assert.True(TimeShown(form));
                    Ui.Pump(3500);
                });
                // With chkUpdatePC clear, nothing in the whole window names SetLocalTime on
                // standard error.
                Assert.DoesNotContain("SetLocalTime", unasked);

                // Then the next frame sets it, and the count starts again.
                form.chkUpdatePC.Checked = true;
                string asked = Ui.Stderr(() => Ui.Pump(1500));
                Match set = Regex.Match(asked, @"SetLocalTime (\S+ \S+)");
                Assert.True(set.Success, asked);
                Assert.Single(Regex.Matches(asked, "SetLocalTime"));
                // The logged time is in the invariant yyyy-MM-dd HH:mm:ss form, and the label,
                // read after it, must be 0 to 3 seconds later.
                DateTime pcSetTo = DateTime.ParseExact(set.Groups[1].Value, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                Assert.InRange((ClockTime(form) - pcSetTo).TotalSeconds, 0, 3);
            } finally {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void SetSettingsSendsWhatTheTabsHoldAndAReconnectReadsItBack() {
            frmMasterControlPanel form = Ui.Start();
            try {
                Ui.Choose(form, "COM4");
                // Zone 5.5 is checked at the end. For the label to read UTC plus 330 minutes,
                // SendTime must see 5 in the low bits, 32 for the half hour and 16 for east, which
                // is code 53.
                Ui.Select(form.cmbTimeZone, "5.5");
                // A click on a check box sets its CheckState, which the form's handlers listen to.
                form.chkAutoDST.CheckState = CheckState.Checked;
                form.optDSTcustom.Checked = true;
                form.opt24HourMode.Checked = true;
                form.optDisplay24Hour.Checked = true;
                Ui.Select(form.cmbSecondOffset, "3");
                Ui.Select(form.cmbSubSecondOffset, "-100");
                form.cmbSMPTEmode.SelectedIndex = 2;
                form.cmbDriftWindow.SelectedIndex = 5;
                form.cmbDateFormat.SelectedIndex = 3;
                form.chkResyncEnable.CheckState = CheckState.Checked;
                form.dtpResyncTime.Value = new DateTime(2015, 1, 1, 12, 34, 56);
                form.chkRelayEnable2.CheckState = CheckState.Checked;
                form.dtpRelay2.Value = new DateTime(2015, 1, 1, 0, 12, 34);
                // The 181 keeps 20 bytes for the number, filled with spaces by default, so the
                // read-back is trimmed, and the dash does not come back.
                form.txtPhoneNumber.Text = "555-1234";
                form.dtpModemCall.Value = new DateTime(2015, 1, 1, 7, 45, 0);
                form.cmbUpdatesPerDay.SelectedIndex = 3;
                form.cmdSend.PerformClick();

                form = Ui.Restart(form);
                Assert.True(Ui.PumpUntil(() => Ui.Connected(form)), form.lblStatus.Text);
                Assert.Equal("5.5", form.cmbTimeZone.Text);
                Assert.True(form.chkAutoDST.Checked);
                Assert.True(form.optDSTcustom.Checked);
                Assert.True(form.opt24HourMode.Checked);
                Assert.True(form.optDisplay24Hour.Checked);
                Assert.Equal("3", form.cmbSecondOffset.Text);
                Assert.Equal("-100", form.cmbSubSecondOffset.Text);
                Assert.Equal(2, form.cmbSMPTEmode.SelectedIndex);
                Assert.Equal(5, form.cmbDriftWindow.SelectedIndex);
                Assert.Equal(3, form.cmbDateFormat.SelectedIndex);
                Assert.True(form.chkResyncEnable.Checked);
                Assert.Equal(new TimeSpan(12, 34, 56), form.dtpResyncTime.Value.TimeOfDay);
                Assert.False(form.chkRelayEnable1.Checked);
                Assert.True(form.chkRelayEnable2.Checked);
                Assert.Equal(new TimeSpan(0, 12, 34), form.dtpRelay2.Value.TimeOfDay);
                Assert.Equal("5551234", form.txtPhoneNumber.Text.TrimEnd());
                Assert.Equal(new TimeSpan(7, 45, 0), form.dtpModemCall.Value.TimeOfDay);
                Assert.Equal(3, form.cmbUpdatesPerDay.SelectedIndex);
                // The clock shows its UTC time in its zone.
                Assert.True(TimeShown(form));
                Assert.InRange((ClockTime(form) - DateTime.UtcNow.AddMinutes(330)).TotalSeconds, -5, 5);

                // A call time of 25:45 that the clock holds reads as 00:45, and the dump is applied.
                MasterClock.On("COM4").Take(new byte[] { 25, 45, 28 }.Concat(Encoding.ASCII.GetBytes("$ES-181U")).ToArray());
                form = Ui.Restart(form);
                Assert.True(Ui.PumpUntil(() => Ui.Connected(form)), form.lblStatus.Text);
                Assert.Equal(new TimeSpan(0, 45, 0), form.dtpModemCall.Value.TimeOfDay);

                // The input polarity goes to the 160 types only.
                Ui.Choose(form, "COM3");
                form.tabControl.SelectedTab = form.tabSyncRelays;
                // PerformClick on a radio button acts only when the button can be selected, which
                // is why its tab is brought up first.
                form.optFallingEdge.PerformClick();
                form.cmdSend.PerformClick();
                form = Ui.Restart(form);
                Assert.True(Ui.PumpUntil(() => Ui.Connected(form)));
                Assert.True(form.optFallingEdge.Checked);
            } finally {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void SendTimeSetsTheClocksUtcTime() {
            frmMasterControlPanel form = Ui.Start();
            try {
                Ui.Choose(form, "COM5");
                // COM5 keeps zone 0 here, so the label shows the clock's UTC. Command 0x03 keeps
                // the date and 0x04 keeps the time of day, so either order ends near 2031-03-04
                // 05:06:07, and the seconds are left open because they tick.
                form.dtpDate.Value = new DateTime(2031, 3, 4);
                form.dtpTime.Value = new DateTime(2031, 3, 4, 5, 6, 7);
                form.cmdSendTime.PerformClick();
                Assert.True(Ui.PumpUntil(() => form.lblIncomingTime.Text.StartsWith("03-04-2031  05:06:"), 5000), form.lblIncomingTime.Text);
            } finally {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void SetDefaultsPutsBackTheClocksDefaults() {
            frmMasterControlPanel form = Ui.Start();
            try {
                Ui.Choose(form, "COM1");
                Ui.Select(form.cmbTimeZone, "-3");
                // On the 185 the clock stores the offset's position in codes185 rather than the
                // code itself. Defaults sets position 10, which reads back as 0.
                Ui.Select(form.cmbSecondOffset, "-9");
                form.chkRelayEnable1.CheckState = CheckState.Checked;
                form.cmdSend.PerformClick();
                // The dump read back after the send shows what was sent.
                Ui.Pump(500);
                Assert.True(form.cmbTimeZone.Text == "-3" && form.chkRelayEnable1.Checked);
                Assert.Equal("-9", form.cmbSecondOffset.Text);

                // Command 0x13 runs Defaults, which clears the whole dump so that every enable bit
                // is zero, then sets sub-second byte 50 and second-offset position 10. The form
                // shows both as 0.
                form.cmdSetDefaults.PerformClick();
                Assert.True(Ui.PumpUntil(() => form.cmbTimeZone.Text == "0", 3000));
                Assert.False(form.chkRelayEnable1.Checked);
                Assert.Equal("0", form.cmbSecondOffset.Text);
                Assert.Equal("0", form.cmbSubSecondOffset.Text);
            } finally {
                Ui.Stop(form);
            }
        }

        [Fact]
        public void NudgesSyncNowAndCallNowReachTheClock() {
            frmMasterControlPanel form = Ui.Start();
            try {
                Ui.Choose(form, "COM7");
                Assert.True(TimeShown(form));
                DateTime before = ClockTime(form);
                form.btnAdvanceHour.PerformClick();
                // Seconds keep ticking between reads, so one minute of slack is allowed around the
                // 60-minute step that command 0x0B with 2 adds on a 160 type.
                Assert.True(Ui.PumpUntil(() => Math.Abs((ClockTime(form) - before).TotalMinutes - 60) < 1, 3000));
                form.btnRetardHour.PerformClick();
                Assert.True(Ui.PumpUntil(() => Math.Abs((ClockTime(form) - before).TotalMinutes) < 1, 3000));

                // On the 160 types 0x0A changes nothing in the dump, and 0x02 has no case in Obey,
                // so these are checked only as recorded frames.
                form.btnAdvanceSubSecond.PerformClick();
                form.btnRetardSubSecond.PerformClick();
                form.tabControl.SelectedTab = form.tabSMPTE;
                form.cmdSyncNow.PerformClick();
                Assert.True(Took("COM7", 0x0A, 2));
                Assert.True(Took("COM7", 0x0A, 1));
                Assert.True(Took("COM7", 0x02));

                Ui.Choose(form, "COM8");
                form.tabControl.SelectedTab = form.tabModem;
                form.btnCallNow.PerformClick();
                Assert.True(Took("COM8", 0x00, 1));
            } finally {
                Ui.Stop(form);
            }
        }
    }
}
