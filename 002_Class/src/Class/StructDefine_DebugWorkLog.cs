namespace SYNETIX
{
    public class DebugWorkLog
    {
        #region// ファイルフォーマット
        /// <summary>
        /// Byte offsets: a 2-byte count at 0, data from byte 2.
        /// </summary>
        public const int OFSET_Count = (0 * 2);
        public const int OFSET_Data = (1 * 2);
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DebugWorkLog()
        {


        }// public DebugWorkLog()

    }   // public class DebugWorkLog
}   // namespace SYNETIX
