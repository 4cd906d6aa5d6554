using System;

namespace SYNETIX
{
    public class WorkWireless
    {
        #region// ファイルフォーマット
        /// <summary>
        /// Byte offsets: DateTime 0 (6 bytes), Channel 6 and RSSI 7 (1 each), Packet 8 (2),
        /// RoundTime 10, Rate 16.
        /// </summary>
        public const int OFSET_DateTime = (0 * 2);
        public const int OFSET_Channel = (3 * 2);
        public const int OFSET_RSSI = (3 * 2 + 1);
        public const int OFSET_Packet = (3 * 2 + 2);
        /// <summary>
        /// One offset covers bytes 10 to 15, the only room before OFSET_Rate for the Min, Max and
        /// Avg round times held in WorkWirelessInfo.
        /// </summary>
        public const int OFSET_RoundTime = (5 * 2);
        /// <summary>
        /// A single starting offset serves all 21 Rate fields; no per-rate offset is defined.
        /// </summary>
        public const int OFSET_Rate = (5 * 2 + 6);
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkWireless()
        {

        }// public WorkWireless()

        #region// 無線評価情報
        /// <summary>
        /// All values except DateTime are held as strings.
        /// </summary>
        public struct WorkWirelessInfo
        {
            public DateTime DateTime;       // 日付時刻
            public string Channel;          // 無線チャンネル
            public string RSSI;             // 受信強度
            public string Packet;           // 通信間隔
            public string MinRoundTime;     // 最小ラウンドタイム
            public string MaxRoundTime;     // 最大ラウンドタイム
            public string AvgRoundTime;     // 平均ラウンドタイム
            public string Rate01;           // 通信品位
            public string Rate02;           // 通信品位
            public string Rate03;           // 通信品位
            public string Rate04;           // 通信品位
            public string Rate05;           // 通信品位
            public string Rate06;           // 通信品位
            public string Rate07;           // 通信品位
            public string Rate08;           // 通信品位
            public string Rate09;           // 通信品位
            public string Rate10;           // 通信品位
            public string Rate11;           // 通信品位
            public string Rate12;           // 通信品位
            public string Rate13;           // 通信品位
            public string Rate14;           // 通信品位
            public string Rate15;           // 通信品位
            public string Rate16;           // 通信品位
            public string Rate17;           // 通信品位
            public string Rate18;           // 通信品位
            public string Rate19;           // 通信品位
            public string Rate20;           // 通信品位
            public string Rate21;           // 通信品位
        }// public struct WorkWirelessInfo
        #endregion
    
    }   // public class WorkWireless
}   // namespace SYNETIX
