/*
 * Builds CSV exports of fastening work results, waveform samples, process parameters, event logs,
 * statistics and wireless status, and imports a process-parameter CSV back into a saved preset.
 * The constructor's target argument decides which header list is prepared: 0 for history, work and
 * waveform files, 2 for the event log, 3 for statistics, 4 for wireless status, and any other
 * value for parameters. Each writer reads only its own header field, so the instance must be built
 * with the matching target first. Writers assemble rows as lists of strings, open a ReadWriteCsv,
 * pass each cell to AddField and end each row with WriteLine. Failures are logged through
 * CommonDefine.LogWriteLine, shown in a message box and returned as false.
 * Read_ParameterInformation walks the row that Write_ParameterInformation writes, in the same
 * positional order, validates it and saves it through CommonDefine.SaveParameter after settling
 * any name clash with the user.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using SYNETIX.Properties;
using System.IO;
using System.Data;
using System.Text;
using System.Globalization;

namespace SYNETIX
{
    /// <summary>
    /// Keeps only header and lookup lists between calls; no file handle is held, because every
    /// writer creates, closes and in most cases disposes its own ReadWriteCsv within the call.
    /// </summary>
    internal class ExportCsv
    {
        /// <summary>
        /// Header of the waveform section of a work CSV, set only for target 0. Its twelve cells
        /// line up with the twelve values Write_WorkInformation adds for each WaveData sample.
        /// </summary>
        private List<string> lstWTitle;
        /// <summary>
        /// Header of the single-row parameter CSV, set for any target other than 0, 2, 3 and 4. It
        /// has 32 cells, in the same order as the 32 values Write_ParameterInformation emits.
        /// </summary>
        private List<string> lstPTitle;
        /// <summary>
        /// Header of the work-summary section, shared by both history writers and
        /// Write_WorkInformation. It is the tool serial cell followed by 33 titles from
        /// Form_Main.ColumnTitle, and it is set only for target 0.
        /// </summary>
        private List<string> lstTitle;
        /// <summary>
        /// Text lists filled by CommonDefine.CreateErrMsgList. Write_WorkInformation passes them to
        /// Code2ErrMessage to turn the NOK result code and the error code of a summary into cell
        /// text.
        /// </summary>
        private List<string> strNOKMessages;
        private List<string> strERRORMessages;
        /// <summary>
        /// Display texts for the snug detection methods and the cross-thread reduction settings.
        /// They are filled by CreateParamSnugMethod_CrossReductionMode when target is 0.
        /// </summary>
        private List<string> lstCsvSnugMethod;
        private List<string> lstCsvCrossReduction;
        /// <summary>
        /// Headers for the event log, statistics and wireless exports, set for targets 2, 3 and 4
        /// respectively. Each writer indexes its own list directly, with no null check.
        /// </summary>
        private List<string> lstLogTitle;
        private List<string> lstStatisticsTitle;
        private List<string> lstWirelessTitle;

        #region 相手先ごとのタイトル作成
        /// <summary>
        /// Only one branch runs, so afterwards at most one family of header lists is non-null. For
        /// example, new ExportCsv(1) and new ExportCsv(7) both build the parameter header. On such
        /// an instance, Write_EventLogList would meet a null lstLogTitle inside its try block and
        /// report a write error.
        /// </summary>
        public ExportCsv(int target)
        {
            if (target == 0)
            {
                // Cell order mirrors the values added per sample in Write_WorkInformation. The
                // unit suffixes are concatenated here, so the torque unit text is taken from
                // CommonDefine.StrTorqueUnit when the object is built, not when a file is written.
                lstWTitle = new List<string>
                {
                    Resources.CECstrToolSerial,
                    Resources.FMNdgvTitleCount,
                    Resources.FMNdgvTitleDate,
                    Resources.FMNdgvTitleTime,
                    Resources.FHDdgvClmImpacts + " " + CommonDefine.UNIT_PULSES,
                    Resources.FHDdgvClmRundown + " " + CommonDefine.UNIT_MS,
                    Resources.FHDdgvClmTorque + " [" + CommonDefine.StrTorqueUnit + "]",
                    Resources.FMNdgvTitleAngleNL + " [" + Resources.CMNstrUnitDeg + "]",
                    Resources.FMNdgvTitleAngleAS + " [" + Resources.CMNstrUnitDeg + "]",
                    Resources.FHDdgvClmRPM + " " + CommonDefine.UNIT_RPM,
                    Resources.UPRlblItemAngle + " [" + Resources.CMNstrUnitDeg + "]",
                    Resources.FHDdgvClmTorque + " " + CommonDefine.UNIT_AD
                };

                // ﾜｰｸﾃﾞｰﾀ情報csvのﾍｯﾀﾞ行の作成
                lstTitle = new List<string>();
                // The serial cell comes first because every history and work data row begins with
                // the serial number passed in by the caller.
                lstTitle.Add(Resources.CECstrToolSerial);
                // Exactly 33 titles are copied, giving 34 header cells. The row builders must
                // produce the same number of cells for the columns to line up.
                for (int i = 0; i < 33; i++)
                {
                    string strBffer = Form_Main.ColumnTitle[i];
                    // Embedded Environment.NewLine sequences are removed so each title is written
                    // as one cell without a line break.
                    lstTitle.Add(strBffer.Replace(Environment.NewLine, ""));
                }

                // csv出力のﾜｰｸｺﾝﾄﾛｰﾗのｴﾗｰﾒｯｾｰｼﾞ取得
                strNOKMessages = new List<string>();
                // Both lists start empty because CreateErrMsgList receives them by ref and fills
                // them.
                strERRORMessages = new List<string>();

                // エラーコードリスト作成
                CommonDefine.CreateErrMsgList(ref strNOKMessages, ref strERRORMessages);

                // 差異数分スナグ検知方法、クロススレッド防止リスト作成
                lstCsvSnugMethod = new List<string>();
                // These lists are created empty and then filled through the helper at the end of
                // the class, which clears each list before adding.
                lstCsvCrossReduction = new List<string>();
                CreateParamSnugMethod_CrossReductionMode(ref lstCsvSnugMethod, ref lstCsvCrossReduction);
            }
            else if (target == 2)
            {
                // Six cells, matching the six values Write_EventLogList takes from each
                // WorkLogInfo.
                lstLogTitle = new List<string>
                {
                    Resources.CELstrSeqNo,
                    Resources.CELstrDate,
                    Resources.CELstrTime,
                    Resources.CELstrEvtCode,
                    Resources.CELstrReserve,
                    Resources.CELstrGenerationPolynomial
                };
            }
            else if (target == 3)
            {
                // Fifteen cells, matching the fifteen values Write_StatisticsList takes from each
                // WorkStatisticsInfo.
                lstStatisticsTitle = new List<string>
                {
                    Resources.CELstrStatisticsSeqNo,
                    Resources.CELstrDate,
                    Resources.CELstrTime,
                    Resources.CELstrSendPacketCountMAC,
                    Resources.CELstrReceiveSuccessPacketCount,
                    Resources.CELstrAverageRSSIData,
                    Resources.CELstrAverageRSSIManagement,
                    Resources.CELstrAveragePHYSpeed,
                    Resources.CELstrCuttingCount,
                    Resources.CELstrSendPacketCountTLS,
                    Resources.CELstrReceivePacketCount,
                    Resources.CELstrTLSCuttingCount,
                    Resources.CELstrSendFailureRate,
                    Resources.CELstrWiFiSelectionChannel,
                    Resources.CELstrGenerationPolynomial
                };
            }
            else if (target == 4)
            {
                // Seven fixed cells plus 21 numbered receive-rate cells, 28 in total. They match
                // the 28 values Write_WirelessStatusList takes from one WorkWirelessInfo.
                lstWirelessTitle = new List<string>
                {
                    Resources.CELstrRecordDateTime,
                    Resources.CELstrChannel,
                    Resources.CELstrAverageRSSI, 
                    Resources.CELstrReceivePacketCount,
                    Resources.CELstrMinRoundTime,
                    Resources.CELstrMaxRoundTime,
                    Resources.CELstrAvgRoundTime,
                    Resources.CELstrSlSockRx_01,
                    Resources.CELstrSlSockRx_02,
                    Resources.CELstrSlSockRx_03,
                    Resources.CELstrSlSockRx_04,
                    Resources.CELstrSlSockRx_05,
                    Resources.CELstrSlSockRx_06,
                    Resources.CELstrSlSockRx_07,
                    Resources.CELstrSlSockRx_08,
                    Resources.CELstrSlSockRx_09,
                    Resources.CELstrSlSockRx_10,
                    Resources.CELstrSlSockRx_11,
                    Resources.CELstrSlSockRx_12,
                    Resources.CELstrSlSockRx_13,
                    Resources.CELstrSlSockRx_14,
                    Resources.CELstrSlSockRx_15,
                    Resources.CELstrSlSockRx_16,
                    Resources.CELstrSlSockRx_17,
                    Resources.CELstrSlSockRx_18,
                    Resources.CELstrSlSockRx_19,
                    Resources.CELstrSlSockRx_20,
                    Resources.CELstrSlSockRx_21,
                };
            }
            else
            {
                // Column positions must stay in step with Write_ParameterInformation, which writes
                // values in this order, and with Read_ParameterInformation, which reads them back
                // by index. Inserting a title here without changing both methods shifts every
                // later column. Labels containing CommonDefine.SUB_NEWLINE have it removed so the
                // header stays on one line.
                lstPTitle = new List<string>
                {
                    Resources.CECstrParamName,
                    Resources.UPRlblModelNumber,
                    Resources.UPRlblModeSetting,
                    Resources.UPRlblShutOffTorque,
                    Resources.FMNdgvTitleUpperLimitTrq,
                    Resources.FMNdgvTitleLowerLimitTrq,
                    Resources.UPRlblOffsetSlope,
                    Resources.UPRlblOffsetIntercept,
                    Resources.FMNdgvTitleUpperLimitAngleNL,
                    Resources.FMNdgvTitleLowerLimitAngleNL,
                    Resources.FMNdgvTitleUpperLimitAngleAS,
                    Resources.FMNdgvTitleLowerLimitAngleAS,
                    Resources.UPRchkAngleShutoffByAngleError.Replace(CommonDefine.SUB_NEWLINE, ""),
                    Resources.CECstrSnugDetectMethod,
                    Resources.CECstrSnugDetectThreshold,
                    Resources.CECstrSnugDetectStartAngle,
                    Resources.UPRlblRPMNoLoad,
                    Resources.UPRchkRPMSpeedControl,
                    Resources.UPRlblStorageFull,
                    Resources.UPRchkSupportDisableReverse,
                    Resources.UPRlblSupportRundownError.Replace(CommonDefine.SUB_NEWLINE, ""),
                    Resources.UPRlblSupportRetightening.Replace(CommonDefine.SUB_NEWLINE, ""),
                    Resources.UPRlblSupportCrossThread,
                    Resources.UPRrbtSupportThreadSoftStartUp,
                    Resources.UPRchkSupportCancelDataBeforeSnug.Replace(CommonDefine.SUB_NEWLINE, ""),
                    Resources.UPRlblSupportSnugTorqueDetection.Replace(CommonDefine.SUB_NEWLINE, ""),
                    Resources.CECstrBuzzerSetting,
                    Resources.CECstrRPMDuringImpacting.Replace(CommonDefine.SUB_NEWLINE, ""),
                    Resources.UPRlblSocket,
                    Resources.CECstrGraphSendingTiming
                    , Resources.CECstrPulsingTimeAlarm
                    , Resources.UPRrbtSnugPointDetectionLevel
                };
                // 工程ﾊﾟﾗﾒ-ﾀﾌｧｲﾙ(parameterinfo-csv)のﾍｯﾀﾞ行段数、ﾃﾞ-ﾀ行段数、縦並びに伴う更新
            }
        }
        #endregion

        #region 履歴csv出力

        /// <summary>
        /// 履歴情報csv出力
        /// </summary>
        /// <param name="dGV_Hist">履歴情報DataGridView</param>
        /// <param name="strFP">ファイルパス</param>
        /// <param name="strTT">タイトル（コメント）</param>
        /// <param name="strCMT">コメント</param>
        /// <param name="strSN">ツールのシリアルＮＯ</param>
        /// <param name="lstExportRows">エクスポートされた行Ｎｏリスト</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool Write_HistoryList(DataGridView dGV_Hist, string strFP, string strTT, string strCMT,
            string strSN, ref List<int> lstExportRows)
        {
            // タイトル作成
            var strTitle = "";
            var strTitleDate = strTT;
            // strTT is either CommonDefine.STR_OFFSET, which is replaced by the offset caption, or
            // a string cut into first eight characters, a space, the next two, a colon and the
            // next two. For example, "123456789012" becomes "12345678 90:12". A string shorter
            // than twelve characters makes Substring throw before the try block, so that exception
            // reaches the caller.
            if (strTitleDate.Equals(CommonDefine.STR_OFFSET))
            {
                strTitle = Resources.FMNstrOffset;
            }
            else
            {
                strTitle = strTitleDate.Substring(0, 8) + " " + strTitleDate.Substring(8, 2) + ":"
                               + strTitleDate.Substring(10, 2);
            }

            var strComment = strCMT;
            var strSerialNO = strSN;

            // CSV書き込みのStringリスト作成
            var strRowTitle = new List<string>();
            // Title and comment each become a separate one-cell row above the header, so the file
            // opens with two single-field lines.
            strRowTitle.Add(strTitle);
            strRowTitle.Add(strComment);
            var lstClmnVal = new List<List<string>>();
            // The shared lstTitle list is added by reference as the header row; it is only read
            // here.
            lstClmnVal.Add(lstTitle);
            // 全行のカラム分ループ
            for (var cou = 0; dGV_Hist.Rows.Count > cou; cou++)
            {
                // ﾁｪｯｸﾎﾞｯｸｽがtrueのとき
                if (Convert.ToBoolean(dGV_Hist.Rows[cou].Cells[0].Value))
                {
                    // Column 0 holds the checkbox, and only rows whose value converts to true are
                    // exported; Convert.ToBoolean returns false for a null value. Indices are
                    // appended to the caller's list without clearing it, and before the file is
                    // opened, so they stay recorded even when writing fails later.
                    lstExportRows.Add(cou);

                    // csv出力用にｶﾗﾑ別に1行のﾘｽﾄを作成
                    var clmnLst = new List<string>();
                    // The serial number takes the place of the skipped checkbox column, so each
                    // exported row has as many cells as the grid has columns.
                    clmnLst.Add(strSerialNO);
                    for (var clm = 1; clm < dGV_Hist.Rows[cou].Cells.Count; clm++)
                    {
                        // The header is compared after SUB_NEWLINE is removed, so a grid header
                        // shown on two lines can still match Form_Main.ColumnTitle[1].
                        var clmnTitle = dGV_Hist.Columns[clm].HeaderText.Replace(CommonDefine.SUB_NEWLINE, "");
                        var strVal = dGV_Hist.Rows[cou].Cells[clm].Value.ToString();
                        // 作業日時ｶﾗﾑの場合
                        if (clmnTitle.Equals(Form_Main.ColumnTitle[1]))
                        {
                            // yyyyMMddの形式に変更する
                            strVal = DateTime.Parse(strVal)
                                .ToString("yyyyMMdd", CultureInfo.CreateSpecificCulture("en-US"));
                        }

                        // For the date column, strVal has been parsed with the current culture and
                        // rewritten as yyyyMMdd under en-US formatting. Text that DateTime.Parse
                        // cannot read throws here, outside the try block.
                        clmnLst.Add(strVal);
                    }

                    lstClmnVal.Add(clmnLst);
                }
            }

            // CSV出力
            var rwCsv = new ReadWriteCsv(Encoding.GetEncoding("utf-8"), CommonDefine.Csv);
            var strMsg = "";
            // bRet starts true so the catch block can tell the two failures apart. An open failure
            // leaves bRet false and shows MSG_CEC01; a failure while writing rows leaves it true
            // and shows MSG_CEC02.
            var bRet = true;
            try
            {
                // The text OpenFile returns in strMsg becomes the exception message, and the catch
                // block writes that message to the log.
                bRet = rwCsv.OpenFile(strFP, "w", ref strMsg);
                if (!bRet)
                    throw new Exception(strMsg);

                // タイトル印字
                for (var cou = 0; cou < strRowTitle.Count; cou++)
                {
                    // Each title row holds exactly one field followed by WriteLine.
                    rwCsv.AddField(strRowTitle[cou]);
                    rwCsv.WriteLine();
                }

                // ﾍｯﾀﾞ、ﾃﾞｰﾀ部印字
                for (var i = 0; i < lstClmnVal.Count; i++)
                {
                    // lstClmnVal[0] is the header and the remaining entries are the checked rows
                    // in grid order. With no checked rows, the file still gets the two title lines
                    // and the header.
                    var addLst = lstClmnVal[i];
                    for (var n = 0; n < addLst.Count; n++)
                    {
                        rwCsv.AddField(addLst[n]);
                    }

                    rwCsv.WriteLine();
                }
            }
            catch (Exception r)
            {
                // ログ書き込み Chg 2020/12/01
                CommonDefine.LogWriteLine("ERR", r.HResult, r.Message);

                if (!bRet)
                {
                    MessageBox.Show(Resources.MSG_CEC01, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Resources.MSG_CEC02, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                // The finally block still runs CloseFile after this return, including when
                // OpenFile itself failed.
                return false;
            }
            finally
            {
                rwCsv.CloseFile();
            }

            return true;
        }

        /// <summary>
        /// 履歴情報csv出力(SQLight用)
        /// </summary>
        /// <param name="dGV_Hist">履歴情報DataTable</param>
        /// <param name="strFP">ファイルパス</param>
        /// <param name="strTT">タイトル（コメント）</param>
        /// <param name="strCMT">コメント</param>
        /// <param name="strSN">ツールのシリアルＮＯ</param>
        /// <param name="lstExportRows">エクスポートされた行Ｎｏリスト</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool Write_HistoryList2(DataTable dGV_Hist, string strFP, string strTT, string strCMT,
                                        string strSN, ref List<int> lstExportRows)
        {
            // タイトル作成
            var strTitle = "";
            var strTitleDate = strTT;
            // Same title rule as the grid version. STR_OFFSET gives the offset caption; anything
            // else needs at least twelve characters to be cut into eight, space, two, colon, two.
            if (strTitleDate.Equals(CommonDefine.STR_OFFSET))
            {
                strTitle = Resources.FMNstrOffset; // オフセット値取得
            }
            else
            {
                strTitle = strTitleDate.Substring(0, 8) + " " + strTitleDate.Substring(8, 2) + ":"
                               + strTitleDate.Substring(10, 2);
            }

            var strComment = strCMT;
            var strSerialNO = strSN;

            // CSV書き込みのStringリスト作成
            var strRowTitle = new List<string>();
            strRowTitle.Add(strTitle);
            strRowTitle.Add(strComment);
            var lstClmnVal = new List<List<string>>();
            lstClmnVal.Add(lstTitle);
            // 全行のカラム分ループ
            for (var row = 0; row <= dGV_Hist.Rows.Count - 1; row++)
            {
                // Reads a DataTable instead of a grid, so the checkbox value comes from column 0
                // of the DataRow.
                var drow = dGV_Hist.Rows[row];
                // ﾁｪｯｸﾎﾞｯｸｽがtrueのとき
                if (Convert.ToBoolean(drow[0]))
                {
                    // The recorded index is the DataTable row position, and the caller's list is
                    // appended to without being cleared.
                    lstExportRows.Add(row);

                    // csv出力用にｶﾗﾑ別に1行のﾘｽﾄを作成
                    var clmnLst = new List<string>();
                    clmnLst.Add(strSerialNO);
                    // Positions 1 to ItemArray.Length - 1 are the table's column indices, so
                    // column 0 (the checkbox) is replaced by the serial number cell.
                    for (var clm = 1; clm <= drow.ItemArray.Length - 1; clm++)
                    {
                        // ColumnName is compared as is, with no SUB_NEWLINE stripping, against
                        // Form_Main.ColumnTitle[1] to find the date column.
                        var clmnTitle = dGV_Hist.Columns[clm].ColumnName;
                        var strVal = drow[clm].ToString();
                        // 作業日時ｶﾗﾑの場合
                        if (clmnTitle.Equals(Form_Main.ColumnTitle[1]))
                        {
                            // yyyyMMddの形式に変更する
                            strVal = DateTime.Parse(strVal)
                                .ToString("yyyyMMdd", CultureInfo.CreateSpecificCulture("en-US"));
                        }

                        clmnLst.Add(strVal);
                    }

                    lstClmnVal.Add(clmnLst);
                }
            }

            // CSV出力
            var rwCsv = new ReadWriteCsv(Encoding.GetEncoding("utf-8"), CommonDefine.Csv);
            var strMsg = "";
            // As in the grid version, bRet separates an open failure (MSG_CEC01) from a write
            // failure (MSG_CEC02) in the catch block.
            var bRet = true;
            try
            {
                bRet = rwCsv.OpenFile(strFP, "w", ref strMsg);
                if (!bRet)
                    throw new Exception(strMsg);

                // タイトル印字
                for (var i = 0; i < strRowTitle.Count; i++)
                {
                    rwCsv.AddField(strRowTitle[i]);
                    rwCsv.WriteLine();
                }

                // ﾍｯﾀﾞ、ﾃﾞｰﾀ部印字
                for (var i = 0; i < lstClmnVal.Count; i++)
                {
                    var addLst = lstClmnVal[i];
                    for (var n = 0; n < addLst.Count; n++)
                    {
                        rwCsv.AddField(addLst[n]);
                    }

                    rwCsv.WriteLine();
                }
            }
            catch (Exception r)
            {
                // ログ書き込み Chg 2020/12/01
                CommonDefine.LogWriteLine("ERR", r.HResult, r.Message);

                if (!bRet)
                {
                    MessageBox.Show(Resources.MSG_CEC01, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Resources.MSG_CEC02, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                return false;
            }
            finally
            {
                // CloseFile and then Dispose run on every exit path, including the return from the
                // catch block.
                rwCsv.CloseFile();
                rwCsv.Dispose();
            }

            return true;
        }
        #endregion

        #region 各ﾌｧｲﾙCSV出力
        /// <summary>
        /// 作業情報CSVファイル出力
        /// </summary>
        /// <param name="clsWInfo">作業情報クラス</param>
        /// <param name="strFP">ファイルパス</param>
        /// <param name="strSN">工具シリアルＮＯ</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool Write_WorkInformation(WorkInformation clsWInfo, string strFP, string strSN)
        {
            // タイトル作成
            var strFolderPath = clsWInfo.Summary.FolderPath;
            // Only the last path segment of Summary.FolderPath is used as the title. Unless that
            // segment equals STR_OFFSET, it must have at least twelve characters; it is then cut
            // into eight, space, two, colon, two, like the history titles.
            strFolderPath = strFolderPath.Substring(strFolderPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
            if (!strFolderPath.Equals(CommonDefine.STR_OFFSET))
                strFolderPath = strFolderPath.Substring(0, 8) + " " + strFolderPath.Substring(8, 2) + ":"
                                + strFolderPath.Substring(10, 2);

            // データ取得
            var strComment = clsWInfo.Comment;
            var strSerialNO = strSN;
            // The process name is the SDT file name with CommonDefine.EXT_SDT removed. Replace
            // removes every occurrence of that text, not only a trailing one.
            var strPName = clsWInfo.Summary.SdtFileName.Replace(CommonDefine.EXT_SDT, "");
            // The date part of WorkDateTime is written as yyyyMMdd under en-US formatting.
            var strDate = clsWInfo.Summary.WorkDateTime.Date.ToString("yyyyMMdd",
                CultureInfo.CreateSpecificCulture("en-US"));
            // TimeSpan's general short format drops the leading zero of the hour. For example, 9 h
            // 5 min 7 s becomes 9:05:07, and fractional seconds appear only when they are
            // non-zero.
            var strTime = clsWInfo.Summary.WorkDateTime.TimeOfDay.ToString("g");

            // タイトル＋サマリー
            var strRowTitle = new List<string>();
            strRowTitle.Add(strFolderPath);
            strRowTitle.Add(strComment);

            // ﾍｯﾀﾞ行ﾘｽﾄ作成
            var lstClmnVal = new List<List<string>>();
            // The header is followed by exactly one data row. The values added below total 34,
            // matching the 34 header cells: four identity cells, result, NOK detail, four torques,
            // six angles, and 18 more.
            lstClmnVal.Add(lstTitle);

            var lstWorkVal = new List<string>();

            lstWorkVal.Add(strSerialNO);    //工具シリアルNO
            lstWorkVal.Add(strPName);       //作業名
            lstWorkVal.Add(strDate);        //作業日時：日付
            lstWorkVal.Add(strTime);        //作業日時：時刻

            // 作業結果
            string strWorkResult;
            // WorkResult true gives WORK_RESULT_OK and false gives WORK_RESULT_NOK.
            var summ = clsWInfo.Summary;
            // 作業判定
            if (summ.WorkResult)
            {
                // 判定：OK
                strWorkResult = CommonDefine.WORK_RESULT_OK;
            }
            else
            {
                // 判定：NOK
                strWorkResult = CommonDefine.WORK_RESULT_NOK;
            }

            lstWorkVal.Add(strWorkResult);

            // NOK詳細
            string strNOKDetail = CommonDefine.Code2ErrMessage(summ.WorkNOKResult, strNOKMessages);

            // The NOK reason is looked up in the list the constructor loaded, so this method
            // relies on target 0.
            lstWorkVal.Add(strNOKDetail);

            // Torque values pass through ChangeUnitTorqueVal and are then written with default
            // ToString, so the decimal separator follows the current culture.
            lstWorkVal.Add(CommonDefine.ChangeUnitTorqueVal(summ.TorqueResult).ToString());       // 締結トルク
            lstWorkVal.Add(CommonDefine.ChangeUnitTorqueVal(summ.TorqueTarget).ToString());       // トルク_設定値
            lstWorkVal.Add(CommonDefine.ChangeUnitTorqueVal(summ.TorqueMaxLimit).ToString());     // トルク_上限値
            lstWorkVal.Add(CommonDefine.ChangeUnitTorqueVal(summ.TorqueMinLimit).ToString());     // トルク_下限値
            // Angles are rounded to whole degrees, away from zero. So 12.5 becomes 13 and -12.5
            // becomes -13, where the default banker's rounding would give 12 and -12.
            lstWorkVal.Add(Math.Round(summ.AngleNoLoad, MidpointRounding.AwayFromZero).ToString());         // ボルト回転角_トルク締め前の角度
            lstWorkVal.Add(Math.Round(summ.AngleNoLoadMaxLimit, MidpointRounding.AwayFromZero).ToString()); // ボルト回転角_トルク締め前の角度_上限値
            lstWorkVal.Add(Math.Round(summ.AngleNoLoadMinLimit, MidpointRounding.AwayFromZero).ToString()); // ボルト回転角_下限値
            lstWorkVal.Add(Math.Round(summ.AngleAfterSnug, MidpointRounding.AwayFromZero).ToString());      // ボルト回転角_トルク締め後の角度
            lstWorkVal.Add(Math.Round(summ.AngleAfterSnugMaxLimit, MidpointRounding.AwayFromZero).ToString()); // ボルト回転角_トルク締め後の角度_上限値
            lstWorkVal.Add(Math.Round(summ.AngleAfterSnugMinLimit, MidpointRounding.AwayFromZero).ToString()); // ボルト回転角_トルク締め後の角度_下限値
            // Pulse count, fastening time, battery level and the two internal temperatures are
            // written with Convert.ToString, without rounding or unit conversion.
            lstWorkVal.Add(Convert.ToString(summ.PulseNumber));         // 総打撃回数
            lstWorkVal.Add(Convert.ToString(summ.FasteningTime));       // 締付時間
            lstWorkVal.Add(Convert.ToString(summ.BatteryLebel));        // 電池レベル

            lstWorkVal.Add(Convert.ToString(summ.CTinTool));            // ツール内部温度
            lstWorkVal.Add(Convert.ToString(summ.DTinTool));            // ドライバ内部温度

            // スナグ検知方法を特定文字列に変更
            int intSnugMode = summ.Parameter.SnugMode;
            // SnugMode indexes CommonDefine.ListSnugMethod directly. A value outside the list
            // throws ArgumentOutOfRangeException before the try block, so the caller receives it.
            string strSnugMode = CommonDefine.ListSnugMethod[intSnugMode];
            lstWorkVal.Add(strSnugMode);

            // Each branch adds exactly two cells so later columns stay aligned. Mode 1 writes the
            // threshold (F2) and start angle (F1), mode 2 writes the snug-point torque (F1) and an
            // empty cell, and any other mode writes two empty cells. For example, a converted
            // threshold of 3.456 is written as 3.46.
            if (intSnugMode == 1)
            {
                // 最低締付トルク_締速度切替検知設定値
                lstWorkVal.Add(CommonDefine.ChangeUnitTorqueVal(summ.Parameter.SnugDetectThresh).ToString("F2"));

                // スナグ設定ﾀｰｹﾞｯﾄ角度
                lstWorkVal.Add(summ.Parameter.SnugDetectStartAngle.ToString("F1"));

            }
            else if (intSnugMode == 2)
            {
                // 最低締付トルク_締速度切替検知設定値
                lstWorkVal.Add(CommonDefine.ChangeUnitTorqueVal(summ.Parameter.SnugPointTorque).ToString("F1"));
                lstWorkVal.Add("");
            }
            else
            {
                // 最低締付トルク_締速度切替検知設定値
                lstWorkVal.Add("");

                // スナグ設定ﾀｰｹﾞｯﾄ角度
                lstWorkVal.Add("");
            }

            lstWorkVal.Add(Convert.ToString(summ.Parameter.SnugPointDetectionLevel));  // スナグ検知レベル

            // AngleShutOff is shown with the localized enable or disable text, while
            // DisableReverse uses the ON or OFF text.
            string strAngleShutoff = summ.Parameter.AngleShutOff == true ? Resources.FCPstrEnable : Resources.FCPstrDisable;
            lstWorkVal.Add(strAngleShutoff); // 角度で締付終了

            lstWorkVal.Add(Convert.ToString(summ.Parameter.RpmNoLoadValue));    // 締付速度_無負荷時回転速度
            lstWorkVal.Add(summ.Parameter.DisableReverse ? Resources.CMNstrON : Resources.CMNstrOFF);   // 逆回転入力システム無効
            lstWorkVal.Add(summ.Parameter.RundownErrDetecValue.ToString("F1")); // ビットはずれ検出最大時間
            lstWorkVal.Add(summ.Parameter.RetightPrevention.ToString("F1"));    // 再締付防止判定角度

            int intCrossThreadReduction = summ.Parameter.CrossThreadReduction;
            // CrossThreadReduction indexes ListCrossThreadReduction the same way SnugMode indexes
            // its list, so it must also be a valid index.
            string strCrossThreadReduction = CommonDefine.ListCrossThreadReduction[intCrossThreadReduction];
            lstWorkVal.Add(strCrossThreadReduction);                               // クロススレッド防止機能

            // The SSUS timing cell is filled only when cross-thread reduction is 1; any other
            // setting leaves it empty, keeping the column count fixed.
            string strSSUStiming = intCrossThreadReduction == 1 ? summ.Parameter.SSUStiming.ToString("F1") : "";
            lstWorkVal.Add(strSSUStiming);                                         // SSUSﾀｲﾐﾝｸﾞ
            lstWorkVal.Add(summ.Parameter.SnugDetectDelay.ToString("F1"));         // スナグ検出遅延時間

            // ErrorMessage is cast to int before it is looked up in the error text list.
            string strErrMessage = CommonDefine.Code2ErrMessage((int)summ.ErrorMessage, strERRORMessages);
            lstWorkVal.Add(strErrMessage); // 締付NGのときの理由コード

            // csv出力用にｶﾗﾑ別に1行のﾘｽﾄを作成
            lstClmnVal.Add(lstWorkVal);

            // グラフデータ作成
            var lstWaveVal = new List<List<string>>();
            // ﾍｯﾀﾞ行ﾘｽﾄ作成
            lstWaveVal.Add(lstWTitle);
            // グラフデータ上書き
            for (var i = 0; i < clsWInfo.WaveData.Count; i++)
            {
                // csv出力用にｶﾗﾑ別に1行のﾘｽﾄを作成
                var lstWavBffr = new List<string>();
                // Each sample row repeats serial, process name, date and time so every waveform
                // line can be identified on its own. Eight sample values follow, for twelve cells
                // matching lstWTitle.
                lstWavBffr.Add(strSerialNO);
                lstWavBffr.Add(strPName);
                lstWavBffr.Add(strDate);
                lstWavBffr.Add(strTime);
                lstWavBffr.Add(clsWInfo.WaveData[i].usHitCount.ToString());
                // ﾏｲｺﾝ時間 [msec]単位に変換
                var uiBffr = clsWInfo.WaveData[i].uiTime / 10.0;
                lstWavBffr.Add(uiBffr.ToString());
                // Only the element of dTorqueForView at CommonDefine.UnitSelNo is written here,
                // while the last cell carries the raw usTorqueAD value.
                lstWavBffr.Add(clsWInfo.WaveData[i].dTorqueForView[CommonDefine.UnitSelNo].ToString());
                lstWavBffr.Add(clsWInfo.WaveData[i].uiAngleNoLoad.ToString());
                lstWavBffr.Add(clsWInfo.WaveData[i].uiAngleRundown.ToString());
                lstWavBffr.Add(clsWInfo.WaveData[i].dRPM.ToString());
                lstWavBffr.Add(clsWInfo.WaveData[i].uiAngle.ToString());
                lstWavBffr.Add(clsWInfo.WaveData[i].usTorqueAD.ToString());
                // 配列ﾃﾞｰﾀ格納
                lstWaveVal.Add(lstWavBffr);
            }

            // CSV出力
            var rwCsv = new ReadWriteCsv(Encoding.GetEncoding("utf-8"), CommonDefine.Csv);
            var strMsg = "";
            var bRet = true;
            try
            {
                // Open failure and write failure are told apart through bRet, as in the history
                // writers.
                bRet = rwCsv.OpenFile(strFP, "w", ref strMsg);
                if (!bRet)
                    throw new Exception(strMsg);

                // タイトル印字
                for (var cou = 0; cou < strRowTitle.Count; cou++)
                {
                    rwCsv.AddField(strRowTitle[cou]);
                    rwCsv.WriteLine();
                }

                // ﾍｯﾀﾞ、ﾃﾞｰﾀ部印字
                for (var i = 0; i < lstClmnVal.Count; i++)
                {
                    var addLst = lstClmnVal[i];
                    for (var n = 0; n < addLst.Count; n++)
                    {
                        rwCsv.AddField(addLst[n]);
                    }

                    rwCsv.WriteLine();
                }

                // グラフﾍｯﾀﾞ、ﾃﾞｰﾀ部印字
                for (var i = 0; i < lstWaveVal.Count; i++)
                {
                    var addLst = lstWaveVal[i];
                    for (var n = 0; n < addLst.Count; n++)
                    {
                        rwCsv.AddField(addLst[n]);
                    }

                    rwCsv.WriteLine();
                }
            }
            catch (Exception r)
            {
                // ログ書き込み Chg 2020/12/01
                CommonDefine.LogWriteLine("ERR", r.HResult, r.Message);

                if (!bRet)
                {
                    MessageBox.Show(Resources.MSG_CEC01, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Resources.MSG_CEC02, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                return false;
            }
            finally
            {
                // The file is closed and disposed whether the write succeeded, failed to open or
                // failed midway.
                rwCsv.CloseFile();
                rwCsv.Dispose();
            }

            return true;
        }
        #endregion

        #region 工程パラCSV出力
        /// <summary>
        /// 工程パラメータCSVファイル出力
        /// </summary>
        /// <param name="clsPInfo">工程パラ情報クラス</param>
        /// <param name="strFP">ファイルパス</param>
        /// <param name="strPN">ファイル名</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool Write_ParameterInformation(ParameterInfo clsPInfo, string strFP, string strPN)
        {
            // Builds one flat row of 32 values whose order must match lstPTitle and the index walk
            // in Read_ParameterInformation. The file ends up with exactly two lines, header and
            // data.
            var lstClmnVal = new List<string>();
            // 工程ﾊﾟﾗﾒ-ﾀﾌｧｲﾙ(parameterinfo-csv)のﾍｯﾀﾞ行段数、ﾃﾞ-ﾀ行段数、縦並びに伴う更新

            // データ取得
            lstClmnVal.Add(strPN);

            // ツール型式
            var sbBffr = clsPInfo.ToolModelType;
            // ToolModelType is an index into ListModelType. Its text is written, and the reader
            // turns the text back into an index with IndexOf.
            var strBffr = CommonDefine.ListModelType[sbBffr];
            lstClmnVal.Add(strBffr);

            // ツールモード
            strBffr = clsPInfo.ToolMode.ToString();
            // ((緩める作業モードが作業禁止モードに変更され、csv i/oは"2")
            if (strBffr == "4")
            {
                // Internal mode 4 is written as 2, and the reader maps 2 back to 4, so mode 4
                // survives a round trip. Every other mode is written as its own number.
                strBffr = "2";
            }

            lstClmnVal.Add(strBffr);
            strBffr = clsPInfo.TorqueTarget.ToString("F1");
            lstClmnVal.Add(strBffr);
            strBffr = clsPInfo.TorqueMAXlimit.ToString("F1");
            lstClmnVal.Add(strBffr);
            strBffr = clsPInfo.TorqueMINlimit.ToString("F1");
            lstClmnVal.Add(strBffr);
            strBffr = clsPInfo.TorqueOffsetCT.ToString("F2");
            lstClmnVal.Add(strBffr);
            strBffr = clsPInfo.TorqueOffsetDT.ToString("F2");
            lstClmnVal.Add(strBffr);
            strBffr = clsPInfo.AngleNLmaxlimit.ToString();
            lstClmnVal.Add(strBffr);
            strBffr = clsPInfo.AngleNLminlimit.ToString();
            lstClmnVal.Add(strBffr);
            strBffr = clsPInfo.AngleASmaxlimit.ToString();
            lstClmnVal.Add(strBffr);
            strBffr = clsPInfo.AngleASminlimit.ToString();
            lstClmnVal.Add(strBffr);

            // Booleans become 0 or 1, the only values the reader accepts for these cells.
            strBffr = Convert.ToInt32(clsPInfo.AngleShutOff).ToString();
            lstClmnVal.Add(strBffr);

            var intSnugMode = clsPInfo.SnugMode;
            strBffr = clsPInfo.SnugMode.ToString();
            lstClmnVal.Add(strBffr);                                            // スナグ検知方法

            // Mode 1 writes the threshold (F2) and start angle, mode 2 writes the snug-point
            // torque (F1) and "0", and other modes write "0" twice. The reader reads or skips
            // these two positions by the same mode rule.
            if (intSnugMode == 1)
            {
                strBffr = clsPInfo.SnugDetectThresh.ToString("F2");
                lstClmnVal.Add(strBffr);                                            // 最低締付トルク_締速度切替検知設定値
                strBffr = clsPInfo.SnugDetectStartAngle.ToString();
                lstClmnVal.Add(strBffr);                                            // スナグ設定ﾀｰｹﾞｯﾄ角度
            }
            else if (intSnugMode == 2)
            {
                strBffr = clsPInfo.SnugPointTorque.ToString("F1");
                lstClmnVal.Add(strBffr);
                strBffr = "0";
                lstClmnVal.Add(strBffr);                                            // スナグ設定ﾀｰｹﾞｯﾄ角度
            }
            else
            {
                strBffr = "0";
                lstClmnVal.Add(strBffr);                                            // 最低締付トルク_締速度切替検知設定値
                lstClmnVal.Add(strBffr);                                            // スナグ設定ﾀｰｹﾞｯﾄ角度
            }

            strBffr = clsPInfo.RpmNoLoadValue.ToString();
            lstClmnVal.Add(strBffr);                                            // 締付速度_無負荷時回転速度

            // The flag is written inverted: RpmVariableSpeedCont true gives "0" and false gives
            // "1". The reader negates it again.
            strBffr = Convert.ToInt32(!clsPInfo.RpmVariableSpeedCont).ToString();
            lstClmnVal.Add(strBffr);                                            // 締付速度_締速度切替

            strBffr = clsPInfo.StorageFull.ToString();
            lstClmnVal.Add(strBffr);                                            // ｽﾄ-ﾚｼﾞ容量

            strBffr = Convert.ToInt32(clsPInfo.DisableReverse).ToString();
            lstClmnVal.Add(strBffr);                                            // 逆回転入力ｼｽﾃﾑ無効

            strBffr = clsPInfo.RundownErrDetecValue.ToString("F1");
            lstClmnVal.Add(strBffr);                                            // ﾋﾞｯﾄはずれ検出最大時間

            strBffr = clsPInfo.RetightPrevention.ToString("F1");
            lstClmnVal.Add(strBffr);                                            // 再締付防止判定角度

            strBffr = clsPInfo.CrossThreadReduction.ToString();
            lstClmnVal.Add(strBffr);                                            // ｸﾛｽｽﾚｯﾄﾞ防止機能

            // SSUS timing is written whatever the cross-thread setting is, unlike the work CSV,
            // which leaves it empty.
            strBffr = clsPInfo.SSUStiming.ToString("F1");
            lstClmnVal.Add(strBffr);                                            // SSUS ﾀｲﾐﾝｸﾞ

            strBffr = Convert.ToInt32(clsPInfo.CancelBeforeSnug).ToString();
            lstClmnVal.Add(strBffr);                                            // ｽﾅｸﾞ検知前ﾃﾞｰﾀｷｬﾝｾﾙ

            strBffr = clsPInfo.SnugDetectDelay.ToString("F1");
            lstClmnVal.Add(strBffr);                                            // ｽﾅｸﾞ検知遅延時間

            strBffr = clsPInfo.Buzzer.ToString();
            lstClmnVal.Add(strBffr);                                            // ﾌﾞｻﾞｰ設定

            strBffr = clsPInfo.ConstantSpeedControlSpeed.ToString();
            lstClmnVal.Add(strBffr);                                            // 等速制御回転速度

            strBffr = clsPInfo.TorqueSocketLength.ToString();
            lstClmnVal.Add(strBffr);                                            // ｿｹｯﾄ長さ

            // Two fixed "0" cells keep positions 29 and 30 occupied; the reader steps over both
            // without reading them.
            strBffr = "0";
            lstClmnVal.Add(strBffr);                                            // 旧バージョン互換用

            strBffr = "0";
            lstClmnVal.Add(strBffr);                                            // 旧バージョン互換用

            // This is the last cell, at index 31. The reader takes it only when the data row has
            // more than 31 fields.
            strBffr = clsPInfo.SnugPointDetectionLevel.ToString();              // スナグ検知レベル
            lstClmnVal.Add(strBffr);

            // CSV出力
            var rwCsv = new ReadWriteCsv(Encoding.GetEncoding("utf-8"));
            string strMsg = "";
            var bRet = true;
            try
            {
                bRet = rwCsv.OpenFile(strFP, "w", ref strMsg);
                if (!bRet)
                    throw new Exception(strMsg);

                // ﾍｯﾀﾞ印字
                var intTitleLetterCount = lstPTitle.Count;
                for (var i = 0; i < intTitleLetterCount; i++)
                {
                    rwCsv.AddField(lstPTitle[i]);
                }

                rwCsv.WriteLine();

                // ﾃﾞｰﾀ印字
                var intDataLetterCount = lstClmnVal.Count;
                for (var i = 0; i < intDataLetterCount; i++)
                {
                    rwCsv.AddField(lstClmnVal[i]);
                }

                rwCsv.WriteLine();
            }
            catch (Exception r)
            {
                // ログ書き込み Chg 2020/12/01
                CommonDefine.LogWriteLine("ERR", r.HResult, r.Message);

                if (!bRet)
                {
                    MessageBox.Show(Resources.MSG_CEC01, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Resources.MSG_CEC02, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                // CloseFile and Dispose still run in the finally block after this return.
                return false;
            }
            finally
            {
                rwCsv.CloseFile();
                rwCsv.Dispose();
            }

            return true;
        }

        /// <summary>
        /// 工程パラメータソフトから読み込む
        /// </summary>
        /// <param name="strFP">ファイルパス</param>
        /// <param name="strPD">プリセットフォルダパス</param>
        /// <param name="strPName">プリセット名</param>
        /// <param name="clsPI">パラメータ情報クラス</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool Read_ParameterInformation(string strFP, string strPD, ref string strPName, ref ParameterInfo clsPI)
        {
            // Stays false unless a SaveParameter call succeeds; every validation failure returns
            // it as false.
            bool returnResult = false;

            int lendata;
            // Indices 0 to 31 are read below, matching the 32 cells Write_ParameterInformation
            // writes.
            var data = new string[32];
            Encoding enc;
            try
            {
                // 文字コード取得
                enc = ReadWriteCsv.GetCode(strFP);
                if (enc == null)
                    throw new Exception();
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.MSG_CEC01, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

                return returnResult;
            }

            ReadWriteCsv rwCsv = new ReadWriteCsv(enc);
            var strMsg = "";
            var bRet = true;
            try
            {
                bRet = rwCsv.OpenFile(strFP, "r", ref strMsg);
                if (!bRet)
                    throw new Exception(strMsg);

                // ﾍｯﾀﾞ部読出し
                lendata = rwCsv.ReadLine(ref data);
                // データ部読出し
                lendata = rwCsv.ReadLine(ref data);
            }
            catch (Exception r)
            {
                // ログ書き込み Chg 2020/12/01
                CommonDefine.LogWriteLine("ERR", r.HResult, r.Message);

                if (!bRet)
                {
                    MessageBox.Show(Resources.MSG_CEC01, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show(Resources.MSG_CEC03, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }

                return false;
            }
            finally
            {
                rwCsv.CloseFile();
                rwCsv.Dispose();
            }

            // At least 31 is required. With exactly 31, index 31 is not read and the snug
            // detection level defaults to 0.
            if (lendata >= 31)
            {
                // 格納
                try
                {
                    // 工程ﾊﾟﾗﾒ-ﾀﾌｧｲﾙ(parameterinfo-csv)のﾍｯﾀﾞ行段数、ﾃﾞ-ﾀ行段数、縦並びに伴う更新

                    // パラ工具ﾀｲﾌﾟ確認
                    var intBitmap = 0;
                    // intBitmap is increased inside each index expression, so it always points at
                    // the cell just read; this first one reads data[1], the model text.
                    var strBitmap = data[intBitmap += 1];
                    // The model text must appear in ListModelType, and its position becomes
                    // ToolModelType; unknown text shows MSG_CEC08 and returns false.
                    var buff = CommonDefine.ListModelType.IndexOf(strBitmap);
                    if (buff == -1)
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }
                    // 工具ﾀｲﾌﾟ更新
                    clsPI.ToolModelType = CommonDefine.ListModelType.IndexOf(data[intBitmap]);
                    // Runs as soon as the model is known, because lstShutOffParam, used after the
                    // socket length check below, is built from the model's group.
                    CommonDefine.MakeShutOffParamList(CommonDefine.ListModelGroup[clsPI.ToolModelType]);

                    // Valid CSV modes are 0 to 3. A 2 is then stored as 4, the inverse of the
                    // writer's mapping.
                    var toolMode = Convert.ToInt32(data[intBitmap += 1]);
                    if ((toolMode < 0) || (toolMode > 3))
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    // ((緩める作業モードが作業禁止モードに変更され、csv i/oは"2")
                    if (toolMode == 2)
                        toolMode = 4;

                    clsPI.ToolMode = toolMode;
                    clsPI.TorqueTarget = Convert.ToDouble(data[intBitmap += 1]);
                    clsPI.TorqueMAXlimit = Convert.ToDouble(data[intBitmap += 1]);
                    clsPI.TorqueMINlimit = Convert.ToDouble(data[intBitmap += 1]);
                    clsPI.TorqueOffsetCT = Convert.ToDouble(data[intBitmap += 1]);
                    clsPI.TorqueOffsetDT = Convert.ToDouble(data[intBitmap += 1]);
                    clsPI.AngleNLmaxlimit = Convert.ToDouble(data[intBitmap += 1]);
                    clsPI.AngleNLminlimit = Convert.ToDouble(data[intBitmap += 1]);
                    clsPI.AngleASmaxlimit = Convert.ToDouble(data[intBitmap += 1]);
                    clsPI.AngleASminlimit = Convert.ToDouble(data[intBitmap += 1]);

                    // Every boolean cell must be exactly 0 or 1. Any other integer shows MSG_CEC08
                    // and returns false; non-numeric text throws in Convert.ToInt32 and is caught
                    // below as MSG_CEC11.
                    var bol = Convert.ToInt32(data[intBitmap += 1]);
                    if (!((bol == 0) || (bol == 1)))
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    clsPI.AngleShutOff = Convert.ToBoolean(bol);

                    var intSnugMode = Convert.ToInt32(data[intBitmap += 1]);
                    // Range checks use the counts kept in CommonDefine, so a mode equal to
                    // CountSnugMode is already rejected.
                    if (!(intSnugMode >= 0 && intSnugMode < CommonDefine.CountSnugMode))
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    clsPI.SnugMode = intSnugMode;

                    // Positions 14 and 15 are read or skipped by mode, so intBitmap reaches 15 in
                    // every branch. Mode 1 leaves SnugPointTorque as it was, and mode 2 leaves
                    // SnugDetectThresh as it was.
                    if (intSnugMode == 1)
                    {
                        clsPI.SnugDetectThresh = Convert.ToDouble(data[intBitmap += 1]);    // 最低締付トルク_締速度切替検知設定値
                        clsPI.SnugDetectStartAngle = Convert.ToDouble(data[intBitmap += 1]); // スナグ設定ターゲット角度
                    }
                    else if (intSnugMode == 2)
                    {
                        clsPI.SnugPointTorque = Convert.ToDouble(data[intBitmap += 1]);     // スナグ設定ターゲット角度トルク指定
                        clsPI.SnugDetectStartAngle = 0;                                     // 最低締付トルク_締速度切替検知設定値
                        ++intBitmap;                                                            // スナグ設定ターゲット角度
                    }
                    else
                    {
                        clsPI.SnugPointTorque = 0;           // スナグ設定ターゲット角度トルク指定
                        clsPI.SnugDetectStartAngle = 0;         // 最低締付トルク_締速度切替検知設定値
                        ++intBitmap;                                // スナグ設定ターゲット角度
                        ++intBitmap;
                    }

                    clsPI.RpmNoLoadValue = Convert.ToDouble(data[intBitmap += 1]);          // 締付速度_無負荷時回転速度

                    bol = Convert.ToInt32(data[intBitmap += 1]);
                    if (!((bol == 0) || (bol == 1)))
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    // Negated to undo the writer's inversion: a cell of 1 gives false and 0 gives
                    // true.
                    clsPI.RpmVariableSpeedCont = !(Convert.ToBoolean(bol));                 // 締付速度_締速度切替

                    int bufStorageFull;
                    bufStorageFull = Convert.ToInt32(data[intBitmap += 1]);
                    // Storage capacity is an index, accepted from 0 up to CountStorageFull - 1.
                    if (!(bufStorageFull >= 0 && bufStorageFull < CommonDefine.CountStorageFull))
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    clsPI.StorageFull = bufStorageFull;

                    bol = Convert.ToInt32(data[intBitmap += 1]);
                    if (!((bol == 0) || (bol == 1)))
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    clsPI.DisableReverse = Convert.ToBoolean(bol);

                    clsPI.RundownErrDetecValue = Convert.ToDouble(data[intBitmap += 1]); // ビットはずれ検出最大時間
                    clsPI.RetightPrevention = Convert.ToDouble(data[intBitmap += 1]);    // 再締付防止判定角度

                    var crossThreadReduction = Convert.ToInt32(data[intBitmap += 1]);
                    // The cross-thread value is accepted from 0 up to CountCrossThreadReduction -
                    // 1, and the SSUS timing at index 23 is read whatever the value is.
                    if (!(crossThreadReduction >= 0 && crossThreadReduction < CommonDefine.CountCrossThreadReduction))
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    clsPI.CrossThreadReduction = crossThreadReduction;
                    clsPI.SSUStiming = Convert.ToDouble(data[intBitmap += 1]); // SSUS ﾀｲﾐﾝｸﾞ

                    bol = Convert.ToInt32(data[intBitmap += 1]);
                    if (!((bol == 0) || (bol == 1)))
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    clsPI.CancelBeforeSnug = Convert.ToBoolean(bol);

                    clsPI.SnugDetectDelay = Convert.ToDouble(data[intBitmap += 1]); // ｽﾅｸﾞ検知遅延時間

                    var buzzer = Convert.ToInt32(data[intBitmap += 1]);
                    // The buzzer setting is accepted from 0 up to CountBuzzer - 1.
                    if (!(buzzer >= 0 && buzzer < CommonDefine.CountBuzzer))
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    clsPI.Buzzer = buzzer;
                    clsPI.ConstantSpeedControlSpeed = Convert.ToInt32(data[intBitmap += 1]); // 等速制御回転速度
                    var socketLength = Convert.ToInt32(data[intBitmap += 1]);
                    // The socket length at index 28 must be a valid index of
                    // Form_Offset.ListSocketLength.
                    if (!(socketLength >= 0 && socketLength < Form_Offset.ListSocketLength.Count))
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    clsPI.TorqueSocketLength = socketLength;
                    // The constant-speed value read from index 27 is replaced by the
                    // lstShutOffParam entry at the socket index. The file's own value at that
                    // position therefore does not remain in clsPI.
                    clsPI.ConstantSpeedControlSpeed = CommonDefine.lstShutOffParam[socketLength];

                    // Positions 29 and 30 hold the writer's two fixed cells and are skipped.
                    ++intBitmap;
                    ++intBitmap;

                    // スナグ検知レベル（csvに最初追加された場所）
                    if (lendata == 31)
                    {
                        // A 31-field row has no level cell, so the level is set to 0.
                        clsPI.SnugPointDetectionLevel = 0;
                    }
                    else
                    {
                        // Reads data[31] and accepts 0 up to the length of
                        // ListSnugPointDetectionLevel minus one.
                        var snugPointDetectionLevel = Convert.ToInt32(data[intBitmap += 1]);
                        if (!(snugPointDetectionLevel >= 0 && snugPointDetectionLevel < CommonDefine.ListSnugPointDetectionLevel.Count))
                        {
                            MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);

                            // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                            return returnResult;
                        }

                        clsPI.SnugPointDetectionLevel = snugPointDetectionLevel;
                    }

                    // ﾌｧｲﾙﾊﾟｽからﾌｧｲﾙ名取得するのでｺﾒﾝﾄ保持
                    clsPI.Comment = "";

                    // コメント対応に伴う内容反映
                    clsPI.TorqueMaxTolerance = 0;
                    // Fields the CSV does not carry are reset: tolerances and hit count to 0, and
                    // every limit flag to true. The saved preset therefore does not depend on what
                    // clsPI held before.
                    clsPI.TorqueMinTolerance = 0;
                    clsPI.TorqueMAXlimitFlag = true;
                    clsPI.TorqueMINlimitFlag = true;
                    clsPI.AngleNLmaxlimitFlag = true;
                    clsPI.AngleNLminlimitFlag = true;
                    clsPI.AngleASmaxlimitFlag = true;
                    clsPI.AngleASminlimitFlag = true;
                    clsPI.HitsNumber = 0;

                    // The whole object is checked only after every field has been assigned.
                    // Because clsPI is passed by ref, it is already modified when this or any
                    // earlier check fails, and a false return does not restore it.
                    if (CommonDefine.CheckParameterInfoValue(clsPI) == CommonDefine.SYNETIX_RESULT.NG)
                    {
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    // 工程名はﾌｧｲﾙ名として使えること（ﾌｫﾙﾀﾞ区切りを含まないこと）
                    if (data[0].IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    {
                        // data[0] is joined into the preset path, so a name containing any
                        // character from Path.GetInvalidFileNameChars, directory separators
                        // included, is rejected.
                        MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);

                        // 事前にﾃﾞ-ﾀ取得したので戻り値なし
                        return returnResult;
                    }

                    // ﾌｧｲﾙﾊﾟｽ作成
                    var strPFP = strPD + Path.DirectorySeparatorChar + data[0] + CommonDefine.EXT_PRAM;

                    // ﾌｱｲﾙチェック
                    if ((data[0] == CommonDefine.CONNECTED_TOOL_US) || (data[0] == CommonDefine.CONNECTED_TOOL_JP))
                    {
                        // 工場出荷設定ﾌｧｲﾙと同名の場合
                        // ﾌﾟﾘｾｯﾄ追加
                        var frmPS = new Form_AddPreset();
                        // A name equal to either connected-tool preset name is not used directly.
                        // The user chooses a new name and comment in Form_AddPreset, and
                        // PresetValue is read before the form is disposed.
                        frmPS.ShowDialog();
                        var pr = frmPS.PresetValue;
                        frmPS.Dispose();

                        // ﾎﾞﾀﾝ種別　=追加　のとき
                        if (pr.btn.Equals(Form_AddPreset.BUTTON_ADD))
                        {
                            // コメント作成
                            clsPI.Comment = pr.comment;

                            // The path is rebuilt from the chosen name. An existing file there is
                            // deleted only after the user answers Yes in the confirmation dialog;
                            // any other answer returns false.
                            strPFP = strPD + Path.DirectorySeparatorChar + pr.name + CommonDefine.EXT_PRAM;
                            if (File.Exists(strPFP))
                            {
                                // ﾌｧｲﾙが存在する場合
                                // 置き換えのメッセージ態勢
                                var tmpstr = Resources.MSG_CCD13 + Environment.NewLine;
                                tmpstr += Resources.MSG_CCD14 + Environment.NewLine;
                                tmpstr += Resources.MSG_CCD16;
                                // メッセージﾎﾞｯｸｽ表示
                                var frmMD = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, tmpstr,
                                    Resources.CMNbtnCanccel, Resources.CMNbtnOK, true, false, true);

                                var resultMD = frmMD.ShowDialog();
                                frmMD.Dispose();
                                // OKの場合
                                if (resultMD != DialogResult.Yes)
                                {
                                    // ｷｬﾝｾﾙの場合
                                    return false;
                                }

                                // ﾌｧｲﾙを削除する
                                File.Delete(strPFP);
                            }

                            // 工程ﾌｧｲﾙ作成
                            if (!CommonDefine.SaveParameter(strPFP, clsPI))
                            {
                                // 保存時ｴﾗｰ
                                MessageBox.Show(Resources.MSG_CEC09, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            else
                            {
                                // 工程名反映
                                strPName = pr.name;

                                // ﾌﾟﾘｾｯﾄ追加終了ﾒｯｾｰｼﾞ
                                var frmMD2 = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_CEC05,
                                    Resources.CMNbtnOK, null, "", false);
                                frmMD2.ShowDialog();
                                frmMD2.Dispose();
                                // strPName takes the chosen name only after a successful save.
                                returnResult = true;
                            }
                        }
                        else
                        {
                            // ﾌﾟﾘｾｯﾄ追加ｷｬﾝｾﾙﾒｯｾｰｼﾞ
                            var frmMD2 = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_CEC10,
                                Resources.CMNbtnOK, null, "", false);
                            // Cancelling Form_AddPreset shows an information message and leaves
                            // returnResult false.
                            frmMD2.ShowDialog();
                            frmMD2.Dispose();
                        }
                    }
                    else
                    {
                        // 工場出荷設定ﾌｧｲﾙと同名でない場合
                        if (File.Exists(strPFP))
                        {
                            // 同名ﾌｧｲﾙが存在する場合
                            // 置き換えのメッセージ態勢
                            var tmpstr = Resources.MSG_CCD13 + Environment.NewLine;
                            tmpstr += Resources.MSG_CCD14 + Environment.NewLine;
                            tmpstr += Resources.MSG_CCD16;
                            // メッセージﾎﾞｯｸｽ表示
                            var frmMD = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, tmpstr,
                                Resources.FMNcmsRename, Resources.CMNbtnOK, true, false, true);
                            // DialogResult.Yes keeps the CSV name data[0] and saves to the
                            // existing path. Any other result opens Form_AddPreset so the user can
                            // pick another name.
                            var resultMD = frmMD.ShowDialog();
                            frmMD.Dispose();
                            // OKの場合
                            if (resultMD == DialogResult.Yes)
                            {
                                // RENAMEの場合
                                strPName = data[0];
                                // ﾌｧｲﾙをﾘﾈ-ﾑする
                                File.Move(strPFP, strPFP);
                                // 工程ﾌｧｲﾙ作成
                                if (!CommonDefine.SaveParameter(strPFP, clsPI))
                                {
                                    // 保存時ｴﾗｰ
                                    MessageBox.Show(Resources.MSG_CEC09, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                                }
                                else
                                {
                                    // ﾌﾟﾘｾｯﾄ追加終了ﾒｯｾｰｼﾞ
                                    var frmMD2 = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_CEC05,Resources.CMNbtnOK, null, "", false);
                                    frmMD2.ShowDialog();
                                    frmMD2.Dispose();
                                    returnResult = true;
                                }
                            }
                            else
                            {
                                // プリセット追加
                                var frmPS = new Form_AddPreset();
                                frmPS.ShowDialog();
                                var pr = frmPS.PresetValue;
                                frmPS.Dispose();

                                // ﾎﾞﾀﾝ種別　=追加　のとき
                                if (pr.btn.Equals(Form_AddPreset.BUTTON_ADD))
                                {
                                    // コメント作成
                                    clsPI.Comment = pr.comment;

                                    // Same flow as the connected-tool branch: rebuild the path
                                    // from the chosen name, confirm before deleting an existing
                                    // file, then save.
                                    strPFP = strPD + Path.DirectorySeparatorChar + pr.name + CommonDefine.EXT_PRAM;
                                    if (File.Exists(strPFP))
                                    {
                                        // ﾌｧｲﾙが存在する場合
                                        // 置き換えのメッセージ態勢
                                        tmpstr = Resources.MSG_CCD13 + Environment.NewLine;
                                        tmpstr += Resources.MSG_CCD14 + Environment.NewLine;
                                        tmpstr += Resources.MSG_CCD16;
                                        // メッセージﾎﾞｯｸｽ表示
                                        var frmMD2 = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, tmpstr,
                                            Resources.CMNbtnCanccel, Resources.CMNbtnOK, true, false, true);
                                        resultMD = frmMD2.ShowDialog();
                                        frmMD2.Dispose();
                                        // OKの場合
                                        if (resultMD != DialogResult.Yes)
                                        {
                                            // ｷｬﾝｾﾙの場合
                                            return false;
                                        }

                                        // ﾌｧｲﾙを削除する
                                        File.Delete(strPFP);
                                    }

                                    // 工程ﾌｧｲﾙ作成
                                    if (!CommonDefine.SaveParameter(strPFP, clsPI))
                                    {
                                        // 保存時ｴﾗｰ
                                        MessageBox.Show(Resources.MSG_CEC09, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                                            MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        // 工程名反映
                                        strPName = pr.name;

                                        // ﾌﾟﾘｾｯﾄ追加終了ﾒｯｾｰｼﾞ
                                        var frmMD3 = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_CEC05, Resources.CMNbtnOK, null, "", false);
                                        frmMD3.ShowDialog();
                                        frmMD3.Dispose();
                                        // Set last, after the dialog is closed, so an exception
                                        // earlier in this branch leaves the result false.
                                        returnResult = true;
                                    }
                                }
                                else
                                {
                                    // ﾌﾟﾘｾｯﾄ追加ｷｬﾝｾﾙﾒｯｾｰｼﾞ
                                    var frmMD2 = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_CEC10, Resources.CMNbtnOK, null, "", false);
                                    // Cancelling the preset dialog here also ends with
                                    // returnResult false.
                                    frmMD2.ShowDialog();
                                    frmMD2.Dispose();
                                }
                            }
                        }
                        else
                        {
                            // 工程名反映
                            strPName = data[0];

                            // ﾌｧｲﾙが存在しない場合
                            // 工程ﾌｧｲﾙ作成
                            if (!CommonDefine.SaveParameter(strPFP, clsPI))
                            {
                                // 保存時ｴﾗｰ
                                MessageBox.Show(Resources.MSG_CEC09, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                            }
                            else
                            {
                                // ﾌﾟﾘｾｯﾄ追加終了ﾒｯｾｰｼﾞ
                                var frmMD2 = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_CEC05, Resources.CMNbtnOK, null, "", false);
                                // In this branch strPName was set to data[0] before SaveParameter,
                                // so it holds the new name even when saving fails; only
                                // returnResult depends on success.
                                frmMD2.ShowDialog();
                                frmMD2.Dispose();
                                returnResult = true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // ログ書き込み Chg 2020/12/01
                    CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);

                    // Parse, lookup, dialog and file exceptions from the store block end here.
                    // They are logged and shown as MSG_CEC11, and since returnResult is only set
                    // as the last step of a success, false is returned.
                    MessageBox.Show(Resources.MSG_CEC11, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            else
            {
                // ﾃﾞｰﾀ不足ｴﾗｰ
                MessageBox.Show(Resources.MSG_CEC11, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            // Returns true only when one of the save branches completed.
            return returnResult;
        }
        #endregion

        /// <summary>
        /// メモリーログのCSVファイル出力
        /// </summary>
        /// <param name="clsWL"></param>
        /// <param name="strSNO">シリアルNO</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool Write_EventLogList(ArrayList clsWL, string strSNO)
        {
            // The file goes into a folder named after the serial under CommonDefine.LogFolderPath,
            // and that folder is created on first use.
            var strPath = CommonDefine.LogFolderPath;
            var bResult = true;

            var strFileName = strPath + Path.DirectorySeparatorChar + strSNO;
            if (!Directory.Exists(strFileName))
            {
                // フォルダ無ければ生成する。
                Directory.CreateDirectory(strFileName);
            }

            // ファイル名＋日時　作成
            var now = DateTime.Now;
            // The file name is the local time with one-second resolution, so two exports for the
            // same serial within one second get the same path.
            var strDT = now.ToString("yyyyMMddHHmmss");

            strFileName = strFileName + Path.DirectorySeparatorChar + strDT + ".csv";

            // CSV出力
            var rwCsv = new ReadWriteCsv(Encoding.GetEncoding("utf-8"), CommonDefine.Csv);
            string strMsg = "";
            // An open failure returns false before the try block, so CloseFile is not called on
            // this path.
            if (!rwCsv.OpenFile(strFileName, "w", ref strMsg))
            {
                MessageBox.Show(Resources.MSG_CEC01, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            try
            {
                // ﾍｯﾀﾞ印字
                for (int i = 0; lstLogTitle.Count > i; i++)
                {
                    rwCsv.AddField(lstLogTitle[i]);
                }

                rwCsv.WriteLine();
                // Flush is called after the header and after every row, so rows written before a
                // failure have already been passed to Flush.
                rwCsv.Flush();

                // ﾃﾞｰﾀ印字
                for (int i = 0; clsWL.Count > i; i++)
                {
                    // Each element must be a WorkLog.WorkLogInfo; another type throws
                    // InvalidCastException, which is caught and shown as MSG_CEC02.
                    WorkLog.WorkLogInfo wl = (WorkLog.WorkLogInfo)clsWL[i];
                    var lstCsvData = new List<string>();
                    lstCsvData.Add(wl.SeqNum);
                    // The "/" and ":" in these custom formats are the current culture's date and
                    // time separators, so the written text can differ by culture.
                    lstCsvData.Add("" + wl.DateTime.ToString("yyyy/MM/dd"));
                    lstCsvData.Add("" + wl.DateTime.ToString("HH:mm:ss"));
                    lstCsvData.Add(wl.EvtCode);
                    lstCsvData.Add(wl.Reserve);
                    lstCsvData.Add(wl.CRCCCITT);

                    for (int n = 0; lstCsvData.Count > n; n++)
                    {
                        rwCsv.AddField(lstCsvData[n]);
                    }

                    rwCsv.WriteLine();
                    rwCsv.Flush();
                }
            }
            catch (Exception e)
            {
                // ログ書き込み Chg 2020/12/01
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);

                MessageBox.Show(Resources.MSG_CEC02, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                rwCsv.CloseFile();
            }

            // bResult is never changed from true; each failure returns false directly.
            return bResult;
        }

        /// <summary>
        /// メモリー統計のCSVファイル出力
        /// </summary>
        /// <param name="clsWS"></param>
        /// <param name="strSNO">シリアルNO</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool Write_StatisticsList(ArrayList clsWS, string strSNO)
        {
            // Same folder rule as the event log, under CommonDefine.StatisticsFolderPath: one
            // folder per serial, one file per local-time second.
            var strPath = CommonDefine.StatisticsFolderPath;
            var bResult = true;

            var strFileName = strPath + Path.DirectorySeparatorChar + strSNO;
            if (!Directory.Exists(strFileName))
            {
                // フォルダ無ければ生成する。
                Directory.CreateDirectory(strFileName);
            }

            // ファイル名＋日時　作成
            var now = DateTime.Now;
            var strDT = now.ToString("yyyyMMddHHmmss");

            strFileName = strFileName + Path.DirectorySeparatorChar + strDT + ".csv";

            // CSV出力
            var rwCsv = new ReadWriteCsv(Encoding.GetEncoding("utf-8"), CommonDefine.Csv);
            string strMsg = "";
            // An open failure returns before the try block, so no CloseFile call follows it.
            if (!rwCsv.OpenFile(strFileName, "w", ref strMsg))
            {
                MessageBox.Show(Resources.MSG_CEC01, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            try
            {
                // ﾍｯﾀﾞ印字
                for (int i = 0; lstStatisticsTitle.Count > i; i++)
                {
                    rwCsv.AddField(lstStatisticsTitle[i]);
                }

                rwCsv.WriteLine();
                // Flushed after the header and after every row.
                rwCsv.Flush();

                // ﾃﾞｰﾀ印字
                for (int i = 0; clsWS.Count > i; i++)
                {
                    // Each element must be a WorkStatistics.WorkStatisticsInfo; another type
                    // throws and is reported as MSG_CEC02.
                    WorkStatistics.WorkStatisticsInfo ws = (WorkStatistics.WorkStatisticsInfo)clsWS[i];
                    var lstCsvData = new List<string>();
                    lstCsvData.Add( ws.SeqNum);
                    // Date and time go into separate cells, with culture-dependent separators.
                    lstCsvData.Add("" + ws.DateTime.ToString("yyyy/MM/dd"));
                    lstCsvData.Add("" + ws.DateTime.ToString("HH:mm:ss"));
                    lstCsvData.Add( ws.MAC_01);
                    lstCsvData.Add( ws.MAC_02);
                    lstCsvData.Add( ws.MAC_03);
                    lstCsvData.Add( ws.MAC_04);
                    lstCsvData.Add( ws.MAC_05);
                    lstCsvData.Add ( ws.MAC_06);
                    lstCsvData.Add( ws.TLS_01);
                    lstCsvData.Add( ws.TLS_02);
                    lstCsvData.Add( ws.TLS_03);
                    lstCsvData.Add( ws.TLS_04);
                    lstCsvData.Add( ws.WIFI);
                    lstCsvData.Add( ws.CRCCCITT);

                    for (int n = 0; lstCsvData.Count > n; n++)
                    {
                        rwCsv.AddField(lstCsvData[n]);
                    }

                    rwCsv.WriteLine();
                    rwCsv.Flush();
                }
            }
            catch (Exception e)
            {
                // ログ書き込み Chg 2020/12/01
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);

                MessageBox.Show(Resources.MSG_CEC02, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                rwCsv.CloseFile();
            }

            return bResult;
        }

        /// <summary>
        /// 無線通信状態のCSVファイル出力
        /// </summary>
        /// <param name="clsWW"></param>
        /// <param name="strSNO">シリアルNO</param>
        /// <returns>true：成功、false：失敗</returns>
        public bool Write_WirelessStatusList(WorkWireless.WorkWirelessInfo clsWW, string strSNO)
        {
            // Same folder rule under CommonDefine.WirelessFolderPath, but only one status record
            // is written per file.
            var strPath = CommonDefine.WirelessFolderPath;
            var bResult = true;

            var strFileName = strPath + Path.DirectorySeparatorChar + strSNO;
            if (!Directory.Exists(strFileName))
            {
                // フォルダ無ければ生成する。
                Directory.CreateDirectory(strFileName);
            }

            // ファイル名＋日時　作成
            var now = DateTime.Now;
            var strDT = now.ToString("yyyyMMddHHmmss");

            strFileName = strFileName + Path.DirectorySeparatorChar + strDT + ".csv";

            // CSV出力
            var rwCsv = new ReadWriteCsv(Encoding.GetEncoding("utf-8"), CommonDefine.Csv);
            string strMsg = "";
            // An open failure returns before the try block, so no CloseFile call follows it.
            if (!rwCsv.OpenFile(strFileName, "w", ref strMsg))
            {
                MessageBox.Show(Resources.MSG_CEC01, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            try
            {
                // ﾍｯﾀﾞ印字
                for (int i = 0; lstWirelessTitle.Count > i; i++)
                {
                    rwCsv.AddField(lstWirelessTitle[i]);
                }

                rwCsv.WriteLine();
                rwCsv.Flush();

                // ﾃﾞｰﾀ印字
                var lstCsvData = new List<string>();
                // Unlike the log and statistics files, date and time share one cell here, still
                // with the culture's separators.
                lstCsvData.Add(clsWW.DateTime.ToString("yyyy/MM/dd HH:mm:ss"));
                lstCsvData.Add(clsWW.Channel);
                lstCsvData.Add(clsWW.RSSI);
                lstCsvData.Add(clsWW.Packet);
                lstCsvData.Add(clsWW.MinRoundTime);
                lstCsvData.Add(clsWW.MaxRoundTime);
                lstCsvData.Add(clsWW.AvgRoundTime);
                // The 21 rate values fill the 21 numbered receive-rate header cells in order.
                lstCsvData.Add(clsWW.Rate01);
                lstCsvData.Add(clsWW.Rate02);
                lstCsvData.Add(clsWW.Rate03);
                lstCsvData.Add(clsWW.Rate04);
                lstCsvData.Add(clsWW.Rate05);
                lstCsvData.Add(clsWW.Rate06);
                lstCsvData.Add(clsWW.Rate07);
                lstCsvData.Add(clsWW.Rate08);
                lstCsvData.Add(clsWW.Rate09);
                lstCsvData.Add(clsWW.Rate10);
                lstCsvData.Add(clsWW.Rate11);
                lstCsvData.Add(clsWW.Rate12);
                lstCsvData.Add(clsWW.Rate13);
                lstCsvData.Add(clsWW.Rate14);
                lstCsvData.Add(clsWW.Rate15);
                lstCsvData.Add(clsWW.Rate16);
                lstCsvData.Add(clsWW.Rate17);
                lstCsvData.Add(clsWW.Rate18);
                lstCsvData.Add(clsWW.Rate19);
                lstCsvData.Add(clsWW.Rate20);
                lstCsvData.Add(clsWW.Rate21);

                for (int n = 0; lstCsvData.Count > n; n++)
                {
                    rwCsv.AddField(lstCsvData[n]);
                }

                rwCsv.WriteLine();
                rwCsv.Flush();
            }
            catch (Exception e)
            {
                // ログ書き込み Chg 2020/12/01
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);

                MessageBox.Show(Resources.MSG_CEC02, Resources.CMNstrMsgCaptionCsvErr, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                rwCsv.CloseFile();
            }

            return bResult;
        }

        /// <summary>
        /// パラメータcsvの中で反映されているスナグ検知方法、クロススレッド防止機能を作成するﾒｿｯﾄﾞ追加
        /// </summary>        
        private void CreateParamSnugMethod_CrossReductionMode(ref List<string> lstSnugMode, ref List<string> lstCrossReduction)
        {
            // スナグ検知方法
            lstSnugMode.Clear();
            // The list is cleared first, so a repeated call does not duplicate entries; afterwards
            // it holds three texts in this order.
            lstSnugMode.Add(Resources.UPRrbtSnugPointPulseStarts);                                  // 打撃回数“０”回目から
            lstSnugMode.Add(Resources.UPRrbtSnugPointInput);                                        // ターゲット角度入力
            lstSnugMode.Add(Resources.UPRrbtSnugPointTorque);                                       // トルク指定

            // クロススレッド防止機能
            lstCrossReduction.Clear();
            // Cleared first as well, then filled with three texts in this order.
            lstCrossReduction.Add(Resources.UPRrbtSupportThreadOff);                                // off
            lstCrossReduction.Add(Resources.UPRrbtSupportThreadSoftStartUp);                        // 緩める作業機能
            lstCrossReduction.Add(Resources.UPRrbtSupportThread360Reverse);                         // 禁止
        }
    }
}
