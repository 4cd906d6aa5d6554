// スタンドイン: ScrewDriverComm（スクリュードライバとのUSBシリアル通信ドライバ）の代わり。
// 本物のツールとその通信プロトコルはここでは手に入らないので、ツールを「人が読み書きできる
// テキストファイルのフォルダ」で置き換え、各操作をそのファイルに対して実際に行う。
// 呼び出し方は本物と同じ: OpenPort(COM, タイムアウト) → 操作を1つ（Task.Run内） →
// IsCompleted() が PROCESSING でなくなるまで待つ → Payload / 型付きプロパティを読む → ClosePort() → Dispose()。
//
// ■ スタンドインツールの置き場所
//   環境変数 SYNETIX_STANDIN_TOOLS がフォルダを指す。その下の各サブフォルダが1台のツールで、
//   フォルダ名がそのCOMポート名（例: COM5）。フォルダが現れる/消えることがUSBの抜き差しに当たる
//   （System.Management のスタンドインがポート一覧と WM_DEVICECHANGE を受け持つ）。
//   フォルダが無いポートは開けず、フォルダはあっても tool.txt が無いポートは「ツールでない」:
//   どちらも応答が無いものとして READTIMEOUT を返す（フォルダがある時はタイムアウト時間だけ待つ）。
//
// ■ ファイル（すべて UTF-8 のテキスト。「名前 = 値」の行、# から行末はコメント、数値は . 区切り）
//   tool.txt          ツール本体の情報
//       Model = EYFNH1WC            型番（ReadToolModelNumber。CommonDefine.ListModelType のどれか）
//       Serial = NH1WC00000001      シリアル番号（13文字。空なら未設定で、空白13文字を返す）
//       ClockOffset = 0             ツール時計 − PC時計 [秒]。空なら時計未設定（NOT_INITIALIZED）
//       RTCBattery = 0              0: RTC電池正常、0以外: 電池切れ
//       MaintenanceAlarm = 0        メンテナンス間隔アラーム
//       ComVer = / MtrVer = / TrqVer =          ファームウェア版数（各16文字までのASCII）
//       WiFiChipID = 0 / WiFiRomVer = 0         WiFiチップID（32bit）、ROM版数（16bit）
//       WiFiFwVer = / WiFiPhyVer = / WiFiNwpVer = 1.2.3.4 の形（4バイト）
//   parameters.txt    現在のパラメータ。名前は ParameterInfo のプロパティ名（Comment, ToolModelType を除く）
//       例: ToolMode = 1 / TorqueTarget = 120 / TorqueOffsetCT = 60 / TorqueOffsetDT = 0 / SnugMode = 0 ...
//       書いていない項目は ParameterInfo の初期値。WriteParameter が書き、ReadParameter が読む。
//   factory.txt       工場出荷時の設定（parameters.txt と同じ形 + MaintenanceAlarm）。無ければ最初の書き込みの
//                     直前の設定をここに残す。SetFactoryResetData がこれを parameters.txt / tool.txt に戻す。
//   works/*.txt       ツールが保持している作業記録（締付け1回につき1ファイル、ファイル名順に読み出す）
//       Date = 2024/05/01 10:20:30  締付け日時
//       Result = OK                 OK / NOK
//       Torque = 118.5              締付けトルク [Nm]
//       AngleNoLoad = 1800          無負荷角度 [deg]（スナグ点までの角度）
//       AngleAfterSnug = 35         スナグ後角度 [deg]
//       Pulses = 14                 打撃数
//       FasteningTime = 850.5       締付け時間（画面の表示単位、0.1刻み）
//       Battery = 85                電池レベル
//       Error = 0x00000000          エラーフラグ
//       その他 parameters.txt と同じ名前の行は、この締付けの時のパラメータ（書かなければ現在のパラメータ）
//       「=」の無い数値4つの行が波形サンプル: 時間[ms] 角度[deg] トルク[Nm] 打撃数
//   eventlog.txt      操作履歴。1行1件: yyyy/MM/dd HH:mm:ss イベントコード [予約]（0x付きで16進、無しで10進）
//   statistics.txt    統計。1行1件: yyyy/MM/dd HH:mm:ss MAC1..MAC6 TLS1..TLS3 TLS4 WIFI（数値11個）
//   wireless.txt      無線状態。1行1件: yyyy/MM/dd HH:mm:ss ch RSSI パケット数 最小RT 最大RT 平均RT 率1..率21
//   debuglog.txt      デバッグ用メモリの内容（16進2桁のバイトを空白区切り、先頭がアドレス0）
//   firmware.bin      （スタンドインが書く）最後に受信したファームウェアイメージ
//
// ■ ファームウェアファイル: 先頭8バイトがヘッダ（ビッグエンディアン）: ヘッダ種別(2バイト, 2)、
//   ヘッダサイズ(2バイト)、ファイル全体のサイズ(4バイト)。受信したバイト数がファイルサイズと一致すれば受理する。
// ■ パラメータの範囲: ツールは自機種グループの範囲表（プログラム自身の ParameterRange の MH1/MH2/NH1 表、
//   CommonDefine.CheckParameterInfoValue と同じ対応）で調べ、外れていれば ILLEGAL_PARAMETERS を返す。
//   （define\*.rdfn は PC側の画面用のファイルで、ここには無い。）
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace SYNETIX
{
    /// <summary>
    /// スクリュードライバ通信クラス（スタンドイン）
    /// </summary>
    public class ScrewDriverComm
    {
        /// <summary>
        /// 処理結果（101～199はツールが返したエラー）
        /// </summary>
        public enum Result
        {
            OK = 0,
            PROCESSING = 1,
            WORKINFO_NOT_SAVED = 2,
            NOT_INITIALIZED = 3,
            READTIMEOUT = 10,
            FORCED_CLOSE = 11,
            FOLDERACCESS_ERR = 12,
            ILLEGAL_PARAMETERS = 101,
            BUSY_PROCESS = 102,
            END_RCV_ERROR_HEADSIZE = 103,
        }

        /// <summary>
        /// ツールモード（新規プリセットの初期値: スタンドアロン）
        /// </summary>
        public enum ScrewMode
        {
            MODE_ASTEPS = 1,
        }

        // 受信タイムアウト[ms]
        public const int COM_ReadTimeOut = 1000;
        public const int COM_ReadTimeOutLONG = 5000;

        public int COM_ReadTimeOut_FwUpd { get { return 10000; } }
        public int COM_ReadTimeOut_FwUpd_End { get { return 30000; } }

        // スタンドインツールのフォルダを示す環境変数
        public const string STANDIN_TOOLS_ENV = "SYNETIX_STANDIN_TOOLS";

        // 作業記録の1パケットのサイズ（TOP 128バイト+波形238件、または波形254件）
        private const int PACKET_SIZE = 2032;
        private const int TOP_SIZE = 128;
        private const int TOP_WAVE_COUNT = 238;
        private const int SERIAL_LENGTH = 13;

        private const string FILE_TOOL = "tool.txt";
        private const string FILE_PARAMETER = "parameters.txt";
        private const string FILE_FACTORY = "factory.txt";
        private const string FOLDER_WORKS = "works";
        private const string FILE_EVENTLOG = "eventlog.txt";
        private const string FILE_STATISTICS = "statistics.txt";
        private const string FILE_WIRELESS = "wireless.txt";
        private const string FILE_DEBUGLOG = "debuglog.txt";
        private const string FILE_FIRMWARE = "firmware.bin";

        // ツールが保持しないパラメータ（PC側の情報）
        private static readonly string[] NOT_IN_TOOL = { "Comment", "ToolModelType" };

        // パラメータ名と範囲表の項目名（CommonDefine.CheckParameterInfoValue と同じ対応）
        private static readonly string[,] RANGE_ITEMS =
        {
            { "TorqueTarget", "Shut-offTorque" },
            { "TorqueMAXlimit", "UpperLimitTorque" },
            { "TorqueMINlimit", "LowerLimitTorque" },
            { "TorqueOffsetCT", "Offset_Slope" },
            { "TorqueOffsetDT", "Offset_Intercept" },
            { "AngleNLmaxlimit", "AngleNLUpperLimit" },
            { "AngleNLminlimit", "AngleNLLowerLimit" },
            { "AngleASmaxlimit", "AngleASUpperLimit" },
            { "AngleASminlimit", "AngleASLowerLimit" },
            { "RpmNoLoadValue", "NoLoadSpeed" },
            { "SnugDetectThresh", "SnugDetectThresh" },
            { "SnugDetectStartAngle", "SnugDetectStartAngle" },
            { "RundownErrDetecValue", "RundownErrDetection" },
            { "RetightPrevention", "RetightPrevention" },
            { "SnugDetectDelay", "SnugDetectDelay" },
            { "SSUStiming", "SSUStiming" },
            { "SnugPointTorque", "SnugTorque" },
        };

        private string strToolFolder;
        private int iReadTimeOut;
        private volatile Result rResult = Result.OK;

        // ファームウェア受信中のイメージ
        private List<byte> lstFwImage;
        private long lFwFileSize;

        public byte[][] Payload { get; private set; }
        public DateTime ToolRTC { get; private set; }
        public int ToolRTCbattery { get; private set; }
        public int MainteIntervalAlarm { get; private set; }
        public string SerialNumber { get; private set; }
        public string ModelNumber { get; private set; }
        public ParameterInfo ParameterInfo { get; private set; }

        #region ポート
        /// <summary>
        /// ポートを開く（スタンドインツールのフォルダを割り当てる）
        /// </summary>
        public Result OpenPort(string comPort, int readTimeoutMs)
        {
            iReadTimeOut = readTimeoutMs;

            string strRoot = Environment.GetEnvironmentVariable(STANDIN_TOOLS_ENV);
            if (string.IsNullOrEmpty(strRoot) || string.IsNullOrEmpty(comPort) || !Directory.Exists(Path.Combine(strRoot, comPort)))
            {
                // ポートが存在しない
                return Result.READTIMEOUT;
            }
            strToolFolder = Path.Combine(strRoot, comPort);
            return Result.OK;
        }

        public Result ClosePort()
        {
            strToolFolder = null;
            return Result.OK;
        }

        public void Dispose()
        {
            lstFwImage = null;
        }

        public Result IsCompleted()
        {
            return rResult;
        }

        public int getTimeOutValue()
        {
            return iReadTimeOut;
        }

        public void chgTimeOutValue(int ms)
        {
            iReadTimeOut = ms;
        }
        #endregion

        #region ツール情報
        public void ReadToolModelNumber()
        {
            Execute(() =>
            {
                ModelNumber = ReadValue(FILE_TOOL, "Model");
                return Result.OK;
            });
        }

        public void ReadSerialNumber()
        {
            Execute(() =>
            {
                // 固定長13文字（未設定は空白）
                SerialNumber = ReadValue(FILE_TOOL, "Serial").PadRight(SERIAL_LENGTH).Substring(0, SERIAL_LENGTH);
                return Result.OK;
            });
        }

        public void WriteSerialNumber(string s)
        {
            Execute(() =>
            {
                WriteValue(FILE_TOOL, "Serial", s);
                return Result.OK;
            });
        }

        public void ReadRTC()
        {
            Execute(() =>
            {
                string strOffset = ReadValue(FILE_TOOL, "ClockOffset");
                ToolRTCbattery = ToInt(ReadValue(FILE_TOOL, "RTCBattery"));
                if (strOffset == "")
                {
                    // 時計未設定
                    return Result.NOT_INITIALIZED;
                }
                ToolRTC = DateTime.Now.AddSeconds(ToDouble(strOffset));
                return Result.OK;
            });
        }

        public void WriteRTC(DateTime dt)
        {
            Execute(() =>
            {
                double dOffset = Math.Round((dt - DateTime.Now).TotalSeconds);
                WriteValue(FILE_TOOL, "ClockOffset", dOffset.ToString(CultureInfo.InvariantCulture));
                return Result.OK;
            });
        }

        public void ReadMainteIntervalAlarm()
        {
            Execute(() =>
            {
                MainteIntervalAlarm = ToInt(ReadValue(FILE_TOOL, "MaintenanceAlarm"));
                return Result.OK;
            });
        }

        public void WriteMainteIntervalAlarm(int v)
        {
            Execute(() =>
            {
                KeepFactorySettings();
                WriteValue(FILE_TOOL, "MaintenanceAlarm", v.ToString(CultureInfo.InvariantCulture));
                return Result.OK;
            });
        }

        public void GetFirmwareVer()
        {
            Execute(() =>
            {
                Dictionary<string, string> dicTool = ReadKeyValues(ToolFile(FILE_TOOL), null);
                byte[] bVer = new byte[66];

                PutAscii(bVer, 0, Lookup(dicTool, "ComVer"));
                PutAscii(bVer, 16, Lookup(dicTool, "MtrVer"));
                PutAscii(bVer, 32, Lookup(dicTool, "TrqVer"));
                Array.Copy(BitConverter.GetBytes((UInt32)ToLong(Lookup(dicTool, "WiFiChipID"))), 0, bVer, 48, 4);
                PutDotted(bVer, 52, Lookup(dicTool, "WiFiFwVer"));
                PutDotted(bVer, 56, Lookup(dicTool, "WiFiPhyVer"));
                PutDotted(bVer, 60, Lookup(dicTool, "WiFiNwpVer"));
                Array.Copy(BitConverter.GetBytes((UInt16)ToInt(Lookup(dicTool, "WiFiRomVer"))), 0, bVer, 64, 2);

                Payload = new byte[][] { bVer };
                return Result.OK;
            });
        }

        public void NoticeDisconnection()
        {
            // ツールは切断の通知を受けるだけ
            Execute(() => Result.OK);
        }
        #endregion

        #region パラメータ
        public void ReadParameter()
        {
            Execute(() =>
            {
                ParameterInfo = ToParameterInfo(ReadKeyValues(ToolFile(FILE_PARAMETER), null));
                return Result.OK;
            });
        }

        public void WriteParameter(ParameterInfo p)
        {
            Execute(() =>
            {
                if (!IsInRange(p))
                {
                    return Result.ILLEGAL_PARAMETERS;
                }
                KeepFactorySettings();
                File.WriteAllLines(ToolFile(FILE_PARAMETER), ToLines(p));
                return Result.OK;
            });
        }

        public void SetFactoryResetData()
        {
            Execute(() =>
            {
                string strFactory = ToolFile(FILE_FACTORY);
                if (File.Exists(strFactory))
                {
                    Dictionary<string, string> dicFactory = ReadKeyValues(strFactory, null);
                    File.WriteAllLines(ToolFile(FILE_PARAMETER), ToLines(ToParameterInfo(dicFactory)));
                    if (dicFactory.ContainsKey("MaintenanceAlarm"))
                    {
                        WriteValue(FILE_TOOL, "MaintenanceAlarm", dicFactory["MaintenanceAlarm"]);
                    }
                }
                return Result.OK;
            });
        }
        #endregion

        #region 作業記録
        /// <summary>
        /// 作業記録を読み出す（ScrewDriverManagement.GetWorkInfoFromTool が解読するパケット列にする）
        /// </summary>
        /// <param name="delayMs">パケット間の応答待ち時間（通信線の調整値で、ここでは意味を持たない）</param>
        public void ReadWorkInfo(ushort delayMs)
        {
            Execute(() =>
            {
                string[] strFiles = WorkFiles();
                if (strFiles.Length == 0)
                {
                    return Result.WORKINFO_NOT_SAVED;
                }

                ParameterInfo clsNow = ToParameterInfo(ReadKeyValues(ToolFile(FILE_PARAMETER), null));
                List<byte[]> lstPacket = new List<byte[]>();
                for (int i = 0; i < strFiles.Length; i++)
                {
                    EncodeWork(strFiles[i], (UInt32)(i + 1), clsNow, lstPacket);
                }
                // 終端
                lstPacket.Add(new byte[PACKET_SIZE]);

                Payload = lstPacket.ToArray();
                return Result.OK;
            });
        }

        /// <summary>
        /// 読出し後の復帰（bClear: 作業記録を消去する）
        /// </summary>
        public void ClearWorkInfo(bool deleteInTool)
        {
            Execute(() =>
            {
                if (deleteInTool)
                {
                    foreach (string strFile in WorkFiles())
                    {
                        File.Delete(strFile);
                    }
                }
                return Result.OK;
            });
        }

        private string[] WorkFiles()
        {
            string strWorks = ToolFile(FOLDER_WORKS);
            if (!Directory.Exists(strWorks))
            {
                return new string[0];
            }
            return Directory.GetFiles(strWorks, "*.txt").OrderBy(s => s, StringComparer.Ordinal).ToArray();
        }

        /// <summary>
        /// 作業記録1件をTOPパケット+波形パケットにする
        /// </summary>
        private void EncodeWork(string strFile, UInt32 uiPaging, ParameterInfo clsNow, List<byte[]> lstPacket)
        {
            List<double[]> lstSample = new List<double[]>();
            Dictionary<string, string> dicWork = ReadKeyValues(strFile, lstSample);

            // この締付けの時のパラメータ（書いていなければ現在のパラメータ）
            Dictionary<string, string> dicParam = new Dictionary<string, string>();
            foreach (string strLine in ToLines(clsNow))
            {
                string[] strKV = strLine.Split(new[] { '=' }, 2);
                dicParam[strKV[0].Trim()] = strKV[1].Trim();
            }
            foreach (KeyValuePair<string, string> kv in dicWork)
            {
                dicParam[kv.Key] = kv.Value;
            }
            ParameterInfo p = ToParameterInfo(dicParam);
            double dCT = p.TorqueOffsetCT;
            double dDT = p.TorqueOffsetDT;

            byte[] bTop = new byte[PACKET_SIZE];
            DateTime dtWork = DateTime.ParseExact(Lookup(dicWork, "Date"), "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);

            bTop[0] = 0x01;
            bTop[1] = (byte)(Lookup(dicWork, "Result").ToUpperInvariant() == "OK" ? 1 : 0);
            PutU16(bTop, 2, lstSample.Count);
            PutU32(bTop, 4, uiPaging);
            bTop[8] = (byte)(dtWork.Year - 2000);
            bTop[9] = (byte)dtWork.Month;
            bTop[10] = (byte)dtWork.Day;
            bTop[11] = (byte)dtWork.Hour;
            bTop[12] = (byte)dtWork.Minute;
            bTop[13] = (byte)dtWork.Second;
            PutU32(bTop, 14, (UInt32)Math.Round(ToDouble(Lookup(dicWork, "FasteningTime")) * 10));
            PutU32(bTop, 18, (UInt32)ToLong(Lookup(dicWork, "AngleNoLoad")));
            PutU32(bTop, 22, (UInt32)ToLong(Lookup(dicWork, "AngleAfterSnug")));
            PutU16(bTop, 26, CommonDefine.ConvertTorqueNm2AD(ToDouble(Lookup(dicWork, "Torque")), dCT, dDT));
            PutU16(bTop, 28, ToInt(Lookup(dicWork, "Pulses")));
            PutU16(bTop, 30, ToInt(Lookup(dicWork, "Battery")));
            PutU32(bTop, 32, (UInt32)ToLong(Lookup(dicWork, "Error")));

            // 締付け時のパラメータ（SDTの36～111バイト: CommonDefine.ReadParameter が読む）
            PutU16(bTop, 36, (int)p.RpmNoLoadValue);
            bTop[38] = (byte)Math.Round(p.RetightPrevention * 10);
            bTop[39] = (byte)Math.Round(p.SSUStiming * 10);
            bTop[40] = (byte)Math.Round(p.SnugDetectDelay * 10);
            bTop[41] = (byte)Math.Round(p.RundownErrDetecValue * 10);
            PutU16(bTop, 42, p.ConstantSpeedControlSpeed);
            bTop[46] = (byte)((p.Buzzer & 0x03) | (p.DisableReverse ? 0x04 : 0) | ((p.CrossThreadReduction & 0x03) << 3) | (p.RpmVariableSpeedCont ? 0 : 0x20));
            bTop[48] = (byte)p.ToolMode;
            PutU16(bTop, 56, CommonDefine.ConvertTorqueNm2AD(p.TorqueTarget, dCT, dDT));
            PutU16(bTop, 58, CommonDefine.ConvertTorqueNm2AD(p.TorqueMAXlimit, dCT, dDT));
            PutU16(bTop, 60, CommonDefine.ConvertTorqueNm2AD(p.TorqueMINlimit, dCT, dDT));
            PutU32(bTop, 62, (UInt32)p.AngleNLmaxlimit);
            PutU32(bTop, 66, (UInt32)p.AngleASmaxlimit);
            PutU32(bTop, 70, (UInt32)p.AngleNLminlimit);
            PutU32(bTop, 74, (UInt32)p.AngleASminlimit);
            PutU16(bTop, 78, (int)Math.Round(dCT * 100));
            PutU32(bTop, 80, (UInt32)(Int32)Math.Round(dDT * 100));
            PutU16(bTop, 84, p.HitsNumber);
            PutU32(bTop, 90, (UInt32)p.SnugDetectStartAngle);
            bTop[94] = (byte)((p.AngleShutOff ? 0x01 : 0) | ((p.SnugMode & 0x03) << 1));
            bTop[95] = (byte)p.ToolModeT;
            bTop[96] = (byte)p.TorqueSocketLength;
            double dSnug = p.SnugMode == 1 ? p.SnugDetectThresh : (p.SnugMode == 2 ? p.SnugPointTorque : 0);
            PutU32(bTop, 98, (UInt32)Math.Round(dSnug * 100));
            bTop[102] = (byte)p.SnugPointDetectionLevel;
            bTop[106] = (byte)p.StorageFull;

            // 波形: TOPに238件、以降のパケットに254件ずつ（1件8バイト）
            byte[] bPacket = bTop;
            int iPos = TOP_SIZE;
            for (int i = 0; i < lstSample.Count; i++)
            {
                if (iPos == PACKET_SIZE)
                {
                    lstPacket.Add(bPacket);
                    bPacket = new byte[PACKET_SIZE];
                    iPos = 0;
                }
                EncodeSample(lstSample[i], dCT, dDT, bPacket, iPos);
                iPos += 8;
            }
            lstPacket.Add(bPacket);
        }

        /// <summary>
        /// 波形1件（時間0.1ms単位17bit・角度17bit・トルクAD・打撃数9bit）
        /// </summary>
        private static void EncodeSample(double[] dSample, double dCT, double dDT, byte[] bPacket, int iPos)
        {
            UInt32 uiTime = (UInt32)Math.Round(dSample[0] * 10);
            UInt32 uiAngle = (UInt32)Math.Round(dSample[1]);
            UInt16 usTorque = CommonDefine.ConvertTorqueNm2AD(dSample[2], dCT, dDT);
            UInt32 uiHits = (UInt32)Math.Round(dSample[3]);

            PutU16(bPacket, iPos, (int)(uiTime & 0xFFFF));
            PutU16(bPacket, iPos + 2, (int)(uiAngle & 0xFFFF));
            PutU16(bPacket, iPos + 4, usTorque);
            bPacket[iPos + 6] = (byte)(uiHits & 0xFF);
            bPacket[iPos + 7] = (byte)(((uiHits >> 8) & 0x01) | (((uiTime >> 16) & 0x01) << 3) | (((uiAngle >> 16) & 0x01) << 7));
        }
        #endregion

        #region 操作履歴・統計・無線・デバッグログ
        public void GetEventLogData(int i)
        {
            // 1件16バイト: シーケンス番号(4) 日時(6) イベントコード(2) 予約(2) CRC(2)
            Execute(() => ReadRecords(FILE_EVENTLOG, i, 16, (strField, bEntry) =>
            {
                PutU16(bEntry, 10, ToInt(strField[2]));
                PutU16(bEntry, 12, strField.Length > 3 ? ToInt(strField[3]) : 0);
            }));
        }

        public void GetStatisticsData(int i)
        {
            // 1件32バイト: シーケンス番号(4) 日時(6) MAC1～6(2×6) TLS1～3(2×3) TLS4(1) WIFI(1) CRC(2)
            Execute(() => ReadRecords(FILE_STATISTICS, i, 32, (strField, bEntry) =>
            {
                for (int n = 0; n < 9; n++)
                {
                    PutU16(bEntry, 10 + n * 2, ToInt(strField[2 + n]));
                }
                bEntry[28] = (byte)ToInt(strField[11]);
                bEntry[29] = (byte)ToInt(strField[12]);
            }));
        }

        public void GetWirelessStatusDataRequest()
        {
            // ツールは測定要求を受け付けるだけ（結果は wireless.txt）
            Execute(() => Result.OK);
        }

        public void GetWirelessStatusData()
        {
            // 1件37バイト: 日時(6) ch(1) RSSI(1) パケット数(2) 最小/最大/平均RT(2×3) 率1～21(1×21)
            Execute(() =>
            {
                List<byte[]> lstPacket = new List<byte[]>();
                foreach (string[] strField in ReadLines(FILE_WIRELESS))
                {
                    byte[] bRec = new byte[37];
                    PutDateTime(bRec, 0, strField[0] + " " + strField[1]);
                    bRec[6] = (byte)ToInt(strField[2]);
                    bRec[7] = (byte)(sbyte)ToInt(strField[3]);
                    for (int n = 0; n < 4; n++)
                    {
                        PutU16(bRec, 8 + n * 2, ToInt(strField[4 + n]));
                    }
                    for (int n = 0; n < 21; n++)
                    {
                        bRec[16 + n] = (byte)ToInt(strField[8 + n]);
                    }
                    lstPacket.Add(bRec);
                }
                if (lstPacket.Count == 0)
                {
                    return Result.WORKINFO_NOT_SAVED;
                }
                lstPacket.Add(new byte[PACKET_SIZE]);
                Payload = lstPacket.ToArray();
                return Result.OK;
            });
        }

        /// <summary>
        /// デバッグ用メモリを読み、DebugLog\シリアル\日時.bin に書く
        /// </summary>
        public void GetDebugLogData(string address, uint count, string serialNo)
        {
            Execute(() =>
            {
                long lAddress;
                string strAddress = (address ?? "").Trim();
                if (strAddress.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                {
                    strAddress = strAddress.Substring(2);
                }
                if (!long.TryParse(strAddress, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out lAddress))
                {
                    return Result.ILLEGAL_PARAMETERS;
                }

                string strMemory = ToolFile(FILE_DEBUGLOG);
                byte[] bMemory = File.Exists(strMemory)
                    ? File.ReadAllText(strMemory).Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                          .Select(s => byte.Parse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).ToArray()
                    : new byte[0];
                long lEnd = Math.Min(bMemory.Length, lAddress + count);
                if (lAddress >= lEnd)
                {
                    return Result.WORKINFO_NOT_SAVED;
                }

                // 受信フレーム（長さ2バイト+データ）ごとにファイルへ追記する
                string strFname = "";
                for (long lPos = lAddress; lPos < lEnd; lPos += PACKET_SIZE)
                {
                    int iSize = (int)Math.Min(PACKET_SIZE, lEnd - lPos);
                    byte[] bFrame = new byte[2 + iSize];
                    PutU16(bFrame, 0, iSize);
                    Array.Copy(bMemory, lPos, bFrame, 2, iSize);
                    try
                    {
                        if (!CommonDefine.Write_DebugLogList(bFrame, ref strFname, serialNo, lPos == lAddress))
                        {
                            return Result.FOLDERACCESS_ERR;
                        }
                    }
                    catch (Exception)
                    {
                        return Result.FOLDERACCESS_ERR;
                    }
                }
                return Result.OK;
            });
        }

        /// <summary>
        /// 1行1件のファイルを、ページ（件数2バイト+記録）に詰める。各記録は 番号(4) 日時(6) … CRC(2)
        /// </summary>
        /// <param name="iCount">読み出す件数（新しい方から。0以下は全件）</param>
        private Result ReadRecords(string strFile, int iCount, int iSize, Action<string[], byte[]> fnFill)
        {
            List<string[]> lstLine = ReadLines(strFile);
            int iFirst = (iCount > 0 && iCount < lstLine.Count) ? lstLine.Count - iCount : 0;
            if (lstLine.Count == 0)
            {
                return Result.WORKINFO_NOT_SAVED;
            }

            int iPerPage = (PACKET_SIZE - 2) / iSize;
            List<byte[]> lstPacket = new List<byte[]>();
            for (int iTop = iFirst; iTop < lstLine.Count; iTop += iPerPage)
            {
                int iNum = Math.Min(iPerPage, lstLine.Count - iTop);
                byte[] bPage = new byte[2 + iNum * iSize];
                PutU16(bPage, 0, iNum);
                for (int n = 0; n < iNum; n++)
                {
                    byte[] bEntry = new byte[iSize];
                    string[] strField = lstLine[iTop + n];
                    PutU32(bEntry, 0, (UInt32)(iTop + n + 1));
                    PutDateTime(bEntry, 4, strField[0] + " " + strField[1]);
                    fnFill(strField, bEntry);
                    PutU16(bEntry, iSize - 2, Crc16(bEntry, iSize - 2));
                    Array.Copy(bEntry, 0, bPage, 2 + n * iSize, iSize);
                }
                lstPacket.Add(bPage);
            }
            lstPacket.Add(new byte[PACKET_SIZE]);
            Payload = lstPacket.ToArray();
            return Result.OK;
        }
        #endregion

        #region ファームウェア転送
        /// <summary>
        /// 転送開始（ヘッダを受け取る）
        /// </summary>
        public void UpdateFirmware(byte[] data, int size)
        {
            Execute(() =>
            {
                if (size < 8 || ((data[0] << 8) | data[1]) != 2 || ((data[2] << 8) | data[3]) != size)
                {
                    return Result.END_RCV_ERROR_HEADSIZE;
                }
                lFwFileSize = ((long)data[4] << 24) | ((long)data[5] << 16) | ((long)data[6] << 8) | data[7];
                if (lFwFileSize <= size)
                {
                    return Result.END_RCV_ERROR_HEADSIZE;
                }
                lstFwImage = new List<byte>(data.Take(size));
                return Result.OK;
            });
        }

        /// <summary>
        /// 次のフレームの受信要求
        /// </summary>
        public void RecvFirmwareRequest()
        {
            Execute(() => lstFwImage == null ? Result.ILLEGAL_PARAMETERS : Result.OK);
        }

        /// <summary>
        /// フレーム送信
        /// </summary>
        public void SendFirmwareRequest(byte[] data, int size, bool more)
        {
            Execute(() =>
            {
                if (lstFwImage == null)
                {
                    return Result.ILLEGAL_PARAMETERS;
                }
                lstFwImage.AddRange(data.Take(size));
                return Result.OK;
            });
        }

        /// <summary>
        /// 受信終了（イメージを確かめて保存する）
        /// </summary>
        public void RecvFirmwareEnd()
        {
            Execute(() =>
            {
                if (lstFwImage == null || lstFwImage.Count != lFwFileSize)
                {
                    return Result.END_RCV_ERROR_HEADSIZE;
                }
                File.WriteAllBytes(ToolFile(FILE_FIRMWARE), lstFwImage.ToArray());
                return Result.OK;
            });
        }

        /// <summary>
        /// 転送終了（ツールは再起動する）
        /// </summary>
        public void SendFirmwareEnd()
        {
            Execute(() =>
            {
                lstFwImage = null;
                return Result.OK;
            });
        }
        #endregion

        #region 内部処理
        /// <summary>
        /// 操作を1つ行う。ツールがいなければ（抜かれた・ツールでない）タイムアウトまで待って READTIMEOUT
        /// </summary>
        private void Execute(Func<Result> fnOperation)
        {
            rResult = Result.PROCESSING;
            Result r;
            try
            {
                r = (strToolFolder != null && File.Exists(ToolFile(FILE_TOOL))) ? fnOperation() : Result.READTIMEOUT;
            }
            catch (Exception ex)
            {
                // 途中で抜かれた、またはファイルの書き方が違う: 応答なしとする
                Console.Error.WriteLine("Stand-in tool " + strToolFolder + ": " + ex.Message);
                r = Result.READTIMEOUT;
            }
            if (r == Result.READTIMEOUT)
            {
                Thread.Sleep(iReadTimeOut);
            }
            rResult = r;
        }

        private string ToolFile(string strName)
        {
            return Path.Combine(strToolFolder, strName);
        }

        /// <summary>
        /// 「名前 = 値」のファイルを読む（lstSample があれば、数値4つの行をそこへ入れる）
        /// </summary>
        private static Dictionary<string, string> ReadKeyValues(string strFile, List<double[]> lstSample)
        {
            Dictionary<string, string> dicKV = new Dictionary<string, string>();
            if (!File.Exists(strFile))
            {
                return dicKV;
            }
            foreach (string strRaw in File.ReadAllLines(strFile))
            {
                string strLine = StripComment(strRaw);
                int iEq = strLine.IndexOf('=');
                if (iEq > 0)
                {
                    // 同じ名前が2度あれば最初の行（WriteValue が書き換える行）
                    string strKey = strLine.Substring(0, iEq).Trim();
                    if (!dicKV.ContainsKey(strKey))
                    {
                        dicKV[strKey] = strLine.Substring(iEq + 1).Trim();
                    }
                }
                else if (lstSample != null && strLine != "")
                {
                    lstSample.Add(strLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(ToDouble).ToArray());
                }
            }
            return dicKV;
        }

        private string ReadValue(string strFile, string strKey)
        {
            return Lookup(ReadKeyValues(ToolFile(strFile), null), strKey);
        }

        /// <summary>
        /// 「名前 = 値」の1行を書き換える（無ければ追加する。ほかの行はそのまま）
        /// </summary>
        private void WriteValue(string strFile, string strKey, string strValue)
        {
            string strPath = ToolFile(strFile);
            List<string> lstLine = File.Exists(strPath) ? File.ReadAllLines(strPath).ToList() : new List<string>();
            int i = lstLine.FindIndex(s => StripComment(s).Split('=')[0].Trim() == strKey && StripComment(s).Contains("="));
            string strNew = strKey + " = " + strValue;
            if (i >= 0)
            {
                lstLine[i] = strNew;
            }
            else
            {
                lstLine.Add(strNew);
            }
            File.WriteAllLines(strPath, lstLine);
        }

        /// <summary>
        /// 最初の設定変更の前に、その時の設定を工場出荷時の設定として残す
        /// </summary>
        private void KeepFactorySettings()
        {
            string strFactory = ToolFile(FILE_FACTORY);
            if (!File.Exists(strFactory))
            {
                List<string> lstLine = ToLines(ToParameterInfo(ReadKeyValues(ToolFile(FILE_PARAMETER), null)));
                lstLine.Add("MaintenanceAlarm = " + ToInt(ReadValue(FILE_TOOL, "MaintenanceAlarm")).ToString(CultureInfo.InvariantCulture));
                File.WriteAllLines(strFactory, lstLine);
            }
        }

        /// <summary>
        /// 1行1件のファイルを読む（空白区切りの欄。無ければ0件）
        /// </summary>
        private List<string[]> ReadLines(string strFile)
        {
            List<string[]> lstLine = new List<string[]>();
            string strPath = ToolFile(strFile);
            if (File.Exists(strPath))
            {
                foreach (string strRaw in File.ReadAllLines(strPath))
                {
                    string strLine = StripComment(strRaw);
                    if (strLine != "")
                    {
                        lstLine.Add(strLine.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                    }
                }
            }
            return lstLine;
        }

        private static string StripComment(string strLine)
        {
            int i = strLine.IndexOf('#');
            return (i >= 0 ? strLine.Substring(0, i) : strLine).Trim();
        }

        private static string Lookup(Dictionary<string, string> dicKV, string strKey)
        {
            string strValue;
            return dicKV.TryGetValue(strKey, out strValue) ? strValue : "";
        }

        private static IEnumerable<PropertyInfo> ToolParameters()
        {
            return typeof(ParameterInfo).GetProperties().Where(p => p.CanWrite && !NOT_IN_TOOL.Contains(p.Name));
        }

        private static ParameterInfo ToParameterInfo(Dictionary<string, string> dicKV)
        {
            ParameterInfo p = new ParameterInfo();
            foreach (PropertyInfo prop in ToolParameters())
            {
                string strValue;
                if (dicKV.TryGetValue(prop.Name, out strValue) && strValue != "")
                {
                    prop.SetValue(p, Convert.ChangeType(strValue, prop.PropertyType, CultureInfo.InvariantCulture));
                }
            }
            return p;
        }

        private static List<string> ToLines(ParameterInfo p)
        {
            return ToolParameters().Select(prop => prop.Name + " = " + Convert.ToString(prop.GetValue(p), CultureInfo.InvariantCulture)).ToList();
        }

        /// <summary>
        /// 自機種グループの範囲表で調べる
        /// </summary>
        private bool IsInRange(ParameterInfo p)
        {
            ParameterRange clsRange = new ParameterRange();
            int iModel = CommonDefine.ListModelType.IndexOf(ReadValue(FILE_TOOL, "Model"));
            CommonDefine.CONNECT_TOOL eGroup = iModel >= 0 ? CommonDefine.ListModelGroup[iModel] : CommonDefine.CONNECT_TOOL.UNKNOWN;
            List<ParameterRange.ParamRange> lstRange =
                eGroup == CommonDefine.CONNECT_TOOL.SYNETIX1 ? clsRange.ListParamMH1 :
                eGroup == CommonDefine.CONNECT_TOOL.SYNETIX2 ? clsRange.ListParamMH2 :
                eGroup == CommonDefine.CONNECT_TOOL.EYFNH1 ? clsRange.ListParamNH1 : clsRange.ListParamUnknown;

            for (int i = 0; i < RANGE_ITEMS.GetLength(0); i++)
            {
                string strProp = RANGE_ITEMS[i, 0];
                // モードで使わない項目は調べない
                if ((strProp == "SnugDetectThresh" || strProp == "SnugDetectStartAngle") && p.SnugMode != 1) continue;
                if (strProp == "SnugPointTorque" && p.SnugMode != 2) continue;
                if (strProp == "SSUStiming" && p.CrossThreadReduction != 1) continue;

                string strItem = RANGE_ITEMS[i, 1];
                int at = lstRange.FindIndex(n => n.Item == strItem);
                if (at < 0) continue;

                double dValue = Convert.ToDouble(typeof(ParameterInfo).GetProperty(strProp).GetValue(p), CultureInfo.InvariantCulture);
                if (dValue < lstRange[at].Min || dValue > lstRange[at].Max)
                {
                    return false;
                }
            }
            return true;
        }

        private static int ToInt(string s)
        {
            return (int)ToLong(s);
        }

        private static long ToLong(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return 0;
            }
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return long.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return long.Parse(s, NumberStyles.Integer, CultureInfo.InvariantCulture);
        }

        private static double ToDouble(string s)
        {
            return string.IsNullOrEmpty(s) ? 0 : double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        private static void PutU16(byte[] b, int i, int v)
        {
            b[i] = (byte)(v & 0xFF);
            b[i + 1] = (byte)((v >> 8) & 0xFF);
        }

        private static void PutU32(byte[] b, int i, UInt32 v)
        {
            Array.Copy(BitConverter.GetBytes(v), 0, b, i, 4);
        }

        private static void PutDateTime(byte[] b, int i, string s)
        {
            DateTime dt = DateTime.ParseExact(s, "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            b[i] = (byte)(dt.Year - 2000);
            b[i + 1] = (byte)dt.Month;
            b[i + 2] = (byte)dt.Day;
            b[i + 3] = (byte)dt.Hour;
            b[i + 4] = (byte)dt.Minute;
            b[i + 5] = (byte)dt.Second;
        }

        private static void PutAscii(byte[] b, int i, string s)
        {
            // 16文字固定（空白詰め）
            byte[] bText = Encoding.ASCII.GetBytes(s.PadRight(16).Substring(0, 16));
            Array.Copy(bText, 0, b, i, 16);
        }

        private static void PutDotted(byte[] b, int i, string s)
        {
            string[] strPart = s.Split('.');
            for (int n = 0; n < 4 && n < strPart.Length; n++)
            {
                b[i + n] = (byte)ToInt(strPart[n]);
            }
        }

        private static int Crc16(byte[] b, int iLength)
        {
            // CRC-CCITT（初期値0xFFFF、多項式0x1021）
            int iCrc = 0xFFFF;
            for (int i = 0; i < iLength; i++)
            {
                iCrc ^= b[i] << 8;
                for (int n = 0; n < 8; n++)
                {
                    iCrc = (iCrc & 0x8000) != 0 ? ((iCrc << 1) ^ 0x1021) : (iCrc << 1);
                }
                iCrc &= 0xFFFF;
            }
            return iCrc;
        }
        #endregion
    }
}
