/*
 * Writes and reads delimited text one line at a time, and guesses a file's text encoding from its
 * bytes. An instance is fixed to one encoding and to a comma or semicolon delimiter. OpenFile
 * opens either a writer or a reader depending on the mode letter. After that, AddField appends
 * values to a line buffer and WriteLine writes that buffer out, or ReadLine splits the next line
 * into fields. CloseFile, EndOfStream and Dispose all branch on the mode stored by OpenFile, so
 * OpenFile must be called before them. GetCode is static and works from a file path alone.
 */
using System;
using System.IO;
using System.Text;

namespace SYNETIX
{
    class ReadWriteCsv : IDisposable
    {
        private static char _DEL_COMMA = ',';
        private static char _DEL_SEMICOLON = ';';
        private static string _DEP_PERIOD = ".";
        private static string _DEP_COMMA = ",";
        /// <summary>
        /// Index 0 is the comma and index 1 is the semicolon, which is the order the two-argument
        /// constructor indexes by.
        /// </summary>
        private static char[] _csvArray = new char[] { _DEL_COMMA, _DEL_SEMICOLON };
        private string mode;                 //ファイルの読み書きモード
        private Encoding enc;                //文字コード
        private StringBuilder sb;            //文字列操作クラス
        private StreamWriter sw;             // 書き込み用
        private StreamReader sr;             // 読み込み用
        private char _csv;                   // 区切り文字

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ec">文字コード</param>
        public ReadWriteCsv(Encoding ec)
        {
            this.enc = ec;
            _csv = _DEL_COMMA;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ec">文字コード</param>
        /// <param name="csv">区切り文字（0:カンマ / 1:セミコロン）</param>
        public ReadWriteCsv(Encoding ec, int csv)
        {
            this.enc = ec;
            // Any csv value other than 0 or 1 throws IndexOutOfRangeException here.
            _csv = _csvArray[csv];
        }

        /// <summary>
        /// ファイルを開く
        /// </summary>
        /// <param name="csvFile">CSV ファイルへのパス</param>
        /// <param name="RWmode">ファイルの読み書きモード（rw）</param>
        /// <param name="strErrMsg">エラーメッセージ</param>
        /// <returns>true:正常:/ false:異常</returns>
        public bool OpenFile(string csvFile, String RWmode, ref String strErrMsg)
        {
            bool iRet = true;
            mode = RWmode;
            try
            {
                sb = new StringBuilder();

                // The mode must be exactly one letter. Any other string opens no stream yet still
                // returns true, and later writes and reads then do nothing.
                if (RWmode.Equals("W") || RWmode.Equals("w"))
                {
                    // With append set to false, an existing file is overwritten from the start.
                    sw = new StreamWriter(csvFile, false, enc);
                }
                else if (RWmode.Equals("R") || RWmode.Equals("r"))
                {
                    sr = new StreamReader(csvFile, enc);
                }
            }
            catch (Exception e)
            {
                // On failure the message is passed back through strErrMsg, and the stream field
                // keeps its earlier value because the assignment never happened.
                iRet = false;
                strErrMsg = e.Message;
            }
            return iRet;
        }
        /// <summary>
        /// 区切り文字を付加して行バッファに追加する
        /// </summary>
        /// <typeparam name="Type">ジェネリック型の「Type」を指定</typeparam>
        /// <param name="field"></param>
        public void AddField<Type>(Type field)
        {
            if (sb != null)
            {
                // In semicolon mode every period in the value's text becomes a comma, so 12.5 is
                // buffered as 12,5; and periods inside strings change too. A null field throws
                // here, while the comma branch appends nothing for null.
                if (_csv == _DEL_SEMICOLON)
                {
                    string tmp = field.ToString();
                    tmp = tmp.Replace(_DEP_PERIOD, _DEP_COMMA);
                    sb.Append(tmp);
                }
                else
                    sb.Append(field);
                // Every field is followed by the delimiter, and WriteLine later drops the last
                // one.
                sb.Append(_csv);
            }
        }

        /// <summary>
        /// 改行
        /// </summary>
        public void WriteLine()
        {
            // Does nothing unless OpenFile opened a writer; fields added meanwhile stay in the
            // buffer.
            if (sb != null && sw != null)
            {
                if (sb.Length != 0)
                {
                    // Drops the trailing delimiter, so a buffer of 1,2,3, is written as 1,2,3.
                    String strLine = sb.ToString().Substring(0, sb.ToString().Length - 1);
                    sw.WriteLine(strLine);
                    sb.Remove(0, sb.Length);
                }
                else
                    sw.WriteLine("");
            }
        }

        /// <summary>
        /// CSVファイルを閉じる
        /// </summary>
        public void CloseFile()
        {
            if (mode.Equals("W") || mode.Equals("w"))
            {
                if (sw != null)
                    sw.Close();
            }
            else if (mode.Equals("R") || mode.Equals("r"))
            {
                if (sr != null)
                    sr.Close();
            }
        }

        /// <summary>
        /// 1行読み込み、区切り文字またはタブで分割する
        /// </summary>
        /// <param name="field">CSVファイルを読み込み、区切り文字で分割したリスト</param>
        /// <returns>読み込んだ数</returns>
        public int ReadLine(ref String[] field)
        {
            // -1 means no reader or end of file, and field is left untouched in that case.
            int iRet = -1;
            if (sr != null)
            {
                String strLine = sr.ReadLine();
                if(strLine != null)
                {
                    // A tab always splits as well as the chosen delimiter, and quotation marks get
                    // no special treatment; a,b followed by a tab yields three fields, the last
                    // one empty.
                    field = strLine.Split(new char[] { _csv, '\t' });
                    return field.Length;
                }
            }

            return iRet;
        }



        /// <summary>
        /// CSVファイルの読み込みが終端に達しているかを返す。
        /// </summary>
        /// <returns>終端ならTRUE,データが残っていればFALSE</returns>
        public bool EndOfStream()
        {
            bool iRet = true;
            // Returns true when not in read mode, so a loop on !EndOfStream() over a writer ends
            // at once.
            if (mode.Equals("R") || mode.Equals("r"))
            {
                if (sr != null)
                    iRet = sr.EndOfStream;
            }
            return iRet;
        }

        /// <summary>
        /// 現在のファイルのバッファをフラッシュします。
        /// </summary>
        public void Flush()
        {
            if (sw != null)
                sw.Flush();
        }

        /// <summary>
        /// すべてのリソースを解放する
        /// </summary>
        public void Dispose()
        {
            // Disposes only the stream matching the stored mode and discards any exception that
            // disposal raises.
            if (mode.Equals("W") || mode.Equals("w"))
            {
                if (sw != null)
                {
                    try
                    {
                        sw.Dispose();
                    }
                    catch
                    {
                    }
                }

            }
            else if (mode.Equals("R") || mode.Equals("r"))
            {
                if (sr != null)
                {
                    try
                    {
                        sr.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
        }


        public static Encoding GetCode(string strFP)
        {
            // Reads the whole file into memory at once; an empty file passes every check below and
            // comes back as ASCII.
            byte[] bs = System.IO.File.ReadAllBytes(strFP);
            int len = bs.Length;
            byte b1, b2, b3, b4;
            bool bBinary = false;

            /*** ここからUnicode判定 ***/
            //Unicodeかどうか調べる
            for (int i = 0; i < len; i++)
            {
                b1 = bs[i];
                //0x00～0x06、0x7F、0xFFの場合はバイナリかもしれないのでフラグオン
                if (b1 <= 0x06 || b1 == 0x7F || b1 == 0xFF){
                    bBinary = true;
                    // A zero byte followed by a byte up to 0x7F is taken as UTF-16 little-endian
                    // text and returns at once, as with AB stored as 41 00 42 00. A zero in the
                    // last position, as in the two bytes 41 00, only marks the data binary, so
                    // that file returns null.
                    if (b1 == 0x00 && i < len - 1 && bs[i + 1] <= 0x7F)
                    {
                        // 0x00 以降が 0x7F 以下なら Unicode
                        return Encoding.Unicode;
                    }
                }
            }
            //バイナリデータの判定
            if (bBinary)
            {
                //バイナリはこれ以上の判定を行わない
                return null;
            }

            bool bUTF8 = true; //ASCIIのみならtrue
            for (int i = 0; i < len; i++)
            {
                b1 = bs[i];
                // If there are no escape bytes and no bytes of 0x80 or above, the text counts as
                // plain ASCII.
                if (b1 == 0x1b || 0x80 <= b1)
                {
                    bUTF8 = false;
                    break;
                }
            }
            // ASCIIのみだった
            if (bUTF8)
            {
                return Encoding.ASCII;  //ASCIIとする
            }

            /*** ここからISO-2022-JP判定 ***/
            for (int i = 0; i < len - 2; i++)
            {
                b1 = bs[i];
                b2 = bs[i + 1];
                b3 = bs[i + 2];
                // Each escape sequence recognised here returns code page 50220, in the section the
                // comment heads ISO-2022-JP; an escape that matches none of them falls through to
                // the scoring below.
                if (b1 == 0x1b)
                {
                    if (b2 == '$' && b3 == '@') return Encoding.GetEncoding(50220);
                    if (b2 == '$' && b3 == 'B') return Encoding.GetEncoding(50220);
                    if (b2 == '(' && (b3 == 'B' || b3 == 'J')) return Encoding.GetEncoding(50220);
                    if (b2 == '(' && b3 == 'I') return Encoding.GetEncoding(50220);
                    if (i < len - 3)
                    {
                        b4 = bs[i + 3];
                        if (b2 == '$' && b3 == '(' && b4 == 'D') return Encoding.GetEncoding(50220);
                        if (i < len - 5 && b2 == '&' && b3 == '@' && b4 == 0x1B && bs[i + 4] == '$' && bs[i + 5] == 'B') return Encoding.GetEncoding(50220); //JISX0208 1990
                    }
                }
            }
            /*** ここからJIS or EUC or Shift_JIS判定 ***/
            int sjis = 0;
            int euc = 0;
            int utf8 = 0;
            //シフトJISっぽさを調べる
            for (int i = 0; i < len - 1; i++)
            {
                b1 = bs[i];
                b2 = bs[i + 1];
                // Each scoring loop counts the bytes that fit one encoding's patterns and steps
                // past a matched pair or triple, so no byte is counted twice within that loop.
                if (((0x81 <= b1 && b1 <= 0x9F) || (0xE0 <= b1 && b1 <= 0xFC)))
                {
                    //2バイト系の0x40～0x7e、0x80～0xfcは、文字コードが存在する 
                    if ((0x40 <= b2 && b2 <= 0x7E) || (0x80 <= b2 && b2 <= 0xFC))
                    {
                        sjis += 2;
                        i++;
                    }
                }
            }
            //EUCっぽさを調べる
            for (int i = 0; i < len - 1; i++)
            {
                b1 = bs[i];
                b2 = bs[i + 1];
                // Two bytes both in A1 to FE count as EUC, as do an 8E pair and an 8F three-byte
                // sequence.
                if (((0xA1 <= b1 && b1 <= 0xFE) && (0xA1 <= b2 && b2 <= 0xFE)) || (b1 == 0x8E && (0xA1 <= b2 && b2 <= 0xDF)))
                {
                    //EUC系は0xA1～0xfeがどちらにも来る
                    euc += 2;
                    i++;
                }
                else if (i < len - 2)
                {
                    b3 = bs[i + 2];
                    if (b1 == 0x8F && (0xA1 <= b2 && b2 <= 0xFE) &&
                        (0xA1 <= b3 && b3 <= 0xFE))
                    {
                        //EUC拡張部分は3バイト
                        euc += 3;
                        i += 2;
                    }
                }
            }
            //UTF-8っぽさを調べる
            for (int i = 0; i < len - 1; i++)
            {
                b1 = bs[i];
                b2 = bs[i + 1];
                if (((0xC0 <= b1 && b1 <= 0xDF) && (0x80 <= b2 && b2 <= 0xBF)))
                {
                    utf8 += 2;
                    i++;
                }
                else if (i < len - 2)
                {
                    b3 = bs[i + 2];
                    if (((0xE0 <= b1 && b1 <= 0xEF) &&
                         (0x80 <= b2 && b2 <= 0xBF) &&
                         (0x80 <= b3 && b3 <= 0xBF)))
                    {
                        utf8 += 3;
                        i += 2;
                    }
                   
                }
            }
            //一致が一番高いものが適応されるようにする    （要はBig判定）
            if (euc > sjis && euc > utf8)
            {
                // Only a strict winner is returned. For the three bytes E3 81 82, sjis scores 2
                // (E3 and 81 fit its lead and trail ranges), euc scores 0 and utf8 scores 3 (one
                // three-byte sequence), so UTF-8 is chosen.
                return Encoding.GetEncoding(51932); //EUC-jp 
            }
            else if (sjis > euc && sjis > utf8)
            {
                return Encoding.GetEncoding(932); //SJIS 
            }
            else if (utf8 > euc && utf8 > sjis)
            {
                return Encoding.UTF8; //UTF-8 
            }
            // A tie for the top score, including all three scores at zero, returns null, just as
            // binary data did above.
            return null;
        }
    }
}
