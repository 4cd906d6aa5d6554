/*
 * Writes timestamped, comma-separated log lines to a UTF-8 file and, optionally, to the console.
 * Start opens the file and sets the console switch, Write formats and emits one line per call, and
 * Stop or Dispose releases the file. Write still reaches the console when Start failed, because it
 * checks the writer for null separately from the console switch.
 */
using System;
using System.Text;
using System.IO;

namespace SYNETIX
{
    class WriteLog : IDisposable
    {
        System.IO.StreamWriter writer = null;
        bool bConsole = false;

        /// <summary>
        /// ログ開始
        /// </summary>
        /// <param name="Fname">ログファイル名</param>
        /// <param name="bM">追加モード</param>
        /// <param name="bC">コンソールにも出力</param>
        /// <returns></returns>
        public bool Start(string Fname, bool bM, bool bC)
        {
            bConsole = bC;
            bool Ret = false;
            try
            {
                // UTF8Encoding(false) writes no byte-order mark; bM true appends to an existing
                // file, false overwrites it. Any exception here leaves Start returning false.
                writer = new System.IO.StreamWriter(Fname, bM, new System.Text.UTF8Encoding(false));
                Ret = true;
            }
            catch (Exception)
            {
                if (bConsole)
                {
                    Console.WriteLine("ログファイルをライトオープンできませんでした。");
                }
            }
            return Ret;
        }

        /// <summary>
        /// ログへ書き込み処理
        /// </summary>
        /// <param name="Flag">フラグ</param>
        /// <param name="iHRslt">HRESULT</param>
        /// <param name="Mesg">メッセージ</param>
        public void Write(string Flag, int iHRslt, string Mesg)
        {
            string str;
            string strNow = System.DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff");

            if (Flag == "ERR")
            {
                // Only the ERR flag adds the HRESULT, as eight lowercase hex digits: 5 becomes
                // 0x00000005 and -1 becomes 0xffffffff.
                str = string.Format("{0} ,{1}, 0x{2}, {3}", strNow, Flag, iHRslt.ToString("x8"), Mesg);
            }
            else
            {
                str = string.Format("{0} ,{1}, {2}", strNow, Flag, Mesg);
            }

            if (writer != null)
            {
                writer.WriteLine(str);
                // Flushing after each line puts it on disk at once, so a crash loses no entry
                // already written.
                writer.Flush();
            }
            if (bConsole)
            {
                Console.WriteLine(str);
            }
        }

        /// <summary>
        /// ログ終了
        /// </summary>
        public void Stop()
        {
            if (writer != null)
            {
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        public void Dispose()
        {
            if (writer != null)
            {
                try
                {
                    writer.Dispose();
                }
                catch { }
            }
        }
    }
}
