using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Management;
using System.Globalization;
using System.Threading.Tasks;

namespace SYNETIX
{
	public partial class Form_Main : Form
	{

        #region メンバ変数

        // TOOLSTAND型ツールコントロール
        // 左パネル(履歴リスト)コントロール
        // 左パネル(パラメータ名リスト)コントロール
        // パラメータ編集コントロール


        // 履歴詳細画面
        // オフセット画面
        // 履歴グラフ画面
        // FW更新画面
        // 作業回数クリア画面
        // 情報表示画面
        // 無線情報画面
        // ツールデバッグログ画面
        // ツールユーザーメッセージダイアログ
        // 機器オプション設定画面


        // ツールマネージメントクラス




        /// <summary>
        /// 操作履歴リスト表示(DataGridView)コントロールのチェック数
        /// </summary>


        #endregion

        #region メンバ変数-フォーム RESXファイルと連動するコントール

        // フォーム左上のメニュー表示コントール
        // ----------------------
        //  メニュー
        //  編集
        //   名称編集
        //   FW更新
        //  ログ
        //   イベントログ
        //   ツールデバッグログ
        //  状態
        //   無線情報
        //   統計情報
        // ----------------------
        // ツールリストを表示コントール
        // 左タブ、右パネルを表示コントール
        // 履歴のコメント表示コントール
        // 履歴タグ名表示コントール
        // 作業リストを表示するDGVコントール
        // ファイルダイアログコントール(保存)
        #endregion


        #region プロパティ
        /// <summary>
        /// 設定情報
        /// </summary>

        /// <summary>
        /// 全種類のツール情報
        /// </summary>
        /// <summary>
        /// 現在選択しているツールコントロール
        /// </summary>
        /// <summary>
        /// 履歴、パラメータ切り替えリスト
        /// </summary>
        /// <summary>
        /// 現在選択している履歴リストコントロール
        /// </summary>
        /// <summary>
        /// 履歴チェック用の固定リスト数
        /// 共通（あごひげオフセットGUI履歴、╂オフセットGUI履歴）
        /// d1（比較基準履歴、ゼロ点オフセット履歴、ホールドリセット履歴）
        /// </summary>
        /// <summary>
        /// 編集中のパラメータ名リスト(-1：無し)
        /// </summary>
        /// <summary>
        /// 作業リストクラス
        /// </summary>
        /// <summary>
        /// 作業情報クラス
        /// </summary>

        /// <summary>
        /// 選択しているヒストリリスト
        /// </summary>

        /// <summary>
        /// 前回アクセスした場所(FWアップデートファイル)
        /// </summary>

        #endregion

        #region メソッド

        /// <summary>
        /// ツールリストのボタンイベントハンドル
        /// </summary>
        private async void CallBackClickBtnFromUCTLEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            int iClickButton = (int)e.ClickButton;
            int iToolNO = e.TagNO;
            byte bPageID = 0;

            if (iClickButton == Form_Main.TIMEshowdelay)  // 作業実績ボタン
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);
                MenuStripONOFF(false);

                if (bEditingParameter)
                {
                    string strMessage = Properties.Resources.MSG_FMN05 + Environment.NewLine;
                    strMessage += Properties.Resources.MSG_CCD15;
                    Form_MessageDialog fmMsgBoxYESNO = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMessage, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult dlgRslt = fmMsgBoxYESNO.ShowDialog();
                    fmMsgBoxYESNO.Dispose();
                    if (dlgRslt != DialogResult.Yes)
                    {
                        this.Enabled = true;
                        dataGridView_ColorChange(true);
                        return;
                    }

                    SetParameterStatus(false);
                    uctrParameter.UndoEditing();
                }

                CommonDefine.SelectTagEventArgs e2 = new CommonDefine.SelectTagEventArgs(iToolNO);
                // ツールを選択する(ツールリストにて、カーソル移動またはマウスでの選択を行うと、イベントが発生する)
                CallBackSelectToolEvent(this, e2);
                uctrToolList.ChangeSelection(iSelectedToolNumber);

