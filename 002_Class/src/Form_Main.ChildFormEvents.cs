/*
 * Routes button events from the parameter user control and from the child dialogs (offset, graph
 * selection, history details) into the main form's state and the tool link. The first handler
 * turns a button code into an "edited" marking, or into a modal offset-acquisition or snug-point
 * flow run with the form disabled. Those dialogs subscribe the second handler to their own clicks,
 * so their buttons come back here for tool I/O, history navigation, exports and row selection.
 * Both handlers share the selected tool, parameter, history and grid-row indexes,
 * clsWorkInfo/lstWorkSummary, the open-dialog fields and the editing, write-complete and
 * navigation flags. A firmware tooltip and the form's Dispose end the file.
 */
using System;
using System.Linq;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using System.Reflection;
using System.Threading.Tasks;
using SYNETIX;

namespace SYNETIX
{
    //--------------------------------------------------------------------------------Form_Main
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Handles clicks from the parameter user control. Codes 200 and 210 onward only mark the
        /// parameters as edited. Every other code disables the form and runs one of two modal
        /// flows: code 0 is offset acquisition and code 1 is snug-point selection. Any other code
        /// falls through and just disables and re-enables the form. Because this is async void,
        /// disabling the form is what keeps the user from clicking again while the awaits are
        /// pending.
        /// </summary>
        private async void CallBackClickBtnFromUCPEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            // Passed by ref to ReadWorkInfo; its value is not used here.
            byte bPageID = 0;

