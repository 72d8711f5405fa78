/*
 * Runs a serial-port control panel for a master clock: it finds the clock on a COM port, reads its
 * configuration dump into unitSettings and the form's controls, and writes edited settings back as
 * command frames. Bytes arrive in SerialDataReceived, which re-posts itself to the UI thread. It
 * collects them in Indat and, by terminator byte, hands them to ParseTime,
 * ParseMasterClockSettings or ParseDSTsettings. Most handlers copy user edits into unitSettings
 * unless loading is set, and SaveClockSettings sends them through SendSettingViaSerial, whose
 * framing depends on the clock type. A pass with SearchingforClocks set only detects a reply; a
 * later connect with it cleared parses the dump.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
namespace MasterControlPanel_v2._0
{
    public partial class frmMasterControlPanel : Form {
        /// <summary>
        /// Threshold mUpdateCount must reach before a valid time frame is passed to
        /// mClockTime.SetLocalTime(); after each such call the count restarts at 0, so ten more
        /// valid frames are counted before the next one.
        /// </summary>
        const byte MAX_UPDATE_COUNT = 10;
        int qryCounter = 0;
        /// <summary>
        /// Working copy of the clock's settings: filled from the dump by ParseMasterClockSettings,
        /// changed by the control handlers and read by SaveClockSettings. Its ClockType also picks
        /// the frame format in SendSettingViaSerial and is read by the receive handler.
        /// </summary>
        UnitSettings unitSettings = new UnitSettings();
        /// <summary>
        /// Set while code rather than the user is changing controls (the constructor and
        /// ParseMasterClockSettings). The change handlers return early while it is true, so
        /// programmatic updates are not copied back into unitSettings or into saved settings.
        /// </summary>
        bool loading = false;
        /// <summary>
        /// Polled by Wait and set by tmrWait_Tick to end the wait.
        /// </summary>
        bool WaitIsOver = false;
        int mClockTypeFound = CLOCK_TYPE_NOT_FOUND;
        /// <summary>
        /// Holds the latest time that passed ParseTime's range checks; it feeds both the Master
        /// Clock Time label and SetLocalTime.
        /// </summary>
        SystemTime mClockTime = new SystemTime();
        /// <summary>
        /// Starts two short of MAX_UPDATE_COUNT, at 8, so the PC clock is set soon after
        /// connecting: valid frames raise it 8 → 9 → 10, and the third valid frame, with Update PC
        /// Clock checked, calls SetLocalTime and resets it to 0.
        /// </summary>
        int mUpdateCount = MAX_UPDATE_COUNT - 2;
        /// <summary>
        /// Command codes, sent as the byte that follows a frame's payload in SendSettingViaSerial.
        /// The payload length for each command is set by the caller, not by the code.
        /// </summary>
        const byte SET_RESET_XPORT = 0x00;
        const byte QRY_CONFIG_DUMP = 0x01;
        const byte SET_SYNC_NOW = 0x02;
        const byte SET_TIME = 0x03;
        const byte SET_DATE = 0x04;
        const byte SET_TIMEZONE = 0x05;
        const byte SET_AUTO_DST = 0x06;
        const byte SET_SMPTE_MODE = 0x07;
        const byte SET_SMPTE_WINDOW = 0x08;
        const byte SET_SMPTE_DATE_FORMAT = 0x09;
        const byte SET_SECOND_OFFSET = 0x0A;
        const byte SET_SUBSECOND_OFFSET = 0x0B;
        const byte SET_ADJUST_SUBSECOND = 0x0A;
        const byte SET_ADJUST_HOUR = 0x0B;

        const byte ADJUST_SUBSECOND = 0x01;
        const byte ADJUST_HOUR = 0x02;
        /// <summary>
        /// The single payload byte sent with SET_ADJUST_HOUR or SET_ADJUST_SUBSECOND by the four
        /// nudge buttons: 1 to retard and 2 to advance.
        /// </summary>
        const byte ADJUST_RETARD = 0x01;
        const byte ADJUST_ADVANCE = 0x02;

        const byte SET_TC89_FORMAT = 0x0C;
        const byte SET_SMPTE_RESYNC_TIME = 0x0D;
        const byte SET_SMPTE_RESYNC_ENABLE = 0x0E;
        const byte SET_RELAY1 = 0x0F;
        const byte SET_RELAY2 = 0x10;
        const byte SET_RELAY3 = 0x11;
        const byte SET_RELAY4 = 0x12;
        const byte SET_DEFAULTS = 0x13;
        const byte SET_DST_SYSTEM = 0x14;
        const byte SET_DST_CONTROL_DATA = 0x15;
        const byte SET_DST_DATES_1 = 0x16;
        const byte SET_DST_DATES_2 = 0x17;
        const byte SET_DST_DATES_3 = 0x18;
        const byte SET_DISPLAY_FORMAT = 0x19;
        const byte SET_SYNC_INPUT_POLARITY = 0x1b;
        const byte QRY_TIME = 0x20;
        /// <summary>
        /// Sent by Sync181Now for the Call Now button, with a one-byte payload of 0x01.
        /// </summary>
        const byte SET_MODEM_SYNC_NOW = 0x00;
        const byte SET_PHONE_NUMBER = 0x1b;
        /// <summary>
        /// Modem settings, sent only for CLOCK_TYPE_181 and CLOCK_TYPE_181U: the call time as hour
        /// then minute, and the call frequency as the combo index 0–4.
        /// </summary>
        const byte SET_CALL_TIME = 28;
        const byte SET_CALL_FREQUENCY = 29;
        const byte QRY_NETWORK_DUMP_TO_XPORT = 42;
        const byte QRY_NETWORK_DUMP_TO_SERIAL = 43;
        /// <summary>
        /// Clock type codes, kept in unitSettings.ClockType and in the saved ClockType setting.
        /// Types 1–4 get the long frame trailer in SendSettingViaSerial. Types 5–8 get the short
        /// one and have their exact type read from the config dump. CLOCK_TYPE_NOT_FOUND marks that
        /// no clock was found.
        /// </summary>
        const int CLOCK_TYPE_185 = 1;
        const int CLOCK_TYPE_188 = 2;
        const int CLOCK_TYPE_160 = 3;
        const int CLOCK_TYPE_181 = 4;
        const int CLOCK_TYPE_185E = 5;
        const int CLOCK_TYPE_188E = 6;
        const int CLOCK_TYPE_160E = 7;
        const int CLOCK_TYPE_181U = 8;
        const int CLOCK_TYPE_NOT_FOUND = 255;
        const int SIZEOF_NETWORK_DATA = 768;
        /// <summary>
        /// Length of a DST frame: 5 control bytes plus 48 spring/fall day pairs (5 + 96 = 101). A
        /// frame ending in 0xf8 is parsed only when exactly this many bytes were collected.
        /// </summary>
        const int SIZE_OF_DST_DATA = 101;

        //Network data byte indexes
        const int MINUTES_BYTE = 0;
        /// <summary>
        /// Column indexes into unitSettings.RelayData, which has one row per relay (0–3) holding
        /// minutes, seconds and an enabled flag of 0 or 1.
        /// </summary>
        const int SECONDS_BYTE = 1;
        const int ENABLED_BYTE = 2;

        /// <summary>
        /// Custom DST table: the base year as an offset from 2000, the hour and month of each
        /// change, and 48 spring and 48 fall dates that share those months and hours.
        /// ParseDSTsettings fills it from the clock, cmdDST_Click from the DST dialog, and
        /// SendDSTsetting writes it back.
        /// </summary>
        byte dstBaseYear = 15;
        byte dstSpringHour = 0;
        byte dstFallHour = 1;
        byte dstSpringMonth = 4;
        byte dstFallMonth = 9;
        DateTime[] dstFallDates = new DateTime[48];
        DateTime[] dstSpringDates = new DateTime[48];

        /// <summary>
        /// Set by the receive handler whenever a config-dump terminator (0xfc) arrives, even during
        /// a search. ConnectToClock clears it before querying and reads it after the wait to decide
        /// whether a clock answered.
        /// </summary>
        bool SerialClockExists = false;

        /// <summary>
        /// Sent as both minute and second for a disabled relay. 0x3f is 63, which is above 59, so
        /// when the dump is read back ParseMasterClockSettings sees an out-of-range time and shows
        /// the relay as disabled.
        /// </summary>
        const Byte RELAY_DISABLED = 0x3f;

        /// <summary>
        /// While true, the receive handler only records that a dump arrived and ignores time and
        /// DST frames. It is cleared before the final ConnectToClock so that the dump is then
        /// parsed into the form.
        /// </summary>
        bool SearchingforClocks = false;

        /// <summary>
        /// The one port the form talks through. The receive handler reads from serPort directly, so
        /// callers pass serPort as the port argument.
        /// </summary>
        SerialPort serPort = new SerialPort();

        /// <summary>
        /// Receive state: a start byte sets BootFlag and zeroes InPointer, payload bytes are stored
        /// in Indat at InPointer, and a terminator acts on the collected bytes and resets both.
        /// </summary>
        bool BootFlag = false;
        int InPointer = 0;
        byte[] Indat = new byte[1024];

        /// <summary>
        /// Fills the port and timezone combos, then restores the Update PC Clock box and the
        /// last-used port with loading set, so neither handler saves a setting or starts a search.
        /// The connection itself is left to tmrStart, enabled at the end, which fires once after
        /// 500 ms.
        /// </summary>
        public frmMasterControlPanel() {
            InitializeComponent();
            PopulatePorts();
            PopulateTimezoneCombo();
            string lastComPort = Properties.Settings.Default.LastComport;

            loading = true;
            chkUpdatePC.Checked = Properties.Settings.Default.UpdateClock;

            // "Not Set" means no port has been saved yet. A saved port that is no longer listed
            // leaves the combo unselected.
            if (lastComPort != "Not Set") {
                for (int i = 0; i < cmbSerialPorts.Items.Count; i++) {
                    if (cmbSerialPorts.Items[i].ToString() == lastComPort) {
                        cmbSerialPorts.SelectedIndex = i;
                        break;
                    }
                }
            }

            loading = false;
            tmrStart.Enabled = true;

        }

        //--Serial Related Functions------------------------------------
        private bool SearchForSerialClocks(SerialPort port, string comPort) {
            // Probes the port once per candidate type and stops at the first reply; each probe
            // waits through Wait. CLOCK_TYPE_185E goes first because it uses the same short frame
            // as types 6–8, and the later non-search connect reads the exact type from the dump.
            // Types 1–4 each need their own trailer, so they are tried one by one. On failure,
            // unitSettings.ClockType keeps the last type tried.
            SearchingforClocks = true;
            if (ConnectToClock(port, comPort, CLOCK_TYPE_185E)) return true;
            if (ConnectToClock(port, comPort, CLOCK_TYPE_185)) return true;
            if (ConnectToClock(port, comPort, CLOCK_TYPE_188)) return true;
            if (ConnectToClock(port, comPort, CLOCK_TYPE_160)) return true;
            if (ConnectToClock(port, comPort, CLOCK_TYPE_181)) return true;

            return false;
        }
        //--------------------------------------------------------------
        private void PopulatePorts() {
            // The names come back sorted, so the combo lists them in that order. With no ports the
            // combo stays empty and the panel keeps asking for a port.
            string[] theSerialPortNames = GetSerialPorts();
            //Add ports to combo
            if (theSerialPortNames.GetLength(0) > 0) {
                foreach (string str in theSerialPortNames) {
                    cmbSerialPorts.Items.Add(str);
                }
            }
        }

        public string[] GetSerialPorts() {
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            // Array.Sort compares the names as strings, so "COM10" sorts before "COM2".
            Array.Sort(ports);
            return ports;
        }
        //-------------------------------------------------------------
        private bool ConnectToClock(SerialPort port, string portName, int ClockType) {

            // The candidate type is recorded first, because SendSettingViaSerial and the receive
            // handler both read unitSettings.ClockType. Opening closes any earlier session. During
            // Wait the message loop runs, which lets the re-posted receive handler process the
            // reply and set SerialClockExists.
            unitSettings.ClockType = ClockType;
            // Its contents are never sent, because the query below passes SendData as false.
            byte[] data = new byte[1];

            UpdateStatus("Connecting to clock on Comport " + portName);

            if (!OpenPort(port, portName)) return false;
            SerialClockExists = false;

            SendSettingViaSerial(port, QRY_CONFIG_DUMP, data, false, ClockType);
            Wait(1000);
            if (SerialClockExists) return true;
            return false;
        }

        //-------------------------------------------------------------
        public void UpdateStatus(string s) {
            // Off the UI thread, the text is set through BeginInvoke. On the UI thread, the label
            // is set and repainted at once with Refresh and Update, so the message shows during
            // long synchronous steps such as a search.
            if (lblStatus.InvokeRequired) {
                lblStatus.BeginInvoke(
                (System.Windows.Forms.MethodInvoker)delegate() { lblStatus.Text = s; });
                lblStatus.Refresh();
                lblStatus.Update();
            } else {
                lblStatus.Text = s;
                lblStatus.Refresh();
                lblStatus.Update();
            }
        }

        /// <summary>
        /// Blocks the caller without freezing the window: it enables tmrWait and pumps
        /// Application.DoEvents until tmrWait_Tick sets WaitIsOver. Because events are pumped,
        /// other handlers, including posted serial data and user clicks, can run inside the wait.
        /// </summary>
        private void Wait(int ms) {
            WaitIsOver = false;
            tmrWait.Enabled = true;
            while (!WaitIsOver) {
                Application.DoEvents();
            }
        }

        private void tmrWait_Tick(object sender, EventArgs e) {
            // The timer disables itself, so each Wait starts a fresh interval and gets exactly one
            // tick.
            tmrWait.Enabled = false;
            WaitIsOver = true;
        }
        //-------------------------------------------------------------
        #region Serial Port Functions  (Public Methods)
        public bool OpenPort(SerialPort SerPort, string PortName) {
            // Closing first also removes the DataReceived subscription, so a reopen does not leave
            // two handlers reading the same bytes. Any exception from Open, from the line settings
            // or from the buffer discard is reported in the status line and returns false.
            if (SerPort.IsOpen) {
                ClosePort(SerPort);
            }

            SerPort.PortName = PortName;
            try {
                SerPort.Open();
                InitializeSerialPort(SerPort);
                // Drops bytes already buffered so that nothing received before the open is fed to
                // the frame parser.
                SerPort.DiscardInBuffer();
            } catch (System.Exception) {

                UpdateStatus("Error opening port '" + PortName + "'");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does nothing on a closed port, so the handler is removed only when a matching open added
        /// it.
        /// </summary>
        private void ClosePort(SerialPort SerPort) {
            if (SerPort.IsOpen) {
                SerPort.Close();
                SerPort.DataReceived -= new SerialDataReceivedEventHandler(SerialDataReceived);
            }
        }

        /// <summary>
        /// Line settings are 9600 baud, no parity and one stop bit, with DataBits left at its
        /// default of 8. A threshold of 1 raises DataReceived as soon as any byte arrives, and the
        /// handler is subscribed here so each successful open adds it once.
        /// </summary>
        private void InitializeSerialPort(SerialPort SerPort) {
            SerPort.BaudRate = 9600;
            SerPort.Parity = Parity.None;
            SerPort.StopBits = StopBits.One;
            SerPort.ReceivedBytesThreshold = 1;
            SerPort.DataReceived += new SerialDataReceivedEventHandler(SerialDataReceived);
        }
        //-------------------------------------------------
        // This function will be called whenever something is received
        //
        public void SerialDataReceived(object sender, SerialDataReceivedEventArgs e) {
            byte Data;
            int NumBytes;
            int i;

            try {
                // Serial data arrives on a worker thread. The handler runs again on the UI thread,
                // where the parsers write controls.
                if (InvokeRequired) {
                    BeginInvoke(new SerialDataReceivedEventHandler(SerialDataReceived), sender, e);
                    return;
                }
                // Reads every byte available now and feeds a small state machine. Start bytes
                // 0xf9, 0xfb, 0xfd and 0xff set BootFlag and zero InPointer, and any other
                // non-terminator byte is stored. A terminator acts only when BootFlag is set: 0xfe
                // ends a time frame of exactly 12 bytes, 0xfc a config dump of any length, and
                // 0xf8 a DST frame of exactly 101 bytes. Each terminator clears BootFlag and
                // InPointer.
                NumBytes = serPort.BytesToRead;
                for (i = 0; i < NumBytes; i++) {
                    Data = (byte)serPort.ReadByte();
                    switch (Data) {
                        case 0xf9:
                        case 0xfb:
                        case 0xfd:
                        case 0xff:
                            BootFlag = true;
                            InPointer = 0;
                            break;
                        case 0xfe:
                            // A time frame counts only if exactly 12 bytes followed the start
                            // byte, matching offsets 5–10 read by ParseTime. Time frames that
                            // arrive during a search are dropped.
                            if ((BootFlag) && (InPointer == 12)) {
                                if (!SearchingforClocks) {
                                    bool Status = ParseTime(Indat, ref mClockTime);
                                    // SetLocalTime runs only when the count has reached
                                    // MAX_UPDATE_COUNT and Update PC Clock is checked; otherwise
                                    // each valid frame just raises the count. With the box cleared
                                    // the count keeps climbing past the threshold, so checking the
                                    // box makes the next valid frame set the time.
                                    if (Status && mUpdateCount >= MAX_UPDATE_COUNT && chkUpdatePC.Checked) {
                                        mClockTime.SetLocalTime();
                                        mUpdateCount = 0;
                                    } else if (Status) {
                                        mUpdateCount++;
                                    }
                                }
                            }
                            BootFlag = false;
                            InPointer = 0;
                            break;
                        case 0xfc:
                            // During a search this block is skipped and only SerialClockExists is
                            // set below, which is all ConnectToClock needs to see a reply.
                            if (BootFlag && !SearchingforClocks) {
                                // For types 5–8, the exact type comes from the low three bits of
                                // the dump's second byte, so a probe made as CLOCK_TYPE_185E ends
                                // with the real type. Types 1–4 keep the type the probe used.
                                if (unitSettings.ClockType == CLOCK_TYPE_185E || unitSettings.ClockType == CLOCK_TYPE_160E || unitSettings.ClockType == CLOCK_TYPE_181U || unitSettings.ClockType == CLOCK_TYPE_188E) {
                                    unitSettings.ClockType = GetProductTypeFromDump(Indat[1]);
                                }
                                // Let's cache the port and clock type that that we found for use at start up
                                Properties.Settings.Default.LastComport = serPort.PortName;
                                Properties.Settings.Default.ClockType = unitSettings.ClockType;
                                Properties.Settings.Default.Save();

                                // The second-offset combo must be filled for the new type before
                                // ParseMasterClockSettings selects an entry in it, so this order
                                // matters. QueryTime then sends a time query, for types 5–8 only.
                                pnlSelectComport.Visible = false;
                                PopulateSecondOffsetCombo(unitSettings.ClockType);
                                ParseMasterClockSettings(unitSettings.ClockType, Indat);
                                QueryTime();
                                UpdateStatus("Connected to '" + GetProductNameFromType(unitSettings.ClockType) + "' on Comport " + serPort.PortName);
                            }
                            SerialClockExists = true;
                            BootFlag = false;
                            InPointer = 0;
                            break;
                        case 0xf8:
                            if (BootFlag) {
                                if (!SearchingforClocks) {
                                    if (InPointer == SIZE_OF_DST_DATA) {
                                        ParseDSTsettings(Indat);
                                    }
                                }
                            }
                            BootFlag = false;
                            InPointer = 0;
                            break;
                        default:
                            // Payload bytes go into Indat at InPointer. A payload byte equal to
                            // any start or terminator value is taken as control, not stored.
                            Indat[InPointer] = Data;
                            InPointer++;
                            break;
                    }
                    // Wraps the write index to 0 once it passes 1022, so an unterminated stream
                    // overwrites the buffer from the start instead of running past its 1024-byte
                    // end.
                    if (InPointer > (1024 - 2)) InPointer = 0;
                }
            } catch (Exception) {
            }
        }
        #endregion
        //-------------------------------------------------------------
        private void ParseDSTsettings(byte[] dstData) {
            // Bytes 0–4 are the base year (offset from 2000), spring hour, fall hour, spring month
            // and fall month. From byte 5 the days alternate spring, fall for 48 entries: j is 5
            // and 6 for i = 0, and 99 and 100 for i = 47. A day invalid for its month makes the
            // DateTime constructor throw. That ends the parse, and the receive handler's catch
            // absorbs it, so entries after the bad one keep their previous values.
            dstBaseYear = dstData[0];
            dstSpringHour = dstData[1];
            dstFallHour = dstData[2];
            dstSpringMonth = dstData[3];
            dstFallMonth = dstData[4];
            int j = 5;
            for (int i = 0; i < 48; i++) {
                dstSpringDates[i] = new DateTime(2000 + dstBaseYear, dstSpringMonth, dstData[j++], dstSpringHour, 0, 0);
                dstFallDates[i] = new DateTime(2000 + dstBaseYear, dstFallMonth, dstData[j++], dstFallHour, 0, 0);
            }
        }
        //-------------------------------------------------------------
        private string GetProductNameFromType(int ClockType) {
            // Maps a type code to the name shown in the status line. Any code not matched,
            // including CLOCK_TYPE_185E and CLOCK_TYPE_NOT_FOUND, falls to the default name.
            switch (ClockType) {
                case CLOCK_TYPE_185:
                    return "ES-102/103/185";
                case CLOCK_TYPE_160:
                    return "ES-160";
                case CLOCK_TYPE_181:
                    return "ES-181";
                case CLOCK_TYPE_188:
                    return "ES-188";
                case CLOCK_TYPE_160E:
                    return "ES-160E";
                case CLOCK_TYPE_181U:
                    return "ES-181U";
                case CLOCK_TYPE_188E:
                    return "ES-188E";
                default:
                    return "ES-102E/103E/185E";
            }
        }

        private byte GetProductTypeFromDump(byte dat) {
            // Only the low three bits count: 0 gives CLOCK_TYPE_185E, 1 gives CLOCK_TYPE_160E, 2
            // gives CLOCK_TYPE_181U, and 3–7 all give CLOCK_TYPE_188E. For example, 0x09 has low
            // bits 1 and yields CLOCK_TYPE_160E.
            switch (dat & 7) {
                case 0:
                    return CLOCK_TYPE_185E;
                case 1:
                    return CLOCK_TYPE_160E;
                case 2:
                    return CLOCK_TYPE_181U;
                default:
                    return CLOCK_TYPE_188E;
            }
        }

        //-------------------------------------------------
        private void SendSettingViaSerial(SerialPort port, byte command, byte[] data, bool SendData, int ClockType) {
            Byte[] dat;
            int dataLen;

            // Builds one frame: the payload (only when SendData is true), then the command byte,
            // then a fixed trailer. Types 1–4 get an eight-byte trailer whose first five bytes are
            // shared and whose last three depend on the type. Every other code, including 5–8 and
            // CLOCK_TYPE_NOT_FOUND, gets the two bytes 0xfa, 0x85. For example, SET_TIMEZONE with
            // one data byte is 4 bytes on CLOCK_TYPE_185E and 10 bytes on CLOCK_TYPE_185.
            if (SendData) dataLen = data.Length;
            else dataLen = 0;

            // On a closed port this returns without sending. Exceptions from Write are not caught
            // here and reach the caller.
            if (!port.IsOpen) return;
            if ((ClockType == CLOCK_TYPE_160) || (ClockType == CLOCK_TYPE_181) || (ClockType == CLOCK_TYPE_185) || (ClockType == CLOCK_TYPE_188)) {
                dat = new Byte[dataLen + 9];
                if (SendData) {
                    for (int i = 0; i < data.Length; i++) {
                        dat[i] = data[i];
                    }
                }
                // Positions are counted back from the end, so the same code serves any payload
                // length: with a 1-byte payload dat.Length is 10 and the command lands at index 1.
                dat[dat.Length - 9] = command;
                dat[dat.Length - 8] = 36;
                dat[dat.Length - 7] = 69;
                dat[dat.Length - 6] = 83;
                dat[dat.Length - 5] = 45;
                dat[dat.Length - 4] = 49;
                // The last three trailer bytes differ by type; the default branch covers
                // CLOCK_TYPE_185.
                switch (ClockType) {
                    case CLOCK_TYPE_160:
                        dat[dat.Length - 3] = 54;
                        dat[dat.Length - 2] = 48;
                        dat[dat.Length - 1] = 85;
                        break;
                    case CLOCK_TYPE_188:
                        dat[dat.Length - 3] = 56;
                        dat[dat.Length - 2] = 56;
                        dat[dat.Length - 1] = 88;
                        break;
                    case CLOCK_TYPE_181:
                        dat[dat.Length - 3] = 56;
                        dat[dat.Length - 2] = 49;
                        dat[dat.Length - 1] = 85;
                        break;
                    default:
                        dat[dat.Length - 3] = 56;
                        dat[dat.Length - 2] = 53;
                        dat[dat.Length - 1] = 85;
                        break;
                }
            } else {
                dat = new Byte[dataLen + 3];
                if (SendData) {
                    for (int i = 0; i < data.Length; i++) {
                        dat[i] = data[i];
                    }
                }
                // Short frame: with a 3-byte payload dat is 6 bytes long, and the command sits at
                // index 3 followed by the two trailer bytes.
                dat[dat.Length - 3] = command;
                dat[dat.Length - 2] = 0xfa;
                dat[dat.Length - 1] = 0x85;
            }
            //data packed, send it
            port.Write(dat, 0, dat.Length);
        }

        /// <summary>
        /// Changing the port drops the current session, shows the searching panel and pauses
        /// through Wait before probing. A found type is then reconnected with SearchingforClocks
        /// cleared so the dump is parsed, because the search alone does not fill the form. The
        /// handler is ignored while loading, so the constructor's restore of the saved port does
        /// not start a search.
        /// </summary>
        private void cmbSerialPorts_SelectedIndexChanged(object sender, EventArgs e) {
            if (loading) return;
            ClosePort(serPort);
            lblConnectingStatus.Text = "Searching...";
            pnlSelectComport.Visible = true;
            Wait(1000);

            SearchingforClocks = true;

            bool Status = SearchForSerialClocks(serPort, cmbSerialPorts.SelectedItem.ToString());

            if (Status) {
                SearchingforClocks = false;
                Status = ConnectToClock(serPort, cmbSerialPorts.SelectedItem.ToString(), unitSettings.ClockType);
            } else {
                UpdateStatus("No Clock found on '" + cmbSerialPorts.SelectedItem.ToString() + "'");
            }

        }
        /// <summary>
        /// Parameterless delegate used to post AddModemTab to the UI thread.
        /// </summary>
        public delegate void ESEdelegate();
        /// <summary>
        /// Appends tabModem as the last tab page.
        /// </summary>
        private void AddModemTab() {
            tabControl.TabPages.Add(tabModem);
        }
        /// <summary>
        /// Decodes a config dump into unitSettings and the controls, with loading set so the
        /// handlers do not echo the updates back. Most fields are bit fields within single bytes.
        /// Out-of-range values fall back to fixed values: resync and relay times to 0, the
        /// sub-second offset to the middle entry and the call frequency to 0. The ClockType branch
        /// also decides which control groups are visible, and for 181 and 181U the dump carries
        /// phone and call data from byte 18 on.
        /// </summary>
        private void ParseMasterClockSettings(int ClockType, byte[] settings) {
            loading = true;
            //Show modem tab for 181 and 181U
            if (unitSettings.ClockType == CLOCK_TYPE_181 || unitSettings.ClockType == CLOCK_TYPE_181U) {
                //add modem tab if needed
                if (!tabControl.Contains(tabModem)) {
                    // The tab page has to be added on the UI thread.
                    if (tabControl.InvokeRequired) { //tabControl is on a different thread so invoke for thread safety
                        tabControl.BeginInvoke(new ESEdelegate(AddModemTab));
                    } else { 
                        //invoking not needed, we are in the form's thread
                        AddModemTab();
                    }
                }
            } else {//remove the modem tab if no longer needed
                // For other types the tab is removed, which hides the modem controls; if a 181
                // type connects later, AddModemTab puts it back at the end of the tab list.
                if (tabControl.Contains(tabModem)) {
                    tabControl.TabPages.Remove(tabModem);
                }
            }
            //Update Date and Time Fields
            DateTime dt = DateTime.Now.ToUniversalTime();
            // The Set UTC Time pickers are reset to the PC's current UTC time each time a dump is
            // parsed, not to the clock's time.
            dtpTime.Value = dt;
            dtpDate.Value = dt;
            //Time zone
            unitSettings.Timezone = (byte)(settings[0] & 63);
            // The low six bits of byte 0 are the zone code stored as ItemData in cmbTimeZone.
            // Index 24 ("0") is selected first so that an unknown code shows zero offset. For
            // example, code 37 matches "-5.5" (5 + 32) and code 21 matches "5" (5 + 16).
            cmbTimeZone.SelectedIndex = 24;
            for (int i = 0; i < cmbTimeZone.Items.Count; i++) {
                ESElistItem lItem = (ESElistItem)cmbTimeZone.Items[i];
                if ((byte)lItem.ItemData == unitSettings.Timezone) {
                    cmbTimeZone.SelectedIndex = i;
                    break;
                }
            }
            //Auto DST flag
            unitSettings.AutoDST = (byte)((settings[0] & 64) / 64);
            // Bit 6 of byte 0 is the auto-DST flag: a byte with bit 6 set gives 64 / 64 = 1.
            if (unitSettings.AutoDST == 1) chkAutoDST.Checked = true;
            else chkAutoDST.Checked = false;
            // Bit 0 of byte 15 selects default dates (0) or custom dates (1).
            if (settings.Length >= 16) {
                //DST Mode
                unitSettings.DSTmode = (byte)(settings[15] & 1);
                if (unitSettings.DSTmode == 0) optDSTdefault.Checked = true;
                else optDSTcustom.Checked = true;
            }
            // Second Offset
            unitSettings.SecondOffset = (byte)((settings[15] & 124) / 4);
            // The second offset is bits 2–6 of byte 15, shifted down by dividing by 4, for a range
            // of 0 to 31: 0x2C & 124 = 44, and 44 / 4 = 11. The switch shows the offset panel for
            // the 185, 188 and 181 families and the nudge buttons and polarity frame for 160 and
            // 160E. A type not listed leaves visibility as it was.
            switch (ClockType) {
                case CLOCK_TYPE_185:
                    Show185Controls();
                    break;
                case CLOCK_TYPE_185E:
                    Show185Controls();
                    break;
                case CLOCK_TYPE_188:
                    Show188_181_Controls(ClockType);
                    break;
                case CLOCK_TYPE_188E:
                    Show188_181_Controls(ClockType);
                    break;
                case CLOCK_TYPE_181:
                    Show188_181_Controls(ClockType);
                    break;
                case CLOCK_TYPE_181U:
                    Show188_181_Controls(ClockType);
                    break;
                case CLOCK_TYPE_160:
                    frameNudgeTime.Visible = true;
                    pnlOffsets.Visible = false;
                    frameInputPolarity.Visible = true;
                    break;
                case CLOCK_TYPE_160E:
                    frameNudgeTime.Visible = true;
                    pnlOffsets.Visible = false;
                    frameInputPolarity.Visible = true;
                    break;
            }

            //SubSecond Offset
            unitSettings.SubSecondOffset = (byte)((settings[6] & 127) - 1);
            // The low seven bits of byte 6, minus 1, give the combo index. A raw 0 wraps to 255 in
            // the byte cast and, like anything above 98, falls back to 49, the "0" entry. For
            // example, raw 50 gives index 49 and raw 1 gives index 0, "490"; SaveClockSettings
            // adds the 1 back.
            if (unitSettings.SubSecondOffset > 98) unitSettings.SubSecondOffset = 49;
            cmbSubSecondOffset.SelectedIndex = unitSettings.SubSecondOffset;
            //TC 89 format
            if ((settings[1] & 32) > 0) {
                // Bit 5 of byte 1 set means the 24-hour TC 89 format.
                opt24HourMode.Checked = true;
                unitSettings.TC89format = 1;
            } else {
                opt12HourMode.Checked = true;
                unitSettings.TC89format = 0;
            }
            //Display format
            if ((settings[15] & 2) > 0) {
                // Bit 1 of byte 15 set means the 24-hour display format.
                optDisplay24Hour.Checked = true;
                unitSettings.DisplayFormat = 1;
            } else {
                optDisplay12Hour.Checked = true;
                unitSettings.DisplayFormat = 0;
            }
            //SMPTE mode
            unitSettings.SMPTEmode = (byte)(settings[2] & 0x07);
            // Bits 0–2 of byte 2 are used directly as the cmbSMPTEmode index.
            cmbSMPTEmode.SelectedIndex = unitSettings.SMPTEmode;
            //SMPTE date format
            unitSettings.SMPTEdateFormat = (byte)((settings[1] & 24) / 8);
            // Bits 3–4 of byte 1 give 0–3, one value per entry in cmbDateFormat.
            cmbDateFormat.SelectedIndex = unitSettings.SMPTEdateFormat;
            //Resync Time
            unitSettings.SMPTEsyncTime[0] = (byte)(settings[5] & 63);
            unitSettings.SMPTEsyncTime[1] = (byte)(settings[4] & 63);
            unitSettings.SMPTEsyncTime[2] = (byte)(settings[3] & 63);
            // Bytes 5, 4 and 3 hold the resync hour, minute and second. A value past 23 or 59 is
            // replaced by 0 so the DateTime built below cannot throw; the picker shows only its
            // time part.
            if ((settings[5] & 63) > 23) unitSettings.SMPTEsyncTime[0] = 0;
            if ((settings[4] & 63) > 59) unitSettings.SMPTEsyncTime[1] = 0;
            if ((settings[3] & 63) > 59) unitSettings.SMPTEsyncTime[2] = 0;
            dtpResyncTime.Value = new DateTime(2015, 1, 1, unitSettings.SMPTEsyncTime[0], unitSettings.SMPTEsyncTime[1], unitSettings.SMPTEsyncTime[2]);
            //SMPTE Drift Window
            unitSettings.SMPTEwindowIndex = (byte)((settings[2] & 112) / 16);
            // Bits 4–6 of byte 2 give 0–7, one value per drift-window entry.
            cmbDriftWindow.SelectedIndex = unitSettings.SMPTEwindowIndex;
            //SMPTE resync enable
            unitSettings.SMPTEsyncEnable = (byte)((settings[2] & 8) / 8);
            // Bit 3 of byte 2 is the resync enable flag.
            if (unitSettings.SMPTEsyncEnable > 0)
                chkResyncEnable.Checked = true;
            else
                chkResyncEnable.Checked = false;
            //Input polarity
            unitSettings.SyncInputPolarity = (byte)((settings[15] & 4) / 4);
            // Bit 2 of byte 15 set means falling edge; clear means rising edge.
            if (unitSettings.SyncInputPolarity > 0)
                optFallingEdge.Checked = true;
            else
                optRisingEdge.Checked = true;

            //RELAYS
            unitSettings.RelayData[0, SECONDS_BYTE] = (byte)(settings[7] & 63);
            unitSettings.RelayData[0, MINUTES_BYTE] = (byte)(settings[8] & 63);
            // Each relay has a seconds byte then a minutes byte (bytes 7/8, 9/10, 11/12 and
            // 13/14). If either is past 59, the relay is taken as disabled and its time is zeroed,
            // which is how RELAY_DISABLED (63) from SaveClockSettings reads back. A relay stored
            // as 00:00 therefore reads as enabled.
            if (unitSettings.RelayData[0, SECONDS_BYTE] > 59 || unitSettings.RelayData[0, MINUTES_BYTE] > 59) {
                unitSettings.RelayData[0, ENABLED_BYTE] = 0;
                unitSettings.RelayData[0, SECONDS_BYTE] = 0;
                unitSettings.RelayData[0, MINUTES_BYTE] = 0;
            } else unitSettings.RelayData[0, ENABLED_BYTE] = 1;
            if (unitSettings.RelayData[0, ENABLED_BYTE] == 1) chkRelayEnable1.Checked = true;
            else chkRelayEnable1.Checked = false;

            unitSettings.RelayData[1, SECONDS_BYTE] = (byte)(settings[9] & 63);
            unitSettings.RelayData[1, MINUTES_BYTE] = (byte)(settings[10] & 63);
            if (unitSettings.RelayData[1, SECONDS_BYTE] > 59 || unitSettings.RelayData[1, MINUTES_BYTE] > 59) {
                unitSettings.RelayData[1, ENABLED_BYTE] = 0;
                unitSettings.RelayData[1, SECONDS_BYTE] = 0;
                unitSettings.RelayData[1, MINUTES_BYTE] = 0;
            } else unitSettings.RelayData[1, ENABLED_BYTE] = 1;
            if (unitSettings.RelayData[1, ENABLED_BYTE] == 1) chkRelayEnable2.Checked = true;
            else chkRelayEnable2.Checked = false;

            unitSettings.RelayData[2, SECONDS_BYTE] = (byte)(settings[11] & 63);
            unitSettings.RelayData[2, MINUTES_BYTE] = (byte)(settings[12] & 63);
            if (unitSettings.RelayData[2, SECONDS_BYTE] > 59 || unitSettings.RelayData[2, MINUTES_BYTE] > 59) {
                unitSettings.RelayData[2, ENABLED_BYTE] = 0;
                unitSettings.RelayData[2, SECONDS_BYTE] = 0;
                unitSettings.RelayData[2, MINUTES_BYTE] = 0;
            } else unitSettings.RelayData[2, ENABLED_BYTE] = 1;
            if (unitSettings.RelayData[2, ENABLED_BYTE] == 1) chkRelayEnable3.Checked = true;
            else chkRelayEnable3.Checked = false;

            unitSettings.RelayData[3, SECONDS_BYTE] = (byte)(settings[13] & 63);
            unitSettings.RelayData[3, MINUTES_BYTE] = (byte)(settings[14] & 63);
            if (unitSettings.RelayData[3, SECONDS_BYTE] > 59 || unitSettings.RelayData[3, MINUTES_BYTE] > 59) {
                unitSettings.RelayData[3, ENABLED_BYTE] = 0;
                unitSettings.RelayData[3, SECONDS_BYTE] = 0;
                unitSettings.RelayData[3, MINUTES_BYTE] = 0;
            } else unitSettings.RelayData[3, ENABLED_BYTE] = 1;
            if (unitSettings.RelayData[3, ENABLED_BYTE] == 1) chkRelayEnable4.Checked = true;
            else chkRelayEnable4.Checked = false;


            // The pickers show minutes:seconds; a disabled relay shows 00:00.
            DateTime dt3;
            if (unitSettings.RelayData[0, ENABLED_BYTE] == 0) dt3 = new DateTime(2015, 1, 1, 0, 0, 0);
            else dt3 = new DateTime(2015, 1, 1, 0, unitSettings.RelayData[0, MINUTES_BYTE], unitSettings.RelayData[0, SECONDS_BYTE]);
            dtpRelay1.Value = dt3;

            if (unitSettings.RelayData[1, ENABLED_BYTE] == 0) dt3 = new DateTime(2015, 1, 1, 0, 0, 0);
            else dt3 = new DateTime(2015, 1, 1, 0, unitSettings.RelayData[1, MINUTES_BYTE], unitSettings.RelayData[1, SECONDS_BYTE]);
            dtpRelay2.Value = dt3;

            if (unitSettings.RelayData[2, ENABLED_BYTE] == 0) dt3 = new DateTime(2015, 1, 1, 0, 0, 0);
            else dt3 = new DateTime(2015, 1, 1, 0, unitSettings.RelayData[2, MINUTES_BYTE], unitSettings.RelayData[2, SECONDS_BYTE]);
            dtpRelay3.Value = dt3;

            if (unitSettings.RelayData[3, ENABLED_BYTE] == 0) dt3 = new DateTime(2015, 1, 1, 0, 0, 0);
            else dt3 = new DateTime(2015, 1, 1, 0, unitSettings.RelayData[3, MINUTES_BYTE], unitSettings.RelayData[3, SECONDS_BYTE]);
            dtpRelay4.Value = dt3;

            //FOR 181 OR 181U
            if (ClockType == CLOCK_TYPE_181 || ClockType == CLOCK_TYPE_181U) {
                // The phone number is bytes 18–37, decoded with the system's default code page.
                // Any padding bytes stay in the text, and SaveClockSettings keeps only the digits
                // when sending.
                txtPhoneNumber.Text = "";
                byte[] dat = new byte[20];
                Array.Copy(settings, 18, dat, 0, 20);
                txtPhoneNumber.Text = System.Text.Encoding.Default.GetString(dat);
                if (unitSettings.ClockType == CLOCK_TYPE_181 || unitSettings.ClockType == CLOCK_TYPE_181U) {
                    // The call hour is the low five bits of byte 39, and the minute is the low six
                    // bits of byte 38.
                    unitSettings.ModemCallTime[0] = (byte)(settings[39] & 31);
                    unitSettings.ModemCallTime[1] = (byte)(settings[38] & 63);
                    // As with the resync time, an hour past 23 or a minute past 59 reads as 0.
                    if (unitSettings.ModemCallTime[0] > 23) unitSettings.ModemCallTime[0] = 0;
                    if (unitSettings.ModemCallTime[1] > 59) unitSettings.ModemCallTime[1] = 0;
                    dtpModemCall.Value = new DateTime(2015, 1, 1, unitSettings.ModemCallTime[0], unitSettings.ModemCallTime[1], 0);
                    // The low three bits of byte 40 give 0–7, but the combo has five entries, so a
                    // value of 5 or more selects 0.
                    if ((settings[40] & 7) < cmbUpdatesPerDay.Items.Count) {
                        cmbUpdatesPerDay.SelectedIndex = settings[40] & 7;
                        unitSettings.ModemCallFrequency = (byte)(settings[40] & 7);
                    } else {
                        cmbUpdatesPerDay.SelectedIndex = 0;
                        unitSettings.ModemCallFrequency = 0;
                    }
                }
            }//end if clocktype=181 or 181u
            // Cleared last, so every control update above happened with the handlers muted.
            loading = false;
        }
        //-------------------------------------------------------------
        private void Show185Controls() {
            frameNudgeTime.Visible = false;
            pnlOffsets.Visible = true;
            frameInputPolarity.Visible = false;
            // Here the stored offset is used as the list index directly.
            cmbSecondOffset.SelectedIndex = unitSettings.SecondOffset;
        }
        //-------------------------------------------------------------
        private void Show188_181_Controls(int ClockType) {
            frameNudgeTime.Visible = false;
            pnlOffsets.Visible = true;
            frameInputPolarity.Visible = false;
            // For CLOCK_TYPE_188E, item i carries code i, so the index equals the code. For the
            // other types the code is looked up among the ItemData values, and with no match the
            // previous selection stays.
            if (ClockType == CLOCK_TYPE_188E) {
                cmbSecondOffset.SelectedIndex = unitSettings.SecondOffset;
            } else {
                for (int i = 0; i < cmbSecondOffset.Items.Count; i++) {
                    ESElistItem lItem = (ESElistItem)cmbSecondOffset.Items[i];
                    if ((byte)lItem.ItemData == unitSettings.SecondOffset) {
                        cmbSecondOffset.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        //-------------------------------------------------------------
       
        private void PopulateTimezoneCombo() {
            // Each entry pairs the shown UTC offset with the zone code sent to the clock. Whole
            // negative hours use the hour count (-5 → 5), and negative half hours add 32 (-5.5 →
            // 37). Positive whole hours add 16 (5 → 21), and positive half hours add 48 (5.5 →
            // 53). The 49 entries run from -12 to +12 in half-hour steps, and index 24 is "0", the
            // fallback used by ParseMasterClockSettings.
            cmbTimeZone.Items.Clear();
            ESElistItem lItem = new ESElistItem("-12", 12);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-11.5", 11 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-11", 11);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-10.5", 10 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-10", 10);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-9.5", 9 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-9", 9);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-8.5", 8 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-8", 8);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-7.5", 7 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-7", 7);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-6.5", 6 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-6", 6);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-5.5", 5 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-5", 5);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-4.5", 4 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-4", 4);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-3.5", 3+32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-3", 3);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-2.5", 2 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-2", 2);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-1.5", 1 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-1", 1);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("-.5", 0 + 32);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("0", 0);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem(".5", 0 + 48);       
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("1",  1+16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("1.5", 1 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("2", 2+16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("2.5", 2 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("3", 3 + 16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("3.5", 3 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("4", 4 + 16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("4.5", 4 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("5", 5 + 16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("5.5", 5 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("6", 6 + 16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("6.5", 6 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("7", 7 + 16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("7.5", 7 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("8", 8 + 16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("8.5", 8 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("9", 9 + 16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("9.5", 9 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("10", 10 + 16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("10.5", 10 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("11", 11 + 16);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("11.5", 11 + 48);
            cmbTimeZone.Items.Add(lItem);
            lItem = new ESElistItem("12", 12 + 16);
            cmbTimeZone.Items.Add(lItem);
        }
        //-------------------------------------------------
        private void PopulateSecondOffsetCombo(int ClockType) {
            // The list and its codes depend on the type. For 185E and 188E, -10 to 10 carry codes
            // equal to the index ("-10" → 0, "0" → 10). For 185 the codes come from a fixed table.
            // For 188, -15 to 15 are listed, and for 181 and 181U the code is the value plus 10
            // (-10 → 0, 10 → 20). For 160 types or an unknown type the list stays empty.
            cmbSecondOffset.Items.Clear();
            switch (ClockType) {
                case CLOCK_TYPE_185E:
                case CLOCK_TYPE_188E:
                    // Populate with -10 to 10
                    for (int i = 0; i < 21; i++) {
                        ESElistItem lItem = new ESElistItem((i - 10).ToString(), i);
                        cmbSecondOffset.Items.Add(lItem);
                    }
                    break;
                case CLOCK_TYPE_185:
                    // Populate with -10 to +10
                    ESElistItem lItem1 = new ESElistItem("-10", 8);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("-9", 16);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("-8", 24);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("-7", 32);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("-6", 40);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("-5", 48);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("-4", 56);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("-3", 64);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("-2", 5);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("-1", 1);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("0", 0);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("1", 2);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("2", 6);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("3", 72);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("4", 80);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("5", 88);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("6", 96);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("7", 104);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("8", 112);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("9", 120);
                    cmbSecondOffset.Items.Add(lItem1);
                    lItem1 = new ESElistItem("10", 128);
                    cmbSecondOffset.Items.Add(lItem1);
                    break;
                case CLOCK_TYPE_188:
                    // Populate with -15 to 15
                    for (int i = -15; i <= 15; i++) {
                        // Negative offsets are their magnitude plus 16, and others are as-is: -15
                        // → 31, -3 → 19, 15 → 15.
                        int offset = 0;
                        if (i < 0)
                            offset = (Math.Abs(i)+16);
                        else
                            offset = Math.Abs(i);
                        ESElistItem lItem = new ESElistItem(i.ToString(), offset);
                        cmbSecondOffset.Items.Add(lItem);
                    }
                    break;
                case CLOCK_TYPE_181:
                case CLOCK_TYPE_181U:
                    // Populate with -10 to 10
                    for (int i = -10; i <= 10; i++) {
                        int offset = i + 10;
                        ESElistItem lItem = new ESElistItem(i.ToString(), offset);
                        cmbSecondOffset.Items.Add(lItem);
                    }
                    break;
            }
        }
        //----------------------------------------
        private void tmrStart_Tick(object sender, EventArgs e) {
            // Disabling the timer first makes this a one-shot start-up step, 500 ms after the
            // constructor. It tries the saved port and type directly, with parsing on. Only if
            // that gets no reply does it search the same port and then reconnect with the found
            // type. With no saved port it does nothing, and the user picks one from the combo.
            tmrStart.Enabled = false;
            bool Status;
            string lastComPort = Properties.Settings.Default.LastComport;
            if (lastComPort != "Not Set") {
                SearchingforClocks = false;
                Status = ConnectToClock(serPort, Properties.Settings.Default.LastComport, Properties.Settings.Default.ClockType);
                // Connect to previous port/clock failed, search for clock
                if (!Status) {
                    SearchingforClocks = true;
                    Status = SearchForSerialClocks(serPort, Properties.Settings.Default.LastComport);
                    if (Status) {
                        SearchingforClocks = false;
                        Status = ConnectToClock(serPort, Properties.Settings.Default.LastComport, unitSettings.ClockType);
                    }
                }
            }
        }

        /// <summary>
        /// Minimizing raises frmMasterControlPanel_Resize, which swaps the taskbar button for the
        /// tray icon.
        /// </summary>
        private void hideToolStripMenuItem_Click(object sender, EventArgs e) {
            this.WindowState = FormWindowState.Minimized;
        }

        private void notifyIconGALNENIX_Click(object sender, EventArgs e) {
            // Restoring the window raises Resize again, which brings back the taskbar button and
            // hides the tray icon.
            this.WindowState = FormWindowState.Normal;
        }

        private void frmMasterControlPanel_Resize(object sender, EventArgs e) {
            // The tray icon starts visible from InitializeComponent; each resize sets it to match
            // the window state.
            if (this.WindowState == FormWindowState.Minimized) {
                this.ShowInTaskbar = false;
                notifyIconGALNENIX.Visible = true;
            } else {
                this.ShowInTaskbar = true;
                notifyIconGALNENIX.Visible = false;
            }
        }
        //-------------------------------------------------------------
        private void DisplayComputerClockTime() {
            // Shows PC local time as MM-DD-YYYY, two spaces, then HH:MM:SS. It runs on every 50 ms
            // tick of tmrClockTime.
            DateTime now = DateTime.Now;
            lblComputerTime.Text = now.Month.ToString("D2");
            lblComputerTime.Text += @"-";
            lblComputerTime.Text += now.Day.ToString("D2");
            lblComputerTime.Text += @"-";
            lblComputerTime.Text += now.Year.ToString("D4");
            lblComputerTime.Text += @"  ";
            lblComputerTime.Text += now.Hour.ToString("D2");
            lblComputerTime.Text += @":";
            lblComputerTime.Text += now.Minute.ToString("D2");
            lblComputerTime.Text += @":";
            lblComputerTime.Text += now.Second.ToString("D2");
        }
        //-------------------------------------------------
        private void DisplaySerialClockTime(SystemTime sysTime) {
            // Same layout as DisplayComputerClockTime, built from the time last accepted by
            // ParseTime.
            string output = sysTime.Time.Month.ToString("D2");
            output += "-";
            output += sysTime.Time.Day.ToString("D2");
            output += "-";
            output += sysTime.Time.Year.ToString("D4");
            output += "  ";
            output += sysTime.Time.Hour.ToString("D2");
            output += ":";
            output += sysTime.Time.Minute.ToString("D2");
            output += ":";
            output += sysTime.Time.Second.ToString("D2");
            this.lblIncomingTime.Text = output;
        }
        //-------------------------------------------------------------
        private bool ParseTime(byte[] data, ref SystemTime sysTime)
        {
            // Reads the 12-byte time frame at fixed offsets: second at 5, day at 6, month at 7,
            // year as an offset from 2000 at 8, hour at 9 and minute at 10. Every field is
            // range-checked before any is stored, so a frame that fails leaves sysTime untouched
            // and returns false. A year byte above 99 gives a year past 2099 and rejects the
            // frame.
            short Hour = data[9];
            short Minute = data[10];
            short Second = data[5];
            short Day = data[6];
            short Month = data[7];
            short Year = (short)(2000 + data[8]);
            if ((Hour >= 0 & Hour <= 23) &
            (Minute >= 0 & Minute <= 59) &
            (Second >= 0 & Second <= 59) &
            (Month >= 1 & Month <= 12) &
            (Day >= 1 & Day <= 31) &
            (Year >= 2000 & Year <= 2099))
                {
                sysTime.Time.Month = Month;
                sysTime.Time.Day = Day;
                sysTime.Time.Year = Year;
                sysTime.Time.Hour = Hour;
                sysTime.Time.Minute = Minute;
                sysTime.Time.Second = Second;
                DisplaySerialClockTime(sysTime);
                return true;
            } else
                return false;
        }

        /// <summary>
        /// Saves the choice at once so it lasts across restarts; skipped during the constructor's
        /// restore.
        /// </summary>
        private void chkUpdatePC_CheckedChanged(object sender, EventArgs e) {
            if (!loading) {
                Properties.Settings.Default.UpdateClock = chkUpdatePC.Checked;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// tmrClockTime is enabled from the start, so the PC time shows before any clock connects.
        /// </summary>
        private void tmrClockTime_Tick(object sender, EventArgs e) {
            DisplayComputerClockTime();
        }

        private void SaveClockSettings() {
            // The button stays disabled while the frames go out. If a write throws, the caller's
            // catch enables it again.
            cmdSend.Enabled = false;
            // Sends each setting as its own frame in a fixed order; single-byte settings reuse one
            // data array. For offset-capable types the offsets and polarity go out inside the type
            // check below, while 160 types send polarity later. The closing config query makes the
            // clock send its dump back, and the 0xfc handler then reloads the form from what the
            // clock holds.
            byte command = SET_TIMEZONE;
            byte[] data = new byte[1];
            data[0] = unitSettings.Timezone;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            command = SET_AUTO_DST;
            data = new byte[1];
            data[0] = unitSettings.AutoDST;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            command = SET_DST_SYSTEM;
            data[0] = unitSettings.DSTmode;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            command = SET_SMPTE_MODE;
            data[0] = unitSettings.SMPTEmode;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            command = SET_SMPTE_WINDOW;
            data[0] = unitSettings.SMPTEwindowIndex;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            command = SET_SMPTE_DATE_FORMAT;
            data[0] = unitSettings.SMPTEdateFormat;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
            //Seconds offset and subsecond offset not applicable to 160/160E
            if ((unitSettings.ClockType == CLOCK_TYPE_185) || (unitSettings.ClockType == CLOCK_TYPE_188) || (unitSettings.ClockType == CLOCK_TYPE_181) || (unitSettings.ClockType == CLOCK_TYPE_181U) || (unitSettings.ClockType == CLOCK_TYPE_188E) || (unitSettings.ClockType == CLOCK_TYPE_185E)) {
                //Send seconds offset
                command = SET_SECOND_OFFSET;
                data[0] = unitSettings.SecondOffset;
                SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
                //Send subseconds offset
                command = SET_SUBSECOND_OFFSET;
                // Adds back the 1 that ParseMasterClockSettings subtracted, so combo index 49
                // ("0") goes out as 50.
                data[0] = (byte)(unitSettings.SubSecondOffset + 1);
                SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
                //Send sync input polarity
                command = SET_SYNC_INPUT_POLARITY;
                data[0] = unitSettings.SyncInputPolarity;
                SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
            }

            // Send TC89 format
            command = SET_TC89_FORMAT;
            data[0] = unitSettings.TC89format;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            // Send Display format
            command = SET_DISPLAY_FORMAT;
            data[0] = unitSettings.DisplayFormat;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            // Send SMPTE sync time
            command = SET_SMPTE_RESYNC_TIME;
            data = new byte[3];
            // The resync time goes out as hour, minute, second, the reverse of the byte order in
            // the dump.
            data[0] = unitSettings.SMPTEsyncTime[0];
            data[1] = unitSettings.SMPTEsyncTime[1];
            data[2] = unitSettings.SMPTEsyncTime[2];
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            // Send SMPTE sync enable flag
            data = new byte[1];
            command = SET_SMPTE_RESYNC_ENABLE;
            data[0] = unitSettings.SMPTEsyncEnable;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            // Send Relay 1 setting
            data = new byte[2];
            command = SET_RELAY1;
            // A disabled relay sends RELAY_DISABLED for both bytes, so the clock stores an
            // out-of-range time that reads back as disabled.
            if (unitSettings.RelayData[0, ENABLED_BYTE] == 0) {
                data[0] = RELAY_DISABLED;
                data[1] = RELAY_DISABLED;
            } else {
                // MINUTES_BYTE goes first, then SECONDS_BYTE. This is the reverse of the byte order
                // read from the dump, where the odd byte filled SECONDS_BYTE.
                data[0] = unitSettings.RelayData[0, MINUTES_BYTE];
                data[1] = unitSettings.RelayData[0, SECONDS_BYTE];
            }
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            // Send Relay 2 setting
            command = SET_RELAY2;
            if (unitSettings.RelayData[1, ENABLED_BYTE] == 0) {
                data[0] = RELAY_DISABLED;
                data[1] = RELAY_DISABLED;
            } else {
                data[0] = unitSettings.RelayData[1, MINUTES_BYTE];
                data[1] = unitSettings.RelayData[1, SECONDS_BYTE];
            }
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            // Send Relay 3 setting
            command = SET_RELAY3;
            if (unitSettings.RelayData[2, ENABLED_BYTE] == 0) {
                data[0] = RELAY_DISABLED;
                data[1] = RELAY_DISABLED;
            } else {
                data[0] = unitSettings.RelayData[2, MINUTES_BYTE];
                data[1] = unitSettings.RelayData[2, SECONDS_BYTE];
            }
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            // Send Relay 4 setting
            command = SET_RELAY4;
            if (unitSettings.RelayData[3, ENABLED_BYTE] == 0) {
                data[0] = RELAY_DISABLED;
                data[1] = RELAY_DISABLED;
            } else {
                data[0] = unitSettings.RelayData[3, MINUTES_BYTE];
                data[1] = unitSettings.RelayData[3, SECONDS_BYTE];
            }
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

            //Custom DST dates
            SendDSTsetting();

            //160 and 160e specific setting
            if ((unitSettings.ClockType == CLOCK_TYPE_160) || (unitSettings.ClockType == CLOCK_TYPE_160E)) {
                command = SET_SYNC_INPUT_POLARITY;
                data = new byte[1];
                data[0] = unitSettings.SyncInputPolarity;
                SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
            }
            //181 and 181u specific settings
            if ((unitSettings.ClockType == CLOCK_TYPE_181) || (unitSettings.ClockType == CLOCK_TYPE_181U)) {
                // Keeps only the digits, then pads with spaces (0x20) to 20 bytes, so "12-34"
                // becomes "1234" plus 16 spaces. txtPhoneNumber's MaxLength of 20 keeps the digit
                // count within the buffer.
                string temp = GetDigits(txtPhoneNumber.Text);
                byte[] SendBytes = new byte[20];
                for (int i = 0; i < SendBytes.Length; i++)
                    SendBytes[i] = 0x20;
                byte[] encodedBytes = Encoding.ASCII.GetBytes(temp);
                Array.Copy(encodedBytes, 0, SendBytes, 0, encodedBytes.Length);
                command = SET_PHONE_NUMBER;
                SendSettingViaSerial(serPort, command, SendBytes, true, unitSettings.ClockType);

                //Send modem call time
                data = new byte[2];
                command = SET_CALL_TIME;
                data[0] = unitSettings.ModemCallTime[0];
                data[1] = unitSettings.ModemCallTime[1];
                SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);

                //Send modem call frequency
                data = new byte[1];
                command = SET_CALL_FREQUENCY;
                data[0] = unitSettings.ModemCallFrequency;
                SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
            }
            //if MC already powered up read back dump to populate all units
            SendSettingViaSerial(serPort, QRY_CONFIG_DUMP, data, false, unitSettings.ClockType);
            // Re-enabled here only after every frame was written; on an exception, cmdSend_Click's
            // catch enables it.
            cmdSend.Enabled = true;
        }
        //------------------------------------------------------------
        private string GetDigits(string input) {
            // Keeps, in order, the characters for which char.IsDigit is true. That includes
            // non-ASCII digits, which Encoding.ASCII later turns into '?'.
            return new string(input.Where(char.IsDigit).ToArray());
        }
        //-----------------------------------------------------
        private void QueryTime() {
            // Only types 5–8 are asked for the time, with a one-byte payload of 0x01. For types
            // 1–4 nothing is sent here.
            if ((unitSettings.ClockType == CLOCK_TYPE_160E) || (unitSettings.ClockType == CLOCK_TYPE_181U) || (unitSettings.ClockType == CLOCK_TYPE_185E) || (unitSettings.ClockType == CLOCK_TYPE_188E)) {
                byte[] data = new byte[1];
                byte command = QRY_TIME;
                data[0] = 0x01;
                SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
            }
        }
        //-------------------------------------------------------------
        private void Sync181Now() {
            // Uses the frame format of the current type. The Call Now button that calls this sits
            // on tabModem, which is present only for 181 and 181U.
            byte[] data = new byte[1];
            byte command = SET_MODEM_SYNC_NOW;
            data[0] = 0x01;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
        }
        //-------------------------------------------------
        private void cmbTimeZone_SelectedIndexChanged(object sender, EventArgs e) {
            // Stores the selected entry's zone code, not its index.
            if (loading) return;
            ESElistItem lItem = (ESElistItem)cmbTimeZone.SelectedItem;
            unitSettings.Timezone = (byte)lItem.ItemData;
        }
        //----------------------------------------------
        private void chkAutoDST_CheckStateChanged(object sender, EventArgs e) {
            if (loading) return;
            if (chkAutoDST.Checked) unitSettings.AutoDST = 1;
            else unitSettings.AutoDST = 0;
        }

        /// <summary>
        /// When the selection moves, the handlers of both DST radio buttons fire. Each sets the
        /// same DSTmode for the new state, so the result does not depend on which fires first.
        /// </summary>
        private void optDSTdefault_CheckedChanged(object sender, EventArgs e) {
            if (loading) return;
            if (optDSTdefault.Checked) unitSettings.DSTmode = 0;
            else unitSettings.DSTmode = 1;
        }

        private void optDSTcustom_CheckedChanged(object sender, EventArgs e) {
            if (loading) return;
            if (optDSTcustom.Checked) unitSettings.DSTmode = 1;
            else unitSettings.DSTmode = 0;
        }

        private void cmbSMPTEmode_SelectedIndexChanged(object sender, EventArgs e) {
            if (loading) return;
            // The combo index is the mode code, sent as is.
            unitSettings.SMPTEmode = (byte)cmbSMPTEmode.SelectedIndex;
        }

        private void cmbDriftWindow_SelectedIndexChanged(object sender, EventArgs e) {
            if (loading) return;
            // The index, 0–7, is sent as the drift-window code.
            unitSettings.SMPTEwindowIndex = (byte)cmbDriftWindow.SelectedIndex;
        }

        private void cmbDateFormat_SelectedIndexChanged(object sender, EventArgs e) {
            if (loading) return;
            // The index, 0–3, is sent as the date-format code.
            unitSettings.SMPTEdateFormat = (byte)cmbDateFormat.SelectedIndex;
        }

        private void cmbSecondOffset_SelectedIndexChanged(object sender, EventArgs e) {
            if (loading) return;
            ESElistItem lItem = (ESElistItem)cmbSecondOffset.SelectedItem;
            unitSettings.SecondOffset = (byte)lItem.ItemData;
        }

        private void cmbSubSecondOffset_SelectedIndexChanged(object sender, EventArgs e) {
            if (loading) return;
            unitSettings.SubSecondOffset = (byte)cmbSubSecondOffset.SelectedIndex;
        }

        private void optFallingEdge_CheckedChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Polarity is taken from Click rather than CheckedChanged. Click fires for user clicks, so
        /// the checks made in ParseMasterClockSettings never reach here.
        /// </summary>
        private void optFallingEdge_Click(object sender, EventArgs e) {
            if (!loading) {
                if (optFallingEdge.Checked)
                    unitSettings.SyncInputPolarity = 1;
                else
                    unitSettings.SyncInputPolarity = 0;
            }
        }

        private void optRisingEdge_CheckedChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Mirror of optFallingEdge_Click: rising edge stores 0 and falling edge stores 1, matching
        /// bit 2 of dump byte 15.
        /// </summary>
        private void optRisingEdge_Click(object sender, EventArgs e) {
            if (!loading) {
                if (optRisingEdge.Checked)
                    unitSettings.SyncInputPolarity = 0;
                else
                    unitSettings.SyncInputPolarity = 1;
            }
        }

        /// <summary>
        /// As with the DST pair, both TC 89 handlers fire on a switch and agree on the value: 0 for
        /// 12-hour, 1 for 24-hour.
        /// </summary>
        private void opt12HourMode_CheckedChanged(object sender, EventArgs e) {
            if (!loading) {
                if (opt12HourMode.Checked)
                    unitSettings.TC89format = 0;
                else
                    unitSettings.TC89format = 1;
            }
        }

        private void opt24HourMode_CheckedChanged(object sender, EventArgs e) {
            if (!loading) {
                if (opt24HourMode.Checked)
                    unitSettings.TC89format = 1;
                else
                    unitSettings.TC89format = 0;
            }
        }

        /// <summary>
        /// Display format uses the same pairing: 0 for 12-hour and 1 for 24-hour.
        /// </summary>
        private void optDisplay12Hour_CheckedChanged(object sender, EventArgs e) {
            if (!loading) {
                if (optDisplay12Hour.Checked)
                    unitSettings.DisplayFormat = 0;
                else
                    unitSettings.DisplayFormat = 1;
            }
        }

        private void optDisplay24Hour_CheckedChanged(object sender, EventArgs e) {
            if (!loading) {
                if (optDisplay24Hour.Checked)
                    unitSettings.DisplayFormat = 1;
                else
                    unitSettings.DisplayFormat = 0;
            }
        }

        /// <summary>
        /// The picker's time is copied as hour, minute, second; its date part is ignored.
        /// </summary>
        private void dtpResyncTime_ValueChanged(object sender, EventArgs e) {
            if (!loading) {
                unitSettings.SMPTEsyncTime[0] = (byte)dtpResyncTime.Value.Hour;
                unitSettings.SMPTEsyncTime[1] = (byte)dtpResyncTime.Value.Minute;
                unitSettings.SMPTEsyncTime[2] = (byte)dtpResyncTime.Value.Second;
            }
        }

        private void chkResyncEnable_CheckStateChanged(object sender, EventArgs e) {
            if (loading) return;
            if (chkResyncEnable.Checked)
                unitSettings.SMPTEsyncEnable = 1;
            else
                unitSettings.SMPTEsyncEnable = 0;
        }

        /// <summary>
        /// The enable box changes only the flag. The minute and second in the picker are kept and
        /// are sent again once the relay is re-enabled.
        /// </summary>
        private void chkRelayEnable1_CheckStateChanged(object sender, EventArgs e) {
            if (loading) return;
            if (chkRelayEnable1.Checked)
                unitSettings.RelayData[0, ENABLED_BYTE] = 1;
            else
                unitSettings.RelayData[0, ENABLED_BYTE] = 0;
        }

        private void chkRelayEnable2_CheckStateChanged(object sender, EventArgs e) {
            if (loading) return;
            if (chkRelayEnable2.Checked)
                unitSettings.RelayData[1, ENABLED_BYTE] = 1;
            else
                unitSettings.RelayData[1, ENABLED_BYTE] = 0;
        }

        private void chkRelayEnable3_CheckStateChanged(object sender, EventArgs e) {
            if (loading) return;
            if (chkRelayEnable3.Checked)
                unitSettings.RelayData[2, ENABLED_BYTE] = 1;
            else
                unitSettings.RelayData[2, ENABLED_BYTE] = 0;
        }

        private void chkRelayEnable4_CheckStateChanged(object sender, EventArgs e) {
            if (loading) return;
            if (chkRelayEnable4.Checked)
                unitSettings.RelayData[3, ENABLED_BYTE] = 1;
            else
                unitSettings.RelayData[3, ENABLED_BYTE] = 0;
        }

        /// <summary>
        /// Only minute and second are copied. The picker's mm:ss format hides the hour, and the
        /// hour is ignored.
        /// </summary>
        private void dtpRelay1_ValueChanged(object sender, EventArgs e) {
            if (!loading) {
                unitSettings.RelayData[0, MINUTES_BYTE] = (byte)dtpRelay1.Value.Minute;
                unitSettings.RelayData[0, SECONDS_BYTE] = (byte)dtpRelay1.Value.Second;
            }
        }
        private void dtpRelay2_ValueChanged(object sender, EventArgs e) {
            if (!loading) {
                unitSettings.RelayData[1, MINUTES_BYTE] = (byte)dtpRelay2.Value.Minute;
                unitSettings.RelayData[1, SECONDS_BYTE] = (byte)dtpRelay2.Value.Second;
            }
        }
        private void dtpRelay3_ValueChanged(object sender, EventArgs e) {
            if (!loading) {
                unitSettings.RelayData[2, MINUTES_BYTE] = (byte)dtpRelay3.Value.Minute;
                unitSettings.RelayData[2, SECONDS_BYTE] = (byte)dtpRelay3.Value.Second;
            }
        }

        private void dtpRelay4_ValueChanged(object sender, EventArgs e) {
            if (!loading) {
                unitSettings.RelayData[3, MINUTES_BYTE] = (byte)dtpRelay4.Value.Minute;
                unitSettings.RelayData[3, SECONDS_BYTE] = (byte)dtpRelay4.Value.Second;
            }
        }

        /// <summary>
        /// The index, 0–4, is sent as the number of calls per day.
        /// </summary>
        private void cmbUpdatesPerDay_SelectedIndexChanged(object sender, EventArgs e) {
            if (!loading) {
                unitSettings.ModemCallFrequency = (byte)cmbUpdatesPerDay.SelectedIndex;
            }
        }
        //-----------------------------------------------------
        private void cmdSend_Click(object sender, EventArgs e) {
            // Any exception from a write restores the button and reports in the status line.
            // Frames already written before the failure stay sent.
            try {
                SaveClockSettings();
            } catch (System.Exception) {
                cmdSend.Enabled = true;
                UpdateStatus("Error sending settings on Comport " + serPort.PortName);
            }
        }

        /// <summary>
        /// Sends SET_DEFAULTS with no payload, waits, then asks for the dump, so the form shows the
        /// clock's new values through the 0xfc handler.
        /// </summary>
        private void cmdSetDefaults_Click(object sender, EventArgs e) {
            byte[] data = new byte[1];
            byte command = SET_DEFAULTS;
            data[0] = 0x00;
            SendSettingViaSerial(serPort, command, data, false, unitSettings.ClockType);
            Wait(1000);
            SendSettingViaSerial(serPort, QRY_CONFIG_DUMP, data, false, unitSettings.ClockType);
        }
        //-----------------------------------------------------
        private void cmdSyncNow_Click(object sender, EventArgs e) {
            // Sync Now carries no payload; the data array is never sent.
            byte[] data = new byte[1];
            byte command = SET_SYNC_NOW;
            data[0] = 0x00;
            SendSettingViaSerial(serPort, command, data, false, unitSettings.ClockType);
        }

        /// <summary>
        /// Sends two frames: the time as hour, minute, second from dtpTime, then the date as day,
        /// month and year minus 2000 from dtpDate. ParseMasterClockSettings preset both pickers to
        /// UTC; no time-zone conversion happens here.
        /// </summary>
        private void cmdSendTime_Click(object sender, EventArgs e) {
            byte[] data;
            byte command = SET_TIME;
            data = new byte[3];
            data[0] = (byte)dtpTime.Value.Hour;
            data[1] = (byte)dtpTime.Value.Minute;
            data[2] = (byte)dtpTime.Value.Second;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
            command = SET_DATE;
            data[0] = (byte)dtpDate.Value.Day;
            data[1] = (byte)dtpDate.Value.Month;
            // A year of 2000 + n goes out as n; the byte cast wraps for years outside 2000–2255.
            data[2] = (byte)(dtpDate.Value.Year - 2000);
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
        }

        /// <summary>
        /// The hour and sub-second buttons each send one ADJUST_RETARD or ADJUST_ADVANCE byte, and
        /// the command selects which unit moves. They sit in frameNudgeTime, which
        /// ParseMasterClockSettings shows only for 160 and 160E.
        /// </summary>
        private void btnRetardHour_Click(object sender, EventArgs e) {
            byte command = SET_ADJUST_HOUR;
            byte[] data = new byte[1];
            data[0] = ADJUST_RETARD;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
        }

        private void btnAdvanceHour_Click(object sender, EventArgs e) {
            byte command = SET_ADJUST_HOUR;
            byte[] data = new byte[1];
            data[0] = ADJUST_ADVANCE;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
        }

        private void btnRetardSubSecond_Click(object sender, EventArgs e) {
            byte command = SET_ADJUST_SUBSECOND;
            byte[] data = new byte[1];
            data[0] = ADJUST_RETARD;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
        }

        private void btnAdvanceSubSecond_Click(object sender, EventArgs e) {
            byte command = SET_ADJUST_SUBSECOND;
            byte[] data = new byte[1];
            data[0] = ADJUST_ADVANCE;
            SendSettingViaSerial(serPort, command, data, true, unitSettings.ClockType);
        }
        //-----------------------------------------------------
        private void cmdDST_Click(object sender, EventArgs e) {
            // Hands the current DST table to the dialog. Only if it reports updateDST are the
            // months, hours, base year and all 48 date pairs copied back. Nothing is sent here;
            // the table goes to the clock with the next Set Settings.
            frmDST dstForm = new frmDST();
            dstForm.LoadDSTDates(dstSpringDates,dstFallDates,dstSpringHour,dstFallHour);
            dstForm.ShowDialog();
            if (dstForm.updateDST) {
                dstFallMonth = (byte)dstForm.fallMonth;
                dstSpringMonth = (byte)dstForm.springMonth;
                dstFallHour = (byte)dstForm.fallTime;
                dstSpringHour = (byte)dstForm.springTime;
                dstBaseYear = (byte)dstForm.startYear;
                for (int i = 0; i < 48; i++) { 
                    dstSpringDates[i] = dstForm.springDatesToLoad[i];
                    dstFallDates[i] = dstForm.fallDatesToLoad[i];
                }
            }
            // Disposed explicitly because a form shown with ShowDialog is not disposed when it
            // closes.
            dstForm.Dispose();
        }
        /// <summary>
        /// Sends a control frame of fall month, spring month, fall hour, spring hour and base year.
        /// This order differs from the DST frame read by ParseDSTsettings. Then it sends three
        /// 32-byte frames of 16 spring/fall day pairs each, covering entries 0–15, 16–31 and 32–47.
        /// Only the Day of each date is sent; month, hour and year travel in the control frame.
        /// </summary>
        public void SendDSTsetting() {
            byte[] tempData = new byte[32];
            byte[] data = new byte[5];
            data[0] = dstFallMonth;
            data[1] = dstSpringMonth;
            data[2] = dstFallHour;
            data[3] = dstSpringHour;
            data[4] = dstBaseYear;
            SendSettingViaSerial(serPort, SET_DST_CONTROL_DATA, data, true, unitSettings.ClockType);
            // tempData is reused; each loop writes all 32 bytes, so nothing from the previous
            // frame carries over.
            int j = 0;
            for (int i = 0; i < 16; i++) {
                tempData[j++] = (byte)dstSpringDates[i].Day;
                tempData[j++] = (byte)dstFallDates[i].Day;
            }
            SendSettingViaSerial(serPort, SET_DST_DATES_1, tempData, true, unitSettings.ClockType);
            j = 0;
            for (int i = 16; i < 32; i++) {
                tempData[j++] = (byte)dstSpringDates[i].Day;
                tempData[j++] = (byte)dstFallDates[i].Day;
            }
            SendSettingViaSerial(serPort, SET_DST_DATES_2, tempData, true, unitSettings.ClockType);
            j = 0;
            for (int i = 32; i < 48; i++) {
                tempData[j++] = (byte)dstSpringDates[i].Day;
                tempData[j++] = (byte)dstFallDates[i].Day;
            }
            SendSettingViaSerial(serPort, SET_DST_DATES_3, tempData, true, unitSettings.ClockType);
        }
        //------------------------------------------------------
        private void cmbSecondOffset_SelectedIndexChanged_1(object sender, EventArgs e) {
            // Wired to cmbSecondOffset in InitializeComponent. It stores the item's ItemData code,
            // whose meaning depends on the type the combo was filled for.
            if (loading) return;
            ESElistItem lItem = (ESElistItem)cmbSecondOffset.SelectedItem;
            unitSettings.SecondOffset = (byte)lItem.ItemData;
        }
        private void cmbSubSecondOffset_SelectedIndexChanged_1(object sender, EventArgs e) {
            // Stores the raw index 0–98; SaveClockSettings adds 1 when sending.
            if (loading) return;
            unitSettings.SubSecondOffset = (byte)cmbSubSecondOffset.SelectedIndex;
        }

        private void btnCallNow_Click(object sender, EventArgs e) {
            // A write error becomes a status message instead of an unhandled exception.
            try {
                Sync181Now();
            } catch (System.Exception) {
                UpdateStatus("Error sending Call Now on Comport " + serPort.PortName);
            }
        }

        private void dtpModemCall_ValueChanged(object sender, EventArgs e)
        {
            // Only hour and minute are kept, matching the picker's HH:mm format.
            if (!loading)
            {
                unitSettings.ModemCallTime[0] = (byte)dtpModemCall.Value.Hour;
                unitSettings.ModemCallTime[1] = (byte)dtpModemCall.Value.Minute;
            }
        }
    }
}
