/*
 * Shows one tightening work record: an OK/NOK label, the torque result against its target, a
 * read-only grid with one row per wave sample, and a line chart of the wave whose X and Y
 * quantities are picked in two combo boxes. The constructor fills everything from the
 * WorkInformation and WorkSummary list it receives. Load then records layout offsets that the
 * Resize handler uses to keep the grid, buttons, chart and comment aligned. Back, forward and
 * history selection only raise ButtonClickEvent with a code; RenewalHistory swaps in new data and
 * redraws. Settings opens Form_Settings modally, and the public forwarding methods reach it
 * through fmSetting while it is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading.Tasks;
using System.IO;

namespace SYNETIX
{
    public partial class Form_HistoryDetails : Form
    {
        #region クラス変数

        /// <summary>
        /// クリック判断となるマウス移動量の判断比率 [X-Axis Min/Max]
        /// </summary>
        private const double MOVEjudgRatio = 0.005;

        /// <summary>
        /// クリック中にマウスが移動する場合の移動量 [X-Axis Min/Max]
        /// </summary>
        private const double MOUSEmoveRatio = 0.005;

        /// <summary>
        /// ボタン（Export/Settings）を非表示にする際、X方向に延長する場所の基準値
        /// </summary>
        private const int OFSETshowmenuX = 2;

        /// <summary>
        /// Form_HistoryDetails[Close]のLocation.Xの初期値
        /// </summary>
        /// <remarks>Designerの設定値に依存する汎用値</remarks>
        private const int LOCATION_PANEL_X = 31;

        /// <summary>
        /// Form_HistoryDetails[Close]のLocation.Yの初期値
        /// </summary>
        /// <remarks>Designerの設定値に依存する汎用値</remarks>
        private const int LOCATION_PANEL_Y = 420;

        #endregion


        #region メンバー変数

        // Formオブジェクト
        private Form_Settings fmSetting;

        // データ取得
        private WorkInformation clsWorkInfo;
        /// <summary>
        /// Starts empty but is replaced by the caller's list in the constructor and in
        /// RenewalHistory. An empty list disables the history, axis and scale combo boxes at
        /// construction.
        /// </summary>
        private List<WorkSummary> lstWorkSummary = new List<WorkSummary>();
        private ToolInformation clsToolInfo;

        // 画面部品
        private ScrewDriverManagement ctrToolManage;

        // シリアル番号取得
        public string SerialNOinOperation { get { return clsToolInfo.SerialNumber; } }

        // 接続状態
        private bool connected;

        // Form間の状態情報
        private bool bBtnBack;
        /// <summary>
        /// Together with bBtnBack, holds the enabled states the owner assigned to Backward and
        /// Forward. ButtonONOFFduringGraph restores these values after a chart drag instead of the
        /// buttons' previous Enabled values, and Form_Settings receives them on creation.
        /// </summary>
        private bool bBtnFward;
        private int iOfsetShowEmenuX;
        /// <summary>
        /// Stays true until the end of Load. Resize and MouseDown return early while it is set,
        /// because the offsets they rely on are only measured in Load.
        /// </summary>
        private bool bInitial = true;
        private Form currentFormBfo;

        // グラフの表示縮小比率
        private double viewRate = 1f;

        // X軸・Y軸にセットするサイズ
        private double chart_WorkWaveform_XRange;
        /// <summary>
        /// XMin/XMax and YMin/YMax hold the full data extent found by DrawChartImage, widened by 10
        /// on each side when flat. Scale changes restart the axis window from these minimums, and
        /// chart panning uses them as bounds.
        /// </summary>
        private double chart_WorkWaveform_XMin;
        private double chart_WorkWaveform_XMax;
        private double chart_WorkWaveform_YRange;
        private double chart_WorkWaveform_YMin;
        private double chart_WorkWaveform_YMax;

        // チャートの表示サイズ制御
        private double[] arrayScale;

        // labelの表示フォント
        private readonly Font fontTitle = new Font("Verdana", 10);
        private readonly Font fontLabel = new Font("Verdana", 8);

        // コントロール保持
        private enum MOVING_TARGET { Unselected, All };
        /// <summary>
        /// Is All only between a MouseDown inside the plotted window and the next MouseUp;
        /// MouseMove pans only while it is All.
        /// </summary>
        private MOVING_TARGET iSettingMoving;
        private Point panelLocation;

        // MouseMove中の前回マウス座標
        private double dMoveOffsetX;
        /// <summary>
        /// Together with dMoveOffsetX, holds the mouse pixel position from the previous MouseMove
        /// (or from MouseDown). Each pan step compares against this rather than against the press
        /// point.
        /// </summary>
        private double dMoveOffsetY;

        // Settingsボタンの自動押下制御
        private bool bSettings;
        /// <summary>
        /// Set by UpdateDataGridViewAndGraph to whether the current work has any wave samples, and
        /// passed to each new Form_Settings.
        /// </summary>
        private bool bWaveData;

        // 表示単位
        private int unitTorque;

        // X軸・Y軸候補
        private readonly List<string> lstAxisXCmbBox = new List<string>();
        /// <summary>
        /// Filled in SetAllTextInForm. The item order must match X_AXIS and Y_AXIS, because a combo
        /// index is cast straight to the enum and DrawChartImage indexes these lists by the enum
        /// value.
        /// </summary>
        private readonly List<string> lstAxisYCmbBox = new List<string>();

        // X軸・Y軸選定
        public enum X_AXIS { Time, Angle, Impacts };
        /// <summary>
        /// Member order is the combo box order: index 0 is Torque, 1 Angle, 2 RPM, and likewise
        /// Time, Angle, Impacts for X_AXIS.
        /// </summary>
        public enum Y_AXIS { Torque, Angle, RPM };
        private X_AXIS selectX;
        private Y_AXIS selectY;

        // X軸・Y軸タイトル
        private string titleXaxis;
        private string titleYaxis;

        // Form_HistoryDetails[Close]とForm_Settings[OK]のY座標差分値
        private int iHeight_Close;
        /// <summary>
        /// The iRP_* values are the horizontal distances of Close, Settings and Export from the
        /// grid's left edge, measured in Load. Resize re-adds them to the grid's new X so these
        /// buttons move with the grid.
        /// </summary>
        private int iRP_Close;
        private int iRP_Settings;
        private int iRP_Export;
        /// <summary>
        /// Grid width measured in Load. Resize keeps the grid at this width and moves it
        /// horizontally only.
        /// </summary>
        private int iWidth_DGV;        // Refarence:400

        // chart_WorkWaveformのY座標
        private int iY_chart_WorkWaveform;

        // Axisラベル・コンボボックスのY座標差分値
        private int iRP_LabelXYS;
        /// <summary>
        /// Vertical gaps, measured in Load, from the chart's bottom edge to the axis labels and
        /// axis combo boxes. Resize adds them back to the new chart bottom.
        /// </summary>
        private int iRP_CombBoxXYS;

        // Comment Y座標差分値
        private int iRP_LabelComment;
        private int iRP_TextBoxComment;

        // Size差分値
        private int iWidth_NoChart;
        /// <summary>
        /// Parts of the usable form size not taken by the chart, the comment text and pictureBox2.
        /// Resize subtracts them, so these controls grow or shrink by exactly as much as the form
        /// does.
        /// </summary>
        private int iHeight_NoChart;
        private int iWidth_NoTextBoxComment;
        private int iWidth_NoPictureBox2;

        // 座標計算値
        private int iValidFormWidth;
        /// <summary>
        /// Form size minus CommonDefine.INVALID_FORM_WIDTH/HEIGHT. Every Resize calculation starts
        /// from these two values.
        /// </summary>
        private int iValidFormHeight;

        #endregion


        #region 各オブジェクトへコールバック処理 

        /// <summary>
        /// ボタンクリックイベント通知
        /// </summary>
        public event ButtonClickEventHandler ButtonClickEvent;
        ///<summary>PC側で画面ボタンが押下された時に発生するイベントです</summary>
        /// <param name="sender">このフォーム</param>
        /// <param name="e">ClickButton=20(ProcessNo.EODconfirm):オフセット設定完了(SFG内[OK])
        /// <para>ClickButton=21(ProcessNo.EODcancel):オフセット設定キャンセル(SFG内[Cancel])</para></param>                  

        // ボタンObject取得
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);


        /// <summary>
        /// Form_Settingsからのコールバックを上位へ引き渡す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallBackButtonClickEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            // Replaces the sender with this form and the second argument with -1, while keeping
            // the clicked code, parameter info and form value from Form_Settings.
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(e.ClickButton, -1, e.ParameterInfo, e.Form, null));

            // オフセット設定完了(20)・キャンセル(21)時は閉じる
            if (e.ClickButton == 20 || e.ClickButton == 21)
            {
                // For codes 20 and 21 this form closes as well, after the subscriber has already
                // seen the event.
                Close();
            }
        }

        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="clsTinfo">ToolInformationクラスのインスタンス (Serial No.あり)</param>  
        /// <param name="clsWinfo">WorkInformationクラスのインスタンス (作業波形、時刻あり)</param>
        /// <param name="lstWsummary">WorkSummaryリストのインスタンス (作業判定結果あり)</param>
        /// <param name="bBtnB">戻るボタンの有効／無効</param>   
        /// <param name="bBtnF">進むボタンの有効／無効</param>                         
        /// <param name="bOffset">オフセットからの呼出し時のみTrue</param>
        /// <param name="bSview">Settingsを自動で開く場合True</param>
        /// <param name="ctrTM">ScrewDriverManagementのインスタンス</param>
        public Form_HistoryDetails(ToolInformation clsTinfo, WorkInformation clsWinfo, List<WorkSummary> lstWsummary, bool bBtnB, bool bBtnF, bool bOffset, bool bSview, ScrewDriverManagement ctrTM)
        {
            // SetAllTextInForm must run before the axis combo boxes are filled further down,
            // because it builds lstAxisXCmbBox and lstAxisYCmbBox.
            InitializeComponent();
            SetAllTextInForm();
            // Moves the axis combo boxes horizontally per language. Resize later keeps each
            // control's current X, so this shift persists.
            RelocationByLanguage();
            clsToolInfo = clsTinfo;
            clsWorkInfo = clsWinfo;
            lstWorkSummary = lstWsummary;
            bBtnBack = bBtnB;
            bBtnFward = bBtnF;
            bSettings = bSview;
            ctrToolManage = ctrTM;

            // The constructor flags set both the buttons and their colours; the same flags are
            // kept in bBtnBack/bBtnFward for later restores.
            button_Backward.Enabled = bBtnB;
            button_Forward.Enabled = bBtnF;
            BackColorSettingBackwardForward(bBtnB, bBtnF);

            // With no work summaries there is nothing to browse or plot, so all four combo boxes
            // start disabled.
            if (lstWorkSummary.Count == 0)
            {
                comboBox_History.Enabled = false;
                comboBox_Xaxis.Enabled = false;
                comboBox_Yaxis.Enabled = false;
                comboBox_Scale.Enabled = false;
            }

            // Settings starts disabled; UpdateDataGridViewAndGraph enables it only when wave data
            // exists and the tool is connected.
            connected = clsToolInfo.Connected;
            SettingButtonONOFF(false);

            // 表示単位初期化
            label_UnitTorque14.Text = CommonDefine.StrTorqueUnit;
            // Index into each sample's dTorqueForView array, used for both the grid torque column
            // and torque plots.
            unitTorque = CommonDefine.UnitSelNo;

            // X軸項目
            comboBox_Xaxis.Items.AddRange(lstAxisXCmbBox.ToArray());
            // Index 0 selects Time on X and Torque on Y; UpdateDataGridViewAndGraph reads these
            // indices to choose the first plot.
            comboBox_Xaxis.SelectedIndex = 0;

            // Y軸項目
            comboBox_Yaxis.Items.AddRange(lstAxisYCmbBox.ToArray());
            comboBox_Yaxis.SelectedIndex = 0;

            // 表示比率
            int iItem = comboBox_Scale.Items.Count;
            comboBox_Scale.SelectedIndex = 0;
            arrayScale = new double[iItem];
            for (int i = 0; i < iItem; i++)
            {
                string stScale = comboBox_Scale.Items[i].ToString();
                // Strips the trailing percent sign and divides by 100. For example "175%" becomes
                // "175", then 1.75. A scale item without a numeric prefix would make double.Parse
                // throw here.
                arrayScale[i] = double.Parse(stScale.Substring(0, stScale.Length - 1)) / 100;
            }     

            // Headers are centred, while the loop below right-aligns every data cell.
            dataGridView_History.Columns["Column_Impacts"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_History.Columns["Column_RundownTime"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_History.Columns["Column_TorqueValue"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_History.Columns["Column_AngleNoLoad"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_History.Columns["Column_AngleAfterSnug"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView_History.Columns["Column_RPM"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            for(int i = 0; i<dataGridView_History.Columns.Count; i++)
            {
                dataGridView_History.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            // X軸・Y軸の文字Fontサイズを指定
            chart_WorkWaveform.ChartAreas[0].AxisX.TitleFont = fontTitle;
            chart_WorkWaveform.ChartAreas[0].AxisY.TitleFont = fontTitle;
            chart_WorkWaveform.ChartAreas[0].AxisX.LabelStyle.Font = fontLabel;
            chart_WorkWaveform.ChartAreas[0].AxisY.LabelStyle.Font = fontLabel;
            chart_WorkWaveform.ChartAreas[0].AxisY.LabelStyle.Format = "0";  // 四捨五入+小数点2桁以下は制御しないと変な表示になる(0.080000 0.050000など)

            // bOffset false is the normal history view. True means the caller is the offset flow,
            // which only needs the chart and grid.
            if (bOffset == false)
            {
                // 通常表示
                if (clsWorkInfo.Summary != null)
                {
                    // label色を作業結果に合わせて設定
                    if (clsWorkInfo.Summary.WorkResult)
                    {
                        // Label text and colour follow the summary's WorkResult flag.
                        label_OK_NOK.Text = CommonDefine.WORK_RESULT_OK;
                        label_OK_NOK.BackColor = CommonDefine.OkBackColor;
                    }
                    else
                    {
                        label_OK_NOK.Text = CommonDefine.WORK_RESULT_NOK;
                        label_OK_NOK.BackColor = CommonDefine.NOkBackColor;
                    }

                    // 小数点第1位まで表示
                    double dTorqueResult = CommonDefine.ChangeUnitTorqueVal(clsWorkInfo.Summary.TorqueResult);
                    double dTorqueTarget = CommonDefine.ChangeUnitTorqueVal(clsWorkInfo.Summary.TorqueTarget);

                    label_TorqueResult.Text = dTorqueResult.ToString("F1");
                    // Percentage of target to one decimal. For example, a result of 45 against a
                    // target of 50 gives "90.0". A zero target does not throw; double division
                    // yields Infinity or NaN, which is then formatted.
                    label_PercentVStarget.Text = (dTorqueResult * 100 / dTorqueTarget).ToString("F1");
                    label_CommentText.Text = clsWorkInfo.Comment;

                    // コンボボックスを書き換え
                    CommonDefine.AddItem2ComboBox(comboBox_History, clsWorkInfo, lstWorkSummary);

                    // Grpah&DGVを更新
                    UpdateDataGridViewAndGraph();
                }
                else
                {
                    // 前工番作業なし時の空白
                    label_TorqueResult.Text = "";
                    // Without a summary, the labels are blanked and Export is disabled. The grid
                    // and chart are never filled on this path.
                    label_PercentVStarget.Text = "";
                    label_OK_NOK.Text = "";
                    button_Export.Enabled = false;
                }
            }
            else
            {
                // オフセット設定からの呼出しの場合
                UpdateDataGridViewAndGraph();
                // On the offset path, the header labels keep their designer text because this call
                // hides them and shrinks the form.
                ChangeLayout4FormOffset();
            }

            // フォームのX座標を取得する(Form_Settings間を繰り返す時のポジション確認用)
            panelLocation = new Point(LOCATION_PANEL_X, LOCATION_PANEL_Y);

            // フォームを表示したときに[Close]ボタンにフォーカスする
            ActiveControl = button_Close;
        }

        #endregion


        #region Form動作

        /// <summary>
        /// Form_HistoryDetailsが読込まれた時に呼ばれます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_HistoryDetails_Load(object sender, EventArgs e)
        {
            // 起動時にDataGridViewを何もSelectionされていない状態にする
            dataGridView_History.ClearSelection();

            // 起動時にグラフを更新する
            chart_WorkWaveform.Update();
            // Update and Invalidate force the chart filled in the constructor to be painted now
            // that the form is loading.
            chart_WorkWaveform.Invalidate();


            // Close/ExportボタンのX座標計算に使う差分値を取得
            Point pDGV_X = dataGridView_History.Location;
            Point pBTN_X = button_Close.Location;
            // These offsets are measured in Load rather than in the constructor, so they reflect
            // any layout change made there. With the designer positions, Close gives 794 − 448 =
            // 346, Settings 618 − 448 = 170 and Export 751 − 448 = 303.
            iRP_Close = pBTN_X.X - pDGV_X.X;

            pBTN_X = button_Settings.Location;
            iRP_Settings = pBTN_X.X - pDGV_X.X;

            pBTN_X = button_Export.Location;
            iRP_Export = pBTN_X.X - pDGV_X.X;


            // Close/ExportボタンのY座標計算に使う差分値を取得
            iHeight_Close = button_Close.Size.Height;

            // DGVの幅
            iWidth_DGV = dataGridView_History.Width;
  
            // 各部品総合の垂直差分を先に取得
            iY_chart_WorkWaveform = chart_WorkWaveform.Location.Y;
            // With the designer layout, the chart bottom is 81 + 257 = 338. That gives gaps of 19
            // for the axis labels, 16 for the combo boxes, 53 for the comment label and 50 for the
            // comment text. On the offset path everything was moved up by the same amount, so the
            // gaps are unchanged.
            iRP_LabelXYS = label_AxisX.Location.Y - iY_chart_WorkWaveform - chart_WorkWaveform.Size.Height;
            iRP_CombBoxXYS = comboBox_Xaxis.Location.Y - iY_chart_WorkWaveform - chart_WorkWaveform.Size.Height;
            iRP_LabelComment = label_Comment.Location.Y - iY_chart_WorkWaveform - chart_WorkWaveform.Size.Height;
            iRP_TextBoxComment = label_CommentText.Location.Y - iY_chart_WorkWaveform - chart_WorkWaveform.Size.Height;

            // Resize用の計算値の確定
            iValidFormWidth = this.Size.Width - CommonDefine.INVALID_FORM_WIDTH;
            // Baseline usable size; the no-chart differences below are taken against it.
            iValidFormHeight = this.Size.Height - CommonDefine.INVALID_FORM_HEIGHT;

            // Form.Sizeにより、Location_X相対座標を変動する際の差分値
            iWidth_NoChart = iValidFormWidth - chart_WorkWaveform.Size.Width;
            // With the designer chart of 395 × 257, a form that becomes 100 px wider and 50 px
            // taller yields a 495 × 307 chart in Resize.
            iHeight_NoChart = iValidFormHeight - chart_WorkWaveform.Size.Height;
            iWidth_NoTextBoxComment = iValidFormWidth - label_CommentText.Size.Width;
            iWidth_NoPictureBox2 = iValidFormWidth - pictureBox2.Size.Width;

            // 画面中のBotton上部をExport幅に沿って、下方向に表示を増やす
            iOfsetShowEmenuX = button_Export.Size.Width + OFSETshowmenuX;

            // Settings ボタン押下処理自動化
            if (bSettings == true)
            {
                // The Settings click is deferred to the timer's first tick, so the modal dialog
                // opens after Load has returned and the form is shown.
                timer_Settings.Enabled = true;
            }
          
              
            // 現在のフォームを識別
            currentFormBfo = this;

            // 初期設定完了
            bInitial = false;
        }

        
        /// <summary>
        /// Settingsを自動で開くのを制御する為のタイマー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Settings_Elapsed(object sender, EventArgs e)
        {
            // The timer is stopped before the click, because ShowDialog pumps messages and a
            // running timer would tick again and open another Settings form.
            timer_Settings.Enabled = false;
            button_Settings_Click(this, new EventArgs());
        }


        /// <summary>
        /// Formのサイズ変更時に各部品の位置・サイズを再計算する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_HistoryDetails_Resize(object sender, EventArgs e)
        {
            // Resize is wired to both SizeChanged and ResizeEnd. SizeChanged also fires during
            // InitializeComponent and ChangeLayout4FormOffset, before Load has measured any
            // offsets.
            if (bInitial)
            {
                return;
            }

            Point ptLoc = new Point(0, 0);
            System.Drawing.Size sizeCtrl = new System.Drawing.Size(0, 0);
            // Both events are raised by this form itself, so sender is the form whose new size is
            // read.
            Control ctrForm = (Control)sender;

            iValidFormWidth = ctrForm.Size.Width - CommonDefine.INVALID_FORM_WIDTH;
            iValidFormHeight = ctrForm.Size.Height - CommonDefine.INVALID_FORM_HEIGHT;

            // DataGridViewの位置
            ptLoc.Y = dataGridView_History.Location.Y;
            // Keeps the grid's right edge 32 px inside the usable width. For a usable width W, the
            // left edge is W − 430 − 32 with the designer grid width.
            ptLoc.X = iValidFormWidth - iWidth_DGV - 32;
            dataGridView_History.Location = ptLoc;

            // Close/Export/Settingsボタンの位置
            ptLoc.X = dataGridView_History.Location.X + iRP_Close;
            // Close is anchored to the bottom, with its lower edge 5 px above the usable height.
            ptLoc.Y = iValidFormHeight - iHeight_Close - 5;
            button_Close.Location = ptLoc;

            ptLoc.X = dataGridView_History.Location.X + iRP_Export;
            // Export and Settings follow the grid horizontally but keep their Y, staying in the
            // top row.
            ptLoc.Y = button_Export.Location.Y;
            button_Export.Location = ptLoc;

            ptLoc.X = dataGridView_History.Location.X + iRP_Settings;
            ptLoc.Y = button_Settings.Location.Y;
            button_Settings.Location = ptLoc;

            // グラフのサイズ
            sizeCtrl.Width = iValidFormWidth - iWidth_NoChart;
            // The chart absorbs all the size change in both directions.
            sizeCtrl.Height = iValidFormHeight - iHeight_NoChart;
            chart_WorkWaveform.Size = sizeCtrl;

            // Axisラベルの位置
            ptLoc.X = label_AxisX.Location.X;
            // Labels and combo boxes below the chart are repositioned from the new chart bottom
            // plus the gaps measured in Load; their X values stay as they are.
            ptLoc.Y = iY_chart_WorkWaveform + chart_WorkWaveform.Size.Height + iRP_LabelXYS;
            label_AxisX.Location = ptLoc;
            ptLoc.X = label_AxisY.Location.X;
            label_AxisY.Location = ptLoc;
            ptLoc.X = label_Scale.Location.X;
            label_Scale.Location = ptLoc;

            // Axisコンボボックスの位置
            ptLoc.X = comboBox_Xaxis.Location.X;
            ptLoc.Y = iY_chart_WorkWaveform + chart_WorkWaveform.Size.Height + iRP_CombBoxXYS;
            comboBox_Xaxis.Location = ptLoc;
            ptLoc.X = comboBox_Yaxis.Location.X;
            comboBox_Yaxis.Location = ptLoc;
            ptLoc.X = comboBox_Scale.Location.X;
            comboBox_Scale.Location = ptLoc;

            // Commentの位置・サイズ
            ptLoc.X = label_Comment.Location.X;
            ptLoc.Y = iY_chart_WorkWaveform + chart_WorkWaveform.Size.Height + iRP_LabelComment;
            label_Comment.Location = ptLoc;
            ptLoc.X = label_CommentText.Location.X;
            ptLoc.Y = iY_chart_WorkWaveform + chart_WorkWaveform.Size.Height + iRP_TextBoxComment;
            label_CommentText.Location = ptLoc;
            // The comment text widens with the form, while its height stays fixed.
            sizeCtrl.Width = iValidFormWidth - iWidth_NoTextBoxComment;
            sizeCtrl.Height = label_CommentText.Size.Height;
            label_CommentText.Size = sizeCtrl;

            // pictureBox2のサイズ
            sizeCtrl.Width = iValidFormWidth - iWidth_NoPictureBox2;
            sizeCtrl.Height = pictureBox2.Size.Height;
            pictureBox2.Size = sizeCtrl;
        }

        #endregion


        #region ボタン

        /// <summary>
        /// 設定ボタンが押されたときの処理 : From_Settingsを生成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Settings_Click(object sender, EventArgs e)
        {
            // A new Form_Settings is created on every click and receives the current work data,
            // navigation states and the wave-data flag. Its events are routed through
            // CallBackButtonClickEvent.
            fmSetting = new Form_Settings(clsToolInfo, clsWorkInfo, lstWorkSummary,
                                          bBtnBack, bBtnFward, bWaveData, ctrToolManage);
            fmSetting.ButtonClickEvent += new Form_Settings.ButtonClickEventHandler(CallBackButtonClickEvent);
            // This form is disabled for the whole time the dialog is open and re-enabled below,
            // even if the dialog was closed by a callback.
            this.Enabled = false;


            // Form_Settingsで透過の余計な図形が表示されないように、先にDGVの色を変えておく
            dataGridView_ColorChange(false);
            // Blocks until Form_Settings closes. Meanwhile the public forwarding methods
            // (RenewalHistory, ChangeButtonONOFF, etc.) still reach it through fmSetting.
            fmSetting.ShowDialog(this);
         
            this.Enabled = true;
            dataGridView_ColorChange(true);
            // Disposed here after the grid colours are restored.
            fmSetting.Dispose();
        }


        /// <summary>
        /// 閉じるボタンが押されたときの処理 : Form_HistoryDetailsを閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

    
        /// <summary>
        /// 戻るボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Backward_Click(object sender, EventArgs e)
        {
            //パラメータ無で、戻る]をコールバック処理での引渡し
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(2, -1, null, 1, null));
        }


        /// <summary>
        /// 進むボタンが押されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Forward_Click(object sender, EventArgs e)
        {
            // パラメータ無で、進むをコールバック処理での引渡し
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(3, -1, null, 1, null));
        }

        #endregion


        #region コードビハインド

        /// <summary>
        /// History更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_History_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // 更新処理の実体は、Main側に存在する

            // 該当Series番号を特定し、Mainへ値を渡す (Index += 100)
            int iSeries = comboBox_History.SelectedIndex;

            //パラメータにSeries番号、をコールバック処理での引渡し
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(100 + iSeries, -1, null, 1, null));
        }

        /// <summary>
        /// DateTimeの二行表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Only comboBox_History draws its items on two lines; the axis and scale combo boxes
            // share this handler with single-line drawing.
            bool b2LineDisp = false;
            
            // ComboBoxを特定
            if(((ComboBox)sender).Name.Equals("comboBox_History", StringComparison.Ordinal))
            {
                // 日付表示行ならtrue、文字列表示行ならfalse
                b2LineDisp = true;
            }

            CommonDefine.ComboBox_DrawItem(sender, e, b2LineDisp);
        }


        /// <summary>
        /// ScaleComboBox更新Event処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Scale_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // GraphのMouseMove計算を制御する為、viewRate変数の値変更を制御
            string zoomRate = comboBox_Scale.SelectedItem.ToString();
            // Drops the trailing '%'. For example, "150%" gives 150, so viewRate = 100 / 150 ≈
            // 0.667.
            zoomRate = zoomRate.Substring(0, zoomRate.Length - 1);
            double chart_Zommpvalue = double.Parse(zoomRate);
            viewRate = 100.0 / chart_Zommpvalue;

            // 表示座標を元に戻し、表示比率に合わせて座標値を更新
            chart_WorkWaveform.ChartAreas[0].AxisX.Minimum = chart_WorkWaveform_XMin;
            // Restarts the window at the data minimum and shows viewRate of the range. For X data
            // spanning 0 to 0.3 at 150%, the axis becomes 0 to 0.2, and any earlier pan offset is
            // discarded.
            double dMaxSubtMin = (chart_WorkWaveform_XMax - chart_WorkWaveform_XMin) * viewRate;
            chart_WorkWaveform.ChartAreas[0].AxisX.Maximum = chart_WorkWaveform_XMin + dMaxSubtMin;

            chart_WorkWaveform.ChartAreas[0].AxisY.Minimum = chart_WorkWaveform_YMin;
            dMaxSubtMin = (chart_WorkWaveform_YMax - chart_WorkWaveform_YMin) * viewRate;
            chart_WorkWaveform.ChartAreas[0].AxisY.Maximum = chart_WorkWaveform_YMin + dMaxSubtMin;
        }


        /// <summary>
        /// AccisComboBox:SelectionChangeCommitted()
        /// 選択X軸 or 選択Y軸が更新された場合、DrawChartImage()を呼び出します
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Axis_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The combo indices are cast straight to the enums; this only works while the list
            // order set in SetAllTextInForm matches the enum order.
            selectX = (X_AXIS)Enum.ToObject(typeof(X_AXIS), comboBox_Xaxis.SelectedIndex);
            selectY = (Y_AXIS)Enum.ToObject(typeof(Y_AXIS), comboBox_Yaxis.SelectedIndex);
            // Redrawing recomputes the data extent for the new quantities and reapplies the
            // current viewRate from the minimum.
            DrawChartImage(selectX, selectY, clsWorkInfo);
            chart_WorkWaveform.Update();
            chart_WorkWaveform.Invalidate();
        }

        /// <summary>
        /// ボタンの押下中[バックカラー:青]/非押下中[バックカラー：シアン]に合わせて、文字色を白⇔青に変更
        /// </summary>
        /// <param name="sender">起動したボタンのインスタンス</param>
        /// <param name="e"></param>
        private void Button_EnabledChanged(object sender, EventArgs e)
        {
            CommonDefine.Button_EnabledChanged_COLOR(sender);
        }

        #endregion


        #region private関数

        /// <summary>
        /// Series計算を実施して、DataGridViewに出力する
        /// </summary>
        private void UpdateDataGridViewAndGraph()
        {
            // Rows are appended, not replaced. RenewalHistory clears the grid before calling this,
            // and the constructor starts with an empty grid.
            int iWaveCount = clsWorkInfo.WaveData.Count;
            if (iWaveCount > 0)
            {
                // Having samples enables Export. Settings still depends on the connection state
                // inside SettingButtonONOFF.
                bWaveData = true;                         // Settingsボタン自動押下用に必要
                button_Export.Enabled = true;
                SettingButtonONOFF(true);

                for (int i = 0; i < iWaveCount; i++)
                {
                    // DataGridViewの各アイテム取得
                    string stImpact = clsWorkInfo.WaveData[i].usHitCount.ToString("D");
                    // The raw uiTime is divided by 10 in decimal and shown to one place. For
                    // example, 1234 becomes "123.4" in the ms column.
                    decimal dTime = (decimal)clsWorkInfo.WaveData[i].uiTime / 10.0m;
                    string stRDTime = dTime.ToString("F1");
                    // Rounds half away from zero to one decimal before formatting. For example,
                    // 12.25 becomes 12.3 rather than the banker's 12.2.
                    double dTorqueConv = System.Math.Round(clsWorkInfo.WaveData[i].dTorqueForView[unitTorque], 1, System.MidpointRounding.AwayFromZero);
                    string stTorque = dTorqueConv.ToString("F1");
                    string stAngNL = clsWorkInfo.WaveData[i].uiAngleNoLoad.ToString("D");
                    string stAngle = clsWorkInfo.WaveData[i].uiAngleRundown.ToString("D");
                    // RPM in the grid is rounded to a whole number, half away from zero (1520.5
                    // becomes 1521). The chart instead keeps one decimal.
                    double dRpmConv = System.Math.Round(clsWorkInfo.WaveData[i].dRPM, System.MidpointRounding.AwayFromZero);
                    string stRPM = dRpmConv.ToString();
                    dataGridView_History.Rows.Add(stImpact, stRDTime, stTorque, stAngNL, stAngle, stRPM);
                }

                // DataGridViewは終端にそれっぽい座標がなく描画０座標を求めた時に例外Incorrect parametersが発生する
                if (iWaveCount > 1 && clsWorkInfo.WaveData[iWaveCount - 1].uiTime != 0)
                {
                    // 以前の選択状態は引き継ぎたいので、再表示する
                    selectX = (X_AXIS)Enum.ToObject(typeof(X_AXIS), comboBox_Xaxis.SelectedIndex);
                    selectY = (Y_AXIS)Enum.ToObject(typeof(Y_AXIS), comboBox_Yaxis.SelectedIndex);
                    // The chart is drawn only when there are at least two samples and the last one
                    // has a nonzero uiTime. Otherwise the grid is filled but no points are added,
                    // so the chart stays empty after construction or after RenewalHistory's clear.
                    DrawChartImage(selectX, selectY, clsWorkInfo);
                    chart_WorkWaveform.Refresh();
                    chart_WorkWaveform.Invalidate();
                   
                }
            }
            else
            {
                // No samples disables Export and Settings and clears the wave-data flag passed to
                // Form_Settings.
                bWaveData = false;
                button_Export.Enabled = false;              // load(false)->Left->right{Export(true)}->load(false->true)->Leftのエラー[入り口]対処
                SettingButtonONOFF(false);                       
            }
        }

        /// <summary>
        /// DataGridViewをクリックした時にはSelectionを表示しないようにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Confirm_SelectionChanged(object sender, EventArgs e)
        {
            // Clears every selection as soon as it appears, so rows never show as selected even
            // when clicked.
            dataGridView_History.ClearSelection();
        }


        /// <summary>
        /// DataGridViewの行描画前に発生するイベント
        /// フォーカス枠を描画しないようにする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGridView_Confirm_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Removes only the focus rectangle from the paint parts; everything else in the row is
            // painted normally.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }


        /// <summary>
        /// グラフ操作中のボタン・コンボボックスの有効／無効を切り替える
        /// </summary>
        /// <param name="bEnable">true/false</param>
        private void ButtonONOFFduringGraph(bool bEnable)
        {
            // During a chart drag, every button and combo box is locked; MouseUp calls this again
            // with true.
            button_Close.Enabled = bEnable;
            button_Export.Enabled = bEnable;
            comboBox_Xaxis.Enabled = bEnable;
            comboBox_Yaxis.Enabled = bEnable;
            comboBox_Scale.Enabled = bEnable;
            comboBox_History.Enabled = bEnable;

            if (!bEnable)
            {
                // Backward and Forward get both Enabled and colours switched off while dragging.
                button_Backward.Enabled = bEnable;
                button_Forward.Enabled = bEnable;
                BackColorSettingBackwardForward(bEnable, bEnable);
            }
            else
            {
                // Re-enabling restores the stored navigation states, not simply true, so a button
                // the owner disabled stays disabled.
                button_Backward.Enabled = bBtnBack;
                button_Forward.Enabled = bBtnFward;
                BackColorSettingBackwardForward(bBtnBack, bBtnFward);

                // 波形データがなければExportは不可
                if (clsWorkInfo.WaveData.Count == 0)
                {
                    // Here bEnable is true, so this sets Export back to false when the work has no
                    // wave samples.
                    button_Export.Enabled = !bEnable;
                }
            }

            // Settings follows the same lock, subject to the connection and wave-data checks in
            // SettingButtonONOFF.
            SettingButtonONOFF(bEnable);
        }


        /// <summary>
        /// 戻る／進むボタンの背景・文字色を有効／無効に合わせて設定する
        /// </summary>
        /// <param name="bBack">戻るボタンの有効／無効</param>
        /// <param name="bFore">進むボタンの有効／無効</param>
        private void BackColorSettingBackwardForward(bool bBack, bool bFore)
        {
            // Colours are set by hand because both buttons are flat with fixed back colours; the
            // Enabled flag alone does not change their look.
            if (bBack)
            {
                button_Backward.BackColor = CommonDefine.TbNormalColor;
                button_Backward.ForeColor = CommonDefine.LblNormalForeColor;
            }
            else
            {
                button_Backward.BackColor = CommonDefine.SafetyModeOffForeColor;
                button_Backward.ForeColor = CommonDefine.BtnDisableForeColor;
            }

            if (bFore)
            {
                button_Forward.BackColor = CommonDefine.TbNormalColor;
                button_Forward.ForeColor = CommonDefine.LblNormalForeColor;
            }
            else
            {
                button_Forward.BackColor = CommonDefine.SafetyModeOffForeColor;
                button_Forward.ForeColor = CommonDefine.BtnDisableForeColor;
            }
        }

        #endregion


        #region FormTexts関連

        /// <summary>
        /// Formやその各部品へTextを設定するメソッド
        /// </summary>
        private void SetAllTextInForm()
        {
            // Fonts are applied to all controls before the texts are set.
            CommonDefine.SetFont4AllControls(this);
            
            // Form_HistoryDetailsのラベル
            this.Text = Properties.Resources.FHDfrmTitle;
            button_Export.Text = Properties.Resources.CMNbtnExport;
            button_Close.Text = Properties.Resources.CMNbtnClose;
            button_Settings.Text = Properties.Resources.FHDbtnSettings;
            label_TorqueValue.Text = Properties.Resources.FHDlblTorqueValue;
            label_TargetValue.Text = Properties.Resources.FHDlblTargetValue;
            label_AxisX.Text = Properties.Resources.FHDlblAxisX;
            label_AxisY.Text = Properties.Resources.FHDlblAxisY;
            label_Scale.Text = Properties.Resources.FHDlblScale;
            label_Comment.Text = Properties.Resources.CMNlblComment;

            // グリッド・コンボボックスヘッダ
            dataGridView_History.Columns["Column_Impacts"].HeaderText = Properties.Resources.FHDdgvClmImpacts;
            // The rundown header is the resource text followed by a space and
            // CommonDefine.UNIT_MS.
            dataGridView_History.Columns["Column_RundownTime"].HeaderText = Properties.Resources.FHDdgvClmRundown + " " + CommonDefine.UNIT_MS;
            dataGridView_History.Columns["Column_TorqueValue"].HeaderText = Properties.Resources.FHDdgvClmTorque;

            string stAngle_Nl = Properties.Resources.FHDdgvClmAngleNoLoad;
            // The resource marks line breaks with CommonDefine.SUB_NEWLINE, which is turned into a
            // real newline. The header style in the designer wraps text, so the header shows on
            // two lines.
            dataGridView_History.Columns["Column_AngleNoLoad"].HeaderText = stAngle_Nl.Replace(CommonDefine.SUB_NEWLINE, System.Environment.NewLine);

            string stAngle_As = Properties.Resources.FHDdgvClmAngleAfterSnug;
            dataGridView_History.Columns["Column_AngleAfterSnug"].HeaderText = stAngle_As.Replace(CommonDefine.SUB_NEWLINE, System.Environment.NewLine);

            dataGridView_History.Columns["Column_RPM"].HeaderText = Properties.Resources.FHDdgvClmRPM;

            // Cleared and refilled in a fixed order that defines the mapping from combo index to
            // X_AXIS/Y_AXIS.
            lstAxisXCmbBox.Clear();
            lstAxisXCmbBox.Add(Properties.Resources.FHDcbxAxisXTime);
            lstAxisXCmbBox.Add(Properties.Resources.FHDcbxAxisXAngle);
            lstAxisXCmbBox.Add(Properties.Resources.FHDcbxAxisXImpacts);

            lstAxisYCmbBox.Clear();
            lstAxisYCmbBox.Add(Properties.Resources.FHDcbxAxisYTorque);
            lstAxisYCmbBox.Add(Properties.Resources.FHDcbxAxisYAngle);
            lstAxisYCmbBox.Add(Properties.Resources.FHDcbxAxisYRPM);

        }


        /// <summary>
        /// 言語ごとに画面部品を再配置
        /// </summary>
        private void RelocationByLanguage()
        {
            // XY軸コンボボックスの為、表示文字長が長い時は部品位置をずらす
            int iAxisXLocat = Int32.Parse(Properties.Resources.FHDvalLocXComb);
            // The X position comes from a resource string parsed as an integer, while Y keeps the
            // designer value. A non-numeric resource makes Int32.Parse throw during construction.
            comboBox_Xaxis.Location = new System.Drawing.Point(iAxisXLocat, comboBox_Xaxis.Location.Y);

            int iAxisYLocat = Int32.Parse(Properties.Resources.FHDvalLocYComb);
            comboBox_Yaxis.Location = new System.Drawing.Point(iAxisYLocat, comboBox_Yaxis.Location.Y);
        }

        #endregion


        #region 外部のClassからのコール定義

        /// <summary>
        /// OffsetからのHistory Details戻る押下時のみ、実行されるメソッドです
        /// </summary>
        /// <param name="clsWinfo">Workデータ（時刻、波形あり）</param> 
        /// <param name="lstWsummary">Workデータ（判定結果あり）</param>
        /// <param name="bBtnB">戻るボタンの有効／無効</param>
        /// <param name="bBtnF">進むボタンの有効／無効</param>
        public void RenewalHistory(WorkInformation clsWinfo, List<WorkSummary> lstWsummary, bool bBtnB,  bool bBtnF)
        {
            // 戻る・進むボタン制御
            bBtnBack = bBtnB;
            // The new navigation states are stored as well as applied, so later drags and
            // Form_Settings use them.
            bBtnFward = bBtnF;
            button_Backward.Enabled = bBtnB;
            button_Forward.Enabled = bBtnF;
            BackColorSettingBackwardForward(bBtnB, bBtnF);

            // データを更新
            clsWorkInfo = clsWinfo;
            lstWorkSummary = lstWsummary;

            // コンボボックス（工程情報）を更新
            comboBox_History.Items.Clear();

            // DataGridView・Graphを更新
            dataGridView_History.Rows.Clear();
            // Old grid rows and chart points are removed before the new work is loaded, because
            // UpdateDataGridViewAndGraph only appends.
            chart_WorkWaveform.Series["Series_WorkWaveform"].Points.Clear();

            // Unlike the constructor, this reads Summary without a null check, so the incoming
            // work must carry a summary.
            if (clsWorkInfo.Summary.WorkResult)
            {
                label_OK_NOK.Text = CommonDefine.WORK_RESULT_OK;
                label_OK_NOK.BackColor = CommonDefine.OkBackColor;
            }
            else
            {
                label_OK_NOK.Text = CommonDefine.WORK_RESULT_NOK;
                label_OK_NOK.BackColor = CommonDefine.NOkBackColor;
            }

            // Same unit conversion and percentage as in the constructor.
            double dTorqueResult = CommonDefine.ChangeUnitTorqueVal(clsWorkInfo.Summary.TorqueResult);
            double dTorqueTarget = CommonDefine.ChangeUnitTorqueVal(clsWorkInfo.Summary.TorqueTarget);

            label_TorqueResult.Text = dTorqueResult.ToString("F1");
            label_PercentVStarget.Text = (dTorqueResult * 100 / dTorqueTarget).ToString("F1");
            label_CommentText.Text = clsWorkInfo.Comment;

            // Repopulates the history combo box, which was emptied earlier in this method.
            CommonDefine.AddItem2ComboBox(comboBox_History, clsWorkInfo, lstWorkSummary);

            // DataGridView・Graphを新規作業分へ更新
            UpdateDataGridViewAndGraph();

            // DataGridViewの選択状態を解除する
            dataGridView_History.ClearSelection();

            // Form_Settingsが開いている場合、Form_Settings側のデータも更新しておく
            if (fmSetting != null)
            {
                // A Form_Settings that is open gets the same new work and navigation states.
                fmSetting.RenewalWorkSFG(clsWorkInfo, lstWorkSummary, bBtnBack, bBtnFward);
            }
        }


        /// <summary>
        /// OffsetからのHistory Details起動時のみ、実行されるメソッドです
        /// </summary>
        public void ChangeLayout4FormOffset()
        {
            // Workオフセット、工程履歴選択画面起動時はFormのサイズを縮小する

            // 不要なコントロールの非表示による高さをpicture_2で決定する
            int iHeightOfset = pictureBox2.Location.Y + pictureBox2.Size.Height - 10;
          
            // 不要なコントロールを非表示にする
            ControlDispChange(false);

            // Form_HistoryDetailsのSizeを縮小する
            System.Drawing.Size sizeFrm = this.Size;
            // Shrinks by the header area height: with the designer layout, 43 + 32 − 10 = 65 px.
            // MinimumSize is lowered first, because assigning a Size below the old minimum would
            // be clamped back up.
            sizeFrm.Height -= iHeightOfset;
            this.MinimumSize = sizeFrm;
            // This runs from the constructor while bInitial is still true, so the SizeChanged it
            // raises is ignored by Resize.
            this.Size = sizeFrm;

            // グラフと各コントロールのLocation Y座標更新: グラフにより、Xラベル・コンボボックスの更新が必要
            var ptLoc4Grph = chart_WorkWaveform.Location;
            // Each visible control below the header moves up by the same amount. For example, the
            // chart Y goes from 81 to 16, and the gaps Load later measures stay as in the
            // designer.
            ptLoc4Grph.Y -= iHeightOfset;
            chart_WorkWaveform.Location = ptLoc4Grph;

            var ptLoc4DGV = dataGridView_History.Location;
            ptLoc4DGV.Y -= iHeightOfset;
            dataGridView_History.Location = ptLoc4DGV;

            var ptLoc4LabX = label_AxisX.Location;
            ptLoc4LabX.Y -= iHeightOfset;
            label_AxisX.Location = ptLoc4LabX;
            var ptLoc4CbxX = comboBox_Xaxis.Location;

            ptLoc4CbxX.Y -= iHeightOfset;
            comboBox_Xaxis.Location = ptLoc4CbxX;
            var ptLoc4LabY = label_AxisY.Location;
            ptLoc4LabY.Y -= iHeightOfset;
            label_AxisY.Location = ptLoc4LabY;

            var ptLoc4CbxY = comboBox_Yaxis.Location;
            ptLoc4CbxY.Y -= iHeightOfset;
            comboBox_Yaxis.Location = ptLoc4CbxY;
            var ptLoc4LabS = label_Scale.Location;

            ptLoc4LabS.Y -= iHeightOfset;
            label_Scale.Location = ptLoc4LabS;
            var ptLoc4CbxS = comboBox_Scale.Location;

            ptLoc4CbxS.Y -= iHeightOfset;
            comboBox_Scale.Location = ptLoc4CbxS;
            var ptLoc4LabC = label_Comment.Location;
            ptLoc4LabC.Y -= iHeightOfset;

            label_Comment.Location = ptLoc4LabC;
            var ptLoc4TexC = label_CommentText.Location;

            ptLoc4TexC.Y -= iHeightOfset;
            label_CommentText.Location = ptLoc4TexC;

            // [Close]ボタンは、pictureBox1を基準位置にする
            var ptLoc4CLS = button_Close.Location;
            // Close is placed 6 px below pictureBox1's top, which is docked to the bottom, instead
            // of being shifted like the others.
            ptLoc4CLS.Y = pictureBox1.Location.Y + 6;
            button_Close.Location = ptLoc4CLS;
      
        }


        /// <summary>
        /// From_Settingsのオフセット完了で、WorkSummaryが生成された時に起動します
        /// Form_Settingsへ通知する
        /// </summary>
        public void RenewalWorkOffset()
        {
            // Each forwarding method below does nothing when no Settings form has been created.
            if (fmSetting != null)
            {
                fmSetting.RenewalWorkOffset();
            }
        }


        /// <summary>
        /// Communication.csから通信状態を受け取る
        /// </summary>
        /// <param name="bEnable">接続True、切断False</param>
        public void ChangeButtonONOFF(bool bEnable)
        {
            // The connection state is stored, so later calls to SettingButtonONOFF(true), such as
            // after a chart drag, check it.
            connected = bEnable;
            SettingButtonONOFF(bEnable);

            if (fmSetting != null)
            {
                fmSetting.ChangeButtonONOFF(bEnable);
            }
        }


        /// <summary>
        /// 外部（App.cs)からのキャンセル時の閉じる処理
        /// </summary>
        public void CloseOffsetForm()
        {
            if (fmSetting != null)
            {
                fmSetting.CloseOffsetForm();
            }
        }

        /// <summary>
        /// 外部（App.cs)からオフセット設定画面が開いているか、確認する
        /// </summary>
        /// <returns>開いている:true</returns>
        public bool IsOffsetFormOpened()
        {
            // Reports false when no Settings form has been created; otherwise the answer comes
            // from Form_Settings.
            bool bOffsetOpen = false;

            if (fmSetting != null)
            {
                bOffsetOpen = fmSetting.IsOffsetFormOpened();
            }

            return bOffsetOpen;
        }


        /// <summary>
        /// SFGhistoryの子画面の対象を前面へ移動
        /// </summary>
        public void ActivateSFGform()
        {
            if(fmSetting != null)
            {
                fmSetting.ActivateSFGform();
            }
        }


        /// <summary>
        /// 戻る／進むボタンの有効／無効を更新する
        /// </summary>
        /// <param name="bBtnB">戻るボタンの有効／無効</param>
        /// <param name="bBtnF">進むボタンの有効／無効</param>
        public void FwdBackButtonONOFF(bool bBtnB, bool bBtnF)
        {
            // ボタン制御
            bBtnBack = bBtnB;
            // Also stored, so ButtonONOFFduringGraph restores these new states after the next
            // drag.
            bBtnFward = bBtnF;
            button_Backward.Enabled = bBtnBack;
            button_Forward.Enabled = bBtnFward;
            BackColorSettingBackwardForward(bBtnBack, bBtnFward);
        }


        /// <summary>
        /// Form_Settingsの[OK]でコールバック処理実地結果を送る
        /// 工具登録・削除成功・失敗
        /// </summary>
        /// <param name="bResult">DB登録可能ならTrue</param>
        public void ReceiveApplyResult(bool bResult)
        {
            if (fmSetting != null)
            {
                fmSetting.ReceiveApplyResult(bResult);
            }
        }


        /// <summary>
        /// Form_Settingsが開いていた場合は、Acquireボタンを不可視にする
        /// </summary>
        public void ChangeAcquireButtonFalse()
        {
            if (fmSetting != null)
            {
                fmSetting.ChangeAcquireButtonFalse();
            }
        }

        #endregion


        #region 外部classでも使用する関数

        /// <summary>
        /// Offset内とその他でのサイズが違う時用の表示処理を整理
        /// </summary>
        /// <param name="visible">表示:true / 非表示:false</param>
        private void ControlDispChange(bool visible)
        {
            // 戻る／進む
            button_Backward.Visible = visible;
            // Hides navigation, Export, Settings, the history combo box and the result strip. The
            // chart, grid, axis and scale controls, comment and Close stay visible.
            button_Forward.Visible = visible;
            button_Export.Visible = visible;
            button_Settings.Visible = visible;

            comboBox_History.Visible = visible;

            // pictureBox2
            pictureBox2.Visible = visible;
            label_OK_NOK.Visible = visible;
            label_TorqueValue.Visible = visible;
            label_TorqueResult.Visible = visible;
            label_UnitTorque14.Visible = visible;
            label2.Visible = visible;
            label_PercentVStarget.Visible = visible;
            label3.Visible = visible;
        }
        #endregion


        #region Graph関連処理

        /// <summary>
        /// 選択されたX軸・Y軸でグラフを切り替えます
        /// </summary>
        private void DrawChartImage(X_AXIS x, Y_AXIS y, WorkInformation workInfomation)
        {
            // The local copy shadows the field of the same name, so the method plots exactly the
            // WorkInformation it is given.
            WorkInformation clsWorkInfo = workInfomation;

            // With no samples, the method returns before clearing points or touching the axes, so
            // the previous chart stays as it was.
            int waveindex = clsWorkInfo.WaveData.Count;
            // 波形データが空ならグラフ処理しない
            if (waveindex == 0)
                return;

            chart_WorkWaveform.Series["Series_WorkWaveform"].Points.Clear();

            // 切り替え要素による縦横項目変更
            string strSizeX = "";
            string strSizeY = "";

            // 最大最小値
            double nowMin = double.MaxValue;
            double nowMax = double.MinValue;
            double nowRangeMin = double.MaxValue;
            double nowRangeMax = double.MinValue;

            double iGraphVal;
            double iGraphTemp;

            // X軸・Y軸の組み合わせでX軸・Y軸のスケール等を切り替える
            switch (x)
            {
                case X_AXIS.Time:
                    // Time labels get four decimals; the angle and impact axes below use whole
                    // numbers.
                    chart_WorkWaveform.ChartAreas[0].AxisX.LabelStyle.Format = "0.0000";
                    switch (y)
                    {
                        // グラフ切り替え
                        case Y_AXIS.Torque:
                            for (int i = 0; i < waveindex; i++)
                            {
                                iGraphVal = clsWorkInfo.WaveData[i].dTime;
                                CommonDefine.CheckAndReplaceMinMax(iGraphVal, ref nowMin, ref nowMax);
                                iGraphTemp = clsWorkInfo.WaveData[i].dTorqueForView[unitTorque];
                                CommonDefine.CheckAndReplaceMinMax(iGraphTemp, ref nowRangeMin, ref nowRangeMax);
                                // Torque is plotted in the display unit selected by unitTorque,
                                // matching the grid column.
                                chart_WorkWaveform.Series["Series_WorkWaveform"].Points.AddXY(clsWorkInfo.WaveData[i].dTime, clsWorkInfo.WaveData[i].dTorqueForView[unitTorque]);
                            }
                            chart_WorkWaveform_XMin = nowMin;
                            chart_WorkWaveform_XMax = nowMax;
                            chart_WorkWaveform_YMin = nowRangeMin;
                            chart_WorkWaveform_YMax = nowRangeMax;
                            strSizeY = " [" + CommonDefine.StrTorqueUnit + "]";
                            break;

                        case Y_AXIS.Angle:
                            for (int i = 0; i < waveindex; i++)
                            {
                                iGraphVal = clsWorkInfo.WaveData[i].dTime;
                                CommonDefine.CheckAndReplaceMinMax(iGraphVal, ref nowMin, ref nowMax);
                                iGraphTemp = clsWorkInfo.WaveData[i].uiAngle;
                                CommonDefine.CheckAndReplaceMinMax(iGraphTemp, ref nowRangeMin, ref nowRangeMax);
                                chart_WorkWaveform.Series["Series_WorkWaveform"].Points.AddXY(clsWorkInfo.WaveData[i].dTime, clsWorkInfo.WaveData[i].uiAngle);
                            }
                            chart_WorkWaveform_XMin = nowMin;
                            chart_WorkWaveform_XMax = nowMax;
                            chart_WorkWaveform_YMin = nowRangeMin;
                            chart_WorkWaveform_YMax = nowRangeMax;

                            strSizeY = " [" + Properties.Resources.CMNstrUnitDeg + "]";
                            break;

                        case Y_AXIS.RPM:
                            for (int i = 0; i < waveindex; i++)
                            {
                                iGraphVal = clsWorkInfo.WaveData[i].dTime;
                                CommonDefine.CheckAndReplaceMinMax(iGraphVal, ref nowMin, ref nowMax);
                                // RPM is rounded to one decimal half away from zero, and the same
                                // rounded value sets the Y range and is plotted.
                                iGraphTemp = System.Math.Round(clsWorkInfo.WaveData[i].dRPM, 1, System.MidpointRounding.AwayFromZero);
                                CommonDefine.CheckAndReplaceMinMax(iGraphTemp, ref nowRangeMin, ref nowRangeMax);
                                chart_WorkWaveform.Series["Series_WorkWaveform"].Points.AddXY(clsWorkInfo.WaveData[i].dTime, iGraphTemp);
                            }
                            chart_WorkWaveform_XMin = nowMin;
                            chart_WorkWaveform_XMax = nowMax;
                            chart_WorkWaveform_YMin = nowRangeMin;
                            chart_WorkWaveform_YMax = nowRangeMax;

                            strSizeY = " " + CommonDefine.UNIT_RPM;
                            break;
                    }
                    strSizeX = " " + CommonDefine.UNIT_S;
                    break;

                case X_AXIS.Angle:
                    // X軸は整数表記
                    chart_WorkWaveform.ChartAreas[0].AxisX.LabelStyle.Format = "0";
                    switch (y)
                    {
                        case Y_AXIS.Torque:
                            for (int i = 0; i < waveindex; i++)
                            {
                                iGraphVal = clsWorkInfo.WaveData[i].uiAngle;
                                CommonDefine.CheckAndReplaceMinMax(iGraphVal, ref nowMin, ref nowMax);
                                iGraphTemp = clsWorkInfo.WaveData[i].dTorqueForView[unitTorque];
                                CommonDefine.CheckAndReplaceMinMax(iGraphTemp, ref nowRangeMin, ref nowRangeMax);
                                chart_WorkWaveform.Series["Series_WorkWaveform"].Points.AddXY(clsWorkInfo.WaveData[i].uiAngle, clsWorkInfo.WaveData[i].dTorqueForView[unitTorque]);
                            }
                            chart_WorkWaveform_XMin = nowMin;
                            chart_WorkWaveform_XMax = nowMax;
                            chart_WorkWaveform_YMin = nowRangeMin;
                            chart_WorkWaveform_YMax = nowRangeMax;

                            strSizeY = " [" + CommonDefine.StrTorqueUnit + "]";
                            break;

                        case Y_AXIS.Angle:
                            for (int i = 0; i < waveindex; i++)
                            {
                                iGraphVal = clsWorkInfo.WaveData[i].uiAngle;
                                CommonDefine.CheckAndReplaceMinMax(iGraphVal, ref nowMin, ref nowMax);
                                iGraphTemp = clsWorkInfo.WaveData[i].uiAngle;
                                CommonDefine.CheckAndReplaceMinMax(iGraphTemp, ref nowRangeMin, ref nowRangeMax);
                                chart_WorkWaveform.Series["Series_WorkWaveform"].Points.AddXY(clsWorkInfo.WaveData[i].uiAngle, clsWorkInfo.WaveData[i].uiAngle);
                            }
                            chart_WorkWaveform_XMin = nowMin;
                            chart_WorkWaveform_XMax = nowMax;
                            chart_WorkWaveform_YMin = nowRangeMin;
                            chart_WorkWaveform_YMax = nowRangeMax;

                            strSizeY = " [" + Properties.Resources.CMNstrUnitDeg + "]";
                            break;

                        case Y_AXIS.RPM:
                            for (int i = 0; i < waveindex; i++)
                            {
                                iGraphVal = clsWorkInfo.WaveData[i].uiAngle;
                                CommonDefine.CheckAndReplaceMinMax(iGraphVal, ref nowMin, ref nowMax);
                                iGraphTemp = System.Math.Round(clsWorkInfo.WaveData[i].dRPM, 1, System.MidpointRounding.AwayFromZero);
                                CommonDefine.CheckAndReplaceMinMax(iGraphTemp, ref nowRangeMin, ref nowRangeMax);
                                chart_WorkWaveform.Series["Series_WorkWaveform"].Points.AddXY(clsWorkInfo.WaveData[i].uiAngle, iGraphTemp);
                            }
                            chart_WorkWaveform_XMin = nowMin;
                            chart_WorkWaveform_XMax = nowMax;
                            chart_WorkWaveform_YMin = nowRangeMin;
                            chart_WorkWaveform_YMax = nowRangeMax;

                            strSizeY = " " + CommonDefine.UNIT_RPM;
                            break;
                    }
                    strSizeX = " [" + Properties.Resources.CMNstrUnitDeg + "]";
                    break;

                case X_AXIS.Impacts:
                    chart_WorkWaveform.ChartAreas[0].AxisX.LabelStyle.Format = "0";
                    switch (y)
                    {
                        case Y_AXIS.Torque:
                            for (int i = 0; i < waveindex; i++)
                            {
                                // The impact count becomes the X value, one point per sample.
                                iGraphVal = clsWorkInfo.WaveData[i].usHitCount;
                                CommonDefine.CheckAndReplaceMinMax(iGraphVal, ref nowMin, ref nowMax);
                                iGraphTemp = clsWorkInfo.WaveData[i].dTorqueForView[unitTorque];
                                CommonDefine.CheckAndReplaceMinMax(iGraphTemp, ref nowRangeMin, ref nowRangeMax);
                                chart_WorkWaveform.Series["Series_WorkWaveform"].Points.AddXY(clsWorkInfo.WaveData[i].usHitCount, clsWorkInfo.WaveData[i].dTorqueForView[unitTorque]);
                            }
                            chart_WorkWaveform_XMin = nowMin;
                            chart_WorkWaveform_XMax = nowMax;
                            chart_WorkWaveform_YMin = nowRangeMin;
                            chart_WorkWaveform_YMax = nowRangeMax;

                            strSizeY = " [" + CommonDefine.StrTorqueUnit + "]";
                            break;

                        case Y_AXIS.Angle:
                            for (int i = 0; i < waveindex; i++)
                            {
                                iGraphVal = clsWorkInfo.WaveData[i].usHitCount;
                                CommonDefine.CheckAndReplaceMinMax(iGraphVal, ref nowMin, ref nowMax);
                                iGraphTemp = clsWorkInfo.WaveData[i].uiAngle;
                                CommonDefine.CheckAndReplaceMinMax(iGraphTemp, ref nowRangeMin, ref nowRangeMax);
                                chart_WorkWaveform.Series["Series_WorkWaveform"].Points.AddXY(clsWorkInfo.WaveData[i].usHitCount, clsWorkInfo.WaveData[i].uiAngle);
                            }
                            chart_WorkWaveform_XMin = nowMin;
                            chart_WorkWaveform_XMax = nowMax;
                            chart_WorkWaveform_YMin = nowRangeMin;
                            chart_WorkWaveform_YMax = nowRangeMax;

                            strSizeY = " [" + Properties.Resources.CMNstrUnitDeg + "]";
                            break;

                        case Y_AXIS.RPM:
                            for (int i = 0; i < waveindex; i++)
                            {
                                iGraphVal = clsWorkInfo.WaveData[i].usHitCount;
                                CommonDefine.CheckAndReplaceMinMax(iGraphVal, ref nowMin, ref nowMax);
                                iGraphTemp = System.Math.Round(clsWorkInfo.WaveData[i].dRPM, 1, System.MidpointRounding.AwayFromZero);
                                CommonDefine.CheckAndReplaceMinMax(iGraphTemp, ref nowRangeMin, ref nowRangeMax);
                                chart_WorkWaveform.Series["Series_WorkWaveform"].Points.AddXY(clsWorkInfo.WaveData[i].usHitCount, iGraphTemp);
                            }
                            chart_WorkWaveform_XMin = nowMin;
                            chart_WorkWaveform_XMax = nowMax;
                            chart_WorkWaveform_YMin = nowRangeMin;
                            chart_WorkWaveform_YMax = nowRangeMax;
                            strSizeY = " " + CommonDefine.UNIT_RPM;
                            break;
                    }
                    strSizeX = " " + CommonDefine.UNIT_PULSES;
                    break;

            }

            // When all X values are equal, the range is widened by 10 each way so the axis still
            // has a span. For example, all impacts at 3 give an X axis from −7 to 13.
            if (chart_WorkWaveform_XMax == chart_WorkWaveform_XMin)
            {
                chart_WorkWaveform_XMax += 10;
                chart_WorkWaveform_XMin -= 10;
            }

            // The ranges set the pan step size in MouseMove.
            chart_WorkWaveform_XRange = chart_WorkWaveform_XMax - chart_WorkWaveform_XMin;

            if (chart_WorkWaveform_YMax == chart_WorkWaveform_YMin)
            {
                chart_WorkWaveform_YMax += 10;
                chart_WorkWaveform_YMin -= 10;
            }
            chart_WorkWaveform_YRange = chart_WorkWaveform_YMax - chart_WorkWaveform_YMin;

            // X軸・Y軸の修正
            chart_WorkWaveform.ChartAreas[0].AxisX.Minimum = chart_WorkWaveform_XMin;
            double dMaxSubtMin = (chart_WorkWaveform_XMax - chart_WorkWaveform_XMin) * viewRate;
            chart_WorkWaveform.ChartAreas[0].AxisX.Maximum = chart_WorkWaveform_XMin + dMaxSubtMin;

            chart_WorkWaveform.ChartAreas[0].AxisY.Minimum = chart_WorkWaveform_YMin;
            dMaxSubtMin = (chart_WorkWaveform_YMax - chart_WorkWaveform_YMin) * viewRate;
            chart_WorkWaveform.ChartAreas[0].AxisY.Maximum = chart_WorkWaveform_YMin + dMaxSubtMin;

            // X軸・Y軸の文字を切り替える
            titleXaxis = lstAxisXCmbBox[(int)x] + strSizeX;
            titleYaxis = lstAxisYCmbBox[(int)y] + strSizeY;

            chart_WorkWaveform.ChartAreas[0].AxisX.Title = titleXaxis;
            chart_WorkWaveform.ChartAreas[0].AxisY.Title = titleYaxis;
        }

        /// <summary>
        /// クリック判定に関する値を更新するメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart_WorkWaveform_MouseMove(object sender, MouseEventArgs e)
        {
            // マウス左ボタンが押されてるか？
            if (e.Button.HasFlag(MouseButtons.Left))
            {
                // Errors are written to the console only while a pan is active and are otherwise
                // ignored.
                try
                {
                    double valueX = chart_WorkWaveform.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                    double valueY = chart_WorkWaveform.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);

                    if (iSettingMoving == MOVING_TARGET.All)
                    {
                        // マウスの移動量（X軸）が一定以上であれば、座標値を変更とする
                        double ofsetX = chart_WorkWaveform_XRange * MOVEjudgRatio * viewRate;
                        // Each qualifying event moves the window by one step of XRange × 0.005 ×
                        // viewRate, whatever the distance moved. The threshold is 0.5% of the
                        // chart width in pixels. For a 0.4 s range at 200% and a 395 px chart, the
                        // step is 0.001 and the threshold is about 1.98 px.
                        double moveOfX = e.X - dMoveOffsetX;
                        double judgeOfX = chart_WorkWaveform.Size.Width * MOUSEmoveRatio;
                        if (moveOfX < (-judgeOfX))
                        {
                            double dMaxOfs = chart_WorkWaveform.ChartAreas[0].AxisX.Maximum + ofsetX;
                            // Moving the mouse left shifts the window toward higher X, so the
                            // curve follows the drag. The shift is allowed while the current
                            // Maximum has not passed XMax, so the window can end at most one step
                            // beyond the data.
                            if (dMaxOfs <= chart_WorkWaveform_XMax + ofsetX)
                            {
                                chart_WorkWaveform.ChartAreas[0].AxisX.Minimum = chart_WorkWaveform.ChartAreas[0].AxisX.Minimum + ofsetX;
                                chart_WorkWaveform.ChartAreas[0].AxisX.Maximum = dMaxOfs;
                            }

                        }
                        else if (moveOfX > judgeOfX)
                        {
                            double dMinOfs = chart_WorkWaveform.ChartAreas[0].AxisX.Minimum - ofsetX;
                            // Moving right shifts toward lower X, but only while the new Minimum
                            // stays at or above XMin.
                            if (chart_WorkWaveform_XMin <= dMinOfs)
                            {
                                chart_WorkWaveform.ChartAreas[0].AxisX.Minimum = dMinOfs;
                                chart_WorkWaveform.ChartAreas[0].AxisX.Maximum = chart_WorkWaveform.ChartAreas[0].AxisX.Maximum - ofsetX;
                            }

                        }

                        // マウスの移動量（Y軸）が一定以上であれば、座標値を変更とする
                        double ofsetY = chart_WorkWaveform_YRange * MOVEjudgRatio * viewRate;
                        // Negated because screen Y grows downward. Moving the mouse up gives a
                        // positive value, which lowers the Y window so the curve moves up with the
                        // pointer.
                        double moveOfY = -(e.Y - dMoveOffsetY);
                        double judgeOfY = chart_WorkWaveform.Size.Height * MOUSEmoveRatio;

                        if (moveOfY < (-judgeOfY))
                        {
                            double dMaxOfs = chart_WorkWaveform.ChartAreas[0].AxisY.Maximum + ofsetY;
                            if (dMaxOfs <= chart_WorkWaveform_YMax + ofsetY)
                            {
                                chart_WorkWaveform.ChartAreas[0].AxisY.Minimum = chart_WorkWaveform.ChartAreas[0].AxisY.Minimum + ofsetY;
                                chart_WorkWaveform.ChartAreas[0].AxisY.Maximum = dMaxOfs;
                            }

                        }
                        else if (moveOfY > judgeOfY)
                        {
                            double dMinOfs = chart_WorkWaveform.ChartAreas[0].AxisY.Minimum - ofsetY;
                            if (chart_WorkWaveform_YMin <= dMinOfs)
                            {
                                chart_WorkWaveform.ChartAreas[0].AxisY.Minimum = dMinOfs;
                                chart_WorkWaveform.ChartAreas[0].AxisY.Maximum = chart_WorkWaveform.ChartAreas[0].AxisY.Maximum - ofsetY;
                            }

                        }

                        // The reference point is refreshed on every event, so the threshold
                        // applies to the distance between consecutive events, not to the total
                        // drag.
                        dMoveOffsetX = e.X;
                        dMoveOffsetY = e.Y;

                    }
                }

                catch (Exception ex)
                {
                    // Only logs while panning; a failure on any other move is dropped silently.
                    if (iSettingMoving == MOVING_TARGET.All)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            }
        }


        /// <summary>
        /// grapph域をクリックした際のカラー変更と計算値初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart_WorkWaveform_MouseDown(object sender, MouseEventArgs e)
        {
            // Only left clicks after Load count. Before Load, the chart window and layout offsets
            // are not final.
            if (!e.Button.HasFlag(MouseButtons.Left) || bInitial)
                return;

            // 100%表示では移動しない
            if (comboBox_Scale.SelectedIndex == 0)
            {
                // At 100% the window already shows the whole data range, so there is nothing to
                // pan.
                return;
            }

            // 領域をクリックした時
            MOVING_TARGET insideSelect;
            // Returns All only when the click maps to a value inside the current X and Y window.
            insideSelect = CheckPositionByMouseClick(e);

            if (insideSelect == MOVING_TARGET.All)
            {
                // The highlight colour and the locked controls show that a drag is in progress
                // until MouseUp.
                this.chart_WorkWaveform.BackColor = Color.LightGoldenrodYellow;
                ButtonONOFFduringGraph(false);
                // The press point becomes the first reference for MouseMove's threshold checks.
                dMoveOffsetX = e.X;
                dMoveOffsetY = e.Y;
                iSettingMoving = MOVING_TARGET.All;
            }
        }


        /// <summary>
        /// グラフのマウスでの拡大中・終了時表示修正
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chart_WorkWaveform_MouseUp(object sender, MouseEventArgs e)
        {
            // Runs on every mouse release over the chart, even if no drag started. It restores the
            // colour and re-enables controls from the stored states each time.
            this.chart_WorkWaveform.BackColor = Color.White;
            ButtonONOFFduringGraph(true);
            iSettingMoving = MOVING_TARGET.Unselected;
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// マウスクリックされた座標位置から処理対象を取得
        /// </summary>
        /// <param name="ep">クリック位置のePoint</param>
        /// <returns>移動対象enum</returns>
        private MOVING_TARGET CheckPositionByMouseClick(MouseEventArgs ep)
        {
            MOVING_TARGET mtWhereMove = MOVING_TARGET.Unselected;
            // Converts the pixel position to axis values so the click can be tested against the
            // current visible window.
            double valueX = chart_WorkWaveform.ChartAreas[0].AxisX.PixelPositionToValue(ep.X);
            double valueY = chart_WorkWaveform.ChartAreas[0].AxisY.PixelPositionToValue(ep.Y);

            // Only a new press (nothing being moved) at a zoom above 100% can start a pan.
            if(iSettingMoving == MOVING_TARGET.Unselected &&  comboBox_Scale.SelectedIndex != 0)
            {
                if(chart_WorkWaveform.ChartAreas[0].AxisX.Minimum <=  valueX &&
                   valueX <= chart_WorkWaveform.ChartAreas[0].AxisX.Maximum &&
                   chart_WorkWaveform.ChartAreas[0].AxisY.Minimum <= valueY &&
                   valueY <= chart_WorkWaveform.ChartAreas[0].AxisY.Maximum )
                {
                    mtWhereMove = MOVING_TARGET.All;
                }
            }

            return mtWhereMove;
        }

        #endregion

 
        /// <summary>
        /// DataGridView 背景・文字色処理
        /// </summary>
        /// <param name="bCC">表示 : True / 透明で非表示 : False</param>
        private void dataGridView_ColorChange(bool bCC)
        {
            // While Form_Settings is open, the grid's row and header text switch to the invalid
            // colour; they return to normal after the dialog closes.
            if (bCC == true)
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


        /// <summary>
        /// Settingsボタン利用可否
        /// </summary>
        /// <param name="bEnable">true/false</param>
        private void SettingButtonONOFF(bool bEnable)
        {
            // With bEnable true, Settings is enabled only if the tool is connected and wave
            // samples exist. If disconnected, the button keeps its current state. With false, it
            // is always disabled.
            if (bEnable)
            {
                // 工具と接続している場合
                if (connected)
                {
                    // グラフ情報があれば可
                    button_Settings.Enabled = bEnable;

                    // グラフ情報がなければ不可
                    if (clsWorkInfo.WaveData.Count == 0)
                    {
                        // Here bEnable is true, so this disables Settings again when the work has
                        // no wave samples.
                        button_Settings.Enabled = !bEnable;
                    }
                }
            }
            else
            {
                // 無効
                button_Settings.Enabled = false;
            }
        }


        #region Export処理

        /// <summary>
        /// ファイル出力後に結果メッセージ出し分け
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void button_Export_Click(object sender, EventArgs e)
        {
            // CSVファイル出力先：FileDialog
            string filePath = "";
            // The form is disabled while the save dialog is open. Any nonzero return from
            // FileNameFromSaveFileDialog is treated as no file chosen, and the form is re-enabled.
            this.Enabled = false;
            if (CommonDefine.FileNameFromSaveFileDialog(saveFileDialog_HistoryDetails, Properties.Resources.CCDstrCsvFile, CommonDefine.EXT_CSV, ref filePath) != 0)
            {
                this.Enabled = true;
                return;
            }

            // A progress form is shown modelessly on screen while the file is written.
            Form_ComInProcess fmInProcess = new Form_ComInProcess(Properties.Resources.MSG_FMN42);
            fmInProcess.StartPosition = FormStartPosition.CenterScreen;
            fmInProcess.Show();
            this.Enabled = false;
            // The CSV is written on a thread-pool thread so the UI keeps painting. The await
            // resumes on the UI thread, where the progress form is closed.
            bool bResult = await Task.Run(() =>
            {
                string Serial = clsToolInfo.SerialNumber;
                ExportCsv clsExpCsv = new ExportCsv(0);          // 出力工程情報はひとつだけ

                 return clsExpCsv.Write_WorkInformation(clsWorkInfo, filePath, Serial);
            });
            // The progress form closes and this form is re-enabled whether the write returned true
            // or false.
            fmInProcess.Close();
            this.Enabled = true;
            // Only a successful write shows a message; a false result returns without any dialog.
            if (bResult == true)
            {
                // パス含めたファイル名を分割して、ファイル名のみ抽出
                string filename = filePath.Substring(filePath.LastIndexOf(Path.DirectorySeparatorChar) + 1);

                Form_MessageDialog dlg = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionExport, Properties.Resources.MSG_FHD01, Properties.Resources.CMNbtnOK,

                SystemIcons.Information, "", false);
                // The result dialog is modal to this form and disposed right after it closes.
                dlg.ShowDialog(this);
                dlg.Dispose();
            }
        }

        #endregion
    }
}
