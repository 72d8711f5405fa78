using System;
namespace MasterControlPanel_v2._0
{
    /// <summary>
    /// The settings of the connected master clock, as read from its dump and edited on the tabs.
    /// </summary>
    class UnitSettings {
        public int ClockType;
        public byte Timezone;
        public byte AutoDST;
        public byte DSTmode;
        public byte SMPTEmode;
        public byte SMPTEwindowIndex;
        public byte SMPTEdateFormat;
        public byte SecondOffset;
        public byte SubSecondOffset;
        public byte SyncInputPolarity;
        public byte TC89format;
        public byte DisplayFormat;
        public byte SMPTEsyncEnable;
        public byte ModemCallFrequency;
        // Hour, minute, second.
        public byte[] SMPTEsyncTime = new byte[3];
        // Hour, minute.
        public byte[] ModemCallTime = new byte[2];
        // Four relays, each MINUTES_BYTE, SECONDS_BYTE, ENABLED_BYTE.
        public byte[,] RelayData = new byte[4, 3];
    }
}