            // Code 200 marks the parameter set as changed, with no dialog.
            if (e.ClickButton == 200)
            {
                SetParameterStatus(true);
            }
            else if (210 <= e.ClickButton && e.ClickButton <= (210 + CommonDefine.ListModelType.Count - 1))
            {
                // Codes 210 through 210+Count-1 match one per entry of ListModelType. With three
                // model types that is 210, 211 and 212. The model-type change also needs the
                // simulation button state refreshed.
                SetParameterStatus(true);
                SimulateButtonONOFF();
            }
            else
            {
                // The form stays disabled until the end of this branch, so nothing else in the
                // main form can start while a modal flow awaits tool I/O.
                this.Enabled = false;
                dataGridView_ColorChange(false);
                // Starts from a blank ToolInformation marked disconnected, so the dialogs still
                // get an object when no tool is selected (index -1).
                ToolInformation clsTI = new ToolInformation();
                clsTI.Connected = false;
                if (this.iSelectedToolNumber >= 0)
                {
                    clsTI = this.lstToolInfo[this.iSelectedToolNumber];
                }

                //-----------------------------------------
                // OFFSET値取得ボタン
                if (e.ClickButton == 0)
                {
                    // The button order is No then Yes. Only Yes continues to the tool exchange.
                    string str = Properties.Resources.MSG_FOT12 + Environment.NewLine + Properties.Resources.MSG_FOT13 + Environment.NewLine;
                    str += Properties.Resources.MSG_FOT14;
                    fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, str, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult dlgResA = fmMsgBoxTool.ShowDialog(this);
                    // The flow continues only if the field still holds the dialog once it has
                    // closed. The field is cleared here so no later code reuses a disposed dialog.
                    if (this.fmMsgBoxTool != null)
                    {
                        this.fmMsgBoxTool.Dispose();
                        this.fmMsgBoxTool = null;

                        if (dlgResA == DialogResult.Yes)
                        {
                            ScrewDriverManagement.ScrewDriverResult workRes;
                            // Reads the current work record from the selected tool with a null
                            // target folder, waiting up to the configured response delay.
                            workRes = await ctrToolManage.GetWorkInfoFromTool(lstToolInfo[iSelectedToolNumber].COMname, lstToolInfo[iSelectedToolNumber].SerialNumber, null, clsSettingInfo.GetWorkInfoResDelayTime);    // MT-8731
                            // The flow goes on either when the read succeeded or when it failed
                            // without an icon. Only a failure that carries an icon shows the error
                            // box at the end of this branch.
                            if (workRes.bResult || workRes.icnDialog == null)
                            {
                                // Rebuilds the history list before the tool's work record is
                                // cleared. The result is stored as the fixed-list count.
                                this.iFixedListsNumber = MakeHistoryList(this.iSelectedToolNumber);
                                workRes = await ctrToolManage.ClearWorkInfoInTool(lstToolInfo[iSelectedToolNumber].COMname, true);
                                CommonDefine.MakeSoundToolUSB();
                                // Remembers which parameter entry was selected while the offset
                                // dialog is open. It is reset to -1 once the dialog is disposed.
                                this.iSelectedParaNoInOffset = this.iSelectedParameterNumber;
                                // Keeps the parameter's original model type so that saving to an
                                // existing preset can put it back. The dialog itself is given the
                                // connected tool's model index instead.
                                int editToolNo = (int)e.ParameterInfo.ToolModelType;
                                // IndexOf gives the position of the tool's model number in
                                // ListModelType, or -1 if that model is not listed.
                                e.ParameterInfo.ToolModelType = CommonDefine.ListModelType.IndexOf(lstToolInfo[iSelectedToolNumber].ModelNumber);
                                this.fmOfst = new Form_Offset(clsTI, e.ParameterInfo);
                                // The offset dialog's own buttons, such as acquire (code 4, form
                                // 3) and apply (code 6), reach CallBackButtonClickEvent through
                                // this subscription.
                                this.fmOfst.ButtonClickEvent += new Form_Offset.ButtonClickEventHandler(CallBackButtonClickEvent);
                                this.fmOfst.Owner = this;
                                this.fmOfst.ShowDialog(this);
                                // Only an applied offset changes anything. Closing the dialog
                                // without applying skips straight to cleanup.
                                if (fmOfst.OffsetSettings.bApplyExecuted)
                                {
                                    uctrParameter.SetOffsetValues(fmOfst.OffsetSettings);
                                    if (iSelectedParameterNumber >= 0)
                                    {
                                        // Runs the wait for the apply step on a pool thread so the
                                        // UI thread is not blocked before the save prompt appears.
                                        await Task.Run(() => CallBackApplyBtnEventComplete());    // MT-8768
                                        str = Properties.Resources.MSG_FMN48 + Environment.NewLine + Properties.Resources.MSG_FMN49;       // MT-8727
                                        Form_MessageDialog fd_mes = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, str, Properties.Resources.CMNbtnCanccel, Properties.Resources.CMNbtnSave, true, false, true);
                                        dlgResA = fd_mes.ShowDialog(this);
                                        if (dlgResA == DialogResult.Yes)
                                        {
                                            // Saves a copy of the parameters now held for the
                                            // connected tool, so writing the file does not share
                                            // the live object.
                                            var SaveParameter = this.lstToolInfo[iSelectedToolNumber].ParameterInfo.Clone();
                                            // iType -1 is the connected-tool entry; the later
                                            // redraw checks use the same test. It has no file of
                                            // its own, so the user is asked for a new preset name
                                            // instead of overwriting one.
                                            if (this.lstParameterInfo[iSelectedParameterNumber].iType == -1)
                                            {
                                                var fmAdp = new Form_AddPreset();
                                                fmAdp.ShowDialog();
                                                var pv = fmAdp.PresetValue;
                                                fmAdp.Dispose();
                                                // Nothing is saved unless the add button was chosen
                                                // and CheckFileName accepts the built path. The
                                                // lists are refreshed either way.
                                                if (pv.btn.Equals(Form_AddPreset.BUTTON_ADD))
                                                {
                                                    // The path is the parameter folder, a separator, the
                                                    // preset name and EXT_PRAM. For example, name "A"
                                                    // gives the folder, then "A", then the extension.
                                                    string Filepath = this.strParameterDir + Path.DirectorySeparatorChar + pv.name + CommonDefine.EXT_PRAM;
                                                    if (CommonDefine.CheckFileName(Filepath))
                                                    {
                                                        SaveParameter.Comment = pv.comment;
                                                        CommonDefine.SaveParameter(Filepath, SaveParameter);
                                                    }
                                                }
                                                // Rebuilds the parameter list so a new preset file
                                                // shows up. It then re-selects the same index and
                                                // re-raises the select event, so the editor reloads
                                                // the connected-tool entry.
                                                MakeParameterList(this.iSelectedToolNumber, false);
                                                CommonDefine.SelectTagEventArgs eventArgs2 = new CommonDefine.SelectTagEventArgs(this.iSelectedParameterNumber);
                                                this.CallBackSelectParameterEvent(this, eventArgs2);
                                                //ハイライト
                                                uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                                            }
                                            else
                                            {
                                                // Puts back the model type captured before the
                                                // offset dialog, then overwrites the selected
                                                // preset's file named by its tag title.
                                                SaveParameter.ToolModelType = editToolNo;
                                                CommonDefine.SaveParameter(this.strParameterDir + Path.DirectorySeparatorChar + this.lstParameterInfo[this.iSelectedParameterNumber].strTagTitle + CommonDefine.EXT_PRAM, SaveParameter);
                                            }
                                            // The edit has been saved, so the parameters are no
                                            // longer marked as changed.
                                            SetParameterStatus(false);
                                        }
                                        else if (this.lstParameterInfo[this.iSelectedParameterNumber].iType == -1)
                                        {
                                            // Save was declined on the connected-tool entry:
                                            // re-selecting it reloads the editor from the tool's
                                            // stored parameters.
                                            CommonDefine.SelectTagEventArgs eventArgs2 = new CommonDefine.SelectTagEventArgs(this.iSelectedParameterNumber);
                                            this.CallBackSelectParameterEvent(this, eventArgs2);
                                            //ハイライト
                                            uctrParameterList.ChangeSelection(iSelectedParameterNumber);
                                        }
                                        else
                                        {
                                            // Save was declined on a preset, so the edited values
                                            // stay in the editor marked as unsaved.
                                            SetParameterStatus(true);
                                        }
                                    }
                                    else
                                    {
                                        // With no parameter entry selected, editing mode ends both
                                        // in the form and in the tool manager.
                                        bEditingParameter = false;                 // MT-8779
                                        ctrToolManage.ChangeEditParamState(false); // MT-8848
                                    }
                                }

                                // Cleanup runs whether or not the offset was applied. It disposes
                                // the dialog, clears the remembered index, rebuilds the history
                                // list and re-pairs reserved tools.
                                fmOfst.Dispose();
                                fmOfst = null;
                                this.iSelectedParaNoInOffset = -1;
                                this.iFixedListsNumber = MakeHistoryList(this.iSelectedToolNumber);
                                ctrToolManage.PairingReservedTool();
                            }
                            else
                            {
                                // Reached only when the work-record read failed and returned an
                                // icon.
                                MessageBox.Show(workRes.strDialogMessage, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                }
                //-----------------------------------------
                // SNUGPOINT値取得ボタン
                else if (e.ClickButton == 1)
                {
                    // When no grid row is selected, the first history entry with iType 0 is chosen
                    // and row 0 is selected before the graph opens. If no entry has iType 0, the
                    // previous history index is used.
                    if (this.iSelectedDGVNumber == -1)
                    {
                        //DataGridViewに何も表示されていないことを考慮
                        for (int i = 0; i < this.lstHistoryInfo.Count(); i++)
                        {
                            // break keeps the first match, not the last.
                            if (this.lstHistoryInfo[i].iType == 0)
                            {
                                this.iSelectedHistoryNumber = i;
                                break;
                            }
                        }
                        CommonDefine.SelectTagEventArgs eventArgs = new CommonDefine.SelectTagEventArgs(this.iSelectedHistoryNumber);
                        CallBackSelectHistoryEvent(this, eventArgs);
                        // Waits on a pool thread until the history selection has finished loading.
                        // Only then are the list highlight and grid row set.
                        await Task.Run(() => this.WaitCallBackSelectHistoryEventComplete());
                        //ハイライト
                        uctrHistoryList.ChangeSelection(iSelectedHistoryNumber);
                        // Row 0 is selected directly, so ReadWorkInfo below reads the first row of
                        // the newly loaded history page.
                        this.iSelectedDGVNumber = 0;
                        dataGridView_History.Rows[this.iSelectedDGVNumber].Selected = true;
                    }

                    bool bBk, bFwd;
                    bBk = false;
                    bFwd = false;
                    // Loads the selected row into clsWorkInfo/lstWorkSummary and reports through
                    // bBk/bFwd whether back and forward moves are possible.
                    ReadWorkInfo(1, iSelectedDGVNumber, ref bBk, ref bFwd, ref bPageID);
                    // The graph dialog gets the back and forward flags and the tool's connection
                    // state. Its back, forward and row buttons arrive in CallBackButtonClickEvent,
                    // which renews it while it is visible.
                    this.fmSFG = new Form_SelectFromGraph(e.ParameterInfo, this.clsWorkInfo, this.lstWorkSummary, bBk, true, bFwd, clsTI.Connected);
                    this.fmSFG.ButtonClickEvent += new Form_SelectFromGraph.ButtonClickEventHandler(CallBackButtonClickEvent);
                    // Only OK copies the chosen threshold and start angle into the editor, with
                    // mode 1.
                    if (fmSFG.ShowDialog(this) == DialogResult.OK)
                    {
                        //閾値設定、スナッグポイント算出(角度検出の場合)
                        this.uctrParameter.SetSnugPointValues(1, fmSFG.JudgmentThreshNmdeg, fmSFG.JudgmentStartAngle);
                        SetParameterStatus(true);       // MT-8291
                    }
                    this.fmSFG.Dispose();
                    this.fmSFG = null;
                }

                // Re-enables the form and restores the grid colours for every code that reached
                // this branch, then brings the main form to the front.
                this.Enabled = true;
                dataGridView_ColorChange(true);     // MT-8719
                this.Activate();
            }
        }

        /// <summary>
        /// Handles clicks raised by child dialogs. Codes below 100 are commands: 20/21 open the
        /// parameter tab, 4 acquires, 6 writes parameters, 5 refreshes, 15/16 export, 30/32 rebuild
        /// the history list, 31 clears and rewrites, and any other code steps through history.
        /// Codes 100 and above select a history grid row.
        /// </summary>
        private async void CallBackButtonClickEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            bool bBk = false;
            bool bFwd = false;
            byte bPageID = 0;

            // Codes 100 and above carry a row number instead of a command; see the else branch at
            // the end.
            if (e.ClickButton < 100)
            {
                //-------------------------------------------
                //履歴設定画面の入り・抜けボタン
                if (e.ClickButton == 20 || e.ClickButton == 21)
                {
                    // Both codes switch to the parameter tab. Code 21 also puts the title into the
                    // editing state and tells the tool manager that parameters are being edited.
                    this.tabControl_Main.SelectedIndex = 1;

                    if (e.ClickButton == 20)
                    {
                        this.label_ParameterTitle.Text = strConnectedToolLabelText;
                    }
                    else
                    {
                        this.label_ParameterTitle.Text = strConnectedToolLabelText + " " + strEditing;
                        bEditingParameter = true;                  // MT-8848
                        ctrToolManage.ChangeEditParamState(true);  // MT-8848
                    }
                    this.label_ParameterComment.Text = "";

                    this.uctrParameter.ChangeOption(this.clsSettingInfo);   //リミッタ値

                    // Selects the entry whose tag title is the connected-tool marker. If none
                    // matches, FindIndex returns -1 and that value is passed on to the highlight.
                    iSelectedParameterNumber = this.lstParameterInfo.FindIndex(n => n.strTagTitle == CommonDefine.CONNECTED_TOOL_US);
                    uctrParameterList.ChangeSelection(iSelectedParameterNumber);      // ハイライト

                    // Loads the parameters carried by the event into the editor, then refreshes
                    // the button states that depend on it.
                    this.uctrParameter.SelectList(e.ParameterInfo);

                    //適用・ｵﾌｾｯﾄ・スナップポイントボタンの切替
                    ChangeParameterButtonONOFF();
                    //シミュレーションボタンの切替
                    SimulateButtonONOFF();
                }
                else
                {
                    if (e.ClickButton == 4)
                    {
                        if (e.Form == 3)
                        {
                            // Form 3 is acquisition from the offset dialog. The work record is
                            // read into the offset-acquire folder.
                            ScrewDriverManagement.ScrewDriverResult workRes;
                            //作業情報の設定ボタン
                            workRes = await ctrToolManage.GetWorkInfoFromTool(lstToolInfo[iSelectedToolNumber].COMname, lstToolInfo[iSelectedToolNumber].SerialNumber, CommonDefine.OffsetAcquireFolder, clsSettingInfo.GetWorkInfoResDelayTime);    // MT-8731
                            if (workRes.bResult)
                            {
                                //取得待ち
                                while (true)
                                {
                                    // Polls every 1 ms until the tool's COM port is free. The
                                    // clear below would otherwise collide with the transfer that
                                    // is still running.
                                    if (ctrToolManage.IsCOMbusy(lstToolInfo[iSelectedToolNumber].COMname) == false) break;
                                    await Task.Delay(1);
                                }
                                // The tool's record is cleared only after a successful read, so
                                // the next acquisition starts empty.
                                workRes = await ctrToolManage.ClearWorkInfoInTool(lstToolInfo[iSelectedToolNumber].COMname, true);               // MT-8731
                                CommonDefine.MakeSoundToolUSB();

                                // Either dialog may be open, so each one is renewed only if its
                                // field is set.
                                if (fmOfst != null)
                                {
                                    fmOfst.RenewalWork();
                                }
                                if (this.fmHdetails != null)
                                {
                                    this.fmHdetails.RenewalWorkOffset();
                                }

                                //ヒストリフォルダ上での追加をする
                                if (this.iSelectedHistoryNumber >= 0 && this.lstHistoryInfo[this.iSelectedHistoryNumber].iType == -4)
                                {
                                    // Only a history entry of iType -4 is reloaded from its
                                    // folder, built as the tool's history folder plus the entry's
                                    // tag title.
                                    string strDir = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + this.lstHistoryInfo[this.iSelectedHistoryNumber].strTagTitle;
                                    UpdateWorkListInHistory(strDir);
                                    await Task.Run(() => this.WaitUpdateWorkListInHistoryComplete());
                                }
                            }
                            else
                            {
                                // On failure the acquire buttons are reset in whichever dialogs
                                // are open. The message is an info dialog when no icon was
                                // returned and an error box otherwise.
                                if (fmOfst != null)
                                {
                                    fmOfst.ChangeAcquireButtonFalse();
                                }
                                if (this.fmHdetails != null)
                                {
                                    this.fmHdetails.ChangeAcquireButtonFalse();
                                }
                                CommonDefine.MakeSoundToolUSB();
                                if (workRes.icnDialog == null)
                                {
                                    Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, workRes.strDialogMessage, Properties.Resources.CMNbtnOK, null, "", false);
                                    fm.ShowDialog();
                                    fm.Dispose();
                                }
                                else
                                {
                                    MessageBox.Show(workRes.strDialogMessage, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                        else if (e.Form == 4)
                        {
                            // Form 4 selects history entry 1 and waits until it has loaded.
                            CommonDefine.SelectTagEventArgs eventArgs = new CommonDefine.SelectTagEventArgs(1);
                            CallBackSelectHistoryEvent(this, eventArgs);
                            await Task.Run(() => this.WaitCallBackSelectHistoryEventComplete());
                        }
                    }
                    else if (e.ClickButton == 6)
                    {
                        // The write-complete flag is false for the whole write. It is set back to
                        // true at the end even if the tool is disconnected or the write fails.
                        bParameterWriteComplete = false;    // MT-8768
                        //作業値設定ボタン
                        if (this.lstToolInfo[this.iSelectedToolNumber].Connected == true)
                        {
                            // The parameters are sent to the tool only while it is connected.
                            // Otherwise nothing is written and the dialogs get no result.
                            var workRes = await ctrToolManage.SetParameterToTool(this.lstToolInfo[this.iSelectedToolNumber].COMname, e.ParameterInfo, null);
                            if (workRes.bResult)
                            {
                                // The tool's stored parameters are replaced with a copy only after
                                // the tool accepted them. The editor is redrawn only when the
                                // connected-tool entry (iType -1) is selected.
                                this.lstToolInfo[this.iSelectedToolNumber].ParameterInfo = e.ParameterInfo.Clone();
                                SetParameterOfConnectedTool();
                                //OFFSETダイアログで取得値をAPPLYした時に、（接続中の機器のパラメーターが選択されているパラメーターだったら）パラメーターを再描画する
                                if ((iSelectedParameterNumber != -1) && (this.lstParameterInfo[this.iSelectedParameterNumber].iType == -1))
                                {
                                    uctrParameter.SelectList(this.lstToolInfo[this.iSelectedToolNumber].ParameterInfo);
                                }
                            }
                            // Both open dialogs are told whether the apply succeeded, so each can
                            // update its own display.
                            if (fmOfst != null)
                            {
                                fmOfst.ReceiveApplyResult(workRes.bResult);
                            }
                            if (this.fmHdetails != null)
                            {
                                this.fmHdetails.ReceiveApplyResult(workRes.bResult);
                            }
                        }
                        // Marks the parameter write as finished.
                        bParameterWriteComplete = true;         // MT-8768
                    }
                    else if (e.ClickButton == 5)
                    {
                        // Same reload as after a successful acquisition: only an iType -4 history
                        // entry is refreshed from its folder.
                        if (this.iSelectedHistoryNumber >= 0 && this.lstHistoryInfo[this.iSelectedHistoryNumber].iType == -4)
                        {
                            string strDir = this.lstToolInfo[this.iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + this.lstHistoryInfo[this.iSelectedHistoryNumber].strTagTitle;
                            UpdateWorkListInHistory(strDir);
                            await Task.Run(() => this.WaitUpdateWorkListInHistoryComplete());
                        }
                    }
                    else if (e.ClickButton == 15)
                    {
                        string strDir = e.Path;
                        string strSerial = this.lstToolInfo[this.iSelectedToolNumber].SerialNumber;
                        // Writes clsWorkInfo as CSV under the folder given by the event, using the
                        // tool's serial number. The confirmation appears only if the write reports
                        // success.
                        ExportCsv clsExpCsv = new ExportCsv(0);
                        if (clsExpCsv.Write_WorkInformation(clsWorkInfo, strDir, strSerial))
                        {
                            Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionExport, Properties.Resources.MSG_FHD01, Properties.Resources.CMNbtnOK, SystemIcons.Information, "", false);
                            fm.ShowDialog();
                            fm.Dispose();
                        }
                    }
                    else if (e.ClickButton == 16)             // MT-8777 SDTボタン
                    {
                        try
                        {
                            string strDir = e.Path;
                            // Source and destination share the SDT file name of the selected grid
                            // row. The source is in the row's own folder and the destination is in
                            // the folder from the event.
                            string strSdtFilePass = lstWorkSummary[this.iSelectedDGVNumber].FolderPath + Path.DirectorySeparatorChar + lstWorkSummary[this.iSelectedDGVNumber].SdtFileName;
                            string strDesFilePass = strDir + Path.DirectorySeparatorChar + lstWorkSummary[this.iSelectedDGVNumber].SdtFileName;
                            // An existing destination file is overwritten only after confirmation.
                            if (File.Exists(strDesFilePass))
                            {
                                string sMessage = Properties.Resources.MSG_CCD13 + Environment.NewLine;
                                sMessage += Properties.Resources.MSG_CCD14 + Environment.NewLine;
                                sMessage += Properties.Resources.MSG_CCD16;

                                Form_MessageDialog fd_mes = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, sMessage, Properties.Resources.CMNbtnCanccel, Properties.Resources.CMNbtnOK, true, false, true);
                                DialogResult dlgRes = fd_mes.ShowDialog();
                                fd_mes.Dispose();

                                if (dlgRes != DialogResult.Yes)
                                {
                                    // Returning from inside the try skips the copy and the success
                                    // message.
                                    return;
                                }
                            }
                            // Overwrite is allowed here because an existing file was already
                            // confirmed above.
                            File.Copy(strSdtFilePass, strDesFilePass, true);
                            Form_MessageDialog fm = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionExport, Properties.Resources.MSG_FHD01, Properties.Resources.CMNbtnOK, SystemIcons.Information, "", false);
                            fm.ShowDialog();
                            fm.Dispose();
                        }
                        catch (Exception ex)
                        {
                            // Any failure in this export, including the copy or a row index
                            // outside lstWorkSummary, is logged and reported with one message.
                            CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                            MessageBox.Show(Properties.Resources.MSG_CEC02, Properties.Resources.CMNstrMsgCaptionSdtErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else if (e.ClickButton == 30)
                    {
                        //接続リストのみ再取得
                        this.iFixedListsNumber = MakeHistoryList(this.iSelectedToolNumber);
                        // Rebuilds only the history list, then re-pairs reserved tools.
                        ctrToolManage.PairingReservedTool();    // MT-8772
                    }
                    else if (e.ClickButton == 32)
                    {
                        // After rebuilding the list, back and forward flags are computed only if a
                        // history entry is selected. Otherwise both stay false, which disables
                        // both buttons in the details dialog.
                        this.iFixedListsNumber = MakeHistoryList(this.iSelectedToolNumber);
                        if (iSelectedHistoryNumber != -1)
                        {
                            CheckFwdBackButton(ref bBk, ref bFwd);  // MT-8777
                        }
                        if (this.fmHdetails != null)
                        {
                            this.fmHdetails.FwdBackButtonONOFF(bBk, bFwd);    // MT-8777
                        }
                    }
                    //アップロード失敗時と、Sメニュー側でデータ取得スキップがクリック
                    else if (e.ClickButton == 31)
                    {
                        // Per the comment above: the tool's work record is cleared first. When the
                        // event carries parameters and the clear succeeded, those parameters are
                        // written back.
                        ScrewDriverManagement.ScrewDriverResult workRes;
                        //ヒストリ消去
                        workRes = await ctrToolManage.ClearWorkInfoInTool(lstToolInfo[iSelectedToolNumber].COMname, true);
                        if (e.ParameterInfo != null && workRes.bResult)
                        {
                            workRes = await ctrToolManage.SetParameterToTool(lstToolInfo[iSelectedToolNumber].COMname, e.ParameterInfo, null);
                            if (workRes.bResult)
                            {
                                // Same bookkeeping as code 6: store a copy, refresh, and redraw if
                                // the connected-tool entry is selected.
                                this.lstToolInfo[this.iSelectedToolNumber].ParameterInfo = (ParameterInfo)e.ParameterInfo.Clone();
                                SetParameterOfConnectedTool();
                                //OFFSETダイアログで取得値をAPPLYした時に、（接続中の機器のパラメーターが選択されているパラメーターだったら）パラメーターを再描画する
                                if ((iSelectedParameterNumber != -1) && (this.lstParameterInfo[this.iSelectedParameterNumber].iType == -1))
                                {
                                    uctrParameter.SelectList(this.lstToolInfo[this.iSelectedToolNumber].ParameterInfo);
                                }
                            }
                        }
                    }
                    else if (!bInProcessBakFwd)
                    {
                        // The flag makes clicks that arrive while an earlier move is still
                        // awaiting be ignored. Code 2 steps back one entry and code 3 steps
                        // forward one. Any other unmatched code reloads the current entry.
                        bInProcessBakFwd = true;    // MT-8778

                        if (e.ClickButton == 2)
                        {
                            //前へ
                            iSelectedHistoryNumber--;
                        }
                        else if (e.ClickButton == 3)
                        {
                            //次へ
                            iSelectedHistoryNumber++;
                        }
                        // The history index is not bounds-checked here. The back and forward flags
                        // handed to the dialogs decide which moves they offer.
                        CommonDefine.SelectTagEventArgs eventArgs = new CommonDefine.SelectTagEventArgs(iSelectedHistoryNumber);
                        CallBackSelectHistoryEvent(this, eventArgs);
                        await Task.Run(() => this.WaitCallBackSelectHistoryEventComplete());
                        //ハイライト
                        uctrHistoryList.ChangeSelection(iSelectedHistoryNumber);
                        // Each move lands on the first grid row of the new entry. ReadWorkInfo
                        // reads row 0 to get the new back and forward flags.
                        iSelectedDGVNumber = 0;
                        dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;
                        //dgvのc.RowsはselectedChangedイベントでやるので、ここではmain情報だけ変更
                        ReadWorkInfo(1, 0, ref bBk, ref bFwd, ref bPageID); //←(戻る) (進む)　MT-8778
                        // Only visible dialogs are renewed with the new record and flags.
                        if (this.fmHdetails != null && this.fmHdetails.Visible)
                        {
                            this.fmHdetails.RenewalHistory(clsWorkInfo, this.lstWorkSummary, bBk, bFwd);
                        }
                        if (this.fmSFG != null && this.fmSFG.Visible)
                        {
                            this.fmSFG.RenewalWork(this.clsWorkInfo, this.lstWorkSummary, bBk, bFwd);
                        }
                        SetInfoOfMainFromAtTheFront();  //作業情報とタイトル
                        this.MenuStripONOFF(false);
                        // The flag is cleared only after the main form's information and menu have
                        // been updated.
                        bInProcessBakFwd = false;       // MT-8778
                    }

                }
            }
            else
            {
                //MT-8778
                dataGridView_History.ClearSelection();
                // The row is the code minus 100; for example, code 103 selects row 3. The grid
                // selection is cleared first so only that row stays selected.
                iSelectedDGVNumber = e.ClickButton - 100;    //何行目を選択したか（0～9）
                dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;

                // Reloads the record for the chosen row, then renews whichever dialogs are
                // visible.
                ReadWorkInfo(1, iSelectedDGVNumber, ref bBk, ref bFwd, ref bPageID);
                //詳細 or 表示クオリティ画面が表示されていれば、それぞれの中身も更新
                if (this.fmHdetails != null && this.fmHdetails.Visible)
                {
                    this.fmHdetails.RenewalHistory(clsWorkInfo, this.lstWorkSummary, bBk, bFwd);
                }
                if (this.fmSFG != null && this.fmSFG.Visible)
                {
                    this.fmSFG.RenewalWork(this.clsWorkInfo, this.lstWorkSummary, bBk, bFwd);
                }
            }
        }

        //MT-8719 ファームウェア  
        private void label_FWVersion_MouseEnter(object sender, EventArgs e)
        {
            // Does nothing when no tool is selected.
            if (iSelectedToolNumber >= 0)
            {
                // Empty entries in the tool's stored version array are replaced with "---" in
                // place, so the change persists in lstToolInfo. Indexes 0 through 7 are read, so
                // the array needs at least eight entries.
                if (lstToolInfo[iSelectedToolNumber].FirmwareVer[0] == "") { lstToolInfo[iSelectedToolNumber].FirmwareVer[0] = "---"; }
                if (lstToolInfo[iSelectedToolNumber].FirmwareVer[1] == "") { lstToolInfo[iSelectedToolNumber].FirmwareVer[1] = "---"; }
                if (lstToolInfo[iSelectedToolNumber].FirmwareVer[2] == "") { lstToolInfo[iSelectedToolNumber].FirmwareVer[2] = "---"; }
                if (lstToolInfo[iSelectedToolNumber].FirmwareVer[3] == "") { lstToolInfo[iSelectedToolNumber].FirmwareVer[3] = "---"; }
                if (lstToolInfo[iSelectedToolNumber].FirmwareVer[4] == "") { lstToolInfo[iSelectedToolNumber].FirmwareVer[4] = "---"; }
                if (lstToolInfo[iSelectedToolNumber].FirmwareVer[5] == "") { lstToolInfo[iSelectedToolNumber].FirmwareVer[5] = "---"; }
                if (lstToolInfo[iSelectedToolNumber].FirmwareVer[6] == "") { lstToolInfo[iSelectedToolNumber].FirmwareVer[6] = "---"; }
                if (lstToolInfo[iSelectedToolNumber].FirmwareVer[7] == "") { lstToolInfo[iSelectedToolNumber].FirmwareVer[7] = "---"; }
                // A new tooltip is made on each mouse enter and kept in the field so the leave
                // handler can dispose it. AutoPopDelay is in milliseconds, so 10000 keeps it shown
                // for 10 seconds.
                toolTipFW = new ToolTip();
                toolTipFW.AutoPopDelay = 10000;
                // Entries 0 to 2 are listed first, then entries 3 to 7 indented under the WiFi
                // heading.
                toolTipFW.SetToolTip(label_FWVersion, "Com Ver:" + lstToolInfo[iSelectedToolNumber].FirmwareVer[0] + "\nMtr Ver:" + lstToolInfo[iSelectedToolNumber].FirmwareVer[1] + "\nTrq Ver:" + lstToolInfo[iSelectedToolNumber].FirmwareVer[2] + "\nWiFi\n ChipID:" + lstToolInfo[iSelectedToolNumber].FirmwareVer[3] + "\n Fw Ver:" + lstToolInfo[iSelectedToolNumber].FirmwareVer[4] + "\n Phy Ver:" + lstToolInfo[iSelectedToolNumber].FirmwareVer[5] + "\n Nwp Ver:" + lstToolInfo[iSelectedToolNumber].FirmwareVer[6] + "\n Rom Ver:" + lstToolInfo[iSelectedToolNumber].FirmwareVer[7] + "\n");
            }
        }

        //MT-8719 ファームウェア  
        private void label_FWVersion_Leave(object sender, EventArgs e)
        {
            // Disposes the tooltip created on mouse enter and clears the field.
            if (toolTipFW != null)
            {
                toolTipFW.Dispose();
                toolTipFW = null;
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing managed resources, then hands
        /// off to Form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
