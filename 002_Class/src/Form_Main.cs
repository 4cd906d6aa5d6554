/*
 * Builds the main window that lists connected tools, their work history and their parameters. The
 * constructor turns the assembly version into a dotted display string and a numeric value, and
 * loads the saved settings; if that read fails it uses defaults and shows a notice. It applies the
 * UI culture before any form text is set. On Load it resolves the data folder, offers to create it
 * or ends the process, starts logging, and shows the action buttons in their disabled colours. It
 * then creates a ScrewDriverManagement bound to this form, subscribes to its tool events and
 * builds the history grid: a check box column followed by 33 text columns whose names, widths and
 * titles come from three arrays indexed alike. Tab events switch the context menus of the history
 * and parameter lists and ask before an unsaved parameter edit is dropped, while grid clicks and
 * the "all" check box keep lstCheckBokDGV, iDGVcheckCount and the export buttons in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Management;

namespace SYNETIX
{
    #region -------------------- メイン画面クラス --------------------

    // メイン画面クラス
    public partial class Form_Main : Form
    {
        #region -------------------- 定数定義 --------------------

        // 拡張子：.conf
        private const string EXT_CONF = ".conf";

        // WM_DEVICECHANGEで通知される値（デバイスのステータス変更）
        private const int WM_DEVICECHANGE = 0x0219; //537
        // WM_DEVICECHANGEのwParam（デバイス追加、削除完了）
        private const int DBT_DEVICEARRIVAL = 0x8000;
        /// <summary>
        /// Standard Windows device-change codes: WM_DEVICECHANGE is 0x0219, and its wParam carries
        /// 0x8000 when a device has arrived and 0x8004 when its removal is complete.
        /// </summary>
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        // ボタン制御の間隔（x0.01[s]で指定）
        private const int TIMEshowdelay = 10;

        // ボタンの表示場所を決めるオフセット
        private const int OFSETshowmenuX = 2;

        // ボタン間隔[pixcel]
        private const int BUTTONspace = 6;

        // 最小ウィンドウサイズ
        private const int DIFFminX = 0;

        // サマリーのカラム数
        public const int SUMMARY_COLUMN = 33;

        #endregion

        #region -------------------- 変数定義 --------------------

        // 設定情報
        public SettingInfo SettingInformation { get { return clsSettingInfo; } set { clsSettingInfo = value; } }

        // このFwのバージョン
        private static double SoftwareVersion;

        // ソフト・バージョン（[m.mmnn]）
        public static double SoftVersion
        {
            // Static read-only view of the numeric version that the constructor fills; until a
            // Form_Main has been constructed it is 0.0, the default of a static double.
            get { return SoftwareVersion; }
        }

        // ソフト・バージョン（[m.mm.nn]）
        private string strSoftVersion;

        // DataGridView列タイトル
        public static string[] ColumnTitle
        {
            // Static, so other classes can read the grid titles without a Form_Main reference; the
            // array holds 33 null entries until ConstructDGVcolumnTitle has run during Load.
            get { return strColumnTitle; }
        }

        // DataGridView列ヘッダ
        private string[] strColumnName = new string[] {
                                                         "Column_Count",
                                                         "Column_Date",
                                                         "Column_Time",
                                                         "Column_Message",
                                                         "Column_MessageNOK",
                                                         "Column_TorqueResult",
                                                         "Column_TorqueTarget",
                                                         "Column_TorqueMax",
                                                         "Column_TorqueMin",
                                                         "Column_AngleNoLoad",
                                                         "Column_AngleNLmax",
                                                         "Column_AngleNLmin",
                                                         "Column_AngleAfterSnug",
                                                         "Column_AngleASmax",
                                                         "Column_AngleASmin",
                                                         "Column_PulseNo",
                                                         "Column_FasteningTime",
                                                         "Column_BatteryLevel",
                                                         "Column_OffsetCT",
                                                         "Column_OffsetDT",
                                                         "Column_SP_Method",
                                                         "Column_SP_Threshold",
                                                         "Column_StartAngle",
                                                         "Column_DetectionLevel",
                                                         "Column_AngleErr_ShutOff",
                                                         "Column_NLSpeed",
                                                         "Column_Disable_Reverse",
                                                         "Column_RundownErr",
                                                         "Column_RetightrningPrev",
                                                         "Column_INDX_PARAM_CrossThread",
                                                         "Column_INDX_PARAM_SSTiming",
                                                         "Column_SnugTorqueDelay",
                                                         "Column_ErrorMessage"
        };

        // DataGridView列幅
        private int[] iColumnWidth = new int[] {
                                                        60,     // AcccumulatedCount
                                                        140,     // WorkDate
                                                        80,      // WorkTime
                                                        70,      // WorkResult
                                                        80,      // -
                                                        105,     // TorqueResult
                                                        105,     // ShutoffTrq
                                                        105,     // UpperLimitTrq
                                                        105,     // LowerLimitTrq
                                                        120,     // AngleNL
                                                        120,     // UpperLimitAngleNL
                                                        120,     // LowerLimitAngleNL
                                                        120,     // AngleAS
                                                        120,     // UpperLimitAngleAS
                                                        120,     // LowerLimitAngleAS
                                                        100,     // NumPulse
                                                        100,     // FasteningTime
                                                        80,      // BatteryLevel
                                                        100,     // OffsetSlope
                                                        100,     // OffsetIntercept
                                                        110,    // Parameter of SP Method
                                                        110,     // Parameter of SP Threshold
                                                        110,     // Parameter of SP Start Angle
                                                        110,    // Parameter of SP Snug Prediction
                                                        100,    // Parameter of Angle Shut Off
                                                        100,     // Parameter of Min No-Load Speed
                                                        100,         // Parameter of Support Disable Reverse
                                                        110,     // Parameter of Support Rundown Error
                                                        110,     // Parameter of Support Retightening
                                                        110,     // INDEX=100 Parameter of Support Cross Thread
                                                        110,     // INDEX=101 Parameter of Support ThreadSoftStart
                                                        110,     // INDEX=102 Parameter of Support SnugTorqueDetection
                                                        110      // ErrorMessage
        };

        // 設定情報
        private SettingInfo clsSettingInfo = new SettingInfo();

        // 画面が最上面にあり得るか
        private bool bAtTheFront = true;

        // 工具リスト
        private List<ToolInformation> lstToolInfo = new List<ToolInformation>();

        // 工具リストの表示で選択された行番号(0～)
        private int iSelectedToolNumber = -1;

        // (履歴画面のみ)初期化リストの表示の数
        private int iFixedListsNumber = 1;

        // 作業ログリスト
        private List<UserControl_HistoryList.HistParaListInfo> lstHistoryInfo = new List<UserControl_HistoryList.HistParaListInfo>();

        // 作業ログリストの表示で選択された行番号(0～)
        private int iSelectedHistoryNumber = -1;

        // パラメータリスト
        private List<UserControl_HistoryList.HistParaListInfo> lstParameterInfo = new List<UserControl_HistoryList.HistParaListInfo>();

        // パラメータリストの表示で選択された行番号(0～)
        private int iSelectedParameterNumber = -1;

        // パラメータリストの表示で選択された行番号
        // パワー制限でのオフセット補正選択か工具側パラメータか表示をするか
        private int iSelectedParaNoInOffset = -1;

        // パラメータリストで選択中の行番号 ※編集開始から保存完了までの間に値を代入
        private int iEditingParameterNameNO = -1;

        // 履歴情報リスト
        private List<WorkSummary> lstWorkSummary = new List<WorkSummary>();

        // 履歴情報
        private WorkInformation clsWorkInfo = new WorkInformation();

        // Dgv Select
        // 選択された行番号（0～）
        private int iSelectedDGVNumber = -1;

        // DGVチェックボックス作成
        private DataGridViewCheckBoxColumn DGVcheckbox;

        // DGV_Summaryタイトル非参照用（改変必要の場合は直接となりの配列変更して下さい）
        private struct WorkSummary4DGV
        {
            /// <summary>
            /// Set by ConstructDGVcolumn to the grid column object created for the same summary
            /// index.
            /// </summary>
            public DataGridViewTextBoxColumn dgvTextColumn;
            /// <summary>
            /// ConstructDGVcolumn sets this to true for every column when the grid is built.
            /// </summary>
            public bool bEnabled;
        }

        /// <summary>
        /// One entry per summary column, with the same index as strColumnName, iColumnWidth and
        /// strColumnTitle; since this is an array of structs, fields must be written through the
        /// array element itself, as ConstructDGVcolumn does, because changing a copied element
        /// leaves the array unchanged.
        /// </summary>
        private WorkSummary4DGV[] stWorkSummary4DGV = new WorkSummary4DGV[SUMMARY_COLUMN];

        // DataGridView列タイトル（ConstructDGVcolumnTitleで設定）
        private static string[] strColumnTitle = new string[SUMMARY_COLUMN];

        // 作業リスト作成結果（BackgroundWorker用）
        private class WORK_RESULT
        {
            /// <summary>
            /// Whether building the summary list in the background succeeded.
            /// </summary>
            public bool bResult;
            /// <summary>
            /// Summary rows produced by the background build, handed back through the worker's
            /// result.
            /// </summary>
            public List<WorkSummary> lstWorkSummary;
        }

        // 別スレッドからのコントロール更新用
        private delegate void SetLabelTextCallBack(Label label, string text);
        /// <summary>
        /// Delegate shapes for passing label text and column width updates back to the UI thread
        /// with Invoke, because Windows Forms controls may only be changed from the thread that
        /// created them.
        /// </summary>
        private delegate void ChangeDataGridViewWidthCallBack(DataGridView dataGridView, string colName, int width);

        // 工具リスト表示
        private UserControl_ToolList uctrToolList;

        // 作業履歴リスト表示
        private UserControl_HistoryList uctrHistoryList;

        // パラメータリスト表示
        private UserControl_HistoryList uctrParameterList;

        // パラメータ詳細表示
        private UserControl_Parameter uctrParameter;

        // 履歴詳細表示クラスメンバ変数
        private Form_HistoryDetails fmHdetails;

        // パワー制限でのオフセット補正選択画面クラス変数
        private Form_Offset fmOfst;

        // オフセット単項目選択画面
        private Form_SelectFromGraph fmSFG;

        // FimwareUpdate画面
        private Form_FirmwareUpdate fmFWUpdate;

        // EventLog画面
        private Form_EventLog fmLog;

        // Statistics画面
        private Form_Statistics fmStatistics;

        // WirelessStatus画面
        private Form_WirelessStatus fmWireless;

        // 開発者用 (デバッグ) ログ画面
        private Form_DebugLog fmDebugLog;

        // 工具関連メッセージ表示画面
        private Form_MessageDialog fmMsgBoxTool;

        // 工具ごとのオプション
        private Form_DeviceOption fmDeviceOption;

        // 工具選択(別メニュー)
        private Form_SelectTool fmST;

        // 工具の接続・切断管理
        private ScrewDriverManagement ctrToolManage;

        // ダウンロード作業ログファイル格納場所
        private string strCurrentFolder;

        // 設定ファイル格納場所
        private string strAppDataFolder;

        // NOK/Errorメッセージ
        private List<string> lstNokMsg = new List<string>();
        private List<string> lstErrorMsg = new List<string>();

        // 工具情報
        private string strModelType = "";
        private string strSerialNumber = "";
        private ToolTip toolTipFW;

        // 最後にアクセスしたFWファイルのパス
        private string strLastAccessFWFilePath = "";

        // ビジー制御
        private Form currentFormBfo = null;
        /// <summary>
        /// Busy flags for the background work and its callbacks; the ones without an initializer
        /// also start false, the default for a bool field.
        /// </summary>
        private bool bBackgroundWorkerComplete = false;
        private bool bBackgroundWorkerResult = false;
        private bool bUpdateWorkListInHistoryComplete;
        private bool bCallBackSelectHistoryEventComplete;
        private bool bInProcessBakFwd = false;

        private bool bParameterWriteComplete;

        // 作業履歴詳細画面表示
        private bool bModeInHisDetails = false; // true=>一般モード，false=>サポートモード

        // 履歴編集用メンバー変数
        private string strHistoryComment; // 工具での保存状態

        // パラメータ編集用メンバー変数
        private bool bEditingParameter;  // 編集中のステータス
        /// <summary>
        /// Parameter folder path, copied from CommonDefine.ParamFolderPath during Load once the top
        /// data folder has been set.
        /// </summary>
        private string strParameterDir;
        private string strTxtComment = ""; // テキストボックス編集中の文字列

        // ------Tool Tip---------（メニュー表示制御のタイミングをもたせる）
        private int iMenuShowDelayT = 0; // 最新作業履歴一括ダウンロードボタン表示までのタイミング
        private int iMenuShowDelayH = 0; // 作業履歴ボタン設定ボタン表示までのタイミング
        private int iMenuShowDelayE = 0; // サマリー出力ボタン表示までのタイミング
        private int iMenuShowDelayP = 0; // パラメータリストボタン表示までのタイミング
        /// <summary>
        /// Set in Load to the width of button_MainAux plus OFSETshowmenuX.
        /// </summary>
        private int iOfsetShowMenuX = 0; // 各ボタンのX方向オフセット
        /// <summary>
        /// Set in Load the same way, from the width of button_HistoryExport.
        /// </summary>
        private int iOfsetShowEmenuX = 0; // 各ボタンのX方向オフセット

        // ------DataGridView---------
        private string strHistoryDir;
        /// <summary>
        /// Must always equal the number of true entries in lstCheckBokDGV; the cell click and the
        /// "all" check box both change it together with the list.
        /// </summary>
        private int iDGVcheckCount = 0;  // Dgv Checkboxon数
        /// <summary>
        /// One entry per grid row, indexed by row number; the click handlers index it with
        /// e.RowIndex, so it must have as many entries as the grid has rows.
        /// </summary>
        private List<bool> lstCheckBokDGV;    // DGVチェックボックスのon/off制御

        // ------画面サイズ制御---------
        private Size sClientSizeOrg;    // 画面サイズ
        /// <summary>
        /// Layout snapshot taken in Load after the grid is built; these are the reference sizes and
        /// positions for later resizing.
        /// </summary>
        private Size sClientSizeEnd;    // 画面サイズ
        private Size sTabControl_Main;  // 画面サイズ
        private Point pButton_MainAux;    // ボタン位置
        private Point pButtonFirst;     // ボタン位置
        private Size sPanel_HistoryList; // 作業履歴リストのパネルサイズ
        private Size sDataGridView_History;  // 作業履歴リストのパネルサイズ
        private Size sPanel_ParameterList;  // パラメータリストのパネルサイズ
        private Size sPanel_Parameter;  // パラメータ詳細のパネルサイズ
        /// <summary>
        /// Set in Load from DIFFminX, which is 0.
        /// </summary>
        private int iDiffMinX;   // X軸の最小差（ボタン停止位置制御に利用）
        /// <summary>
        /// Set in Load to how far the bottom edge of the tool list panel, plus 8 px, lies below the
        /// bottom of the client area (negative when it lies above).
        /// </summary>
        private int iDiffMinY;   // Y軸の最小差
        /// <summary>
        /// Left position of the "all" check box, worked out in SetLocation_CheckBoxHistoryAll so
        /// that it sits centred over the 25 px check box column.
        /// </summary>
        private int iCheckBoxAll_x; // Checkbox(ALL)のx軸位置
        // ------
        private int iStrLen_NOK;     // NOKメッセージの文字列の長さ
        private int iStrLen_ErrMsg;  // エラーメッセージの文字列の長さ

        // 文言制御用に英訳後に必要に応じて文字列の大きさを獲得
        // パラメータ設定値
        private int iStrLen_SPMethod;                   // Parameter of SP Method
        private int iStrLen_CrossReduction;             // Parameter of cross reduction

        // メッセージを頻発する可能性があるのでメンバ変数でメモリを確保
        // 稼働履歴
        private string strOffset; // "Offset:"
        // パラメータ
        private string strEditing;  // "Editing"

        // ------リソース文字列---------
        private string strTxtParameterList;  // "Parameter List"
        private string strTxtHistoryList;    // "HistoryList List"

        // ------言語選択---------
        private string strSelLanguage;  // 言語
        private string strOpenCsvTitle; // CSVセーブ用ファイラー上部テキスト
        private string strOpenZdtTitle; // ZDTセーブ用ファイラー上部テキスト

        // エクスポートする拡張子の種別を理容いしておくメンバー変数（文字列連結を軽減）
        private string strCsvFile;
        private string strZdtFile;

        // 工具と接続され稼働モデル名とシリアルナンバーを表示するラベルテキスト
        private string strConnectedToolLabelText;

        // 作業履歴詳細表示画面
        // 作業履歴選択時に右クリックの表示（一時保存ファイルからの時のみ削除が可、工具からダウンロードの場合は削除不可，保存時は不可）
        // ダウンロード中および工具との接続中は不可
        private string strParamContextMenuDelete; // パラメータ リストコンテンツメニュー「工具から削除」

        // パラメータ詳細表示画面
        // パラメータ選択時に右クリックの表示（パラメータにより初期化不可のものあり、それ以外は初期化可
        // ダウンロード中および工具との接続中は不可
        private string strParamContextMenuInit;   // パラメータ リストコンテンツメニュー「初期化」

        // 単位
        private string strUnitAngle;

        // WindowsOSへの管理者権限付与チェック用
        private WindowsPrincipal Principal;

        // WindowsOSへの管理者権限付与のステータス
        private bool blnRole;

        #endregion

        #region -------------------- コントロール定義 --------------------

        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip_Main;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem optionToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private Panel panel_ToolList;
        private TabControl tabControl_Main;
        private TabPage tabPage_History;
        private TabPage tabPage_Parameter;
        private Label label_SerialNumber;
        private Label label_ModelNumber;
        private Panel panel_HistoryList;
        private Panel panel_ParameterList;
        private Panel panel_Parameter;
        private Button button_MainAux;
        private Label label_HistoryComment;
        private Label label_HistoryTitle;
        private Button button_HistoryExport;
        private Button button_HistoryComment;
        private Button button_HistoryOther;
        private Button button_ParameterExport;
        private Button button_ParameterAdd2Preset;
        private Button button_ParameterOther;
        private Button button_ParameterApply;
        private Label label_ParameterTitle;
        private DataGridView dataGridView_History;
        private Label label_ParameterComment;
        private ContextMenuStrip contextMenuStrip_Tool;
        private ToolStripMenuItem settingToolStripMenuItem;
        private ToolStripMenuItem deviceOptionToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip_History;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip_Parameter;
        private ToolStripMenuItem ToolStripMenuItem_Parameter;
        /// <summary>
        /// A Windows Forms timer, so its Tick handler runs on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer timer_MenuStrip;
        private OpenFileDialog openFileDialog_List;
        private TextBox textBox_HistoryComment;
        private Button button_ParameterSave;
        private SaveFileDialog saveFileDialog_History;
        private TextBox textBox_ParameterComment;
        private Button button_ParameterComment;
        private CheckBox checkBox_HistoryAll;
        private ToolTip toolTip_Main;
        private ToolStripMenuItem settingFolderToolStripMenuItem;
        private ToolStripMenuItem backupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private FolderBrowserDialog folderBrowserDialog;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem restoreToolStripMenuItem;
        private Label label_dgv;
        private OpenFileDialog openFileDialog_Folder;
        private ContextMenuStrip contextMenuStrip_Export;
        private ToolStripMenuItem csvToolStripMenuItem;
        private ToolStripMenuItem sdtToolStripMenuItem;
        private ToolStripMenuItem userManualToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem compatibleToolsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem softwareVersionToolStripMenuItem;
        private ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private ToolStripMenuItem logToolStripMenuItem;
        private ToolStripMenuItem statisticsToolStripMenuItem;
        private ToolStripMenuItem wirelessStatusToolStripMenuItem;
        private ToolStripMenuItem debugLogToolStripMenuItem;
        private Label label_FWVersion;
        /// <summary>
        /// Runs UpdateWorkListInHistory_DoWork on a pool thread; its completion handler runs back
        /// on the UI thread when the worker is started from that thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker_UpdateWorkListInHistory;

        #endregion

        #region -------------------- コンストラクタ --------------------

        // コンストラクタ
        public Form_Main()
        {
            // Must run first: it creates every control that the rest of the constructor writes to.
            InitializeComponent();

            // バージョン情報取得
            AssemblyName AsmName = Assembly.GetExecutingAssembly().GetName();

            // ソフト・バージョン（[m.mm.nn]）
            strSoftVersion = (AsmName.Version.Major.ToString()
                    + "." + AsmName.Version.Minor.ToString("D2")
                    + "." + AsmName.Version.Build.ToString("D2"));
            // ソフト・バージョン（[m.mmnn]）
            SoftwareVersion = Double.Parse(AsmName.Version.Major.ToString()
                    + "." + AsmName.Version.Minor.ToString("D2")
                    + AsmName.Version.Build.ToString("D2"));

            // The title shows the dotted form built above. With assembly version 1.2.3, Minor and
            // Build are padded to two digits: strSoftVersion becomes "1.02.03" and SoftwareVersion
            // parses "1.0203" to 1.0203.
            this.Text = "ToolManager_EYFSW102 (Ver." + strSoftVersion + ")";

            // ログメッセージ出力先フォルダ（Current Folder）
            strCurrentFolder = Directory.GetCurrentDirectory();

            // 設定情報ファイル格納先フォルダ
            strAppDataFolder = GetDataFolderPath();

            // 設定情報取得
            SettingInfo clsWrkSettingInfo = new SettingInfo();
            // Reads into a scratch object so that clsSettingInfo is replaced only when the read
            // succeeds.
            bool bSettingFlg = ReadSettingInfo(ref clsWrkSettingInfo);
            if (bSettingFlg)
            {
                clsSettingInfo = clsWrkSettingInfo;
                // Copies the offset display option, the unit choice and the CSV option into
                // CommonDefine's static members.
                CommonDefine.ShowOffsetParam = clsSettingInfo.ShowParamOffsetCTDT;
                CommonDefine.UnitSelNo = clsSettingInfo.Unit;
                CommonDefine.Csv = clsSettingInfo.Csv;

                // 言語選択
                String strLanguage = CommonDefine.GetUICulture(clsSettingInfo.Language);
                // The UI culture is set before SetAllTextInForm and the label texts below, so
                // Properties.Resources strings looked up on this thread come in the chosen
                // language.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strLanguage);
            }
            else
            {
                // When the read fails, the defaults of a new SettingInfo are used, including its
                // default language.
                clsSettingInfo = new SettingInfo();

                // 言語選択
                String strLanguage = CommonDefine.GetUICulture(clsSettingInfo.Language);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(strLanguage);

                // The notice is built after the culture is set, so it also appears in the default
                // language.
                string strWrkMsg = Properties.Resources.MSG_FMN01_1 + Environment.NewLine + Properties.Resources.MSG_FMN01_2;
                MessageBox.Show(strWrkMsg,
                       Properties.Resources.CMNstrMsgCaptionInfo,
                       MessageBoxButtons.OK,
                       MessageBoxIcon.Information);
            }

            // フォームの文言指定
            SetAllTextInForm();

            // 作業履歴詳細のラベル初期値
            label_ModelNumber.Text = "";
            label_SerialNumber.Text = "";
            label_HistoryComment.Text = ""; // 枠表示のためスペースが必要
            // Titles come from resources and are read after the culture has been chosen.
            label_HistoryTitle.Text = Properties.Resources.FMNstrHistoryList;
            label_ParameterComment.Text = ""; // 枠表示のためスペースが必要
            label_ParameterTitle.Text = Properties.Resources.FMNstrParameterList;
            label_FWVersion.Text = "";

            // 作業履歴情報更新時にプログレスバーを表示するのでそれの制御メソッドを設置
            // バックグラウンド 呼出対象メソッド登録
            backgroundWorker_UpdateWorkListInHistory.DoWork += new System.ComponentModel.DoWorkEventHandler(UpdateWorkListInHistory_DoWork);
            // Handlers are attached once, here, so starting the worker again later does not add
            // them a second time.
            backgroundWorker_UpdateWorkListInHistory.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(UpdateWorkListInHistory_Completed);
        }
        #endregion

        #region -------------------- メイン画面読込 --------------------

        // メイン画面読込
        private void Form_Main_Load(object sender, EventArgs e)
        {
            // WindowsOSへの管理者権限付与チェック用
            WindowsIdentity WndID = WindowsIdentity.GetCurrent();
            Principal = new WindowsPrincipal(WndID);
            // True only when the current Windows identity is in the built-in Administrators role;
            // with UAC, an administrator account running without elevation generally reports
            // false.
            blnRole = Principal.IsInRole(WindowsBuiltInRole.Administrator);

            // フォルダ存在チェック
            string strArchiveFolder = clsSettingInfo.DataFolderPath;


            // デフォルト値の入った Fw格納フォルダが存在しないとき，Cドライブ直下にダウンロードフォルダ作成
            if (!Directory.Exists(strArchiveFolder))
            {
                // Fallback root used when the saved folder is missing: "c:\" followed by
                // CommonDefine.DATA_FOLDER_TOP, written back into clsSettingInfo so it becomes the
                // saved path.
                string strWrkPath = @"c:" + Path.DirectorySeparatorChar;
                strArchiveFolder = strWrkPath + CommonDefine.DATA_FOLDER_TOP;
                clsSettingInfo.DataFolderPath = strArchiveFolder;
            }

            // データ格納場所を保持（作業ログ、FwRom等）
            CommonDefine.SetTopDataFolderPath(strArchiveFolder);

            // 作業ログ格納フォルダ
            strHistoryDir = CommonDefine.HistoryFolderPath;

            // Both subfolder paths are read after SetTopDataFolderPath, so they follow whichever
            // root was chosen above.
            strParameterDir = CommonDefine.ParamFolderPath;

            // パラメータファイルフォルダが存在しない場合ダウンロードフォルダ＋パラメータファイルフォルダ作成
            if (!Directory.Exists(CommonDefine.TopDataFolderPath))
            {
                // Built from three resource lines and shown when the root folder does not exist,
                // which includes the case where the c:\ fallback itself is missing.
                string strWrkMsg = Properties.Resources.MSG_FMN02 + Environment.NewLine;
                strWrkMsg += Properties.Resources.MSG_FMN03 + Environment.NewLine;
                strWrkMsg += Properties.Resources.MSG_FMN04;
                Form_MessageDialog strWrkMsgDialog = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionWarning, strWrkMsg,
                    Properties.Resources.CMNbtnOK, SystemIcons.Warning, Properties.Resources.CMNbtnCanccel, false);
                DialogResult strWrkResult = strWrkMsgDialog.ShowDialog();
                // Disposed as soon as ShowDialog returns, because a form shown modally is not
                // disposed when it closes.
                strWrkMsgDialog.Dispose();

                // Only a Yes result creates the folders; any other result ends the process.
                if (strWrkResult == DialogResult.Yes)
                {
                    try
                    {
                        // CreateDirectory also creates any missing parent folders and does nothing
                        // for a folder that already exists, so the order of these three calls does
                        // not matter.
                        Directory.CreateDirectory(CommonDefine.TopDataFolderPath);
                        Directory.CreateDirectory(strHistoryDir);
                        Directory.CreateDirectory(strParameterDir);
                    }
                    catch (System.Exception ex)
                    {
                        // If creating any of the three folders fails, the error is logged and the
                        // process exits with code 0 without going on with Load.
                        CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                        System.Environment.Exit(0);
                    }
                }
                else
                {
                    // メイン画面を閉じ、アプリケーションを終了させる
                    System.Environment.Exit(0);
                    return;
                }
            }

            // log出力
            CommonDefine.LogWriteStart(strAppDataFolder + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX + ".log", this.Text);

            //-------------ボタン表示-------------------------
            // 初期表示
            button_HistoryComment.ForeColor = CommonDefine.BtnDisableForeColor;
            // Every action button starts in the disabled colours; only the colours are set here,
            // not the Enabled property.
            button_HistoryComment.BackColor = CommonDefine.BtnDisableBackColor;
            button_HistoryExport.ForeColor = CommonDefine.BtnDisableForeColor;
            button_HistoryExport.BackColor = CommonDefine.BtnDisableBackColor;
            button_HistoryOther.ForeColor = CommonDefine.BtnDisableForeColor;
            button_HistoryOther.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterApply.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterApply.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterSave.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterSave.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterAdd2Preset.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterAdd2Preset.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterComment.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterComment.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterExport.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterExport.BackColor = CommonDefine.BtnDisableBackColor;
            button_ParameterOther.ForeColor = CommonDefine.BtnDisableForeColor;
            button_ParameterOther.BackColor = CommonDefine.BtnDisableBackColor;

            // ------工具接続管理--------
            // 呼び出し
            ctrToolManage = new ScrewDriverManagement(this);

            // 情報の取得
            ctrToolManage.ToolInfoJobEvent += new ScrewDriverManagement.ToolInfoJobEventHandler(CallBackToolInfoEvent);

            // タイミングのためHIDE軸から戻ってきた時パラメータ情報更新
            ctrToolManage.ToolInfoPlugEvent += new ScrewDriverManagement.ToolInfoPlugEventHandler(CallBackToolReInfoEvent);

            // 接続されている工具の履歴情報ファイル取得（パラメータファイルの基礎は工具接続時に作成）
            ctrToolManage.MakeToolList(strHistoryDir, true, false);

            // ------Tool Tip---------
            // メニューボタンの差分値取得（ボタン表示スピードの制御用に利用）
            iOfsetShowMenuX = button_MainAux.Size.Width + OFSETshowmenuX;
            // Offsets are the button width plus OFSETshowmenuX (2 px); for example, a button 100
            // px wide gives 102.
            iOfsetShowEmenuX = button_HistoryExport.Size.Width + OFSETshowmenuX;

            // DGVクリック時に行選択されない行をクリック時に情報保持するため
            dataGridView_History.AutoGenerateColumns = false;
            // Columns are built by hand below, so automatic column generation is turned off;
            // turning MultiSelect off limits the grid to one selected row.
            dataGridView_History.MultiSelect = false;

            // DGV列Constructorの設定（列Titleの設定）
            ConstructDGVcolumnTitle();

            // DGV列Constructorの設定（列Constructor）
            ConstructDGVcolumn();

            // 列サイズ最適化
            RebuildColumnDGV();

            // CheckBoxALLの設定
            SetLocation_CheckBoxHistoryAll();

            // CheckBoxALLのON,OFF対応
            CheckBox_HistoryAllONOFF();

            // 画面リサイズ用のメンバー変数（元の画面サイズ・ボタン位置）
            sClientSizeOrg = ClientSize;
            // Reference size of the tab control, taken together with the client size above.
            sTabControl_Main = tabControl_Main.Size;
            pButton_MainAux = button_MainAux.Location;
            pButtonFirst = button_ParameterApply.Location;
            sPanel_HistoryList = panel_HistoryList.Size;
            sDataGridView_History = dataGridView_History.Size;
            sPanel_ParameterList = panel_ParameterList.Size;
            sPanel_Parameter = panel_Parameter.Size;

            // DEMでOFFSETを足したときに利用
            iDiffMinX = DIFFminX;
            // Example: a tool list panel at Y 40 and 500 px high, in a client area 600 px high,
            // gives (40 + 500 + 8) - 600 = -52.
            iDiffMinY = (panel_ToolList.Location.Y + panel_ToolList.Size.Height + 8) - this.ClientSize.Height;

            // ----作業履歴情報リスト-----

            // 工具のリストを作る
            iFixedListsNumber = MakeHistoryList(iSelectedToolNumber);

            //------ Graph Tab Control ----------
            tabControl_Main.SelectedIndex = clsSettingInfo.ActiveTab;

            // 子画面抑制のためこちらののフォームハンドルを記録
            currentFormBfo = this;
        }

        /// <summary>
        /// Fills strColumnTitle by index. The statements are not in index order, but together they
        /// set each of the 33 entries, and entry i must describe the same column as
        /// strColumnName[i] and iColumnWidth[i]. It must run before ConstructDGVcolumn, which
        /// copies these titles into the column headers.
        /// </summary>
        void ConstructDGVcolumnTitle()
        {
            strColumnTitle[0] = Properties.Resources.FMNdgvTitleCount;   // 累積本数（00回目が新しく繰り上がっていく仕様）
            strColumnTitle[1] = Properties.Resources.FMNdgvTitleDate;    // 作業年
            strColumnTitle[2] = Properties.Resources.FMNdgvTitleTime;    // 作業時刻
            strColumnTitle[3] = Properties.Resources.FMNdgvTitleMessage; // 作業結果
            // SUB_NEWLINE markers in the resource text are replaced with Environment.NewLine,
            // splitting the title into lines.
            strColumnTitle[4] = Properties.Resources.FMNdgvTitleMessageNOK.Replace(CommonDefine.SUB_NEWLINE, System.Environment.NewLine);   // NOK詳細
            // Torque titles get the current torque unit appended in square brackets, as in "title
            // [unit]".
            strColumnTitle[6] = Properties.Resources.FMNdgvTitleShutoffTrq + " [" + CommonDefine.StrTorqueUnit + "]";   // 締付トルク
            strColumnTitle[7] = Properties.Resources.FMNdgvTitleUpperLimitTrq + " [" + CommonDefine.StrTorqueUnit + "]";   // 上限
            strColumnTitle[8] = Properties.Resources.FMNdgvTitleLowerLimitTrq + " [" + CommonDefine.StrTorqueUnit + "]";   // 下限
            // Index 5 is assigned after indices 6 to 8; only the index decides which column a
            // title belongs to.
            strColumnTitle[5] = Properties.Resources.FMNdgvTitleResultTrq + " [" + CommonDefine.StrTorqueUnit + "]";   // オフセット後 脱着前 最大トルク値

            strColumnTitle[10] = Properties.Resources.FMNdgvTitleUpperLimitAngleNL + " " + this.strUnitAngle;   // 無負荷角度上限
            strColumnTitle[11] = Properties.Resources.FMNdgvTitleLowerLimitAngleNL + " " + this.strUnitAngle;   // 下限
            // strUnitAngle is appended as it stands when this method runs, after a single space
            // and without brackets.
            strColumnTitle[9] = Properties.Resources.FMNdgvTitleAngleNL + " " + this.strUnitAngle;    // 無負荷角度

            strColumnTitle[13] = Properties.Resources.FMNdgvTitleUpperLimitAngleAS + " " + this.strUnitAngle;   // スナグ後角度上限
            strColumnTitle[14] = Properties.Resources.FMNdgvTitleLowerLimitAngleAS + " " + this.strUnitAngle;   // 下限
            strColumnTitle[12] = Properties.Resources.FMNdgvTitleAngleAS + " " + this.strUnitAngle;   // スナグ後角度
            strColumnTitle[15] = Properties.Resources.FMNdgvTitleNumberOfPulse;  // スナグ検出パルス数
            // Time-type titles append a fixed unit constant instead of the selectable torque unit.
            strColumnTitle[16] = Properties.Resources.FMNdgvTitleFasteningTime + " " + CommonDefine.UNIT_MS;  // 締付時間
            strColumnTitle[17] = Properties.Resources.FMNdgvTitleBatteryLevel;   // バッテリー残量
            strColumnTitle[18] = Properties.Resources.FMNdgvTitleOffsetSlope.Replace(CommonDefine.SUB_NEWLINE, System.Environment.NewLine); // オフセット係数
            strColumnTitle[19] = Properties.Resources.FMNdgvTitleOffsetIntercept.Replace(CommonDefine.SUB_NEWLINE, System.Environment.NewLine); // オフセット切片
            // Index 25 is filled before 20 to 24, and its text comes from a UPR-prefixed resource
            // rather than an FMN one.
            strColumnTitle[25] = Properties.Resources.UPRlblRPMNoLoad + " " + CommonDefine.UNIT_RPM;   // ノルマル締め，ソフトスタート共通：最低No-Load回転数
            strColumnTitle[20] = Properties.Resources.FMNdgvTitleParamSPMethod;                                      // ノルマル締め：スナグ判定方式
            strColumnTitle[21] = Properties.Resources.FMNdgvTitleParamSPThreshold + " [" + CommonDefine.StrTorqueUnit + "]";    // ノルマル締め：スナグ検出トルク
            // The line break is substituted first and the angle unit appended afterwards, so the
            // unit ends up on the title's last line.
            strColumnTitle[22] = Properties.Resources.FMNdgvTitleParamSPStartAngle.Replace(CommonDefine.SUB_NEWLINE, System.Environment.NewLine) + " " + this.strUnitAngle;   //ノルマル締め：スナグ判定開始角度
            strColumnTitle[23] = Properties.Resources.UPRrbtSnugPointDetectionLevel;//ノルマル締め：スナグ検出度合い
            strColumnTitle[24] = Properties.Resources.UPRchkAngleShutoffByAngleError.Replace(CommonDefine.SUB_NEWLINE, System.Environment.NewLine); //ノルマル締め：角度しきい値外れでNOK停止
            strColumnTitle[26] = Properties.Resources.UPRchkSupportDisableReverse;//サポート機能：逆転インパルス無効
            // Same pattern with the seconds unit CommonDefine.UNIT_S.
            strColumnTitle[27] = Properties.Resources.UPRlblSupportRundownError.Replace(CommonDefine.SUB_NEWLINE, System.Environment.NewLine) + " " + CommonDefine.UNIT_S;//サポート機能：風車エラー検出時間
            strColumnTitle[28] = Properties.Resources.UPRlblSupportRetightening.Replace(CommonDefine.SUB_NEWLINE, System.Environment.NewLine) + " " + CommonDefine.UNIT_S;//サポート機能：再締め(増し締め確認)のタイミング(瞬停からの時間)
            strColumnTitle[29] = Properties.Resources.UPRlblSupportCrossThread;//サポート機能：クロススレッド検出
            strColumnTitle[30] = Properties.Resources.UPRrbtSupportThreadSoftStartUp + " " + CommonDefine.UNIT_S;//サポート機能：スレッドソフトスタート
            strColumnTitle[31] = Properties.Resources.UPRlblSupportSnugTorqueDetection.Replace(CommonDefine.SUB_NEWLINE, System.Environment.NewLine) + " " + CommonDefine.UNIT_S;//サポート拡張機能：スナグトルク検出機能ディレイ時間
            // Index 32, the last one, is the error message column, which ConstructDGVcolumn aligns
            // to the left.
            strColumnTitle[32] = Properties.Resources.FMNdgvTitleERrrMsg; //エラーメッセージ
        }

        /// <summary>
        /// Adds the check box column first, so grid column k + 1 holds summary column k, then one
        /// text column per summary index. The alignment loop then runs over grid indices 0 to 32,
        /// which are the check box column and the first 32 text columns, and centres them. Grid
        /// index 33, the error message column, is finally left-aligned.
        /// </summary>
        void ConstructDGVcolumn()
        {
            // Checkbox作成
            // タイトル非表示
            // 編集モードなし・ソート機能なし
            // 列幅固定・25[px]
            // メニューの右クリックでのサイズ変更非対応
            // 列表示
            DGVcheckbox = new DataGridViewCheckBoxColumn();
            // The click handlers recognise this column by its position, 0, not by this name.
            DGVcheckbox.Name = "Column_Select";
            DGVcheckbox.HeaderText = "";
            DGVcheckbox.Resizable = DataGridViewTriState.False;
            DGVcheckbox.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            // Fixed at 25 px; SetLocation_CheckBoxHistoryAll centres the "all" check box over this
            // width and reads it from DGVcheckbox, so that method must run after this one.
            DGVcheckbox.Width = 25;
            DGVcheckbox.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Added before the text columns, so it becomes grid column 0.
            dataGridView_History.Columns.Add(DGVcheckbox);

            // ---作業履歴情報---
            for (int iRow = 0; iRow < SUMMARY_COLUMN; iRow++)
            {
                // 列定義情報作成
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                // Name, header text and width all come from index iRow of their arrays, so each
                // array needs at least SUMMARY_COLUMN (33) entries; strColumnName and iColumnWidth
                // each hold exactly 33.
                column.Name = strColumnName[iRow];
                column.HeaderText = strColumnTitle[iRow];
                column.Resizable = DataGridViewTriState.False;
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                column.Width = iColumnWidth[iRow];
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                // 列表示制御のため列名称確保
                stWorkSummary4DGV[iRow].dgvTextColumn = column;
                // Every column starts enabled.
                stWorkSummary4DGV[iRow].bEnabled = true;

                // 列追加
                dataGridView_History.Columns.Add(column);
            }
            // Cell装飾を列情報作成後に設定
            for (int iRow = 0; iRow < SUMMARY_COLUMN; iRow++)
            {
                //列見出しの配置
                dataGridView_History.Columns[iRow].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

                // ------DGVcell装飾------
                // Cellタイトル中央表示
                dataGridView_History.Columns[iRow].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            //列見出しの配置
            dataGridView_History.Columns[SUMMARY_COLUMN].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            // Cellタイトル左寄せ
            dataGridView_History.Columns[SUMMARY_COLUMN].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        // CheckBox_HistoryAll全選択
        void SetLocation_CheckBoxHistoryAll()
        {
            // 座標基準点はPanel_Historylistの座標
            // CheckBoxがTabの表示域を超えて表示されるので下記対応
            Point pWrkpoint = this.dataGridView_History.Location;

            // CheckboxAllに利用
            iCheckBoxAll_x = 1 + pWrkpoint.X + (DGVcheckbox.Width - checkBox_HistoryAll.Size.Width) / 2;
            // Example: a grid at (10, 30), a 15 × 15 check box and a 40 px header give x = 1 + 10
            // + (25 - 15) / 2 = 16 and y = 1 + 30 + (40 - 15) / 2 = 43; the division is integer
            // division, so 25 / 2 gives 12.
            int iWrkY = 1 + pWrkpoint.Y + (this.dataGridView_History.ColumnHeadersHeight - checkBox_HistoryAll.Size.Height) / 2;

            // The position is relative to the check box's parent, measured from the grid's own
            // location.
            checkBox_HistoryAll.Location = new Point(iCheckBoxAll_x, iWrkY);
        }

        // プログラムデータフォルダパス確保
        private string GetDataFolderPath()
        {
            // フォルダパス
            string strWrkPath = this.strCurrentFolder;

            // Without an installer build, the result is the working directory the constructor
            // captured, so strCurrentFolder must be set before this is called; with an installer
            // build it is CommonApplicationData\STR_MANUFACTURE\STR_SYNETIX.
            if (ProjectSettings.UsingInstaller)
            {
                // CommonApplicationData
                strWrkPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                // 配下（メーカー名\SYNETIX）
                strWrkPath += Path.DirectorySeparatorChar + CommonDefine.STR_MANUFACTURE
                            + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX;
            }

            return (strWrkPath);
        }
        #endregion

        #region -------------------- タブのONCLS --------------------
        // ロード時のタブ選択変更
        // 表示域確保はTabpageChangeの繰り返しが必要
        private void tabControl_Main_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early until both list controls exist, which also covers the SelectedIndex
            // that Load assigns if they have not been created by then.
            if (uctrHistoryList == null || uctrParameterList == null)
            {
                return;
            }
            // Switching to the history tab ends parameter editing: the flag is cleared, the tool
            // manager is told that editing is off, and only the history list keeps its menu.
            if (this.tabControl_Main.SelectedIndex == (int)CommonDefine.eTABindex.HISTORY)
            {
                this.bEditingParameter = false;

                ctrToolManage.ChangeEditParamState(false);
                uctrParameterList.MenuStripONOFF(false);
                uctrHistoryList.MenuStripONOFF(true);
            }
            else
            {
                uctrHistoryList.MenuStripONOFF(false);
                // On the parameter tab, the parameter list's menu is offered only while no
                // parameter is being edited, that is while iEditingParameterNameNO is -1.
                if (iEditingParameterNameNO == -1)
                    uctrParameterList.MenuStripONOFF(true);
                else
                    uctrParameterList.MenuStripONOFF(false);
            }
        }

        // タブコントロールの選択変更
        private void tabControl_Main_Selected(object sender, TabControlEventArgs e)
        {
            // 履歴のTabか？
            if (this.tabControl_Main.SelectedIndex == (int)CommonDefine.eTABindex.HISTORY)
            {
                // 編集中か？
                if (this.bEditingParameter)
                {
                    // 確認メッセージ
                    string strWrkMsg = Properties.Resources.MSG_FMN05 + Environment.NewLine + Properties.Resources.MSG_CCD15;
                    // Asks whether to discard the unsaved parameter edit; a result other than Yes
                    // sends the view back to the parameter tab, while Yes leaves parameter mode
                    // and undoes the edit.
                    Form_MessageDialog strWrkMsgDialog = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation,
                                                                                strWrkMsg, Properties.Resources.CMNbtnNO,
                                                                                Properties.Resources.CMNbtnYES, true, false, true);
                    DialogResult result = strWrkMsgDialog.ShowDialog();
                    // Disposed right after the modal dialog returns, as with the folder dialog in
                    // Load.
                    strWrkMsgDialog.Dispose();
                    // 作業履歴のTabでのキャンセルは不可
                    if (result != DialogResult.Yes)
                    {
                        // 表示をパラメータに戻す
                        this.tabControl_Main.SelectedIndex = (int)CommonDefine.eTABindex.PARAMETER;
                    }
                    else
                    {
                        // 画面制御をパラメータ表示状態に戻す
                        SetParameterStatus(false);

                        // 編集前の値に戻す
                        this.uctrParameter.UndoEditing();
                    }
                }
            }
        }

        #region -------------------- DataGridView --------------------

        // 作業ログリストのセルクリック処理
        private void dataGridView_History_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // ヘッダー以外のクリックの場合
            if (e.RowIndex >= 0)
            {
                // 選択された行の番号（0～）を確保
                iSelectedDGVNumber = e.RowIndex;

                // チェックボックスクリックの場合
                if (e.RowIndex >= 0 && e.ColumnIndex == 0)
                {
                    // チェック状況に応じてカウントするメンバー制御
                    if (((DataGridViewCheckBoxCell)this.dataGridView_History[0, e.RowIndex]).Value.ToString() == "False")
                    {
                        // The value read here is the box's state before this click is applied, so
                        // "False" means the row is being checked: its list entry becomes true and
                        // the count goes up.
                        lstCheckBokDGV[e.RowIndex] = true;
                        iDGVcheckCount++;
                    }
                    else
                    {
                        lstCheckBokDGV[e.RowIndex] = false;
                        // Unchecking any row also clears the "all" check box, since not every row
                        // is checked any more.
                        iDGVcheckCount--;
                        checkBox_HistoryAll.Checked = false;
                    }

                    // ボタンON・OFF制御
                    dataGridViewButtonONOFF();
                }
                // CheckBoxAll対応
                if (iDGVcheckCount == lstCheckBokDGV.Count())
                {
                    // This check runs for a click on any column of a row. Example: with 3 rows and
                    // 2 checked, checking the third makes the count 3, equal to the list length,
                    // so "all" is checked too.
                    checkBox_HistoryAll.Checked = true;
                }
            }
        }

        // 選択されたCheckBoxの数
        void dataGridViewButtonONOFF()
        {
            // The export button and the other-actions button are enabled whenever at least one row
            // is checked, and disabled at a count of 0.
            if (iDGVcheckCount > 0)
            {
                button_HistoryExport.Enabled = true;
                button_HistoryOther.Enabled = true;
            }
            else
            {
                button_HistoryExport.Enabled = false;
                button_HistoryOther.Enabled = false;
            }
        }

        // checkBox_HistoryAll
        // チェックを入れたら全チェック入れる
        private void checkBox_HistoryAll_Click(object sender, EventArgs e)
        {
            // 編集中のテキストの反映（他の処理に影響がないことを確保）
            textBox_Comment_Leave(this, new EventArgs());

            // Checkboxallがチェックの場合
            bool bChk = checkBox_HistoryAll.Checked;

            // 各行のDGCcheckを全ON、OFFするメンバー制御
            for (int i = 0; i < lstCheckBokDGV.Count(); i++)
            {
                // Every row follows the "all" box; only lstCheckBokDGV is written here, after any
                // pending comment edit has been applied, and the grid is repainted afterwards.
                lstCheckBokDGV[i] = bChk;
            }

            // 個数の確保
            if (bChk == true)
            {
                // The count is set to the full list length or to 0, so it stays equal to the
                // number of true entries.
                iDGVcheckCount = lstCheckBokDGV.Count();
            }
            else
            {
                iDGVcheckCount = 0;
            }

            // ボタンON・OFF制御
            dataGridViewButtonONOFF();

            // CheckBoxのON**OFFにより背景色を置き換えるため
            dataGridView_History.Refresh();
        }

        // 作業履歴 CheckboxAllUP
        // CheckBoxAll操作により背景色制御するため
        // DGVにCheckBoxAllを操作する意図なし
        private void checkBox_HistoryAll_CheckedChanged(object sender, EventArgs e)
        {
            // Changes only the colour. Rows are set in the Click handler, and setting Checked from
            // code, as the cell click does, raises CheckedChanged but not Click, so it does not
            // check or uncheck any rows.
            if (checkBox_HistoryAll.Checked)
            {
                checkBox_HistoryAll.BackColor = CommonDefine.BtnEnableBackColor;
            }
            else
            {
                checkBox_HistoryAll.BackColor = CommonDefine.TbNormalColor;
            }
        }

        #endregion
        #endregion
    }
    #endregion
}
