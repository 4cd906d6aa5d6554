/*
 * Partial main-form logic that builds the history and parameter lists from folders on disk, saves
 * and loads the binary settings file, loads one work record's waveform, and reacts when a tool is
 * picked in the tool list. The methods share lstToolInfo, lstHistoryInfo, lstParameterInfo and the
 * selected-index fields, so they depend on call order. MakeHistoryList and MakeParameterList
 * rebuild their list from scratch, but they remember the selected entry's title first and find it
 * again afterwards. This keeps a selection across a rebuild as long as its entry still exists. The
 * count that MakeHistoryList returns is stored as iFixedListsNumber, and CheckFwdBackButton and
 * CallBackSelectToolEvent read it to tell the fixed leading entries apart from dated history
 * folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Collections.Generic;

namespace SYNETIX
{
    public partial class Form_Main : Form
    {
        #region メソッド

        /// <summary>
        /// Returns the form to a no-tool state by setting both selection indices to -1, emptying
        /// the history list, summaries and grid, and putting the history and device labels back to
        /// their default texts.
        /// </summary>
        private void ClearSelectedTool()
        {
            iSelectedToolNumber = -1;
            iSelectedHistoryNumber = -1;

            // The history index is already -1 here, so MakeHistoryList finds no title to reselect,
            // and with iSelect -1 it leaves only the open-file entry in the list.
            MakeHistoryList(iSelectedToolNumber);
            lstWorkSummary.Clear();
            dataGridView_History.Rows.Clear();

            // The checked-row counter is zeroed before the button and check-box refresh calls
            // below run.
            iDGVcheckCount = 0;
            dataGridViewButtonONOFF();
            CheckBox_HistoryAllONOFF();

            button_HistoryComment.Enabled = false;

            label_HistoryTitle.Text = Properties.Resources.FMNstrHistoryList;
            label_HistoryComment.Text = strTxtComment;

            // With no tool selected, the model and serial labels show the strings held in
            // strModelType and strSerialNumber, and the firmware label is left empty.
            label_ModelNumber.Text = strModelType;
            label_SerialNumber.Text = strSerialNumber;
            label_FWVersion.Text = "";
        }
        /// <summary>
        /// Rebuilds lstHistoryInfo for the tool at index iSelect and returns how many fixed entries
        /// come before the dated folders. For example, a connected tool that has an offset folder
        /// gives open-file (-3), connected (-1) and offset (-4), so it returns 3. With iSelect -1
        /// it returns 1.
        /// </summary>
        private int MakeHistoryList(int iSelect)
        {
            int iNumber = 0;
            List<string> lstHfolder = new List<string>();
            string strTitle = "";

            string strOffsetFolder = "";
            int iLstCnt;
            int iLstNum = 0;

            #region strTitleを取得

            // The selected title is read before the list is cleared, because after the rebuild the
            // old index may point at a different entry.
            if (iSelectedHistoryNumber >= 0)
            {
                strTitle = lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;
            }

            #endregion strTitleを取得

            #region lstHistoryInfoを作成

            // The list is rebuilt from scratch on every call, so entry numbers (iNumber) always
            // start again at 0.
            lstHistoryInfo.Clear();

            if (iSelect != -1)
            {
                // The open-file entry is always at index 0. The connected-tool entry is added only
                // when the tool is currently connected.
                lstHistoryInfo.Add(new UserControl_HistoryList.HistParaListInfo(iNumber++, -3, CommonDefine.OPEN_FILE_TAG));
                if (lstToolInfo[iSelect].Connected)
                {
                    lstHistoryInfo.Add(new UserControl_HistoryList.HistParaListInfo(iNumber++, -1, CommonDefine.CONNECTED_TOOL_US));
                }

                // The offset folder gets its own fixed entry, and only when it exists on disk.
                strOffsetFolder = lstToolInfo[iSelect].HistoryFolder + System.IO.Path.DirectorySeparatorChar + CommonDefine.STR_OFFSET;
                if (Directory.Exists(strOffsetFolder))
                {
                    lstHistoryInfo.Add(new UserControl_HistoryList.HistParaListInfo(iNumber++, -4, CommonDefine.STR_OFFSET));
                }
                // The count taken here covers only the fixed entries. It is the method's return
                // value and becomes iFixedListsNumber in CallBackSelectToolEvent.
                iLstNum = lstHistoryInfo.Count;

                #region 作業履歴フォルダのリストを作る

                try
                {
                    // Subfolders of the tool's history folder are read. If this throws, the error
                    // is logged and lstHfolder stays empty, so only the fixed entries are shown.
                    lstHfolder = new List<string>(Directory.GetDirectories(lstToolInfo[iSelect].HistoryFolder));
                    // The offset folder is taken out so that it is never handled as a dated
                    // history folder.
                    lstHfolder.Remove(strOffsetFolder);

                    #region 逆順にソートする
                    try
                    {
                        // Paths are sorted in descending string order. With fixed-width digit
                        // folder names, the latest folder comes first.
                        lstHfolder.Sort((a, b) => { return (b.CompareTo(a)); });
                    }
                    catch (Exception e)
                    {
                        CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                    }

                    #endregion 逆順にソートする
                }
                catch (Exception ex)
                {
                    CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                }

                #endregion 作業履歴フォルダのリストを作る

                #region フォルダ中に.sdtファイルが無い場合、フォルダを削除して、リストから削除。

                iLstCnt = lstHfolder.Count;

                // The loop runs backwards so that RemoveAt(i) does not shift entries that have not
                // been checked yet.
                for (int i = iLstCnt - 1; i >= 0; i--)
                {
                    if (Directory.GetFiles(lstHfolder[i], "*" + CommonDefine.EXT_SDT, System.IO.SearchOption.TopDirectoryOnly).Length == 0)
                    {
                        try
                        {
                            // A folder with no top-level .sdt file is deleted together with its
                            // contents. A failed delete is ignored, but the folder is still
                            // dropped from the list below.
                            Directory.Delete(lstHfolder[i], true);
                        }
                        catch (Exception) { }

                        lstHfolder.RemoveAt(i);
                    }
                }

                #endregion フォルダ中に.sdtファイルが無い場合、フォルダを削除して、リストから削除。

                #region 日付フォルダを登録

                iLstCnt = lstHfolder.Count;
                for (int i = 0; i < iLstCnt; i++)
                {
                    // Only folder names of 12 to 14 characters are read as date and time. The
                    // first 12 digits become "yyyy/MM/dd HH:mm", and ":ss" is added only when the
                    // name is exactly 14 characters long. A 13-character name is read as if it had
                    // no seconds.
                    string str = System.IO.Path.GetFileName(lstHfolder[i]);
                    if ((12 <= str.Length) && (str.Length <= 14))
                    {
                        string strModTitle = str.Substring(0, 4) + @"/" + str.Substring(4, 2) + @"/" + str.Substring(6, 2) + " " + str.Substring(8, 2) + ":" + str.Substring(10, 2);
                        if (str.Length == 14) { strModTitle = strModTitle + ":" + str.Substring(12, 2); }

                        DateTime dtTemp;
                        // Names that do not parse, such as a month part of 13, are skipped from
                        // the list but stay on disk. Entries that parse get type 0 and keep the
                        // raw folder name as their title.
                        if (DateTime.TryParse(strModTitle, out dtTemp))
                        {
                            lstHistoryInfo.Add(new UserControl_HistoryList.HistParaListInfo(iNumber++, 0, str, dtTemp));
                        }
                    }
                }

                // The previous selection is found again by title. If that folder has gone, the
                // index becomes -1.
                iSelectedHistoryNumber = lstHistoryInfo.FindIndex(n => n.strTagTitle == strTitle);

                // The panel is redrawn with the new list and the selection found above.
                if (uctrHistoryList != null) { uctrHistoryList.RenewalTablePanel(lstHistoryInfo, iSelectedHistoryNumber); }

                if (iSelectedHistoryNumber == -1)
                {
                    // With no selection, the grid rows are removed from last to first, and the
                    // history labels go back to their default texts.
                    iLstCnt = dataGridView_History.Rows.Count;
                    if (iLstCnt != 0)
                    {
                        for (int i = iLstCnt - 1; i >= 0; i--)
                        {
                            dataGridView_History.Rows.RemoveAt(i);
                        }
                    }

                    label_HistoryTitle.Text = Properties.Resources.FMNstrHistoryList;
                    label_HistoryComment.Text = strTxtComment;
                }

                #endregion 日付フォルダを登録
            }
            else
            {
                // With no tool selected, the list holds only the open-file entry, and the panel is
                // redrawn with no selection.
                lstHistoryInfo.Add(new UserControl_HistoryList.HistParaListInfo(iNumber++, -3, CommonDefine.OPEN_FILE_TAG));
                iLstNum = lstHistoryInfo.Count;

                if (uctrHistoryList != null) { uctrHistoryList.RenewalTablePanel(lstHistoryInfo, -1); }
            }

            #endregion lstHistoryInfoを作成

            // This count is the number of leading entries that are not dated folders.
            return iLstNum;
        }
        /// <summary>
        /// Rebuilds lstParameterInfo from the fixed entries plus every parameter file in
        /// CommonDefine.ParamFolderPath, then restores the earlier selection by title. When the
        /// selection is lost and remove is set, it may also show a confirmation message.
        /// </summary>
        private void MakeParameterList(int iSelect, bool remove=false)
        {
            List<string> lstPfile = new List<string>();
            int iNumber = 0;
            string strTitle = "";
            // imod keeps the index that was selected before the rebuild. It is used for the title
            // lookup and for the index-2 check further down.
            int imod = iSelectedParameterNumber;
            //パラメータのみ変更する処理
            if (imod >= 0)
            {
                strTitle = lstParameterInfo[iSelectedParameterNumber].strTagTitle;
            }

            lstParameterInfo.Clear();

            // Index 0 is always the open-file entry (-2). When a tool is selected, create-new (-5)
            // follows at index 1, and the connected-tool entry (-1) follows at index 2 if that
            // tool is connected.
            lstParameterInfo.Add(new UserControl_HistoryList.HistParaListInfo(iNumber++, -2, CommonDefine.OPEN_FILE_TAG));

            if (iSelect >= 0)
            {
                lstParameterInfo.Add(new UserControl_HistoryList.HistParaListInfo(iNumber++, -5, CommonDefine.CREATE_NEW_TAG));
                if (lstToolInfo[iSelect].Connected)
                {
                    lstParameterInfo.Add(new UserControl_HistoryList.HistParaListInfo(iNumber++, -1, CommonDefine.CONNECTED_TOOL_US));
                }
            }

            #region 作業条件フォルダにあるファイルをリストに登録

            try
            {
                // Only top-level files with the parameter extension are listed. Each one becomes a
                // type 1 entry titled by its file name without extension, in the order the
                // enumeration returns them.
                lstPfile = Directory.EnumerateFiles(CommonDefine.ParamFolderPath, "*" + CommonDefine.EXT_PRAM, System.IO.SearchOption.TopDirectoryOnly).ToList();

                int iLstCnt = lstPfile.Count;
                for (int i = 0; i < iLstCnt; i++)
                {
                    string strTitles = Path.GetFileNameWithoutExtension(lstPfile[i]);

                    lstParameterInfo.Add(new UserControl_HistoryList.HistParaListInfo(iNumber++, 1, strTitles));
                }
            }
            catch (Exception ex)
            {
                // If the folder cannot be read, the error is logged and the list keeps only its
                // fixed entries.
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
            }

            #endregion 作業条件フォルダにあるファイルをリストに登録

              // Titles are matched case-insensitively. If nothing was selected before,
              // iSelectedParameterNumber is left unchanged.
              if (imod >= 0)
            {
                iSelectedParameterNumber = lstParameterInfo.FindIndex(n => n.strTagTitle.Equals(strTitle, StringComparison.OrdinalIgnoreCase));
            }

            if (uctrParameterList != null) { uctrParameterList.RenewalTablePanel(lstParameterInfo, iSelectedParameterNumber); }

            // When no entry is selected, the parameter labels are reset and the parameter view is
            // cleared.
            if (iSelectedParameterNumber == -1)
            {
                label_ParameterTitle.Text = Properties.Resources.FMNstrParameterList;
                label_ParameterComment.Text = strTxtComment;

                if (uctrParameter != null)
                {
                    uctrParameter.DispClear();
                    // The code past this point runs only while tab index 1 is showing.
                    if (tabControl_Main.SelectedIndex != 1) { return; }
                    bool is_offset_opened = false;
                    if (fmHdetails != null)
                    {
                        is_offset_opened = fmHdetails.IsOffsetFormOpened();
                    }
                    // The message is shown only on a remove call whose previous selection was
                    // index 2, and only when neither offset form (fmOfst, or the one inside
                    // fmHdetails) is open.
                    if (remove && imod == 2 && fmOfst == null && !is_offset_opened)
                    {
                        this.Enabled = false;
                        uctrParameter.CloseFormAddPreset();
                        string msg = Properties.Resources.MSG_FMN38 + Environment.NewLine + Environment.NewLine;
                        msg += Properties.Resources.MSG_FMN40 + Environment.NewLine + Properties.Resources.MSG_FMN41;
                        // The dialog is shown modelessly, owned by fmHdetails when it exists and
                        // by this form otherwise. Enabled is set back to true as soon as Show
                        // returns, not when the dialog closes.
                        fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, msg, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, false, false, true);
                      Form fmParam;
                        if (fmHdetails != null)
                       {
                          fmParam = fmHdetails;
                        }
                        else
                       {
                          fmParam = this;
                        }
                        fmMsgBoxTool.Show(fmParam);
                        this.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the selected tool's ParameterInfo into uctrParameter. The flag is true only when
        /// the selected parameter entry is the connected-tool entry (iType -1). It needs
        /// iSelectedToolNumber to be a valid index.
        /// </summary>
        private void SetParameterOfConnectedTool()
        {
                  if (iSelectedParameterNumber >= 0)
                {
                    if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
                    {
                        uctrParameter.ConnectTool(lstToolInfo[iSelectedToolNumber].ParameterInfo, true);
                    }
                    else
                    {
                        uctrParameter.ConnectTool(lstToolInfo[iSelectedToolNumber].ParameterInfo, false);
                    }
                }
                else
                {
                    uctrParameter.ConnectTool(lstToolInfo[iSelectedToolNumber].ParameterInfo, false);
                }
        }

        /// <summary>
        /// Passes bAtTheFront to each of the three list controls that has been created.
        /// </summary>
        private void SetInfoOfMainFromAtTheFront()
        {
            if (uctrToolList != null) { uctrToolList.SetMainFormTOP(bAtTheFront); }
            if (uctrHistoryList != null) { uctrHistoryList.SetMainFormTOP(bAtTheFront); }
            if (uctrParameterList != null) { uctrParameterList.SetMainFormTOP(bAtTheFront); }
        }

        /// <summary>
        /// Writes the settings to a binary file under strAppDataFolder, and returns false after
        /// logging if any write fails.
        /// </summary>
        private bool WriteSettingInfo(SettingInfo clsSInfo)
        {
            bool bResult = true;
            string strPath = strAppDataFolder + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX + EXT_CONF;

            try
            {
                // FileMode.Create truncates any existing file, so a write that fails partway can
                // leave the file incomplete.
                using (BinaryWriter bnWriter = new BinaryWriter(new FileStream(strPath, System.IO.FileMode.Create, FileAccess.Write)))
                {
                    // The field order and binary types here must match ReadSettingInfo exactly,
                    // because the reader has no field markers and reads by position.
                    bnWriter.Write(SoftwareVersion);		// 保存バージョン
                    bnWriter.Write(clsSInfo.Language);		// 言語
                    bnWriter.Write(clsSInfo.Unit);			// 単位
                    bnWriter.Write(clsSInfo.ActiveTab);		// 表示対象
                    bnWriter.Write(clsSInfo.Csv);			// CSV
                    bnWriter.Write(clsSInfo.ShowRPM);       // 表示コントロール
                    bnWriter.Write(clsSInfo.ShowSnugPoint);
                    bnWriter.Write(clsSInfo.ShowStorageFull);
                    bnWriter.Write(clsSInfo.ShowSupportFeatures);
                    bnWriter.Write(clsSInfo.ShowOthers);
                    bnWriter.Write(clsSInfo.ShowParamOffsetCTDT);
                    bnWriter.Write(clsSInfo.ShowNOKmessage);

                    bnWriter.Write(clsSInfo.ShowTorqueTarget);
                    bnWriter.Write(clsSInfo.ShowTorqueMaxMinLimit);
                    bnWriter.Write(clsSInfo.ShowTorqueOffsetCTDT);

                    bnWriter.Write(clsSInfo.ShowAngleNoLoadMaxMin);
                    bnWriter.Write(clsSInfo.ShowAngleAfterSnugMaxMin);

                    bnWriter.Write(clsSInfo.ShowPulseNumber);
                    bnWriter.Write(clsSInfo.ShowFasteningTime);

                    bnWriter.Write(clsSInfo.ShowBatteryLevel);
                    bnWriter.Write(clsSInfo.ShowErrorMessage);

                    bnWriter.Write(clsSInfo.ShowRPM_his);
                    bnWriter.Write(clsSInfo.ShowSnugPoint_his);
                    bnWriter.Write(clsSInfo.ShowOthers_his);
                    bnWriter.Write(clsSInfo.ShowTorque);
                    bnWriter.Write(clsSInfo.ShowAngle);

                    // The delay field always comes before the data folder path, and the reader
                    // skips it only for files saved by versions below the supporting version.
                    bnWriter.Write(clsSInfo.GetWorkInfoResDelayTime);
                    bnWriter.Write(clsSInfo.DataFolderPath);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Fills clsSInfo from the settings file and returns whether the values are usable. A file
        /// written by a newer version returns false straight away. A file that ends early returns
        /// true and keeps the fields read up to that point.
        /// </summary>
        private bool ReadSettingInfo(ref SettingInfo clsSInfo)
        {
            bool bResult = true;
            string strPath = strAppDataFolder + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX + EXT_CONF;

            try
            {
                using (BinaryReader bnReader = new BinaryReader(new FileStream(strPath, FileMode.Open, FileAccess.Read)))
                {
                    // The version written first controls the format: files from newer versions are
                    // refused, and files from older versions are read with the delay field
                    // skipped.
                    double dVersion = bnReader.ReadDouble();

                    //起動中のソフトより新しいバージョンで保存された場合はファイルを無視
                    if (dVersion > SoftwareVersion)
                    {
                        bResult = false;
                        return bResult;	// バージョンアップ
                    }

                    clsSInfo.Language = bnReader.ReadInt32();
                    clsSInfo.Unit = bnReader.ReadInt32();
                    clsSInfo.ActiveTab = bnReader.ReadInt32();
                    clsSInfo.Csv = bnReader.ReadInt32();
                    clsSInfo.ShowRPM = bnReader.ReadBoolean();      // 表示コントロール
                    clsSInfo.ShowSnugPoint = bnReader.ReadBoolean();
                    clsSInfo.ShowStorageFull = bnReader.ReadBoolean();
                    clsSInfo.ShowSupportFeatures = bnReader.ReadBoolean();
                    clsSInfo.ShowOthers = bnReader.ReadBoolean();
                    clsSInfo.ShowParamOffsetCTDT = bnReader.ReadBoolean();
                    clsSInfo.ShowNOKmessage = bnReader.ReadBoolean();

                    clsSInfo.ShowTorqueTarget = bnReader.ReadBoolean();
                    clsSInfo.ShowTorqueMaxMinLimit = bnReader.ReadBoolean();

                    clsSInfo.ShowTorqueOffsetCTDT = bnReader.ReadBoolean();

                    clsSInfo.ShowAngleNoLoadMaxMin = bnReader.ReadBoolean();
                    clsSInfo.ShowAngleAfterSnugMaxMin = bnReader.ReadBoolean();

                    clsSInfo.ShowPulseNumber = bnReader.ReadBoolean();
                    clsSInfo.ShowFasteningTime = bnReader.ReadBoolean();

                    clsSInfo.ShowBatteryLevel = bnReader.ReadBoolean();
                    clsSInfo.ShowErrorMessage = bnReader.ReadBoolean();

                    clsSInfo.ShowRPM_his = bnReader.ReadBoolean();
                    clsSInfo.ShowSnugPoint_his = bnReader.ReadBoolean();
                    clsSInfo.ShowOthers_his = bnReader.ReadBoolean();
                    clsSInfo.ShowTorque = bnReader.ReadBoolean();
                    clsSInfo.ShowAngle = bnReader.ReadBoolean();

                    // The delay value is present only in files whose saved version is at least
                    // CommonDefine.VER_SUPPORT_GETWORKINFORESDELAYTIME. For older files, the field
                    // keeps whatever value clsSInfo already had.
                    double SupportversionxmlInitializeGetWorkInfoResDelayTime = double.Parse(CommonDefine.VER_SUPPORT_GETWORKINFORESDELAYTIME);
                    if (dVersion>= SupportversionxmlInitializeGetWorkInfoResDelayTime)
                    {
                        clsSInfo.GetWorkInfoResDelayTime = bnReader.ReadUInt16();
                    }
                    clsSInfo.DataFolderPath = bnReader.ReadString();

                }
                // The range checks form an else-if chain, so only the first failing field is
                // examined, but any failure makes the result false. The accepted ranges are
                // Language 0 to 1, Unit 0 to 4, ActiveTab 0 to 1 and Csv 0 to 1.
                if (clsSInfo.Language < 0 || clsSInfo.Language > 1)
                {
                    bResult = false;
                }
                else if (clsSInfo.Unit < 0 || clsSInfo.Unit > 4)
                {
                    bResult = false;
                }

                else if (clsSInfo.ActiveTab < 0 || clsSInfo.ActiveTab > 1)
                {
                    bResult = false;
                }
                else if (clsSInfo.Csv < 0 || clsSInfo.Csv > 1)
                {
                    bResult = false;
                }

                // A delay above 100 is replaced with 5. For example, 250 becomes 5, while 100 is
                // kept.
                if (clsSInfo.GetWorkInfoResDelayTime > 100)
                {
                    clsSInfo.GetWorkInfoResDelayTime = 5;
                }
            }
            catch (EndOfStreamException ex)
            {
                // A truncated file counts as success, so an older, shorter file still loads
                // whatever fields it does contain.
                bResult = true;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                CommonDefine.LogWriteLine("ERR", e.HResult, e.Message);
                // Any other error, including a missing file, is logged and returns false.
                bResult = false;
            }

            return bResult;
        }

        /// <summary>
        /// Loads the .sdt file for summary row iRow into clsWorkInfo and returns the data ID
        /// through bPid. It returns false when iColumn is not positive, when iRow is negative, or
        /// when the read fails.
        /// </summary>
        private bool ReadWorkInfo(int iColumn, int iRow, ref bool bBe, ref bool bFe, ref byte bPid)
        {
            bool bResult = false;
            byte[] bDate = new byte[4];
            double dtq = 0;
            double dag = 0;
            WorkSummary clsWS = new WorkSummary();
            const int MAX_HEATER_SIZE = 112;
            byte[] bHeaderBuffer = new byte[MAX_HEATER_SIZE];
            List<WorkInformation.WaveInfo> Wave = new List<WorkInformation.WaveInfo>();

            if (iColumn > 0 && iRow >= 0)
            {
                int iNum = (int)lstWorkSummary[iRow].WorkNumber;

                // The file path is built from the row's folder path and its .sdt file name.
                string sdtpath = lstWorkSummary[iRow].FolderPath + System.IO.Path.DirectorySeparatorChar + lstWorkSummary[iRow].SdtFileName;

                clsWorkInfo.Summary = lstWorkSummary[iRow];
                clsWorkInfo.Comment = strHistoryComment;
                // The waveform is cleared before the read, so a failed read leaves clsWorkInfo
                // with the new summary and comment but no wave data.
                clsWorkInfo.WaveData.Clear();
                if (CommonDefine.ReadSDTfile(sdtpath, ref bHeaderBuffer, ref Wave, ref clsWS, ref dtq, ref dag))
                {
                    clsWorkInfo.WaveData = Wave;
                    bPid = clsWS.DataID;
                    bResult = true;
                }

                // The back and forward states are worked out whether or not the read succeeded.
                CheckFwdBackButton(ref bBe, ref bFe);
            }

            return bResult;
        }

        /// <summary>
        /// Sets bB (back) and bF (forward) for the selected history entry. Back is allowed only
        /// from a dated entry whose previous entry is another dated folder, or the offset entry
        /// when that folder holds .sdt files. Forward is allowed whenever the entry is not the last
        /// one.
        /// </summary>
        private void CheckFwdBackButton(ref bool bB, ref bool bF)
        {
            bB = false;

            // Entries before iFixedListsNumber never allow back. For example, with 3 fixed
            // entries, index 3 is the first dated folder and its previous entry, index 2, is the
            // offset entry.
            if (iSelectedHistoryNumber >= iFixedListsNumber)
            {
                if ((lstHistoryInfo[iSelectedHistoryNumber - 1].iType >= 0) ||
                    (lstHistoryInfo[iSelectedHistoryNumber - 1].iType == -4))
                {
                    bB = true;
                    if (lstHistoryInfo[iSelectedHistoryNumber - 1].iType == -4)
                    {
                        string strOffsetFolder = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + CommonDefine.STR_OFFSET;

                        try
                        {
                            // Stepping back onto the offset entry is allowed only if its folder
                            // holds a top-level .sdt file. Any error while listing the folder also
                            // turns back off.
                            if (Directory.EnumerateFiles(strOffsetFolder, "*" + CommonDefine.EXT_SDT, System.IO.SearchOption.TopDirectoryOnly).Count() == 0)
                            {
                                bB = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            bB = false;
                        }
                    }
                }
            }

            bF = false;
            // For example, with 5 entries, forward is true for indices up to 3 and false for index
            // 4.
            if (iSelectedHistoryNumber < lstHistoryInfo.Count - 1)
            {
                bF = true;
            }
        }

        /// <summary>
        /// Overwrites the comment file in strDir with strCmt as one UTF-8 line. On failure it logs
        /// the error, shows an error box and returns false.
        /// </summary>
        private bool WriteComment(string strCmt, string strDir)
        {
            bool bResult = false;

            try
            {
                // FileMode.Create replaces any earlier comment, so the folder only ever holds the
                // latest one.
                using (System.IO.FileStream sFSR = new System.IO.FileStream(
                            strDir + System.IO.Path.DirectorySeparatorChar + CommonDefine.COMMENT_FILE, FileMode.Create, System.IO.FileAccess.Write))
                using (System.IO.StreamWriter clsSW = new System.IO.StreamWriter(sFSR, Encoding.UTF8))
                {
                    clsSW.WriteLine(strCmt);
                }
                bResult = true;
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                MessageBox.Show(Properties.Resources.MSG_FMN12, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bResult;
        }

        /// <summary>
        /// Returns the first line of strDir's comment file. Any error, such as a missing file, is
        /// swallowed and leaves the empty initial value.
        /// </summary>
        private string ReadComment(string strDir)
        {
            string strTemp = "";

            try
            {
                using (System.IO.StreamReader clsSR = new System.IO.StreamReader(strDir + System.IO.Path.DirectorySeparatorChar + CommonDefine.COMMENT_FILE, Encoding.UTF8))
                {
                    // Only one line is read, matching WriteComment, which writes a single line.
                    // ReadLine returns null for an empty file.
                    strTemp = clsSR.ReadLine();
                }
            }
            catch { }

            return strTemp;
        }

        /// <summary>
        /// Hides tool iTN's history folder through CommonDefine.HideToolFolder and, if that
        /// succeeds, removes the tool from the list and raises the tool re-info event with code 13.
        /// A failure is logged and reported in a message box.
        /// </summary>
        private bool HideTool(int iTN)
        {
            string strErrMsg = "";
            int iErr = 0;
            bool bRes = CommonDefine.HideToolFolder(lstToolInfo[iTN].HistoryFolder, ref iErr, ref strErrMsg);

            if (bRes)
            {
                // The parameter selection is saved and restored around DeleteToolFromList, so
                // whatever that call does to the index is undone.
                int iMem = iSelectedParameterNumber;

                DeleteToolFromList(iTN, true);
                iSelectedParameterNumber = iMem;

                // The history panel is redrawn with the current list and selection after the tool
                // is removed.
                uctrHistoryList.RenewalTablePanel(lstHistoryInfo, iSelectedHistoryNumber);
                CallBackToolReInfoEvent(this, new ScrewDriverManagement.ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, 13, iTN, null));
            }
            else
            {
                CommonDefine.LogWriteLine("ERR", iErr, strErrMsg);
                MessageBox.Show(Properties.Resources.MSG_FMN15, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bRes;
        }

        /// <summary>
        /// Handles a click on tool tag e.TagNO. A tag of Type 2 selects that tool and rebuilds both
        /// lists. Any other tag opens the tool selection dialog and refreshes the tool list from
        /// its result.
        /// </summary>
        private void CallBackSelectToolEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            if (lstToolInfo[e.TagNO].Type == 2)
            {

                // imod holds the previous tool index, so the choice can be undone if the user
                // cancels.
                int imod = iSelectedToolNumber;
                iSelectedToolNumber = e.TagNO;
               if (iSelectedParameterNumber > -1)
                {
                    // Leaving a connected tool while its parameters are being edited asks for
                    // confirmation in a modal dialog.
                    if (lstToolInfo[iSelectedToolNumber].Connected == true && bEditingParameter == true)
                    {
                        uctrToolList.MenuStripONOFF(false);
                        string strMsg = Properties.Resources.MSG_FMN05 + Environment.NewLine;
                        strMsg += Properties.Resources.MSG_CCD15;
                        Form_MessageDialog fmPresetCancel = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                        DialogResult rst = fmPresetCancel.ShowDialog();
                        fmPresetCancel.Dispose();
                        if (rst != System.Windows.Forms.DialogResult.Yes)
                        {
                            //メッセージボックスでキャンセルを押したとき
                            iSelectedToolNumber = imod;
                            // Anything other than Yes restores the previous tool and its list
                            // selection, rebuilds the parameter list, and leaves without changing
                            // anything else.
                            uctrToolList.UndoSelection();
                            MakeParameterList(iSelectedToolNumber, false);
                            return;
                        }
                        // After Yes, parameter editing is switched off before moving to the new
                        // tool.
                        SetParameterStatus(false);
                    }
                    else if (iEditingParameterNameNO != -1)
                    {
                        // An unfinished rename of a parameter entry is cancelled so it does not
                        // carry over to the new tool.
                        uctrParameterList.CancelEditTagName(iEditingParameterNameNO);
                        iEditingParameterNameNO = -1;
                    }
                }
                label_ModelNumber.Text = lstToolInfo[iSelectedToolNumber].ModelNumber;
                label_SerialNumber.Text = lstToolInfo[iSelectedToolNumber].SerialNumber;
                label_FWVersion.Text = Properties.Resources.FMNstrFWVersion;
                //記憶タグから他記憶タグに変更した場合のみ作業情報をクリアする
                if (imod != iSelectedToolNumber)
                {
                    // History state is reset only when a different tool was picked. Clicking the
                    // same tool again keeps the current history selection and the checked rows.
                    iSelectedHistoryNumber = -1;
                    lstWorkSummary.Clear();
                    // The returned fixed-entry count is stored for CheckFwdBackButton and the
                    // graph-selection check below.
                    iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
                    iDGVcheckCount = 0;
                    iSelectedDGVNumber = -1;
                    button_HistoryComment.Enabled = false;
                }
                MakeParameterList(iSelectedToolNumber, false);

                if (iSelectedParameterNumber == -1)
                {
                    SetParameterStatus(false);
                    uctrParameterList.MenuStripMenuSelectable(true);
                }

                if (lstToolInfo[iSelectedToolNumber].Connected == true)
                {
                    button_MainAux.Enabled = true;

                    // Context menu items 2 to 5 follow blnRole while the tool is connected, and
                    // item 6 is hidden.
                    contextMenuStrip_Tool.Items[2].Visible = blnRole;
                    contextMenuStrip_Tool.Items[3].Visible = blnRole;
                    contextMenuStrip_Tool.Items[4].Visible = blnRole;
                    contextMenuStrip_Tool.Items[5].Visible = blnRole;
                    contextMenuStrip_Tool.Items[6].Visible = false;

                    SetParameterOfConnectedTool();
                    if ((lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolMode == 2) || 
                        (lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolMode == 4))
                    {
                        int iToolMode = lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolMode;	// APからの値で上書きされるのを防ぐために取得

                        // For ToolMode 2 or 4, the tool's parameters are replaced with a clone of
                        // uctrParameter.ParamInitInfo, keeping the ToolMode read just above.
                        ParameterInfo clsParam = new ParameterInfo();
                        clsParam = uctrParameter.ParamInitInfo;
                        clsParam.ToolMode = iToolMode;
                        lstToolInfo[iSelectedToolNumber].ParameterInfo = clsParam.Clone();

                    }

                    if (!bEditingParameter)
                    {
                        // Tag 2 is the connected-tool entry that MakeParameterList adds for a
                        // connected tool (open-file at 0, create-new at 1). It is selected
                        // automatically only when no edit is in progress.
                        CommonDefine.SelectTagEventArgs cEVarg = new CommonDefine.SelectTagEventArgs(2);
                        CallBackSelectParameterEvent(this, cEVarg);
                        uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                    }
                }
                else
                {
                    button_MainAux.Enabled = false;
                }

                SimulateButtonONOFF();
                dataGridViewButtonONOFF();
                CheckBox_HistoryAllONOFF();
                ChangeParameterButtonONOFF();

                // The comment box's leave handler is run directly so that it acts on the new
                // selection.
                textBox_Comment_Leave(this, new EventArgs());
                // Selecting from the graph is enabled only when at least one dated history entry
                // follows the fixed entries.
                if (lstHistoryInfo.Count > iFixedListsNumber)
                {
                    uctrParameter.EnableSelectFromGraph(true);
                }
                else
                {
                    uctrParameter.EnableSelectFromGraph(false);
                }
            }
            else
            {
                // The main form is disabled and the grid dimmed while the modal tool selection
                // dialog is open.
                this.Enabled = false;

                dataGridView_ColorChange(false);

                fmST = new Form_SelectTool(ctrToolManage);
                if (fmST.ShowDialog() == DialogResult.OK)
                {
                    List<ToolInformation> lstTemp = new List<ToolInformation>(fmST.ToolInformation);
                    ctrToolManage.SetToolList(lstTemp);
                    // On OK, the manager gets a copy of the chosen list, the re-info event is
                    // raised with code 10 and index -1, and the hidden-tool list is updated.
                    CallBackToolReInfoEvent(this, new ScrewDriverManagement.ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstTemp, 10, -1, null));
                    ctrToolManage.SetHiddenToolList(fmST.HiddenToolInformation);
                }
                else
                {
                    // On cancel, the tool list goes back to its previous selection.
                    uctrToolList.UndoSelection();
                }
                fmST.Dispose();
                fmST = null;

                // The parameter list is rebuilt for the current tool index before the form is
                // re-enabled.
                MakeParameterList(iSelectedToolNumber, false);
                this.Enabled = true;
                dataGridView_ColorChange(true);
            }

        }
        #endregion メソッド

   }
}
