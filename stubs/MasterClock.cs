// Stand-in for the master clock (a device) behind the stand-in SerialPort: COM1 to COM8 each have
// one, of the types 185, 188, 160, 181, 185E, 188E, 160E and 181U in that order. It takes the
// frames that the form writes, framed for its own type, keeps its settings for the life of the
// process, answers with the dump, DST and time frames that the form reads, and prints every frame
// that it takes on standard error.
using System.Collections.Generic;
using System.Threading;

namespace System.IO.Ports
{
    internal class MasterClock {
        const int TYPE_185 = 1;
        const int TYPE_160 = 3;
        const int TYPE_181 = 4;
        const int TYPE_185E = 5;
        const int TYPE_188E = 6;
        const int TYPE_160E = 7;
        const int TYPE_181U = 8;
        const byte START = 0xff;

        private static Dictionary<string, MasterClock> clocks = new Dictionary<string, MasterClock>();
        // The last three bytes of a legacy trailer, for types 1 to 4.
        private static readonly byte[][] models = {
            new byte[] { 56, 53, 85 }, new byte[] { 56, 56, 88 }, new byte[] { 54, 48, 85 }, new byte[] { 56, 49, 85 }
        };
        // The 185's second-offset codes, in the order the form lists them; it keeps the position.
        private static readonly byte[] codes185 = { 8, 16, 24, 32, 40, 48, 56, 64, 5, 1, 0, 2, 6, 72, 80, 88, 96, 104, 112, 120, 128 };

        private int type;
        private byte[] dump = new byte[41];
        private byte[] dst = new byte[101];
        // The clock keeps UTC, as this far from the PC's.
        private TimeSpan drift = TimeSpan.Zero;
        private SerialPort port;
        private Timer timer;
        private bool sendingTime;

        /// <summary>
        /// Every frame taken, as its command followed by its payload.
        /// </summary>
        internal readonly List<byte[]> Taken = new List<byte[]>();

        private MasterClock(int type) {
            this.type = type;
            Defaults();
        }

        private bool Extended {
            get { return type > 4; }
        }

        internal static MasterClock On(string portName) {
            lock (clocks) {
                int number = int.Parse(portName.Substring(3));
                if (number > 8) return null;
                if (!clocks.ContainsKey(portName)) clocks[portName] = new MasterClock(number);
                return clocks[portName];
            }
        }

        internal void Attach(SerialPort port) {
            // A port is opened by one program at a time.
            if (this.port != null) throw new UnauthorizedAccessException("Access to the port '" + port.PortName + "' is denied.");
            this.port = port;
            // Legacy clocks send their time from the time the port opens, the others once asked.
            sendingTime = !Extended;
            timer = new Timer(delegate { SendTime(); }, null, 1000, 1000);
        }

        internal void Detach() {
            timer.Dispose();
            port = null;
            sendingTime = false;
        }

        internal void Take(byte[] frame) {
            int trailer = Extended ? 2 : 8;
            if (frame.Length <= trailer) return;
            if (Extended) {
                if (frame[frame.Length - 2] != 0xfa || frame[frame.Length - 1] != 0x85) return;
            } else {
                byte[] own = { 36, 69, 83, 45, 49, models[type - 1][0], models[type - 1][1], models[type - 1][2] };
                for (int i = 0; i < 8; i++) {
                    if (frame[frame.Length - 8 + i] != own[i]) return;
                }
            }
            byte command = frame[frame.Length - trailer - 1];
            byte[] taken = new byte[frame.Length - trailer];
            taken[0] = command;
            Array.Copy(frame, 0, taken, 1, taken.Length - 1);
            lock (Taken) Taken.Add(taken);
            Console.Error.WriteLine("Clock on " + port.PortName + " took command 0x" + command.ToString("X2") + ", payload [" + BitConverter.ToString(frame, 0, taken.Length - 1) + "]");
            Obey(command, taken);
        }

