/*
 * Handles the main form's buttons and menu items. These cover opening a history entry's details
 * from the grid, adding, saving, exporting and sending parameter presets to a tool, and inline
 * editing of history and parameter comments. They also cover the options dialog, help and about
 * dialogs, changing the data folder, and backing up and restoring the data tree. Nearly every
 * handler disables the whole form first and re-enables it on each exit path, including early
 * returns. Long file work runs inside Task.Run while a modeless progress popup is shown. The
 * handlers share the form's selection indices (iSelectedToolNumber, iSelectedParameterNumber,
 * iSelectedHistoryNumber), the bEditingParameter flag and iEditingParameterNameNO, and each
 * handler updates them so the others see a consistent selection.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SYNETIX
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Keeps the select-all checkbox in step with the history grid. A null or empty grid
        /// disables and unchecks it. Otherwise it is enabled and checked only when every flag in
        /// lstCheckBokDGV is true. TrueForAll also yields true for an empty list.
        /// </summary>
        private void CheckBox_HistoryAllONOFF()
        {
            // The null check comes first, so Rows is never read on a missing grid.
            if(dataGridView_History == null || dataGridView_History.Rows.Count <= 0)
            {
                checkBox_HistoryAll.Enabled = false;
                checkBox_HistoryAll.Checked = false;
                return;
            }

            checkBox_HistoryAll.Enabled = true;
            checkBox_HistoryAll.Checked = lstCheckBokDGV.TrueForAll(n => n == true);
        }
        #region 【DataGridViewイベント】
        /// <summary>
        /// Opens the details dialog for the double-clicked history cell, after ReadWorkInfo has
        /// loaded that cell's work data into clsWorkInfo and set the three flags.
        /// </summary>
        private void dataGridView_History_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            bool bTransferable = false;
            bool bOutProcessFound = false;
            byte byLogKind = 0;

            // A row index of -1 is the header row. Column 0 holds the row's check value (read as a
            // bool in the options handler), so double-clicks there only toggle the check and do
            // not open details.
            if (e.RowIndex < 0 || e.ColumnIndex <= 0)
            {
                return;
            }

            //作業開始画面を前面にして操作不可に
            this.Enabled = false;

            dataGridView_ColorChange(false);  //選択行の薄黄色を解除して再描画
            //ワークデータを読み込み
            ReadWorkInfo(e.ColumnIndex, e.RowIndex, ref bTransferable, ref bOutProcessFound, ref byLogKind);

            //ワークデータがあれば詳細表示
            if (clsWorkInfo.WaveData.Count > 0)
            {
                // Copies the cached history comment (refreshed when a comment edit is committed)
                // into the work info so the dialog shows the current text.
                clsWorkInfo.Comment = strHistoryComment;

                // Indexes lstToolInfo with iSelectedToolNumber, so a tool must be selected before
                // history rows exist. The byLogKind value read above is not passed on.
                fmHdetails = new Form_HistoryDetails(lstToolInfo[iSelectedToolNumber], clsWorkInfo, lstWorkSummary, bTransferable, bOutProcessFound, false, false, ctrToolManage);
                // Routes button clicks raised inside the details dialog to
                // CallBackButtonClickEvent while the dialog is open.
                fmHdetails.ButtonClickEvent += new Form_HistoryDetails.ButtonClickEventHandler(CallBackButtonClickEvent);
                fmHdetails.ShowDialog(this);

                // The tab-change handler is called directly so the current tab is rebuilt once the
                // modal dialog has returned.
                tabControl_Main_SelectedIndexChanged(sender, new EventArgs());

                // The field is disposed and nulled, so other handlers that test fmHdetails for
                // null see that no details dialog is open.
                fmHdetails.Dispose();
                fmHdetails = null;
            }
            else
            {
                // An empty WaveData list means the cell had no readable work data, so a warning
                // replaces the dialog.
                MessageBox.Show(Properties.Resources.MSG_FMN06, Properties.Resources.CMNstrMsgCaptionAttention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            //画面を前面と操作可能に戻し
            this.Enabled = true;

            dataGridView_ColorChange(true);  //選択行の薄黄色を戻して再描画
        }
        #endregion

        #region 【パラメータ】[プリセット管理剤]-<追加ボタン>イベント
        /// <summary>
        /// Saves the editor's content as a new preset, then selects it in the list exactly as if
        /// the user had clicked it.
        /// </summary>
        private void button_ParameterAdd2Preset_Click(object sender, EventArgs e)
        {
            int iRet;
            string strFile = "";
            string strComent = "";

            this.Enabled = false;

            // Save fills strFile and strComent by ref with the name and comment it used. A return
            // code of 0 means success; any other code skips all list updates.
            iRet = (int)uctrParameter.Save(ref strFile, ref strComent, true); //新規登録時は強制的に保存（ファイル名自動採番）
            if (iRet == 0)
            {
                // The preset list is rebuilt before searching, so the newly written file is in
                // lstParameterInfo. FindIndex returns -1 if no entry has that title.
                MakeParameterList(iSelectedToolNumber, false);
                int iSelectedParameterNumber = lstParameterInfo.FindIndex(n => n.strTagTitle == strFile);
                uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                // The local variable shadows the field of the same name, so the field is assigned
                // explicitly through this.
                this.iSelectedParameterNumber = iSelectedParameterNumber;
                CommonDefine.SelectTagEventArgs e1 = new CommonDefine.SelectTagEventArgs(this.iSelectedParameterNumber);
                // Raises the selection callback by hand so the parameter view loads the new preset
                // just as a user click would.
                CallBackSelectParameterEvent(this, e1);
                // While the editor still reports unsaved edits, the title and comment labels are
                // left as they are.
                if (!bEditingParameter)
                {
                    label_ParameterTitle.Text = strFile;
                    label_ParameterComment.Text = strComent;
                    SetParameterStatus(false);
                }
            }

            // Button states are recomputed whether or not the save succeeded.
            ChangeParameterButtonONOFF();

            this.Enabled = true;
        }
        #endregion

        #region 【パラメータ】[プリセット管理剤]-<保存ボタン>イベント
        /// <summary>
        /// Overwrites the current preset. An empty strFile with false as the last argument makes
        /// Save reuse the existing name. The comment shown in the label is passed in.
        /// </summary>
        private void button_ParameterSave_Click(object sender, EventArgs e)
        {
            int iRet;
            string strFile="";
            string strComment= label_ParameterComment.Text;

            this.Enabled = false;

            iRet = (int)uctrParameter.Save(ref strFile, ref strComment, false); //FALSE=保存、TRUE=新規保存

            if (iRet == 0)
            {
                // The editing state is cleared only on success, so a failed save keeps the edits
                // marked as unsaved.
                SetParameterStatus(false);
            }

            ChangeParameterButtonONOFF();

            this.Enabled = true;
        }
        #endregion

        #region 【パラメータ】[プリセット管理剤]-<エクスポートボタン>イベント
        /// <summary>
        /// Writes the preset being edited to a CSV file the user picks, on a worker thread, behind
        /// a progress popup.
        /// </summary>
        private async void button_ParameterExport_Click(object sender, EventArgs e)
        {
            this.Enabled = false;

            string strPath = "";

            // A nonzero result from EditParameTextAll aborts the export before any dialog opens.
            // Because the method is async void, the form must be re-enabled by hand on every early
            // return.
            int iRet = (int)uctrParameter.EditParameTextAll();
            if (iRet != 0)
            {
                this.Enabled = true;
                return;
            }

            // A nonzero result means the save dialog was cancelled or gave no path.
            iRet = (int)CommonDefine.FileNameFromSaveFileDialog(saveFileDialog_History, Properties.Resources.CCDstrCsvFile, CommonDefine.EXT_CSV, ref strPath);
            if (iRet != 0)
            {
                this.Enabled = true;
                return;
            }

            //プロセス中ポップアップ表示
            Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN42);
            fmInProcess.StartPosition = FormStartPosition.CenterScreen;
            fmInProcess.Show();

            // The form stays disabled while the progress popup is shown and the CSV is written.
            this.Enabled = false;

            bool bResult = await Task.Run(() =>
            {
                ParameterInfo clsPI = uctrParameter.ParamEditInfo;
                string strFileName = label_ParameterTitle.Text;
                ExportCsv clsExport = new ExportCsv(1);

                // Write_ParameterInformation's bool becomes the awaited result.
                return clsExport.Write_ParameterInformation(clsPI, strPath, strFileName);
            });

            fmInProcess.Close();

            // Only success gets a message; a false result closes the popup silently.
            if (bResult)
            {
                MessageBox.Show(Properties.Resources.MSG_FHD01, Properties.Resources.CMNstrMsgCaptionExport, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this.Enabled = true;
        }
        #endregion

        #region 【パラメータ】[プリセット管理剤]-<ツールに送るボタン>イベント
        /// <summary>
        /// Sends the editor's parameters to the selected tool and, on success, records them as that
        /// tool's current parameters.
        /// </summary>
        private async void button_ParameterApply_Click(object sender, EventArgs e)
        {
            ParameterInfo clsPI = new ParameterInfo();

            // The two resource messages are joined with a line break and passed to the tool
            // manager as its prompt text.
            string strS = Properties.Resources.MSG_FMN45 + System.Environment.NewLine + Properties.Resources.MSG_FMN46;

            this.Enabled = false;
            dataGridView_ColorChange(false);

            // Apply fills clsPI from the editor. Any nonzero code skips sending.
            int iRet = (int)uctrParameter.Apply(ref clsPI);

            if (iRet == 0)
            {
                // Communication with the tool is awaited using the selected tool's COM port name,
                // and the UI thread stays free meanwhile.
                ScrewDriverManagement.ScrewDriverResult cresEQ = await ctrToolManage.SetParameterToTool(lstToolInfo[iSelectedToolNumber].COMname, clsPI, strS);
                if (cresEQ.bResult)
                {
                    // The tool record and the editor each receive their own Clone() of the sent
                    // parameters.
                    lstToolInfo[iSelectedToolNumber].ParameterInfo = clsPI.Clone();
                    // ToolModelType is the position of the tool's model number in ListModelType,
                    // or -1 if it is not listed.
                    lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolModelType = CommonDefine.ListModelType.IndexOf(lstToolInfo[iSelectedToolNumber].ModelNumber);
                    uctrParameter.ParamCurrentToolInfo = clsPI.Clone();
                    // The list lookup runs only when a preset is selected (index not -1) and that
                    // entry's iType is -1. In that case the editing flag is cleared and the editor
                    // reselects the sent values.
                    if (iSelectedParameterNumber >= 0 && lstParameterInfo[iSelectedParameterNumber].iType == -1)
                    {
                        SetParameterStatus(false);
                        uctrParameter.SelectList(clsPI);
                    }
                }
            }

            this.Enabled = true;
            dataGridView_ColorChange(true);
        }
        #endregion

        #region 【ツール履歴】[履歴表]-<コメント欄>イベント
        /// <summary>
        /// Starts an inline edit of the history comment. The label is hidden and a textbox takes
        /// its place, and the edit ends in textBox_Comment_KeyDown.
        /// </summary>
        private void button_HistoryComment_Click(object sender, EventArgs e)
        {
            // The list's menu strip stays off during the edit. The key handler turns it back on.
            uctrHistoryList.MenuStripONOFF(false);

            label_HistoryComment.Visible = false;

            System.Drawing.Point pointLocation = label_HistoryComment.Location;
            // The textbox is drawn 4 pixels higher than the label so their text lines up.
            pointLocation.Y -= 4;
            textBox_HistoryComment.Location = pointLocation;
            textBox_HistoryComment.Text = label_HistoryComment.Text;
            textBox_HistoryComment.Visible = true;
            textBox_HistoryComment.Focus();
            textBox_HistoryComment.Select(textBox_HistoryComment.Text.Length, 0);  // カーソルを文末に移動


            // The edit button stays disabled until Return or Escape ends the edit.
            button_HistoryComment.Enabled = false;
        }
        #endregion

        #region 【パラメータ】[プリセット管理剤]-<コメント欄>イベント
        /// <summary>
        /// Starts an inline edit of the parameter comment, in the same way as the history comment.
        /// It also disables button_ParameterOther for the duration of the edit.
        /// </summary>
        private void button_ParameterComment_Click(object sender, EventArgs e)
        {
            uctrParameterList.MenuStripONOFF(false);

            button_ParameterOther.Enabled = false;

            label_ParameterComment.Visible = false;

            Point pointLocation = label_ParameterComment.Location;
            pointLocation.Y -= 4;
            textBox_ParameterComment.Location = pointLocation;
            textBox_ParameterComment.Text = label_ParameterComment.Text;
            textBox_ParameterComment.Visible = true;
            textBox_ParameterComment.Focus();
            textBox_ParameterComment.Select(textBox_ParameterComment.Text.Length, 0);  // カーソルを文末に移動

            button_ParameterComment.Enabled = false;
        }
        #endregion

        #region 【リスト名コメントテキスト】-<キー押下>イベント
        /// <summary>
        /// One key handler serves both comment textboxes and picks the branch by which one is
        /// visible, checking history first. Return commits the text and Escape discards it. Keys
        /// other than Return and Escape do nothing.
        /// </summary>
        private void textBox_Comment_KeyDown(object sender, KeyEventArgs e)
        {
            if(textBox_HistoryComment.Visible)
            {
                if (e.KeyCode == Keys.Return) //リターンキー押下時
                {
                    // Text that fails IsOKTextSize with a limit of 60 keeps the textbox open for
                    // correction.
                    if (!CommonDefine.IsOKTextSize(textBox_HistoryComment.Text, 60))
                    {
                        System.Windows.Forms.MessageBox.Show(
                            Properties.Resources.MSG_UPR05, Properties.Resources.CMNstrMsgCaptionWarning,
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                        return;
                    }

                    textBox_HistoryComment.Visible = false;

                    label_HistoryComment.Text = textBox_HistoryComment.Text;
                    label_HistoryComment.Visible = true;
                    // Buttons, menu strip, checkbox and grid are re-enabled only when the selected
                    // history index is at or above iFixedListsNumber. Below that they stay
                    // disabled.
                    if(iSelectedHistoryNumber >= iFixedListsNumber)
                    {
                        button_HistoryComment.Enabled = true;
                        uctrHistoryList.MenuStripONOFF(true);
                        checkBox_HistoryAll.Enabled = true;
                        dataGridView_History.Enabled = true;
                    }
                    // The comment is written into the folder named after the selected history
                    // entry under the tool's history folder, so a tool and a history entry must
                    // both be selected.
                    string strFolder = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;
                    WriteComment(label_HistoryComment.Text, strFolder);
                    // Caches the text that the double-click handler copies into the details
                    // dialog.
                    strHistoryComment = label_HistoryComment.Text;
                }
                else if (e.KeyCode == Keys.Escape) //エスケープキー押下時
                {
                    // Escape hides the textbox without copying its text, so the label keeps its
                    // previous comment.
                    textBox_HistoryComment.Visible = false;
                    label_HistoryComment.Visible = true;
                    if (iSelectedHistoryNumber >= iFixedListsNumber)
                    {
                        button_HistoryComment.Enabled = true;
                        uctrHistoryList.MenuStripONOFF(true);
                        checkBox_HistoryAll.Enabled = true;
                        dataGridView_History.Enabled = true;
                    }
                }
            }
            else if(textBox_ParameterComment.Visible)
            {
                if (e.KeyCode == Keys.Return) //リターンキー押下時
                {
                    if (!CommonDefine.IsOKTextSize(textBox_ParameterComment.Text, 60))
                    {
                        System.Windows.Forms.MessageBox.Show(
                            Properties.Resources.MSG_UPR05, Properties.Resources.CMNstrMsgCaptionWarning,
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);

                        return;
                    }

                    textBox_ParameterComment.Visible = false;

                    label_ParameterComment.Text = textBox_ParameterComment.Text;
                    label_ParameterComment.Visible = true;
                    // The comment button and menu strip come back only while a preset is selected
                    // (index 0 or higher).
                    if(iSelectedParameterNumber >= 0)
                    {
                        button_ParameterComment.Enabled = true;
                        uctrParameterList.MenuStripONOFF(true);
                    }
                    // The new comment is handed to the parameter editor. The preset file itself is
                    // not written here.
                    uctrParameter.ChangeComment(label_ParameterComment.Text);
                }
                else if (e.KeyCode == Keys.Escape) //エスケープキー押下時
                {
                    textBox_ParameterComment.Visible = false;
                    label_ParameterComment.Visible = true;
                    if (iSelectedParameterNumber >= 0)
                    {
                        button_ParameterComment.Enabled = true;
                        uctrParameterList.MenuStripONOFF(true);
                        // After Escape, button_ParameterOther follows the editing state: disabled
                        // while edits are pending, enabled otherwise.
                        if(bEditingParameter)
                        {
                            button_ParameterOther.Enabled = false; //編集中ならボタン無効
                        }
                        else
                        {
                            button_ParameterOther.Enabled = true; //選択中ならボタン有効
                        }
                    }
                }
            }
        }
        #endregion

        #region 【リスト名コメントテキスト】-<ロスト>イベント
        /// <summary>
        /// Losing focus is treated as pressing Escape, so clicking away discards an uncommitted
        /// comment. When neither textbox is visible the call has no effect, which lets other
        /// handlers use it to close any open edit.
        /// </summary>
        private void textBox_Comment_Leave(object sender, EventArgs e)
        {
            KeyEventArgs keyevent = new KeyEventArgs(Keys.Escape);
            textBox_Comment_KeyDown(this, keyevent);
        }
        #endregion
        #region  【ボタンの色変更】
        /// <summary>
        /// Shared EnabledChanged handler. CommonDefine recolours whichever button raised the event.
        /// </summary>
        private void Button_EnabledChanged(object sender, EventArgs e)
        {
            CommonDefine.Button_EnabledChanged_COLOR(sender);
        }
        #endregion

        #region 【オプション】
        /// <summary>
        /// Shows the options dialog. On OK and a successful save it switches the UI language and
        /// relabels every control. Afterwards it rebuilds the history grid and restores the row
        /// checks and selection.
        /// </summary>
        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<int> lstSavedChkDGV = new List<int>();

            // Any open comment edit is cancelled before the modal dialog appears.
            textBox_Comment_Leave(this, new EventArgs());

            // ポップアップ表示時は、解除ボタンを無効化
            if (iEditingParameterNameNO != -1)
            {
                // Cancels an in-progress preset name edit in the list and clears the marker, -1
                // meaning no name is being edited.
                uctrParameterList.CancelEditTagName(iEditingParameterNameNO); //拡大していれば解除にもどす
                iEditingParameterNameNO = -1;
            }

            // Records the indexes of checked rows, because DisplayToDataGrid later rebuilds the
            // grid and its check cells.
            int iRow = dataGridView_History.RowCount;

            for (int i = 0; i < iRow; i++)
            {
                if (Convert.ToBoolean(dataGridView_History.Rows[i].Cells[0].Value) == true)
                {
                    lstSavedChkDGV.Add(i);
                }
            }

            int iRow_old = 0;
            // Keeps the first selected row's index so the same row position can be reselected
            // after the rebuild.
            int Row_sel_cou = dataGridView_History.SelectedRows.Count;
            if (Row_sel_cou > 0)
            {
                //選択行イン超え対策として後の自動設定時にクラッシュしない値を記録
                iRow_old = dataGridView_History.SelectedRows[0].Index;
            }

            Form_Option fmOption = new Form_Option(clsSettingInfo);
            fmOption.Owner = this;
            this.Enabled = false;
            dataGridView_ColorChange(false);

            // Cancelling the dialog skips all of this, but the grid rebuild and the restores below
            // still run.
            if (fmOption.ShowDialog() == DialogResult.OK)
            {

                // The saved data folder path is reset to DATA_FOLDER_TOP before the settings are
                // written.
                clsSettingInfo.DataFolderPath = CommonDefine.DATA_FOLDER_TOP;
                // If writing the settings fails, an error is shown and none of the language
                // changes are applied.
                if (WriteSettingInfo(clsSettingInfo))
                {
                    string strCulture = CommonDefine.GetUICulture(clsSettingInfo.Language);
                    // Setting the thread's UI culture makes the following relabel calls read
                    // Properties.Resources in the chosen language.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(strCulture);
                    SetAllTextInForm();
                    uctrToolList.ToolTagView4Language(lstToolInfo);
                    MakeParameterList(iSelectedToolNumber, false);
                    MakeHistoryList(iSelectedToolNumber);
                    HistoryTitleText4Language();
                    ctrToolManage.SetAllTextInForm();
                    ConstructDGVcolumnTitle();

                    RebuildColumnDGV();
                    // With no tool selected, the device labels get their placeholder texts in the
                    // new language.
                    if (iSelectedToolNumber == -1)
                    {
                        label_ModelNumber.Text = strModelType;

                        label_SerialNumber.Text = strSerialNumber;
                        label_FWVersion.Text = Properties.Resources.FMNstrFWVersion; //'20180725 FW表示対応
                    }

                    // With no history entry selected, the history title and comment labels
                    // likewise get their placeholders.
                    if (iSelectedHistoryNumber == -1)
                    {
                        label_HistoryTitle.Text = strTxtHistoryList;
                        label_HistoryComment.Text = strTxtComment;
                    }

                    SetParameterStatus(bEditingParameter);
                    // A selected preset makes the editor apply the new options. Otherwise the
                    // editor only relabels its texts.
                    if (iSelectedParameterNumber != -1)
                    {
                        uctrParameter.ChangeOption(clsSettingInfo);
                    }
                    else
                    {
                        uctrParameter.SetAllTextInForm();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Properties.Resources.MSG_FMN07, Properties.Resources.CMNstrMsgCaptionErr,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }

            this.Enabled = true;
            dataGridView_ColorChange(true);
            // Refills the grid. The checks are restored below by row position, so they assume the
            // rows come back in the same order.
            DisplayToDataGrid();


            //チェックボックス状態復帰
            for(int i = 0; i < lstSavedChkDGV.Count; i++)
            {
                lstCheckBokDGV[lstSavedChkDGV[i]] = true;
            }
            // Recomputes the select-all checkbox from the restored flags.
            CheckBox_HistoryAllONOFF();

            //選択行復帰　これはイン超え対策
            if (Row_sel_cou > 0)
            {
                dataGridView_History.Rows[iRow_old].Selected = true;
            }

            // The tab-change handler is rerun so the visible tab reflects the new settings.
            tabControl_Main_SelectedIndexChanged(sender, e);

            fmOption.Dispose();

            this.Refresh(); //フォーム再描画
        }
        #endregion

        #region 【ヘルプ】【バージョン】【対応ツール】

        /// <summary>
        /// Opens the help file from the application data folder with the shell's default program,
        /// or tells the user if the file is missing.
        /// </summary>
        private void UserManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string fileName = strAppDataFolder + System.IO.Path.DirectorySeparatorChar + CommonDefine.HELP_FILE;
            if(File.Exists(fileName))
            {
                Process.Start(fileName);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.MSG_FMN24, CommonDefine.STR_SYNETIX,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Shows the software version in a modal message dialog, built from a fixed prefix and
        /// strSoftVersion.
        /// </summary>
        private void SoftwereVersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            string strVersion = "Lorvolin ToolManager_EYFSW102 Version " + strSoftVersion;
            Form_MessageDialog MSG = new Form_MessageDialog(Properties.Resources.FMNmnsSoftwareVersion, strVersion, "", Properties.Resources.CMNbtnOK,
                 false, false, true);
            MSG.ShowDialog();
            MSG.Dispose();
            this.Enabled = true;
        }

        /// <summary>
        /// Lists the compatible models in three groups, one line per group. It walks ListModelType
        /// and uses the entry at the same index in ListModelGroup to choose the group, so that list
        /// must be at least as long. Models in any other group are left out.
        /// </summary>
        private void CompatibleToolsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            string strEYFMT = string.Empty;
            string strSYNETIX = string.Empty;
            string strEYFWT = string.Empty;
            string strSpace = ", ";
            string strMdl;

            for (int i = 0; i < CommonDefine.ListModelType.Count(); i++)
            {
                if(CommonDefine.ListModelGroup[i] == CommonDefine.CONNECT_TOOL.SYNETIX1)
                {
                    strEYFMT += CommonDefine.ListModelType[i] + strSpace;
                }
                else if(CommonDefine.ListModelGroup[i] == CommonDefine.CONNECT_TOOL.SYNETIX2)
                {
                    strSYNETIX += CommonDefine.ListModelType[i] + strSpace;
                }
                else if (CommonDefine.ListModelGroup[i] == CommonDefine.CONNECT_TOOL.EYFNH1)
                {
                    strEYFWT += CommonDefine.ListModelType[i] + strSpace;
                }
            }
            // Each group gets a ", " after every name, and the final one is trimmed off here. For
            // example, models A and B give "A, B, ", which becomes "A, B". A group with no models
            // stays empty and shows as a blank line.
            if (strEYFMT.EndsWith(strSpace))
            {
                strEYFMT = strEYFMT.Substring(0, strEYFMT.Length - strSpace.Length);
            }
            if(strSYNETIX.EndsWith(strSpace))
            {
                strSYNETIX = strSYNETIX.Substring(0, strSYNETIX.Length - strSpace.Length);
            }
            if(strEYFWT.EndsWith(strSpace))
            {
                strEYFWT = strEYFWT.Substring(0, strEYFWT.Length - strSpace.Length);
            }

            strMdl = strEYFMT  + System.Environment.NewLine + strSYNETIX + System.Environment.NewLine + strEYFWT;

            Form_MessageDialog MSG = new Form_MessageDialog(Properties.Resources.FMNmnsCompatibleTools, strMdl, "", Properties.Resources.CMNbtnOK,
                 false, false, true);
            MSG.ShowDialog();
            MSG.Dispose();
            this.Enabled = true;
        }

        #endregion

        #region 【設定】【データフォルダ設定】

        /// <summary>
        /// Moves the data root to a folder the user picks. It creates the history and parameter
        /// subfolders there, then reloads the tool, history and parameter lists from it. If the
        /// folders cannot be created, it rolls back to the old root.
        /// </summary>
        private void SettingFolderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Enabled = false;
            string strFolderPath;
            string SaveTopDataFolderPath;

            //編集中は破棄の確認
            if(bEditingParameter)
            {
                // Unsaved parameter edits need confirmation. Only Yes continues, after which the
                // edits are undone and the editing flag cleared.
                string strMsg = Properties.Resources.MSG_FMN05 + System.Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD15;

                Form_MessageDialog MSG2 = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg,
                    Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true); //ok_ng_flag

                DialogResult dlgret2 = MSG2.ShowDialog();
                MSG2.Dispose();
                if (dlgret2 != DialogResult.Yes)
                {
                    this.Enabled = true;
                    return;
                }
                SetParameterStatus(false);
                uctrParameter.UndoEditing();
            }

            // ポップアップ表示時は、解除ボタンを無効化
            if (iEditingParameterNameNO != -1)
            {
                uctrParameterList.CancelEditTagName(iEditingParameterNameNO); //拡大していれば解除にもどす
                iEditingParameterNameNO = -1;
            }

            folderBrowserDialog.Description = Properties.Resources.FMNstrSettingBrowserDescription;
            folderBrowserDialog.SelectedPath = CommonDefine.TopDataFolderPath;
            folderBrowserDialog.ShowNewFolderButton = true;

            // Cancelling the folder dialog leaves every path unchanged.
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                folderBrowserDialog.Dispose();
                this.Enabled = true;
                return;
            }

            strFolderPath = folderBrowserDialog.SelectedPath;
            folderBrowserDialog.Dispose();

            // Keeps the old root so it can be restored if the subfolders cannot be created.
            SaveTopDataFolderPath = CommonDefine.TopDataFolderPath; //戻し用
            // HistoryFolderPath and ParamFolderPath are derived from the root, so they are read
            // again only after the new root is set.
            CommonDefine.SetTopDataFolderPath(strFolderPath);
            strHistoryDir = CommonDefine.HistoryFolderPath;
            strParameterDir = CommonDefine.ParamFolderPath;
            try
            {
                if (!Directory.Exists(strHistoryDir))
                {
                    Directory.CreateDirectory(strHistoryDir);
                }
                if (!Directory.Exists(strParameterDir))
                {
                    Directory.CreateDirectory(strParameterDir);
                }
            }
            catch (Exception)
            {
                // Any failure creating either folder shows an error and restores the old root and
                // both derived paths before returning.
                MessageBox.Show(this, Properties.Resources.MSG_CEC04, Properties.Resources.CMNstrMsgCaptionErr,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                //もとのフォルダにもどし
                CommonDefine.SetTopDataFolderPath(SaveTopDataFolderPath);
                strHistoryDir = CommonDefine.HistoryFolderPath;
                strParameterDir = CommonDefine.ParamFolderPath;

                this.Enabled = true;
                return;
            }

            // Only the in-memory setting object is updated with the new root here.
            clsSettingInfo.DataFolderPath = strFolderPath;

            uctrParameter.FileFolder = strParameterDir;
            uctrHistoryList.ResetTopFolder(strHistoryDir);
            uctrParameterList.ResetTopFolder(strParameterDir);
            // The parameter selection is cleared because indexes into the old preset list do not
            // apply to the new folder.
            iSelectedParameterNumber = -1;

            // Only the reference is dropped; the details form is not disposed here.
            if (fmHdetails != null)
            {
                fmHdetails = null;
            }

            // Rebuilds the tool list from the new history folder.
            ctrToolManage.MakeToolList(strHistoryDir, false, false);

            // Reselecting the current tool through its callback reloads that tool's history and
            // parameter lists. With no tool, the panels are refreshed directly instead.
            if (iSelectedToolNumber != -1)
            {
                uctrToolList.ChangeSelection(iSelectedToolNumber);
                CommonDefine.SelectTagEventArgs e1 = new CommonDefine.SelectTagEventArgs(iSelectedToolNumber);
                CallBackSelectToolEvent(this, e1);
            }
            else
            {
                uctrHistoryList.RenewalTablePanel(lstHistoryInfo, iSelectedHistoryNumber);
                MakeParameterList(iSelectedToolNumber, false);
            }

            Form_MessageDialog MSG = new Form_MessageDialog(Properties.Resources.FMNmnsSettingDataFolder, Properties.Resources.MSG_FMN20, Properties.Resources.CMNbtnOK,
                System.Drawing.SystemIcons.Information, "", false);
            MSG.ShowDialog();
            MSG.Dispose();
            this.Enabled = true;
        }
        #endregion

        #region データバックアップと復元機能

        //メニューアイテム　「Backup」クリック
        private async void ToolStripMenuItem_Backup_Click(object sender, EventArgs e)
        {
            // Copies the whole data root into a new subfolder, named with a timestamp, under a
            // folder the user picks. The copy runs on a worker thread behind a progress popup.
            List<CommonDefine.CopyDirInfo> lstCopyDirInfo = new List<CommonDefine.CopyDirInfo>();
            int iLvl = 0;

            this.Enabled = false;
            //編集中（未保存のデータがある）場合、
            //「未保存データは破棄されます」警告メッセージを表示する
            if (bEditingParameter)
            {
                string strMsg = Properties.Resources.MSG_FMN05 + System.Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD15;
                Form_MessageDialog MSG = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg,
                    Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true); //ok_ng_flag
                DialogResult dlgRes = MSG.ShowDialog();
                MSG.Dispose();

                if (dlgRes != DialogResult.Yes)
                {
                    this.Enabled = true;
                    return;
                }
            }

            // ポップアップ表示時は、解除ボタンを無効化
            if (iEditingParameterNameNO != -1)
            {
                uctrParameterList.CancelEditTagName(iEditingParameterNameNO); //拡大していれば解除にもどす
                iEditingParameterNameNO = -1;
            }

            // The source path is read on the UI thread before the worker starts.
            string dataTopFolder = CommonDefine.TopDataFolderPath;

            folderBrowserDialog.Description = Properties.Resources.FMNstrBackupBrowserDescription;
            folderBrowserDialog.SelectedPath = dataTopFolder;
            folderBrowserDialog.ShowNewFolderButton = true;

            // Cancelling the folder dialog returns without copying anything.
            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                folderBrowserDialog.Dispose();
                this.Enabled = true;
                return;
            }

            string buckupFolderPath = folderBrowserDialog.SelectedPath;
            folderBrowserDialog.Dispose();

            //プロセス中ポップアップ表示
            Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN33);
            fmInProcess.StartPosition = FormStartPosition.CenterScreen;
            fmInProcess.Show();
            this.Enabled = false;

            bool tempResult = await Task.Run(() =>
            {
                bool tempRes = false;

                // フォルダ名をyyyyMMddHHmmssにする
                DateTime dt = DateTime.Now;
                // The 14-digit year-to-second stamp gives each backup its own subfolder, unless
                // two backups to the same parent start within the same second.
                string strDT = dt.ToString("yyyyMMddHHmmss"); //タイムスタンプ付き
                buckupFolderPath += Path.DirectorySeparatorChar + strDT;

                try
                {
                    // CopyDirectory fills iLvl and lstCopyDirInfo by ref. The access-time step two
                    // lines below uses that list.
                    CommonDefine.CopyDirectory(dataTopFolder, buckupFolderPath, false, true, true, ref iLvl, ref lstCopyDirInfo);
                    // Creates a hidden file inside the new backup folder.
                    CommonDefine.CreateHiddenFile(buckupFolderPath, false);
                    CommonDefine.ChangeAccessDateTimeOfDir(2, lstCopyDirInfo);
                    tempRes = true;
                }
                catch (Exception)
                {

                }

                return tempRes;
            });
            fmInProcess.Close();
            this.Enabled = true;

            if (tempResult)
            {
                Form_MessageDialog MSG = new Form_MessageDialog(Properties.Resources.FMNmnsDataBackup, Properties.Resources.MSG_FMN22,
Properties.Resources.CMNbtnOK, null, "", false);
                MSG.ShowDialog();
                MSG.Dispose();
            }
            else
            {
                MessageBox.Show(Properties.Resources.MSG_FMN21, Properties.Resources.FMNmnsDataBackup,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //メニューアイテム　「Restore」クリック
        private async void ToolStripMenuItem_Restore_Click(object sender, EventArgs e)
        {
            // Merges a backup folder back into the current data root. Presets are copied into the
            // parameter folder. Each history subfolder is merged into a matching existing folder
            // or copied in as a new one. The lists are then reloaded.
            string strSourcePath;
            IEnumerable<string> FoldersList;
            string strFN;
            List<string> lstFolderInSource = new List<string>();
            List<string> lstFolderInDestination = new List<string>();
            List<CommonDefine.CopyDirInfo> lstCopyDirInfo = new List<CommonDefine.CopyDirInfo>();
            int iLvl = 0;
            List<CommonDefine.CopyDirInfo> lstCopyDirInfoP = new List<CommonDefine.CopyDirInfo>();
            int iLvlP = 0;

            this.Enabled = false;
            string strMsg;
            DialogResult dlgRes;

            //編集中（未保存のデータがある）場合、
            //「未保存データは破棄されます」警告メッセージを表示する
            if (bEditingParameter)
            {
                strMsg = Properties.Resources.MSG_FMN05 + System.Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD15;
                Form_MessageDialog MSG = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMsg,
                    Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true); //ok_ng_flag
                dlgRes = MSG.ShowDialog();
                MSG.Dispose();

                if (dlgRes != DialogResult.Yes)
                {
                    this.Enabled = true;
                    return;
                }
                SetParameterStatus(false);
                uctrParameter.UndoEditing();
            }

            // ポップアップ表示時は、解除ボタンを無効化
            if (iEditingParameterNameNO != -1)
            {
                uctrParameterList.CancelEditTagName(iEditingParameterNameNO); //拡大していれば解除にもどす
                iEditingParameterNameNO = -1;
            }

            folderBrowserDialog.Description = Properties.Resources.FMNstrRestoreBrowserDescription;
            folderBrowserDialog.SelectedPath = CommonDefine.TopDataFolderPath;
            // The new-folder button is hidden because restore needs an existing backup folder.
            folderBrowserDialog.ShowNewFolderButton = false;

            if (folderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                folderBrowserDialog.Dispose();
                this.Enabled = true;
                return;
            }

            string restoreFolderPath = folderBrowserDialog.SelectedPath;
            folderBrowserDialog.Dispose();

            // The chosen folder must contain a file named CommonDefine.STR_SYNETIX plus EXT_TXT.
            // Without it a warning is shown and nothing is copied.
            if (!File.Exists(restoreFolderPath + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT))
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.MSG_FMN23, Properties.Resources.FMNmnsDataRestore,
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.Enabled = true;
                return;
            }


            //プロセス中ポップアップ表示
            Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN34);
            fmInProcess.StartPosition = FormStartPosition.CenterScreen;
            fmInProcess.Show();
            this.Enabled = false;

            bool tempResult = await Task.Run(() =>
            {
                bool tempRes = false;

                try
                {
                    // Copies the backup's STR_PARAMETER subfolder over the current parameter
                    // folder.
                    strSourcePath = restoreFolderPath + Path.DirectorySeparatorChar + CommonDefine.STR_PARAMETER;
                    CommonDefine.CopyDirectory(strSourcePath, CommonDefine.ParamFolderPath, true, false, true, ref iLvlP, ref lstCopyDirInfoP); //配下

                    // Lists the existing history folders once, before any new ones are added, so
                    // matches are made only against folders that were already there.
                    FoldersList = Directory.EnumerateDirectories(CommonDefine.HistoryFolderPath);
                    lstFolderInDestination = FoldersList.ToList();

                    strSourcePath = restoreFolderPath + Path.DirectorySeparatorChar + CommonDefine.STR_HISTORY;
                    FoldersList = Directory.EnumerateDirectories(strSourcePath); //ブラウザで選択されたフォルダ
                    lstFolderInSource = FoldersList.ToList();

                    for (int i = 0; i < lstFolderInSource.Count; i++)
                    {
                        // Names are compared without leading dots. A source ".X" and a destination
                        // "X" or ".X" all count as "X", so hidden and visible copies of a history
                        // folder are matched.
                        strFN = Path.GetFileName(lstFolderInSource[i]);

                        if (strFN.Substring(0, 1) == ".")
                        {
                            strFN = strFN.TrimStart('.'); //隠しフォルダ
                        }

                        int fd = lstFolderInDestination.FindIndex(n => Path.GetFileName(n).TrimStart('.') == strFN);
                        if (fd >= 0)
                        {
                            // A matched folder is merged into the existing destination folder,
                            // whose name and dot prefix are kept.
                            CommonDefine.CopyDirectory(lstFolderInSource[i], lstFolderInDestination[fd], true, false, false,
                                ref iLvl, ref lstCopyDirInfo);
                        }
                        else
                        {
                            // An unmatched folder keeps its original name, including any leading
                            // dot, under the current history folder.
                            strFN = Path.GetFileName(lstFolderInSource[i]);
                            strFN = CommonDefine.HistoryFolderPath + Path.DirectorySeparatorChar + strFN;
                            CommonDefine.CopyDirectory(lstFolderInSource[i], strFN, true, false,
                                true, ref iLvl, ref lstCopyDirInfo);
                            // The new folder takes the source folder's last access time.
                            Directory.SetLastAccessTime(strFN, System.IO.Directory.GetLastAccessTime(lstFolderInSource[i]));
                        }
                    }
                    tempRes = true;
                }
                catch (Exception)
                {

                }

                return tempRes;
            });
            fmInProcess.Close();
            this.Enabled = true;

            if (tempResult)
            {
                // On success the tool list is rebuilt, the same tool is reselected and the history
                // panel is refreshed with the current selection.
                ctrToolManage.MakeToolList(strHistoryDir, false, false);
                uctrToolList.ChangeSelection(iSelectedToolNumber);
                uctrHistoryList.RenewalTablePanel(lstHistoryInfo, iSelectedHistoryNumber);
                // When the selected history entry's iType is -4, its work list is re-read from the
                // tool's history folder. The wait for that update runs on a worker thread so the
                // UI thread is not blocked.
                if (iSelectedHistoryNumber >= 0 &&  lstHistoryInfo[iSelectedHistoryNumber].iType == -4)
                {
                    //履歴リストWork List更新
                    string fileFolder = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;
                    UpdateWorkListInHistory(fileFolder);
                    await Task.Run(() =>
                    {
                        //更新処理終了待ち
                        WaitUpdateWorkListInHistoryComplete();
                    });
                }
                // The preset list is rebuilt last so restored presets appear.
                MakeParameterList(iSelectedToolNumber, false);

                Form_MessageDialog MSG = new Form_MessageDialog(Properties.Resources.FMNmnsDataRestore, Properties.Resources.MSG_FMN25,
                 Properties.Resources.CMNbtnOK, System.Drawing.SystemIcons.Information, "", false);
                MSG.ShowDialog();
                MSG.Dispose();
            }
            else
            {
                MessageBox.Show(Properties.Resources.MSG_FMN26, Properties.Resources.FMNmnsDataRestore,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion データバックアップと復元機能

        #region 【ファイル】【終了】
        /// <summary>
        /// Closes the main form, which runs its normal closing handlers.
        /// </summary>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
