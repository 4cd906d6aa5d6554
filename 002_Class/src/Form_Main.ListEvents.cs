/*
 * Handles the events raised by the main form's tool list, history list, parameter list and
 * parameter controls, plus tool-information events from the screwdriver management layer.
 * CallBackToolInfoEvent builds lstToolInfo with a fixed first entry, creates the list and
 * parameter controls and attaches the list and parameter handlers in this file to them. All
 * handlers share the form's selection indexes (iSelectedToolNumber, iSelectedHistoryNumber,
 * iSelectedParameterNumber, iEditingParameterNameNO) and the bEditingParameter flag. They keep
 * those indexes in step with the controls by calling ChangeSelection or UndoSelection whenever a
 * choice is accepted or rejected. Several handlers call CallBackSelectParameterEvent or
 * CallBackSelectToolEvent directly so that a rebuilt list goes through the normal selection logic.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SYNETIX.Properties;

namespace SYNETIX
{
public partial class Form_Main : Form
{
	/// <summary>
	/// Reacts only to ClickButton 12. After confirmation it deletes the folder of history entry
	/// e.TagNO on a worker thread while a progress form is shown. The form stays disabled and the
	/// grid recoloured until the end, on both the confirm and the cancel path.
	/// </summary>
	private async void CallBackClickBtnFromUCHLEvent(object sender, CommonDefine.ButtonClickEventArgs e)
	{
		if (e.ClickButton == 12)
        {
			UserControl_HistoryList.HistParaListInfo HstParaInfo = lstHistoryInfo[e.TagNO];
			// The path joins the selected tool's HistoryFolder with the entry's tag title, so
			// iSelectedToolNumber must be a valid index when this button is clicked.
			string strListFolder = lstToolInfo[iSelectedToolNumber].HistoryFolder + Path.DirectorySeparatorChar + HstParaInfo.strTagTitle;

			// 過去の作業記録削除確認ダイアログ表示
			this.Enabled = false;
			dataGridView_ColorChange(false);
			string strMsg = Resources.MSG_FMN16 + Environment.NewLine;
			strMsg += Resources.MSG_CCD15;
			Form_MessageDialog fmMsgBoxHistDel = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, strMsg, Resources.CMNbtnCanccel,
																		Resources.CMNbtnOK, true, false, true);
			DialogResult reMsgBoxHistDel = fmMsgBoxHistDel.ShowDialog();
            fmMsgBoxHistDel.Dispose();
			if (reMsgBoxHistDel == DialogResult.Yes)
			{
				Form_ComInProcess fmInProcess = new Form_ComInProcess(Resources.MSG_FMN39);
				fmInProcess.StartPosition = FormStartPosition.CenterScreen;
				fmInProcess.Show();
				try
				{
					// Running the delete through Task.Run keeps the UI thread free to paint the
					// progress form; passing true removes subfolders and files as well.
					await Task.Run(() => Directory.Delete(strListFolder, true));

				}

				catch (Exception exp)
				{
					// An exception is reported and logged only if the folder still exists and
					// still holds .sdt files at its top level; otherwise the failure is ignored.
					if (Directory.Exists(strListFolder) && Directory.GetFiles(strListFolder, "*.sdt", SearchOption.TopDirectoryOnly).Length > 0)
					{
						CommonDefine.LogWriteLine("ERR", exp.HResult, exp.Message);
						MessageBox.Show(Resources.MSG_FMN47, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				fmInProcess.Close();
				// When the deleted entry is the one on display, the checked count and selected row
				// are reset, the grid columns rebuilt, and the history selection re-run with the
				// same index. The wait lets that finish before the list is rebuilt below.
				if (iSelectedHistoryNumber == e.TagNO)  // 表示中の作業削除の場合
				{
					iDGVcheckCount = 0;
					iSelectedDGVNumber = -1;
					dataGridViewButtonONOFF();

					dataGridView_History.Columns.Clear();
					ConstructDGVcolumn();

					CommonDefine.SelectTagEventArgs eSelect = new CommonDefine.SelectTagEventArgs(iSelectedHistoryNumber);
					CallBackSelectHistoryEvent(this, eSelect);
					await Task.Run(() => WaitCallBackSelectHistoryEventComplete());
				}

				// リストの中の作業削除後のCallBackSelectHistoryEvent終了後行う
				iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
				// A negative index after the rebuild means no history entry is shown, so the
				// comment button is disabled and the work summary emptied.
				if (iSelectedHistoryNumber < 0)
				{
					button_HistoryComment.Enabled = false;
					lstWorkSummary.Clear();
				}
				CheckBox_HistoryAllONOFF();
			}

			this.Enabled = true;
			dataGridView_ColorChange(true);
			this.Activate();
		}

    }
	
	/// <summary>
	/// Runs when a parameter list entry is chosen. It first cancels any open rename and, if edits
	/// are pending, asks whether to discard them. Entries whose iType is -2 or -5 act as commands:
	/// one reads a CSV file into a new parameter file, the other creates one from a dialog. Other
	/// entries load into uctrParameter. Every rejected path restores iSelectedParameterNumber from
	/// iSelectBackNo and calls UndoSelection, so the field and the list highlight agree.
	/// </summary>
	private void CallBackSelectParameterEvent(object sender, CommonDefine.SelectTagEventArgs e)
	{
		ToolInformation tinfo = null;
		string strComment = "";
		string strPresetName = "";
		ParameterInfo prmInfo = new ParameterInfo();
		int iSelectBackNo;

		if (iEditingParameterNameNO != -1)
        {
			uctrParameterList.CancelEditTagName(iEditingParameterNameNO);
			iEditingParameterNameNO = -1;
		}

		if (bEditingParameter)
		{
			uctrParameterList.MenuStripONOFF(false);

			string strMsg = Resources.MSG_FMN05 + Environment.NewLine;
			strMsg += Resources.MSG_CCD15;
			Form_MessageDialog fmMsgBox = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, strMsg, Resources.CMNbtnNO,
																 Resources.CMNbtnYES, true, false, true);
			DialogResult reMsgBox = fmMsgBox.ShowDialog();
            fmMsgBox.Dispose();
			// Any answer other than Yes, including closing the dialog, keeps the edits and puts
			// the list highlight back.
			if (reMsgBox != DialogResult.Yes)
			{
				uctrParameterList.UndoSelection();
				return;
			}

			// Edits are dropped by clearing the editing status and undoing in uctrParameter,
			// before the new index is stored.
			SetParameterStatus(false);
			uctrParameter.UndoEditing();
		}

		iSelectBackNo = iSelectedParameterNumber;
		iSelectedParameterNumber = e.TagNO;
		textBox_Comment_Leave(this, new System.EventArgs());	// 他イベントで先にiSelectedParameterNumberが更新されているのでlstParameterInfo[]表記ではなくこう書く

		if (lstParameterInfo[iSelectedParameterNumber].iType == -2)
		{
			this.Enabled = false;
			dataGridView_ColorChange(false);
			string strSaveInitialDir;
			openFileDialog_List.FileName = "";
			openFileDialog_List.Title = strOpenCsvTitle;
			strSaveInitialDir = CommonDefine.TopDataFolderPath;
			openFileDialog_List.InitialDirectory = strSaveInitialDir;
			// The filter pairs strCsvFile with the CommonDefine.EXT_CSV pattern, so only files
			// with that extension are listed.
			openFileDialog_List.Filter = strCsvFile + "(*" + CommonDefine.EXT_CSV + ") | *" + CommonDefine.EXT_CSV;
			if (openFileDialog_List.ShowDialog() == DialogResult.OK)
			{
				string strCsvFilePath = openFileDialog_List.FileName;
				ExportCsv clsCsv = new ExportCsv(CommonDefine.CSV_PARAMETER);

				
				if (!Directory.Exists(strParameterDir))   // TOPデータフォルダがない場合、prmフォルダも作られない。
				{
					Directory.CreateDirectory(strParameterDir);	//tOPDataFolderまで深くできる
				}

				// On success, Read_ParameterInformation writes the parameter into strParameterDir
				// and returns the preset name by reference. The list is then rebuilt and the new
				// entry found by its title. If no title matches, FindIndex yields -1 and that
				// value is passed on.
				if (clsCsv.Read_ParameterInformation(strCsvFilePath, strParameterDir, ref strPresetName, ref prmInfo))
				{
					MakeParameterList(iSelectedToolNumber, false);

					iSelectedParameterNumber = lstParameterInfo.FindIndex(n => n.strTagTitle == strPresetName);

					CommonDefine.SelectTagEventArgs e2 = new CommonDefine.SelectTagEventArgs(iSelectedParameterNumber);
					// The recursive call runs the normal selection path for the imported entry;
					// ChangeSelection then highlights it in the list.
					CallBackSelectParameterEvent(this, e2);

					uctrParameterList.ChangeSelection(iSelectedParameterNumber);  //編集するのでここが必要
				}
				else
				{
					iSelectedParameterNumber = iSelectBackNo;
					uctrParameterList.UndoSelection();
				}
			}
			else
			{
				iSelectedParameterNumber = iSelectBackNo;
				uctrParameterList.UndoSelection();
			}

			this.Enabled = true;
			dataGridView_ColorChange(true);
		}
		else if (lstParameterInfo[iSelectedParameterNumber].iType == -5)
		{
			this.Enabled = false;

			dataGridView_ColorChange(false);
			// iType is the position of the tool's ModelNumber in CommonDefine.ListModelType, or -1
			// if it is absent, and it later chooses the initial parameters to load. The dialog
			// receives the model number without its last character.
			string strType = lstToolInfo[iSelectedToolNumber].ModelNumber;
			int iType = CommonDefine.ListModelType.IndexOf(strType);
			strType = strType.Substring(0, strType.Length - 1);	// 後ろのR/Lを削除

			Form_AddPreset frmAddPreset = new Form_AddPreset(strType);
			frmAddPreset.ShowDialog(this);
			Form_AddPreset.PresetData retData = frmAddPreset.PresetValue;
			frmAddPreset.Dispose();

			// Only the add button goes on. CheckFileName must accept the path built from the
			// entered name; otherwise the selection reverts.
			if (retData.btn.Equals(Form_AddPreset.BUTTON_ADD))
			{
				string strFilePath = strParameterDir + Path.DirectorySeparatorChar + retData.name + CommonDefine.EXT_PRAM;
				if (CommonDefine.CheckFileName(strFilePath))
				{
					// tool (driver type)確認
					uctrParameter.LoadInitParameter(iType);

					// The new preset starts from the initial values loaded for iType. It gets the
					// ASTEPS tool mode and the entered comment and is saved before the list is
					// rebuilt.
					ParameterInfo prminfo = uctrParameter.ParamInitInfo.Clone();
					uctrParameter.Initialize(prminfo);

					prminfo.ToolMode = (int)ScrewDriverComm.ScrewMode.MODE_ASTEPS;
					prminfo.Comment = retData.comment;
					CommonDefine.SaveParameter(strFilePath, prminfo);

					MakeParameterList(iSelectedToolNumber, false);

					// 追加した時は、追加したプリセットを表示する。
					int iNewNo = lstParameterInfo.FindIndex(n => n.strTagTitle == retData.name);

					uctrParameterList.ChangeSelection(iNewNo);
					CommonDefine.SelectTagEventArgs e2 = new CommonDefine.SelectTagEventArgs(iNewNo);
					CallBackSelectParameterEvent(this, e2);

					SimulateButtonONOFF();
					ChangeParameterButtonONOFF();
				}
				else
				{
					iSelectedParameterNumber = iSelectBackNo;
					uctrParameterList.UndoSelection();
				}
			}
			else
			{
				iSelectedParameterNumber = iSelectBackNo;
				uctrParameterList.UndoSelection();
			}

			this.Enabled = true;
			dataGridView_ColorChange(true);
		}
		else
		{
			// Only an entry with iType -1 passes the selected tool's information to SelectList;
			// for all other entries tinfo stays null.
			if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
			{
				tinfo = lstToolInfo[iSelectedToolNumber];
			}
			// SelectList fills strComment by reference. OK shows the entry's title and comment,
			// ILLEGAL_VALUE warns and shows the connected-tool label, and any other result reverts
			// to the previous entry and reloads it.
			CommonDefine.SYNETIX_RESULT result = uctrParameter.SelectList(lstParameterInfo[iSelectedParameterNumber], tinfo, ref strComment);
			if (result == CommonDefine.SYNETIX_RESULT.OK)
			{
				uctrParameter.ChangeOption(clsSettingInfo);   // 過去履歴で表示変更した場合に戻す

				if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
				{
					label_ParameterTitle.Text = strConnectedToolLabelText;
					label_ParameterComment.Text = "";
				}
				else
				{
					label_ParameterTitle.Text = lstParameterInfo[iSelectedParameterNumber].strTagTitle;
					label_ParameterComment.Text = strComment;
				}
			}
			else if (result == CommonDefine.SYNETIX_RESULT.ILLEGAL_VALUE)
			{
				MessageBox.Show(Resources.MSG_CEC08, Resources.CMNstrMsgCaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				uctrParameter.ChangeOption(clsSettingInfo);
				label_ParameterTitle.Text = strConnectedToolLabelText;
				label_ParameterComment.Text = "";
			}
			else
			{
				iSelectedParameterNumber = iSelectBackNo;
				uctrParameterList.UndoSelection();
				// The previous index is -1 when nothing was selected before, and then nothing is
				// reloaded.
				if (iSelectedParameterNumber >= 0)
				{
					if (lstParameterInfo[iSelectedParameterNumber].iType == -1)
					{
						tinfo = lstToolInfo[iSelectedToolNumber];
					}
					result = uctrParameter.SelectList(lstParameterInfo[iSelectedParameterNumber], tinfo, ref strComment);
					uctrParameter.ChangeOption(clsSettingInfo);   // 過去履歴で表示変更した場合に戻す
				}
			}
			SimulateButtonONOFF();
			// With no tool selected, graph selection in the parameter view stays disabled.
			if(iSelectedToolNumber == -1)
			{
				uctrParameter.EnableSelectFromGraph(false);
			}
		}

		// Reached by every path that does not return early, including both command entries.
		ChangeParameterButtonONOFF();
	}
	
	// パラメータリスト内ボタン
	private void CallBackClickBtnFromUCPLEvent(object sender, CommonDefine.ButtonClickEventArgs e)
	{
		if (e.ClickButton == 12)
        {
			UserControl_HistoryList.HistParaListInfo HstParaInfo = lstParameterInfo[e.TagNO];
			// The path is strParameterDir, a separator, the tag title and EXT_PRAM, the same
			// layout the add-preset path uses when saving.
			string strFilePath = strParameterDir + Path.DirectorySeparatorChar + HstParaInfo.strTagTitle + CommonDefine.EXT_PRAM;

			this.Enabled = false;
			string strMsg = Resources.MSG_FMN30 + Environment.NewLine;
			strMsg += Resources.MSG_CCD15;
			Form_MessageDialog fmMsgBoxHistDel = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, strMsg, Resources.CMNbtnCanccel,
																		Resources.CMNbtnOK, true, false, true);
			DialogResult reMsgBoxHistDel = fmMsgBoxHistDel.ShowDialog();
            fmMsgBoxHistDel.Dispose();
			if (reMsgBoxHistDel == DialogResult.Yes)
			{
				// A missing file gives an error message instead of a delete. On success the list
				// is rebuilt, the editing status cleared and any pending rename forgotten.
				if (File.Exists(strFilePath))
				{
					File.Delete(strFilePath);

					MakeParameterList(iSelectedToolNumber, false);
					SetParameterStatus(false);
					iEditingParameterNameNO = -1;
				}
				else
				{
					MessageBox.Show(Resources.MSG_FMN17, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			this.Enabled = true;
			return;
		}


		if (e.ClickButton == 14)
		{
			iEditingParameterNameNO = e.TagNO;
			return;
		}

		return;
	}


	/// <summary>
	/// Applies a rename from the parameter list. The entry is copied out, changed and stored back
	/// at the same index, which updates the list whether its element type is a value type or a
	/// reference type.
	/// </summary>
	private void CallBackChangeTagNameEvent(object sender, UserControl_HistoryTag.ChangeTagNameEventArgs e)
	{
		if (e.TagNO != -1)
        {
			var info = lstParameterInfo[e.TagNO];
			info.strTagTitle = e.TagName;
			lstParameterInfo[e.TagNO] = info;

			// Only the displayed entry updates the parameter view's file name and the title label;
			// strEditing is appended while edits are pending.
			if (e.TagNO == iSelectedParameterNumber)
            {
				uctrParameter.DispFileName = e.TagName;
                if (bEditingParameter)
                {
					label_ParameterTitle.Text = e.TagName + " " + strEditing;
                }
                else
                {
					label_ParameterTitle.Text = e.TagName;
				}
			}
		}
		// A TagNO of -1 leaves the list untouched, but the rename state is cleared on every call.
		iEditingParameterNameNO = -1;
	}

	/// <summary>
	/// Builds the tool list and the UI controls from the first tool-information result. Index 0 is
	/// always a fixed entry with Type -4 and no history folder. Detected tools follow with
	/// ListNumber i + 1, so each tool's list position equals its ListNumber. On a non-OK result
	/// only the fixed entry is present. It then creates the list and parameter controls, wires
	/// their events, and selects the first connected tool if there is one.
	/// </summary>
	private void CallBackToolInfoEvent(object sender, ScrewDriverManagement.ToolInfoEventArgs e)
	{
		ToolInformation info = new ToolInformation();
		int n;
		int iNo;

		lstToolInfo.Clear();

		info.ListNumber = 0;
		info.Type = -4;
		info.HistoryFolder = null;
		info.SerialNumber = Resources.FMNstrOpenTool;		// 種類説明文
		info.ModelNumber = Resources.FMNstrOpenTool;
		info.Icon = (int)UserControl_ToolList.IconId.ICON_TOOL;
		info.Connected = false;
		info.Enable = true;
		info.ParameterInfo = null;
		info.LastAccess = DateTime.Now;
		lstToolInfo.Add(info);


		if (e.Tresult == ScrewDriverComm.Result.OK)
		{
			n = e.Tinfo.Count;
			for (int i = 0; i < n; i++)
			{
				info = e.Tinfo[i];
				info.ListNumber = i + 1;
				lstToolInfo.Add(info);
			}
		}

		// This call uses the current iSelectedToolNumber before the controls exist; a second call
		// with the connected tool's index follows below.
		MakeParameterList(iSelectedToolNumber, false);

		uctrToolList = new UserControl_ToolList(lstToolInfo, blnRole);
		uctrToolList.TabStop = false;
		panel_ToolList.Controls.Add(uctrToolList);

		// The history and parameter list controls share one UserControl_ToolList and differ in
		// their third argument and folder.
		uctrHistoryList = new UserControl_HistoryList(uctrToolList, lstHistoryInfo, true, strHistoryDir);
		uctrHistoryList.TabStop = false;
		panel_HistoryList.Controls.Add(uctrHistoryList);
		uctrHistoryList.parentForm = this;
		uctrHistoryList.parentTabpage = this.tabPage_History;
		uctrHistoryList.MenuStripONOFF(true);

		uctrParameterList = new UserControl_HistoryList(uctrToolList, lstParameterInfo, false, strParameterDir);
		uctrParameterList.TabStop = false;
		panel_ParameterList.Controls.Add(uctrParameterList);
		uctrParameterList.parentForm = this;
		uctrParameterList.parentTabpage = this.tabPage_Parameter;

		uctrParameter = new UserControl_Parameter(strParameterDir);
		uctrParameter.TabStop = false;
		panel_Parameter.Controls.Add(uctrParameter);
		uctrParameter.EnableSelectFromGraph(false);		//	最初はグレーにしておく

		uctrToolList.SelectToolEvent += new UserControl_ToolList.SelectToolEventHandler(CallBackSelectToolEvent);
		uctrToolList.ButtonClickEvent += new UserControl_ToolList.ButtonClickEventHandler(CallBackClickBtnFromUCTLEvent);

		uctrHistoryList.SelectHistoryEvent += new UserControl_HistoryList.SelectHistoryEventHandler(CallBackSelectHistoryEvent);
		uctrHistoryList.ButtonClickEvent += new UserControl_HistoryList.ButtonClickEventHandler(CallBackClickBtnFromUCHLEvent);

		uctrParameterList.SelectHistoryEvent += new UserControl_HistoryList.SelectHistoryEventHandler(CallBackSelectParameterEvent);
		uctrParameterList.ButtonClickEvent += new UserControl_HistoryList.ButtonClickEventHandler(CallBackClickBtnFromUCPLEvent);
		uctrParameterList.ChangeTagNameEvent += new UserControl_HistoryList.ChangeTagNameEventHandler(CallBackChangeTagNameEvent);

		uctrParameter.ButtonClickEvent += new UserControl_Parameter.ButtonClickEventHandler(CallBackClickBtnFromUCPEvent);

		// The selection is reset to -1 before the search, so the form ends with nothing selected
		// when no tool is connected. For example, the list [fixed, disconnected, connected] gives
		// iNo 2, because the fixed entry is built with Connected false.
		iSelectedToolNumber = -1;
		iNo = -1;
		for (int i = 0; i < lstToolInfo.Count(); i++)
        {
			if (lstToolInfo[i].Connected)
			{
				iNo = i;
				break;
			}
		} 
		
		if (iNo != -1)
		{
			MakeParameterList(iNo, false);

			uctrToolList.ChangeSelection(iNo);
			CallBackSelectToolEvent(this, new CommonDefine.SelectTagEventArgs(iNo));
		}
		// The form is re-enabled here whatever the result was.
		this.Enabled = true;
	}

	/// <summary>
	/// Handles later tool-information events such as USB add and remove. FORCED_CLOSE closes the
	/// offset form if it is open, or else the offset form of history details, and returns.
	/// Otherwise open dialogs are updated for the affected serial number, lstToolInfo is rebuilt,
	/// and the selection is restored by serial number. Serial numbers are used because list indexes
	/// shift when tools come or go. The history list, parameter list and auxiliary button are then
	/// refreshed.
	/// </summary>
	private void CallBackToolReInfoEvent(object sender, ScrewDriverManagement.ToolInfoEventArgs e)
	{
		ToolInformation info = new ToolInformation();
		int iCount;
		string strSNnew = "";
		string strSN = "";

		if (e.Tresult == ScrewDriverComm.Result.FORCED_CLOSE)
        {
			if (fmOfst != null)
            {
				fmOfst.Close();
				return;
			}
			if (fmHdetails != null)
            {
				fmHdetails.CloseOffsetForm();
				return;
			}
			return;
		}

		// Below TIMEshowdelay, strSNnew holds the serial of e.Tinfo[e.ListNumber] when ListNumber
		// is non-negative; otherwise it stays empty.
		if (e.AddRemove < TIMEshowdelay)
        {
			if (e.ListNumber >= 0)
            {
				strSNnew = e.Tinfo[e.ListNumber].SerialNumber;
			}

			// These dialog updates happen only when the event's serial matches the currently
			// selected tool.
			if ((iSelectedToolNumber >= 0) && (e.ListNumber >= 0) && (lstToolInfo[iSelectedToolNumber].SerialNumber == strSNnew))
            {
				if (e.AddRemove == (int)ScrewDriverManagement.State_USB.REMOVE)
                {
					uctrParameter.ToolDisconnect();
					// On removal, the editing status is cleared only when parameter index 2 is
					// selected.
					if (iSelectedParameterNumber == 2)
                    {
						SetParameterStatus(false);
					}
					if (fmMsgBoxTool != null)
                    {
						fmMsgBoxTool.Close();
						fmMsgBoxTool.Dispose();
						fmMsgBoxTool = null;
					}
					if(fmDeviceOption != null)
                    {
						fmDeviceOption.Close();
						fmDeviceOption.Dispose();
						fmDeviceOption = null;
					}
				}
				else if ((e.AddRemove == (int)ScrewDriverManagement.State_USB.ADD) && (fmMsgBoxTool != null))
				{
					fmMsgBoxTool.Close();
					fmMsgBoxTool.Dispose();
					fmMsgBoxTool = null;
				}

				if (fmHdetails != null)
				{
					if (e.AddRemove == (int)ScrewDriverManagement.State_USB.ADD)
					{
						if (lstToolInfo[iSelectedToolNumber].Connected)
						{
							fmHdetails.ChangeButtonONOFF(true);
						}
					}
					else if (e.AddRemove == (int)ScrewDriverManagement.State_USB.REMOVE)
					{
						fmHdetails.ChangeButtonONOFF(false);
					}
				}
				if (fmOfst != null)
				{
					if (e.AddRemove == (int)ScrewDriverManagement.State_USB.ADD)
					{
						fmOfst.ChangeButtonONOFF(true);
					}
					else if (e.AddRemove == (int)ScrewDriverManagement.State_USB.REMOVE)
					{
						fmOfst.ChangeButtonONOFF(false);
					}
				}
				if (fmSFG != null)
				{
					if (e.AddRemove == (int)ScrewDriverManagement.State_USB.ADD)
					{
						fmSFG.ToolConnectDisconnect(true);
					}
					else if (e.AddRemove == (int)ScrewDriverManagement.State_USB.REMOVE)
					{
						fmSFG.ToolConnectDisconnect(false);
					}
				}
			}

			// fmST learns of every add or remove that has a known serial, whether or not that tool
			// is selected.
			if((fmST != null) && (strSNnew != ""))
            {
				if (e.AddRemove == (int)ScrewDriverManagement.State_USB.REMOVE)
				{
					fmST.UpdateConnectionStatus(strSNnew, false);
				}
				else if (e.AddRemove == (int)ScrewDriverManagement.State_USB.ADD)
				{
					fmST.UpdateConnectionStatus(strSNnew, true);
				}
			}

			// ADD_HisDetails and ADD_EditParam both select the tool with the event's serial
			// through the tool-selection handler. The first also closes history details and clears
			// bModeInHisDetails; the second clears the editing status first.
			if (e.AddRemove == (int)ScrewDriverManagement.State_USB.ADD_HisDetails)
			{
				strSNnew = e.Tinfo[e.ListNumber].SerialNumber;
				int iNo = lstToolInfo.FindIndex(n => n.SerialNumber == strSNnew);
				uctrToolList.ChangeSelection(iNo);
				CallBackSelectToolEvent(this, new CommonDefine.SelectTagEventArgs(iNo));
				if (fmHdetails != null)
                {
					fmHdetails.Close();
				}
				bModeInHisDetails = false;
			}

			if (e.AddRemove == (int)ScrewDriverManagement.State_USB.ADD_EditParam)
			{
				strSNnew = e.Tinfo[e.ListNumber].SerialNumber;
				int iNo = lstToolInfo.FindIndex(n => n.SerialNumber == strSNnew);
				SetParameterStatus(false);
				uctrToolList.ChangeSelection(iNo);
				CallBackSelectToolEvent(this, new CommonDefine.SelectTagEventArgs(iNo));

			}
		}
		

		// The serial to re-select after the rebuild is the event's SelectSerialNumber if given,
		// else the current tool's serial, else an empty string.
		if (e.SelectSerialNumber != null)
		{
			strSN = e.SelectSerialNumber;
		}
		else if (iSelectedToolNumber >= 0)
		{
			strSN = lstToolInfo[iSelectedToolNumber].SerialNumber;
		}



		// At or above ADD_REMOVE_fromMAIN, the event's list is assigned to lstToolInfo as it is,
		// without adding a fixed entry here. Otherwise the list is rebuilt as in
		// CallBackToolInfoEvent, with the fixed entry at index 0 and tools numbered i + 1.
		if (e.AddRemove >= (int)ScrewDriverManagement.State_USB.ADD_REMOVE_fromMAIN)
		{
			lstToolInfo = e.Tinfo;
		}
		else
		{

			lstToolInfo.Clear();

			info.ListNumber = 0;
			info.Type = -4;
			info.HistoryFolder = null;
			info.SerialNumber = Resources.FMNstrOpenTool;		// 種類説明文
			info.ModelNumber = Resources.FMNstrOpenTool;
			info.Icon = (int)UserControl_ToolList.IconId.ICON_TOOL;
			info.Connected = false;
			info.Enable = true;
			info.ParameterInfo = null;
			info.LastAccess = DateTime.Now;
			lstToolInfo.Add(info);

			if (e.Tresult == ScrewDriverComm.Result.OK)
			{
				iCount = e.Tinfo.Count;
				for (int i = 0; i < iCount; i++)
				{
					info = e.Tinfo[i];
					info.ListNumber = i + 1;
					lstToolInfo.Add(info);
				}

			}
		}


		// FindIndex gives -1 when no entry has that serial, and the else branch below then clears
		// the tool selection.
		iSelectedToolNumber = lstToolInfo.FindIndex(n => n.SerialNumber == strSN);

		uctrToolList.RenewalTablePanel(lstToolInfo);
		uctrToolList.ChangeSelection(iSelectedToolNumber);

		if (iSelectedToolNumber != -1)
		{
			iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);

			bool blnForce = false;
			// Only a REMOVE event passes true as MakeParameterList's second argument.
			if (e.AddRemove == (int)ScrewDriverManagement.State_USB.REMOVE)
			{
				blnForce = true;
			}
			MakeParameterList(iSelectedToolNumber, blnForce);

			if (iSelectedParameterNumber != -1)
			{
				SimulateButtonONOFF();
			}

			label_ModelNumber.Text = lstToolInfo[iSelectedToolNumber].ModelNumber;
			label_SerialNumber.Text = lstToolInfo[iSelectedToolNumber].SerialNumber;

		}
		else
		{
			ClearSelectedTool();
			uctrHistoryList.RenewalTablePanel(lstHistoryInfo, iSelectedHistoryNumber);
		}

		textBox_Comment_Leave(this, new System.EventArgs());	// なしをクリックした時の保存のため
		ChangeParameterButtonONOFF();

		// For ADD events with a known list position, context menu items 2 to 5 follow blnRole and
		// item 6 is hidden.
		if ((e.AddRemove == (int)ScrewDriverManagement.State_USB.ADD) && (!(e.ListNumber == -1)))
		{
			contextMenuStrip_Tool.Items[2].Visible = blnRole;
			contextMenuStrip_Tool.Items[3].Visible = blnRole;
			contextMenuStrip_Tool.Items[4].Visible = blnRole;
			contextMenuStrip_Tool.Items[5].Visible = blnRole;
			contextMenuStrip_Tool.Items[6].Visible = false;  // 接続してもreset&APS起動はしない

			// Offset値設定したTAG No. = 再接続した場合は、offset設定のTAGへ
			if (fmOfst != null)
            {
				iSelectedParameterNumber = iSelectedParaNoInOffset;
			}
			else
            {
				// i is the new position of the added tool, found by serial after the rebuild.
				int i = lstToolInfo.FindIndex(n => n.SerialNumber == strSNnew);
				
				// With the form enabled, the added tool is selected unless history details mode is
				// active or a parameter is being edited; in history details mode the flag is
				// simply cleared. With the form disabled, history details open and the tool
				// connected, the EXE entry of the parameter list is selected instead.
				if (this.Enabled)
                {
					// 作業結果参照 > screwdriverの接続抜き > 出た 対策
					if (!bModeInHisDetails)
                    {
						if (!bEditingParameter)
                        {
							uctrToolList.ChangeSelection(i);
							CallBackSelectToolEvent(this, new CommonDefine.SelectTagEventArgs(i));
						}
					}
					else
                    {
						bModeInHisDetails = false;
					}

				}
				else if ((fmHdetails != null) && (lstToolInfo[i].Connected))
                {
                    // Parameter ListのEXEツールをクリック
                    int iNO = (int)CommonDefine.NoInParameterList.EXE;
					CommonDefine.SelectTagEventArgs e2 = new CommonDefine.SelectTagEventArgs(iNO);
					CallBackSelectParameterEvent(this, e2);
					uctrParameterList.ChangeSelection(iNO);
				}
			}
		}

		// 設定ボタン グレー処理
		if (iSelectedToolNumber >= 0)
        {
			// The auxiliary button is enabled only when a tool is selected and that tool is
			// connected.
			if (lstToolInfo[iSelectedToolNumber].Connected)
			{
				button_MainAux.Enabled = true;
			}
			else
			{
				button_MainAux.Enabled = false;
			}
		}
		else
        {
			button_MainAux.Enabled = false;
		}
	}
}
}
