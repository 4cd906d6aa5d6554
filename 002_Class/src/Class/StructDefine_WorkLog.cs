/*
 * Gives byte offsets for a fixed-size work-log record and a struct that holds one decoded record.
 */
using System;

namespace SYNETIX
{
    public class WorkLog
    {
        #region// ファイルフォーマット
        public const int OFSET_Count = (0 * 2);
        public const int OFSET_SeqNum = (1 * 2);
        /// <summary>
        /// Offsets come to 0, 2, 6, 9, 12, 14 and 16, leaving 2 bytes for the count, 4 for the
        /// sequence number, 3 each for date and time, and 2 each for the event code and reserve.
        /// </summary>
        public const int OFSET_Date = (3 * 2);
        public const int OFSET_Time = (1 * 3 + 3 * 2);
        public const int OFSET_EvtCode = (2 * 3 + 3 * 2);
        public const int OFSET_Reserve = (7 * 2);
        public const int OFSET_CRCCCITT = (8 * 2);

        public const int LOG_SIZE = (8 * 2);
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkLog()
        {


        }// public WorkLog()

        #region// 振動診断工具作業ログ情報
        public struct WorkLogInfo
        {
            public string SeqNum;                               // シーケンス番号
            public DateTime DateTime;                           // 日付時刻
            public string EvtCode;                              // イベントコード
            public string Reserve;                              // 予約
            public string CRCCCITT;                             // CRCCCITT
        }
        #endregion

    }   // public class WorkLog
}   // namespace SYNETIX
