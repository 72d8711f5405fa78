// Stand-in for System.IO.Ports.SerialPort on builds that are not for Windows: Mono's SerialPort
// cannot carry this program, and these machines have no master clock. It lists COM1 to COM9;
// COM1 to COM8 each have one clock (MasterClock.cs), and COM9 has none. Only the members that
// the form calls are here; Parity, StopBits and the event types are System.dll's.
using System.Collections.Generic;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort {
        private Queue<byte> inBuffer = new Queue<byte>();
        private MasterClock clock;

        public string PortName { get; set; }
        public bool IsOpen { get; private set; }
        public int BaudRate { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public int ReceivedBytesThreshold { get; set; }
        public event SerialDataReceivedEventHandler DataReceived;

        public static string[] GetPortNames() {
            string[] names = new string[9];
            for (int i = 0; i < names.Length; i++) {
                names[i] = "COM" + (i + 1);
            }
            return names;
        }

        public void Open() {
            if (IsOpen) throw new InvalidOperationException("The port is already open.");
            if (Array.IndexOf(GetPortNames(), PortName) < 0) {
                throw new IOException("The port '" + PortName + "' does not exist.");
            }
            clock = MasterClock.On(PortName);
            if (clock != null) clock.Attach(this);
            IsOpen = true;
        }

        public void Close() {
            if (clock != null) clock.Detach();
            clock = null;
            IsOpen = false;
            DiscardInBuffer();
        }

        public void DiscardInBuffer() {
            lock (inBuffer) inBuffer.Clear();
        }

        public int BytesToRead {
            get { lock (inBuffer) return inBuffer.Count; }
        }

        public int ReadByte() {
            lock (inBuffer) return inBuffer.Dequeue();
        }

        public void Write(byte[] buffer, int offset, int count) {
            if (!IsOpen) throw new InvalidOperationException("The port is closed.");
            byte[] frame = new byte[count];
            Array.Copy(buffer, offset, frame, 0, count);
            if (clock != null) clock.Take(frame);
        }

        // The clock hands over the bytes it sends, from any thread. DataReceived is raised on a
        // pool thread, as a real port raises it on a thread of its own.
        internal void Receive(byte[] bytes) {
            lock (inBuffer) {
                foreach (byte b in bytes) inBuffer.Enqueue(b);
            }
            ThreadPool.QueueUserWorkItem(delegate { RaiseDataReceived(); });
        }

        private void RaiseDataReceived() {
            SerialDataReceivedEventHandler handler = DataReceived;
            if (IsOpen && handler != null) handler(this, null);
        }
    }
}
