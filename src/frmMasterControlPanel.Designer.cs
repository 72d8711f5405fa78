using MasterControlPanel_v2._0;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Security.Permissions;
namespace MasterControlPanel_v2._0
{
	partial class frmMasterControlPanel : global::System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMasterControlPanel));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.gbSerial = new System.Windows.Forms.GroupBox();
			this.lblIncomingTime = new System.Windows.Forms.Label();
			this.lblComputerTime = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.chkUpdatePC = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabPrimary = new System.Windows.Forms.TabPage();
			this.pnlOffsets = new System.Windows.Forms.Panel();
			this.gbOffsets = new System.Windows.Forms.GroupBox();
			this.cmbSubSecondOffset = new System.Windows.Forms.ComboBox();
			this.label38 = new System.Windows.Forms.Label();
			this.cmbSecondOffset = new System.Windows.Forms.ComboBox();
			this.label37 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.optDisplay24Hour = new System.Windows.Forms.RadioButton();
			this.optDisplay12Hour = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.opt24HourMode = new System.Windows.Forms.RadioButton();
			this.opt12HourMode = new System.Windows.Forms.RadioButton();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbTimeZone = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.frameNudgeTime = new System.Windows.Forms.Panel();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.btnAdvanceSubSecond = new System.Windows.Forms.Button();
			this.btnRetardSubSecond = new System.Windows.Forms.Button();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.btnAdvanceHour = new System.Windows.Forms.Button();
			this.btnRetardHour = new System.Windows.Forms.Button();
			this.gbSetTimeAndDate = new System.Windows.Forms.GroupBox();
			this.cmdSendTime = new System.Windows.Forms.Button();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.label4 = new System.Windows.Forms.Label();
			this.dtpTime = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.tabSMPTE = new System.Windows.Forms.TabPage();
			this.frameResync = new System.Windows.Forms.GroupBox();
			this.cmbDriftWindow = new System.Windows.Forms.ComboBox();
			this.dtpResyncTime = new System.Windows.Forms.DateTimePicker();
			this.cmdSyncNow = new System.Windows.Forms.Button();
			this.chkResyncEnable = new System.Windows.Forms.CheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.cmbDateFormat = new System.Windows.Forms.ComboBox();
			this.cmbSMPTEmode = new System.Windows.Forms.ComboBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.tabSyncRelays = new System.Windows.Forms.TabPage();
			this.frameInputPolarity = new System.Windows.Forms.GroupBox();
			this.optRisingEdge = new System.Windows.Forms.RadioButton();
			this.optFallingEdge = new System.Windows.Forms.RadioButton();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.dtpRelay4 = new System.Windows.Forms.DateTimePicker();
			this.dtpRelay3 = new System.Windows.Forms.DateTimePicker();
			this.dtpRelay2 = new System.Windows.Forms.DateTimePicker();
			this.dtpRelay1 = new System.Windows.Forms.DateTimePicker();
			this.chkRelayEnable4 = new System.Windows.Forms.CheckBox();
			this.chkRelayEnable3 = new System.Windows.Forms.CheckBox();
			this.chkRelayEnable2 = new System.Windows.Forms.CheckBox();
			this.chkRelayEnable1 = new System.Windows.Forms.CheckBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.tabDST = new System.Windows.Forms.TabPage();
			this.groupBox11 = new System.Windows.Forms.GroupBox();
			this.cmdDST = new System.Windows.Forms.Button();
			this.groupBox12 = new System.Windows.Forms.GroupBox();
			this.optDSTcustom = new System.Windows.Forms.RadioButton();
			this.optDSTdefault = new System.Windows.Forms.RadioButton();
			this.chkAutoDST = new System.Windows.Forms.CheckBox();
			this.tabModem = new System.Windows.Forms.TabPage();
			this.btnCallNow = new System.Windows.Forms.Button();
			this.dtpModemCall = new System.Windows.Forms.DateTimePicker();
			this.cmbUpdatesPerDay = new System.Windows.Forms.ComboBox();
			this.label34 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.txtPhoneNumber = new System.Windows.Forms.TextBox();
			this.cmdSend = new System.Windows.Forms.Button();
			this.cmdSetDefaults = new System.Windows.Forms.Button();
			this.groupBox13 = new System.Windows.Forms.GroupBox();
			this.cmbSerialPorts = new System.Windows.Forms.ComboBox();
			this.label36 = new System.Windows.Forms.Label();
			this.pnlSelectComport = new System.Windows.Forms.Panel();
			this.lblConnectingStatus = new System.Windows.Forms.Label();
			this.pnlApp = new System.Windows.Forms.Panel();
			this.lblStatus = new System.Windows.Forms.Label();
			this.tmrStart = new System.Windows.Forms.Timer(this.components);
			this.notifyIconGALNENIX = new System.Windows.Forms.NotifyIcon(this.components);
			this.tmrClockTime = new System.Windows.Forms.Timer(this.components);
			this.tmrWait = new System.Windows.Forms.Timer(this.components);
			this.menuStrip1.SuspendLayout();
			this.gbSerial.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.tabPrimary.SuspendLayout();
			this.pnlOffsets.SuspendLayout();
			this.gbOffsets.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.frameNudgeTime.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.gbSetTimeAndDate.SuspendLayout();
			this.tabSMPTE.SuspendLayout();
			this.frameResync.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.tabSyncRelays.SuspendLayout();
			this.frameInputPolarity.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.tabDST.SuspendLayout();
			this.groupBox11.SuspendLayout();
			this.groupBox12.SuspendLayout();
			this.tabModem.SuspendLayout();
			this.groupBox13.SuspendLayout();
			this.pnlSelectComport.SuspendLayout();
			this.pnlApp.SuspendLayout();
			this.SuspendLayout();

			//menuStrip1
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.hideToolStripMenuItem });
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(304, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";

			//hideToolStripMenuItem
			this.hideToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.hideToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Underline);
			this.hideToolStripMenuItem.ForeColor = System.Drawing.Color.Blue;
			this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
			this.hideToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
			this.hideToolStripMenuItem.Text = "Hide";
			this.hideToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.hideToolStripMenuItem.Click += new System.EventHandler(this.hideToolStripMenuItem_Click);

			//gbSerial
			this.gbSerial.Controls.Add(this.lblIncomingTime);
			this.gbSerial.Controls.Add(this.lblComputerTime);
			this.gbSerial.Controls.Add(this.label2);
			this.gbSerial.Controls.Add(this.label1);
			this.gbSerial.Controls.Add(this.chkUpdatePC);
			this.gbSerial.Location = new System.Drawing.Point(0, 3);
			this.gbSerial.Name = "gbSerial";
			this.gbSerial.Size = new System.Drawing.Size(300, 83);
			this.gbSerial.TabIndex = 1;
			this.gbSerial.TabStop = false;
			this.gbSerial.Text = "PC Time Setting via RS-232/USB:";

			//lblIncomingTime
			this.lblIncomingTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblIncomingTime.Font = new System.Drawing.Font("Courier New", 8.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIncomingTime.Location = new System.Drawing.Point(129, 61);
			this.lblIncomingTime.Name = "lblIncomingTime";
			this.lblIncomingTime.Size = new System.Drawing.Size(151, 16);
			this.lblIncomingTime.TabIndex = 4;
			this.lblIncomingTime.Text = "Time Not Available  ";
			this.lblIncomingTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//lblComputerTime
			this.lblComputerTime.BackColor = System.Drawing.SystemColors.Control;
			this.lblComputerTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblComputerTime.Font = new System.Drawing.Font("Courier New", 8.25f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblComputerTime.ForeColor = System.Drawing.Color.Black;
			this.lblComputerTime.Location = new System.Drawing.Point(129, 38);
			this.lblComputerTime.Name = "lblComputerTime";
			this.lblComputerTime.Size = new System.Drawing.Size(151, 16);
			this.lblComputerTime.TabIndex = 3;
			this.lblComputerTime.Text = "02/05/2005  12:00:00 a.m.";
			this.lblComputerTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			//label2
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(98, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Master Clock Time:";

			//label1
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 39);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Computer Time:";

			//chkUpdatePC
			this.chkUpdatePC.AutoSize = true;
			this.chkUpdatePC.Location = new System.Drawing.Point(12, 19);
			this.chkUpdatePC.Name = "chkUpdatePC";
			this.chkUpdatePC.Size = new System.Drawing.Size(111, 17);
			this.chkUpdatePC.TabIndex = 0;
			this.chkUpdatePC.Text = "Update PC Clock.";
			this.chkUpdatePC.UseVisualStyleBackColor = true;
			this.chkUpdatePC.CheckedChanged += new System.EventHandler(this.chkUpdatePC_CheckedChanged);

			//groupBox2
			this.groupBox2.Controls.Add(this.tabControl);
			this.groupBox2.Location = new System.Drawing.Point(0, 91);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(648, 303);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Clock Settings:";

			//tabControl
			this.tabControl.Controls.Add(this.tabPrimary);
			this.tabControl.Controls.Add(this.tabSMPTE);
			this.tabControl.Controls.Add(this.tabSyncRelays);
			this.tabControl.Controls.Add(this.tabDST);
			this.tabControl.Controls.Add(this.tabModem);
			this.tabControl.Location = new System.Drawing.Point(6, 22);
			this.tabControl.Multiline = true;
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(294, 258);
			this.tabControl.TabIndex = 0;

			//tabPrimary
			this.tabPrimary.Controls.Add(this.pnlOffsets);
			this.tabPrimary.Controls.Add(this.groupBox4);
			this.tabPrimary.Controls.Add(this.frameNudgeTime);
			this.tabPrimary.Controls.Add(this.gbSetTimeAndDate);
			this.tabPrimary.Location = new System.Drawing.Point(4, 22);
			this.tabPrimary.Name = "tabPrimary";
			this.tabPrimary.Padding = new System.Windows.Forms.Padding(3);
			this.tabPrimary.Size = new System.Drawing.Size(286, 232);
			this.tabPrimary.TabIndex = 0;
			this.tabPrimary.Text = "Primary";
			this.tabPrimary.UseVisualStyleBackColor = true;

			//pnlOffsets
			this.pnlOffsets.Controls.Add(this.gbOffsets);
			this.pnlOffsets.Location = new System.Drawing.Point(3, 158);
			this.pnlOffsets.Name = "pnlOffsets";
			this.pnlOffsets.Size = new System.Drawing.Size(305, 51);
			this.pnlOffsets.TabIndex = 10;

			//gbOffsets
			this.gbOffsets.Controls.Add(this.cmbSubSecondOffset);
			this.gbOffsets.Controls.Add(this.label38);
			this.gbOffsets.Controls.Add(this.cmbSecondOffset);
			this.gbOffsets.Controls.Add(this.label37);
			this.gbOffsets.Location = new System.Drawing.Point(2, 3);
			this.gbOffsets.Name = "gbOffsets";
			this.gbOffsets.Size = new System.Drawing.Size(275, 47);
			this.gbOffsets.TabIndex = 11;
			this.gbOffsets.TabStop = false;
			this.gbOffsets.Text = "Time Offset:";

			//cmbSubSecondOffset
			this.cmbSubSecondOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSubSecondOffset.FormattingEnabled = true;
			this.cmbSubSecondOffset.Items.AddRange(new object[] { "490", "480", "470", "460", "450", "440", "430", "420", "410", "400", "390", "380", "370", "360", "350", "340", "330", "320", "310", "300", "290", "280", "270", "260", "250", "240", "230", "220", "210", "200", "190", "180", "170", "160", "150", "140", "130", "120", "110", "100", "90", "80", "70", "60", "50", "40", "30", "20", "10", "0", "-10", "-20", "-30", "-40", "-50", "-60", "-70", "-80", "-90", "-100", "-110", "-120", "-130", "-140", "-150", "-160", "-170", "-180", "-190", "-200", "-210", "-220", "-230", "-240", "-250", "-260", "-270", "-280", "-290", "-300", "-310", "-320", "-330", "-340", "-350", "-360", "-370", "-380", "-390", "-400", "-410", "-420", "-430", "-440", "-450", "-460", "-470", "-480", "-490" });
			this.cmbSubSecondOffset.Location = new System.Drawing.Point(220, 17);
			this.cmbSubSecondOffset.Name = "cmbSubSecondOffset";
			this.cmbSubSecondOffset.Size = new System.Drawing.Size(49, 21);
			this.cmbSubSecondOffset.TabIndex = 11;
			this.cmbSubSecondOffset.SelectedIndexChanged += new System.EventHandler(this.cmbSubSecondOffset_SelectedIndexChanged_1);

			//label38
			this.label38.AutoSize = true;
			this.label38.Location = new System.Drawing.Point(128, 22);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(93, 13);
			this.label38.TabIndex = 9;
			this.label38.Text = "Millisecond Offset:";

			//cmbSecondOffset
			this.cmbSecondOffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSecondOffset.FormattingEnabled = true;
			this.cmbSecondOffset.Location = new System.Drawing.Point(80, 17);
			this.cmbSecondOffset.Name = "cmbSecondOffset";
			this.cmbSecondOffset.Size = new System.Drawing.Size(41, 21);
			this.cmbSecondOffset.TabIndex = 10;
			this.cmbSecondOffset.SelectedIndexChanged += new System.EventHandler(this.cmbSecondOffset_SelectedIndexChanged_1);

			//label37
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(2, 22);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(78, 13);
			this.label37.TabIndex = 8;
			this.label37.Text = "Second Offset:";

			//groupBox4
			this.groupBox4.Controls.Add(this.panel2);
			this.groupBox4.Controls.Add(this.panel1);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.cmbTimeZone);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Location = new System.Drawing.Point(6, 79);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(271, 79);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Time Settings:";

			//panel2
			this.panel2.Controls.Add(this.optDisplay24Hour);
			this.panel2.Controls.Add(this.optDisplay12Hour);
			this.panel2.Location = new System.Drawing.Point(106, 59);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(154, 14);
			this.panel2.TabIndex = 9;

			//optDisplay24Hour
			this.optDisplay24Hour.AutoSize = true;
			this.optDisplay24Hour.Location = new System.Drawing.Point(68, -2);
			this.optDisplay24Hour.Name = "optDisplay24Hour";
			this.optDisplay24Hour.Size = new System.Drawing.Size(63, 17);
			this.optDisplay24Hour.TabIndex = 1;
			this.optDisplay24Hour.TabStop = true;
			this.optDisplay24Hour.Text = "24 Hour";
			this.optDisplay24Hour.UseVisualStyleBackColor = true;
			this.optDisplay24Hour.CheckedChanged += new System.EventHandler(this.optDisplay24Hour_CheckedChanged);

			//optDisplay12Hour
			this.optDisplay12Hour.AutoSize = true;
			this.optDisplay12Hour.Location = new System.Drawing.Point(3, -2);
			this.optDisplay12Hour.Name = "optDisplay12Hour";
			this.optDisplay12Hour.Size = new System.Drawing.Size(63, 17);
			this.optDisplay12Hour.TabIndex = 0;
			this.optDisplay12Hour.TabStop = true;
			this.optDisplay12Hour.Text = "12 Hour";
			this.optDisplay12Hour.UseVisualStyleBackColor = true;
			this.optDisplay12Hour.CheckedChanged += new System.EventHandler(this.optDisplay12Hour_CheckedChanged);

			//panel1
			this.panel1.Controls.Add(this.opt24HourMode);
			this.panel1.Controls.Add(this.opt12HourMode);
			this.panel1.Location = new System.Drawing.Point(106, 41);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(154, 14);
			this.panel1.TabIndex = 8;

			//opt24HourMode
			this.opt24HourMode.AutoSize = true;
			this.opt24HourMode.Location = new System.Drawing.Point(68, -2);
			this.opt24HourMode.Name = "opt24HourMode";
			this.opt24HourMode.Size = new System.Drawing.Size(63, 17);
			this.opt24HourMode.TabIndex = 1;
			this.opt24HourMode.TabStop = true;
			this.opt24HourMode.Text = "24 Hour";
			this.opt24HourMode.UseVisualStyleBackColor = true;
			this.opt24HourMode.CheckedChanged += new System.EventHandler(this.opt24HourMode_CheckedChanged);

			//opt12HourMode
			this.opt12HourMode.AutoSize = true;
			this.opt12HourMode.Location = new System.Drawing.Point(3, -2);
			this.opt12HourMode.Name = "opt12HourMode";
			this.opt12HourMode.Size = new System.Drawing.Size(63, 17);
			this.opt12HourMode.TabIndex = 0;
			this.opt12HourMode.TabStop = true;
			this.opt12HourMode.Text = "12 Hour";
			this.opt12HourMode.UseVisualStyleBackColor = true;
			this.opt12HourMode.CheckedChanged += new System.EventHandler(this.opt12HourMode_CheckedChanged);

			//label7
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 57);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(79, 13);
			this.label7.TabIndex = 7;
			this.label7.Text = "Display Format:";

			//label6
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 39);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "TC 89 Hour Format:";

			//cmbTimeZone
			this.cmbTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTimeZone.FormattingEnabled = true;
			this.cmbTimeZone.Location = new System.Drawing.Point(64, 16);
			this.cmbTimeZone.Name = "cmbTimeZone";
			this.cmbTimeZone.Size = new System.Drawing.Size(129, 21);
			this.cmbTimeZone.TabIndex = 6;
			this.cmbTimeZone.SelectedIndexChanged += new System.EventHandler(this.cmbTimeZone_SelectedIndexChanged);

			//label5
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 18);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 13);
			this.label5.TabIndex = 5;
			this.label5.Text = "Timezone:";

			//frameNudgeTime
			this.frameNudgeTime.Controls.Add(this.groupBox5);
			this.frameNudgeTime.Controls.Add(this.groupBox6);
			this.frameNudgeTime.Location = new System.Drawing.Point(3, 164);
			this.frameNudgeTime.Name = "frameNudgeTime";
			this.frameNudgeTime.Size = new System.Drawing.Size(277, 46);
			this.frameNudgeTime.TabIndex = 6;

			//groupBox5
			this.groupBox5.Controls.Add(this.btnAdvanceSubSecond);
			this.groupBox5.Controls.Add(this.btnRetardSubSecond);
			this.groupBox5.Location = new System.Drawing.Point(3, 1);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(132, 44);
			this.groupBox5.TabIndex = 2;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Adjust Subseconds:";

			//btnAdvanceSubSecond
			this.btnAdvanceSubSecond.Location = new System.Drawing.Point(68, 17);
			this.btnAdvanceSubSecond.Name = "btnAdvanceSubSecond";
			this.btnAdvanceSubSecond.Size = new System.Drawing.Size(58, 22);
			this.btnAdvanceSubSecond.TabIndex = 1;
			this.btnAdvanceSubSecond.Text = "Advance";
			this.btnAdvanceSubSecond.UseVisualStyleBackColor = true;
			this.btnAdvanceSubSecond.Click += new System.EventHandler(this.btnAdvanceSubSecond_Click);

			//btnRetardSubSecond
			this.btnRetardSubSecond.Location = new System.Drawing.Point(5, 17);
			this.btnRetardSubSecond.Name = "btnRetardSubSecond";
			this.btnRetardSubSecond.Size = new System.Drawing.Size(58, 22);
			this.btnRetardSubSecond.TabIndex = 0;
			this.btnRetardSubSecond.Text = "Retard";
			this.btnRetardSubSecond.UseVisualStyleBackColor = true;
			this.btnRetardSubSecond.Click += new System.EventHandler(this.btnRetardSubSecond_Click);

			//groupBox6
			this.groupBox6.Controls.Add(this.btnAdvanceHour);
			this.groupBox6.Controls.Add(this.btnRetardHour);
			this.groupBox6.Location = new System.Drawing.Point(142, 1);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(132, 44);
			this.groupBox6.TabIndex = 3;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Adjust Hour:";

			//btnAdvanceHour
			this.btnAdvanceHour.Location = new System.Drawing.Point(68, 17);
			this.btnAdvanceHour.Name = "btnAdvanceHour";
			this.btnAdvanceHour.Size = new System.Drawing.Size(58, 22);
			this.btnAdvanceHour.TabIndex = 1;
			this.btnAdvanceHour.Text = "Advance";
			this.btnAdvanceHour.UseVisualStyleBackColor = true;
			this.btnAdvanceHour.Click += new System.EventHandler(this.btnAdvanceHour_Click);

			//btnRetardHour
			this.btnRetardHour.Location = new System.Drawing.Point(5, 17);
			this.btnRetardHour.Name = "btnRetardHour";
			this.btnRetardHour.Size = new System.Drawing.Size(58, 22);
			this.btnRetardHour.TabIndex = 0;
			this.btnRetardHour.Text = "Retard";
			this.btnRetardHour.UseVisualStyleBackColor = true;
			this.btnRetardHour.Click += new System.EventHandler(this.btnRetardHour_Click);

			//gbSetTimeAndDate
			this.gbSetTimeAndDate.Controls.Add(this.cmdSendTime);
			this.gbSetTimeAndDate.Controls.Add(this.dtpDate);
			this.gbSetTimeAndDate.Controls.Add(this.label4);
			this.gbSetTimeAndDate.Controls.Add(this.dtpTime);
			this.gbSetTimeAndDate.Controls.Add(this.label3);
			this.gbSetTimeAndDate.Location = new System.Drawing.Point(6, 6);
			this.gbSetTimeAndDate.Name = "gbSetTimeAndDate";
			this.gbSetTimeAndDate.Size = new System.Drawing.Size(271, 73);
			this.gbSetTimeAndDate.TabIndex = 0;
			this.gbSetTimeAndDate.TabStop = false;
			this.gbSetTimeAndDate.Text = "Set UTC Time and Date:";

			//cmdSendTime
			this.cmdSendTime.Location = new System.Drawing.Point(100, 44);
			this.cmdSendTime.Name = "cmdSendTime";
			this.cmdSendTime.Size = new System.Drawing.Size(78, 22);
			this.cmdSendTime.TabIndex = 4;
			this.cmdSendTime.Text = "Update Now";
			this.cmdSendTime.UseVisualStyleBackColor = true;
			this.cmdSendTime.Click += new System.EventHandler(this.cmdSendTime_Click);

			//dtpDate
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDate.Location = new System.Drawing.Point(174, 17);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(87, 20);
			this.dtpDate.TabIndex = 3;

			//label4
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(138, 23);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(33, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Date:";

			//dtpTime
			this.dtpTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpTime.Location = new System.Drawing.Point(45, 17);
			this.dtpTime.Name = "dtpTime";
			this.dtpTime.ShowUpDown = true;
			this.dtpTime.Size = new System.Drawing.Size(87, 20);
			this.dtpTime.TabIndex = 1;

			//label3
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(33, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Time:";

			//tabSMPTE
			this.tabSMPTE.Controls.Add(this.frameResync);
			this.tabSMPTE.Controls.Add(this.groupBox7);
			this.tabSMPTE.Location = new System.Drawing.Point(4, 22);
			this.tabSMPTE.Name = "tabSMPTE";
			this.tabSMPTE.Padding = new System.Windows.Forms.Padding(3);
			this.tabSMPTE.Size = new System.Drawing.Size(286, 232);
			this.tabSMPTE.TabIndex = 1;
			this.tabSMPTE.Text = "SMPTE";
			this.tabSMPTE.UseVisualStyleBackColor = true;

			//frameResync
			this.frameResync.Controls.Add(this.cmbDriftWindow);
			this.frameResync.Controls.Add(this.dtpResyncTime);
			this.frameResync.Controls.Add(this.cmdSyncNow);
			this.frameResync.Controls.Add(this.chkResyncEnable);
			this.frameResync.Controls.Add(this.label11);
			this.frameResync.Location = new System.Drawing.Point(7, 75);
			this.frameResync.Name = "frameResync";
			this.frameResync.Size = new System.Drawing.Size(271, 104);
			this.frameResync.TabIndex = 2;
			this.frameResync.TabStop = false;
			this.frameResync.Text = "SMPTE Resync:";

			//cmbDriftWindow
			this.cmbDriftWindow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDriftWindow.FormattingEnabled = true;
			this.cmbDriftWindow.Items.AddRange(new object[] { "  3 Frames", "  4 Frames", "  5 Frames", "  6 Frames", "  7 Frames", "  8 Frames", "10 Frames", "12 Frames" });
			this.cmbDriftWindow.Location = new System.Drawing.Point(159, 9);
			this.cmbDriftWindow.Name = "cmbDriftWindow";
			this.cmbDriftWindow.Size = new System.Drawing.Size(106, 21);
			this.cmbDriftWindow.TabIndex = 9;
			this.cmbDriftWindow.SelectedIndexChanged += new System.EventHandler(this.cmbDriftWindow_SelectedIndexChanged);

			//dtpResyncTime
			this.dtpResyncTime.CustomFormat = "";
			this.dtpResyncTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpResyncTime.Location = new System.Drawing.Point(159, 37);
			this.dtpResyncTime.Name = "dtpResyncTime";
			this.dtpResyncTime.ShowUpDown = true;
			this.dtpResyncTime.Size = new System.Drawing.Size(106, 20);
			this.dtpResyncTime.TabIndex = 8;
			this.dtpResyncTime.ValueChanged += new System.EventHandler(this.dtpResyncTime_ValueChanged);

			//cmdSyncNow
			this.cmdSyncNow.Location = new System.Drawing.Point(100, 67);
			this.cmdSyncNow.Name = "cmdSyncNow";
			this.cmdSyncNow.Size = new System.Drawing.Size(75, 23);
			this.cmdSyncNow.TabIndex = 10;
			this.cmdSyncNow.Text = "Sync Now";
			this.cmdSyncNow.UseVisualStyleBackColor = true;
			this.cmdSyncNow.Click += new System.EventHandler(this.cmdSyncNow_Click);

			//chkResyncEnable
			this.chkResyncEnable.AutoSize = true;
			this.chkResyncEnable.BackColor = System.Drawing.Color.Transparent;
			this.chkResyncEnable.Location = new System.Drawing.Point(6, 40);
			this.chkResyncEnable.Name = "chkResyncEnable";
			this.chkResyncEnable.Size = new System.Drawing.Size(153, 17);
			this.chkResyncEnable.TabIndex = 9;
			this.chkResyncEnable.Text = "Enable SMPTE Resync at:";
			this.chkResyncEnable.UseVisualStyleBackColor = false;
			this.chkResyncEnable.CheckStateChanged += new System.EventHandler(this.chkResyncEnable_CheckStateChanged);

			//label11
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 17);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(151, 13);
			this.label11.TabIndex = 0;
			this.label11.Text = "Resync SMPTE after a drift of:";

			//groupBox7
			this.groupBox7.Controls.Add(this.cmbDateFormat);
			this.groupBox7.Controls.Add(this.cmbSMPTEmode);
			this.groupBox7.Controls.Add(this.label8);
			this.groupBox7.Controls.Add(this.label9);
			this.groupBox7.Location = new System.Drawing.Point(7, 6);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(271, 67);
			this.groupBox7.TabIndex = 1;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "SMPTE Timecode:";

			//cmbDateFormat
			this.cmbDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDateFormat.FormattingEnabled = true;
			this.cmbDateFormat.Items.AddRange(new object[] { "Format L", "Format E (M-D-Y)", "Format S (SMPTE 309M)", "DOY (1-366)" });
			this.cmbDateFormat.Location = new System.Drawing.Point(159, 40);
			this.cmbDateFormat.Name = "cmbDateFormat";
			this.cmbDateFormat.Size = new System.Drawing.Size(106, 21);
			this.cmbDateFormat.TabIndex = 8;
			this.cmbDateFormat.SelectedIndexChanged += new System.EventHandler(this.cmbDateFormat_SelectedIndexChanged);

			//cmbSMPTEmode
			this.cmbSMPTEmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSMPTEmode.FormattingEnabled = true;
			this.cmbSMPTEmode.Items.AddRange(new object[] { "SMPTE Drop Frame", "SMPTE Non Drop Frame", "EBU", "SMPTE Real Time", "EBU Real Time" });
			this.cmbSMPTEmode.Location = new System.Drawing.Point(159, 14);
			this.cmbSMPTEmode.Name = "cmbSMPTEmode";
			this.cmbSMPTEmode.Size = new System.Drawing.Size(106, 21);
			this.cmbSMPTEmode.TabIndex = 7;
			this.cmbSMPTEmode.SelectedIndexChanged += new System.EventHandler(this.cmbSMPTEmode_SelectedIndexChanged);

			//label8
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 43);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(68, 13);
			this.label8.TabIndex = 2;
			this.label8.Text = "Date Format:";

			//label9
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(6, 17);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(37, 13);
			this.label9.TabIndex = 0;
			this.label9.Text = "Mode:";

			//tabSyncRelays
			this.tabSyncRelays.Controls.Add(this.frameInputPolarity);
			this.tabSyncRelays.Controls.Add(this.groupBox9);
			this.tabSyncRelays.Location = new System.Drawing.Point(4, 22);
			this.tabSyncRelays.Name = "tabSyncRelays";
			this.tabSyncRelays.Size = new System.Drawing.Size(286, 232);
			this.tabSyncRelays.TabIndex = 2;
			this.tabSyncRelays.Text = "Sync/Relays";
			this.tabSyncRelays.UseVisualStyleBackColor = true;

			//frameInputPolarity
			this.frameInputPolarity.Controls.Add(this.optRisingEdge);
			this.frameInputPolarity.Controls.Add(this.optFallingEdge);
			this.frameInputPolarity.Location = new System.Drawing.Point(3, 145);
			this.frameInputPolarity.Name = "frameInputPolarity";
			this.frameInputPolarity.Size = new System.Drawing.Size(274, 43);
			this.frameInputPolarity.TabIndex = 3;
			this.frameInputPolarity.TabStop = false;
			this.frameInputPolarity.Text = "Sync Input Polarity:";
			this.frameInputPolarity.Visible = false;

			//optRisingEdge
			this.optRisingEdge.AutoSize = true;
			this.optRisingEdge.Location = new System.Drawing.Point(165, 19);
			this.optRisingEdge.Name = "optRisingEdge";
			this.optRisingEdge.Size = new System.Drawing.Size(82, 17);
			this.optRisingEdge.TabIndex = 1;
			this.optRisingEdge.TabStop = true;
			this.optRisingEdge.Text = "Rising Edge";
			this.optRisingEdge.UseVisualStyleBackColor = true;
			this.optRisingEdge.CheckedChanged += new System.EventHandler(this.optRisingEdge_CheckedChanged);
			this.optRisingEdge.Click += new System.EventHandler(this.optRisingEdge_Click);

			//optFallingEdge
			this.optFallingEdge.AutoSize = true;
			this.optFallingEdge.Location = new System.Drawing.Point(25, 19);
			this.optFallingEdge.Name = "optFallingEdge";
			this.optFallingEdge.Size = new System.Drawing.Size(83, 17);
			this.optFallingEdge.TabIndex = 0;
			this.optFallingEdge.TabStop = true;
			this.optFallingEdge.Text = "Falling Edge";
			this.optFallingEdge.UseVisualStyleBackColor = true;
			this.optFallingEdge.CheckedChanged += new System.EventHandler(this.optFallingEdge_CheckedChanged);
			this.optFallingEdge.Click += new System.EventHandler(this.optFallingEdge_Click);

			//groupBox9
			this.groupBox9.Controls.Add(this.dtpRelay4);
			this.groupBox9.Controls.Add(this.dtpRelay3);
			this.groupBox9.Controls.Add(this.dtpRelay2);
			this.groupBox9.Controls.Add(this.dtpRelay1);
			this.groupBox9.Controls.Add(this.chkRelayEnable4);
			this.groupBox9.Controls.Add(this.chkRelayEnable3);
			this.groupBox9.Controls.Add(this.chkRelayEnable2);
			this.groupBox9.Controls.Add(this.chkRelayEnable1);
			this.groupBox9.Controls.Add(this.label17);
			this.groupBox9.Controls.Add(this.label16);
			this.groupBox9.Controls.Add(this.label15);
			this.groupBox9.Controls.Add(this.label13);
			this.groupBox9.Controls.Add(this.label10);
			this.groupBox9.Controls.Add(this.label12);
			this.groupBox9.Location = new System.Drawing.Point(3, 5);
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.Size = new System.Drawing.Size(274, 134);
			this.groupBox9.TabIndex = 2;
			this.groupBox9.TabStop = false;
			this.groupBox9.Text = "Relay Contacts:";

			//dtpRelay4
			this.dtpRelay4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dtpRelay4.CustomFormat = "mm:ss";
			this.dtpRelay4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpRelay4.Location = new System.Drawing.Point(191, 106);
			this.dtpRelay4.MinimumSize = new System.Drawing.Size(56, 20);
			this.dtpRelay4.Name = "dtpRelay4";
			this.dtpRelay4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dtpRelay4.ShowUpDown = true;
			this.dtpRelay4.Size = new System.Drawing.Size(56, 20);
			this.dtpRelay4.TabIndex = 16;
			this.dtpRelay4.ValueChanged += new System.EventHandler(this.dtpRelay4_ValueChanged);

			//dtpRelay3
			this.dtpRelay3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dtpRelay3.CustomFormat = "mm:ss";
			this.dtpRelay3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpRelay3.Location = new System.Drawing.Point(191, 80);
			this.dtpRelay3.MinimumSize = new System.Drawing.Size(56, 20);
			this.dtpRelay3.Name = "dtpRelay3";
			this.dtpRelay3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dtpRelay3.ShowUpDown = true;
			this.dtpRelay3.Size = new System.Drawing.Size(56, 20);
			this.dtpRelay3.TabIndex = 15;
			this.dtpRelay3.ValueChanged += new System.EventHandler(this.dtpRelay3_ValueChanged);

			//dtpRelay2
			this.dtpRelay2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dtpRelay2.CustomFormat = "mm:ss";
			this.dtpRelay2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpRelay2.Location = new System.Drawing.Point(191, 54);
			this.dtpRelay2.MinimumSize = new System.Drawing.Size(56, 20);
			this.dtpRelay2.Name = "dtpRelay2";
			this.dtpRelay2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dtpRelay2.ShowUpDown = true;
			this.dtpRelay2.Size = new System.Drawing.Size(56, 20);
			this.dtpRelay2.TabIndex = 14;
			this.dtpRelay2.ValueChanged += new System.EventHandler(this.dtpRelay2_ValueChanged);

			//dtpRelay1
			this.dtpRelay1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dtpRelay1.CustomFormat = "mm:ss";
			this.dtpRelay1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpRelay1.Location = new System.Drawing.Point(191, 28);
			this.dtpRelay1.MinimumSize = new System.Drawing.Size(56, 20);
			this.dtpRelay1.Name = "dtpRelay1";
			this.dtpRelay1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dtpRelay1.ShowUpDown = true;
			this.dtpRelay1.Size = new System.Drawing.Size(56, 20);
			this.dtpRelay1.TabIndex = 8;
			this.dtpRelay1.ValueChanged += new System.EventHandler(this.dtpRelay1_ValueChanged);

			//chkRelayEnable4
			this.chkRelayEnable4.AutoSize = true;
			this.chkRelayEnable4.Location = new System.Drawing.Point(128, 112);
			this.chkRelayEnable4.Name = "chkRelayEnable4";
			this.chkRelayEnable4.Size = new System.Drawing.Size(15, 14);
			this.chkRelayEnable4.TabIndex = 13;
			this.chkRelayEnable4.UseVisualStyleBackColor = true;
			this.chkRelayEnable4.CheckStateChanged += new System.EventHandler(this.chkRelayEnable4_CheckStateChanged);

			//chkRelayEnable3
			this.chkRelayEnable3.AutoSize = true;
			this.chkRelayEnable3.Location = new System.Drawing.Point(128, 86);
			this.chkRelayEnable3.Name = "chkRelayEnable3";
			this.chkRelayEnable3.Size = new System.Drawing.Size(15, 14);
			this.chkRelayEnable3.TabIndex = 12;
			this.chkRelayEnable3.UseVisualStyleBackColor = true;
			this.chkRelayEnable3.CheckStateChanged += new System.EventHandler(this.chkRelayEnable3_CheckStateChanged);

			//chkRelayEnable2
			this.chkRelayEnable2.AutoSize = true;
			this.chkRelayEnable2.Location = new System.Drawing.Point(128, 60);
			this.chkRelayEnable2.Name = "chkRelayEnable2";
			this.chkRelayEnable2.Size = new System.Drawing.Size(15, 14);
			this.chkRelayEnable2.TabIndex = 11;
			this.chkRelayEnable2.UseVisualStyleBackColor = true;
			this.chkRelayEnable2.CheckStateChanged += new System.EventHandler(this.chkRelayEnable2_CheckStateChanged);

			//chkRelayEnable1
			this.chkRelayEnable1.AutoSize = true;
			this.chkRelayEnable1.Location = new System.Drawing.Point(128, 34);
			this.chkRelayEnable1.Name = "chkRelayEnable1";
			this.chkRelayEnable1.Size = new System.Drawing.Size(15, 14);
			this.chkRelayEnable1.TabIndex = 10;
			this.chkRelayEnable1.UseVisualStyleBackColor = true;
			this.chkRelayEnable1.CheckStateChanged += new System.EventHandler(this.chkRelayEnable1_CheckStateChanged);

			//label17
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(6, 112);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(47, 13);
			this.label17.TabIndex = 9;
			this.label17.Text = "Event 4:";

			//label16
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 86);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(47, 13);
			this.label16.TabIndex = 8;
			this.label16.Text = "Event 3:";

			//label15
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 60);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(47, 13);
			this.label15.TabIndex = 7;
			this.label15.Text = "Event 2:";

			//label13
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(188, 11);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(46, 13);
			this.label13.TabIndex = 5;
			this.label13.Text = "Min:Sec";

			//label10
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(6, 34);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(47, 13);
			this.label10.TabIndex = 2;
			this.label10.Text = "Event 1:";

			//label12
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(113, 12);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(46, 13);
			this.label12.TabIndex = 0;
			this.label12.Text = "Enabled";

			//tabDST
			this.tabDST.Controls.Add(this.groupBox11);
			this.tabDST.Location = new System.Drawing.Point(4, 22);
			this.tabDST.Name = "tabDST";
			this.tabDST.Size = new System.Drawing.Size(286, 232);
			this.tabDST.TabIndex = 3;
			this.tabDST.Text = "DST";
			this.tabDST.UseVisualStyleBackColor = true;

			//groupBox11
			this.groupBox11.Controls.Add(this.cmdDST);
			this.groupBox11.Controls.Add(this.groupBox12);
			this.groupBox11.Controls.Add(this.chkAutoDST);
			this.groupBox11.Location = new System.Drawing.Point(2, 3);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(279, 208);
			this.groupBox11.TabIndex = 0;
			this.groupBox11.TabStop = false;
			this.groupBox11.Text = "DST Settings:";

			//cmdDST
			this.cmdDST.Location = new System.Drawing.Point(102, 142);
			this.cmdDST.Name = "cmdDST";
			this.cmdDST.Size = new System.Drawing.Size(76, 35);
			this.cmdDST.TabIndex = 2;
			this.cmdDST.Text = "Edit Custom Dates";
			this.cmdDST.UseVisualStyleBackColor = true;
			this.cmdDST.Click += new System.EventHandler(this.cmdDST_Click);

			//groupBox12
			this.groupBox12.Controls.Add(this.optDSTcustom);
			this.groupBox12.Controls.Add(this.optDSTdefault);
			this.groupBox12.Location = new System.Drawing.Point(9, 66);
			this.groupBox12.Name = "groupBox12";
			this.groupBox12.Size = new System.Drawing.Size(259, 48);
			this.groupBox12.TabIndex = 1;
			this.groupBox12.TabStop = false;
			this.groupBox12.Text = "DST Mode:";

			//optDSTcustom
			this.optDSTcustom.AutoSize = true;
			this.optDSTcustom.Location = new System.Drawing.Point(145, 19);
			this.optDSTcustom.Name = "optDSTcustom";
			this.optDSTcustom.Size = new System.Drawing.Size(91, 17);
			this.optDSTcustom.TabIndex = 1;
			this.optDSTcustom.TabStop = true;
			this.optDSTcustom.Text = "Custom Dates";
			this.optDSTcustom.UseVisualStyleBackColor = true;
			this.optDSTcustom.CheckedChanged += new System.EventHandler(this.optDSTcustom_CheckedChanged);

			//optDSTdefault
			this.optDSTdefault.AutoSize = true;
			this.optDSTdefault.Location = new System.Drawing.Point(6, 19);
			this.optDSTdefault.Name = "optDSTdefault";
			this.optDSTdefault.Size = new System.Drawing.Size(90, 17);
			this.optDSTdefault.TabIndex = 0;
			this.optDSTdefault.TabStop = true;
			this.optDSTdefault.Text = "Default Dates";
			this.optDSTdefault.UseVisualStyleBackColor = true;
			this.optDSTdefault.CheckedChanged += new System.EventHandler(this.optDSTdefault_CheckedChanged);

			//chkAutoDST
			this.chkAutoDST.AutoSize = true;
			this.chkAutoDST.Location = new System.Drawing.Point(15, 35);
			this.chkAutoDST.Name = "chkAutoDST";
			this.chkAutoDST.Size = new System.Drawing.Size(73, 17);
			this.chkAutoDST.TabIndex = 0;
			this.chkAutoDST.Text = "Auto DST";
			this.chkAutoDST.UseVisualStyleBackColor = true;
			this.chkAutoDST.CheckStateChanged += new System.EventHandler(this.chkAutoDST_CheckStateChanged);

			//tabModem
			this.tabModem.Controls.Add(this.btnCallNow);
			this.tabModem.Controls.Add(this.dtpModemCall);
			this.tabModem.Controls.Add(this.cmbUpdatesPerDay);
			this.tabModem.Controls.Add(this.label34);
			this.tabModem.Controls.Add(this.label33);
			this.tabModem.Controls.Add(this.label32);
			this.tabModem.Controls.Add(this.label31);
			this.tabModem.Controls.Add(this.txtPhoneNumber);
			this.tabModem.Location = new System.Drawing.Point(4, 22);
			this.tabModem.Name = "tabModem";
			this.tabModem.Size = new System.Drawing.Size(286, 232);
			this.tabModem.TabIndex = 4;
			this.tabModem.Text = "Modem";
			this.tabModem.UseVisualStyleBackColor = true;

			//dtpModemCall
			this.dtpModemCall.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.dtpModemCall.CustomFormat = "HH:mm";
			this.dtpModemCall.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpModemCall.Location = new System.Drawing.Point(116, 73);
			this.dtpModemCall.MinimumSize = new System.Drawing.Size(56, 20);
			this.dtpModemCall.Name = "dtpModemCall";
			this.dtpModemCall.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.dtpModemCall.ShowUpDown = true;
			this.dtpModemCall.Size = new System.Drawing.Size(56, 20);
			this.dtpModemCall.TabIndex = 10;
			this.dtpModemCall.ValueChanged += new System.EventHandler(this.dtpModemCall_ValueChanged);

			//cmbUpdatesPerDay
			this.cmbUpdatesPerDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbUpdatesPerDay.FormattingEnabled = true;
			this.cmbUpdatesPerDay.Items.AddRange(new object[] { " 0 ", " 1 ", " 2 ", " 3 ", " 4" });
			this.cmbUpdatesPerDay.Location = new System.Drawing.Point(116, 125);
			this.cmbUpdatesPerDay.Name = "cmbUpdatesPerDay";
			this.cmbUpdatesPerDay.Size = new System.Drawing.Size(106, 21);
			this.cmbUpdatesPerDay.TabIndex = 9;
			this.cmbUpdatesPerDay.SelectedIndexChanged += new System.EventHandler(this.cmbUpdatesPerDay_SelectedIndexChanged);

			//label34
			this.label34.AutoSize = true;
			this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label34.Location = new System.Drawing.Point(116, 57);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(38, 13);
			this.label34.TabIndex = 4;
			this.label34.Text = "Hr:Min";

			//label33
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(8, 128);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(88, 13);
			this.label33.TabIndex = 3;
			this.label33.Text = "Updates per day:";

			//label32
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(8, 76);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(100, 13);
			this.label32.TabIndex = 2;
			this.label32.Text = "Time of first update:";

			//label31
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(8, 21);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(81, 13);
			this.label31.TabIndex = 1;
			this.label31.Text = "Phone Number:";

			//txtPhoneNumber
			this.txtPhoneNumber.Location = new System.Drawing.Point(116, 18);
			this.txtPhoneNumber.MaxLength = 20;
			this.txtPhoneNumber.Name = "txtPhoneNumber";
			this.txtPhoneNumber.Size = new System.Drawing.Size(150, 20);
			this.txtPhoneNumber.TabIndex = 0;

			//cmdSend
			this.cmdSend.Location = new System.Drawing.Point(24, 395);
			this.cmdSend.Name = "cmdSend";
			this.cmdSend.Size = new System.Drawing.Size(116, 29);
			this.cmdSend.TabIndex = 4;
			this.cmdSend.Text = "Set Settings";
			this.cmdSend.UseVisualStyleBackColor = true;
			this.cmdSend.Click += new System.EventHandler(this.cmdSend_Click);

			//cmdSetDefaults
			this.cmdSetDefaults.Location = new System.Drawing.Point(163, 395);
			this.cmdSetDefaults.Name = "cmdSetDefaults";
			this.cmdSetDefaults.Size = new System.Drawing.Size(116, 29);
			this.cmdSetDefaults.TabIndex = 5;
			this.cmdSetDefaults.Text = "Set Defaults";
			this.cmdSetDefaults.UseVisualStyleBackColor = true;
			this.cmdSetDefaults.Click += new System.EventHandler(this.cmdSetDefaults_Click);

			//groupBox13
			this.groupBox13.Controls.Add(this.cmbSerialPorts);
			this.groupBox13.Controls.Add(this.label36);
			this.groupBox13.Location = new System.Drawing.Point(0, 27);
			this.groupBox13.Name = "groupBox13";
			this.groupBox13.Size = new System.Drawing.Size(300, 37);
			this.groupBox13.TabIndex = 5;
			this.groupBox13.TabStop = false;

			//cmbSerialPorts
			this.cmbSerialPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSerialPorts.FormattingEnabled = true;
			this.cmbSerialPorts.Location = new System.Drawing.Point(129, 11);
			this.cmbSerialPorts.Name = "cmbSerialPorts";
			this.cmbSerialPorts.Size = new System.Drawing.Size(147, 21);
			this.cmbSerialPorts.TabIndex = 16;
			this.cmbSerialPorts.SelectedIndexChanged += new System.EventHandler(this.cmbSerialPorts_SelectedIndexChanged);

			//label36
			this.label36.AutoSize = true;
			this.label36.Location = new System.Drawing.Point(10, 14);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(58, 13);
			this.label36.TabIndex = 15;
			this.label36.Text = "Serial Port:";

			//pnlSelectComport
			this.pnlSelectComport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSelectComport.Controls.Add(this.lblConnectingStatus);
			this.pnlSelectComport.Location = new System.Drawing.Point(0, 68);
			this.pnlSelectComport.Name = "pnlSelectComport";
			this.pnlSelectComport.Size = new System.Drawing.Size(300, 424);
			this.pnlSelectComport.TabIndex = 6;

			//lblConnectingStatus
			this.lblConnectingStatus.AutoSize = true;
			this.lblConnectingStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblConnectingStatus.Location = new System.Drawing.Point(50, 175);
			this.lblConnectingStatus.Name = "lblConnectingStatus";
			this.lblConnectingStatus.Size = new System.Drawing.Size(189, 20);
			this.lblConnectingStatus.TabIndex = 0;
			this.lblConnectingStatus.Text = "Please select a serial port";

			//pnlApp
			this.pnlApp.Controls.Add(this.gbSerial);
			this.pnlApp.Controls.Add(this.groupBox2);
			this.pnlApp.Controls.Add(this.cmdSend);
			this.pnlApp.Controls.Add(this.cmdSetDefaults);
			this.pnlApp.Location = new System.Drawing.Point(1, 68);
			this.pnlApp.Name = "pnlApp";
			this.pnlApp.Size = new System.Drawing.Size(300, 427);
			this.pnlApp.TabIndex = 7;

			//lblStatus
			this.lblStatus.AutoSize = true;
			this.lblStatus.Location = new System.Drawing.Point(8, 502);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(22, 13);
			this.lblStatus.TabIndex = 8;
			this.lblStatus.Text = "     ";

			//tmrStart
			this.tmrStart.Interval = 500;
			this.tmrStart.Tick += new System.EventHandler(this.tmrStart_Tick);

			//notifyIconGALNENIX
			this.notifyIconGALNENIX.Icon = (System.Drawing.Icon)resources.GetObject("notifyIconGALNENIX.Icon");
			this.notifyIconGALNENIX.Text = "GALNENIX Master Control 2.00";
			this.notifyIconGALNENIX.Visible = true;
			this.notifyIconGALNENIX.Click += new System.EventHandler(this.notifyIconGALNENIX_Click);

			//tmrClockTime
			this.tmrClockTime.Enabled = true;
			this.tmrClockTime.Interval = 50;
			this.tmrClockTime.Tick += new System.EventHandler(this.tmrClockTime_Tick);

			//tmrWait
			this.tmrWait.Interval = 1000;
			this.tmrWait.Tick += new System.EventHandler(this.tmrWait_Tick);

			//btnCallNow
			this.btnCallNow.Location = new System.Drawing.Point(116, 172);
			this.btnCallNow.Name = "btnCallNow";
			this.btnCallNow.Size = new System.Drawing.Size(89, 33);
			this.btnCallNow.TabIndex = 11;
			this.btnCallNow.Text = "Call Now";
			this.btnCallNow.UseVisualStyleBackColor = true;
			this.btnCallNow.Click += new System.EventHandler(this.btnCallNow_Click);

			//frmMasterControlPanel
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(304, 520);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.groupBox13);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.pnlApp);
			this.Controls.Add(this.pnlSelectComport);
			this.Icon = ((System.Drawing.Icon)resources.GetObject("$this.Icon"));
			this.MainMenuStrip = this.menuStrip1;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMasterControlPanel";
			this.Text = "GALNENIX Master Control Panel v2.02";
			this.Resize += new System.EventHandler(this.frmMasterControlPanel_Resize);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.gbSerial.ResumeLayout(false);
			this.gbSerial.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.tabPrimary.ResumeLayout(false);
			this.pnlOffsets.ResumeLayout(false);
			this.gbOffsets.ResumeLayout(false);
			this.gbOffsets.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.frameNudgeTime.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.gbSetTimeAndDate.ResumeLayout(false);
			this.gbSetTimeAndDate.PerformLayout();
			this.tabSMPTE.ResumeLayout(false);
			this.frameResync.ResumeLayout(false);
			this.frameResync.PerformLayout();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.tabSyncRelays.ResumeLayout(false);
			this.frameInputPolarity.ResumeLayout(false);
			this.frameInputPolarity.PerformLayout();
			this.groupBox9.ResumeLayout(false);
			this.groupBox9.PerformLayout();
			this.tabDST.ResumeLayout(false);
			this.groupBox11.ResumeLayout(false);
			this.groupBox11.PerformLayout();
			this.groupBox12.ResumeLayout(false);
			this.groupBox12.PerformLayout();
			this.tabModem.ResumeLayout(false);
			this.tabModem.PerformLayout();
			this.groupBox13.ResumeLayout(false);
			this.groupBox13.PerformLayout();
			this.pnlSelectComport.ResumeLayout(false);
			this.pnlSelectComport.PerformLayout();
			this.pnlApp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal MenuStrip menuStrip1;
		internal GroupBox gbSerial;
		internal Label lblIncomingTime;
		internal Label lblComputerTime;
		internal Label label2;
		internal Label label1;
		internal CheckBox chkUpdatePC;
		internal GroupBox groupBox2;
		internal TabControl tabControl;
		internal TabPage tabPrimary;
		internal TabPage tabSMPTE;
		internal TabPage tabSyncRelays;
		internal TabPage tabDST;
		internal TabPage tabModem;
		internal GroupBox groupBox4;
		internal Panel panel2;
		internal RadioButton optDisplay24Hour;
		internal RadioButton optDisplay12Hour;
		internal Panel panel1;
		internal RadioButton opt24HourMode;
		internal RadioButton opt12HourMode;
		internal Label label7;
		internal Label label6;
		internal ComboBox cmbTimeZone;
		internal Label label5;
		internal GroupBox gbSetTimeAndDate;
		internal Button cmdSendTime;
		internal DateTimePicker dtpDate;
		internal Label label4;
		internal DateTimePicker dtpTime;
		internal Label label3;
		internal GroupBox groupBox6;
		internal Button btnAdvanceHour;
		internal Button btnRetardHour;
		internal GroupBox frameResync;
		internal Button cmdSyncNow;
		internal CheckBox chkResyncEnable;
		internal Label label11;
		internal GroupBox groupBox7;
		internal ComboBox cmbDateFormat;
		internal ComboBox cmbSMPTEmode;
		internal Label label8;
		internal Label label9;
		internal GroupBox frameInputPolarity;
		internal RadioButton optRisingEdge;
		internal RadioButton optFallingEdge;
		internal GroupBox groupBox9;
		internal CheckBox chkRelayEnable4;
		internal CheckBox chkRelayEnable3;
		internal CheckBox chkRelayEnable2;
		internal CheckBox chkRelayEnable1;
		internal Label label17;
		internal Label label16;
		internal Label label15;
		internal Label label13;
		internal Label label10;
		internal Label label12;
		internal Button cmdSend;
		internal Button cmdSetDefaults;
		internal GroupBox groupBox11;
		internal GroupBox groupBox12;
		internal RadioButton optDSTcustom;
		internal RadioButton optDSTdefault;
		internal CheckBox chkAutoDST;
		internal Button cmdDST;
		internal GroupBox groupBox13;
		internal Panel frameNudgeTime;
		internal ComboBox cmbUpdatesPerDay;
		internal Label label34;
		internal Label label33;
		internal Label label32;
		internal Label label31;
		internal TextBox txtPhoneNumber;
		internal ToolStripMenuItem hideToolStripMenuItem;
		internal ComboBox cmbSerialPorts;
		internal Label label36;
		internal Panel pnlSelectComport;
		internal Label lblConnectingStatus;
		internal Panel pnlApp;
		internal DateTimePicker dtpResyncTime;
		internal ComboBox cmbDriftWindow;
		internal DateTimePicker dtpRelay1;
		internal DateTimePicker dtpRelay4;
		internal DateTimePicker dtpRelay3;
		internal DateTimePicker dtpRelay2;
		internal DateTimePicker dtpModemCall;
		internal Label lblStatus;
		internal System.Windows.Forms.Timer tmrStart;
		internal NotifyIcon notifyIconGALNENIX;
		internal System.Windows.Forms.Timer tmrClockTime;
		internal System.Windows.Forms.Timer tmrWait;
		internal GroupBox groupBox5;
		internal Button btnAdvanceSubSecond;
		internal Button btnRetardSubSecond;
		internal GroupBox gbOffsets;
		internal ComboBox cmbSubSecondOffset;
		internal Label label38;
		internal ComboBox cmbSecondOffset;
		internal Label label37;
		internal Panel pnlOffsets;
        internal Button btnCallNow;
	}
}
