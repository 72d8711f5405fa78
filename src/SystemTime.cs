using System;
using System.Runtime.InteropServices;
namespace MasterControlPanel_v2._0
{
    /// <summary>
    /// A time read from the master clock, which can be set as the PC's local time.
    /// </summary>
    class SystemTime {
        /// <summary>
        /// Laid out like the Win32 SYSTEMTIME.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEMTIME {
            public short Year;
            public short Month;
            public short DayOfWeek;
            public short Day;
            public short Hour;
            public short Minute;
            public short Second;
            public short Milliseconds;
        }

        public SYSTEMTIME Time;

        // No ".dll": Windows finds kernel32.dll, and Mono loads libkernel32.so from the program's
        // folder.
        [DllImport("kernel32")]
        private static extern bool SetLocalTime(ref SYSTEMTIME time);

        public bool SetLocalTime() {
            return SetLocalTime(ref Time);
        }
    }
}