        // p[0] is the command, p[1] on the payload.
        private void Obey(byte command, byte[] p) {
            bool is160 = type == TYPE_160 || type == TYPE_160E;
            switch (command) {
                case 0x01:
                    port.Receive(Frame(dump, 0xfc));
                    port.Receive(Frame(dst, 0xf8));
                    break;
                case 0x03:
                    SetTime(Now().Date + new TimeSpan(p[1], p[2], p[3]));
                    break;
                case 0x04:
                    SetTime(new DateTime(2000 + p[3], p[2], p[1]) + Now().TimeOfDay);
                    break;
                case 0x05:
                    SetBits(0, 63, 0, p[1]);
                    break;
                case 0x06:
                    SetBits(0, 64, 6, p[1]);
                    break;
                case 0x07:
                    SetBits(2, 7, 0, p[1]);
                    break;
                case 0x08:
                    SetBits(2, 112, 4, p[1]);
                    break;
                case 0x09:
                    SetBits(1, 24, 3, p[1]);
                    break;
                case 0x0A:
                    // The sub-second nudge on the 160 types changes nothing in the dump.
                    if (type == TYPE_185) SetBits(15, 124, 2, (byte)Array.IndexOf(codes185, p[1]));
                    else if (!is160) SetBits(15, 124, 2, p[1]);
                    break;
                case 0x0B:
                    if (is160) SetTime(Now().AddHours(p[1] == 2 ? 1 : -1));
                    else dump[6] = (byte)(p[1] & 127);
                    break;
                case 0x0C:
                    SetBits(1, 32, 5, p[1]);
                    break;
                case 0x0D:
                    dump[5] = p[1];
                    dump[4] = p[2];
                    dump[3] = p[3];
                    break;
                case 0x0E:
                    SetBits(2, 8, 3, p[1]);
                    break;
                case 0x0F:
                case 0x10:
                case 0x11:
                case 0x12:
                    // Minutes then seconds; the dump holds seconds first.
                    dump[7 + 2 * (command - 0x0F)] = p[2];
                    dump[8 + 2 * (command - 0x0F)] = p[1];
                    break;
                case 0x13:
                    Defaults();
                    break;
                case 0x14:
                    SetBits(15, 1, 0, p[1]);
                    break;
                case 0x15:
                    // Fall month, spring month, fall hour, spring hour, base year.
                    for (int i = 0; i < 5; i++) dst[4 - i] = p[1 + i];
                    break;
                case 0x16:
                case 0x17:
                case 0x18:
                    Array.Copy(p, 1, dst, 5 + 32 * (command - 0x16), 32);
                    break;
                case 0x19:
                    SetBits(15, 2, 1, p[1]);
                    break;
                case 0x1B:
                    if (type == TYPE_181 || type == TYPE_181U) {
                        if (p.Length == 21) Array.Copy(p, 1, dump, 18, 20);
                    } else if (is160) {
                        SetBits(15, 4, 2, p[1]);
                    }
                    break;
                case 0x20:
                    if (Extended) sendingTime = true;
                    break;
                case 28:
                    dump[39] = p[1];
                    dump[38] = p[2];
                    break;
                case 29:
                    dump[40] = p[1];
                    break;
            }
        }

        private void Defaults() {
            // Zone 0, auto DST off, 12-hour formats, SMPTE mode 0, resync off at 00:00:00.
            Array.Clear(dump, 0, dump.Length);
            // The extended types tell their model in the low three bits of byte 1.
            int[] product = { 0, 3, 1, 2 };
            if (Extended) dump[1] = (byte)product[type - 5];
            // Sub-second offset 0 is the combo's 50th entry.
            dump[6] = 50;
            for (int i = 7; i <= 14; i++) dump[i] = 0x3f;
            // The second offset of 0: the combo index on 185, 185E, 188E, 181 and 181U.
            if (type == TYPE_185 || type == TYPE_181 || type == TYPE_181U || type == TYPE_185E || type == TYPE_188E) SetBits(15, 124, 2, 10);
            for (int i = 18; i < 38; i++) dump[i] = 0x20;
            // Second Sunday of March and first Sunday of November, at 2:00, from this year on.
            dst[0] = (byte)(DateTime.UtcNow.Year - 2000);
            dst[1] = 2;
            dst[2] = 2;
            dst[3] = 3;
            dst[4] = 11;
            for (int i = 0; i < 48; i++) {
                dst[5 + 2 * i] = Sunday(2000 + dst[0] + i, 3, 8);
                dst[6 + 2 * i] = Sunday(2000 + dst[0] + i, 11, 1);
            }
        }

        private static byte Sunday(int year, int month, int from) {
            DayOfWeek day = new DateTime(year, month, from).DayOfWeek;
            return (byte)(from + (7 - (int)day) % 7);
        }

        private void SetBits(int index, int mask, int shift, byte value) {
            dump[index] = (byte)((dump[index] & ~mask) | ((value << shift) & mask));
        }

        private DateTime Now() {
            return DateTime.UtcNow + drift;
        }

        private void SetTime(DateTime utc) {
            drift = utc - DateTime.UtcNow;
        }

        private void SendTime() {
            SerialPort to = port;
            if (to == null || !sendingTime) return;
            // The time goes out shifted by the zone code: hours in the low four bits, +32 a half
            // hour, +16 east of 0.
            int zone = dump[0] & 63;
            TimeSpan offset = TimeSpan.FromMinutes((zone & 15) * 60 + ((zone & 32) != 0 ? 30 : 0));
            DateTime t = Now() + ((zone & 16) != 0 ? offset : -offset);
            byte[] data = new byte[12];
            data[5] = (byte)t.Second;
            data[6] = (byte)t.Day;
            data[7] = (byte)t.Month;
            data[8] = (byte)(t.Year - 2000);
            data[9] = (byte)t.Hour;
            data[10] = (byte)t.Minute;
            to.Receive(Frame(data, 0xfe));
        }

        private static byte[] Frame(byte[] data, byte end) {
            byte[] frame = new byte[data.Length + 2];
            frame[0] = START;
            Array.Copy(data, 0, frame, 1, data.Length);
            frame[frame.Length - 1] = end;
            return frame;
        }
    }
}
