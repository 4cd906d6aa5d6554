/*
 * Loads and shows a selected tool's work history, runs hover-delayed context menus from a polling
 * timer, and handles USB plug and unplug messages for the main form. It also fills the history
 * grid cell by cell, on demand, from the loaded work list. UpdateWorkListInHistory starts a
 * BackgroundWorker whose Completed handler stores the new list in lstWorkSummary and then sets
 * bBackgroundWorkerComplete. The caller awaits a thread-pool task that spins on that flag and only
 * then redraws the grid. The timer, MenuStripONOFF and the menu-close code share the bAtTheFront
 * flag and four hover counters (iMenuShowDelayT/H/E/P), which decide when each menu may open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace SYNETIX
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class Form_Main : Form
    {

        /// <summary>
        /// 許可されたコントロールのMenuStripを閉じる
        /// </summary>
        /// <param name="bCnt"></param>
        private void MenuStripONOFF(bool bCnt)
        {
            // The tool list is switched on its own. The history and parameter lists are handled
            // only when both of them exist.
            if (uctrToolList != null)
            {
                uctrToolList.MenuStripONOFF(bCnt);
            }
            if (uctrHistoryList != null && uctrParameterList != null)
            {
                // Switching on is handed to the tab control's SelectedIndexChanged handler, called
                // with this form as the sender, instead of switching both lists on. Switching off
                // always disables both lists directly.
                if (bCnt)
                {
                    tabControl_Main_SelectedIndexChanged(this, new EventArgs());
                }
                else
                {
                    uctrHistoryList.MenuStripONOFF(false);
                    uctrParameterList.MenuStripONOFF(false);
                }
            }
        }

        /// <summary>
        /// 履歴関連
        /// </summary>
        /// <param name="strHF"></param>
        private async void SelectNewHistory(string strHF)
        {
            // The history list is rebuilt for the currently selected tool before searching it.
            // FindIndex gives -1 when no entry's strTagTitle equals strHF, and that -1 is then
            // passed to the callback and to ChangeSelection.
            iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
            iSelectedHistoryNumber = lstHistoryInfo.FindIndex(n => n.strTagTitle == strHF);
            CommonDefine.SelectTagEventArgs ss = new CommonDefine.SelectTagEventArgs(iSelectedHistoryNumber);
            // The callback is called directly. A thread-pool task then spins until
            // bCallBackSelectHistoryEventComplete reads true, and the await hands control back to
            // the message loop in the meantime. ChangeSelection runs only after the flag is seen
            // as true.
            CallBackSelectHistoryEvent(this, ss);
            await Task.Run(() => WaitCallBackSelectHistoryEventComplete());
            uctrHistoryList.ChangeSelection(iSelectedHistoryNumber);
        }

        private async void UpdateWorkListInHistory(string strHF)
        {
            // The open menus are closed, and the hover timer and list menus are switched off
            // first, so no menu can open while the list is being replaced. They are switched back
            // on at the very end.
            CloseAllcontextMenuStrip();
            timer_MenuStrip.Enabled = false;
            uctrToolList.MenuStripONOFF(false);
            uctrHistoryList.MenuStripONOFF(false);
            // WaitUpdateWorkListInHistoryComplete spins on this flag. The flag stays false from
            // here until the last line of this method.
            bUpdateWorkListInHistoryComplete = false;
            Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN35);
            fmInProcess.StartPosition = FormStartPosition.CenterScreen;
            fmInProcess.Show();

            // The flag must be cleared before the worker starts. A true value left over from an
            // earlier run would otherwise end the wait at once, before the new list exists.
            // RunWorkerAsync hands strHF to DoWork as e.Argument.
            bBackgroundWorkerComplete = false;
            backgroundWorker_UpdateWorkListInHistory.RunWorkerAsync(strHF);
            await Task.Run(() => WaitBackgroundWorkerComplete());

            // By this point the Completed handler has replaced lstWorkSummary, so the grid redraw
            // reads the newly loaded rows.
            DisplayToDataGrid();
            fmInProcess.Hide();
            // Requires iSelectedHistoryNumber to be a valid index into lstHistoryInfo. The comment
            // button is enabled only for entries whose iType is 0.
            if (lstHistoryInfo[iSelectedHistoryNumber].iType == 0)
            {
                button_HistoryComment.Enabled = true;
            }
            else
            {
                button_HistoryComment.Enabled = false;
            }
            // Resets the count of checked rows to zero and the grid selection to -1 (no row), then
            // refreshes the buttons and the check-all box to match.
            iDGVcheckCount = 0;
            iSelectedDGVNumber = -1;
            dataGridViewButtonONOFF();
            CheckBox_HistoryAllONOFF();
            timer_MenuStrip.Enabled = true;
            uctrToolList.MenuStripONOFF(true);
            uctrHistoryList.MenuStripONOFF(true);
            bUpdateWorkListInHistoryComplete = true;
        }

        private void UpdateWorkListInHistory_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches no controls. MakeWorkList fills a temporary
            // list from the argument, and a copy of that list plus the success flag travel back to
            // the UI thread in e.Result.
            WORK_RESULT result = new WORK_RESULT();
            List<WorkSummary> lstTmpWorkSummary = new List<WorkSummary>();
            bool bRes = CommonDefine.MakeWorkList((string)e.Argument, ref lstTmpWorkSummary);
            result.bResult = bRes;
            result.lstWorkSummary = new List<WorkSummary>(lstTmpWorkSummary);
            e.Result = result;
        }

        private void UpdateWorkListInHistory_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after DoWork finishes. The list and the result flag are stored before
            // bBackgroundWorkerComplete is set, so whoever waits on the flag finds both already
            // assigned.
            WORK_RESULT result = e.Result as WORK_RESULT;
            bBackgroundWorkerResult = result.bResult;
            lstWorkSummary = result.lstWorkSummary;
            bBackgroundWorkerComplete = true;
        }

        /// <summary>
        /// Returns only once the flag reads true. There is no timeout, so if the flag is never set,
        /// the awaiting caller never resumes.
        /// </summary>
        private void WaitBackgroundWorkerComplete()
        {
            while (bBackgroundWorkerComplete == false) ;
        }

        /// <summary>
        /// Same spin pattern as above, keyed to the end of UpdateWorkListInHistory.
        /// </summary>
        private void WaitUpdateWorkListInHistoryComplete()
        {
            while (bUpdateWorkListInHistoryComplete == false) ;
        }

        /// <summary>
        /// 履歴
        /// </summary>
        private void WaitCallBackSelectHistoryEventComplete()
        {
            while (bCallBackSelectHistoryEventComplete == false) ;
        }

        /// <summary>
        /// パラメータエディターユーザーコントロール
        /// </summary>
        private void CallBackApplyBtnEventComplete()
        {
            while (bParameterWriteComplete == false) ;
        }

        private void SimulateButtonONOFF()
        {
            // Simulation is enabled only when four conditions hold: a tool is selected, it is
            // connected, the edited parameters carry a model type other than -1, and the model
            // names match. The final return paths have no further effect.
            if (iSelectedToolNumber >= 0)
            {
                // ModelNumber must be at least one character long, because the prefix test below
                // drops its last character.
                string strBaseText = lstToolInfo[iSelectedToolNumber].ModelNumber;
                if (lstToolInfo[iSelectedToolNumber].Connected == true)
                {
                    if (uctrParameter.ParamEditInfo.ToolModelType == -1)
                    {
                        uctrParameter.EnableSimulate(false);
                        return;
                    }
                    else
                    {
                        // An exact match between the tool's model number and the parameter's model
                        // name enables simulation.
                        if (lstToolInfo[iSelectedToolNumber].ModelNumber == CommonDefine.ListModelType[uctrParameter.ParamEditInfo.ToolModelType])
                        {
                            uctrParameter.EnableSimulate(true);
                            return;
                        }
                        else if (CommonDefine.ListModelType[uctrParameter.ParamEditInfo.ToolModelType].StartsWith(strBaseText.Substring(0, strBaseText.Length - 1)))
                        {
                            uctrParameter.EnableSimulate(true);
                            return;
                        }
                        else
                        {
                            uctrParameter.EnableSimulate(false);
                        }
                    }
                }
                else
                {
                    uctrParameter.EnableSimulate(false);
                }
            }
            else
            {
                uctrParameter.EnableSimulate(false);
            }
        }

        private void SetAllTextInForm()
        {
            //フォント、フォントサイズ、フォントカラーを全コントロールに設定
            CommonDefine.SetFontType(Properties.Resources.CMN_FONT);
            // The font type is set first, because both this call and the APPLY_FONT assignments to
            // the context menus below depend on it.
            CommonDefine.SetFont4AllControls(this);
            #region Form_Main

            label_FWVersion.Text = Properties.Resources.FMNstrFWVersion;
            button_HistoryComment.Text = Properties.Resources.CMNbtnComment;
            button_HistoryExport.Text = Properties.Resources.CMNbtnExport;
            button_ParameterApply.Text = Properties.Resources.CMNbtnApply;
            button_ParameterSave.Text = Properties.Resources.FMNbtnSave;
            button_ParameterAdd2Preset.Text = Properties.Resources.FMNbtnAddToPreset;
            button_ParameterComment.Text = Properties.Resources.CMNbtnComment;
            button_ParameterExport.Text = Properties.Resources.CMNbtnExport;
            fileToolStripMenuItem.Text = Properties.Resources.FMNmnsFile;
            settingFolderToolStripMenuItem.Text = Properties.Resources.FMNmnsSettingDataFolder;
            backupToolStripMenuItem.Text = Properties.Resources.FMNmnsDataBackup;
            restoreToolStripMenuItem.Text = Properties.Resources.FMNmnsDataRestore;
            exitToolStripMenuItem.Text = Properties.Resources.FMNmnsExit;
            optionToolStripMenuItem.Text = Properties.Resources.FMNmnsOption;
            helpToolStripMenuItem.Text = Properties.Resources.FMNmnsHelp;
            userManualToolStripMenuItem.Text = Properties.Resources.FMNmnsUserManual;
            compatibleToolsToolStripMenuItem.Text = Properties.Resources.FMNmnsCompatibleTools;
            softwareVersionToolStripMenuItem.Text = Properties.Resources.FMNmnsSoftwareVersion;

            // Tab 0 is the history tab and tab 1 is the parameter tab. The timer handler relies on
            // the same order through SelectedIndex.
            tabControl_Main.TabPages[0].Text = Properties.Resources.FMNtabHistory;
            tabControl_Main.TabPages[1].Text = Properties.Resources.FMNtabParameter;

            tabControl_Main.ItemSize = new Size(tabControl_Main.ItemSize.Width, tabControl_Main.ItemSize.Height);

            // These strings are kept in fields so later code (history titles, file dialogs, grid
            // cells) can use the current language without going back to the resources.
            strOffset = Properties.Resources.FMNstrOffset;
            strConnectedToolLabelText = Properties.Resources.FMNstrConnectedTool;
            strEditing = Properties.Resources.FMNstrEditing;
            strTxtHistoryList = Properties.Resources.FMNstrHistoryList;
            strTxtParameterList = Properties.Resources.FMNstrParameterList;
            strSelLanguage = Properties.Resources.CMNstrLanguage;
            strOpenCsvTitle = Properties.Resources.FMNstrOpenCsvTitle;
            strOpenZdtTitle = Properties.Resources.FMNstrOpenZdtTitle;
            strCsvFile = Properties.Resources.CCDstrCsvFile;
            strZdtFile = Properties.Resources.CCDstrZdtFile;
            // The degree unit is wrapped in square brackets so it can be used directly as a unit
            // label.
            strUnitAngle = "[" + Properties.Resources.CMNstrUnitDeg + "]";

            // Item indices follow the fixed order of the tool menu's seven items. Reordering those
            // items would put the wrong captions on them.
            contextMenuStrip_Tool.Items[0].Text = Properties.Resources.FMNcmsSetting;
            contextMenuStrip_Tool.Items[1].Text = Properties.Resources.FMNcmsDeviceOption;
            contextMenuStrip_Tool.Items[2].Text = Properties.Resources.FMNcmsFWUpdate;
            contextMenuStrip_Tool.Items[3].Text = Properties.Resources.FMNcmsLog;
            contextMenuStrip_Tool.Items[4].Text = Properties.Resources.FMNcmsStatistics;
            contextMenuStrip_Tool.Items[5].Text = Properties.Resources.FMNcmsWireless;
            contextMenuStrip_Tool.Items[6].Text = Properties.Resources.FMNcmsDebugLog;

            contextMenuStrip_History.Items[0].Text = Properties.Resources.FMNcmsDelete;

            contextMenuStrip_Export.Items[0].Text = Properties.Resources.FMNcmsCSV;
            contextMenuStrip_Export.Items[1].Text = Properties.Resources.FMNcmsZDT;

            // The parameter menu's captions are kept in fields instead of being set on items here.
            strParamContextMenuDelete = Properties.Resources.FMNcmsDelete;
            strParamContextMenuInit = Properties.Resources.FMNcmsInitialize;

            contextMenuStrip_History.Font = CommonDefine.APPLY_FONT;
            contextMenuStrip_Parameter.Font = CommonDefine.APPLY_FONT;
            contextMenuStrip_Tool.Font = CommonDefine.APPLY_FONT;
            contextMenuStrip_Export.Font = CommonDefine.APPLY_FONT;
            // Builds the NOK and error message lists that Code2ErrMessage uses to turn codes into
            // text for grid columns 5 and 33.
            CommonDefine.CreateErrMsgList(ref lstNokMsg, ref lstErrorMsg);
            #endregion
        }

        private void HistoryTitleText4Language()
        {
            // -1 means no history entry is selected, so the title is left as it is.
            if (iSelectedHistoryNumber == -1)
            {
                return;
            }
            // The label is hidden while its text changes and then shown again. For iType values
            // other than -4 and 0, it reappears with its previous text.
            label_HistoryTitle.Visible = false;
            switch (lstHistoryInfo[iSelectedHistoryNumber].iType)
            {
                case -4:  // オフセット
                    label_HistoryTitle.Text = strOffset;
                    break;
                case 0:   // 確定履歴
                    // The Japanese setting gets a year-first numeric date and time. Any other
                    // language gets the full month name formatted with the en-US culture, so the
                    // month name stays in English whatever the system culture is.
                    if (strSelLanguage.Equals(CommonDefine.LANGUAGE_JP))
                    {
                        label_HistoryTitle.Text = lstHistoryInfo[iSelectedHistoryNumber].dtTagTitle.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        label_HistoryTitle.Text = lstHistoryInfo[iSelectedHistoryNumber].dtTagTitle.ToString("MMMM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                    }
                    break;
                default:
                    break;
            }
            label_HistoryTitle.Visible = true;
        }

        /// <summary>
        /// ContextMenuStrip
        /// </summary>
        private void contextMenuStrip_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Arrow keys are marked as input keys so they reach the menu's normal key handling;
            // all other keys are left unchanged.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    e.IsInputKey = true;
                    return;

                default:
                    return;
            }
        }

        private void CloseAllcontextMenuStrip()
        {
            // Each menu is closed and its hover counter reset to 0, so the next hover has to wait
            // the full delay again before the menu reopens.
            contextMenuStrip_Tool.Close();
            iMenuShowDelayT = 0;
            contextMenuStrip_History.Close();
            iMenuShowDelayH = 0;
            contextMenuStrip_Export.Close();
            iMenuShowDelayE = 0;
            contextMenuStrip_Parameter.Close();
            iMenuShowDelayP = 0;
        }

        /// <summary>
        /// Form_Mainクローズ処理
        /// </summary>
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a Yes result lets the close go ahead. Any other result cancels it and leaves
            // the form open.
            Form_MessageDialog fMsgDialog = new Form_MessageDialog(CommonDefine.STR_SYNETIX, Properties.Resources.MSG_FMN27, Properties.Resources.CMNbtnOK, null, Properties.Resources.CMNbtnCanccel, false);
            DialogResult dlgResult = fMsgDialog.ShowDialog();
            fMsgDialog.Dispose();
            if (dlgResult != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            // The current data folder is saved with the settings. If the write fails, an error is
            // shown but closing still continues.
            clsSettingInfo.DataFolderPath = CommonDefine.TopDataFolderPath;

            if (!WriteSettingInfo(clsSettingInfo))
            {
                MessageBox.Show(Properties.Resources.MSG_FMN07, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            try
            {
                // If stopping the log writer throws, the process ends at once with exit code 0
                // instead of finishing the normal close.
                CommonDefine.LogWriteStop();
            }
            catch (Exception)
            {
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// タイマーイベント回り
        /// </summary>
        private void timer_MenuStrip_Tick(object sender, EventArgs e)
        {
            // Hover menus work only while the main form is in front. Each tick with the pointer
            // over a button adds 1 to that button's counter. With a delay of 3, the ticks count 1,
            // 2 and 3, and the fourth tick shows the menu. From then on, Show is called again on
            // every tick while the pointer stays on the button.
            if (bAtTheFront)
            {
                if (button_MainAux.Enabled)
                {
                    // The pointer is converted into both the menu's and the button's coordinates.
                    // The menu is closed, and its counter reset, only when the pointer is over
                    // neither of them.
                    Point pTool = contextMenuStrip_Tool.PointToClient(Cursor.Position);
                    Point pCntr = button_MainAux.PointToClient(Cursor.Position);

                    if (button_MainAux.ClientRectangle.Contains(pCntr))
                    {
                        if (iMenuShowDelayT >= TIMEshowdelay)
                        {
                            var point = new Point(iOfsetShowMenuX, 0);
                            contextMenuStrip_Tool.Show(button_MainAux, point);
                        }
                        else
                        {
                            iMenuShowDelayT++;
                        }
                    }
                    else
                    {
                        if (!contextMenuStrip_Tool.ClientRectangle.Contains(pTool))
                        {
                            contextMenuStrip_Tool.Close();
                            iMenuShowDelayT = 0;
                        }
                    }
                }
                // Only the buttons on the visible tab are checked, so menus of the hidden tab are
                // never opened by hovering.
                if (tabControl_Main.SelectedIndex == 0)
                {
                    if (button_HistoryOther.Enabled)
                    {
                        Point pHist = contextMenuStrip_History.PointToClient(Cursor.Position);
                        Point pCntr = button_HistoryOther.PointToClient(Cursor.Position);

                        // The history menu may count up only while the export counter is 0, so it
                        // cannot start opening while the export button is being hovered or its
                        // menu is showing.
                        if (button_HistoryOther.ClientRectangle.Contains(pCntr) && iMenuShowDelayE == 0)
                        {
                            if (iMenuShowDelayH >= TIMEshowdelay)
                            {
                                var point = new Point(iOfsetShowMenuX, 0);
                                contextMenuStrip_History.Show(button_HistoryOther, point);
                            }
                            else
                            {
                                iMenuShowDelayH++;
                            }
                        }
                        else
                        {
                            if (!contextMenuStrip_History.ClientRectangle.Contains(pHist))
                            {
                                contextMenuStrip_History.Close();
                                iMenuShowDelayH = 0;
                            }
                        }
                    }
                    if (button_HistoryExport.Enabled)
                    {
                        Point pExpt = contextMenuStrip_Export.PointToClient(Cursor.Position);
                        Point pCntr = button_HistoryExport.PointToClient(Cursor.Position);

                        if (button_HistoryExport.ClientRectangle.Contains(pCntr))
                        {
                            if (iMenuShowDelayE >= TIMEshowdelay)
                            {
                                // The export menu uses its own horizontal offset,
                                // iOfsetShowEmenuX, instead of the shared one.
                                var point = new Point(iOfsetShowEmenuX, 0);
                                contextMenuStrip_Export.Show(button_HistoryExport, point);
                            }
                            else
                            {
                                iMenuShowDelayE++;
                            }
                        }
                        else
                        {
                            if (!contextMenuStrip_Export.ClientRectangle.Contains(pExpt))
                            {
                                contextMenuStrip_Export.Close();
                                iMenuShowDelayE = 0;
                            }
                        }
                    }
                }
                else if (tabControl_Main.SelectedIndex == 1)
                {
                    if (button_ParameterOther.Enabled)
                    {
                        Point pParm = contextMenuStrip_Parameter.PointToClient(Cursor.Position);
                        Point pCntr = button_ParameterOther.PointToClient(Cursor.Position);

                        if (button_ParameterOther.ClientRectangle.Contains(pCntr))
                        {
                            if (iMenuShowDelayP >= TIMEshowdelay)
                            {
                                var point = new Point(iOfsetShowMenuX, 0);
                                contextMenuStrip_Parameter.Show(button_ParameterOther, point);
                            }
                            else
                            {
                                iMenuShowDelayP++;
                            }
                        }
                        else
                        {
                            if (!contextMenuStrip_Parameter.ClientRectangle.Contains(pParm))
                            {
                                contextMenuStrip_Parameter.Close();
                                iMenuShowDelayP = 0;
                            }
                        }
                    }
                }
            }
            // This part runs on every tick, whether or not the main form is in front. Work is done
            // only when the active form differs from the one seen on the previous tick.
            Form frmActive = Form.ActiveForm;
            if (frmActive != currentFormBfo)
            {
                if (frmActive != null)
                {
                    if (frmActive.Name == "Form_Main")
                    {
                        // When the main form becomes active again, the front state and menus are
                        // restored only if neither fmHdetails nor fmSFG is open. Otherwise nothing
                        // changes, but the new active form is still recorded below.
                        if (fmHdetails == null && fmSFG == null)
                        {
                            bAtTheFront = true;
                            SetInfoOfMainFromAtTheFront();
                            MenuStripONOFF(true);
                        }
                    }
                    else
                    {
                        bAtTheFront = false;
                        SetInfoOfMainFromAtTheFront();
                        MenuStripONOFF(false);
                        contextMenuStrip_Export.Close();
                        iMenuShowDelayE = 0;
                    }
                }
                else
                {
                    // A null ActiveForm means none of this application's forms is active. It is
                    // handled like another form coming to the front: menus are switched off and
                    // the export menu is closed.
                    bAtTheFront = false;
                    SetInfoOfMainFromAtTheFront();
                    MenuStripONOFF(false);
                    contextMenuStrip_Export.Close();
                    iMenuShowDelayE = 0;
                }
                currentFormBfo = frmActive;
            }
        }

        /// <summary>
        /// While a menu-bar dropdown is open, the tool list's menus are switched off. The matching
        /// DropDownClosed handler switches them back on.
        /// </summary>
        private void ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
        {
            if (uctrToolList != null)
            {
                uctrToolList.MenuStripONOFF(false);
            }
        }

        private void ToolStripMenuItem_DropDownClosed(object sender, EventArgs e)
        {
            if (uctrToolList != null)
            {
                uctrToolList.MenuStripONOFF(true);
            }
        }

        /// <summary>
        /// 各種(USB)イベント回り
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Only device arrival and removal-complete notifications are acted on. base.WndProc is
            // called at the end in every case, so normal message handling continues.
            if (m.Msg == WM_DEVICECHANGE)
            {
                int devType = m.WParam.ToInt32();
                if (devType == DBT_DEVICEARRIVAL || devType == DBT_DEVICEREMOVECOMPLETE)
                {
                    bool bTargetFormOpen = false;
                    bool bMessageDlgOpen = false;
                    bool bParamModeInOFFSET = false;
                    int iParamMode = 0;
                    object oDtlsForm = null;
                    bool bCnnctd = false;
                    string strSerialNo = "";
                    bool bEditingParam = false;
                    bModeInHisDetails = false;

                    // Open forms are scanned from the newest down to index 1, so the form at index
                    // 0 is never checked. Without a selected tool, the loop does not stop early,
                    // so later forms can overwrite the flags set by earlier ones.
                    for (int i = Application.OpenForms.Count - 1; i > 0; i--)
                    {
                        if (Application.OpenForms[i].GetType().Equals(typeof(Form_MessageDialog)))
                        {
                            // Enabled here is the main form's own property, not the dialog's. A
                            // message dialog counts only while the main form is still enabled.
                            if (Enabled == true)
                            {
                                bMessageDlgOpen = true;
                                bTargetFormOpen = true;
                            }
                            else
                            {
                                bMessageDlgOpen = false;
                                bTargetFormOpen = false;
                            }
                        }
                        else if (Application.OpenForms[i].GetType().Equals(typeof(SYNETIX.Form_Offset)))
                        {
                            bParamModeInOFFSET = true;
                            // Requires a selected tool (iSelectedToolNumber of 0 or more) whenever
                            // Form_Offset is open, because the index is used before the check
                            // below.
                            iParamMode = lstToolInfo[iSelectedToolNumber].ParameterInfo.ToolMode;
                            bTargetFormOpen = true;
                        }
                        else if (Application.OpenForms[i].GetType().Equals(typeof(SYNETIX.Form_Settings)))
                        {
                            bTargetFormOpen = true;
                        }
                        else if (Application.OpenForms[i].GetType().Equals(typeof(SYNETIX.Form_HistoryDetails)))
                        {
                            if (Application.OpenForms[i].Enabled == true)
                            {
                                // The details form is handed on only while it is enabled, and
                                // history-details mode is set only on arrival, not on removal.
                                oDtlsForm = fmHdetails;
                                if (devType == DBT_DEVICEARRIVAL)
                                {
                                    bModeInHisDetails = true;
                                }
                            }
                            bTargetFormOpen = true;
                        }

                        if (bTargetFormOpen && iSelectedToolNumber >= 0)
                        {
                            strSerialNo = lstToolInfo[iSelectedToolNumber].SerialNumber;
                            bCnnctd = lstToolInfo[iSelectedToolNumber].Connected;
                            break;
                        }
                    }
                    // Parameter editing is reported only when the main form is enabled, an edit is
                    // in progress, and no message dialog was found.
                    if (Enabled == true && bEditingParameter == true && bMessageDlgOpen == false)
                    {
                        bEditingParam = true;
                    }
                    // The collected snapshot goes to the tool manager in one call. strSerialNo and
                    // bCnnctd are filled in only when a target form was found with a tool
                    // selected.
                    ctrToolManage.PlugUnplugUSB(bParamModeInOFFSET, strSerialNo, iParamMode, bCnnctd, oDtlsForm, bEditingParam);
                }
            }
            base.WndProc(ref m);
        }

        private void dataGridView_History_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            string strFormattedValue = "";

            // In virtual mode the grid can ask for rows beyond the loaded list, for example while
            // the list is being replaced. Such cells get no value.
            if (e.RowIndex > lstWorkSummary.Count - 1)
            {
                return;
            }
            WorkSummary workSummary = lstWorkSummary[e.RowIndex];
            ParameterInfo workParameter = lstWorkSummary[e.RowIndex].Parameter;
            Color cellBackColor;
            double dbMax;
            double dbMin;
            double dbVal;
            DateTime dtWork;

            switch (e.ColumnIndex)
            {
                case 0:  // チェック状態
                    // lstCheckBokDGV is read by row index, so it must be at least as long as
                    // lstWorkSummary.
                    e.Value = lstCheckBokDGV[e.RowIndex];
                    break;

                case 1:  // No
                    // The row number comes from the file name. The extension is removed, the text
                    // after the last underscore is kept, and leading zeros are trimmed, so
                    // "W_0012" plus the extension gives "12". A name with no underscore is kept
                    // whole, and an all-zero suffix gives an empty string.
                    string strNo = workSummary.SdtFileName.Replace(CommonDefine.EXT_SDT, "");
                    strNo = strNo.Substring(strNo.LastIndexOf("_") + 1).TrimStart(new char[] { '0' });
                    e.Value = strNo;
                    break;

                case 2:  // 日付
                    if (strSelLanguage.Equals(CommonDefine.LANGUAGE_JP))
                    {
                        dtWork = workSummary.WorkDateTime;
                        dtWork = dtWork.Date;
                        strFormattedValue = dtWork.ToString("yyyy/MM/dd");
                    }
                    else
                    {
                        dtWork = workSummary.WorkDateTime;
                        dtWork = dtWork.Date;
                        strFormattedValue = dtWork.ToString("MMMM/dd/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                    }
                    e.Value = strFormattedValue;
                    break;

                case 3:  // 時刻
                    dtWork = workSummary.WorkDateTime;
                    // The TimeSpan "g" format drops the leading zero of the hour, so 09:05:07
                    // shows as "9:05:07". Fractional seconds appear only when they are non-zero.
                    strFormattedValue = dtWork.TimeOfDay.ToString("g");
                    e.Value = strFormattedValue;
                    break;

                case 4:  // 判定結果
                    if (workSummary.WorkResult)
                    {
                        strFormattedValue = CommonDefine.WORK_RESULT_OK;
                        cellBackColor = CommonDefine.OkBackColor;
                    }
                    else
                    {
                        strFormattedValue = CommonDefine.WORK_RESULT_NOK;
                        cellBackColor = CommonDefine.NOkBackColor;
                    }
                    e.Value = strFormattedValue;
                    // strColumnName is indexed one below ColumnIndex here, as it is in every color
                    // and width update in this method. Column 4 therefore styles the column named
                    // by strColumnName[3].
                    dataGridView_History.Rows[e.RowIndex].Cells[strColumnName[3]].Style.BackColor = cellBackColor;
                    break;

                case 5:  // NOK詳細
                    strFormattedValue = CommonDefine.Code2ErrMessage(workSummary.WorkNOKResult, lstNokMsg);
                    e.Value = strFormattedValue;
                    // The text is measured through label_dgv. When it is at least as wide as the
                    // widest seen so far, that width plus TIMEshowdelay becomes the new maximum,
                    // and the column is widened to the larger of that and its default width. For
                    // example, a width of 120, a padding of 5 and a default of 100 give 125.
                    // Columns only ever grow.
                    setLabelText(label_dgv, strFormattedValue);

                    if (label_dgv.Width >= iStrLen_NOK)
                    {
                        iStrLen_NOK = label_dgv.Width;
                        int iMaxWidth = iColumnWidth[4];
                        iStrLen_NOK = iStrLen_NOK + TIMEshowdelay;
                        if (iStrLen_NOK > iMaxWidth)
                        {
                            iMaxWidth = iStrLen_NOK;
                        }
                        ChangeDataGridViewWidth(dataGridView_History, strColumnName[4], iMaxWidth);
                    }
                    break;

                case 6:  // トルク値判定
                    dbMax = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueMaxLimit);
                    dbMin = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueMinLimit);
                    dbVal = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueResult);
                    strFormattedValue = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueResult).ToString("F1");
                    e.Value = strFormattedValue;
                    // The limits are checked inclusively after unit conversion, so a value exactly
                    // on the upper or lower limit is shown in the OK color.
                    if (dbVal <= dbMax && dbVal >= dbMin)
                    {
                        cellBackColor = CommonDefine.OkBackColor;
                    }
                    else
                    {
                        cellBackColor = CommonDefine.NOkBackColor;
                    }
                    dataGridView_History.Rows[e.RowIndex].Cells[strColumnName[5]].Style.BackColor = cellBackColor;
                    break;

                case 7:  // 目標トルク
                    strFormattedValue = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueTarget).ToString("F1");
                    e.Value = strFormattedValue;
                    break;

                case 8:  // トルク上限
                    strFormattedValue = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueMaxLimit).ToString("F1");
                    e.Value = strFormattedValue;
                    break;

                case 9:  // トルク下限
                    strFormattedValue = CommonDefine.ChangeUnitTorqueVal(workSummary.TorqueMinLimit).ToString("F1");
                    e.Value = strFormattedValue;
                    break;

                case 10:  // 無負荷回転角度判定
                    // The value and both limits are rounded half away from zero before comparison.
                    // A maximum of 30.5 becomes 31, and a value of 30.6 also becomes 31, so the
                    // cell shows the OK color even though the raw value is above the limit.
                    dbMax = Math.Round(workSummary.AngleNoLoadMaxLimit, MidpointRounding.AwayFromZero);
                    dbMin = Math.Round(workSummary.AngleNoLoadMinLimit, MidpointRounding.AwayFromZero);
                    dbVal = Math.Round(workSummary.AngleNoLoad, MidpointRounding.AwayFromZero);
                    strFormattedValue = Math.Round(workSummary.AngleNoLoad, MidpointRounding.AwayFromZero).ToString();
                    e.Value = strFormattedValue;
                    if (dbVal <= dbMax && dbVal >= dbMin)
                    {
                        cellBackColor = CommonDefine.OkBackColor;
                    }
                    else
                    {
                        cellBackColor = CommonDefine.NOkBackColor;
                    }
                    dataGridView_History.Rows[e.RowIndex].Cells[strColumnName[9]].Style.BackColor = cellBackColor;
                    break;

                case 11:  // 無負荷回転角度上限
                    strFormattedValue = Math.Round(workSummary.AngleNoLoadMaxLimit, MidpointRounding.AwayFromZero).ToString();
                    e.Value = strFormattedValue;
                    break;

                case 12:  // 無負荷回転角度下限
                    strFormattedValue = Math.Round(workSummary.AngleNoLoadMinLimit, MidpointRounding.AwayFromZero).ToString();
                    e.Value = strFormattedValue;
                    break;

                case 13:  // スナグ後回転角度判定
                    dbMax = Math.Round(workSummary.AngleAfterSnugMaxLimit, MidpointRounding.AwayFromZero);
                    dbMin = Math.Round(workSummary.AngleAfterSnugMinLimit, MidpointRounding.AwayFromZero);
                    dbVal = Math.Round(workSummary.AngleAfterSnug, MidpointRounding.AwayFromZero);
                    strFormattedValue = Math.Round(workSummary.AngleAfterSnug, MidpointRounding.AwayFromZero).ToString();
                    e.Value = strFormattedValue;
                    if (dbVal <= dbMax && dbVal >= dbMin)
                    {
                        cellBackColor = CommonDefine.OkBackColor;
                    }
                    else
                    {
                        cellBackColor = CommonDefine.NOkBackColor;
                    }
                    dataGridView_History.Rows[e.RowIndex].Cells[strColumnName[12]].Style.BackColor = cellBackColor;
                    break;

                case 14:  // スナグ後回転角度上限
                    strFormattedValue = Math.Round(workSummary.AngleAfterSnugMaxLimit, MidpointRounding.AwayFromZero).ToString();
                    e.Value = strFormattedValue;
                    break;

                case 15:  // スナグ後回転角度下限
                    strFormattedValue = Math.Round(workSummary.AngleAfterSnugMinLimit, MidpointRounding.AwayFromZero).ToString();
                    e.Value = strFormattedValue;
                    break;

                case 16:  // パルス数
                    strFormattedValue = workSummary.PulseNumber.ToString("D");
                    e.Value = strFormattedValue;
                    break;

                case 17:  // 締付時間
                    strFormattedValue = workSummary.FasteningTime.ToString("F1");
                    e.Value = strFormattedValue;
                    break;

                case 18:  // バッテリーレベル
                    strFormattedValue = workSummary.BatteryLebel.ToString("D");
                    e.Value = strFormattedValue;
                    break;

                case 19:  // CT
                    strFormattedValue = CommonDefine.ChangeUnitTorqueVal(workSummary.CTinTool).ToString("F2");
                    e.Value = strFormattedValue;
                    break;

                case 20:  // DT
                    strFormattedValue = CommonDefine.ChangeUnitTorqueVal(workSummary.DTinTool).ToString("F2");
                    e.Value = strFormattedValue;
                    break;

                case 21:  // スナグモード
                    // SnugMode is used as an index into the control's mode texts, so it must be
                    // within that list's range.
                    strFormattedValue = uctrParameter.ListTextSnugMode[workParameter.SnugMode];
                    e.Value = strFormattedValue;
                    setLabelText(label_dgv, strFormattedValue);

                    if (label_dgv.Width >= iStrLen_SPMethod)
                    {
                        iStrLen_SPMethod = label_dgv.Width;
                        int iMaxWidth = iColumnWidth[20];
                        iStrLen_SPMethod = iStrLen_SPMethod + TIMEshowdelay;
                        if (iStrLen_SPMethod > iMaxWidth)
                        {
                            iMaxWidth = iStrLen_SPMethod;
                        }
                        ChangeDataGridViewWidth(dataGridView_History, strColumnName[20], iMaxWidth);
                    }
                    break;

                case 22:  // スナグポイントトルク／スナグ検出閾値
                    // Mode 2 shows the snug point torque with one decimal, and mode 1 shows the
                    // detection threshold with two. Any other mode leaves the cell empty.
                    if (workParameter.SnugMode == 2)
                    {
                        strFormattedValue = CommonDefine.ChangeUnitTorqueVal(workParameter.SnugPointTorque).ToString("F1");
                    }
                    else if (workParameter.SnugMode == 1)
                    {
                        strFormattedValue = CommonDefine.ChangeUnitTorqueVal(workParameter.SnugDetectThresh).ToString("F2");
                    }
                    e.Value = strFormattedValue;
                    break;

                case 23:  // スナグ検出開始角度
                    // The start angle is shown only in mode 1; otherwise the cell is empty.
                    if (workParameter.SnugMode == 1)
                    {
                        strFormattedValue = workParameter.SnugDetectStartAngle.ToString("F1");
                    }
                    e.Value = strFormattedValue;
                    break;

                case 24:  // スナグポイント検出レベル
                    strFormattedValue = workParameter.SnugPointDetectionLevel.ToString();
                    e.Value = strFormattedValue;
                    break;

                case 25:  // 角度シャットオフ有効／無効
                    if (workParameter.AngleShutOff)
                    {
                        strFormattedValue = Properties.Resources.FCPstrEnable;
                    }
                    else
                    {
                        strFormattedValue = Properties.Resources.FCPstrDisable;
                    }
                    e.Value = strFormattedValue;
                    break;

                case 26:  // 無負荷回転数
                    // The cast truncates toward zero, so 1234.9 shows as 1234.
                    strFormattedValue = ((int)workParameter.RpmNoLoadValue).ToString();
                    e.Value = strFormattedValue;
                    break;

                case 27:  // 逆転禁止
                    if (workParameter.DisableReverse)
                    {
                        strFormattedValue = Properties.Resources.CMNstrON;
                    }
                    else
                    {
                        strFormattedValue = Properties.Resources.CMNstrOFF;
                    }
                    e.Value = strFormattedValue;
                    break;

                case 28:  // ランダウンエラー検出値
                    strFormattedValue = workParameter.RundownErrDetecValue.ToString("F1");
                    e.Value = strFormattedValue;
                    break;

                case 29:  // 増し締め防止
                    strFormattedValue = workParameter.RetightPrevention.ToString("F1");
                    e.Value = strFormattedValue;
                    break;

                case 30:  // かじり低減
                    strFormattedValue = uctrParameter.ListTextCrossThread[workParameter.CrossThreadReduction];
                    e.Value = strFormattedValue;
                    setLabelText(label_dgv, strFormattedValue);

                    if (label_dgv.Width >= iStrLen_CrossReduction)
                    {
                        iStrLen_CrossReduction = label_dgv.Width;
                        int iMaxWidth = iColumnWidth[29];
                        iStrLen_CrossReduction = iStrLen_CrossReduction + TIMEshowdelay;
                        if (iStrLen_CrossReduction > iMaxWidth)
                        {
                            iMaxWidth = iStrLen_CrossReduction;
                        }
                        ChangeDataGridViewWidth(dataGridView_History, strColumnName[29], iMaxWidth);
                    }
                    break;

                case 31:  // SSUタイミング
                    // The SSU timing is shown only when cross-thread reduction is 1; otherwise the
                    // cell is empty.
                    if (workParameter.CrossThreadReduction == 1)
                    {
                        strFormattedValue = workParameter.SSUStiming.ToString("F1");
                    }
                    e.Value = strFormattedValue;
                    break;

                case 32:  // スナグ信号遅延
                    strFormattedValue = workParameter.SnugDetectDelay.ToString("F1");
                    e.Value = strFormattedValue;
                    break;

                case 33:  // エラーメッセージ
                    // The error code is cast to int and looked up in the error list, not the NOK
                    // list used for column 5.
                    strFormattedValue = CommonDefine.Code2ErrMessage((int)workSummary.ErrorMessage, lstErrorMsg);
                    e.Value = strFormattedValue;
                    setLabelText(label_dgv, strFormattedValue);

                    if (label_dgv.Width >= iStrLen_ErrMsg)
                    {
                        iStrLen_ErrMsg = label_dgv.Width;
                        int iMaxWidth = iColumnWidth[32];
                        iStrLen_ErrMsg = iStrLen_ErrMsg + TIMEshowdelay;
                        if (iStrLen_ErrMsg > iMaxWidth)
                        {
                            iMaxWidth = iStrLen_ErrMsg;
                        }
                        ChangeDataGridViewWidth(dataGridView_History, strColumnName[32], iMaxWidth);
                    }
                    break;

                default:
                    // Columns beyond 33 get a null value.
                    e.Value = null;
                    break;
            }
        }

        private void setLabelText(Label label, string text)
        {
            // When called off the UI thread, the call is sent to the UI thread with Invoke and
            // waits for it to finish. The width callers read label_dgv.Width right after, so they
            // depend on the text already being set.
            if (label.InvokeRequired)
            {
                SetLabelTextCallBack callBack = new SetLabelTextCallBack(setLabelText);
                Invoke(callBack, new Object[] { label, text });
            }
            else
            {
                label.Text = text;
            }
        }

        private void ChangeDataGridViewWidth(DataGridView dataGridView, string colName, int width)
        {
            // Unlike setLabelText, the off-thread path uses BeginInvoke, so it returns before the
            // width actually changes.
            if (dataGridView.InvokeRequired)
            {
                ChangeDataGridViewWidthCallBack callBack = new ChangeDataGridViewWidthCallBack(ChangeDataGridViewWidth);
                BeginInvoke(new Action(() => callBack(dataGridView, colName, width)));
            }
            else
            {
                dataGridView.Columns[colName].Width = width;
            }
        }

        /// <summary>
        /// ToolListからツールを削除する。
        /// </summary>
        /// <param name="iNO">削除するツールの要素番号</param>
        /// <param name="addHidden">削除したツールを再表示できないようにしておくかのフラグ</param>
        private void DeleteToolFromList(int iNO, bool addHidden)
        {
            // The tool manager is given the tool's info before it leaves the list. The remaining
            // tools are then renumbered so that each ListNumber equals its new position.
            ctrToolManage.DeleteToolList(lstToolInfo[iNO], addHidden);
            lstToolInfo.RemoveAt(iNO);
            int iCount = lstToolInfo.Count;
            for (int i = 0; i < iCount; i++)
            {
                lstToolInfo[i].ListNumber = i;
            }
            // Deleting the selected tool clears the selection. Deleting an earlier tool shifts the
            // index down so it still points at the same tool. For example, with tools 0 to 3, tool
            // 3 selected and tool 1 deleted, the selection becomes 2.
            if (iSelectedToolNumber == iNO)
            {
                ClearSelectedTool();
            }
            else if (iSelectedToolNumber > iNO)
            {
                iSelectedToolNumber--;
            }
        }
    }

}
