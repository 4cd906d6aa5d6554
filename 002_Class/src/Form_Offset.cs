/*
 * Runs a torque offset workflow against a tool. The user picks a socket extension length and a
 * shut-off torque and sends them through ButtonClickEvent. Runs are then acquired and one is
 * selected; the user enters an audited torque, and CT and DT are calculated from that run's
 * recorded waveform. A private OffsetState advances as the owner calls ReceiveApplyResult,
 * RenewalWork and ChangeButtonONOFF, and ButtonTextBoxONOFF enables each control from that state.
 * Acquired run files pass from an acquire folder into a history folder, results are written back
 * into each SDT file, and both folders are deleted on open and on Close.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using SYNETIX.Properties;

namespace SYNETIX
{
    /// <summary>
    /// Owners drive the form from outside. They handle the ButtonClickEvent codes for Acquire,
    /// Delete, Apply and leaving minimum output mode. They call ReceiveApplyResult after a
    /// parameter write, RenewalWork to read runs from the acquire folder, and ChangeButtonONOFF or
    /// ChangeAcquireButtonFalse as the tool connection changes. OffsetSettings exposes the values
    /// that Close sends back.
    /// </summary>
    public class Form_Offset : Form
    {
        #region 列挙
        /// <summary>
        /// 進行状態
        /// </summary>
        private enum OffsetState
        {
            /// <summary>
            /// States advance in order. None lasts until Shown sets State1, and the first socket
            /// length pick moves State1 to State2. A successful Apply moves State2 or State5 to
            /// State3, and RenewalWork moves State3 to State4. A calculation, or selecting a
            /// calculated run, moves State4 to State5; selecting an uncalculated run moves it back.
            /// State6 is minimum output mode and remembers the state it interrupted. Deleting every
            /// listed run sets State3.
            /// </summary>
            None = 0,
            State1 = 1,
            State2 = 2,
            State3 = 3,
            State4 = 4,
            State5 = 5,
            State6 = 6
        }
        #endregion
        #region フィールド
        /// <summary>
        /// 作業一覧
        /// </summary>
        private UserControl_WorkList uctrWorkList;
        /// <summary>
        /// 作業一覧の情報
        /// </summary>
        private List<UserControl_WorkList.WorkListInfo> lstWorkInfo = new List<UserControl_WorkList.WorkListInfo>();
        /// <summary>
        /// ツール情報
        /// </summary>
        private ToolInformation clsToolInfo;
        /// <summary>
        /// 選択されている作業番号
        /// </summary>
        private int iSelectedWorkNumber = -1;
        /// <summary>
        /// メッセージボックス
        /// </summary>
        private Form_MessageDialog fmMsgBoxTool;
        /// <summary>
        /// 戻り値
        /// </summary>
        private DialogResult drRtnTool = DialogResult.No;
        /// <summary>
        /// 作業概要情報一覧
        /// </summary>
        private List<WorkSummary> lstWorkSummary = new List<WorkSummary>();
        /// <summary>
        /// ツールパラメータ情報
        /// </summary>
        private ParameterInfo clsParameterInfo;
        /// <summary>
        /// ツールパラメータ情報（原本）
        /// </summary>
        private ParameterInfo clsParameterInfoOrigin;
        /// <summary>
        /// ツールのトルクタイプ
        /// </summary>
        private CommonDefine.CONNECT_TOOL torqueType;
        /// <summary>
        /// トルクオフセットを表示するかどうか
        /// </summary>
        private bool bOffsetShow;
        /// <summary>
        /// ツール接続かどうか
        /// </summary>
        private bool bToolConnected = true;
        /// <summary>
        /// 最小出力モードかどうか
        /// </summary>
        private bool bMinOutMode;
        /// <summary>
        /// 進行状態
        /// </summary>
        private OffsetState iState;
        /// <summary>
        /// 進行状態（最小出力モード直前）
        /// </summary>
        private OffsetState iStateBfoState6;
        /// <summary>
        /// 判定する軸力が使用可能か（最小出力モード直前）
        /// </summary>
        private bool bTagEnableBfoState6;
        /// <summary>
        /// 削除ボタンが使用可能か（最小出力モード直前
        /// </summary>
        private bool bDELbuttonBfoState6;
        /// <summary>
        /// 「N・m」を表示するラベルリスト
        /// </summary>
        private List<Label> lstLabelTruqueUnit;
        /// <summary>
        /// 各入力欄値クラス
        /// </summary>
        private OffsetValues stOffsetSettings;
        /// <summary>
        /// Toolへの送信パラメータ（ＣＴ計算値）
        /// </summary>
        private double dCalculatedCT;
        /// <summary>
        /// Toolへの送信パラメータ（ＤＴ計算値）
        /// </summary>
        private double dCalculatedDT;
        /// <summary>
        /// 修正可能なパラメータの情報
        /// </summary>
        private List<ParameterRange.ParamRange> editListParamRange;
        /// <summary>
        /// 現在アクティブなフォーム
        /// </summary>
        private Form currentFormBfo = null;
        /// <summary>
        /// トルクオフセット用作業履歴フォルダ
        /// </summary>
        private string strOffsetHistoryFolder;
        /// <summary>
        /// トルクオフセット用作業履歴取得先フォルダ
        /// </summary>
        private string strOffsetAcquireFolder;
        /// <summary>
        /// Closeボタン押下で画面を閉じているかどうか
        /// </summary>
        private bool bCloseMode;
        /// <summary>
        /// シャットオフ軸力値が正常かどうか
        /// </summary>
        private bool bOKShutOffTorque = true;
        #region シャットオフ表示フィールド
        /// <summary>
        /// ST6.3判定用_Hit数
        /// </summary>
        private const int ShutOff_HitsCount = 4;
        #endregion //シャットオフ表示フィールド

        #region トルクオフセット設定フィールド
        /// <summary>
        /// スナグポイント検索のしきい値係数
        /// </summary>
        private const double Offset_D = 0.5;
        /// <summary>
        /// トルク変換係数算出で使う打撃数の差
        /// </summary>
        private const int Offset_m = 4;
        /// <summary>
        /// トルクの最大AD値
        /// </summary>
        private const int MAX_TORQUE_AD = 4095;
        /// <summary>
        /// SDTファイルのヘッダサイズ
        /// </summary>
        private const int SDT_HEADER_SIZE = 112;
        #endregion //トルクオフセット設定フィールド

        #region ボタンイベント識別フィールド
        /// <summary>
        /// 「Acquire」ボタン
        /// </summary>
        private const int BTN_ACQUIRE = 4;
        /// <summary>
        /// 「Delete」ボタン
        /// </summary>
        private const int BTN_DELETE = 5;
        /// <summary>
        /// 「Apply」ボタン
        /// </summary>
        private const int BTN_APPLY = 6;
        /// <summary>
        /// 作業一覧の詳細表示
        /// </summary>
        private const int BTN_WORK_DETAIL = 10;
        /// <summary>
        /// 作業一覧の削除チェックON
        /// </summary>
        private const int BTN_WORK_DELETE_ON = 11;
        /// <summary>
        /// 作業一覧の削除チェックOFF
        /// </summary>
        private const int BTN_WORK_DELETE_OFF = 12;
        /// <summary>
        /// 最小出力モード解除
        /// </summary>
        private const int BTN_RETURN = 31;
        /// <summary>
        /// ボタンイベントの種別
        /// </summary>
        private const int DM_TYPE_DEFAULT = 3;
        #endregion //ボタンイベント識別フィールド

        #region 作業一覧種別フィールド
        /// <summary>
        /// 一覧の見出し
        /// </summary>
        private const int WORK_TYPE_HEADER = -1;
        /// <summary>
        /// オフセット未算出
        /// </summary>
        private const int WORK_TYPE_NOT_CALCULATED = 0;
        /// <summary>
        /// オフセット算出済み
        /// </summary>
        private const int WORK_TYPE_CALCULATED = 1;
        #endregion //作業一覧種別フィールド

        #region 画面構成フィールド
        /// <summary>
        /// ST1.4判定用_入力モジュールの末端の長さ
        /// </summary>
        public static List<string> ListSocketLength = new List<string> { "40mm 1.5inch", "150mm 6inch", "250mm 10inch" };
        #endregion //画面構成フィールド

        #region キー操作フィールド
        /// <summary>
        /// TABストップの最大数
        /// </summary>
        private const int MAX_TABSTOP = 8;

        /// <summary>
        /// 「Acquire」ボタンが有効か判定する
        /// </summary>
        private bool bWaitTOOLpullout = true;

        #endregion //キー操作フィールド
        #endregion //フィールド

        /// <summary>
        /// トルクオフセット計算で算出したＣＴ／ＤＴ
        /// </summary>
        public OffsetValues OffsetSettings { get { return stOffsetSettings; } }

        #region 構造体

        /// <summary>
        /// 各入力欄値クラス
        /// </summary>
        public struct OffsetValues
        {
            /// <summary>
            /// 「Continue（Write to Tool）」ボタン押下
            /// </summary>
            public bool bApplyExecuted;
            /// <summary>
            /// ｼｬｯﾄｵﾌ軸力値[N・m]（Ｔ１）
            /// </summary>
            public double dTargetTorque;
            /// <summary>
            /// ST1.4判定用_入力モジュールの末端の長さ
            /// </summary>
            public int iSocketLength;
            /// <summary>
            /// ST6.3判定用_Hit数
            /// </summary>
            public int iHitsNumber;
            /// <summary>
            /// 印加速度
            /// </summary>
            public int iConstantSpeed;
            /// <summary>
            /// CT（クランピング・トルク）
            /// </summary>
            public double dCT;
            /// <summary>
            /// DT（ディレイ・トルク）
            /// </summary>
            public double dDT;

            /// <summary>
            /// コンストラクタ（各入力欄値クラス）
            /// </summary>
            /// <param name="bAE">「Continue（Write to Tool）」ボタン押下</param>
            /// <param name="dTT">シャットオフ軸力値[N・m]（入力）</param>
            /// <param name="iSL">ST1.4判定用_入力モジュールの末端の長さ</param>
            /// <param name="iHN">ST6.3判定用_Hit数</param>
            /// <param name="iCS">印加速度</param>
            /// <param name="dC">CT</param>
            /// <param name="dD">DT</param>
            public OffsetValues(bool bAE, double dTT, int iSL, int iHN, int iCS, double dC, double dD)
            {
                // Fields are filled positionally. The form's constructor seeds socket length,
                // speed, CT and DT from the original parameters and passes 0 hits and no Apply
                // yet.
                bApplyExecuted = bAE;
                dTargetTorque = dTT;
                iSocketLength = iSL;
                iHitsNumber = iHN;
                iConstantSpeed = iCS;
                dCT = dC;
                dDT = dD;
            }
        }
        #endregion //構造体

        #region デリゲート・イベント
        /// <summary>
        /// ボタン押下イベントのデリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);

        /// <summary>
        /// ボタン押下イベント
        /// </summary>
        public event ButtonClickEventHandler ButtonClickEvent;
        #endregion //デリゲート・イベント

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ（作業結果）
        /// </summary>
        /// <param name="clsTinfo">ﾄﾙｸﾂｰﾙ情報</param>
        /// <param name="clsPinfo">パラメータ情報</param>
        /// <remarks>（作成）2015.06.12　(更新)2016/02/22メソッド名修正</remarks>
        public Form_Offset(ToolInformation clsTinfo, ParameterInfo clsPinfo)
        {
            #region 初期設定
            // Controls must exist before SetAllTextInForm sets their texts. RelocationByLanguage
            // must run after it, because the auto-sized labels only get their final widths from
            // the localized text.
            InitializeComponent();

            //後から追加した全コントロールのフォント・テキストを適用
            SetAllTextInForm();

            //言語によってコントロールの位置を移動する
            RelocationByLanguage();

            //オフセットを表示するかどうかを判定
            bOffsetShow = CommonDefine.ShowOffsetParam;

            clsToolInfo = clsTinfo;
            // A null parameter set falls back to the parameters held by the tool information, so
            // callers may pass only the tool.
            if (clsPinfo == null)
            {
                clsParameterInfo = clsTinfo.ParameterInfo;
            }
            else
            {
                clsParameterInfo = clsPinfo;
            }
            // The snapshot taken here is the base that Close and MakeT1T2parameterInfo rebuild
            // every outgoing parameter set from, so only the fields they set explicitly differ
            // from the tool's starting values.
            clsParameterInfoOrigin = clsParameterInfo.Clone();

            //各入力欄クラス初期化
            stOffsetSettings = new OffsetValues(false, clsParameterInfo.TorqueTarget,
                                                clsParameterInfoOrigin.TorqueSocketLength,
                                                0, clsParameterInfoOrigin.ConstantSpeedControlSpeed,
                                                clsParameterInfoOrigin.TorqueOffsetCT, clsParameterInfoOrigin.TorqueOffsetDT);
            // dCalculatedCT and dCalculatedDT are the CT and DT that Apply sends. They start as
            // the tool's values and change only when ShowCTDT shows a calculated run or
            // RenewalWork applies the estimated correction.
            dCalculatedCT = clsParameterInfoOrigin.TorqueOffsetCT;
            dCalculatedDT = clsParameterInfoOrigin.TorqueOffsetDT;

            // The range list drives the shut-off and CT/DT input checks and supplies the limit
            // values used by MakeT1T2parameterInfo; it is chosen by tool model.
            editListParamRange = CommonDefine.GetParameterRange(clsParameterInfo.ToolModelType);
            torqueType = CommonDefine.GetTorqueType(clsTinfo.SerialNumber);

            //作業履歴保存先フォルダ
            strOffsetHistoryFolder = clsToolInfo.HistoryFolder + Path.DirectorySeparatorChar + CommonDefine.OffsetCalculatingFolder;
            //作業履歴取得先フォルダ
            strOffsetAcquireFolder = clsToolInfo.HistoryFolder + Path.DirectorySeparatorChar + CommonDefine.OffsetAcquireFolder;
            #region 作業履歴フォルダ取得
            // Working folders left by an earlier session are removed so the list starts empty; a
            // failure is only logged and construction continues.
            try
            {
                //作業履歴保存先フォルダが存在したら削除する
                if (Directory.Exists(strOffsetHistoryFolder))
                {
                    Directory.Delete(strOffsetHistoryFolder, true);
                }

                //作業履歴取得先フォルダが存在したら削除する
                if (Directory.Exists(strOffsetAcquireFolder))
                {
                    Directory.Delete(strOffsetAcquireFolder, true);
                }
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
            }
            #endregion //作業履歴フォルダ取得
            #endregion

            //「Acquire」ボタンは非アクティブにしておく
            button_Acquire.ForeColor = CommonDefine.BtnDisableForeColor;
            // These three buttons are already disabled when the controls are created, so
            // EnabledChanged does not fire for them at startup and the disabled colours are set
            // directly here.
            button_Acquire.BackColor = CommonDefine.BtnDisableBackColor;
            button_Apply.ForeColor = CommonDefine.BtnDisableForeColor;
            button_Apply.BackColor = CommonDefine.BtnDisableBackColor;
            button_Calculation.ForeColor = CommonDefine.BtnDisableForeColor;
            button_Calculation.BackColor = CommonDefine.BtnDisableBackColor;

            #region 接頭辞「N.m」変更
            // Both unit labels take CommonDefine.StrTorqueUnit in place of their initial text.
            lstLabelTruqueUnit = new List<Label> { label_UnitTorque1, label_UnitTorque2 };
            for (int ii = 0; ii < lstLabelTruqueUnit.Count; ii++)
            {
                lstLabelTruqueUnit[ii].Text = CommonDefine.StrTorqueUnit;
            }
            #endregion

            #region シャットオフ軸力値変更
            stOffsetSettings.dTargetTorque = clsParameterInfo.TorqueTarget;
            // The box holds the display-unit value with one decimal; ButtonTextBoxONOFF converts
            // it back with ChangeNmTorqueVal before storing it as dTargetTorque.
            textBox_TargetTorqueValue.Text = CommonDefine.ChangeUnitTorqueVal(clsParameterInfo.TorqueTarget).ToString("F1");
            #endregion

            #region 作業一覧作成
            int iSelect = 0;
            // lstWorkSummary is still empty here, so the list holds only the header entry and
            // iSelect stays -1.
            MakeWorkList(true, ref iSelect);
            uctrWorkList = new UserControl_WorkList(lstWorkInfo);
            uctrWorkList.TabStop = false;
            panel_WorkList.Controls.Add(uctrWorkList);
            // Row buttons (details, delete check on and off) and row selection from the list
            // control come back through these two callbacks.
            uctrWorkList.ButtonClickEvent += CallBackButtonClickEvent;
            uctrWorkList.SelectWorkEvent += CallBackSelectWorkEvent;
            #endregion

            #region ST1.4判定用_入力モジュールの末端の長さリストをセット
            // The chosen index becomes iSocketLength and also indexes CommonDefine.lstShutOffParam
            // in comboBox_SelectedIndexChanged, so that list needs an entry for each of these
            // three items.
            comboBox_SocketLength.Items.AddRange(ListSocketLength.ToArray());
            #endregion

            #region ボタンTextBoxの使用可否制御
            // iState is still None here, so the switch changes nothing. Only two rules apply: the
            // minimum output checkbox turns off because no socket is selected, and the header
            // delete checkbox turns off because there are no runs.
            ButtonTextBoxONOFF();
            #endregion //ボタンTextBoxの使用可否制御

            #region 印加速度ﾊﾟﾗﾒｰﾀ
            // Called with the torque type derived from the serial number, before the user can pick
            // a socket length and trigger the handler that reads CommonDefine.lstShutOffParam.
            CommonDefine.MakeShutOffParamList(torqueType);
            #endregion
            #region トルクオフセットパラメータ表示

            // CT and DT are shown with two decimals; ShowCTDT later reparses these texts when no
            // run is selected.
            textBox_OffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(stOffsetSettings.dCT).ToString("F2");
            textBox_OffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(stOffsetSettings.dDT).ToString("F2");

            #endregion 

            ///フォームがアクティブになっているかを判定できない為、クラス内でアクティブになっているフォームを記憶するようにする
            currentFormBfo = this;

            ///各ボタンが赤くなってしまっている問題を、最初のコントロールをアクティブにすることで解消
            /// フォームの 「ActiveControl」 プロパティ に対象のコントロールをセットすることで 指定コントロールに対してフォーカスを与える
            ActiveControl = button_Close;
        }
        #endregion //コンストラクタ

        #region イベント

        #region 画面全体イベント
        /// <summary>
        /// 画面表示時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2016/10/05　(更新)2016/10/05（追加）</remarks>
        private void Form_Offset_Shown(object sender, EventArgs e)
        {
            // The CT/DT panel is hidden unless CommonDefine.ShowOffsetParam is set; calculations
            // still run and store their results either way.
            panel_Offset.Visible = bOffsetShow;

            //表示後は、最初の状態
            iState = OffsetState.State1;

            // Shown moves None to State1 and enables the list menu. It then validates the shut-off
            // text with message boxes on, so a stored value outside the range is reported at once.
            uctrWorkList.MenuStripONOFF(true);

            //値チェック
            CheckShutOffTorqueValue();
        }

        /// <summary>
        /// アクティブフォームの監視
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_CheckActiveForm_Tick(object sender, EventArgs e)
        {
            // Runs every 50 ms and acts only when the active form differs from currentFormBfo.
            // Form.ActiveForm is null while another application is active, which also turns the
            // menu off.
            Form frmActive = Form.ActiveForm;
            if (frmActive != currentFormBfo)
            {
                if (frmActive != null)
                {
                    //このフォームがアクティブな場合のみメニューを使用可に
                    if (frmActive.Name == "Form_Offset")
                    {
                        // The match is by form Name, so the menu is enabled for any active form
                        // named Form_Offset.
                        uctrWorkList.MenuStripONOFF(true);
                    }
                    else
                    {
                        uctrWorkList.MenuStripONOFF(false);
                    }
                }
                else
                {
                    uctrWorkList.MenuStripONOFF(false);
                }
                currentFormBfo = frmActive;
            }
        }
        #endregion //画面全体イベント

        #region 共通ボタンイベント
        /// <summary>
        /// Closeボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2015.04.20　(更新)2017/07/27（削除）ﾍﾟｰｼﾞ対応</remarks>
        private void button_Close_Click(object sender, EventArgs e)
        {
            ///ボタン押下で画面が閉じているのを判定するため
            bCloseMode = true;

            // bCloseMode is set first so that ReceiveApplyResult, answering the Apply raised
            // below, keeps the form disabled while it closes. When connected and an Apply already
            // succeeded, the values are sent once more; when disconnected, the user must confirm
            // leaving without a write.
            if (bToolConnected)
            {
                //Applyを実行していた場合
                if (stOffsetSettings.bApplyExecuted)
                {
                    ParameterInfo clsPInfo = clsParameterInfoOrigin.Clone();
                    clsPInfo.TorqueTarget = stOffsetSettings.dTargetTorque;
                    clsPInfo.TorqueOffsetCT = stOffsetSettings.dCT;
                    clsPInfo.TorqueOffsetDT = stOffsetSettings.dDT;
                    clsPInfo.TorqueSocketLength = stOffsetSettings.iSocketLength;
                    // The hit count is set to 0 here, the same as the normal-mode set in
                    // MakeT1T2parameterInfo, whichever mode was sent last.
                    clsPInfo.HitsNumber = 0;
                    clsPInfo.ConstantSpeedControlSpeed = stOffsetSettings.iConstantSpeed;
                    // stOffsetSettings.dCT and dDT hold what MakeT1T2parameterInfo stored at the
                    // last Apply, which can differ from the values displayed now.
                    ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(BTN_APPLY, -1, clsPInfo, DM_TYPE_DEFAULT, null));
                }
            }
            else
            {
                //Applyを実行していた場合
                if (stOffsetSettings.bApplyExecuted)
                {
                    //Write to Toolがされていません。終了しますか？
                    string strWriteToolMsg = Resources.MSG_FOT27 + Environment.NewLine + Resources.MSG_FOT28 + Environment.NewLine + Resources.MSG_FOT29 + Environment.NewLine + Environment.NewLine;
                    strWriteToolMsg += Resources.MSG_FOT30;
                    // Any answer but Yes returns before a file is moved, so the form stays open
                    // with both folders intact.
                    Form_MessageDialog msgBox = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, strWriteToolMsg, Resources.CMNbtnNO, Resources.CMNbtnYES, true, false, true);
                    DialogResult dlgResult = msgBox.ShowDialog();
                    msgBox.Dispose();
                    if (dlgResult != DialogResult.Yes)
                        return;
                }
            }

            #region 引継フォルダからもとのフォルダに移動
            try
            {
                // Index 0 is the header entry, so the loop starts at 1. Each SDT file moves from
                // its run folder into that folder's parent, e.g. X\Y\r.sdt goes to X\r.sdt; files
                // already gone are skipped.
                for (int ii = lstWorkInfo.Count, jj = 1; jj < ii; jj++)
                {
                    //続き_生SDTファイル移動元
                    //SDTファイル名
                    string strFrom = lstWorkInfo[jj].strFolderPath + Path.DirectorySeparatorChar + lstWorkInfo[jj].strSdtFileName;
                    //続き_生SDTファイル移動先
                    string strDest = Path.GetDirectoryName(lstWorkInfo[jj].strFolderPath) + Path.DirectorySeparatorChar + lstWorkInfo[jj].strSdtFileName;
                    if (File.Exists(strFrom))
                    {
                        File.Move(strFrom, strDest);
                    }
                }
            }
            catch (Exception)
            {
                // A failed move stops the remaining moves, but closing still continues with folder
                // deletion.
                MessageBox.Show(this, Resources.MSG_FOT38,
                                      Resources.CMNstrMsgCaptionErr,
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion

            #region 作業履歴フォルダの削除
            // Folders are deleted only after the moves so the moved files are not lost with them;
            // a failure is logged and reported, and the form still closes.
            try
            {
                //作業履歴保存先フォルダが存在したら削除する
                if (Directory.Exists(strOffsetHistoryFolder))
                {
                    Directory.Delete(strOffsetHistoryFolder, true);
                }
                //作業履歴取得先フォルダが存在したら削除する
                if (Directory.Exists(strOffsetAcquireFolder))
                {
                    Directory.Delete(strOffsetAcquireFolder, true);
                }
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);

                //フォルダの削除に失敗しました。
                MessageBox.Show(Resources.MSG_FOT04,
                                Resources.CMNstrMsgCaptionErr,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion //作業履歴フォルダの削除
            this.Close();
        }
        /// <summary>
        /// ボタンのEnableプロパティが変更された時発生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2016/4/22</remarks>
        private void Button_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the colours of Close, Acquire, Check and Continue in step with their Enabled
            // state; Delete is not wired here.
            CommonDefine.Button_EnabledChanged_COLOR(sender);
        }
        #endregion 

        #region トルクオフセットイベント
        /// <summary>
        /// 「Calculation」ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Calculation_Click(object sender, EventArgs e)
        {
            #region 軸力値表示
            //SDTファイルのヘッダ
            byte[] byteHeader = new byte[SDT_HEADER_SIZE];
            /// <param name="lstWaveData">波形情報リスト</param>
            List<WorkInformation.WaveInfo> lstWaveData = new List<WorkInformation.WaveInfo>();
            /// <param name="clsWorkInfo">作業情報クラス</param>
            WorkInformation clsWorkInfo = new WorkInformation();
            /// <param name="dCTout">算出されたＣＴ</param>
            double dCTout = 0;
            /// <param name="dDTout">算出されたＤＴ</param>
            double dDTout = 0;
            /// <param name="sHits">対象作業のスナグポイントでの打撃数</param>
            ushort sHits = 0;
            /// <param name="iCtp">スナグポイントのインデックス</param>
            int iCtp;
            /// <param name="iN0">算出されたＮ０</param>
            int iN0;
            /// <param name="dA">算出されたＡ</param>
            double dA = 0;
            /// <param name="dB">算出されたＢ</param>
            double dB = 0;
            /// <param name="dA1">算出されたα</param>
            double dA1 = 0;
            /// <param name="dB1">算出されたβ</param>
            double dB1 = 0;
            //実白物試験値（単位換算後）
            double dActualTorque = 0;
            /// <param name="dET">擬似トルク波形</param>
            double[] dET;
            /// <param name="clsWS">作業概要情報</param>
            WorkSummary clsWS = new WorkSummary();
            #endregion //軸力値表示

            //SDTファイルをフルパスで
            string strFileName = lstWorkInfo[iSelectedWorkNumber].strFolderPath + Path.DirectorySeparatorChar + lstWorkInfo[iSelectedWorkNumber].strSdtFileName;

            #region 作業結果ファイル読み込み
            // Works on the selected run in five steps. It finds the snug point, where torque
            // exceeds half the peak, and fits torque against angle after it to get N0. It derives
            // α and β from hit counts four apart and builds an estimated torque curve scaled to
            // the audited torque. Regressing that curve on measured torque gives CT as the slope
            // and DT as the intercept. The selection index is valid because Check is enabled only
            // with a selected row.
            if (CommonDefine.ReadSDTfile(strFileName, ref byteHeader,
                                                      ref lstWaveData,     //波形情報リスト 
                                                      ref clsWS,            //作業概要情報用          
                                                      ref dCTout,           //ＣＴ計算用
                                                      ref dDTout))          //ＤＴ計算用
            {
                //波形情報リストが０の場合は無効
                if (lstWaveData.Count == 0)
                {
                    //無効な波形取込みのため算出できません。
                    MessageBox.Show(Resources.MSG_FOT05,
                                    Resources.CMNstrMsgCaptionAttention,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Without waveform samples no snug point can be searched, so the calculation
                    // stops before anything is written.
                    return;
                }

                //無効作業の場合は動作しない
                if (clsWS.WorkResult == false)
                {
                    //目標トルクに到達していないため、算出から除外されます。
                    MessageBox.Show(Resources.MSG_FOT06,
                                    Resources.CMNstrMsgCaptionAttention,
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // A run flagged as not reaching its target torque is excluded the same way;
                    // nothing reaches the list or the file.
                    return;
                }

                #region 計算用情報追加
                //打撃数が算出に必要な数を超えている場合
                if (clsWS.PulseNumber > ShutOff_HitsCount)
                {
                    //波形情報代入
                    clsWorkInfo.WaveData = lstWaveData;
                    //実白物試験値
                    dActualTorque = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_ActualTorqueValue.Text));
                    //閾値を超えた開始位置サーチ[スナグポイント]
                    iCtp = SearchSnugPoint432(clsWorkInfo,          //波形情報
                                              Offset_D,             //しきい値係数
                                              ref sHits);           //ｽﾅｸﾞﾎﾟｲﾝﾄでの打撃数

                    //スナグポイントを求めることが出来た場合
                    if (iCtp > 0)
                    {
                        //回帰直線の近似係数算出
                        if (CalculateApproximationCoeff433(clsWorkInfo,          //波形情報
                                                           iCtp,                 //ｽﾅｸﾞﾎﾟｲﾝﾄﾃﾞｰﾀ番号
                                                           ref dA,               //算出された近似係数A
                                                           ref dB))              //算出された近似係数B
                        {
                            //係数AとBからN0
                            iN0 = SearchGapNumberOfHits434(clsWorkInfo,          //波形情報
                                                           dA,                   //算出済みの傾きA値
                                                           dB);                  //算出済みのセグメントB値

                            //N0がマイナス値の場合
                            if (iN0 < 0)
                            {
                                // A negative N0 is clamped to 0 so the square roots of hit counts
                                // stay defined. SearchGapNumberOfHits434 returns -1 when no sample
                                // lies before the zero crossing.
                                iN0 = 0;
                            }

                            //続き_トルク変換係数α/βを算出
                            if (CalculateTorqueConversionFactor435(clsWorkInfo,          //波形情報
                                                                   iCtp,                 //ｽﾅｸﾞﾎﾟｲﾝﾄﾃﾞｰﾀ番号
                                                                   iN0,                  //ﾕｰｻﾞｰｶｳﾝﾄｵﾌｾｯﾄ
                                                                   Offset_m,             //打撃数の差
                                                                   ref dA1,              //トルク変換係数α
                                                                   ref dB1))             //トルク変換係数β
                            {
                                //続き_トルク変換係数α/βと、実白物試験値から擬似トルク波形を算出
                                dET = CalculateEstimatedTorque436(clsWorkInfo,          //波形情報
                                                                  iCtp,                 //ｽﾅｸﾞﾎﾟｲﾝﾄﾃﾞｰﾀ番号
                                                                  iN0,                  //ﾕｰｻﾞｰｶｳﾝﾄｵﾌｾｯﾄ
                                                                  dA1,                  //算出済みトルク変換係数α
                                                                  dB1,                  //算出済みトルク変換係数β
                                                                  dActualTorque);       //実白物試験値

                                //続き_閾値以降の真値、擬似トルク波形の傾きと切片を算出し、CT/DTを得る
                                if (CalculateCTDT437(clsWorkInfo,          //波形情報
                                                     iCtp,                 //ｽﾅｸﾞﾎﾟｲﾝﾄﾃﾞｰﾀ番号
                                                     dET,                  //算出済みの擬似トルク波形
                                                     ref dCTout,           //算出されたＣＴ値
                                                     ref dDTout))          //算出されたＤＴ値
                                {
                                    // The result goes into the list and the SDT file first and the
                                    // range checks run afterwards, so a failing check only shows
                                    // an error while the stored values remain.
                                    OverWriteCtDt2File(clsWS, dActualTorque,
                                                       dCTout, dDTout, strFileName);

                                    //パラメータ値が規定の範囲外であるかどうかの判定
                                    bool bResultOK = true;
                                    // TextBoxOffsetCTDT_Check reads the CT and DT boxes, which
                                    // OverWriteCtDt2File refreshes through ShowCTDT when its file
                                    // write succeeds.
                                    if (TextBoxOffsetCTDT_Check(textBox_OffsetCT) == false || TextBoxOffsetCTDT_Check(textBox_OffsetDT) == false)
                                    {
                                        //オフセットトルク値が異常
                                        bResultOK = false;
                                    }

                                    // This second check uses Nm values. DT must not exceed the
                                    // shut-off target, and the target converted to an AD count
                                    // with the new CT and DT must not exceed MAX_TORQUE_AD.
                                    // Example: target 50 with DT 52 fails the first test.
                                    if (bResultOK)
                                    {
                                        //ＤＴがｼｬｯﾄｵﾌﾄﾙｸ値を超える場合、
                                        //またはｼｬｯﾄｵﾌﾄﾙｸ値のAD値が最大値を超える場合は異常
                                        if ((dDTout > stOffsetSettings.dTargetTorque) ||
                                             (CommonDefine.ConvertTorqueNm2AD(stOffsetSettings.dTargetTorque, dCTout, dDTout) > MAX_TORQUE_AD))
                                        {
                                            bResultOK = false;
                                        }
                                    }

                                    if (bResultOK == false)
                                    {
                                        string str = Resources.MSG_FOT11 + Environment.NewLine;
                                        str += Resources.MSG_FOT35 + Environment.NewLine;
                                        str += Resources.MSG_FOT36 + Environment.NewLine;
                                        str += Resources.MSG_FOT37;

                                        // The four resource lines form one modal error over this
                                        // form, disposed right after; the state stays as
                                        // OverWriteCtDt2File left it.
                                        Form_MessageDialog msgBox = new Form_MessageDialog(Resources.CMNstrMsgCaptionErr, str, Resources.CMNbtnOK, (Icon)null, "", false);
                                        msgBox.ShowDialog(this);
                                        msgBox.Dispose();

                                        return;
                                    }
                                }
                                else
                                {
                                    //CT/DT 算出失敗
                                    MessageBox.Show(Resources.MSG_FOT11,
                                                    Resources.CMNstrMsgCaptionErr,
                                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    // CalculateCTDT437 fails when a measured sample from the snug
                                    // point on is NaN or the regression yields NaN; this path
                                    // stores nothing and only reports.
                                    return;
                                }
                            }
                            else
                            {
                                //算出できない場合は、ツール内のCT/DTから算出
                                CalculateCTDTinError(dActualTorque, clsWS.TorqueResult,
                                                     clsWS.CTinTool, clsWS.DTinTool,
                                                     ref dCTout, ref dDTout);
                                // When α and β cannot be formed, CalculateCTDTinError scales the
                                // tool's CT by audited torque over result torque and keeps the
                                // tool's DT. Example: audit 55, result 50 and tool CT 1.2 give CT
                                // 1.32. This result is stored without the range checks.
                                OverWriteCtDt2File(clsWS, dActualTorque,
                                                   dCTout, dDTout, strFileName);
                                return;
                            }
                        }
                        else
                        {
                            //算出できない場合は、ツール内のCT/DTから算出
                            CalculateCTDTinError(dActualTorque, clsWS.TorqueResult,
                                                 clsWS.CTinTool, clsWS.DTinTool,
                                                 ref dCTout, ref dDTout);
                            // The same fallback applies when the torque-versus-angle fit returns
                            // NaN, e.g. when every sample from the snug point on has the same
                            // angle.
                            OverWriteCtDt2File(clsWS, dActualTorque,
                                               dCTout, dDTout, strFileName);
                            return;
                        }
                    }
                    else
                    {
                        //スナグポイントが無い場合は、ツール内のCT/DTから算出
                        CalculateCTDTinError(dActualTorque, clsWS.TorqueResult,
                                             clsWS.CTinTool, clsWS.DTinTool,
                                             ref dCTout, ref dDTout);
                        // The same fallback applies when no snug point is usable.
                        // SearchSnugPoint432 returns -1 when the last two samples are below the
                        // threshold, and index 0 is rejected by the iCtp > 0 test.
                        OverWriteCtDt2File(clsWS, dActualTorque,
                                           dCTout, dDTout, strFileName);
                        return;
                    }
                }
                else
                {
                    //波形が含む打撃が算出に必要な数に満たない場合

                    //実白物試験値
                    dActualTorque = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_ActualTorqueValue.Text));
                    // Four pulses or fewer are too few for hit-count differences of Offset_m, so
                    // only the fallback runs; the audited text is converted to Nm as in the full
                    // path.
                    CalculateCTDTinError(dActualTorque, clsWS.TorqueResult,
                                         clsWS.CTinTool, clsWS.DTinTool,
                                         ref dCTout, ref dDTout);
                    OverWriteCtDt2File(clsWS, dActualTorque,
                                       dCTout, dDTout, strFileName);
                    return;
                }
                #endregion //計算用情報追加
            }
            else
            {
                // When ReadSDTfile returns false an error is shown and nothing is written.
                MessageBox.Show(Resources.MSG_FOT09,
                                Resources.CMNstrMsgCaptionErr,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion 作業結果ファイル読み込み
        }

        /// <summary>
        /// 近似算出できない場合に、ツール内のＣＴ／ＤＴからＣＴ／ＤＴを算出する
        /// </summary>
        /// <param name="dAT">実白物試験値</param>
        /// <param name="dTR">作業結果トルク</param>
        /// <param name="dCTinTool">工具内のトルクオフセットＣＴ</param>
        /// <param name="dDTinTool">工具内のトルクオフセットＤＴ</param>
        /// <param name="dCT">ＣＴ（クランピング・トルク）</param>
        /// <param name="dDT">ＤＴ（ディレイ・トルク）</param>
        private void CalculateCTDTinError(double dAT, double dTR, double dCTinTool, double dDTinTool,
                                          ref double dCT, ref double dDT)
        {
            //CT要素
            dCT = dAT / dTR * dCTinTool;
            //DT要素
            dDT = dDTinTool;
        }

        /// <summary>
        /// 算出したＣＴ／ＤＴを作業一覧と履歴ファイルに反映する
        /// </summary>
        /// <param name="clsWS">[入]作業概要情報クラス</param>
        /// <param name="dAT">[入]実白物試験値</param>
        /// <param name="dCT">[入]算出された、ＣＴ</param>
        /// <param name="dDT">[入]算出された、ＤＴ</param>
        /// <param name="strFN">[入]ファイルパス</param>
        /// <remarks>（作成）2016/03/05</remarks>
        private void OverWriteCtDt2File(WorkSummary clsWS, double dAT,
                                        double dCT, double dDT, string strFN)
        {

            //選択されている作業の情報を更新する
            UserControl_WorkList.WorkListInfo clsTmp = lstWorkInfo[iSelectedWorkNumber];
            //オフセット算出済み
            clsTmp.iType = WORK_TYPE_CALCULATED;
            //入力欄の実白物試験トルク値
            clsTmp.dActualTorque = double.Parse(textBox_ActualTorqueValue.Text);
            //パーセンテージ
            clsTmp.dPercent = dAT * 100 / clsWS.TorqueResult;
            //CT by PC
            clsTmp.dCTbyPC = CommonDefine.ChangeUnitTorqueVal(dCT);
            //DT by PC
            clsTmp.dDTbyPC = CommonDefine.ChangeUnitTorqueVal(dDT);
            // The entry is read, changed and stored back into lstWorkInfo. The list keeps display
            // values (the audited text as typed, and CT/DT converted for display), while the file
            // gets the Nm values. Percent is audited over result torque, e.g. 55 over 50 gives
            // 110.
            lstWorkInfo[iSelectedWorkNumber] = clsTmp;

            // The file opens read/write without truncation, and the flag plus four doubles are
            // written at offset SUMMARY_HISTORY. BinaryWriter writes the bool as one byte and each
            // double as eight, so 33 bytes are replaced and the rest is untouched.
            try
            {
                //履歴ファイルを開いてoffsetCalc以降の値を書き込む
                using (BinaryWriter sw = new BinaryWriter(new FileStream(strFN, FileMode.Open, FileAccess.ReadWrite)))
                {
                    //書き込み位置へシーク
                    sw.Seek(WorkSummary.SUMMARY_HISTORY, SeekOrigin.Begin);

                    // 計算済みフラグ
                    sw.Write(true);
                    // 実白物試験ﾄﾙｸ値
                    sw.Write(dAT);
                    // 作業結果ﾄﾙｸ値に対する実白物試験ﾄﾙｸ値の百分率
                    sw.Write(clsTmp.dPercent);
                    // CT
                    sw.Write(dCT);
                    // DT
                    sw.Write(dDT);
                }
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);

                //履歴ファイルアクセスに失敗しました
                MessageBox.Show(Resources.MSG_FOT08,
                                Resources.CMNstrMsgCaptionErr,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);

                // On a file failure the in-memory entry is already changed, but the table is not
                // redrawn and the state does not advance.
                return;
            }

            //作業一覧の表示を再構築し、
            uctrWorkList.RenewalTablePanel(lstWorkInfo, iSelectedWorkNumber);
            //CT DTの値から、表示上の色を決定させる
            ShowCTDT();
            //計算が完了したら、最終状態へ
            if (iState == OffsetState.State4)
            {
                // Only State4 advances; in State5 a recalculation just refreshes the display, and
                // other states are left alone.
                iState = OffsetState.State5;
            }
            ButtonTextBoxONOFF();
        }

        /// <summary>
        /// 「Acquire」ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2016/10/05　(更新)2016/10/05（追加）</remarks>
        private void button_Acquire_Click(object sender, EventArgs e)
        {
            //「Acquire」ﾎﾞﾀﾝを非ｱｸﾃｨﾌﾞにする
            button_Acquire.Enabled = false;

            // Acquire is disabled before the event is raised, so a second click cannot send
            // another request.
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(BTN_ACQUIRE, -1,
                                                                         null, DM_TYPE_DEFAULT, null));
            // DoEvents processes pending window messages. bWaitTOOLpullout then keeps Acquire
            // disabled in State3 and State4 until ChangeButtonONOFF(true) clears it.
            System.Windows.Forms.Application.DoEvents();

            // 「Acquire」ﾎﾞﾀﾝが有効か判定する
            bWaitTOOLpullout = true;
        }

        /// <summary>
        /// 「Apply」ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2015.04.23　(更新)2016/10/07（Close時Apply情報取得先変更）</remarks>
        private void button_Apply_Click(object sender, EventArgs e)
        {
            // Parameters are built for the current mode. This also copies dCalculatedCT and
            // dCalculatedDT into stOffsetSettings, which Close reuses later.
            ParameterInfo clsPInfo = MakeT1T2parameterInfo(bMinOutMode);

            #region 入力規定値判定
            string strErrText = "";

            //ＣＴ／ＤＴの判定で異常値発生したとき
            if (CommonDefine.CheckCTDT(editListParamRange, dCalculatedCT, dCalculatedDT, clsPInfo, ref strErrText) == false)
            {
                // The form is disabled while the range error is shown and re-enabled afterwards;
                // nothing is sent.
                Enabled = false;
                MessageBox.Show(strErrText,
                                Resources.CMNstrMsgCaptionErr,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                Enabled = true;
                return;
            }
            #endregion //入力規定値判定

            // After sending, the form stays disabled until the owner calls ReceiveApplyResult.
            // When called from the minimum output checkbox, bMinOutMode is already true, so the
            // minimum output set is sent.
            Enabled = false;
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(BTN_APPLY, -1, clsPInfo, DM_TYPE_DEFAULT, null));
        }
        #endregion

        #region コンボボックスイベント
        /// <summary>
        /// 選択変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2015.04.21　(更新)2016.11.08(修正)</remarks>
        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region 現在のコンボボックス選択状態を取得
            //ST1.4判定用_入力モジュールの末端の長さ
            stOffsetSettings.iSocketLength = comboBox_SocketLength.SelectedIndex;

            //ソケット長さと定速度制御速度が連動しているので、それに従って切り替える
            stOffsetSettings.iConstantSpeed = CommonDefine.lstShutOffParam[stOffsetSettings.iSocketLength];
            #endregion

            // iConstantSpeed follows the socket index, e.g. the second item (index 1) takes
            // lstShutOffParam[1]. Only the first pick moves State1 to State2.
            if (iState == OffsetState.State1)
            {
                iState = OffsetState.State2;
            }

            //シャットオフ値判定
            CheckShutOffTorqueValue(false);

            // The shut-off check runs without a message box so a socket change does not interrupt
            // the user; its result gates Apply in State2 and State5.
            ButtonTextBoxONOFF();
        }
        /// <summary>
        /// アイテム描画イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2016/07/26</remarks>
        private void comboBox_SocketLength_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The combo draws its own items (OwnerDrawFixed), so item text appears only through
            // this handler.
            CommonDefine.ComboBox_DrawItem(sender, e, false);
        }
        #endregion

        #region テキストボックスイベント
        /// <summary>
        /// 値の入力規制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2016/02/22</remarks>
        private void EditDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows only digits, backspace and a single period, and refuses a period in an empty
            // box. With "12" a period is accepted; with "" or "1.5" it is dropped. Shortcuts are
            // off on both boxes, so pasted text cannot get around this filter.
            TextBox txtBox = (TextBox)sender;

            if (e.KeyChar == '.')
            {
                //ピリオドが入力された場合、次の判定に移行
                if (txtBox.Text.IndexOf(".") >= 0 ||
                     txtBox.Text.Length == 0)
                {
                    //すでに小数点を含んでいたら
                    //空欄で小数点入力をした場合
                    e.Handled = true;
                }
            }
            else if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                //数値キー入力を許可
            }
            else if (e.KeyChar == '\b')
            {
                //BackSpaceを許可
            }
            else
            {
                //それ以外は禁止
                e.Handled = true;
            }
        }
        /// <summary>
        /// 「Tab」キー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（追加）2016/02/22　（更新）2016/02/23（修正）2016/04/22
        /// 2015.04.21　(更新)2016/09/20（修正）</remarks>
        private void textBoxTorqueValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Both torque boxes are multiline with AcceptsTab, so Tab and Enter would otherwise be
            // typed into the text. Here they move focus instead, Shift going backwards, and the
            // key is suppressed. Alt or Ctrl combinations pass through.
            if (e.KeyCode == System.Windows.Forms.Keys.Tab ||
                e.KeyCode == Keys.Return)
            {
                if ((!e.Alt) && (!e.Control))
                {
                    this.ProcessTabKey(!e.Shift);

                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    // Controls are re-evaluated after focus moves, because leaving the shut-off
                    // box can run its validation and change bOKShutOffTorque.
                    ButtonTextBoxONOFF();
                }
            }
        }
        /// <summary>
        /// キーを離した時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（追加）2016/02/22　（更新）2016/04/22
        /// 2015.04.21　(更新)2016/09/20（修正）2016/09/27（修正）</remarks>
        private void textBoxTorqueValue_KeyUp(object sender, KeyEventArgs e)
        {
            // Only the audited torque box is wired to KeyUp. In State4 and State5, Check turns on
            // as soon as its text is non-empty and off when it is cleared.
            ButtonTextBoxONOFF();
        }

        #region テキストボックスイベント（MouseClick）
        /// <summary>
        /// トルク値入力テキストボックスマウスクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2016/02/22</remarks>
        private void textBox_TorqueValue_MouseClick(object sender, MouseEventArgs e)
        {
            //シャットオフ値判定
            CheckShutOffTorqueValue(false);

            //ボタンTextBoxの使用可否制御
            ButtonTextBoxONOFF();
        }
        #endregion

        #endregion //テキストボックスイベント

        #region 作業一覧イベント
        /// <summary>
        /// 作業一覧のボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallBackButtonClickEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            //処理中はメニューと画面を使用不可に
            uctrWorkList.MenuStripONOFF(false);
            // The menu and the form are disabled while a row action runs and re-enabled at the
            // end, whichever branch ran. e.TagNO is the row index into lstWorkInfo, with the
            // header at 0.
            Enabled = false;

            int iCount;
            UserControl_WorkList.WorkListInfo clsWLI;

            if (e.ClickButton == BTN_WORK_DETAIL)
            {
                #region 作業の詳細表示
                byte[] byteHeader = new byte[SDT_HEADER_SIZE];
                List<WorkInformation.WaveInfo> lstWaveData = new List<WorkInformation.WaveInfo>();
                WorkInformation clsWorkInfo = new WorkInformation();
                WorkSummary clsWS = new WorkSummary();
                //SDTファイルをフルパスで
                string strFileName = lstWorkInfo[e.TagNO].strFolderPath + Path.DirectorySeparatorChar + lstWorkInfo[e.TagNO].strSdtFileName;
                double dCTout = 0;
                double dDTout = 0;
                // When ReadSDTfile returns false nothing is shown; when it returns samples, the
                // details form opens modally on that run's waveform.
                if (CommonDefine.ReadSDTfile(strFileName, ref byteHeader, ref lstWaveData, ref clsWS, ref dCTout, ref dDTout))
                {
                    if (lstWaveData.Count > 0)
                    {
                        clsWorkInfo.WaveData = lstWaveData;
                        Form_HistoryDetails fmDetails = new Form_HistoryDetails(clsToolInfo, clsWorkInfo, lstWorkSummary, false, false, true, false, null);
                        fmDetails.ShowDialog();
                        fmDetails.Dispose();
                    }
                    else
                    {
                        //無効な波形取込みのため表示できません。
                        MessageBox.Show(Resources.MSG_FOT05,
                                        Resources.CMNstrMsgCaptionAttention,
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                #endregion
            }
            else if (e.ClickButton == BTN_WORK_DELETE_ON)
            {
                #region 削除チェックON
                clsWLI = lstWorkInfo[e.TagNO];
                clsWLI.bDelete = true;
                lstWorkInfo[e.TagNO] = clsWLI;
                // lstChecked is a deferred query, so its Count() below counts the flags after this
                // row was set.
                IEnumerable<UserControl_WorkList.WorkListInfo> lstChecked = lstWorkInfo.Where(x => x.bDelete);
                // Checking the header asks the list control to check every row, header included.
                // Checking the last unchecked run also checks the header. Example: with runs 1 to
                // 3, checking 3 after 1 and 2 flags 3 rows, which equals Count-1.
                if (e.TagNO == 0)
                {
                    //見出しがチェックされたら全てチェック
                    iCount = lstWorkInfo.Count;
                    for (int ii = 0; ii < iCount; ii++)
                    {
                        uctrWorkList.ChangeDELCheckboxState(ii, true);
                    }
                }
                else if (lstChecked.Count() == lstWorkInfo.Count - 1)
                {
                    //全ての作業がチェックされたら見出しもチェック
                    clsWLI = lstWorkInfo[0];
                    clsWLI.bDelete = true;
                    lstWorkInfo[0] = clsWLI;
                    uctrWorkList.ChangeDELCheckboxState(0, true);
                }
                // Any check enables Delete.
                button_DeleteONOFF(true);
                #endregion
            }
            else if (e.ClickButton == BTN_WORK_DELETE_OFF)
            {
                #region 削除チェックOFF
                clsWLI = lstWorkInfo[e.TagNO];
                clsWLI.bDelete = false;
                lstWorkInfo[e.TagNO] = clsWLI;
                // Unchecking the header unchecks every row and disables Delete. Unchecking a run
                // clears the header and disables Delete only when no run stays flagged: nothing is
                // flagged, or only the header still is. Otherwise Delete stays enabled.
                IEnumerable<UserControl_WorkList.WorkListInfo> lstUnchecked = lstWorkInfo.Where(x => !x.bDelete);
                if (e.TagNO == 0)
                {
                    //見出しのチェックが外れたら全て外す
                    iCount = lstWorkInfo.Count;
                    for (int ii = 0; ii < iCount; ii++)
                    {
                        uctrWorkList.ChangeDELCheckboxState(ii, false);
                    }
                    button_DeleteONOFF(false);
                }
                else if ((lstUnchecked.Count() == lstWorkInfo.Count) ||
                         ((lstUnchecked.Count() == lstWorkInfo.Count - 1) && lstWorkInfo[0].bDelete))
                {
                    //全ての作業のチェックが外れたら見出しのチェックも外す
                    clsWLI = lstWorkInfo[0];
                    clsWLI.bDelete = false;
                    lstWorkInfo[0] = clsWLI;
                    uctrWorkList.ChangeDELCheckboxState(0, false);
                    button_DeleteONOFF(false);
                }
                #endregion
            }

            Enabled = true;
            uctrWorkList.MenuStripONOFF(true);
        }

        /// <summary>
        /// 作業一覧の作業選択時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallBackSelectWorkEvent(object sender, CommonDefine.SelectTagEventArgs e)
        {
            // The selected row index drives ShowCTDT, which loads a calculated run's CT/DT as the
            // pending values. A calculated run moves State4 to State5 and an uncalculated one
            // moves State5 back to State4, so in the results phase Apply is offered only for a
            // calculated selection.
            iSelectedWorkNumber = e.TagNO;
            ShowCTDT();

            if (lstWorkInfo[iSelectedWorkNumber].iType == WORK_TYPE_CALCULATED)
            {
                //算出済みの作業を選択したら最終状態へ
                if (iState == OffsetState.State4)
                {
                    iState = OffsetState.State5;
                }
            }
            else if (iState == OffsetState.State5)
            {
                iState = OffsetState.State4;
            }

            ButtonTextBoxONOFF();
        }
        #endregion //作業一覧イベント

        #endregion //イベント

        #region コントロール状態イベント
        /// <summary>
        /// コントロール使用可否変更
        /// </summary>
        /// <remarks>（作成）2016/05/17</remarks>
        private void ButtonTextBoxONOFF()
        {
            // Each state sets only the controls it names, and any other control keeps the setting
            // the previous state gave it. For example, State5 leaves Acquire and the audited box
            // as State4 set them. State1 and None fall to the default branch and change nothing in
            // the switch.
            switch (iState)
            {
                // In State2, with a valid shut-off value and the tool connected, the text is
                // parsed and stored as dTargetTorque; this is the only path that moves the typed
                // target into stOffsetSettings.
                case OffsetState.State2:
                    #region コンボボックス・軸力値・Apply以外は使用不可
                    comboBox_SocketLength.Enabled = true;

                    textBox_TargetTorqueValue.Enabled = true;

                    //シャットオフ軸力値がOKの場合はApply可
                    if (bOKShutOffTorque && bToolConnected)
                    {
                        //作業開始用
                        stOffsetSettings.dTargetTorque = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TargetTorqueValue.Text));

                        button_Apply.Enabled = true;
                    }
                    else
                    {
                        button_Apply.Enabled = false;
                    }
                    #endregion
                    break;
                case OffsetState.State3:
                    #region Acquire以外は使用不可
                    comboBox_SocketLength.Enabled = false;

                    textBox_TargetTorqueValue.Enabled = false;

                    button_Apply.Enabled = false;

                    // Acquire needs the tool connected and bWaitTOOLpullout cleared by
                    // ChangeButtonONOFF(true).
                    if (bToolConnected && bWaitTOOLpullout == false)
                    {
                        button_Acquire.Enabled = true;
                    }
                    else
                    {
                        //「Acquire」ﾎﾞﾀﾝが非ｱｸﾃｨﾌﾞに
                        button_Acquire.Enabled = false;
                    }
                    #endregion
                    break;
                // In the results phase, rows become selectable and the audited torque box opens.
                // Check needs a non-empty audited value and a selected row.
                case OffsetState.State4:
                    #region 作業一覧・実白物試験・計算を使用可

                    //作業結果一覧の使用可否切り替え
                    uctrWorkList.ChangeTagEnable(true);

                    button_Acquire.Enabled = false;

                    button_Apply.Enabled = false;

                    //実白物試験の入力可
                    textBox_ActualTorqueValue.Enabled = true;

                    if (bToolConnected && bWaitTOOLpullout == false)
                    {
                        button_Acquire.Enabled = true;
                    }
                    else
                    {
                        //「Acquire」ﾎﾞﾀﾝが非ｱｸﾃｨﾌﾞに
                        button_Acquire.Enabled = false;
                    }

                    if ((textBox_ActualTorqueValue.Text != "") && (iSelectedWorkNumber != -1))
                    {
                        //実白物試験値が入力され、作業が選択されている場合
                        button_Calculation.Enabled = true;
                    }
                    else
                    {
                        button_Calculation.Enabled = false;
                    }
                    #endregion
                    break;
                // State5 keeps Check for recalculation and offers Apply when the shut-off value is
                // valid and the tool connected.
                case OffsetState.State5:
                    #region 算出済みのためApply可
                    if ((textBox_ActualTorqueValue.Text != "") && (iSelectedWorkNumber != -1))
                    {
                        //実白物試験値が入力され、作業が選択されている場合
                        button_Calculation.Enabled = true;
                    }
                    else
                    {
                        button_Calculation.Enabled = false;
                    }

                    //シャットオフ軸力値がOKの場合はApply可
                    if (bOKShutOffTorque && bToolConnected)
                    {
                        button_Apply.Enabled = true;
                    }
                    else
                    {
                        button_Apply.Enabled = false;
                    }
                    #endregion
                    break;
                case OffsetState.State6:
                    #region 最小出力モードはすべての欄を使用不可
                    comboBox_SocketLength.Enabled = false;

                    textBox_TargetTorqueValue.Enabled = false;

                    //（作成）2016/04/22
                    textBox_ActualTorqueValue.Text = "";
                    // State6 clears the audited torque, so after leaving the mode Check stays off
                    // until a value is typed again.
                    textBox_ActualTorqueValue.Enabled = false;

                    button_Acquire.Enabled = false;
                    button_Calculation.Enabled = false;
                    button_Apply.Enabled = false;
                    #endregion
                    break;
                case OffsetState.None:
                default:
                    break;
            }

            // In every state, the minimum output checkbox is usable only once a socket length is
            // chosen and while the tool is connected.
            if (comboBox_SocketLength.SelectedIndex >= 0)
            {
                //コンボボックスで選択済みかどうかで使用可否を判定
                if (bToolConnected)
                {
                    //最小出力モード
                    checkBox_MinOutMode.Enabled = true;
                }
                else
                {
                    //最小出力モード
                    checkBox_MinOutMode.Enabled = false;
                }
            }
            else
            {
                //最小出力モード
                checkBox_MinOutMode.Enabled = false;
            }

            //最小出力状態の場合は変更しない
            if (iState != OffsetState.State6)
            {
                //作業が無い場合は、削除チェックを使用不可に

                if (lstWorkSummary.Count == 0)
                {
                    // Outside State6, the header delete checkbox is enabled only when
                    // lstWorkSummary has entries; in State6 it keeps its setting.
                    this.uctrWorkList.ChangeDELCheckboxEnable(0, false);
                }
                else
                {
                    this.uctrWorkList.ChangeDELCheckboxEnable(0, true);
                }
            }
        }
        #endregion

        #region その他イベント
        /// <summary>
        /// フォームの言語に従ってすべてのテキストを設定する
        /// </summary>
        /// <remarks>（作成）2016/07/12</remarks>
        private void SetAllTextInForm()
        {
            //すべてのコントロールのフォントを切り替える
            CommonDefine.SetFont4AllControls(this);

            //Offsetフォームの各テキストを設定
            Text = Resources.FOTfrmTitle;

            //Offset選択欄
            button_Acquire.Text = Resources.CMNbtnAcquire;
            // Fonts are switched for all controls first, so the auto-sized labels measure the
            // localized texts below in their final font.
            button_Apply.Text = Resources.FOTbtnContinue;
            button_Calculation.Text = Resources.FOTbtnCalculation;
            button_Close.Text = Resources.FOTbtnClose;
            label_SocketLength.Text = Resources.UPRlblSocket;
            label_ShutOffTorque.Text = Resources.UPRlblShutOffTorque;
            label_TorqueValue.Text = Resources.FOTlblTorqueValue;
            label_ActualTorque.Text = Resources.FOTlblActualTorque;
            label_OffsetSlope.Text = Resources.UPRlblOffsetSlope;
            label_OffsetIntercept.Text = Resources.UPRlblOffsetIntercept;
            checkBox_MinOutMode.Text = Resources.FOTchkMimOutMode;
        }

        /// <summary>
        /// フォームの言語に従ってコントロールの位置を移動する
        /// </summary>
        /// <remarks>（作成）2016/07/16</remarks>
        private void RelocationByLanguage()
        {
            //ソケット長さに依存
            int iX = label_SocketLength.Location.X + label_SocketLength.Width + 5;
            // Each control is placed 5 pixels right of its label's localized width, keeping its Y.
            // Example: a label at X 34 that is 163 wide puts the combo at X 202.
            comboBox_SocketLength.Location = new Point(iX, comboBox_SocketLength.Location.Y);

            //トルク値 Acquire
            iX = label_TorqueValue.Location.X + label_TorqueValue.Width + 5;
            // Acquire follows the Tool Torque Result label the same way, and the DT box follows
            // the intercept label inside panel_Offset.
            button_Acquire.Location = new Point(iX, button_Acquire.Location.Y);

            //トルクオフセットパラメータ（インターセプト）
            textBox_OffsetDT.Location = new Point(label_OffsetIntercept.Location.X + label_OffsetIntercept.Width + 5,
                                                textBox_OffsetDT.Location.Y);
        }

        #region 削除ボタン制御

        /// <summary>
        /// 「Delete」ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2016/05/20　(更新)2016/07/27（削除）ﾍﾟｰｼﾞ対応</remarks>
        private void button_Delete_Click(object sender, EventArgs e)
        {
            // Flagged runs are handled only after the user confirms the delete.
            if (CommonDefine.DisplayDeleteConfirm(false) == DialogResult.Yes)
            {
                int ii = 0;
                int iMax = lstWorkInfo.Count;
                // The loop runs backwards from the last row to 1, so a removal never shifts a row
                // not yet visited and the header at 0 is never touched.
                for (int jj = iMax - 1; jj >= 1; jj--)
                {
                    if (lstWorkInfo[jj].bDelete == true)
                    {
                        //作業結果一覧から該当項目を削除
                        UserControl_WorkList.WorkListInfo clsWLI = lstWorkInfo[jj];
                        //元の状態に戻すために、フォルダ内の移動
                        string strFrom = lstWorkInfo[jj].strFolderPath + Path.DirectorySeparatorChar + lstWorkInfo[jj].strSdtFileName;

                        string strTo = Path.GetDirectoryName(lstWorkInfo[jj].strFolderPath) + Path.DirectorySeparatorChar + lstWorkInfo[jj].strSdtFileName;
                        // A flagged run's SDT file moves back to its parent folder. The row is
                        // removed only when the file existed, but ii counts every flagged row
                        // either way.
                        if (File.Exists(strFrom))
                        {
                            File.Move(strFrom, strTo);
                            lstWorkInfo.Remove(clsWLI);
                        }
                        ii++;
                    }
                }
                //削除した場合は作業一覧との整合をとる
                RenewalWorkInCalc();

                // RenewalWorkInCalc rebuilds the list from the history folder, which no longer
                // holds the moved files, before the owner is told through BTN_DELETE.
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(BTN_DELETE, -1,
                                                                            null, DM_TYPE_DEFAULT, null));

                button_DeleteONOFF(false);

                //全ての作業を削除した場合は取得待ち状態へ
                if (ii == iMax - 1)
                {
                    // When every run row was flagged, the form returns to State3 to wait for a new
                    // acquisition; with a header and three runs, ii is 3 and iMax - 1 is 3.
                    iState = OffsetState.State3;
                    ButtonTextBoxONOFF();
                }
            }
        }
        /// <summary>
        /// 削除ボタンの使用可否を制御する
        /// </summary>
        /// <param name="bE">使用可否</param>
        /// <remarks>（作成）2016/07/27</remarks>
        private void button_DeleteONOFF(bool bE)
        {
            //削除ボタンの使用可否
            button_Delete.Enabled = bE;

            // Delete is not wired to Button_EnabledChanged, so its background colour is switched
            // here.
            if (bE == true)
            {
                button_Delete.BackColor = SystemColors.ControlLightLight;
            }
            else
            {
                button_Delete.BackColor = SystemColors.Control;
            }
        }
        #endregion

        #region 最小出力モード
        /// <summary>
        /// 「最小出力モード」チェックボックス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2016/05/17</remarks>
        private void checkBox_MinOutMode_CheckedChanged(object sender, EventArgs e)
        {
            // Handles both directions with a confirmation. Declining reverts the checkbox, which
            // re-enters this handler, but bMinOutMode already matches, so that nested call only
            // reruns the checks at the bottom.
            if (checkBox_MinOutMode.Checked == true)
            {
                if (bMinOutMode == false)
                {
                    #region メッセージボックス表示
                    //最小出力モード設定の確認
                    string title = Resources.CMNstrMsgTitleConfirmation;
                    string msg = Resources.MSG_FOT15 + Environment.NewLine +
                                 Resources.MSG_FOT16 + Environment.NewLine +
                                 Resources.MSG_FOT17 + Environment.NewLine;

                    msg = msg + Resources.MSG_FOT18 + Environment.NewLine +
                                Resources.MSG_FOT19 + Environment.NewLine +
                                Resources.MSG_FOT20 + Environment.NewLine;

                    msg = msg + Resources.MSG_FOT21 + Environment.NewLine +
                                Resources.MSG_FOT22 + Environment.NewLine +
                                Resources.MSG_FOT23 + Environment.NewLine + Environment.NewLine;

                    msg += Resources.MSG_FOT24;
                    // The dialog is kept in fmMsgBoxTool so ChangeButtonONOFF can close it when
                    // the connection changes. That path sets drRtnTool to No and nulls the field,
                    // so the result here is dropped and the answer counts as No.
                    fmMsgBoxTool = new Form_MessageDialog(title, msg, Resources.CMNbtnNO, Resources.CMNbtnYES, true, false, true);
                    DialogResult result = fmMsgBoxTool.ShowDialog();
                    if (fmMsgBoxTool != null)
                    {
                        fmMsgBoxTool.Dispose();
                        fmMsgBoxTool = null;
                        drRtnTool = result;
                    }
                    #endregion
                    // Accepting saves the current state, enters State6 and sends the minimum
                    // output parameter set through button_Apply_Click, including its CheckCTDT
                    // test.
                    if (drRtnTool == DialogResult.Yes)
                    {
                        bMinOutMode = true;

                        //最小出力モード直前の状態を保存
                        iStateBfoState6 = iState;
                        iState = OffsetState.State6;

                        //最小出力モードのパラメータを送信する
                        button_Apply_Click(this, new EventArgs());

                        //背景色
                        checkBox_MinOutMode.BackColor = CommonDefine.OffsetLPMcolor;

                        //削除が選択された状態で消えるのを防ぐ
                        bDELbuttonBfoState6 = button_Delete.Enabled;
                        // The Delete button and row-selection settings are remembered before both
                        // are turned off, so leaving the mode restores them as they were.
                        button_DeleteONOFF(false);

                        //作業結果一覧の使用可否切り替え
                        bTagEnableBfoState6 = uctrWorkList.TagEnable;
                        uctrWorkList.ChangeTagEnable(false);
                    }
                    else
                    {
                        checkBox_MinOutMode.Checked = false;
                    }
                }
            }
            else
            {
                if (bMinOutMode == true)
                {
                    //現在ﾂｰﾙモードは最小出力モードです
                    //最小出力モードを解除しますか？
                    string title = Resources.CMNstrMsgTitleConfirmation;
                    string msg = Resources.MSG_FOT25 + Environment.NewLine +
                                 Resources.MSG_FOT26;
                    fmMsgBoxTool = new Form_MessageDialog(title, msg, Resources.CMNbtnNO, Resources.CMNbtnYES, true, false, true);
                    DialogResult result = fmMsgBoxTool.ShowDialog();
                    if (fmMsgBoxTool != null)
                    {
                        fmMsgBoxTool.Dispose();
                        fmMsgBoxTool = null;
                        drRtnTool = result;
                    }
                    // Leaving restores the saved state and sends the normal parameter set under
                    // BTN_RETURN, without the CheckCTDT test that Apply runs. It then restores the
                    // colour, Delete and row selection.
                    if (drRtnTool == DialogResult.Yes)
                    {
                        bMinOutMode = false;

                        iState = iStateBfoState6;

                        //通常モードのパラメータ
                        ParameterInfo clsPInfo = MakeT1T2parameterInfo(bMinOutMode);

                        //作業開始
                        ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(BTN_RETURN, -1, clsPInfo, DM_TYPE_DEFAULT, null));

                        //背景色

                        checkBox_MinOutMode.BackColor = SystemColors.Control;

                        //削除ボタン
                        button_DeleteONOFF(bDELbuttonBfoState6);

                        //作業結果一覧の使用可否切り替え
                        uctrWorkList.ChangeTagEnable(bTagEnableBfoState6);
                    }
                    else
                    {
                        checkBox_MinOutMode.Checked = true;
                    }
                }
            }

            //値チェック
            CheckShutOffTorqueValue(false);

            //コントロール状態切り替え
            ButtonTextBoxONOFF();
        }
        #endregion 
        #endregion //その他イベント

        #region シャットオフ閾値
        /// <summary>
        /// シャットオフ軸力値　入力欄Validating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>
        /// （作成）2016/03/25　
        /// （更新）2016.04.22（修正）
        /// （更新）2016/11/08（追加）
        /// </remarks>
        private void textBox_TargetTorqueValue_Validating(object sender, CancelEventArgs e)
        {
            //フォーカスの移動先の処理を優先したいため
            if (this.ActiveControl.Name.Equals("comboBox_SocketLength") &&
                comboBox_SocketLength.Focused)
            {
                // Validation is skipped when focus is moving to the socket combo, the minimum
                // output checkbox or Close, so those act without an error box first. e.Cancel is
                // never set, so focus always leaves.
                return;
            }
            else if (this.ActiveControl.Name.Equals("checkBox_MinOutMode") &&
                     checkBox_MinOutMode.Focused)
            {
                return;
            }
            else if (this.ActiveControl.Name.Equals("button_Close") &&
                     button_Close.Focused)
            {
                return;
            }
            else
            {
                CheckShutOffTorqueValue();
            }
        }

        /// <summary>
        /// シャットオフ軸力値　入力欄Validated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>（作成）2016/04/22</remarks>
        private void textBox_TargetTorqueValue_Validated(object sender, EventArgs e)
        {
            //値に応じて再度ボタンと入力欄の使用可否制御を行う
            ButtonTextBoxONOFF();
        }
        #endregion //シャットオフ閾値

        #region 作業履歴のリスト化（トルクオフセット用）
        /// <summary>
        /// 作業一覧作成
        /// </summary>
        /// <param name="bAllNOK">[入]全ての作業が無効な場合、一覧を見出しのみにするかどうか</param>
        /// <param name="iLatest">[出]最初の有効な作業の一覧上の位置</param>
        /// <returns>True：有効な作業有,False：なし</returns>
        /// <remarks>（作成）2016/02/22　(更新)2016/09/28（修正）</remarks>
        private bool MakeWorkList(bool bAllNOK, ref int iLatest)
        {
            // Builds lstWorkInfo from lstWorkSummary: a header at index 0, then one entry per run
            // whose WorkResult is true. It returns false only when there were runs and every one
            // was invalid; an empty summary returns true with just the header.
            bool bRtnList = true;

            ///<param name="lstWF">作業一覧情報リスト</param>
            List<UserControl_WorkList.WorkListInfo> lstWF = new List<UserControl_WorkList.WorkListInfo>();

            #region リスト識別子作成
            int iAddWorkInfoNum = 0;
            // Entry numbers count only added entries. With runs valid, invalid, valid, the list is
            // numbered header 0, then 1 and 2.
            UserControl_WorkList.WorkListInfo clsWLInfo = new UserControl_WorkList.WorkListInfo(iAddWorkInfoNum++,
                                                                                                false,  //削除
                                                                                                WORK_TYPE_HEADER,   //種別
                                                                                                true,   //作業結果
                                                                                                0,            //作業結果トルク
                                                                                                0,            //実軸力値
                                                                                                0,            //比率
                                                                                                0,            //CTin
                                                                                                0,            //DTin
                                                                                                0,            //CTby
                                                                                                0,            //DTby
                                                                                                0,            //作業番号
                                                                                                "",           //フォルダパス
                                                                                                "");          //SDTファイル名
            lstWF.Add(clsWLInfo);
            #endregion

            //現在表示している作業の数
            int iWorkMax = lstWorkSummary.Count;
            //作業結果が無効だったWork数
            int iNG_workNum = 0;

            // iLatest becomes the list index of the first valid run, which is 1 whenever one
            // exists, and stays -1 otherwise.
            iLatest = -1;

            //作業が有る場合
            if (iWorkMax != 0)
            {
                #region 作業の数繰り返す
                for (int ii = 0; ii < iWorkMax; ii++)
                {
                    #region 作業番号表示（有効/無効）
                    //オフセット算出済みかどうか
                    int iCFlg = WORK_TYPE_NOT_CALCULATED;

                    if (lstWorkSummary[ii].OffsetCalc == true)
                    {
                        iCFlg = WORK_TYPE_CALCULATED;
                    }

                    //作業結果です
                    bool bRealResult = true;

                    //作業が無効だったら
                    if (lstWorkSummary[ii].WorkResult == false)
                    {
                        //作業結果ではありません
                        bRealResult = false;

                        //無効作業のカウント
                        iNG_workNum++;

                        #region 履歴ファイルを戻してあげる
                        // An invalid run's SDT file moves from its run folder to the parent
                        // folder; a failure is logged and the run is still left out.
                        try
                        {
                            //続き_生SDTファイル移動元
                            //SDTファイル名
                            string strFrom = lstWorkSummary[ii].FolderPath + Path.DirectorySeparatorChar + lstWorkSummary[ii].SdtFileName;
                            //続き_生SDTファイル移動先
                            string strDest = Path.GetDirectoryName(lstWorkSummary[ii].FolderPath) + Path.DirectorySeparatorChar + lstWorkSummary[ii].SdtFileName;
                            if (File.Exists(strFrom))
                            {
                                File.Move(strFrom, strDest);
                            }
                        }
                        catch (Exception ex)
                        {
                            CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                        }
                        #endregion

                        //作業一覧に載せず次の情報取得を行う
                        continue;
                    }
                    else
                    {
                        //最初の有効な作業の位置
                        if (iLatest == -1)
                        {
                            iLatest = lstWF.Count;
                        }
                    }
                    #endregion 

                    #region 作業情報一覧作成
                    //作業結果トルク
                    double dATout = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[ii].TorqueResult);

                    //実白物試験値
                    double dATbyPC = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[ii].ActualTorque);

                    //ﾊﾟｰｾﾝﾄ
                    double dPCTout = lstWorkSummary[ii].Percent;

                    //CT値
                    double dCTinTool = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[ii].CTinTool);

                    //DT値
                    double dDTinTool = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[ii].DTinTool);

                    //作業番号
                    uint uiNo = lstWorkSummary[ii].WorkNumber;

                    //パソコンが計算したＣＴ値による表示用
                    double dCTbyPC = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[ii].CTbyPC);

                    //パソコンが計算したＤＴ値による表示用
                    double dDTbyPC = CommonDefine.ChangeUnitTorqueVal(lstWorkSummary[ii].DTbyPC);

                    //SDTファイル
                    string strFP = lstWorkSummary[ii].FolderPath;
                    string strSF = lstWorkSummary[ii].SdtFileName;

                    // Torques, CT and DT are converted to display units here, while Percent is
                    // taken as stored.
                    UserControl_WorkList.WorkListInfo clsTmp = new UserControl_WorkList.WorkListInfo(iAddWorkInfoNum++,
                                                                                                      false,  //削除
                                                                                                      iCFlg,       //種別
                                                                                                      bRealResult, //作業結果
                                                                                                      dATout,      //作業結果トルク
                                                                                                      dATbyPC,     //実軸力値
                                                                                                      dPCTout,     //比率
                                                                                                      dCTinTool,   //CTin
                                                                                                      dDTinTool,   //DTin
                                                                                                      dCTbyPC,     //CTby
                                                                                                      dDTbyPC,     //DTby
                                                                                                      uiNo,        //作業番号
                                                                                                      strFP,       //フォルダパス
                                                                                                      strSF);      //SDTファイル名
                    //作業一覧リストへ登録
                    lstWF.Add(clsTmp);
                    #endregion
                }
                #endregion

                //すべての作業結果が無効だったら
                if (iNG_workNum == iWorkMax)
                {
                    // With bAllNOK the list is reset to just the header entry.
                    bRtnList = false;

                    #region 指定があれば、見出しのみにする
                    if (bAllNOK)
                    {
                        lstWF.Clear();
                        //見出し情報は残す
                        lstWF.Add(clsWLInfo);
                    }
                    #endregion
                }
            }

            //作業一覧を更新
            lstWorkInfo = new List<UserControl_WorkList.WorkListInfo>(lstWF);

            return bRtnList;
        }
        #endregion

        #region シャットオフ値判定
        /// <summary>
        /// シャットオフ値入力欄値チェック
        /// </summary>
        /// <param name="bShowMsgBox">チェックエラー時メッセージボックスを表示するかどうか</param>
        /// <remarks>（作成）2016/02/22</remarks>
        private void CheckShutOffTorqueValue(bool bShowMsgBox = true)
        {
            // Sets bOKShutOffTorque, which gates Apply in State2 and State5, and colours the box;
            // blank or whitespace text fails at once.
            TextBox txtBox = textBox_TargetTorqueValue;
            if (string.IsNullOrWhiteSpace(txtBox.Text) == true)
            {
                //シャットオフ軸力値を入力してください。
                string strErrText = Resources.MSG_CCD03;

                //入力欄背景色
                txtBox.BackColor = CommonDefine.TbAttentionColor;

                //判定エラー
                if (bShowMsgBox == true)
                {
                    MessageBox.Show(strErrText,
                                    Resources.CMNstrMsgCaptionErr,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //シャットオフ値判定
                bOKShutOffTorque = false;

                return;
            }

            //入力欄値チェック
            string strTmp = txtBox.Text;

            //入力値判定
            CommonDefine.DecimalCheck(ref strTmp, false);

            // DecimalCheck may rewrite the text, and the rewritten value goes back into the box
            // before the range check reads it.
            txtBox.Text = strTmp;

            //戻り値
            Decimal dMin = 0;
            Decimal dMax = 0;

            //入力範囲チェック
            if (CommonDefine.CheckInputRange(editListParamRange, txtBox, ref dMin, ref dMax) ==
                 CommonDefine.SYNETIX_RESULT.NG)
            {
                // The message shows both bounds with one decimal, e.g. 5.0 – 60.0, in place of
                // CommonDefine.REPLACE_RANGE.
                string strMinMax = dMin.ToString("F1") + " – " + dMax.ToString("F1");

                //入力範囲のメッセージ
                string strErrText = Resources.MSG_FHD03;

                strErrText = strErrText.Replace(CommonDefine.REPLACE_RANGE, strMinMax);

                //入力欄背景色
                txtBox.BackColor = CommonDefine.TbAttentionColor;

                if (bShowMsgBox == true)
                {
                    MessageBox.Show(strErrText,
                                    Resources.CMNstrMsgCaptionErr,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                //シャットオフ値判定
                bOKShutOffTorque = false;

                return;
            }

            //入力欄背景色
            txtBox.BackColor = CommonDefine.TbNormalColor;

            //シャットオフ値判定
            bOKShutOffTorque = true;

            return;
        }
        #endregion

        #region トルクオフセット用パラメータ作成
        /// <summary>
        /// T1・T2のパラメータ生成
        /// </summary>
        /// <param name="bMode">ツールモード[true：最小出力モード,false：通常]</param>
        /// <returns>パラメータ情報</returns>
        /// <remarks>（作成）2016/04/22</remarks>
        private ParameterInfo MakeT1T2parameterInfo(bool bMode)
        {
            ///<param name="iIdx">検索したインデックスを一旦格納しておく</param>
            int iIdx;

            //原本のパラメータから作成する
            ParameterInfo clsPInfo = clsParameterInfoOrigin.Clone();

            // Both modes start from the original snapshot and take the shut-off target, socket
            // length, speed and pending CT/DT. Torque, angle, rundown and retightening limits are
            // set to the edges of editListParamRange. Each named item must be in that list, since
            // FindIndex returns -1 otherwise and the indexer throws.
            if (bMode)
            {
                #region 最小出力時
                // Minimum output mode also clears cross-thread reduction and cancel-before-snug,
                // sets the snug delay to its minimum and fixes hits at ShutOff_HitsCount, 4.
                clsPInfo.ToolMode = 3;

                //シャットオフトルク値
                clsPInfo.TorqueTarget = stOffsetSettings.dTargetTorque;
                //上限トルク値
                iIdx = editListParamRange.FindIndex(n => n.Item == "UpperLimitTorque");
                clsPInfo.TorqueMAXlimit = editListParamRange[iIdx].Max;
                //下限トルク値
                iIdx = editListParamRange.FindIndex(n => n.Item == "LowerLimitTorque");
                clsPInfo.TorqueMINlimit = editListParamRange[iIdx].Min;
                //値を格納して、T1を作る
                stOffsetSettings.dCT = dCalculatedCT;
                // Copying into stOffsetSettings is a side effect: Close later sends these same
                // CT/DT values.
                stOffsetSettings.dDT = dCalculatedDT;
                //トルクオフセットCＴ
                clsPInfo.TorqueOffsetCT = stOffsetSettings.dCT;
                //トルクオフセットＤＴ
                clsPInfo.TorqueOffsetDT = stOffsetSettings.dDT;
                //角度範囲上限
                iIdx = editListParamRange.FindIndex(n => n.Item == "AngleNLUpperLimit");
                clsPInfo.AngleNLmaxlimit = editListParamRange[iIdx].Max;
                //角度範囲下限
                iIdx = editListParamRange.FindIndex(n => n.Item == "AngleNLLowerLimit");
                clsPInfo.AngleNLminlimit = editListParamRange[iIdx].Min;
                //角度判定範囲上限
                iIdx = editListParamRange.FindIndex(n => n.Item == "AngleASUpperLimit");
                clsPInfo.AngleASmaxlimit = editListParamRange[iIdx].Max;
                //角度判定範囲下限
                iIdx = editListParamRange.FindIndex(n => n.Item == "AngleASLowerLimit");
                clsPInfo.AngleASminlimit = editListParamRange[iIdx].Min;
                //逆締め防止制御無効
                clsPInfo.DisableReverse = false;
                //増し締め防止角度
                iIdx = editListParamRange.FindIndex(n => n.Item == "RundownErrDetection");
                clsPInfo.RundownErrDetecValue = editListParamRange[iIdx].Min;
                //手締め防止角度
                iIdx = editListParamRange.FindIndex(n => n.Item == "RetightPrevention");
                clsPInfo.RetightPrevention = editListParamRange[iIdx].Min;
                //クロススレッド低減処理
                clsPInfo.CrossThreadReduction = 0;

                //プレANG測定中断
                clsPInfo.CancelBeforeSnug = false;

                //スナグ検出遅延
                iIdx = editListParamRange.FindIndex(n => n.Item == "SnugDetectDelay");
                clsPInfo.SnugDetectDelay = editListParamRange[iIdx].Min;

                //ソケット長さコンボボックスを反映させる
                clsPInfo.TorqueSocketLength = stOffsetSettings.iSocketLength;

                //Hit数を4固定する
                clsPInfo.HitsNumber = ShutOff_HitsCount;

                //定速度制御速度
                clsPInfo.ConstantSpeedControlSpeed = stOffsetSettings.iConstantSpeed;
                #endregion
            }
            else
            {
                #region 通常時
                // Normal mode uses the other tool mode and 0 hits. Fields set only in the minimum
                // output branch keep their snapshot values.
                clsPInfo.ToolMode = 5;

                //シャットオフトルク値
                clsPInfo.TorqueTarget = stOffsetSettings.dTargetTorque;
                //上限トルク値
                iIdx = editListParamRange.FindIndex(n => n.Item == "UpperLimitTorque");
                clsPInfo.TorqueMAXlimit = editListParamRange[iIdx].Max;
                //下限トルク値
                iIdx = editListParamRange.FindIndex(n => n.Item == "LowerLimitTorque");
                clsPInfo.TorqueMINlimit = editListParamRange[iIdx].Min;
                //値を格納して、T1を作る
                stOffsetSettings.dCT = dCalculatedCT;
                stOffsetSettings.dDT = dCalculatedDT;
                //トルクオフセットCＴ
                clsPInfo.TorqueOffsetCT = stOffsetSettings.dCT;
                //トルクオフセットＤＴ
                clsPInfo.TorqueOffsetDT = stOffsetSettings.dDT;
                //角度範囲上限
                iIdx = editListParamRange.FindIndex(n => n.Item == "AngleNLUpperLimit");
                clsPInfo.AngleNLmaxlimit = editListParamRange[iIdx].Max;
                //角度範囲下限
                iIdx = editListParamRange.FindIndex(n => n.Item == "AngleNLLowerLimit");
                clsPInfo.AngleNLminlimit = editListParamRange[iIdx].Min;
                //角度判定範囲上限
                iIdx = editListParamRange.FindIndex(n => n.Item == "AngleASUpperLimit");
                clsPInfo.AngleASmaxlimit = editListParamRange[iIdx].Max;
                //角度判定範囲下限
                iIdx = editListParamRange.FindIndex(n => n.Item == "AngleASLowerLimit");
                clsPInfo.AngleASminlimit = editListParamRange[iIdx].Min;
                //逆締め防止制御無効
                clsPInfo.DisableReverse = false;
                //増し締め防止角度
                iIdx = editListParamRange.FindIndex(n => n.Item == "RundownErrDetection");
                clsPInfo.RundownErrDetecValue = editListParamRange[iIdx].Min;
                //手締め防止角度
                iIdx = editListParamRange.FindIndex(n => n.Item == "RetightPrevention");
                clsPInfo.RetightPrevention = editListParamRange[iIdx].Min;

                //ソケット長さコンボボックスを反映させる
                clsPInfo.TorqueSocketLength = stOffsetSettings.iSocketLength;

                //Hit数は0
                clsPInfo.HitsNumber = 0;

                //定速度制御速度
                clsPInfo.ConstantSpeedControlSpeed = stOffsetSettings.iConstantSpeed;
                #endregion
            }

            return clsPInfo;
        }
        #endregion

        #region 作業一覧改定
        /// <summary>
        /// 作業リスト再表示
        /// </summary>
        /// <remarks>（作成）2016/02/22　(更新)2017.02.13（引継フォルダ変更箇所）</remarks>
        public void RenewalWork()
        {
            #region 測定履歴ファイル取得
            // Reads runs from the acquire folder. The first MakeWorkList moves invalid runs' files
            // out and decides whether anything valid was acquired.
            CommonDefine.MakeWorkList(strOffsetAcquireFolder, ref lstWorkSummary);
            #endregion //測定履歴ファイル取得

            int iWorkNum = 0;
            bool bRt = MakeWorkList(true, ref iWorkNum);

            // 履歴のある場合
            if (bRt)
            {
                #region 作業履歴フォルダの移動
                int iMax = 0;
                List<CommonDefine.CopyDirInfo> lstCpyDir = new List<CommonDefine.CopyDirInfo>();

                // Only when that check passes is the acquire folder copied into the history
                // folder, which then feeds the list.
                CommonDefine.CopyDirectory(strOffsetAcquireFolder, strOffsetHistoryFolder, false, false, false, ref iMax, ref lstCpyDir);
                #endregion
            }

            #region 測定履歴ファイル再取得
            // The list is rebuilt from whatever the history folder now holds.
            CommonDefine.MakeWorkList(strOffsetHistoryFolder, ref lstWorkSummary);
            #endregion //測定履歴ファイル再取得

            //すべてのチェックを外してから
            iSelectedWorkNumber = -1;

            //作業一覧を更新
            MakeWorkList(true, ref iWorkNum);

            //一件以上作業がある場合
            if (lstWorkInfo.Count > 1)
            {
                // The first valid run is selected when any is listed; otherwise the selection
                // stays -1.
                iSelectedWorkNumber = iWorkNum;
            }

            //作業一覧を再描画
            uctrWorkList.RenewalTablePanel(lstWorkInfo, iSelectedWorkNumber);

            //現在の作業状態によって、値の表示をする
            ShowCTDT();
            //作業が実施されたら結果状態へ
            if (iState == OffsetState.State3)
            {
                // State3 moves to State4 even when nothing valid was acquired.
                iState = OffsetState.State4;
            }

            //使用可否切り替え
            ButtonTextBoxONOFF();

            //有効な作業履歴が無い場合
            if (bRt == false)
            {
                // With no valid run, the user may accept an estimated correction. The
                // UserControl_Parameter amounts are added to the pending CT and DT and sent at
                // once, and each Yes adds them again on top of the current values.
                string strMsg = Resources.MSG_FOT33 + Environment.NewLine + Resources.MSG_FOT39;
                fmMsgBoxTool = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, strMsg, Resources.CMNbtnNO, Resources.CMNbtnYES, true, false, true);

                DialogResult result = fmMsgBoxTool.ShowDialog();
                if (fmMsgBoxTool != null)
                {
                    fmMsgBoxTool.Dispose();
                    fmMsgBoxTool = null;
                    drRtnTool = result;
                }

                if (drRtnTool == DialogResult.Yes)
                {
                    //概算値で補正
                    dCalculatedCT += UserControl_Parameter.OffsetCTalpha;
                    dCalculatedDT += UserControl_Parameter.OffsetDTbeta;
                    textBox_OffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(dCalculatedCT).ToString("F2");
                    textBox_OffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(dCalculatedDT).ToString("F2");

                    //補正した値をツールに送信する
                    button_Apply_Click(this, new EventArgs());
                }
            }

            #region 取り込んだ履歴フォルダの削除
            try
            {
                // The acquire folder is deleted at the end so the next acquisition starts empty; a
                // failure is only logged.
                Directory.Delete(strOffsetAcquireFolder, true);
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
            }
            #endregion //取り込んだ履歴フォルダの削除
        }

        /// <summary>
        /// 作業リスト再表示（トルクオフセット用）
        /// </summary>
        /// <remarks>（作成）2016/02/22　(更新)2017/02/13（引継フォルダ変更箇所）</remarks>
        private void RenewalWorkInCalc()
        {
            #region 作業履歴保存フォルダから測定履歴ファイル取得
            // Rebuilds from the history folder alone after a delete; bAllNOK false keeps the list
            // exactly as MakeWorkList built it.
            CommonDefine.MakeWorkList(strOffsetHistoryFolder, ref lstWorkSummary);
            #endregion

            //すべてのチェックを外してから
            iSelectedWorkNumber = -1;

            //作業一覧を更新
            int iWorkNum = 0;
            bool bRt = MakeWorkList(false, ref iWorkNum);

            if (bRt == false)
            {
                iSelectedWorkNumber = -1;

                ShowCTDT();
            }
            else
            {
                //一件以上作業がある場合
                if (lstWorkInfo.Count > 1)
                {
                    iSelectedWorkNumber = iWorkNum;

                    // Selection goes through CallBackSelectWorkEvent, so the CT/DT display and the
                    // State4/State5 choice follow the first valid run.
                    CallBackSelectWorkEvent(this, new CommonDefine.SelectTagEventArgs(iSelectedWorkNumber));
                }
            }

            //作業一覧を再描画
            uctrWorkList.RenewalTablePanel(lstWorkInfo, iSelectedWorkNumber);

            if (bRt)
            {
                //作業が実施されたら結果状態へ
                if (iState == OffsetState.State3)
                {
                    iState = OffsetState.State4;
                }
            }
            else
            {
                //作業が削除されたら、取得待ち状態へ
                if ((iState == OffsetState.State4) ||
                     (iState == OffsetState.State5))
                {
                    // When no valid run is left, State4 and State5 fall back to State3.
                    iState = OffsetState.State3;
                }
            }

            //使用可否切り替え
            ButtonTextBoxONOFF();
        }
        #endregion

        #region ツールからの操作
        /// <summary>
        /// ツール接続状態の変更
        /// </summary>
        /// <param name="bEnable">ツール接続かどうか</param>
        public void ChangeButtonONOFF(bool bEnable)
        {
            // Any open confirmation dialog is closed first with drRtnTool set to No, so a
            // connection change cancels a pending minimum output or estimate prompt.
            if (fmMsgBoxTool != null)
            {
                drRtnTool = DialogResult.No;
                fmMsgBoxTool.Close();
                fmMsgBoxTool.Dispose();
                fmMsgBoxTool = null;
            }
            bToolConnected = bEnable;

            //ツールを接続時
            if (bToolConnected && bWaitTOOLpullout)
            {
                // Reconnecting clears bWaitTOOLpullout, which enables Acquire in State3 and
                // State4; disconnecting leaves the flag as it was.
                bWaitTOOLpullout = false;
            }

            //使用可否切り替え
            ButtonTextBoxONOFF();
        }

        /// <summary>
        /// 「Acquire」ボタンを押下出来ないようにする
        /// </summary>
        public void ChangeAcquireButtonFalse()
        {
            // Only sets the flag; the controls change on the next ButtonTextBoxONOFF call.
            bWaitTOOLpullout = true;
        }

        #region トルクオフセットからのApply完了通知受信
        /// <summary>
        /// メインページからのApply結果受信
        /// </summary>
        /// <param name="bResult">送信成功かどうか</param>
        /// <remarks>（作成）2016/02/22　(更新)2016/10/03（修正）</remarks>
        public void ReceiveApplyResult(Boolean bResult)
        {
            //送信成功
            if (bResult)
            {
                //「Apply」ボタンを押した状態でClose処理にいくおそれが出てしまうため
                stOffsetSettings.bApplyExecuted = true;

                //削除チェックをすべて外す
                CallBackButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(BTN_WORK_DELETE_OFF, 0, null, DM_TYPE_DEFAULT, null));

                //送信されたら取得待ち状態へ
                if (iState == OffsetState.State2)
                {
                    // After a successful write, bApplyExecuted makes Close resend the values and
                    // every delete check is cleared; State2 then waits for runs in State3.
                    iState = OffsetState.State3;
                }
                //算出済みの状態でApplyが押された場合
                else if (iState == OffsetState.State5)
                {
                    // Applying from State5 also restarts at State3: rows are locked, Check is
                    // disabled and the audited torque is cleared until new runs arrive.
                    iState = OffsetState.State3;

                    //作業一覧を使用不可に
                    uctrWorkList.ChangeTagEnable(false);

                    //計算ボタンも使用不能に
                    button_Calculation.Enabled = false;

                    //（作成）2016/04/22
                    textBox_ActualTorqueValue.Text = "";
                    textBox_ActualTorqueValue.Enabled = false;
                }

                //使用可否切り替え
                ButtonTextBoxONOFF();
            }

            //Closeボタン押下で閉じている場合は使用不可のまま
            if (bCloseMode)
            {
                // A failed write only re-enables the form, and during Close it stays disabled
                // because the form is closing.
                Enabled = false;
                return;
            }
            Enabled = true;
        }
        #endregion
        #endregion //ツールからの操作

        /// <summary>
        /// 選択中の作業のＣＴ／ＤＴを表示する
        /// </summary>
        private void ShowCTDT()
        {
            //算出結果が規定範囲内かどうか
            bool bFlag = false;

            //作業を選択している場合のみ、数値を入れ替え
            double dCT = 0;
            double dDT = 0;
            // There are three cases. A calculated selected run loads its CT/DT, converted back to
            // Nm, as the pending values and shows them. An uncalculated selection, the header
            // included, shows 0.00 for both and leaves the pending values. No selection reparses
            // and reformats the current texts.
            if (iSelectedWorkNumber >= 0)
            {
                //算出済みの作業なら
                if (lstWorkInfo[iSelectedWorkNumber].iType == WORK_TYPE_CALCULATED)
                {
                    dCalculatedCT = CommonDefine.ChangeNmTorqueVal(lstWorkInfo[iSelectedWorkNumber].dCTbyPC);
                    dCalculatedDT = CommonDefine.ChangeNmTorqueVal(lstWorkInfo[iSelectedWorkNumber].dDTbyPC);
                    dCT = lstWorkInfo[iSelectedWorkNumber].dCTbyPC;
                    dDT = lstWorkInfo[iSelectedWorkNumber].dDTbyPC;

                    //PCT
                    if ((CommonDefine.OFFSET_PERCENT_MIN <= lstWorkInfo[iSelectedWorkNumber].dPercent) &&
                         (lstWorkInfo[iSelectedWorkNumber].dPercent <= CommonDefine.OFFSET_PERCENT_MAX))
                    {
                        //表示色をOK色に
                        bFlag = true;
                    }
                }
            }
            else
            {
                dCT = double.Parse(textBox_OffsetCT.Text);
                dDT = double.Parse(textBox_OffsetDT.Text);
            }

            textBox_OffsetCT.Text = dCT.ToString("F2");
            textBox_OffsetDT.Text = dDT.ToString("F2");

            // The OK text colour is used only for a calculated run whose percent lies within
            // OFFSET_PERCENT_MIN to OFFSET_PERCENT_MAX inclusive.
            if (bFlag)
            {
                //背景色
                textBox_OffsetCT.BackColor = CommonDefine.CtrlNormalColor;
                //文字色
                textBox_OffsetCT.ForeColor = CommonDefine.OffsetCTOKColor;
                //背景色
                textBox_OffsetDT.BackColor = CommonDefine.CtrlNormalColor;
                //文字色
                textBox_OffsetDT.ForeColor = CommonDefine.OffsetCTOKColor;
            }
            else
            {
                //背景色
                textBox_OffsetCT.BackColor = CommonDefine.CtrlNormalColor;
                //文字色
                textBox_OffsetCT.ForeColor = CommonDefine.LblNormalForeColor;
                //背景色
                textBox_OffsetDT.BackColor = CommonDefine.CtrlNormalColor;
                //文字色
                textBox_OffsetDT.ForeColor = CommonDefine.LblNormalForeColor;
            }
        }

        #region 作業内容からオフセットに使うところ抽出

        #region 4_3.3  擬似トルク波形・CT・DT算出

        #region スナグポイントを検索
        /// <summary>
        /// 測定データから最大値×しきい値係数を超えるスナグポイントを検出
        /// </summary>
        /// <param name="clsWInfo">波形情報クラス</param>
        /// <param name="dDval">しきい値係数：0.5固定</param>
        /// <param name="usHC">出力：ｽﾅｸﾞﾎﾟｲﾝﾄでの打撃数</param>
        /// <returns>スナグポイント発見:その位置、未発見：-1</returns>
        /// <remarks>（作成）2015.06.18</remarks>
        private int SearchSnugPoint432(WorkInformation clsWInfo, double dDval, ref ushort usHC)
        {
            // Scans from the last sample backwards. A sample at or above the threshold becomes the
            // candidate and resets the below-count, and two consecutive samples below end the
            // scan. Example, threshold 5: torques 9,2,1,8,10 return 3, while 9,4,8,10 bridge the
            // single dip and return 0.
            int iSnugNum = -1;
            // しきい値未満が続いた数
            int iRecCount = 0;

            // The threshold is Offset_D times the peak, e.g. a peak of 10 gives 5.
            double dThresh = CalculateThresh432(clsWInfo, dDval);

            int iCount = clsWInfo.WaveData.Count;

            for (int ii = iCount - 1; ii >= 0; ii--)
            {
                if (clsWInfo.WaveData[ii].dTorqueV < dThresh)
                {
                    iRecCount++;

                    if (iRecCount >= 2)
                    {
                        break;
                    }
                }
                else
                {
                    // usHC receives the hit count of the returned sample; it keeps its incoming
                    // value when -1 is returned.
                    usHC = clsWInfo.WaveData[ii].usHitCount;
                    iSnugNum = ii;
                    iRecCount = 0;
                }
            }

            return iSnugNum;
        }

        /// <summary>
        /// 最大値×しきい値係数の値を算出
        /// </summary>
        /// <param name="clsWI">波形情報クラス</param>
        /// <param name="dD">しきい値係数：0.5固定</param>
        /// <returns>最大値×しきい値係数</returns>
        /// <remarks>（作成）2015.06.18</remarks>
        private double CalculateThresh432(WorkInformation clsWI, double dD)
        {
            // The peak starts at 0, so with no positive torque the threshold is 0 and every
            // non-negative sample qualifies.
            double dMax = 0;

            int iCount = clsWI.WaveData.Count;

            for (int ii = 0; ii < iCount; ii++)
            {
                if (clsWI.WaveData[ii].dTorqueV > dMax)
                {
                    dMax = clsWI.WaveData[ii].dTorqueV;
                }
            }

            return dMax * dD;
        }
        #endregion 

        #region n0を求める
        /// <summary>
        /// n0算出
        /// </summary>
        /// <param name="clsWInfo">波形情報クラス</param>
        /// <param name="dA">傾きA値</param>
        /// <param name="dB">セグメントB値</param>
        /// <returns>n0</returns>
        /// <remarks>（作成）2015.06.18</remarks>
        private int SearchGapNumberOfHits434(WorkInformation clsWInfo, double dA, double dB)
        {
            // Finds N0 from the fitted line torque = A·angle + B. -B/A is the angle where the line
            // crosses zero, and N0 is the hit count of the last sample below it. Example: A 0.2
            // and B -2 give 10, so angles 5, 8, 12 with hits 1, 2, 3 give N0 2. A negative or NaN
            // crossing gives 0, and -1 means no sample lies below.
            int iN0 = -1;

            // 近似直線が0となるAngle
            double dDiv = -dB / dA;

            if (dDiv >= 0)
            {
                int iCount = clsWInfo.WaveData.Count;
                for (int ii = iCount - 1; ii >= 0; ii--)
                {
                    // Angleが近似直線の0点より前のデータ
                    if (clsWInfo.WaveData[ii].uiAngleRundown < dDiv)
                    {
                        // Hit値を格納
                        iN0 = clsWInfo.WaveData[ii].usHitCount;
                        break;
                    }
                }
            }
            else
            {
                //近似直線の0点がマイナスの場合はN0=0
                iN0 = 0;
            }

            return iN0;
        }
        #endregion

        #region 回帰直線の近似係数を算出
        /// <summary>
        /// 回帰直線の近似係数Ａ、Ｂ出力
        /// </summary>
        /// <param name="clsWInfo">波形情報クラス</param>
        /// <param name="iCtp">ｽﾅｸﾞﾎﾟｲﾝﾄﾃﾞｰﾀ番号</param>
        /// <param name="dA">算出された近似係数A</param>
        /// <param name="dB">算出された近似係数B</param>
        /// <returns>算出成功:true、算出失敗:false</returns>
        /// <remarks>
        /// （作成）2015.06.18
        /// （更新）2016/03/04（変数名修正）</remarks>
        private bool CalculateApproximationCoeff433(WorkInformation clsWInfo, int iCtp, ref double dA, ref double dB)
        {
            //戻り値
            bool bRtn = false;

            //Angleをx、Torqueをyとする
            double dX = 0;
            // Least squares of torque (y) on rundown angle (x) from the snug point to the end: A =
            // Σ(dx·dy)/Σ(dx²) and B = mean y − A·mean x. Example: angles 10, 20, 30 with torques
            // 2, 4, 6 give A 0.2 and B 0.
            double dY = 0;

            //xの偏差の2乗和
            double dThrow_x = 0;
            //xとyの偏差の積和
            double dBunsi_B = 0;

            int iCount = clsWInfo.WaveData.Count;

            for (int ii = iCtp; ii < iCount; ii++)
            {
                // Torqueの総和
                dY += (double)clsWInfo.WaveData[ii].dTorqueV;
                // Angleの総和
                dX += clsWInfo.WaveData[ii].uiAngleRundown;
            }

            // iCtp comes from SearchSnugPoint432 and is below the sample count, so the divisor is
            // positive. Equal angles make Σdx² and Σdx·dy both 0, so A is NaN and false is
            // returned.
            if (iCount - iCtp != 0)
            {
                double _dYtotal = dY / (double)(iCount - iCtp);
                double _dXtotal = dX / (double)(iCount - iCtp);

                for (int ii = iCtp; ii < iCount; ii++)
                {
                    dThrow_x += Math.Pow(clsWInfo.WaveData[ii].uiAngleRundown - _dXtotal, 2);
                    dBunsi_B += (clsWInfo.WaveData[ii].uiAngleRundown - _dXtotal) * ((double)clsWInfo.WaveData[ii].dTorqueV - _dYtotal);
                }

                dA = dBunsi_B / dThrow_x;
                dB = _dYtotal - dA * _dXtotal;

                //NaNなら算出失敗
                if (!double.IsNaN(dA) && !double.IsNaN(dB))
                {
                    bRtn = true;
                }
            }

            return bRtn;
        }
        #endregion

        #region CT・DT算出
        /// <summary>
        /// スナグポイント以降の実測値と擬似トルク波形から回帰直線を算出し、CTおよびDTを算出
        /// </summary>
        /// <param name="clsWInfo">波形情報クラス</param>
        /// <param name="iCtp">ｽﾅｸﾞﾎﾟｲﾝﾄﾃﾞｰﾀ番号</param>
        /// <param name="dETorque">算出済みの擬似トルク波形</param>
        /// <param name="dCT">算出されたＣＴ値</param>
        /// <param name="dDT">算出されたＤＴ値</param>
        /// <returns>算出成功:true、算出失敗:false</returns>
        /// <remarks>（作成）2015.06.19</remarks>
        private bool CalculateCTDT437(WorkInformation clsWInfo, int iCtp, double[] dETorque,
                                      ref double dCT, ref double dDT)
        {
            //戻り値
            bool bRtn = false;

            //計算用
            double dX = 0, dY = 0;
            // Uses the same regression as CalculateApproximationCoeff433, with measured torque as
            // x and the estimated torque as y: CT is the slope and DT the intercept. Example:
            // measured 20, 40 with estimates 30, 50 give CT 1 and DT 10.
            double dXX = 0;
            double dAA1 = 0;

            int iCount = clsWInfo.WaveData.Count;

            #region 平均はスナグポイント後の実測値をスナグ後のデータ数で割った値
            for (int ii = iCtp; ii < iCount; ii++)
            {
                //実測値にNaNが含まれる場合は算出失敗
                if (double.IsNaN(clsWInfo.WaveData[ii].dTorqueV))
                {
                    // One NaN measured sample from the snug point on fails the whole calculation.
                    return bRtn;
                }

                //実測値をx、擬似トルクをyとする
                dX += (double)clsWInfo.WaveData[ii].dTorqueV;
                dY += dETorque[ii];
            }

            if (iCount - iCtp != 0)
            {
                double _dXtotal = dX / (double)(iCount - iCtp);
                double _dYtotal = dY / (double)(iCount - iCtp);
                for (int ii = iCtp; ii < iCount; ii++)
                {
                    dXX += Math.Pow((double)clsWInfo.WaveData[ii].dTorqueV - _dXtotal, 2);
                    dAA1 += ((double)clsWInfo.WaveData[ii].dTorqueV - _dXtotal) * ((double)dETorque[ii] - _dYtotal);
                }

                // Equal measured torques after the snug point give 0/0, so CT is NaN and false is
                // returned.
                dCT = dAA1 / dXX;
                dDT = _dYtotal - dCT * _dXtotal;

                //NaNなら算出失敗
                if (!double.IsNaN(dCT) && !double.IsNaN(dDT))
                {
                    bRtn = true;
                }
            }
            #endregion

            return bRtn;
        }
        #endregion

        #region 擬似トルク波形（ET1, ET2,…, ETn）を算出する
        /// <summary>
        /// トルク変換係数α・βから擬似トルク波形算出
        /// </summary>
        /// <param name="clsWInfo">波形情報クラス</param>
        /// <param name="iCtp">ｽﾅｸﾞﾎﾟｲﾝﾄﾃﾞｰﾀ番号</param>
        /// <param name="iN0">ﾕｰｻﾞｰｶｳﾝﾄｵﾌｾｯﾄ</param>
        /// <param name="dAa">算出済みトルク変換係数α</param>
        /// <param name="dB">算出済みトルク変換係数β</param>
        /// <param name="dActual">実白物試験値</param>
        /// <returns>擬似トルク波形</returns>
        /// <remarks>（作成）2015.06.19</remarks>
        private double[] CalculateEstimatedTorque436(WorkInformation clsWInfo, int iCtp, int iN0,
                                                     double dAa, double dB, double dActual)
        {
            // Each estimate is audited × α × √(hits − N0) / (last angle − β). Since β is last
            // angle − α·√(last hits − N0), this equals audited × √((hits − N0)/(last hits − N0)),
            // so the last sample gets the audited torque. Example: audited 50, last hits 9, hits 4
            // and N0 0 give 50 × 2/3 ≈ 33.3.
            int iCount = clsWInfo.WaveData.Count;
            // Entries before the snug point stay 0, and CalculateCTDT437 starts reading at iCtp.
            // With α 0 the divisor is 0 and every estimate is NaN, which then fails
            // CalculateCTDT437.
            double[] dRtn = new double[iCount];

            for (int ii = iCtp; ii < iCount; ii++)
            {
                // 実白物試験値 / (最終データのAngle - トルク変換係数β)
                dRtn[ii] = dActual / (clsWInfo.WaveData[iCount - 1].uiAngleRundown - dB);

                // × トルク変換係数α × √(Hit - N0)
                dRtn[ii] = dRtn[ii] * dAa * Math.Sqrt((double)clsWInfo.WaveData[ii].usHitCount - (double)iN0);
            }

            return dRtn;
        }
        #endregion

        #region トルク変換係数α, βを算出する
        /// <summary>
        /// トルク変換係数α・β算出
        /// </summary>
        /// <param name="clsWInfo">波形情報クラス</param>
        /// <param name="iCtp">スナグポイントデータ番号</param>
        /// <param name="iN0">ユーザーカウントオフセット</param>
        /// <param name="iM">比較するデータの間隔</param>
        /// <param name="dAa">トルク変換係数α</param>
        /// <param name="dB">トルク変換係数β</param>
        /// <returns>算出成功:true、算出失敗:false</returns>
        /// <remarks>（作成）2015.06.19</remarks>
        private bool CalculateTorqueConversionFactor435(WorkInformation clsWInfo, int iCtp, int iN0, int iM,
                                                        ref double dAa, ref double dB)
        {
            //戻り値
            bool bRtn = false;
            //各データから求めた係数のリスト
            List<double> lstB1 = new List<double>();

            // α is the mean of (angle[i] − angle[i−4]) / (√h − √(h−4)) over samples from the snug
            // point with i ≥ 4 and hits h ≥ 4, and the earlier sample may lie before the snug
            // point. Example: angles 80 then 100 with h 9 give 20 / (3 − 2.236) ≈ 26.18.
            double dSnugAngleRundownDifference = 0;
            double dHitCount = 0;

            int iCount = clsWInfo.WaveData.Count;
            for (int ii = iCtp; ii < iCount; ii++)
            {
                if (ii >= iM)
                {
                    //iM個前のデータとのAngleの差
                    dSnugAngleRundownDifference = (double)clsWInfo.WaveData[ii].uiAngleRundown - (double)clsWInfo.WaveData[ii - iM].uiAngleRundown;
                    //Hit数
                    dHitCount = clsWInfo.WaveData[ii].usHitCount;

                    if ((dHitCount - iM) >= 0)
                    {
                        //Angleの差 / (√Hit - √(Hit - iM))
                        dSnugAngleRundownDifference /= Math.Sqrt(dHitCount) - Math.Sqrt(dHitCount - iM);
                        lstB1.Add(dSnugAngleRundownDifference);
                    }
                }
            }

            // With no usable pair α is 0, which still passes here but yields NaN estimates later.
            if (lstB1.Count > 0)
            {
                dAa = lstB1.Average();
            }
            else
            {
                dAa = 0;
            }

            //最終データからβを求める
            dB = clsWInfo.WaveData[iCount - 1].uiAngleRundown;
            // β = last angle − α·√(last hits − N0), e.g. 120 − 26.18 × 3 ≈ 41.46. Last hits below
            // N0 make the root NaN, and false is returned.
            dB = dB - dAa * Math.Sqrt((double)clsWInfo.WaveData[iCount - 1].usHitCount - (double)iN0);

            if (!double.IsNaN(dB))
            {
                bRtn = true;
            }

            return bRtn;
        }
        #endregion

        #endregion

        #endregion //作業内容からオフセットに使うところ抽出 

        #region テキストボックスの中の値が範囲内かチェック
        /// <summary>
        /// オフセット値のテキストボックスが入力範囲内か判定する
        /// </summary>
        /// <param name="txtBox">判定対象のオブジェクト</param>
        /// <returns>true：範囲内、false：範囲外</returns>
        /// <remarks>（作成）2016/04/13</remarks>
        private bool TextBoxOffsetCTDT_Check(TextBox txtBox)
        {
            // Checks the displayed CT or DT text against editListParamRange through
            // CheckInputRange.
            string strTmp = txtBox.Text;

            txtBox.Text = strTmp;

            //戻り値
            Decimal dMin = 0;
            Decimal dMax = 0;

            //入力範囲チェック
            if (CommonDefine.CheckInputRange(editListParamRange, txtBox, ref dMin, ref dMax) ==
                 CommonDefine.SYNETIX_RESULT.NG)
            {
                return false;
            }
            return true;
        }
        #endregion //テキストボックスの中の値が範囲内かチェック

        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel_WorkList;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Label label_SocketLength;
        private System.Windows.Forms.ComboBox comboBox_SocketLength;
        private System.Windows.Forms.Label label_ShutOffTorque;
        /// <summary>
        /// Multiline with AcceptsTab and a six-character limit. textBoxTorqueValue_KeyDown turns
        /// Tab and Enter into focus moves, and EditDouble_KeyPress filters the characters.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_TargetTorqueValue;
        private System.Windows.Forms.Label label_TorqueValue;
        private System.Windows.Forms.Button button_Acquire;
        private System.Windows.Forms.Label label_ActualTorque;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button button_Calculation;
        private System.Windows.Forms.Button button_Apply;
        private System.Windows.Forms.Label label_OffsetSlope;
        /// <summary>
        /// The CT and DT boxes are read-only and out of the tab order; only the constructor,
        /// RenewalWork and ShowCTDT write them.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_OffsetCT;
        private System.Windows.Forms.TextBox textBox_OffsetDT;
        private System.Windows.Forms.Label label_UnitTorque1;
        private System.Windows.Forms.Label label_UnitTorque2;
        private System.Windows.Forms.Label label_OffsetIntercept;
        /// <summary>
        /// Enabled from the start with a 50 ms interval; its Tick ties the list menu to whether
        /// this form is active.
        /// </summary>
        private System.Windows.Forms.Timer timer_CheckActiveForm;
        private System.Windows.Forms.Panel panel_Offset;
        /// <summary>
        /// Starts disabled and is enabled only through button_DeleteONOFF.
        /// </summary>
        private System.Windows.Forms.Button button_Delete;
        /// <summary>
        /// Starts disabled; ButtonTextBoxONOFF enables it once a socket length is selected and the
        /// tool is connected.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_MinOutMode;
        private System.Windows.Forms.TextBox textBox_ActualTorqueValue;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer, so disposing it stops the 50 ms polling.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_WorkList = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.label_SocketLength = new System.Windows.Forms.Label();
            this.comboBox_SocketLength = new System.Windows.Forms.ComboBox();
            this.label_ShutOffTorque = new System.Windows.Forms.Label();
            this.textBox_TargetTorqueValue = new System.Windows.Forms.TextBox();
            this.label_TorqueValue = new System.Windows.Forms.Label();
            this.button_Acquire = new System.Windows.Forms.Button();
            this.label_ActualTorque = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.button_Calculation = new System.Windows.Forms.Button();
            this.button_Apply = new System.Windows.Forms.Button();
            this.label_OffsetSlope = new System.Windows.Forms.Label();
            this.textBox_OffsetCT = new System.Windows.Forms.TextBox();
            this.textBox_OffsetDT = new System.Windows.Forms.TextBox();
            this.label_UnitTorque1 = new System.Windows.Forms.Label();
            this.label_UnitTorque2 = new System.Windows.Forms.Label();
            this.label_OffsetIntercept = new System.Windows.Forms.Label();
            this.timer_CheckActiveForm = new System.Windows.Forms.Timer(this.components);
            this.panel_Offset = new System.Windows.Forms.Panel();
            this.button_Delete = new System.Windows.Forms.Button();
            this.checkBox_MinOutMode = new System.Windows.Forms.CheckBox();
            this.textBox_ActualTorqueValue = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_Offset.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_WorkList
            // 
            this.panel_WorkList.AutoScroll = true;
            this.panel_WorkList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel_WorkList.Location = new System.Drawing.Point(12, 40);
            this.panel_WorkList.Name = "panel_WorkList";
            this.panel_WorkList.Size = new System.Drawing.Size(807, 286);
            this.panel_WorkList.TabIndex = 101;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 534);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(831, 48);
            this.pictureBox1.TabIndex = 81;
            this.pictureBox1.TabStop = false;
            // 
            // button_Close
            // 
            this.button_Close.BackColor = System.Drawing.Color.FromArgb(0, 65, 192);
            this.button_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Close.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Close.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Close.Location = new System.Drawing.Point(212, 543);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(180, 30);
            this.button_Close.TabIndex = 31;
            this.button_Close.Text = "Close (Not Write to Tool)";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // label_SocketLength
            // 
            this.label_SocketLength.AutoSize = true;
            this.label_SocketLength.BackColor = System.Drawing.SystemColors.Control;
            this.label_SocketLength.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SocketLength.Location = new System.Drawing.Point(34, 345);
            this.label_SocketLength.Name = "label_SocketLength";
            this.label_SocketLength.Size = new System.Drawing.Size(163, 14);
            this.label_SocketLength.TabIndex = 103;
            this.label_SocketLength.Text = "Socket Extension Length";
            // 
            // comboBox_SocketLength
            // 
            this.comboBox_SocketLength.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_SocketLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SocketLength.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_SocketLength.FormattingEnabled = true;
            this.comboBox_SocketLength.Location = new System.Drawing.Point(200, 342);
            this.comboBox_SocketLength.Name = "comboBox_SocketLength";
            this.comboBox_SocketLength.Size = new System.Drawing.Size(130, 23);
            this.comboBox_SocketLength.TabIndex = 10;
            this.comboBox_SocketLength.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_SocketLength_DrawItem);
            this.comboBox_SocketLength.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // label_ShutOffTorque
            // 
            this.label_ShutOffTorque.AutoSize = true;
            this.label_ShutOffTorque.BackColor = System.Drawing.SystemColors.Control;
            this.label_ShutOffTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ShutOffTorque.Location = new System.Drawing.Point(545, 345);
            this.label_ShutOffTorque.Name = "label_ShutOffTorque";
            this.label_ShutOffTorque.Size = new System.Drawing.Size(104, 14);
            this.label_ShutOffTorque.TabIndex = 104;
            this.label_ShutOffTorque.Text = "Shut-off Torque";
            // 
            // textBox_TargetTorqueValue
            // 
            this.textBox_TargetTorqueValue.AcceptsTab = true;
            this.textBox_TargetTorqueValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TargetTorqueValue.Location = new System.Drawing.Point(683, 342);
            this.textBox_TargetTorqueValue.MaxLength = 6;
            this.textBox_TargetTorqueValue.Multiline = true;
            this.textBox_TargetTorqueValue.Name = "textBox_TargetTorqueValue";
            this.textBox_TargetTorqueValue.ShortcutsEnabled = false;
            this.textBox_TargetTorqueValue.Size = new System.Drawing.Size(89, 22);
            this.textBox_TargetTorqueValue.TabIndex = 11;
            this.textBox_TargetTorqueValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TargetTorqueValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_TorqueValue_MouseClick);
            this.textBox_TargetTorqueValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTorqueValue_KeyDown);
            this.textBox_TargetTorqueValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_TargetTorqueValue.Validating += new System.ComponentModel.CancelEventHandler(this.textBox_TargetTorqueValue_Validating);
            this.textBox_TargetTorqueValue.Validated += new System.EventHandler(this.textBox_TargetTorqueValue_Validated);
            // 
            // label_TorqueValue
            // 
            this.label_TorqueValue.AutoSize = true;
            this.label_TorqueValue.BackColor = System.Drawing.SystemColors.Control;
            this.label_TorqueValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TorqueValue.Location = new System.Drawing.Point(34, 389);
            this.label_TorqueValue.Name = "label_TorqueValue";
            this.label_TorqueValue.Size = new System.Drawing.Size(122, 14);
            this.label_TorqueValue.TabIndex = 106;
            this.label_TorqueValue.Text = "Tool Torque Result";
            // 
            // button_Acquire
            // 
            this.button_Acquire.BackColor = System.Drawing.Color.FromArgb(0, 65, 192);
            this.button_Acquire.Enabled = false;
            this.button_Acquire.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Acquire.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Acquire.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Acquire.Location = new System.Drawing.Point(160, 382);
            this.button_Acquire.Name = "button_Acquire";
            this.button_Acquire.Size = new System.Drawing.Size(127, 29);
            this.button_Acquire.TabIndex = 12;
            this.button_Acquire.Text = "Acquire";
            this.button_Acquire.UseVisualStyleBackColor = false;
            this.button_Acquire.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Acquire.Click += new System.EventHandler(this.button_Acquire_Click);
            // 
            // label_ActualTorque
            // 
            this.label_ActualTorque.AutoSize = true;
            this.label_ActualTorque.BackColor = System.Drawing.SystemColors.Control;
            this.label_ActualTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ActualTorque.Location = new System.Drawing.Point(545, 389);
            this.label_ActualTorque.Name = "label_ActualTorque";
            this.label_ActualTorque.Size = new System.Drawing.Size(124, 14);
            this.label_ActualTorque.TabIndex = 107;
            this.label_ActualTorque.Text = "Audit Torque Value";
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Location = new System.Drawing.Point(4, 428);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(823, 1);
            this.label23.TabIndex = 109;
            // 
            // button_Calculation
            // 
            this.button_Calculation.BackColor = System.Drawing.Color.FromArgb(0, 65, 192);
            this.button_Calculation.Enabled = false;
            this.button_Calculation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Calculation.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Calculation.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Calculation.Location = new System.Drawing.Point(37, 443);
            this.button_Calculation.Name = "button_Calculation";
            this.button_Calculation.Size = new System.Drawing.Size(127, 29);
            this.button_Calculation.TabIndex = 20;
            this.button_Calculation.Text = "Check";
            this.button_Calculation.UseVisualStyleBackColor = false;
            this.button_Calculation.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Calculation.Click += new System.EventHandler(this.button_Calculation_Click);
            // 
            // button_Apply
            // 
            this.button_Apply.BackColor = System.Drawing.Color.FromArgb(0, 65, 192);
            this.button_Apply.Enabled = false;
            this.button_Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Apply.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Apply.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Apply.Location = new System.Drawing.Point(444, 543);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.Size = new System.Drawing.Size(180, 30);
            this.button_Apply.TabIndex = 32;
            this.button_Apply.Text = "Continue (Write to Tool)";
            this.button_Apply.UseVisualStyleBackColor = false;
            this.button_Apply.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
            // 
            // label_OffsetSlope
            // 
            this.label_OffsetSlope.AutoSize = true;
            this.label_OffsetSlope.BackColor = System.Drawing.SystemColors.Control;
            this.label_OffsetSlope.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OffsetSlope.Location = new System.Drawing.Point(6, 13);
            this.label_OffsetSlope.Name = "label_OffsetSlope";
            this.label_OffsetSlope.Size = new System.Drawing.Size(88, 14);
            this.label_OffsetSlope.TabIndex = 110;
            this.label_OffsetSlope.Text = "Offset_Slope";
            // 
            // textBox_OffsetCT
            // 
            this.textBox_OffsetCT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_OffsetCT.Location = new System.Drawing.Point(101, 10);
            this.textBox_OffsetCT.Name = "textBox_OffsetCT";
            this.textBox_OffsetCT.ReadOnly = true;
            this.textBox_OffsetCT.ShortcutsEnabled = false;
            this.textBox_OffsetCT.Size = new System.Drawing.Size(89, 22);
            this.textBox_OffsetCT.TabIndex = 8;
            this.textBox_OffsetCT.TabStop = false;
            this.textBox_OffsetCT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_OffsetDT
            // 
            this.textBox_OffsetDT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_OffsetDT.Location = new System.Drawing.Point(333, 10);
            this.textBox_OffsetDT.Name = "textBox_OffsetDT";
            this.textBox_OffsetDT.ReadOnly = true;
            this.textBox_OffsetDT.ShortcutsEnabled = false;
            this.textBox_OffsetDT.Size = new System.Drawing.Size(89, 22);
            this.textBox_OffsetDT.TabIndex = 9;
            this.textBox_OffsetDT.TabStop = false;
            this.textBox_OffsetDT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_UnitTorque1
            // 
            this.label_UnitTorque1.AutoSize = true;
            this.label_UnitTorque1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitTorque1.Location = new System.Drawing.Point(774, 348);
            this.label_UnitTorque1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitTorque1.Name = "label_UnitTorque1";
            this.label_UnitTorque1.Size = new System.Drawing.Size(27, 14);
            this.label_UnitTorque1.TabIndex = 105;
            this.label_UnitTorque1.Text = "Nm";
            // 
            // label_UnitTorque2
            // 
            this.label_UnitTorque2.AutoSize = true;
            this.label_UnitTorque2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitTorque2.Location = new System.Drawing.Point(774, 392);
            this.label_UnitTorque2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitTorque2.Name = "label_UnitTorque2";
            this.label_UnitTorque2.Size = new System.Drawing.Size(27, 14);
            this.label_UnitTorque2.TabIndex = 108;
            this.label_UnitTorque2.Text = "Nm";
            // 
            // label_OffsetIntercept
            // 
            this.label_OffsetIntercept.AutoSize = true;
            this.label_OffsetIntercept.BackColor = System.Drawing.SystemColors.Control;
            this.label_OffsetIntercept.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OffsetIntercept.Location = new System.Drawing.Point(217, 13);
            this.label_OffsetIntercept.Name = "label_OffsetIntercept";
            this.label_OffsetIntercept.Size = new System.Drawing.Size(111, 14);
            this.label_OffsetIntercept.TabIndex = 114;
            this.label_OffsetIntercept.Text = "Offset_Intercept";
            // 
            // timer_CheckActiveForm
            // 
            this.timer_CheckActiveForm.Enabled = true;
            this.timer_CheckActiveForm.Interval = 50;
            this.timer_CheckActiveForm.Tick += new System.EventHandler(this.timer_CheckActiveForm_Tick);
            // 
            // panel_Offset
            // 
            this.panel_Offset.Controls.Add(this.textBox_OffsetDT);
            this.panel_Offset.Controls.Add(this.label_OffsetIntercept);
            this.panel_Offset.Controls.Add(this.label_OffsetSlope);
            this.panel_Offset.Controls.Add(this.textBox_OffsetCT);
            this.panel_Offset.Location = new System.Drawing.Point(202, 440);
            this.panel_Offset.Name = "panel_Offset";
            this.panel_Offset.Size = new System.Drawing.Size(435, 42);
            this.panel_Offset.TabIndex = 0;
            // 
            // button_Delete
            // 
            this.button_Delete.BackColor = System.Drawing.SystemColors.Control;
            this.button_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Delete.Enabled = false;
            this.button_Delete.Image = global::SYNETIX.Properties.Resources.icon_delete_20;
            this.button_Delete.Location = new System.Drawing.Point(18, 8);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(30, 30);
            this.button_Delete.TabIndex = 1;
            this.button_Delete.UseVisualStyleBackColor = false;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // checkBox_MinOutMode
            // 
            this.checkBox_MinOutMode.AutoSize = true;
            this.checkBox_MinOutMode.Enabled = false;
            this.checkBox_MinOutMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_MinOutMode.Location = new System.Drawing.Point(28, 494);
            this.checkBox_MinOutMode.Name = "checkBox_MinOutMode";
            this.checkBox_MinOutMode.Size = new System.Drawing.Size(166, 18);
            this.checkBox_MinOutMode.TabIndex = 21;
            this.checkBox_MinOutMode.Text = "Minimum Output Mode";
            this.checkBox_MinOutMode.UseVisualStyleBackColor = true;
            this.checkBox_MinOutMode.CheckedChanged += new System.EventHandler(this.checkBox_MinOutMode_CheckedChanged);
            // 
            // textBox_ActualTorqueValue
            // 
            this.textBox_ActualTorqueValue.AcceptsTab = true;
            this.textBox_ActualTorqueValue.Enabled = false;
            this.textBox_ActualTorqueValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ActualTorqueValue.Location = new System.Drawing.Point(683, 386);
            this.textBox_ActualTorqueValue.MaxLength = 6;
            this.textBox_ActualTorqueValue.Multiline = true;
            this.textBox_ActualTorqueValue.Name = "textBox_ActualTorqueValue";
            this.textBox_ActualTorqueValue.ShortcutsEnabled = false;
            this.textBox_ActualTorqueValue.Size = new System.Drawing.Size(89, 22);
            this.textBox_ActualTorqueValue.TabIndex = 13;
            this.textBox_ActualTorqueValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_ActualTorqueValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox_TorqueValue_MouseClick);
            this.textBox_ActualTorqueValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTorqueValue_KeyDown);
            this.textBox_ActualTorqueValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_ActualTorqueValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxTorqueValue_KeyUp);
            // 
            // Form_Offset
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(831, 582);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_ActualTorqueValue);
            this.Controls.Add(this.checkBox_MinOutMode);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.panel_Offset);
            this.Controls.Add(this.label_UnitTorque2);
            this.Controls.Add(this.label_UnitTorque1);
            this.Controls.Add(this.button_Apply);
            this.Controls.Add(this.button_Calculation);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label_ActualTorque);
            this.Controls.Add(this.button_Acquire);
            this.Controls.Add(this.label_TorqueValue);
            this.Controls.Add(this.textBox_TargetTorqueValue);
            this.Controls.Add(this.label_ShutOffTorque);
            this.Controls.Add(this.comboBox_SocketLength);
            this.Controls.Add(this.label_SocketLength);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.panel_WorkList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Offset";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Offset";
            this.Shown += new System.EventHandler(this.Form_Offset_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_Offset.ResumeLayout(false);
            this.panel_Offset.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
