/*
 * Runs the main form's context-menu commands for the work-history grid and the parameter list,
 * along with grid display, resize layout and parameter button state. The delete, CSV export and
 * single-file export handlers follow one pattern: disable the form, grey the grid, show a progress
 * form, do the file work on Task.Run, then update lstWorkSummary, lstCheckBokDGV and the grid on
 * the UI thread. Those three are matched by index: DisplayToDataGrid creates one grid row and one
 * false check flag for each work summary, and deletion removes the same indexes from all of them.
 * The other tool menu items run the comment box's leave handler and pass a numeric code with the
 * selected tool index to CallBackClickBtnFromUCTLEvent. The parameter menu either factory-resets
 * the connected tool and reloads its parameters or forwards a delete request, and
 * SetParameterStatus and ChangeParameterButtonONOFF keep edit state and button enabling in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class Form_Main : Form
    {
        #region イベントへの登録メソッド
        /// <summary>
        /// チェックした作業データを削除する
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void deleteToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button acts. The form stays disabled and the grid greyed for the whole
            // command, so the user can't change the check flags or rows while the background task
            // reads them by index. Both are restored at the end, also when the confirmation is
            // declined.
            if (e.Button == MouseButtons.Left)
            {
                // i is the background lambda's loop counter. strFolderPath and strFolderName are
                // written inside the lambda and read on the UI thread only after the await has
                // finished the task.
                int i, intFileCount;
                string strFolderPath, strFolderName;
                // Holds the indexes of rows whose SDT file was deleted. They are added from the
                // highest index down, and the later RemoveAt calls rely on that order.
                List<int> lstDelWorkNo = new List<int>();

                strFolderPath = "";
                strFolderName = "";
                intFileCount = 0;

                Enabled = false;
                dataGridView_ColorChange(false);

                //削除しますか？(Ok/Cancel)(警告付き)
                if (CommonDefine.DisplayDeleteConfirm(true) == DialogResult.Yes)
                {
                    // The progress form is shown modeless, so the UI thread keeps running while
                    // the await waits. It is closed as soon as the task returns.
                    Form_ComInProcess fm_InProcess =
                        new Form_ComInProcess(Properties.Resources.MSG_FMN39);

                    fm_InProcess.StartPosition = FormStartPosition.CenterScreen;
                    fm_InProcess.Show();

                    bool a = await Task.Run(() =>
                    {
                        bool bAns, bDelSDT;

                        bAns = true;
                        intFileCount = lstCheckBokDGV.Count;

                        // Walks the check list backwards so lstDelWorkNo ends up in descending
                        // order. For example, with rows 1 and 3 checked it holds [3, 1]; removing
                        // index 3 first leaves index 1 still pointing at the right entry.
                        for (i = intFileCount - 1; i >= 0; i--)
                        {
                            if (lstCheckBokDGV[i])
                            {
                                // These are overwritten for every checked row, so after the loop
                                // they describe the lowest-index checked row. They are used below
                                // only when every summary has been removed.
                                strFolderPath = lstWorkSummary[i].FolderPath;
                                strFolderName = Path.GetFileName(strFolderPath);

                                string strFile = lstWorkSummary[i].FolderPath + Path.DirectorySeparatorChar + lstWorkSummary[i].SdtFileName;
                                // A checked row whose SDT file does not exist is skipped: it is
                                // not a failure and is not added to lstDelWorkNo, so its row and
                                // check flag remain.
                                bDelSDT = File.Exists(strFile) ? true : false;

                                if (bDelSDT)
                                {
                                    try
                                    {
                                        File.Delete(strFile);
                                        lstDelWorkNo.Add(i);
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failed delete is logged and marks the whole run as
                                        // failed. The loop still goes on, so the remaining checked
                                        // files are tried.
                                        CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                                        bAns = false;
                                    }
                                }
                            }
                        }
                        return bAns;
                    });

                    fm_InProcess.Close();

                    // Deleted entries leave the summary list whether or not the run succeeded,
                    // keeping it matched to what is still on disk. The descending order keeps each
                    // index valid as earlier removals shift later entries.
                    foreach (int found in lstDelWorkNo)
                    {
                        lstWorkSummary.RemoveAt(found);
                    }

                    if (a)
                    {
                        // When no summaries remain, the grid is rebuilt from scratch instead of
                        // having rows removed one by one.
                        if (lstWorkSummary.Count == 0)
                        {
                            // The work folder itself is removed unless its name equals
                            // CommonDefine.STR_OFFSET. A failure there is only logged and does not
                            // stop the rebuild.
                            if (strFolderName != CommonDefine.STR_OFFSET)
                            {
                                try
                                {
                                    Directory.Delete(strFolderPath, true);
                                }
                                catch (Exception ex) { CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message); }
                            }
                            // Reconstructs the columns and sets the history selection to -1. It
                            // then rebuilds the history list for the selected tool, storing the
                            // result in iFixedListsNumber, and zeroes the check count.
                            dataGridView_History.Columns.Clear();
                            ConstructDGVcolumn();
                            button_HistoryComment.Enabled = false;
                            iSelectedHistoryNumber = -1;
                            iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
                            iDGVcheckCount = 0;
                        }
                        else
                        {
                            // The same indexes are removed from the check flags and the grid rows,
                            // so row i, lstCheckBokDGV[i] and lstWorkSummary[i] stay aligned.
                            foreach (int found in lstDelWorkNo)
                            {
                                lstCheckBokDGV.RemoveAt(found);
                                dataGridView_History.Rows.RemoveAt(found);
                            }
                            dataGridView_History.ClearSelection();
                            iDGVcheckCount = 0;
                        }
                    }
                    else
                    {
                        // The rows that were deleted are still removed from the grid and flags.
                        // The check count is then recounted from the flags left set. For example,
                        // if three rows were checked and one delete failed, two rows go and the
                        // count becomes 1.
                        MessageBox.Show(this, Properties.Resources.MSG_FMN47, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        foreach (int found in lstDelWorkNo)
                        {
                            lstCheckBokDGV.RemoveAt(found);
                            dataGridView_History.Rows.RemoveAt(found);
                        }
                        dataGridView_History.ClearSelection();
                        List<bool> lstCheck = lstCheckBokDGV.FindAll(delegate (bool b) { return (b); });
                        iDGVcheckCount = lstCheck.Count;
                    }

                    // Refreshes button enabling and the select-all box from the new check state.
                    // This runs only after the user confirmed.
                    dataGridViewButtonONOFF();
                    CheckBox_HistoryAllONOFF();

                }

                // Activate brings this form back to the front once the progress form and any
                // message box have closed.
                Enabled = true;
                dataGridView_ColorChange(true);
                Activate();

            }
        }

        /// <summary>
        /// 設定マニュアルを表示する
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ToolStripMenuItem_Setting_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The comment box's leave handler runs first, so its handling is done before
                // control passes to the callback. TIMEshowdelay is then sent as the button code
                // together with the selected tool index.
                textBox_Comment_Leave(this, new EventArgs());
                CommonDefine.ButtonClickEventArgs ea = new CommonDefine.ButtonClickEventArgs(TIMEshowdelay, iSelectedToolNumber);
                CallBackClickBtnFromUCTLEvent(this, ea);
            }
        }

        /// <summary>
        /// 機器設定を行う
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void deviceOptionToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same pattern as the settings item, with button code 11 and the selected tool
                // index.
                textBox_Comment_Leave(this, new EventArgs());
                CommonDefine.ButtonClickEventArgs ea = new CommonDefine.ButtonClickEventArgs(11, iSelectedToolNumber);
                CallBackClickBtnFromUCTLEvent(this, ea);
            }
        }

        //20201130 ref v.1.2.0 Upd
        /// <summary>
        /// ファームウェア更新を行う
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void firmwareUpdateToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same pattern, with button code 17.
                textBox_Comment_Leave(this, new EventArgs());
                CommonDefine.ButtonClickEventArgs ea = new CommonDefine.ButtonClickEventArgs(17, iSelectedToolNumber);
                CallBackClickBtnFromUCTLEvent(this, ea);
            }
        }

        /// <summary>
        /// ログ情報を表示する
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void logToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same pattern, with button code 18.
                textBox_Comment_Leave(this, new EventArgs());
                CommonDefine.ButtonClickEventArgs ea = new CommonDefine.ButtonClickEventArgs(18, iSelectedToolNumber);
                CallBackClickBtnFromUCTLEvent(this, ea);
            }
        }

        /// <summary>
        /// 統計情報を表示する
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void statisticsToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same pattern, with button code 19.
                textBox_Comment_Leave(this, new EventArgs());
                CommonDefine.ButtonClickEventArgs ea = new CommonDefine.ButtonClickEventArgs(19, iSelectedToolNumber);
                CallBackClickBtnFromUCTLEvent(this, ea);
            }
        }

        //20201218 ref v.1.2.0 Upd
        /// <summary>
        /// 無線状態を表示する
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void wirelessStatusToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same pattern, with button code 20.
                textBox_Comment_Leave(this, new EventArgs());
                CommonDefine.ButtonClickEventArgs ea = new CommonDefine.ButtonClickEventArgs(20, iSelectedToolNumber);
                CallBackClickBtnFromUCTLEvent(this, ea);
            }
        }

        //20210216 ref v.1.2.0 Add
        /// <summary>
        /// デバッグログ情報を表示する
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void debugLogToolStripMenuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Same pattern, with button code 21.
                textBox_Comment_Leave(this, new EventArgs());
                CommonDefine.ButtonClickEventArgs ea = new CommonDefine.ButtonClickEventArgs(21, iSelectedToolNumber);
                CallBackClickBtnFromUCTLEvent(this, ea);
            }
        }

        //20201028 ref v.1.2.0 Upd
        //20220209 ref v.1.5.0 Upd

        /// <summary>
        /// CSVファイルをデスクトップに作成
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void ToolStripMenuItem_CSV_MouseDown(object sender, MouseEventArgs e)
        {
            // Left button only. The form stays disabled and the grid greyed until the export ends
            // or the save dialog is cancelled.
            if (e.Button == MouseButtons.Left)
            {
                DataTable dTable;
                string filePath = "";
                List<int> lstExportedRows = new List<int>();

                Enabled = false;
                dataGridView_ColorChange(false);

                // filePath is filled by the save-dialog helper, and nothing else happens unless it
                // reports OK.
                if (CommonDefine.FileNameFromSaveFileDialog(saveFileDialog_History, Properties.Resources.CCDstrCsvFile, CommonDefine.EXT_CSV, ref filePath) ==
                    CommonDefine.SYNETIX_RESULT.OK)
                {
                    Form_ComInProcess fm_InProcess =
                        new Form_ComInProcess(Properties.Resources.MSG_FMN42);

                    fm_InProcess.StartPosition = FormStartPosition.CenterScreen;
                    fm_InProcess.Show();

                    // The grid is copied into a DataTable on the UI thread before Task.Run, so the
                    // background writer works on this copy rather than on the DataGridView
                    // control.
                    dTable = new DataTable();

                    for (int i = 0; i < dataGridView_History.ColumnCount; i++)
                    {
                        // CommonDefine.SUB_NEWLINE is removed from each header text. Table column
                        // j matches grid column j, and hidden columns are copied too.
                        dTable.Columns.Add(dataGridView_History.Columns[i].HeaderText.Replace(CommonDefine.SUB_NEWLINE, ""));
                    }

                    // Every grid row is copied, checked or not. Write_HistoryList2 reports the row
                    // indexes it exported through lstExportedRows.
                    for (int i = 0; i < dataGridView_History.Rows.Count; i++)
                    {
                        DataRow dr = dTable.NewRow();
                        for (int j = 0; j < dataGridView_History.Columns.Count; j++)
                        {
                            dr[j] = dataGridView_History.Rows[i].Cells[j].Value;
                        }
                        dTable.Rows.InsertAt(dr, i);
                    }

                    bool a = await Task.Run(() =>
                    {
                        string strTagTitle, strComment, strSerialNumber;
                        // iSelectedHistoryNumber and iSelectedToolNumber must be valid indexes
                        // here, since the tag title and serial number are read by index.
                        strTagTitle = lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;
                        strComment = label_HistoryComment.Text;
                        strSerialNumber = lstToolInfo[iSelectedToolNumber].SerialNumber;

                        ExportCsv ecCSV = new ExportCsv(0);

                        return ecCSV.Write_HistoryList2(dTable, filePath, strTagTitle, strComment, strSerialNumber, ref lstExportedRows);
                    });

                    fm_InProcess.Close();

                    // On success the exported rows are unchecked, the select-all box is cleared
                    // and the check count is zeroed. On failure nothing is shown or changed here.
                    if (a)
                    {
                        MessageBox.Show(this, Properties.Resources.MSG_FHD01, Properties.Resources.CMNstrMsgCaptionExport, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        for (int i = 0; i < lstExportedRows.Count; i++)
                        {
                            int r = lstExportedRows[i];
                            lstCheckBokDGV[r] = false;
                        }
                        iDGVcheckCount = 0;
                        checkBox_HistoryAll.Checked = false;
                        dataGridViewButtonONOFF();
                        dataGridView_History.ClearSelection();
                        dataGridView_History.Refresh();
                    }
                }
                Enabled = true;
                dataGridView_ColorChange(true);
            }
        }

        /// <summary>
        /// 選択したデータを単一ファイルにする
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void ToolStripMenuItem_SDT_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // strERRmessage and iERR are set inside the background task and logged on the UI
                // thread after a failure.
                string strZDTfilePath = "";
                List<int> lstExportedRows = new List<int>();
                string strERRmessage = "";
                int iERR = 0;

                Enabled = false;
                dataGridView_ColorChange(false);

                if (CommonDefine.FileNameFromSaveFileDialog(saveFileDialog_History, Properties.Resources.CCDstrZdtFile, CommonDefine.EXT_ZDT, ref strZDTfilePath) ==
                    CommonDefine.SYNETIX_RESULT.OK)
                {

                    Form_ComInProcess fm_InProcess =
                        new Form_ComInProcess(Properties.Resources.MSG_FMN42);

                    fm_InProcess.StartPosition = FormStartPosition.CenterScreen;
                    fm_InProcess.Show();

                    Enabled = false;
                    bool a = await Task.Run(() =>
                    {
                        bool bRslt = false;
                        BinaryWriter bw;
                        string strTemp, strHstryFolders;
                        List<bool> lstExport;
                        DateTime dt;
                        int intExportCount;

                        try
                        {
                            // FileMode.Create replaces any existing file. The header is written in
                            // this order: software version, tool serial number, last access as a
                            // 14-digit yyyyMMddHHmmss string, history tag title, history comment,
                            // checked-row count as Int32, then one file name and Int64 size per
                            // checked row. BinaryWriter writes each string with a length prefix.
                            using (bw = new BinaryWriter(new FileStream(strZDTfilePath, FileMode.Create, FileAccess.Write)))
                            {
                                bw.Write(SoftwareVersion);
                                strTemp = lstToolInfo[iSelectedToolNumber].SerialNumber;
                                bw.Write(strTemp);
                                dt = lstToolInfo[iSelectedToolNumber].LastAccess;
                                strTemp = dt.ToString("yyyyMMddHHmmss");
                                bw.Write(strTemp);
                                bw.Write(lstHistoryInfo[iSelectedHistoryNumber].strTagTitle);
                                strHstryFolders = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;
                                // The comment is read from the history's own folder, built from
                                // the tool's HistoryFolder and the tag title.
                                strTemp = ReadComment(strHstryFolders);
                                bw.Write(strTemp);
                                // intExportCount first holds the checked-row count for the header,
                                // then is reused as the total row count for both loops. For
                                // example, with flags [true, false, true] the header says 2, and
                                // the loops scan 3 entries and write two name/size pairs.
                                lstExport = lstCheckBokDGV.FindAll(delegate (bool b) { return (b); });
                                intExportCount = lstExport.Count;
                                bw.Write(intExportCount);

                                intExportCount = lstCheckBokDGV.Count;
                                for (int i = 0; i < intExportCount; i++)
                                {
                                    if (lstCheckBokDGV[i])
                                    {
                                        strTemp = lstWorkSummary[i].SdtFileName;
                                        bw.Write(strTemp);

                                        strTemp = lstWorkSummary[i].FolderPath + Path.DirectorySeparatorChar + lstWorkSummary[i].SdtFileName;
                                        // The size comes from the SDT file on disk, so a missing
                                        // file throws here and the export fails before any merging
                                        // starts.
                                        FileInfo fi = new FileInfo(strTemp);
                                        long lngFileSize = fi.Length;
                                        bw.Write(lngFileSize);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any exception while writing the header ends the task with false. The
                            // message and HResult are kept for the log entry.
                            strERRmessage = ex.Message;
                            iERR = ex.HResult;
                            return bRslt;
                        }

                        // This loop runs after the using block has disposed the writer, so the ZDT
                        // file is closed before each SDT path is passed to MergeSDTtoZDTfile.
                        // Files are handed over in the same row order as the header entries.
                        for (int i = 0; i < intExportCount; i++)
                        {
                            if (lstCheckBokDGV[i])
                            {
                                // Rows are recorded before their merge, but the list is read only
                                // when every merge succeeded.
                                lstExportedRows.Add(i);
                                strTemp = lstWorkSummary[i].FolderPath + Path.DirectorySeparatorChar + lstWorkSummary[i].SdtFileName;
                                if (!CommonDefine.MergeSDTtoZDTfile(strTemp, strZDTfilePath))
                                {
                                    // A failed merge shows an error box from within the task and
                                    // ends it with false, so rows after it are not merged.
                                    strERRmessage = "Failed to export file.";
                                    iERR = -1;
                                    MessageBox.Show(Properties.Resources.MSG_CEC02, Properties.Resources.CMNstrMsgCaptionSdtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return bRslt;
                                }
                            }
                        }
                        bRslt = true;
                        return bRslt;
                    });

                    fm_InProcess.Close();

                    // Same success handling as the CSV export: exported rows are unchecked and the
                    // check count is zeroed.
                    if (a)
                    {
                        MessageBox.Show(this, Properties.Resources.MSG_FHD01, Properties.Resources.CMNstrMsgCaptionExport, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        for (int i = 0; i < lstExportedRows.Count; i++)
                        {
                            int r = lstExportedRows[i];
                            lstCheckBokDGV[r] = false;
                        }
                        iDGVcheckCount = 0;
                        checkBox_HistoryAll.Checked = false;
                        dataGridViewButtonONOFF();
                        dataGridView_History.ClearSelection();
                        dataGridView_History.Refresh();
                    }
                    else
                    {
                        // Failures from either stage are logged with the stored code and message
                        // before the error box is shown.
                        CommonDefine.LogWriteLine("ERR", iERR, strERRmessage);
                        MessageBox.Show(this, Properties.Resources.MSG_CEC02, Properties.Resources.CMNstrMsgCaptionSdtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                Enabled = true;
                dataGridView_ColorChange(true);
            }
        }

        /// <summary>
        /// 工具を初期化する、またはパラメーター記録を削除する
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private async void ToolStripMenuItem_Parameter_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The form is disabled for the whole command. The cancel path re-enables it before
                // its early return; every other path reaches the final assignment.
                Enabled = false;
                // An entry with iType -1 is the one SetParameterStatus labels with
                // strConnectedToolLabelText; for it the menu factory-resets the tool. iType 1
                // forwards code 12 with the parameter index. Any other type does nothing.
                if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
                {
                    //20211019 ref v.1.4.0 Upd
                    string strMsgBoxText;
                    strMsgBoxText = Properties.Resources.MSG_FMN31 + Environment.NewLine +
                        Properties.Resources.MSG_FMN32;

                    fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.FMNcmsInitialize,
                        strMsgBoxText,
                        Properties.Resources.CMNbtnCanccel,
                        Properties.Resources.CMNbtnOK,
                        true,
                        false,
                        true);

                    DialogResult iRslt = fmMsgBoxTool.ShowDialog();
                    // fmMsgBoxTool is a field. If it has been cleared by the time ShowDialog
                    // returns, nothing further happens and the form is re-enabled below.
                    if (fmMsgBoxTool != null)
                    {
                        fmMsgBoxTool.Dispose();
                        fmMsgBoxTool = null;

                        //キャンセルしたとき
                        if (iRslt != DialogResult.Yes)
                        {
                            Enabled = true;
                            return;
                        }

                        // Each tool call runs on Task.Run, and the next step runs only if the
                        // previous result's bResult is true. A failure at any step ends the chain
                        // without a message here.
                        ScrewDriverManagement.ScrewDriverResult sdr =
                            await Task.Run(() => ctrToolManage.SetFactoryResettoTool(lstToolInfo[iSelectedToolNumber].COMname));

                        if (sdr.bResult)
                        {

                            sdr = await Task.Run(() =>
                                              ctrToolManage.GetNowParameter(lstToolInfo[iSelectedToolNumber].COMname,
                                              lstToolInfo[iSelectedToolNumber].SerialNumber));

                            if (sdr.bResult)
                            {
                                // After the read, ctrToolManage.rtnPinfo holds the tool's current
                                // parameters. The editor is initialised from it, and separate
                                // Clone results are stored on the tool info and as the editor's
                                // current-tool info.
                                uctrParameter.Initialize(ctrToolManage.rtnPinfo);

                                lstToolInfo[iSelectedToolNumber].ParameterInfo = ctrToolManage.rtnPinfo.Clone();
                                //20201125:ref v.1.2.0 Add
                                uctrParameter.ParamCurrentToolInfo = ctrToolManage.rtnPinfo.Clone();

                                // Edit mode is left only if the selection is still an iType -1
                                // entry. The maintenance-interval alarm is then read, stored on
                                // the tool info and confirmed with an information dialog.
                                if (iSelectedParameterNumber >= 0)
                                {
                                    if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
                                    {
                                        SetParameterStatus(false);
                                    }

                                    sdr = await Task.Run(() => ctrToolManage.GetMaintenanceAlarmFromTool(lstToolInfo[iSelectedToolNumber].COMname));

                                    if (sdr.bResult)
                                    {
                                        lstToolInfo[iSelectedToolNumber].MainteIntervalAlarm = sdr.iMainteIntervalAlarm;

                                        fmMsgBoxTool = new Form_MessageDialog(
                                                   Properties.Resources.CMNstrMsgCaptionInfo,
                                                   Properties.Resources.MSG_FDO15,
                                                   Properties.Resources.CMNbtnOK,
                                                   null,
                                                   "",
                                                   false);
                                        fmMsgBoxTool.ShowDialog();
                                        fmMsgBoxTool.Dispose();
                                    }
                                }
                            }
                        }
                    }
                }
                else if (lstParameterInfo[iSelectedParameterNumber].iType == 1)
                {
                    // Sends code 12 with the parameter index, not the tool index, to the
                    // parameter-list callback.
                    CommonDefine.ButtonClickEventArgs ea = new CommonDefine.ButtonClickEventArgs(12, iSelectedParameterNumber);
                    CallBackClickBtnFromUCPLEvent(this, ea);
                }
                Enabled = true;
            }
        }
        #endregion

        #region フォーム内メソッド

        /// <summary>
        /// Enables the parameter buttons from the selection, the connected tool, the edit flag and
        /// the editor's ToolModelType (ii). When ii is -1, Apply, Export, Comment and Add2Preset
        /// are all disabled. With no parameter selected every button is disabled and the method
        /// returns at once.
        /// </summary>
        private void ChangeParameterButtonONOFF()
        {
            int ii;

            ii = uctrParameter.ParamEditInfo.ToolModelType;

            if (iSelectedParameterNumber < 0)
            {
                button_ParameterApply.Enabled = false;
                button_ParameterSave.Enabled = false;
                button_ParameterAdd2Preset.Enabled = false;
                button_ParameterComment.Enabled = false;
                button_ParameterExport.Enabled = false;
                button_ParameterOther.Enabled = false;
                return;
            }

            // Apply is decided only when a tool is selected. If iSelectedToolNumber is negative,
            // Apply keeps whatever state it already had.
            if (iSelectedToolNumber >= 0)
            {
                if (lstToolInfo[iSelectedToolNumber].Connected)
                {
                    if (ii == -1)
                    {
                        button_ParameterApply.Enabled = false;
                    }
                    else
                    {
                        // ListModelType is indexed only on this branch, where ii is not -1.
                        if (lstToolInfo[iSelectedToolNumber].ModelNumber == CommonDefine.ListModelType[uctrParameter.ParamEditInfo.ToolModelType])
                        {
                            button_ParameterApply.Enabled = true;
                        }
                        else
                        {
                            // Drops the last character of the tool's model and accepts any list
                            // model starting with the rest. For example, tool "X10" gives prefix
                            // "X1", which matches "X12".
                            string strWk = lstToolInfo[iSelectedToolNumber].ModelNumber;

                            if (CommonDefine.ListModelType[uctrParameter.ParamEditInfo.ToolModelType].
                                StartsWith(strWk.Substring(0, strWk.Length - 1)))
                            {
                                button_ParameterApply.Enabled = true;
                            }
                            else
                            {
                                button_ParameterApply.Enabled = false;
                            }
                        }
                    }
                }
                else
                {
                    button_ParameterApply.Enabled = false;
                }
            }

            // Save is enabled only while editing an entry whose iType is not -1.
            if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
            {
                button_ParameterSave.Enabled = false;
            }
            else if (bEditingParameter)
            {
                button_ParameterSave.Enabled = true;
            }
            else
            {
                button_ParameterSave.Enabled = false;
            }

            // Export and Other are blocked during editing. Otherwise Other is always enabled, and
            // Export is enabled only when a model type is set.
            if (bEditingParameter)
            {
                button_ParameterExport.Enabled = false;
                button_ParameterOther.Enabled = false;
            }
            else
            {
                if (ii == -1)
                {
                    button_ParameterExport.Enabled = false;
                }
                else
                {
                    button_ParameterExport.Enabled = true;
                }
                button_ParameterOther.Enabled = true;
            }

            // Comment needs both an iType 1 entry and a model type other than -1.
            if (lstParameterInfo[iSelectedParameterNumber].iType == 1)
            {
                if (ii == -1)
                {
                    button_ParameterComment.Enabled = false;
                }
                else
                {
                    button_ParameterComment.Enabled = true;
                }
            }
            else
            {
                button_ParameterComment.Enabled = false;
            }


            if (ii == -1)
            {
                button_ParameterAdd2Preset.Enabled = false;
            }
            else
            {
                button_ParameterAdd2Preset.Enabled = true;
            }
        }
        #endregion

        #region フォーム内メソッド2
        /// <summary>
        /// Dataグリッドビューの文字色を点灯or消灯する
        /// </summary>
        /// <param name="bCC">点灯の場合はTrue、消灯の場合はFalseを指定</param>
        private void dataGridView_ColorChange(bool bCC)
        {
            // Called with false at the start of long commands and with true at the end, alongside
            // Enabled. It recolours both the rows and the column headers.
            if (bCC)
            {
                dataGridView_History.RowsDefaultCellStyle.ForeColor = CommonDefine.LblNormalForeColor;
                dataGridView_History.ColumnHeadersDefaultCellStyle.ForeColor = CommonDefine.LblNormalForeColor;
            }
            else
            {
                dataGridView_History.RowsDefaultCellStyle.ForeColor = CommonDefine.LblInvalidForeColor;
                dataGridView_History.ColumnHeadersDefaultCellStyle.ForeColor = CommonDefine.LblInvalidForeColor;
            }

        }

        //20210714 ref v.1.3.0 Add
        /// <summary>
        /// パラメーターのコンテキストメニューの表示文字を切り替える
        /// </summary>
        private void contextMenuStrip_Parameter_Opening(object sender, CancelEventArgs e)
        {
            // iSelectedParameterNumber must be a valid index when the menu opens. Any iType other
            // than -1 or 1 leaves the item text unchanged.
            if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
            {
                ToolStripMenuItem_Parameter.Text = strParamContextMenuInit;
            }
            else if (lstParameterInfo[iSelectedParameterNumber].iType == 1)
            {
                ToolStripMenuItem_Parameter.Text = strParamContextMenuDelete;
            }
        }
        #endregion

        #region フォームリサイズ処理

        private void Form_Main_SizeChanged(object sender, EventArgs e)
        {
            // SizeChanged and ResizeEnd both run the same layout.
            Form_Main_ResizeProcess();
        }

        private void Form_Main_ResizeEnd(object sender, EventArgs e)
        {
            Form_Main_ResizeProcess();
        }

        private void Form_Main_ResizeProcess()
        {
            // Every size and position below is built from a stored original value plus the
            // client-size change, not from current sizes, so repeated calls don't accumulate.
            sClientSizeEnd = ClientSize;

            int iDiffX = sClientSizeEnd.Width - sClientSizeOrg.Width;
            int iDiffY = sClientSizeEnd.Height - sClientSizeOrg.Height;

            Size newSize = sClientSizeEnd;

            // The change is clamped to the minimums. For example, with sClientSizeOrg width 800
            // and iDiffMinX -100, shrinking to 650 gives -150, which is raised to -100 and sets
            // the width back to 700.
            if (iDiffX < iDiffMinX) { iDiffX = iDiffMinX; newSize.Width = sClientSizeOrg.Width + iDiffMinX; }
            if (iDiffY < iDiffMinY) { iDiffY = iDiffMinY; newSize.Height = sClientSizeOrg.Height + iDiffMinY; }
            // Assigning ClientSize can raise SizeChanged and re-enter this method; that pass
            // computes the same clamped size.
            ClientSize = newSize;

            // The tab control, the history grid and the parameter panel grow in both directions.
            // The two list panels grow only in height, and MainAux moves right by the width
            // change.
            newSize = sTabControl_Main; newSize.Width += iDiffX; newSize.Height += iDiffY;
            tabControl_Main.Size = newSize;

            newSize = sPanel_HistoryList; newSize.Height += iDiffY;
            panel_HistoryList.Size = newSize;

            newSize = sDataGridView_History; newSize.Height += iDiffY; newSize.Width += iDiffX;
            dataGridView_History.Size = newSize;

            //20210206 ref v.1.2.0 Add
            newSize = sPanel_ParameterList; newSize.Height += iDiffY;
            panel_ParameterList.Size = newSize;

            newSize = sPanel_Parameter; newSize.Height += iDiffY; newSize.Width += iDiffX;
            panel_Parameter.Size = newSize;

            Point pNewLoc = pButton_MainAux; pNewLoc.X += iDiffX;
            button_MainAux.Location = pNewLoc;

            //20201118 ref v.1.2.0 Add
            pNewLoc = pButtonFirst;
            // Parameter buttons are placed left to right from pButtonFirst with a 6-unit gap. Each
            // position follows the current width of the button before it, so one button's width
            // shifts every button after it.
            button_ParameterApply.Location = pNewLoc;
            pNewLoc.X += button_ParameterApply.Width + 6;
            button_ParameterSave.Location = pNewLoc;
            pNewLoc.X += button_ParameterSave.Width + 6;
            button_ParameterAdd2Preset.Location = pNewLoc;
            pNewLoc.X += button_ParameterAdd2Preset.Width + 6;
            button_ParameterComment.Location = pNewLoc;
            pNewLoc.X += button_ParameterComment.Width + 6;
            button_ParameterExport.Location = pNewLoc;
            pNewLoc.X += button_ParameterExport.Width + 6;
            button_ParameterOther.Location = pNewLoc;

            //20210205 ref v.1.2.0 Add
            pNewLoc = pButtonFirst;
            // History buttons are placed the same way, starting from the same pButtonFirst point.
            button_HistoryComment.Location = pNewLoc;
            pNewLoc.X += button_HistoryComment.Width + 6;
            button_HistoryExport.Location = pNewLoc;
            pNewLoc.X += button_HistoryExport.Width + 6;
            button_HistoryOther.Location = pNewLoc;

            Refresh();
        }

        #endregion

        #region 表示の切替
        #region いずれも利用
        /// <summary>
        /// DataGridViewの作業概要テーブルを再構築
        /// 履歴一覧用
        /// </summary>
        private void RebuildColumnDGV()
        {
            // Each summary entry's flag comes from a display setting. Chained assignments let one
            // setting drive several entries, and entries not set here keep their earlier values.
            stWorkSummary4DGV[4].bEnabled = clsSettingInfo.ShowNOKmessage;

            stWorkSummary4DGV[6].bEnabled = clsSettingInfo.ShowTorqueTarget;

            stWorkSummary4DGV[7].bEnabled =
            stWorkSummary4DGV[8].bEnabled = clsSettingInfo.ShowTorqueMaxMinLimit;

            // TIMEshowdelay is used here as an index into the summary entries, paired with entry
            // 11.
            stWorkSummary4DGV[TIMEshowdelay].bEnabled =
            stWorkSummary4DGV[11].bEnabled = clsSettingInfo.ShowAngleNoLoadMaxMin;

            stWorkSummary4DGV[13].bEnabled =
            stWorkSummary4DGV[14].bEnabled = clsSettingInfo.ShowAngleAfterSnugMaxMin;

            stWorkSummary4DGV[15].bEnabled = clsSettingInfo.ShowPulseNumber;
            stWorkSummary4DGV[16].bEnabled = clsSettingInfo.ShowFasteningTime;
            stWorkSummary4DGV[17].bEnabled = clsSettingInfo.ShowBatteryLevel;
            stWorkSummary4DGV[18].bEnabled = stWorkSummary4DGV[19].bEnabled = clsSettingInfo.ShowTorqueOffsetCTDT;

            //20210208 ref v.1.2.0 Add
            stWorkSummary4DGV[32].bEnabled = clsSettingInfo.ShowErrorMessage;

            stWorkSummary4DGV[25].bEnabled = clsSettingInfo.ShowRPM_his;
            stWorkSummary4DGV[20].bEnabled =
            stWorkSummary4DGV[21].bEnabled =
            stWorkSummary4DGV[22].bEnabled =
            stWorkSummary4DGV[23].bEnabled = clsSettingInfo.ShowSnugPoint_his;

            stWorkSummary4DGV[24].bEnabled =
            stWorkSummary4DGV[26].bEnabled =
            stWorkSummary4DGV[27].bEnabled =
            stWorkSummary4DGV[28].bEnabled =
            stWorkSummary4DGV[29].bEnabled =
            stWorkSummary4DGV[30].bEnabled =
            stWorkSummary4DGV[31].bEnabled = clsSettingInfo.ShowOthers_his;

            // Summary entry i drives grid column i + 1, so column 0 is never hidden here. The grid
            // needs at least SUMMARY_COLUMN + 1 columns.
            for (int i = 0; i < SUMMARY_COLUMN; i++)
            {
                dataGridView_History.Columns[i + 1].Visible = stWorkSummary4DGV[i].bEnabled;
            }

        }

        /// <summary>
        /// DataGridViewに作業概要テーブルを表示
        /// </summary>
        private void DisplayToDataGrid()
        {
            // Resets the four string-length counters before the grid is refilled.
            iStrLen_NOK = 0;
            iStrLen_ErrMsg = 0;
            iStrLen_SPMethod = 0;
            iStrLen_CrossReduction = 0;

            // Autosizing is off while rows are cleared and the row count is set, and it is turned
            // back on at the end. Sizing is therefore worked out for the finished grid rather than
            // during the fill.
            dataGridView_History.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dataGridView_History.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dataGridView_History.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            for (int i = 1; i < dataGridView_History.Columns.Count; i++)
            {
                // Header i takes strColumnTitle[i - 1], the same one-column offset
                // RebuildColumnDGV uses.
                dataGridView_History.Columns[i].HeaderText = strColumnTitle[i - 1];
            }

            dataGridView_History.Rows.Clear();
            // Setting RowCount creates one row per work summary in a single step.
            dataGridView_History.RowCount = lstWorkSummary.Count;

            if (lstCheckBokDGV != null)
            {
                lstCheckBokDGV.Clear();
            }
            // A fresh list with one false per grid row. Delete and export index lstCheckBokDGV,
            // lstWorkSummary and the grid rows with the same i, so all three lengths must match.
            lstCheckBokDGV = new List<bool>();
            for (int i = 0; i < dataGridView_History.RowCount; i++)
            {
                lstCheckBokDGV.Add(false);
            }
            CheckBox_HistoryAllONOFF();

            // Clears the current cell so no row is current after the refill, then turns autosizing
            // back on.
            dataGridView_History.CurrentCell = null;
            dataGridView_History.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.ColumnHeader;
            dataGridView_History.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            dataGridView_History.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            // The select-all box is repositioned after the headers have been resized.
            SetLocation_CheckBoxHistoryAll();
        }
        #endregion

        #region 履歴の場合のみ利用

        private void dataGridView_History_Scroll(object sender, ScrollEventArgs e)
        {
            // While the horizontal offset is below 7, the select-all box shifts left with the
            // header; for example, an offset of 4 places it at iCheckBoxAll_x - 4. Beyond that it
            // is hidden and put back at its base x, ready for scrolling back.
            int iScroll = dataGridView_History.HorizontalScrollingOffset;
            if (iScroll < 7)
            {
                checkBox_HistoryAll.Location = new Point(iCheckBoxAll_x - iScroll, checkBox_HistoryAll.Location.Y);
                checkBox_HistoryAll.Visible = true;
            }
            else
            {
                checkBox_HistoryAll.Visible = false;
                checkBox_HistoryAll.Location = new Point(iCheckBoxAll_x, checkBox_HistoryAll.Location.Y);
            }

        }

        /// <summary>
        /// 工具に作業データ取得の処理実行する前の再確認メッセージを表示
        /// </summary>
        /// <param name="bAD">記録件数を付加するかを足す</param>
        /// <returns>ダイアログの結果(「Acquire」の場合はYes)</returns>
        private DialogResult DisplayAcquireConfirm(bool bAD)
        {
            // MSG_FMN11 is appended on a new line only when bAD is true.
            string strMsgBoxText = Properties.Resources.MSG_FMN10 + Environment.NewLine;
            if (bAD)
            {
                strMsgBoxText += Properties.Resources.MSG_FMN11;
            }

            fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleAcquireData,
                strMsgBoxText,
                Properties.Resources.CMNbtnCanccel,
                Properties.Resources.CMNbtnAcquire,
                true, false, true);

            // Disables the form before showing the dialog and does not re-enable it here. If
            // fmMsgBoxTool has been cleared by the time the dialog returns, the result becomes
            // Abort.
            Enabled = false;
            DialogResult iRslt = fmMsgBoxTool.ShowDialog();
            if (fmMsgBoxTool != null)
            {
                fmMsgBoxTool.Dispose();
                fmMsgBoxTool = null;
            }
            else
            {
                iRslt = DialogResult.Abort;
            }
            return iRslt;
        }
        #endregion

        #region パラメーター画面で利用

        private void SetParameterStatus(bool bEdit)
        {
            // The title label and list menu change only when a parameter is selected. The edit
            // flag and ctrToolManage state are set either way.
            if (iSelectedParameterNumber >= 0)
            {
                string strLabel = lstParameterInfo[iSelectedParameterNumber].strTagTitle;
                if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
                {
                    strLabel = strConnectedToolLabelText;
                }
                // While editing, the title gets the strEditing suffix and the list's menu is made
                // unselectable; leaving edit mode restores both.
                if (bEdit)
                {
                    label_ParameterTitle.Text = strLabel + " " + strEditing;
                    uctrParameterList.MenuStripMenuSelectable(false);
                }
                else
                {
                    label_ParameterTitle.Text = strLabel;
                    uctrParameterList.MenuStripMenuSelectable(true);
                }
            }
            bEditingParameter = bEdit;
            //20210123 ref v.1.2.0 Add
            ctrToolManage.ChangeEditParamState(bEdit);
            // Runs last because ChangeParameterButtonONOFF reads bEditingParameter, which must
            // already hold the new value.
            ChangeParameterButtonONOFF();
        }
        #endregion

        #endregion
    }
}
