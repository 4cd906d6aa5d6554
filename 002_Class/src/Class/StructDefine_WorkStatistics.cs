/*
 * Gives byte offsets for a fixed-size protocol-statistics record and a struct that holds one
 * decoded record as strings plus a DateTime.
 */
using System;

namespace SYNETIX
{
    public class WorkStatistics
    {
        #region// ファイルフォーマット
        /// <summary>
        /// Each offset is written as the previous offset plus a width: count 0, sequence number 2,
        /// date 6, time 9, MAC counters from 12 to 22 in 2-byte steps, TLS counters from 24 to 30,
        /// WIFI at 31 and CRC at 32.
        /// </summary>
        public const int OFSET_Count = 0;
        public const int OFSET_SeqNum = (0 + 2);
        public const int OFSET_Date = (2 + 4);
        public const int OFSET_Time = (6 + 3);
        public const int OFSET_MAC_01 = (9 + 3);
        public const int OFSET_MAC_02 = (12 + 2);
        public const int OFSET_MAC_03 = (14 + 2);
        public const int OFSET_MAC_04 = (16 + 2);
        public const int OFSET_MAC_05 = (18 + 2);
        public const int OFSET_MAC_06 = (20 + 2);
        public const int OFSET_TLS_01 = (22 + 2);
        public const int OFSET_TLS_02 = (24 + 2);
        public const int OFSET_TLS_03 = (26 + 2);
        public const int OFSET_TLS_04 = (28 + 2);
        public const int OFSET_WIFI = (30 + 1);
        public const int OFSET_CRCCCITT = (31 + 1);

        /// <summary>
        /// Evaluates to 30 + 2 = 32 bytes.
        /// </summary>
        public const int STATISTICS_SIZE = (30 + 2);
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkStatistics()
        {

        }// public WorkStatistics()

        #region// 振動診断工具プロトコル統計情報
        /// <summary>
        /// Being a struct, a default instance has every string null and DateTime set to
        /// DateTime.MinValue.
        /// </summary>
        public struct WorkStatisticsInfo
        {
            public string SeqNum;           // シーケンス番号
            public DateTime DateTime;       // 日付時刻
            public string MAC_01;           // MAC層受信統計情報(MIB100)
            public string MAC_02;           // MAC層受信統計情報(MIB101)
            public string MAC_03;           // MAC層受信統計情報(MIB105)
            public string MAC_04;           // MAC層受信統計情報(MIB106)
            public string MAC_05;           // MAC層受信統計情報(MIB107)
            public string MAC_06;           // MAC層受信統計情報(MIB108)
            public string TLS_01;           // TLS層受信統計情報(99)
            public string TLS_02;           // TLS層受信統計情報(97)
            public string TLS_03;           // TLS層受信統計情報(100)
            public string TLS_04;           // TLS層受信統計情報(101)
            public string WIFI;             // Wifi側 
            public string CRCCCITT;         // CRCCCITT
        }// public struct WorkStatisticsInfo
        #endregion//#region// 振動診断工具プロトコル統計情報

    }   // public class WorkStatistics
}   // namespace SYNETIX