                if (lstHistoryInfo.Count() > iFixedListsNumber)
                {
                    int h = -1;
                    for (int i = 0; i < lstHistoryInfo.Count(); i++)
                    {
                        if (lstHistoryInfo[i].iType == UserControl_HistoryList.TYPE_DateTime)
                        {
                            h = i;
                            break;
                        }
                    }

                    //１行目の比較基準ヒストリを選択する
                    CommonDefine.SelectTagEventArgs e3 = new CommonDefine.SelectTagEventArgs(h);
                    CallBackSelectHistoryEvent(this, e3);

                    await Task.Run(() => { WaitCallBackSelectHistoryEventComplete(); });

                    //１行目のグラフ比較対象を選択する
                    uctrHistoryList.ChangeSelection(iSelectedHistoryNumber);

                    //DGV1行目の比較対象範囲も
                    iSelectedDGVNumber = 0;
                    //DGV1行目の比較対象範囲も
                    dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;
                   
                    bool b1 = false;
                    bool b2 = false;
                    ReadWorkInfo(1, iSelectedDGVNumber, ref b1, ref b2, ref bPageID);
                    fmHdetails = new Form_HistoryDetails(lstToolInfo[iSelectedToolNumber], clsWorkInfo, lstWorkSummary, b1, b2, false, true, ctrToolManage);
                }
                else
                {
                    //操作履歴なし時はこの初期化が必要
                    clsWorkInfo.Summary = null;
                    lstWorkSummary.Clear();
                    fmHdetails = new Form_HistoryDetails(lstToolInfo[iSelectedToolNumber], clsWorkInfo, lstWorkSummary, false, false, false, true, ctrToolManage);
                }
                fmHdetails.ButtonClickEvent += new Form_HistoryDetails.ButtonClickEventHandler(this.CallBackButtonClickEvent);
                fmHdetails.ShowDialog(this);

                this.Enabled = true;
                dataGridView_ColorChange(true);
                tabControl_Main_SelectedIndexChanged(sender, new EventArgs());
                fmHdetails.Dispose();
                fmHdetails = null;

                iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);
            }
            else if (iClickButton == Form_Main.TIMEshowdelay + 1) // 機器オプション設定
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);
                MenuStripONOFF(false);

                if (bEditingParameter)
                {
                    string strMessage = Properties.Resources.MSG_FMN05 + Environment.NewLine;
                    strMessage += Properties.Resources.MSG_CCD15;
                    Form_MessageDialog fmMsgBoxYESNO = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMessage, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult dlgRslt = fmMsgBoxYESNO.ShowDialog();
                    fmMsgBoxYESNO.Dispose();
                    if (dlgRslt != DialogResult.Yes)
                    {
                        this.Enabled = true;
                        dataGridView_ColorChange(true);
                        return;
                    }

                    SetParameterStatus(false);
                    uctrParameter.UndoEditing();
                }

                iSelectedToolNumber = iToolNO;
                CommonDefine.SelectTagEventArgs e2 = new CommonDefine.SelectTagEventArgs(iSelectedToolNumber);
                // ツールを選択する(ツールリストにて、カーソル移動またはマウスでの選択を行うと、イベントが発生する)
                CallBackSelectToolEvent(this, e2);
                uctrToolList.ChangeSelection(iSelectedToolNumber);

                ToolInformation tInfo = lstToolInfo[iToolNO];

                int iMainteIntervalAlarm = tInfo.MainteIntervalAlarm;

                fmDeviceOption = new Form_DeviceOption(tInfo, ctrToolManage, lstToolInfo);
                fmDeviceOption.ShowDialog();
                if (fmDeviceOption != null)
                {
                    iMainteIntervalAlarm = fmDeviceOption.MainteIntevalAlarm;
                    fmDeviceOption.Dispose();
                    fmDeviceOption = null;
                }

                lstToolInfo[iSelectedToolNumber].MainteIntervalAlarm = iMainteIntervalAlarm;

                // ツール設定情報変更通知（ツールリストの情報をツール設定情報に合わせる）
                CallBackSelectToolEvent(this, e2);
                uctrToolList.ChangeSelection(iSelectedToolNumber);

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else if (iClickButton == Form_Main.TIMEshowdelay + 2) // ツールの削除
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);

                if (iEditingParameterNameNO != -1)
                {
                    this.uctrParameterList.CancelEditTagName(iEditingParameterNameNO);
                    iEditingParameterNameNO = -1;
                }

                MenuStripONOFF(false);

                string strMessage = Properties.Resources.MSG_UTT03 + Environment.NewLine;
                strMessage = strMessage + Properties.Resources.MSG_UTT04 + Environment.NewLine + Environment.NewLine;
                strMessage += Properties.Resources.MSG_UTT05;

                Form_MessageDialog fmMsgBoxYESNO = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionWarning, strMessage, Properties.Resources.CMNbtnCanccel, Properties.Resources.FMNcmsDelete, true, false, true);
                DialogResult dlgRslt = fmMsgBoxYESNO.ShowDialog();
                fmMsgBoxYESNO.Dispose();

                if (dlgRslt == DialogResult.Yes)
                {
                    Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN44);
                    fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                    fmInProcess.Show();

                    string strDir = lstToolInfo[iToolNO].HistoryFolder;

                    try
                    {
                        await Task.Run(() => { Directory.Delete(strDir, true); });

                        // ツールリストから指定エントリの削除
                        DeleteToolFromList(iToolNO, false);
                    }
                    catch (Exception eDirDel)
                    {
                        //履歴ファイルに開放されていないファイルがある場合はツールを隠す
                        string[] dirNameList = Directory.GetDirectories(strDir);
                        int iDirNameLng = dirNameList.Length;

                        if (iDirNameLng > 0)
                        {
                            bool bDataFilesFound = false;
                            for (int i = 0; i < iDirNameLng; i++)
                            {
                                string strTest = dirNameList[i];

                                if (Directory.GetFiles(strTest, "*" + CommonDefine.EXT_SDT, SearchOption.TopDirectoryOnly).Length > 0)
                                {   // 印刷データファイルが存在するか

                                    bDataFilesFound = true;
                                    CommonDefine.LogWriteLine("ERR", eDirDel.HResult, eDirDel.Message);
                                    MessageBox.Show(Properties.Resources.MSG_FMN47,
                                                    Properties.Resources.CMNstrMsgCaptionErr,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                                    CommonDefine.CreateHiddenFile(strDir, true);
                                    break;
                                }
                            }
                            if (bDataFilesFound)
                            {   // 印刷データファイルが存在する
                                if (iSelectedToolNumber == iToolNO)
                                {
                                    // ツールを選択する(ツールリストにて、カーソル移動またはマウスでの選択を行うと、イベントが発生する)
                                    CommonDefine.SelectTagEventArgs e2 = new CommonDefine.SelectTagEventArgs(iSelectedToolNumber);
                                    CallBackSelectToolEvent(this, e2);
                                }
                            }
                            else
                            {   // 印刷データファイルが存在しない
                                // ツールリストから指定エントリの削除
                                DeleteToolFromList(iToolNO, false);
                            }
                        }
                        else
                        {
                            // ツールリストから指定エントリの削除
                            DeleteToolFromList(iToolNO, false);
                        }
                    }
                    fmInProcess.Close();

                    uctrHistoryList.RenewalTablePanel(lstHistoryInfo, iSelectedHistoryNumber);

                    CallBackToolReInfoEvent(this, new ScrewDriverManagement.ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, Form_Main.TIMEshowdelay + 3, iToolNO, null));

                    MakeParameterList(iSelectedToolNumber, false);
                }

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else if (iClickButton == Form_Main.TIMEshowdelay + 3) // ツールを非表示→ターク/治具非表示と同じ
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);

                MenuStripONOFF(false);

                string strMessage = Properties.Resources.MSG_UTT01 + Environment.NewLine + Properties.Resources.MSG_UTT02;
                Form_MessageDialog fmMsgBoxYESNO = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMessage, Properties.Resources.CMNbtnCanccel, Properties.Resources.FMNcmsHide, true, false, true);
                DialogResult dlgRslt = fmMsgBoxYESNO.ShowDialog();
                fmMsgBoxYESNO.Dispose();

                if (dlgRslt == DialogResult.Yes)
                {
                    HideTool(iToolNO);
                }

                this.Enabled = true;
                dataGridView_ColorChange(true);
                ChangeParameterButtonONOFF();

                MakeParameterList(iSelectedToolNumber, false);
            }
            else if (iClickButton == Form_Main.TIMEshowdelay + 7)
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);

                MenuStripONOFF(false);

                if (bEditingParameter)
                {
                    string strMessage = Properties.Resources.MSG_FMN05 + "\r\n";
                    strMessage += Properties.Resources.MSG_CCD15;
                    Form_MessageDialog fmMsgBoxYESNO = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMessage, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult dlgRslt = fmMsgBoxYESNO.ShowDialog();
                    fmMsgBoxYESNO.Dispose();
                    if (dlgRslt != DialogResult.Yes)
                    {
                        this.Enabled = true;
                        dataGridView_ColorChange(true);
                        return;
                    }

                    SetParameterStatus(false);
                    uctrParameter.UndoEditing();
                }

                ToolInformation tInfo = lstToolInfo[iToolNO];
                fmFWUpdate = new Form_FirmwareUpdate(tInfo, ctrToolManage, strLastAccessFWFilePath);
                fmFWUpdate.ShowDialog();
                strLastAccessFWFilePath = fmFWUpdate.strbackPath;
                fmFWUpdate.Dispose();

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else if (iClickButton == Form_Main.TIMEshowdelay + 8)
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);

                MenuStripONOFF(false);

                if (bEditingParameter)
                {
                    string strMessage = Properties.Resources.MSG_FMN05 + "\r\n";
                    strMessage += Properties.Resources.MSG_CCD15;
                    Form_MessageDialog fmMsgBoxYESNO = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMessage, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult dlgRslt = fmMsgBoxYESNO.ShowDialog();
                    fmMsgBoxYESNO.Dispose();
                    if (dlgRslt != DialogResult.Yes)
                    {
                        this.Enabled = true;
                        dataGridView_ColorChange(true);
                        return;
                    }

                    SetParameterStatus(false);
                    uctrParameter.UndoEditing();
                }

                ToolInformation tInfo = lstToolInfo[iToolNO];
                fmLog = new Form_EventLog(tInfo, ctrToolManage);
                fmLog.ShowDialog();
                fmLog.Dispose();

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else if (iClickButton == Form_Main.TIMEshowdelay + 9)
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);

                MenuStripONOFF(false);

                if (bEditingParameter)
                {
                    string strMessage = Properties.Resources.MSG_FMN05 + "\r\n";
                    strMessage += Properties.Resources.MSG_CCD15;
                    Form_MessageDialog fmMsgBoxYESNO = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMessage, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult dlgRslt = fmMsgBoxYESNO.ShowDialog();
                    fmMsgBoxYESNO.Dispose();
                    if (dlgRslt != DialogResult.Yes)
                    {
                        this.Enabled = true;
                        dataGridView_ColorChange(true);
                        return;
                    }

                    SetParameterStatus(false);
                    uctrParameter.UndoEditing();
                }

                ToolInformation tInfo = lstToolInfo[iToolNO];
                fmStatistics = new Form_Statistics(tInfo, ctrToolManage);
                fmStatistics.ShowDialog();
                fmStatistics.Dispose();

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else if (iClickButton == Form_Main.TIMEshowdelay + 10)
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);

                MenuStripONOFF(false);

                if (bEditingParameter)
                {
                    string strMessage = Properties.Resources.MSG_FMN05 + "\r\n";
                    strMessage += Properties.Resources.MSG_CCD15;
                    Form_MessageDialog fmMsgBoxYESNO = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMessage, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult dlgRslt = fmMsgBoxYESNO.ShowDialog();
                    fmMsgBoxYESNO.Dispose();
                    if (dlgRslt != DialogResult.Yes)
                    {
                        this.Enabled = true;
                        dataGridView_ColorChange(true);
                        return;
                    }

                    SetParameterStatus(false);
                    uctrParameter.UndoEditing();
                }

                ToolInformation tInfo = lstToolInfo[iToolNO];
                fmWireless = new Form_WirelessStatus(tInfo, ctrToolManage);
                fmWireless.ShowDialog();
                fmWireless.Dispose();

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else if (iClickButton == Form_Main.TIMEshowdelay + 11)
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);

                MenuStripONOFF(false);

                if (bEditingParameter)
                {
                    string strMessage = Properties.Resources.MSG_FMN05 + "\r\n";
                    strMessage += Properties.Resources.MSG_CCD15;
                    Form_MessageDialog fmMsgBoxYESNO = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strMessage, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult dlgRslt = fmMsgBoxYESNO.ShowDialog();
                    fmMsgBoxYESNO.Dispose();
                    if (dlgRslt != DialogResult.Yes)
                    {
                        this.Enabled = true;
                        dataGridView_ColorChange(true);
                        return;
                    }

                    SetParameterStatus(false);
                    uctrParameter.UndoEditing();
                }

                ToolInformation tInfo = lstToolInfo[iToolNO];
                fmDebugLog = new Form_DebugLog(tInfo, ctrToolManage);
                fmDebugLog.ShowDialog();
                fmDebugLog.Dispose();

                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else
            {
                return;
            }
            tabControl_Main_SelectedIndexChanged(sender, new EventArgs());
            this.Activate();
        }

        /// <summary>
        /// フォルダ名・ファイル名が単一の名前（区切り文字や相対指定を含まない）か判定する
        /// </summary>
        private static bool IsPlainFileName(string strName)
        {
            return !string.IsNullOrEmpty(strName)
                && strName != "." && strName != ".."
                && strName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// 履歴リストのボタンイベントハンドル
        /// </summary>
        private async void CallBackSelectHistoryEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            // ツールUSBをPCに保存する
            bool bRslt;
            String strSerialNo = "";
            String strModelNo = "";
            string strTitle = "";
            int iSDTnumber = 0;
            List<string> lstSDTfilename = new List<string>();
            List<long> lstSDTfilesize = new List<long>();
            string strHFPtop = ""; //工具情報フォルダ＋シリアル番号
            string strHFN = "";//保存時の工具毎の階層フォルダ名   YYYYMMDDmmss
            int iSHNbfo = iSelectedHistoryNumber;

            if (iSelectedHistoryNumber >= 0)
            {
                strTitle = lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;
            }

            iSelectedHistoryNumber = e.TagNO;

            this.textBox_Comment_Leave(this, new EventArgs());

            if (lstHistoryInfo[iSelectedHistoryNumber].iType == UserControl_HistoryList.TYPE_OpenZDTfile)
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);

                String strFileName = "";
                openFileDialog_List.FileName = strFileName;
                openFileDialog_List.Title = strOpenZdtTitle;
                String strInitialDirectory = CommonDefine.TopDataFolderPath;
                openFileDialog_List.InitialDirectory = strInitialDirectory;
                openFileDialog_List.Filter = strZdtFile + "(*" + CommonDefine.EXT_ZDT + ") | *" + CommonDefine.EXT_ZDT;

                if (openFileDialog_List.ShowDialog() == DialogResult.OK)
                {
                    Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN43);
                    fmInProcess.StartPosition = FormStartPosition.CenterScreen;

                    fmInProcess.Show();

                    this.Enabled = false;

                    bool bZDTresult = await Task.Run(() =>
                    {
                        bool bResult = false;

                        string strIFileName = openFileDialog_List.FileName;

                        try
                        {
                            using (BinaryReader binReaderZdt = new BinaryReader(File.Open(strIFileName, FileMode.Open, FileAccess.Read)))
                            {
                                double dZDTVer = binReaderZdt.ReadDouble();
                                strSerialNo = binReaderZdt.ReadString();
                                string strToolkind = binReaderZdt.ReadString();

                                if (!IsPlainFileName(strSerialNo))
                                {
                                    throw new InvalidDataException();
                                }

                                strModelNo = CommonDefine.GenerateModelNumber(strSerialNo);

                                strHFPtop = strHistoryDir + System.IO.Path.DirectorySeparatorChar + strSerialNo;
                                int toolid = lstToolInfo.FindIndex(n => n.SerialNumber == strSerialNo);
                                List<ToolInformation> hTools = ctrToolManage.GetHiddenToolList();
                                int htoolid = hTools.FindIndex(n => n.SerialNumber == strSerialNo);
                                if (toolid == -1)
                                {
                                    if (htoolid == -1)
                                    {
                                        Directory.CreateDirectory(strHFPtop);
                                        CommonDefine.CreateHiddenFile(strHFPtop, true);
                                    }
                                    else
                                    {
                                        Directory.Move(strHistoryDir + System.IO.Path.DirectorySeparatorChar + "." + strSerialNo, hTools[htoolid].HistoryFolder);
                                        CommonDefine.CreateHiddenFile(hTools[htoolid].HistoryFolder, true);
                                        ctrToolManage.RemoveHiddenToolList(htoolid);
                                    }
                                }

                                strHFN = binReaderZdt.ReadString();

                                if (!IsPlainFileName(strHFN))
                                {
                                    throw new InvalidDataException();
                                }

                                string strHFolderName = strHFPtop + System.IO.Path.DirectorySeparatorChar + strHFN;

                                if (!Directory.Exists(strHFolderName))
                                {
                                    //無ければフォルダ生成
                                    Directory.CreateDirectory(strHFolderName);

									UserControl_HistoryList.HistParaListInfo hInfo = new UserControl_HistoryList.HistParaListInfo(0, 0, null);
									hInfo.iListNumber = lstHistoryInfo.Count;
									hInfo.iType = UserControl_HistoryList.TYPE_DateTime;
									if (strHFN.Length == 14)
									{
										hInfo.dtTagTitle = DateTime.ParseExact(strHFN, "yyyyMMddHHmmss", null);
									}
									else
									{
										hInfo.dtTagTitle = DateTime.ParseExact(strHFN, "yyyyMMddHHmm", null);
									}

                                    lstHistoryInfo.Add(hInfo);
                                }

                                string strComment = binReaderZdt.ReadString();

                                //コメント
                                bRslt = true;
                                if (strComment != "")
                                {
                                    bRslt = WriteComment(strComment, strHFolderName);
                                }
                                if (bRslt || strComment == "")
                                {
                                    iSDTnumber = binReaderZdt.ReadInt32();
                                    for (int i = 0; i < iSDTnumber; i++)
                                    {
                                        string strSDTfilename = binReaderZdt.ReadString();
                                        if (!IsPlainFileName(strSDTfilename))
                                        {
                                            throw new InvalidDataException();
                                        }
                                        lstSDTfilename.Add(strSDTfilename);

                                        long lSDTfilesize = binReaderZdt.ReadInt64();
                                        lstSDTfilesize.Add(lSDTfilesize);
                                    }

                                    for (int i = 0; i < iSDTnumber; i++)
                                    {
                                        byte[] barray;
                                        barray = binReaderZdt.ReadBytes((int)lstSDTfilesize[i]);
                                        File.WriteAllBytes(strHFolderName + System.IO.Path.DirectorySeparatorChar + lstSDTfilename[i], barray);
                                    }
                                    bResult = true;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        return bResult;
                    });

                    fmInProcess.Close();

                    this.Enabled = true;

                    if (bZDTresult)
                    {
                        ctrToolManage.MakeToolList(strHistoryDir, false, false);

						Form_MessageDialog fmMsgBox = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, Properties.Resources.MSG_CEC05, Properties.Resources.CMNbtnOK);
						fmMsgBox.ShowDialog(this);
						fmMsgBox.Dispose();

                        //ツールリストの再表示・該当ツール選択
                        CommonDefine.SelectTagEventArgs e2 = new CommonDefine.SelectTagEventArgs(lstToolInfo.FindIndex(n => n.SerialNumber == strSerialNo));
                        CallBackSelectToolEvent(this, e2);
                        uctrToolList.RenewalTablePanel(lstToolInfo);
                        uctrToolList.ChangeSelection(iSelectedToolNumber);
                        SelectNewHistory(strHFN);

                        iDGVcheckCount = 0;
                        iSelectedDGVNumber = -1;
                        dataGridViewButtonONOFF();
                        CheckBox_HistoryAllONOFF();
                    }
                    else
                    {
                        MessageBox.Show(this, Properties.Resources.MSG_CEC03, Properties.Resources.CMNstrMsgCaptionZdtErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        iSelectedHistoryNumber = iSHNbfo;
                        uctrHistoryList.UndoSelection();
                    }
                }
                else
                {
                    iSelectedHistoryNumber = iSHNbfo;
                    if (fmHdetails == null && fmSFG == null)
                    {
                        uctrHistoryList.UndoSelection();
                    }
                }
                this.Enabled = true;
                dataGridView_ColorChange(true);
            }
            else if (lstHistoryInfo[iSelectedHistoryNumber].iType == UserControl_HistoryList.TYPE_ConnectedTool)
            {
                this.Enabled = false;
                dataGridView_ColorChange(false);
                DialogResult dlgrslt = DisplayAcquireConfirm(false);
                if (dlgrslt == DialogResult.Yes)
                {
                    ScrewDriverManagement.ScrewDriverResult result = await ctrToolManage.GetWorkInfoFromTool(lstToolInfo[iSelectedToolNumber].COMname, lstToolInfo[iSelectedToolNumber].SerialNumber, null, clsSettingInfo.GetWorkInfoResDelayTime);
                    if (result.bResult == true)
                    {
                        CommonDefine.MakeSoundToolUSB();
                        SelectNewHistory(result.strFolderName);

                        //上書き保存するか出力メッセージBOXを表示・ファイル保存
                        string str = result.strDialogMessage + Environment.NewLine + Environment.NewLine + Properties.Resources.MSG_FMN28;
                        fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleAcquireData, str, Properties.Resources.FMNcmsKeep, Properties.Resources.FMNcmsDelete, true, result.icnDialog);
                        this.Enabled = false;
                        dlgrslt = fmMsgBoxTool.ShowDialog(this);
                        if (fmMsgBoxTool != null)
                        {
                            fmMsgBoxTool.Dispose();
                            fmMsgBoxTool = null;
                            bool bdel = false;
                            if (dlgrslt == DialogResult.Yes)
                            {  // ツール内のデータを削除する
                                bdel = true;
                            }
                            result = await ctrToolManage.ClearWorkInfoInTool(lstToolInfo[iSelectedToolNumber].COMname, bdel);

                            if (fmSFG != null)
                            {
                                //DGV最下行の比較対象範囲を選択
                                iSelectedDGVNumber = (dataGridView_History.Rows.Count - 1);
                                dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;
                                bool b1 = false;
                                bool b2 = false;
                                byte bPageID = 0;

                                ReadWorkInfo(1, iSelectedDGVNumber, ref b1, ref b2, ref bPageID);
                                fmSFG.RenewalWork(clsWorkInfo, lstWorkSummary, b1, b2);
                            }
                            else if (fmHdetails != null)
                            {
                                //DGV最下行の比較対象範囲を選択
                                iSelectedDGVNumber = (dataGridView_History.Rows.Count - 1);
                                dataGridView_History.Rows[iSelectedDGVNumber].Selected = true;
                                bool b1 = false;
                                bool b2 = false;
                                byte bPageID = 0;

                                ReadWorkInfo(1, iSelectedDGVNumber, ref b1, ref b2, ref bPageID);
                                fmHdetails.RenewalHistory(clsWorkInfo, lstWorkSummary, b1, b2);
                            }

                            iDGVcheckCount = 0;
                            iSelectedDGVNumber = -1;
                            dataGridViewButtonONOFF();
                            CheckBox_HistoryAllONOFF();
                            uctrParameter.EnableSelectFromGraph(true);
                            CommonDefine.MakeSoundToolUSB();
                        }
                    }
                    else
                    {
                        CommonDefine.MakeSoundToolUSB();

                        if (result.icnDialog == null)
                        {
                            TopMost = true;
                            TopMost = false;

                            Form_MessageDialog fmMsgBox = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, result.strDialogMessage, Properties.Resources.CMNbtnOK);

                            fmMsgBox.ShowDialog();
                            fmMsgBox.Dispose();
                        }
                        else
                        {
                            MessageBox.Show(result.strDialogMessage, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        iSelectedHistoryNumber = lstHistoryInfo.FindIndex(n => n.strTagTitle == strTitle);
                        if (iSelectedHistoryNumber == iSHNbfo)
                        {
                            uctrHistoryList.UndoSelection();
                        }
						else
						{
							uctrHistoryList.ChangeSelection(iSelectedHistoryNumber);
							CommonDefine.SelectTagEventArgs e2 = new CommonDefine.SelectTagEventArgs(iSelectedHistoryNumber);
							CallBackSelectHistoryEvent(this, e2);
							await Task.Run(() => { WaitCallBackSelectHistoryEventComplete(); });
						}
					}
					if (fmOfst == null && fmSFG == null && fmHdetails == null)
					{
						this.Activate();
					}
					else if (fmSFG != null)
					{
						fmSFG.ActivateForm();
					}
					else if (fmHdetails != null)
					{
                        fmHdetails.ActivateSFGform();
					}
				}
                else if (dlgrslt == DialogResult.Abort)//選択ツール不一致
                {
					iSelectedHistoryNumber = -1;
                }
                else
                {
                    //工具取得時のdialogでＣＡＮＣＥＬの場合
                    iSelectedHistoryNumber = iSHNbfo;
                    uctrHistoryList.UndoSelection();
                }

                if (fmHdetails == null && fmSFG == null)
                {
                    this.Enabled = true;
                    dataGridView_ColorChange(true);
                }
            }
            else
            {
                dataGridView_ColorChange(false);
                tabControl_Main.Enabled = false;
                this.panel_ToolList.Enabled = false;
                this.menuStrip_Main.Enabled = false;

                this.bCallBackSelectHistoryEventComplete = false;

                if (lstHistoryInfo[iSelectedHistoryNumber].iType == UserControl_HistoryList.TYPE_DateTime)
                {
                    if (strSelLanguage.Equals(CommonDefine.LANGUAGE_JP))
                    {
                        this.label_HistoryTitle.Text = lstHistoryInfo[iSelectedHistoryNumber].dtTagTitle.ToString("yyyy/MM/dd HH:mm:ss");
                    }
                    else
                    {
                        this.label_HistoryTitle.Text = lstHistoryInfo[iSelectedHistoryNumber].dtTagTitle.ToString("MMM./dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                    }
                }
                else
                {
                    this.label_HistoryTitle.Text = strOffset;
                }

                string strFolderName = lstToolInfo[iSelectedToolNumber].HistoryFolder + System.IO.Path.DirectorySeparatorChar + lstHistoryInfo[iSelectedHistoryNumber].strTagTitle;

                if (lstHistoryInfo[iSelectedHistoryNumber].iType != UserControl_HistoryList.TYPE_Offset)
                {
                    strHistoryComment = ReadComment(strFolderName);
                    this.label_HistoryComment.Text = strHistoryComment;
                }
                else
                {
                    strHistoryComment = "";
                    this.label_HistoryComment.Text = strHistoryComment;
                }

                this.UpdateWorkListInHistory(strFolderName);

                await Task.Run(() => { WaitUpdateWorkListInHistoryComplete(); });

                this.bCallBackSelectHistoryEventComplete = true;
                dataGridView_ColorChange(true);
                this.panel_ToolList.Enabled = true;
                this.tabControl_Main.Enabled = true;
                this.menuStrip_Main.Enabled = true;
            }
        }
        #endregion
	}
}
