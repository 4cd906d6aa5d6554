/*
 * Holds the application-wide static state and helpers used across the UI: numeric ids passed in
 * event arguments, colours, folder names, torque-unit tables, model tables and fonts. The folder
 * paths are derived only when SetTopDataFolderPath is called, and the unit index, font and log
 * writer are static fields that every caller shares. The binary helpers write and read parameter
 * files field by field and decode work files: a fixed summary block, then a 112-byte parameter
 * block, then 8-byte waveform samples. Torque A/D counts are turned into Nm through a CT/DT offset
 * pair and from Nm into the selected unit. Range checks combine per-model limits read from a
 * definition file with those conversions, and the copy helpers record the folders they create so
 * that access times can later be restored level by level.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Linq;
using System.Globalization;

namespace SYNETIX
{

    /// <summary>
    /// 共通定義クラス
    /// </summary>
    public class CommonDefine
    {
        #region "定数宣言"    // ==============================( Constant Definition )==============================

        /// <summary>
        /// 機能ボタン：シュミレータ
        /// </summary> 
        public const int BUTTON_SIMULATE = 0;

        /// <summary>
        /// 機能ボタン：グラフ
        /// </summary>
        public const int BUTTON_GRAPH = 1;

        /// <summary>
        /// 機能ボタン：戻る
        /// </summary>
        public const int BUTTON_BACK = 2;

        /// <summary>
        /// 機能ボタン：送る
        /// </summary>
        public const int BUTTON_FORWARD = 3;

        /// <summary>
        /// 機能ボタン：パラメータ取得
        /// </summary>
        public const int BUTTON_ACQUIRE = 4;

        /// <summary>
        /// 機能ボタン：ゴミ箱
        /// </summary>
        public const int BUTTON_TRASHBOX = 5;

        /// <summary>
        /// 機能ボタン：適用
        /// </summary>
        public const int BUTTON_APPLY = 6;

        /// <summary>
        /// WorkListのセルをダブルクリック
        /// </summary>
        public const int WORK_DOUBLECLICK = 10;

        /// <summary>
        /// WorkListのリストを削除(チェック済み)
        /// </summary>
        public const int WORK_DELETE_CHECKED = 11;

        /// <summary>
        /// WorkListのリストを削除(未チェック)
        /// </summary>
        public const int WORK_DELETE_UNCHECKED = 12;

        /// <summary>
        /// 機能ボタン：パラメータ詳細(変更可能時)
        /// </summary>
        public const int BUTTON_MOREPARAMETER = 20;

        /// <summary>
        /// 機能ボタン：パラメータ詳細(変更中)
        /// </summary>
        public const int BUTTON_MOREPARAMETER_EDITING = 21;

        /// <summary>
        /// Offsetダイアログclose
        /// </summary>
        public const int FORM_OFFSET_CLOSE = 30;

        /// <summary>
        /// Offsetダイアログから工具データ削除
        /// </summary>
        public const int FORM_OFFSET_CLEARDATA_INTOOL = 31;

        /// <summary>
        /// Offsetダイアログから履歴リスト再作成
        /// </summary>
        public const int FORM_OFFSET_REBUILD_HISTORYLIST = 32;

        /// <summary>
        /// メニュー：シリアル生成取得
        /// </summary>
        public const int MENUSTRIP_SETTING = 10;

        /// <summary>
        /// メニュー：工具情報
        /// </summary>
        public const int MENUSTRIP_DEVICE = 11;

        /// <summary>
        /// メニュー：削除
        /// </summary>
        public const int MENUSTRIP_DELETE = 12;

        /// <summary>
        /// メニュー：非表示
        /// </summary>
        public const int MENUSTRIP_HIDE = 13;

        /// <summary>
        /// メニュー：名前を変更
        /// </summary>
        public const int MENUSTRIP_RENAME = 14;

        /// <summary>
        /// メニュー：CSVエクスポート
        /// </summary>
        public const int MENUSTRIP_EXPORT_CSV = 15;

        /// <summary>
        /// メニュー：SDTエクスポート
        /// </summary>
        public const int MENUSTRIP_EXPORT_SDT = 16;

        /// <summary>
        /// メニュー：ファームウェア
        /// </summary>
        public const int MENUSTRIP_FIRMWARE = 17;

        /// <summary>
        /// メニュー：Log
        /// </summary>
        public const int MENUSTRIP_LOG = 18;

        /// <summary>
        /// メニュー：Statistics
        /// </summary>
        public const int MENUSTRIP_STATISTICS = 19;

        /// <summary>
        /// メニュー：工具と無線接続
        /// </summary>
        public const int MENUSTRIP_WIRELESS = 20;

        /// <summary>
        /// サブメニュー：ハング原因解析ログ出力
        /// </summary>
        public const int MENUSTRIP_DEBUGLOG = 21;

        /// <summary>
        /// コンボボックスOFFSET時
        /// </summary>
        public const int CMBOBOX_OFFSET = 100;

        /// <summary>
        /// TextBox：編集可能
        /// </summary>
        public const int VALUE_EDITING = 200;

        /// <summary>
        /// ComboBox：Model：乱暴な操作禁止
        /// </summary>
        public const int MODEL_EDITING = 210;

        /// <summary>
        /// Form連携指定値
        /// </summary>
        public const int FORM_MAIN = 0;
        /// <summary>
        /// Form numbers 0 to 4 share their numbering with the Forms enum below, where FRM_SETTING
        /// is also 2, so a form number stored in ButtonClickEventArgs.Form can be compared against
        /// either.
        /// </summary>
        public const int FORM_HISTDETAILS = 1;
        public const int FORM_SETTINGS = 2;
        public const int FORM_OFFSET = 3;
        public const int FORM_SELECTFROMGRAPH = 4;

        /// <summary>
        /// UserControl連携指定値
        /// </summary>
        public const int UC_TOOLLIST = 10;
        /// <summary>
        /// User-control ids run from 10 to 14 and do not overlap the form numbers 0 to 4. They do
        /// share values with WORK_DOUBLECLICK, the MENUSTRIP ids and the other 10-range constants
        /// above, so an id only has meaning within the context that produced it.
        /// </summary>
        public const int UC_HISTORYLIST = 11;
        public const int UC_PARAMETER = 12;
        public const int UC_WORKLIST = 13;
        public const int UC_WORKTAG = 14;

        /// <summary>
        /// CSVファイルの読込 / 書出は最大でも31文字
        /// </summary>
        public const int CSV_READ_LINE_SIZE = 32;
        public const int CSV_READ_LINE_MIN_SIZE = 31;
        /// <summary>
        /// CSVファイルの区切り
        /// </summary>
        public const int CSV_HISTORY = 0;
        public const int CSV_PARAMETER = 1;  // パラメータファイルは*.PMTでもCSV形式なので、不要
        public const int CSV_LOG = 2;
        public const int CSV_STATISTICS = 3;
        public const int CSV_WIRELESS = 4;
        public const int BIN_DEBUGLOG = 5;   // デバッグログファイルはBinary形式

        /// Common-RQ-001
        /// 最大文字数　IDFNファイル記載時﹑パラメータファイル記載時⇒60.
        /// <summary>
        /// コメント欄の最大文字数
        /// </summary>
        public const int COMMENT_COUNT = 60;
        /// <summary>
        /// 名前欄の最大文字数
        /// </summary>
        public const int PRESET_COUNT = 25;
        /// <summary>
        /// IsOKTextSize uses this limit instead of PRESET_COUNT only when every character of the
        /// name takes two Shift_JIS bytes, so a name made entirely of full-width characters may
        /// hold 15 characters.
        /// </summary>
        public const int PRESET_COUNT_FULLWIDE = 30;  // 全角は半分

        /// <summary>
        /// OFFSET判定での下限
        /// </summary>
        private const double OFFSET_CT_MIN = 0.1;

        /// <summary>
        /// OFFSET判定での上限
        /// </summary>
        private const double OFFSET_CT_MAX = 500.0;  // NH1でも密閉工具の30/(4096*5)=0.001831より大きいことは確実。小さい方は試験型のEYFNH1EXDなどで0.2未満が発生していた

        #endregion

        #region "型宣言"      // ==============================( Type Declaration )==============================

        /// <summary>
        /// イベントハンドラの引数を拡張したクラス
        /// </summary>
        public class ButtonClickEventArgs : EventArgs
        {
            /// <summary>
            /// All four fields, and the path field declared further down, are readonly and are set
            /// only in the five-argument constructor. The two-argument overload passes null
            /// parameter info, form 0 and a null path.
            /// </summary>
            private readonly int _iClickBtn,      // 入力された機能ボタン
                                 _iTagNO,         // 押下タグNo.
                                 _iForm;          // FormのNo.
            private readonly ParameterInfo _clsPinfo;  // 読み込んだ情報(履歴リスト用)

            /// <summary>
            /// 通常パラメータ情報取得用
            /// </summary>
            /// <param name="iCB"></param>
            /// <param name="iTN"></param>
            /// <param name="clsPI"></param>
            /// <param name="iF"></param>
            public ButtonClickEventArgs(int iCB, int iTN) : this(iCB, iTN, null, 0)
            {
            }

            public ButtonClickEventArgs(int iCB, int iTN, ParameterInfo clsPI, int iF, string strFP = null)
            {
                _iClickBtn = iCB;
                _iTagNO = iTN;
                _clsPinfo = clsPI;
                _iForm = iF;
                _strFpath = strFP;
            }

            public int ClickButton   // 入力された機能ボタンへアクセスするプロパティ 
            {
                get
                {
                    return _iClickBtn;
                }
            }

            public int TagNO        // 押下タグNo.へアクセスするプロパティ 
            {
                get
                {
                    return _iTagNO;
                }
            }

            public ParameterInfo ParameterInfo  // 読み込んだ情報にアクセスするプロパティ 
            {
                get
                {
                    return _clsPinfo;
                }
            }

            public int Form         // FormのNo.へアクセスするプロパティ 
            {
                get
                {
                    return _iForm;
                }
            }

            private readonly string _strFpath;  // ファイル名
            public string Path      // ファイル名へアクセスするプロパティ 
            {
                get
                {
                    return _strFpath;
                }
            }
        }

        /// <summary>
        /// イベントハンドラの引数を拡張したクラス
        /// </summary>
        public class SelectTagEventArgs : EventArgs
        {
            /// <summary>
            /// Carries only a tag number. Unlike ButtonClickEventArgs, it has no button id, form
            /// number or path.
            /// </summary>
            private readonly int _iTagNO;        // 押下タグNo.

            public SelectTagEventArgs(int iTN)
            {
                _iTagNO = iTN;
            }

            public int TagNO        // 押下タグNo.へアクセスするプロパティ 
            {
                get
                {
                    return _iTagNO;
                }
            }
        }

        /// <summary>
        /// 結果を定義
        /// </summary>
        public enum SYNETIX_RESULT
        {
            /// <summary>
            /// FileNameFromSaveFileDialog returns OK, CANCEL or NG. CheckInputRange,
            /// CheckInputRange_Unit and CheckParameterInfoValue return only OK or NG.
            /// </summary>
            OK = 0,
            CANCEL,
            NG,
            MODE_NOMATCH,
            TOOL_NOMATCH,
            ILLEGAL_VALUE,
            TOOL_NOTARGET
        }

        /// <summary>
        /// シリアル番号の機種群を定義
        /// </summary>
        public enum CONNECT_TOOL       // EYFNH1追加対応
        {
            /// <summary>
            /// Values 0 to 2 follow the order of ModelCode and the rows of listRPM_DuringImpacting.
            /// GetTorqueType casts a ModelCode index straight to this enum, and
            /// MakeShutOffParamList uses the value as a row index. UNKNOWN (3) has no entry in
            /// either table, so the members must not be reordered unless both tables change with
            /// them.
            /// </summary>
            SYNETIX1 = 0,
            SYNETIX2,
            EYFNH1,
            UNKNOWN
        }

        /// <summary>
        /// トルクの単位を定義
        /// </summary>
        public enum TORQUE_UNIT
        {
            /// <summary>
            /// The member order matches _unitTrqArray and _coeffTrqArray. A TORQUE_UNIT cast to int
            /// can therefore serve as UnitSelNo or as the iUnit argument of ChangeNmTorqueVal.
            /// </summary>
            Nm = 0,
            Inlbs,
            Ftlbs,
            kgfm,
            kgfcm
        }

        /// <summary>
        /// 工具の動作モード
        /// </summary>
        public enum OperatingMODEinTOOL
        {
            Wireless = 0,       //無線モード
            Standalone,         //スタンドアロンモード
            Fd_Mode,            //Fd 逆転検出モード               
            T1_Mode,            //T1 上限＆下限トルク検出有効モード
            F_Mode,             //F  検出不可能時LEDあり動作モード
            T2_Mode             //T2 上限＆下限トルク検出有効かつ検出不可能時LED無し動作モード
        }

        /// <summary>
        /// パラメータ選択を定義
        /// </summary>
        public enum DISP_NAME
        {
            TORQUE = 0,
            ANGLE,
            SNUG,
            RPM,
            STORAGE,
            SUPPORT,
            BUZZER
        }

        /// <summary>
        /// メイン画面のタブ番号
        /// </summary>
        public enum eTABindex
        {
            HISTORY = 0,
            PARAMETER
        }

        /// <summary>
        /// トルク上下限チェックボックス(Tag)
        /// </summary>
        public enum TextPoint
        {
            TorqueMax = 0,
            TorqueMin
        }

        /// <summary>
        /// 子画面からメイン画面への要求(ButtonClickEventArgs.ClickButton)
        /// </summary>
        public enum FormCloseEvent
        {
            /// <summary>
            /// Several of these values equal ids declared above: 6 is BUTTON_APPLY, 20 and 21 are
            /// BUTTON_MOREPARAMETER and BUTTON_MOREPARAMETER_EDITING, 30 is FORM_OFFSET_CLOSE and
            /// 32 is FORM_OFFSET_REBUILD_HISTORYLIST. Because both sets arrive through ClickButton,
            /// they must be changed together.
            /// </summary>
            REQ_UPDATE_PARAMETER_TOOL = 6,          // 作業値設定
            REQ_PARAM_SETTINGS_MORE = 20,           // パラメータタブへ
            REQ_PARAM_SETTINGS_MORE_CHANGED = 21,   // パラメータタブへ(編集中)
            RES_OFFSET_SERVER_DISCONNECT = 30,      // 接続リストのみ再取得
            REQ_OFFSET_SERVER_DISCONNECT = 32       // 履歴リスト再取得
        }

        /// <summary>
        /// 子画面のNo.(ButtonClickEventArgs.Form)
        /// </summary>
        public enum Forms
        {
            /// <summary>
            /// The value 2 equals FORM_SETTINGS.
            /// </summary>
            FRM_SETTING = 2
        }

        /// <summary>
        /// パラメータ画面の表示モード(ButtonClickEventArgs.TagNO)
        /// </summary>
        public enum OperationMode
        {
            PARAM_SETTINGS_GENERAL = 0
        }

        /// <summary>
        /// パラメータリストの行番号
        /// </summary>
        public enum NoInParameterList
        {
            EXE = 2                 // 接続中のツール
        }
        #endregion

        #region "プロパティ"   // ==============================( Property )==============================

        /// <summary>
        /// 機能ボタン：背景色(有効)
        /// </summary>
        private static Color _cBtnEnableForeColor = SystemColors.ControlLightLight;
        /// <summary>
        /// The colours behind these getter-only properties are private and set once at type
        /// initialisation, so they cannot be changed at run time. The public colour fields further
        /// down, by contrast, can be overwritten by any caller.
        /// </summary>
        public static Color BtnEnableForeColor
        {
            get
            {
                return _cBtnEnableForeColor;
            }
        }

        /// <summary>
        /// 機能ボタン：背景色(有効)
        /// </summary>
        private static Color _cBtnEnableBackColor = Color.FromArgb(0, 65, 192);  // #0041C0 [%00] [%41] [%C0]
        public static Color BtnEnableBackColor
        {
            get
            {
                return _cBtnEnableBackColor;
            }
        }

        /// <summary>
        /// 機能ボタン：文字色(無効)
        /// </summary>
        private static Color _cBtnDisableForeColor = SystemColors.HighlightText;
        public static Color BtnDisableForeColor
        {
            get
            {
                return _cBtnDisableForeColor;
            }
        }

        /// <summary>
        /// 機能ボタン：背景色(無効)
        /// </summary>
        private static Color _cBtnDisableBackColor = SystemColors.Control;
        public static Color BtnDisableBackColor
        {
            get
            {
                return _cBtnDisableBackColor;
            }
        }

        /// <summary>
        /// User Contorol：文字色(有効)
        /// </summary>
        private static Color _cUCtlEnableForeColor = SystemColors.ControlLightLight;
        public static Color UCtlEnableForeColor
        {
            get
            {
                return _cUCtlEnableForeColor;
            }
        }

        /// <summary>
        /// User Contorol：背景色(有効)
        /// </summary>
        private static Color _cUCtlEnableBackColor = Color.FromArgb(0, 65, 192);  // #0041C0 [%00] [%41] [%C0]
        public static Color UCtlEnableBackColor
        {
            get
            {
                return _cUCtlEnableBackColor;
            }
        }

        /// <summary>
        /// User Contorol：背景色(有効でフォーカスがある）
        /// </summary>
        private static Color _cUCtlEnableInactiveBackColor = Color.FromArgb(70, 130, 180);
        public static Color UCtlEnableInactiveBackColor
        {
            get
            {
                return _cUCtlEnableInactiveBackColor;
            }
        }

        /// <summary>
        /// User Contorol：文字色(フォーカスあり)
        /// </summary>
        private static Color _cUCtlFocusForeColor = SystemColors.ControlText;
        public static Color UCtlFocusForeColor
        {
            get
            {
                return _cUCtlFocusForeColor;
            }
        }

        /// <summary>
        /// User Contorol：背景色(フォーカスあり)
        /// </summary>
        private static Color _cUCtlFocusBackColor = SystemColors.GradientActiveCaption;
        public static Color UCtlFocusBackColor
        {
            get
            {
                return _cUCtlFocusBackColor;
            }
        }

        /// <summary>
        /// User Contorol：文字色(使用不可)
        /// </summary>
        private static Color _cUCtlDisableForeColor = SystemColors.ControlText;
        public static Color UCtlDisableForeColor
        {
            get
            {
                return _cUCtlDisableForeColor;
            }
        }

        /// <summary>
        /// User Contorol：背景色(使用不可 DateTimePicker)
        /// </summary>
        private static Color _cUCtlDisableBackColor = SystemColors.Control;
        public static Color UCtlDisableBackColor
        {
            get
            {
                return _cUCtlDisableBackColor;
            }
        }

        /// <summary>
        /// User Contorol：背景色(使用不可 Work一覧)
        /// </summary>
        private static Color _cUCtlWDisableBackColor = SystemColors.ControlLightLight;
        public static Color UCtlWDisableBackColor
        {
            get
            {
                return _cUCtlWDisableBackColor;
            }
        }

        /// <summary>
        /// User Contorol：文字色(未接続)
        /// </summary>
        private static Color _cUCtlDisconnectForeColor = SystemColors.ControlText;
        public static Color UCtlDisconnectForeColor
        {
            get
            {
                return _cUCtlDisconnectForeColor;
            }
        }

        /// <summary>
        /// User Contorol：背景色(未接続)
        /// </summary>
        private static Color _cUCtlDisconnectBackColor = SystemColors.ControlDark;
        public static Color UCtlDisconnectBackColor
        {
            get
            {
                return _cUCtlDisconnectBackColor;
            }
        }

        /// <summary>
        /// User Contorol：文字色(ファイルオープン)
        /// </summary>
        private static Color _cUCtlOpenFileForeColor = Color.FromArgb(0, 65, 192);
        public static Color UCtlOpenFileForeColor
        {
            get
            {
                return _cUCtlOpenFileForeColor;
            }
        }

        /// <summary>
        /// TextBox：強調色
        /// </summary>
        public static Color TbAttentionColor = Color.Yellow;

        /// <summary>
        /// TextBox：通常色
        /// </summary>
        public static Color TbNormalColor = SystemColors.Window;

        /// <summary>
        /// DataGridViewRows：更新色
        /// </summary>
        public static Color DgvRowsUpdateColor = Color.FromArgb(255, 128, 128);

        /// <summary>
        /// Label：文字色：通常
        /// </summary>
        public static Color LblNormalForeColor = SystemColors.ControlText;

        /// <summary>
        /// Label：文字色：警告
        /// </summary>
        public static Color LblErrorForeColor = Color.Red;

        /// <summary>
        /// Label：文字色：無効
        /// </summary>
        public static Color LblInvalidForeColor = SystemColors.GrayText;

        /// <summary>
        /// Control：通常色
        /// </summary>
        public static Color CtrlNormalColor = SystemColors.Control;

        /// <summary>
        /// Simulate：OK色
        /// </summary>
        public static Color OkBackColor = Color.FromArgb(85, 255, 85);

        /// <summary>
        /// Simulate：NG色
        /// </summary>
        public static Color NOkBackColor = Color.FromArgb(255, 64, 64);

        /// <summary>
        /// キートップ：on色
        /// </summary>
        public static Color SafetyModeOnBackColor = OkBackColor;

        /// <summary>
        /// キートップ：on文字色
        /// </summary>
        public static Color SafetyModeOnForeColor = Color.Black;

        /// <summary>
        /// キートップ：off色
        /// </summary>
        public static Color SafetyModeOffBackColor = _cUCtlDisconnectBackColor;

        /// <summary>
        /// キートップ：off文字色
        /// </summary>
        public static Color SafetyModeOffForeColor = SystemColors.ControlLight;

        /// <summary>
        /// TorqueOffsetCTの正常判定文字色
        /// </summary>
        public static Color OffsetCTOKColor = Color.FromArgb(12, 170, 12);

        /// <summary>
        /// TorqueOffsetCTの警告判定（旧LPM）文字色
        /// </summary>
        public static Color OffsetLPMcolor = Color.FromArgb(170, 230, CMBOBOX_OFFSET);

        /// <summary>
        /// フォルダ名の最上位 s
        /// </summary>
        public static string STR_MANUFACTURE = "Lorvolin";

        /// <summary>
        /// Second folder level under the manufacturer name, combined into DATA_FOLDER_TOP below.
        /// CreateHiddenFile also uses this string as the base name of its marker file.
        /// </summary>
        public static string STR_SYNETIX = "ToolManager_EYFSW102";

        /// <summary>
        /// GetParameterRange reads each model's range file from this subfolder of the process's
        /// current directory.
        /// </summary>
        public static string STR_DEFINE = "define";

        /// <summary>
        /// History and Parameter are also the only top-level subfolders that CopyDirectory descends
        /// into when bFirst is set; the match ignores letter case.
        /// </summary>
        public static string STR_HISTORY = "History";

        public static string STR_PARAMETER = "Parameter";

        public static string STR_LOG = "Log";

        public static string STR_STATISTICS = "Statistics";

        public static string STR_WIRELESS = "WirelessStatus";

        public static string STR_DEBUGLOG = "DebugLog";

        /// <summary>
        /// Offset, Calculating and Temporary are also the parent-folder suffixes that let
        /// MakeWorkList keep SDT files whose names are not plain numbers.
        /// </summary>
        public static string STR_OFFSET = "Offset";

        public static string STR_CALCULATING = "Calculating";

        public static string STR_TEMPORARY = "Temporary";

        /// <summary>
        /// These combined paths are evaluated once, at type initialisation, from the STR_ fields.
        /// Assigning a new value to an STR_ field later does not update them.
        /// </summary>
        public static string DATA_FOLDER_TOP = STR_MANUFACTURE + Path.DirectorySeparatorChar + STR_SYNETIX;   // 言語毎で作る

        public static string OffsetCalculatingFolder = STR_OFFSET + Path.DirectorySeparatorChar + STR_CALCULATING;

        public static string OffsetAcquireFolder = STR_OFFSET + Path.DirectorySeparatorChar + STR_TEMPORARY;

        /// <summary>
        /// Empty until SetTopDataFolderPath runs, and the derived folder fields below stay empty
        /// too. FileNameFromSaveFileDialog uses this value as the dialog's starting folder.
        /// </summary>
        private static string _topDataFolderPath = "";

        private static string _historyFolderPath = "";
        private static string _paramFolderPath = "";
        private static string _LogFolderPath = "";
        private static string _StatisticsFolderPath = "";
        private static string _WirelessFolderPath = "";
        private static string _DebugLogFolderPath = "";

        public static string TopDataFolderPath
        {
            get
            {
                return _topDataFolderPath;
            }
        }

        /// <summary>
        /// Sets the root and rebuilds every derived folder path from it in one step, so the
        /// subfolder properties are only meaningful after this call. For example, a root of C:\Data
        /// on Windows gives a HistoryFolderPath of C:\Data\History. Nothing is created on disk, and
        /// the STR_ names are read at the time of the call.
        /// </summary>
        public static void SetTopDataFolderPath(string value)
        {
            _topDataFolderPath = value;
            _historyFolderPath = _topDataFolderPath + Path.DirectorySeparatorChar + STR_HISTORY;
            _paramFolderPath = _topDataFolderPath + Path.DirectorySeparatorChar + STR_PARAMETER;
            _LogFolderPath = _topDataFolderPath + Path.DirectorySeparatorChar + STR_LOG;
            _StatisticsFolderPath = _topDataFolderPath + Path.DirectorySeparatorChar + STR_STATISTICS;
            _WirelessFolderPath = _topDataFolderPath + Path.DirectorySeparatorChar + STR_WIRELESS;
            _DebugLogFolderPath = _topDataFolderPath + Path.DirectorySeparatorChar + STR_DEBUGLOG;
        }

        public static string HistoryFolderPath
        {
            get
            {
                return _historyFolderPath;
            }
        }

        public static string ParamFolderPath
        {
            get
            {
                return _paramFolderPath;
            }
        }

        public static string LogFolderPath
        {
            get
            {
                return _LogFolderPath;
            }
        }

        public static string StatisticsFolderPath
        {
            get
            {
                return _StatisticsFolderPath;
            }
        }

        public static string WirelessFolderPath
        {
            get
            {
                return _WirelessFolderPath;
            }
        }

        public static string DebugLogFolderPath
        {
            get
            {
                return _DebugLogFolderPath;
            }
        }

        /// <summary>
        /// シリアル番号の通信時、COM番号を記憶する
        /// </summary>
        private static string _ComNo = "";
        /// <summary>
        /// Plain get and set with no validation; it holds whatever port name a caller stores.
        /// </summary>
        public static string ComNo
        {
            get
            {
                return _ComNo;
            }
            set
            {
                _ComNo = value;
            }
        }

        /// <summary>
        /// IDFN からModel情報を切り出すための文字列
        /// </summary>
        public static string[] ModelCode = { "MH1", "MH2", "NH1" };        // EYFNH1追加対応

        /// <summary>
        /// IDFN文字列の置き換えに使用,2チャンネル運用対応
        /// </summary>
        public static string First3CharOfModel = "EYF";

        /// <summary>
        /// RNG文字列のEYFを置き換えるための文字列 2チャンネル運用対応
        /// </summary>
        public static string REPLACE_RANGE = "RANGE";

        /// <summary>
        /// ツールのモデル名
        /// </summary>
        public static List<string> ListModelType = new List<string>
        {
            "SYNETIX1WC", "SYNETIX1WP", "SYNETIX2WC", "SYNETIX2WP", "EYFNH1WC", "EYFNH1WP"     // EYFNH1追加対応
        };

        /// <summary>
        /// ツールのモデル区分
        /// </summary>
        public static List<CONNECT_TOOL> ListModelGroup = new List<CONNECT_TOOL>
        {
            CONNECT_TOOL.SYNETIX1, CONNECT_TOOL.SYNETIX1, CONNECT_TOOL.SYNETIX2, CONNECT_TOOL.SYNETIX2,
            CONNECT_TOOL.EYFNH1, CONNECT_TOOL.EYFNH1       // EYFNH1追加対応
        };

        /// <summary>
        /// ツールのモデル無線対応
        /// </summary>
        public static List<bool> ListWirelessSupport = new List<bool>
        {
             true, true, true, true, true, true             // EYFNH1追加対応
        };


        /// <summary>
        /// シリアル番号の文字列長
        /// </summary>
        public const int TOOLTIP_PosX = 15, TOOLTIP_PosY = 30;
        /// <summary>
        /// CheckToolFolderName accepts only folder names of exactly this length: five characters of
        /// model code followed by eight characters that must parse as a number.
        /// </summary>
        public static int SERIALnumber_Length = 13;

        /// <summary>
        /// 表示可能な言語
        /// </summary>
        private static string[] _uiCultureArray = { "ja-JP", "en-US" };

        /// <summary>
        /// トルク単位
        /// </summary>
        private static int _unitSel = 0;       // 単位とその係数
        /// <summary>
        /// The unit labels and their coefficients are parallel arrays indexed by _unitSel, in
        /// TORQUE_UNIT order. Each coefficient is the number of Nm in one unit, so dividing Nm by
        /// it gives the value in that unit, and multiplying a unit value by it gives Nm.
        /// </summary>
        private static string[] _unitTrqArray = { "Nm", "In.lbs", "Ft.lbs", "kgf・m", "kgf・cm" };
        /// <summary>
        /// For example, 100 In.lbs times 0.113 is 11.3 Nm, and 11.3 Nm divided by 0.113 is 100
        /// In.lbs. Using decimal keeps these short factors exact during the conversion.
        /// </summary>
        private static decimal[] _coeffTrqArray = { 1M, 0.113M, 1.356M, 9.806M, 0.09806M };

        /// <summary>
        /// The setter does no range check. A value outside 0 to 4 makes StrTorqueUnit, DecCoeffTrq
        /// and every conversion that uses them throw IndexOutOfRangeException.
        /// </summary>
        public static int UnitSelNo
        {
            get
            {
                return _unitSel;
            }
            set
            {
                _unitSel = value;
            }
        }

        public static string StrTorqueUnit
        {
            get
            {
                return _unitTrqArray[_unitSel];
            }
        }

        /// <summary>
        /// Returns the internal array itself, so a caller that writes into it changes the labels
        /// for the whole application.
        /// </summary>
        public static string[] StrTorqueUnitArray
        {
            get
            {
                return _unitTrqArray;
            }
        }

        public static decimal DecCoeffTrq
        {
            get
            {
                return _coeffTrqArray[_unitSel];
            }
        }

        /// <summary>
        /// Also returns the internal array. ReadSDTfile indexes it directly to fill all five unit
        /// columns of each sample.
        /// </summary>
        public static decimal[] DecCoeffTrqArray
        {
            get
            {
                return _coeffTrqArray;
            }
        }

        /// <summary>
        /// 共通単位記号
        /// </summary>
        public static string UNIT_PER = "/", UNIT_DEGREE = Properties.Resources.CMNstrUnitDegree;

        /// <summary>
        /// システム設定：回数
        /// </summary>
        private static int _countBuzzer = 6, _countCrossThreadReduction = 2, _countStorageFull = 4, _countSnugMode = 3;

        public static int CountBuzzer
        {
            get
            {
                return _countBuzzer;
            }
            set
            {
                _countBuzzer = value;
            }
        }

        public static int CountCrossThreadReduction
        {
            get
            {
                return _countCrossThreadReduction;
            }
            set
            {
                _countCrossThreadReduction = value;
            }
        }

        public static int CountSnugMode
        {
            get
            {
                return _countSnugMode;
            }
            set
            {
                _countSnugMode = value;
            }
        }

        public static int CountStorageFull
        {
            get
            {
                return _countStorageFull;
            }
            set
            {
                _countStorageFull = value;
            }
        }

        /// <summary>
        /// システム設定：選択肢
        /// </summary>
        private static List<string> _listSnugMethod = new List<string>();
        /// <summary>
        /// The choice lists start empty and are filled, or replaced as whole references, by callers
        /// through the setters.
        /// </summary>
        private static List<string> _listCrossThreadReduction = new List<string>();
        private static List<string> _listToolMode = new List<string>();
        private static List<string> _listStorage = new List<string>();
        private static List<string> _listBuzzer = new List<string>();
        /// <summary>
        /// Holds the level strings 0 to 7. LoadParameter parses entry 0 as the default level when a
        /// file ends before that field.
        /// </summary>
        public static List<string> ListSnugPointDetectionLevel = new List<string> { "0", "1", "2", "3", "4", "5", "6", "7" };

        public static List<string> ListSnugMethod
        {
            get
            {
                return _listSnugMethod;
            }
            set
            {
                _listSnugMethod = value;
            }
        }

        public static List<string> ListCrossThreadReduction
        {
            get
            {
                return _listCrossThreadReduction;
            }
            set
            {
                _listCrossThreadReduction = value;
            }
        }

        public static List<string> ListToolMode
        {
            get
            {
                return _listToolMode;
            }
            set
            {
                _listToolMode = value;
            }
        }

        public static List<string> ListStorage
        {
            get
            {
                return _listStorage;
            }
            set
            {
                _listStorage = value;
            }
        }

        public static List<string> ListBuzzer
        {
            get
            {
                return _listBuzzer;
            }
            set
            {
                _listBuzzer = value;
            }
        }

        /// <summary>
        /// シート表示
        /// </summary>
        private static bool[] _listPanelDisp;
        /// <summary>
        /// Null until a caller assigns an array; no default size is set here.
        /// </summary>
        public static bool[] ListPanelDisp
        {
            get
            {
                return _listPanelDisp;
            }
            set
            {
                _listPanelDisp = value;
            }
        }

        /// <summary>
        /// CSVへの書き出しの指定
        /// </summary>
        private static int _csv = 0;
        public static int Csv
        {
            get
            {
                return _csv;
            }
            set
            {
                _csv = value;
            }
        }

        /// <summary>
        /// 拡張子を記憶
        /// </summary>
        public static string
            EXT_IDFN = ".idfn", EXT_RDFN = ".rdfn", EXT_PRAM = ".pmt",
            EXT_SDT = ".sdt", EXT_ZDT = ".zdt", EXT_CSV = ".csv", EXT_BIN = ".bin", EXT_TXT = ".txt";

        public static string
            HELP_FILE = "UsersManual.pdf",
            COMMENT_FILE = "comment.txt";

        /// <summary>
        /// 使用不可時のサイズ指定
        /// </summary>
        public static int INVALID_FORM_WIDTH = 15, INVALID_FORM_HEIGHT = 39;

        /// <summary>
        /// OFFSETパラメータ表示
        /// </summary>
        private static bool _bShowOffsetParam = false;
        public static bool ShowOffsetParam
        {
            get
            {
                return _bShowOffsetParam;
            }
            set
            {
                _bShowOffsetParam = value;
            }
        }

        /// <summary>
        /// OFFSET判定での下限(95.0%)
        /// </summary>
        public static double OFFSET_PERCENT_MIN = 95.0;

        /// <summary>
        /// OFFSET判定での上限(105.0%)
        /// </summary>
        public static double OFFSET_PERCENT_MAX = 105.0;

        /// <summary>
        /// 座標軸サイズ自動調整用
        /// </summary>
        public static List<int> LstArrangeConst = new List<int>
        {
            2, 5, 10, PRESET_COUNT, 50, CMBOBOX_OFFSET, 125, VALUE_EDITING, 250, 500, 1000
        };

        /// <summary>
        /// 選択中工具の締付け時モーターRPM値
        /// </summary>
        public static int[] lstShutOffParam;

        /// <summary>
        /// Low,Mid,Hiモード設定時の締付け時モーターRPM値
        /// </summary>
        private static readonly List<int[]> listRPM_DuringImpacting = new List<int[]>
        {
            new int[] { 11500,11000,11000 },  //(工具機種NO.0)SYNETIX1:Low := 11500,  Mid:= 11000, Hi := 11000
            new int[] { 11000,10500,10500 },  //(工具機種NO.1)SYNETIX2:Low := 11000,  Mid:= 10500, Hi := 10500
            new int[] { 11500,11500,11500 },  //(工具機種NO.2)EYFNH1:Low := 11500,  Mid:= 11500, Hi := 11500
        };

        #endregion

        #region "インスタンス変数"     // ==============================( Instance Variable )==============================

        /// <summary>
        /// ユーザーが選択したfont
        /// </summary>
        private static Font _font;                  // フォント(Bold以外:変換前でBold書いても駄目)
        /// <summary>
        /// Null until SetFontType runs. SetFont4AllControls creates a fallback instance if it is
        /// still null.
        /// </summary>
        public static Font APPLY_FONT
        {
            get
            {
                return _font;
            }
        }

        /// <summary>
        /// Parses strings of the form "Name, 9pt" into Font objects. SetFontType,
        /// SetFont4AllControls and ComboBox_DrawItem all build their fonts through it.
        /// </summary>
        private static TypeConverter _Converter = TypeDescriptor.GetConverter(typeof(Font));
        /// <summary>
        /// A snapshot of the installed font families, taken when the class is first used.
        /// SetFontType will not find a family installed after that point.
        /// </summary>
        private static FontFamily[] _ffs = FontFamily.Families;

        
        /// <summary>
        /// The point size shared by every font built here. In SetFont4AllControls, controls whose
        /// font size differs from it keep their own size.
        /// </summary>
        public const int FONT_SIZE = 9;                   // フォントサイズ
        private static string _FONTSIZE_UNIT = "pt";      // フォントサイズ単位
        private static string _FONT_COMMON_NAME = "Verdana";

        /// <summary>
        /// 表示文字列の指定
        /// </summary>
        public static string
            CONNECTED_TOOL_US = "Read From Connected Tool",  // タグ：参照
            CONNECTED_TOOL_JP = "接続中の工具",
            OPEN_FILE_TAG = "Open File",                     // タグの備考
            CREATE_NEW_TAG = "Create New";

        /// <summary>
        /// LANGUAGE_JP is compared with the CMNstrLanguage resource to choose the date format in
        /// AddItem2ComboBox and the grid header rule in SetFont4AllControls.
        /// </summary>
        public static string
            LANGUAGE_JP = "JP",
            LANGUAGE_US = "US",
            CHECK_TOOL_JP = "工具";

        public static string 
            NewParameterName = "newParameter";

        /// <summary>
        /// パラメータのコメントの文字列
        /// </summary>
        public static string SUB_NEWLINE = "[N-L]";

        /// <summary>
        /// ログデータの文字列
        /// </summary>
        public static string HEX_CHARCTER = "0x";

        /// <summary>
        /// 共通単位
        /// </summary>
        public static string UNIT_S = "[s]";
        public static string UNIT_MS = "[ms]";
        public static string UNIT_PERCENT = "[%]";
        public static string UNIT_RPM = "[rpm]";
        public static string UNIT_PULSES = "[pulses]";
        public static string UNIT_AD = "[AD]";

        /// <summary>
        /// 作業結果
        /// </summary>
        public static string WORK_RESULT_OK = "OK";
        public static string WORK_RESULT_NOK = "NOK";

        /// <summary>
        /// 作業結果常数　2022/10/6 3筆付加情報のFW Ver対応
        /// </summary>
        public static string VER_SUPPORT_GETWORKINFORESDELAYTIME = "00.1100";   //GetWorkInfoRes非応答対応後のVer.

        /// <summary>
        /// ログ記録機能
        /// </summary>
        private  static WriteLog objLogWriter = new WriteLog();

        #endregion

        #region "構造体"

        /// <summary>
        /// Record of one folder that CopyDirectory created: its nesting level, its source and its
        /// destination. ChangeAccessDateTimeOfDir uses these records to copy each source's access
        /// time onto the destination.
        /// </summary>
        public struct CopyDirInfo
        {
            public int iLevel;
            public string strSourceDir;
            public string strDestinationDir;
            public CopyDirInfo(int iL, string strSD, string strDD)
            {
                iLevel = iL;
                strSourceDir = strSD;
                strDestinationDir = strDD;
            }
        }

        #endregion

        #region "メソッド"     // ==============================( Method )==============================

        /// <summary>
        /// 表示言語のカルチャ名を取得する(範囲外はen-US)
        /// </summary>
        /// <param name="no">言語No.</param>
        /// <returns>カルチャ名</returns>
        public static string GetUICulture(int no)
        {
            // Indexes _uiCultureArray. Any number below 0 or past the end falls back to index 1,
            // so GetUICulture(5) and GetUICulture(-1) both return the second entry, while 0 and 1
            // return the first and second.
            int iNo = no;
            if (no < 0 || no >= _uiCultureArray.Length)
            {
                iNo = 1;
            }
            return _uiCultureArray[iNo];
        }

        /// <summary>
        /// 履歴リストを更新日時順に並び替えして返す
        /// </summary>
        /// <param name="lstTI">工具の情報リスト</param>
        /// <returns>履歴リストの更新日時</returns>
        public static void SortToolList(ref List<ToolInformation> lstTI)
        {
            // Before sorting, each entry's LastAccess is overwritten with the current access time
            // of its history folder, so the order reflects the file system at call time. The
            // comparison puts b before a, giving newest first. List.Sort is not stable, so entries
            // with equal times keep no guaranteed order.
            int icnt = lstTI.Count;
            for (int i = 0; i < icnt; i++)
            {
                lstTI[i].LastAccess = File.GetLastAccessTime(lstTI[i].HistoryFolder);
            }

            lstTI.Sort((a, b) => b.LastAccess.CompareTo(a.LastAccess));

            return;
        }

        /// <summary>
        /// 左右掴みボタン,未選択タグ,工具一覧のFontColorにキートップFontColorを描画
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        public static void Button_EnabledChanged_COLOR(object sender)
        {
            // The cast throws InvalidCastException for any sender that is not a Button, so this
            // only suits Button EnabledChanged handlers.
            Button btn = (Button)sender;
            if (btn.Enabled)
            {
                btn.ForeColor = BtnEnableForeColor;
                btn.BackColor = BtnEnableBackColor;
            }
            else
            {
                btn.ForeColor = BtnDisableForeColor;
                btn.BackColor = BtnDisableBackColor;
            }
            return;
        }

        /// <summary>
        /// 通常のコンボボックスの記述
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">コンボボックスの引数</param>
        /// <param name="strEmpty">Item位選択の文字列</param>
        public static void ComboBox_DrawItem(object sender, DrawItemEventArgs e, bool strEmpty = false)
        {
            // 表示位置はWindowsのコントロールマネージャの四捨五入の関係上、スクリーンの解像度とフォントサイズで変わる可能性がある
            // 対策としてテキスト表示位置、テキストボックスサイズをパネルと論理演算処理をもち開発Noteに記載

            // 描画と同時に行単位での背景渡しを行う :　Drawitemイベント以外
            e.DrawBackground();

            // The box background is reset on every item draw from its Enabled state. A disabled
            // box takes SafetyModeOffForeColor as its background.
            ComboBox cbx = (ComboBox)sender;
            if (cbx.Enabled)
            {
                cbx.BackColor = TbNormalColor;
            }
            else
            {
                cbx.BackColor = SafetyModeOffForeColor;
            }
            // An index of -1 means the edit area with nothing selected. It shows the CMNcbxSelect
            // prompt, or nothing when strEmpty is true.
            string strItem = Properties.Resources.CMNcbxSelect;
            if (strEmpty)
                strItem = "";

            string itemtext = e.Index > -1 ? cbx.Items[e.Index].ToString() : strItem;

            // A new regular font in the common family at FONT_SIZE is built for each item and
            // disposed below, so item text ignores the family chosen through SetFontType.
            Font nowFont = new Font(((Font)_Converter.ConvertFromString(_FONT_COMMON_NAME + ", " + FONT_SIZE.ToString() + _FONTSIZE_UNIT)).FontFamily, FONT_SIZE, FontStyle.Regular);

            // The brush takes the colour the system supplies for this item. The text is then
            // centred vertically: y is half the spare height, so an item 20 pixels high with text
            // measuring 14 pixels is drawn 3 pixels below its top.
            Brush itemColor = new SolidBrush(e.ForeColor);

            // テキスト座標のオーバー分を各セルの上下で推移するようにし同シートの別テキストボックスの座標と揃える

            float y = (e.Bounds.Height - e.Graphics.MeasureString(itemtext, nowFont).Height) / 2; //　座標はWindowsのコントロールマネージャを受けpicturebox
                                                                                                  //　normal計算
            e.Graphics.DrawString(itemtext, nowFont, itemColor, e.Bounds.X, e.Bounds.Y + y);
            // Both the font and the brush are disposed here because every draw creates new ones.
            nowFont.Dispose();
            itemColor.Dispose();
            return;
        }

        /// <summary>
        /// 保存フォルダ名に使用出来ない文字チェック
        /// </summary>
        /// <param name="path"> Path </param>
        /// <param name="isFileName"> isFileName </param>
        /// <returns> boolean </returns>
        public static bool IsSafePath(string path, bool isFileName)
        {
            // Returns false for empty input, forbidden characters, a leading space or a reserved
            // device name. Anything else returns true, whether or not the path exists.
            if (string.IsNullOrEmpty(path))
            {
                return false;
            }
            // Win禁止文字
            // isFileName。filenameの禁則を判定
            string name;
            char[] invalidChars;
            // Win禁止文字
            if (isFileName)
            {
                // For a file name, the whole string is checked against the file-name character
                // set, which also forbids separators. For a path, the looser path set is used, and
                // only the last component is kept for the leading-space test.
                invalidChars = Path.GetInvalidFileNameChars();
                name = path;
            }
            else
            {
                invalidChars = Path.GetInvalidPathChars();
                name = Path.GetFileName(path);
            }
            // Win禁止文字　チェック
            if (path.IndexOfAny(invalidChars) >= 0)
            {
                return false;
            }
            // （同）先頭半角入力不可チェック
            if (name.StartsWith(" ") || name.StartsWith("　"))
            {
                // Both the ASCII space and the full-width ideographic space count as a leading
                // space.
                return false;
            }
            // （同）予約語
            if (System.Text.RegularExpressions.Regex.IsMatch(path, "(^|\\\\|/)(CON|PRN|AUX|NUL|CLOCK\\$|COM[0-9]|LPT[0-9])(\\.|\\\\|/|$)", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
            {
                // A reserved device name is rejected when it forms a whole path component, alone
                // or before an extension, in any letter case. So C:\work\con.txt and AUX fail,
                // while CONSOLE.txt and COM10 pass, because the reserved name must be followed by
                // a dot, a separator or the end of the string.
                return false;
            }

            return true;
        }

        /// <summary>
        ///  名前を適用か フォルダ名を取得時ファイル存在チェック
        /// </summary>
        /// <param name="fileNamePath"> fileNamePath</param>
        /// <returns> boolean 存在 = false 存在しない　= true</returns>
        public static bool CheckFileName(string fileNamePath)
        {
            // Returns true at once when no file exists at the path. When one exists, the user must
            // confirm in the custom dialog; any result other than Yes returns false.
            if (File.Exists(fileNamePath))      // チェック対象IDFN read
            {
                // 表示,使用禁止文字修正
                string strMsg = Properties.Resources.MSG_CCD13 + Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD14 + Environment.NewLine + Properties.Resources.MSG_CCD16;

                Form_MessageDialog formMessageDialog = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation,
                                                                              strMsg,
                                                                              Properties.Resources.CMNbtnCanccel,
                                                                              Properties.Resources.CMNbtnOK, true, false, true);
                DialogResult result = formMessageDialog.ShowDialog();
                formMessageDialog.Dispose();
                if (result != DialogResult.Yes)  // リネームしない?
                {
                    return false;
                }

                try                                   // リネームして良い？
                {
                    // Moves the file onto its own path. If that throws, an error box is shown and
                    // false is returned; otherwise execution falls through to true.
                    File.Move(fileNamePath, fileNamePath);
                }
                catch (Exception)
                {
                    MessageBox.Show(Properties.Resources.MSG_CEC09,
                                    Properties.Resources.CMNstrMsgCaptionErr,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// パラメータの保存
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="clsPI"> ParameterInfo </param>
        /// <returns></returns>
        public static bool SaveParameter(string filePath, ParameterInfo clsPI)
        {
            bool retStatus = true;
            try
            {
                // FileMode.Create truncates any existing file. The order and types of the fields
                // written here are exactly what LoadParameter reads back, so adding, removing or
                // reordering a field on one side requires the same change on the other.
                using (BinaryWriter bw = new BinaryWriter(new FileStream(filePath, FileMode.Create, FileAccess.Write)))
                {
                    // The first value is the program version, which LoadParameter reads back as a
                    // double.
                    bw.Write(Form_Main.SoftVersion);
                    bw.Write(clsPI.ToolMode);
                    bw.Write(clsPI.Comment);
                    bw.Write(clsPI.ToolModelType);
                    bw.Write(clsPI.TorqueTarget);
                    bw.Write(clsPI.TorqueMAXlimit);
                    bw.Write(clsPI.TorqueMINlimit);
                    bw.Write(clsPI.TorqueMAXlimitFlag);
                    bw.Write(clsPI.TorqueMINlimitFlag);
                    bw.Write(clsPI.TorqueMaxTolerance);
                    bw.Write(clsPI.TorqueMinTolerance);
                    bw.Write(clsPI.TorqueOffsetCT);
                    bw.Write(clsPI.TorqueOffsetDT);
                    bw.Write(clsPI.TorqueSocketLength);
                    // A fixed Int32 zero occupies this slot. LoadParameter reads it into a local
                    // and moves on, which keeps every later field aligned.
                    bw.Write((Int32)0);  // パラメータ未表示
                    bw.Write(clsPI.HitsNumber);
                    bw.Write(clsPI.ConstantSpeedControlSpeed);
                    bw.Write(clsPI.AngleShutOff);
                    bw.Write(clsPI.AngleNLmaxlimit);
                    bw.Write(clsPI.AngleNLminlimit);
                    bw.Write(clsPI.AngleNLmaxlimitFlag);
                    bw.Write(clsPI.AngleNLminlimitFlag);
                    bw.Write(clsPI.AngleASmaxlimit);
                    bw.Write(clsPI.AngleASminlimit);
                    bw.Write(clsPI.AngleASmaxlimitFlag);
                    bw.Write(clsPI.AngleASminlimitFlag);
                    bw.Write(clsPI.RpmNoLoadValue);
                    bw.Write(clsPI.RpmVariableSpeedCont);
                    bw.Write(clsPI.SnugMode);
                    bw.Write(clsPI.SnugDetectThresh);
                    bw.Write(clsPI.SnugDetectStartAngle);
                    bw.Write(clsPI.SnugPointTorque);
                    bw.Write(clsPI.StorageFull);
                    bw.Write(clsPI.DisableReverse);
                    bw.Write(clsPI.RundownErrDetecValue);
                    bw.Write(clsPI.RetightPrevention);
                    bw.Write(clsPI.CrossThreadReduction);
                    bw.Write(clsPI.SSUStiming);
                    bw.Write(clsPI.SnugDetectDelay);
                    bw.Write(clsPI.CancelBeforeSnug);
                    bw.Write(clsPI.Buzzer);
                    // The six limit flags are written a second time after Buzzer. LoadParameter
                    // reads both copies at the same positions, so the later copy overwrites the
                    // earlier one.
                    bw.Write(clsPI.TorqueMAXlimitFlag);
                    bw.Write(clsPI.TorqueMINlimitFlag);
                    bw.Write(clsPI.AngleNLmaxlimitFlag);
                    bw.Write(clsPI.AngleNLminlimitFlag);
                    bw.Write(clsPI.AngleASmaxlimitFlag);
                    bw.Write(clsPI.AngleASminlimitFlag);
                    // The detection level is written last. LoadParameter accepts a file that ends
                    // just before it and supplies a default.
                    bw.Write(clsPI.SnugPointDetectionLevel);

                }
            }
            catch (Exception ex)
            {
                // Any failure, including a null clsPI or a path that cannot be written, is logged
                // and reported only through the false return. A partly written file may remain on
                // disk.
                Console.WriteLine(ex.Message);
                LogWriteLine("ERR", ex.HResult, ex.Message);
                retStatus = false;
            }

            return retStatus;
        }

        /// <summary>
        /// データの読み込み
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="clsPI"> ParameterInfo </param>
        /// <returns></returns>
        public static bool LoadParameter(string filePath, ref ParameterInfo clsPI)
        {
            bool retStatus = true;
            bool isNewFormat = false;           // SnugPointDetectionLevelを格納しているかどうか

            try
            {
                // Fields are read straight into the caller's object, so on failure clsPI holds
                // whatever was read before the error.
                using (BinaryReader br = new BinaryReader(new FileStream(filePath, FileMode.Open, FileAccess.Read)))
                {
                    double fileVersion = br.ReadDouble();
                    clsPI.ToolMode = br.ReadInt32();
                    clsPI.Comment = br.ReadString();
                    clsPI.ToolModelType = br.ReadInt32();
                    clsPI.TorqueTarget = br.ReadDouble();
                    clsPI.TorqueMAXlimit = br.ReadDouble();
                    clsPI.TorqueMINlimit = br.ReadDouble();
                    clsPI.TorqueMAXlimitFlag = br.ReadBoolean();
                    clsPI.TorqueMINlimitFlag = br.ReadBoolean();
                    clsPI.TorqueMaxTolerance = br.ReadDouble();
                    clsPI.TorqueMinTolerance = br.ReadDouble();
                    clsPI.TorqueOffsetCT = br.ReadDouble();
                    clsPI.TorqueOffsetDT = br.ReadDouble();
                    clsPI.TorqueSocketLength = br.ReadInt32();
                    // Consumes the placeholder Int32 that SaveParameter writes, so the following
                    // reads stay aligned.
                    var tmp = br.ReadInt32();
                    clsPI.HitsNumber = br.ReadInt32();
                    clsPI.ConstantSpeedControlSpeed = br.ReadInt32();
                    clsPI.AngleShutOff = br.ReadBoolean();
                    clsPI.AngleNLmaxlimit = br.ReadDouble();
                    clsPI.AngleNLminlimit = br.ReadDouble();
                    clsPI.AngleNLmaxlimitFlag = br.ReadBoolean();
                    clsPI.AngleNLminlimitFlag = br.ReadBoolean();
                    clsPI.AngleASmaxlimit = br.ReadDouble();
                    clsPI.AngleASminlimit = br.ReadDouble();
                    clsPI.AngleASmaxlimitFlag = br.ReadBoolean();
                    clsPI.AngleASminlimitFlag = br.ReadBoolean();
                    clsPI.RpmNoLoadValue = br.ReadDouble();
                    clsPI.RpmVariableSpeedCont = br.ReadBoolean();
                    clsPI.SnugMode = br.ReadInt32();
                    clsPI.SnugDetectThresh = br.ReadDouble();
                    clsPI.SnugDetectStartAngle = br.ReadDouble();
                    clsPI.SnugPointTorque = br.ReadDouble();
                    clsPI.StorageFull = br.ReadInt32();
                    clsPI.DisableReverse = br.ReadBoolean();
                    clsPI.RundownErrDetecValue = br.ReadDouble();
                    clsPI.RetightPrevention = br.ReadDouble();
                    clsPI.CrossThreadReduction = br.ReadInt32();
                    clsPI.SSUStiming = br.ReadDouble();
                    clsPI.SnugDetectDelay = br.ReadDouble();
                    clsPI.CancelBeforeSnug = br.ReadBoolean();
                    clsPI.Buzzer = br.ReadInt32();
                    clsPI.TorqueMAXlimitFlag = br.ReadBoolean();
                    clsPI.TorqueMINlimitFlag = br.ReadBoolean();
                    clsPI.AngleNLmaxlimitFlag = br.ReadBoolean();
                    clsPI.AngleNLminlimitFlag = br.ReadBoolean();
                    clsPI.AngleASmaxlimitFlag = br.ReadBoolean();
                    clsPI.AngleASminlimitFlag = br.ReadBoolean();
                    // The flag is raised just before the final read. An EndOfStreamException from
                    // this point on therefore means the file stops after the repeated limit flags,
                    // and such a file is still accepted.
                    isNewFormat = true;
                    clsPI.SnugPointDetectionLevel = br.ReadInt32();
                }
            }
            catch (System.IO.EndOfStreamException ex)
            {
                if (isNewFormat)
                {
                    // A file of that shorter length gets the first entry of
                    // ListSnugPointDetectionLevel, which is 0, and the method still returns true.
                    clsPI.SnugPointDetectionLevel = Int32.Parse(ListSnugPointDetectionLevel[0]);
                }
                else
                {
                    // Running out of data at any earlier field means the file is truncated or has
                    // another layout, and is treated as a failure.
                    Console.WriteLine(ex.Message);
                    LogWriteLine("ERR", ex.HResult, ex.Message);
                    retStatus = false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                LogWriteLine("ERR", ex.HResult, ex.Message);
                retStatus = false;
            }

            return retStatus;
        }


        /// <summary>
        /// 入力指定された文字数であるかをチェック、全角含む
        /// </summary>
        /// <param name="text"> テキスト</param>
        /// <param name="num"> 指定 </param>
        /// <returns> boolean 指定型以内falseを返す </returns>
        public static bool IsOKTextSize(string text, int num)
        {
            // Length is measured in Shift_JIS bytes: one for each ASCII character and two for each
            // full-width one. With num equal to PRESET_COUNT, 15 full-width characters give 30
            // bytes, exactly twice the length, so the limit rises to 30 and the text passes. Two
            // ASCII letters plus 12 full-width characters give 26 bytes, which is not twice 14, so
            // the limit stays at 25 and the text fails. A null text throws from GetByteCount.
            bool ret = true;

            // (半角：1、全角：2)の加算で確実な文字長が不明瞭なので、適合エンコードを使用
            int iSjisCount = System.Text.Encoding.GetEncoding("Shift_JIS").GetByteCount(text);

            // 名前欄で全角文字のみの場合は全角用の指定長を使用
            if (num == PRESET_COUNT && iSjisCount == text.Length * 2)
                num = PRESET_COUNT_FULLWIDE;

            // 文字列のバイト数が指定値を超えていたら、false
            if (iSjisCount > num)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 工具フォルダに識別用のtxtファイルを非表示で作る
        /// </summary>
        /// <param name="strFP">フォルダパス</param>
        /// <param name="bDlt">削除したいか</param>
        public static void CreateHiddenFile(string strFP, bool bDlt)
        {
            // Any exception is caught and ignored, so callers get no indication of whether the
            // marker file exists afterwards.
            try
            {
                // The marker file is named after STR_SYNETIX with the .txt extension and sits
                // directly in the given folder.
                string strFileName = strFP + Path.DirectorySeparatorChar + STR_SYNETIX + EXT_TXT;
                // With bDlt false, an existing file is not deleted first, and File.Create then
                // overwrites it in place.
                if (File.Exists(strFileName) && bDlt)
                {
                    File.Delete(strFileName);
                }
                using (File.Create(strFileName))
                {
                    // The hidden attribute is added to the existing attributes rather than
                    // replacing them, while the stream from File.Create is still open.
                    FileAttributes attributes = File.GetAttributes(strFileName);
                    attributes |= FileAttributes.Hidden;
                    File.SetAttributes(strFileName, attributes);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 工具フォルダ名（シリアル番号）のフォーマットチェック
        /// </summary>
        /// <param name="strFNname">フォルダ名</param>
        /// <returns></returns>
        public static bool CheckToolFolderName(string strFNname)
        {
            // The first five characters, prefixed with First3CharOfModel, must equal an entry of
            // ListModelType exactly, including case, and the remaining eight must parse as an int.
            // A name of any other length fails without further checks, and a null name throws.
            bool bRet = false;
            if (strFNname.Length == SERIALnumber_Length)
            {
                string strFF = First3CharOfModel + strFNname.Substring(0, 5);

                if (ListModelType.IndexOf(strFF) >= 0 &&
                    int.TryParse(strFNname.Substring(5, 8), out _))
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// ComboBoxに項目を追加
        /// </summary>
        /// <param name="cbObj">ComboBoxのオブジェクト</param>
        /// <param name="clsWinfo">WorkInformation</param>
        /// <param name="lstWsummary">WorkSummaryのリスト</param>
        public static void AddItem2ComboBox(ComboBox cbObj, WorkInformation clsWinfo, List<WorkSummary> lstWsummary)
        {
            // Items are appended without clearing the box, so a caller that refills it must clear
            // it first. The selected index i also only lines up with the new items when the box
            // starts empty.
            int iCount = lstWsummary.Count;
            for (int i = 0; i < iCount; i++)
            {
                string strDt, strFN, strBuf;

                // The date format follows the CMNstrLanguage resource: yyyy/MM/dd for Japanese;
                // otherwise the full English month name, the day and the year, in US culture.
                if (Properties.Resources.CMNstrLanguage.Equals(LANGUAGE_JP))
                {
                    strDt = lstWsummary[i].WorkDateTime.Date.ToString("yyyy/MM/dd");
                }
                else
                {
                    strDt = lstWsummary[i].WorkDateTime.Date.ToString("MMMM/dd/yyyy", CultureInfo.CreateSpecificCulture("en-US"));
                }
                // The label number is the part of the file name after its last underscore, with
                // leading zeros trimmed. So 123_0007.sdt gives [7], a name without an underscore
                // uses the whole name, and an all-zero suffix leaves []. Only a lower-case .sdt
                // extension is stripped.
                strFN = lstWsummary[i].SdtFileName.Replace(EXT_SDT, "");
                strBuf = "[" + strFN.Substring(strFN.LastIndexOf("_") + 1).TrimStart(new Char[] { '0' }) + "] ";
                strBuf += strDt;

                cbObj.Items.Add(strBuf);

                // The entry whose SDT file name equals the current work's file name is selected.
                // If none matches, the selection is left unchanged.
                if (lstWsummary[i].SdtFileName == clsWinfo.Summary.SdtFileName)
                {
                    cbObj.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// ファイル名に禁則文字がないか、Websへの記録時合せて入る
        /// https://msdn.microsoft.com/ja-jp/library/fys39f7k(v=vs.110).aspx
        /// </summary>
        /// <param name="sa"></param>
        /// <param name="strFile"></param>
        /// <param name="strExt"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public static SYNETIX_RESULT FileNameFromSaveFileDialog(SaveFileDialog sa, string strFile, string strExt, ref string path)
        {
            sa.Title = Properties.Resources.CCDstrSaveFDTitle;

            string initialDirectory = _topDataFolderPath;
            sa.InitialDirectory = initialDirectory;

            // The filter is the caller's label followed by a single pattern pair; for example,
            // strFile "CSV" with strExt ".csv" gives CSV(*.csv) | *.csv.
            string filter = "(*" + strExt + ") | *" + strExt;
            sa.Filter = strFile + filter;

            sa.FileName = "";


            DialogResult retResult = sa.ShowDialog();
            string fileName = sa.FileName;


            // The dialog is disposed here, after its file name has been copied. Setting the
            // parameter to null affects only this method's copy of the reference, so the caller's
            // variable still refers to a disposed dialog and must not be reused.
            sa.Dispose();
            sa = null;

            if (retResult != DialogResult.OK)
            {
                return SYNETIX_RESULT.CANCEL;
            }

            // The chosen name is checked as a full path, so only the path character set and the
            // last component's leading-space rule apply. A failure shows an error box and returns
            // NG.
            if (!IsSafePath(fileName, false))
            {
                MessageBox.Show(Properties.Resources.MSG_CCD01, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return SYNETIX_RESULT.NG;
            }

            // An existing file needs the same overwrite confirmation as in CheckFileName;
            // declining returns CANCEL.
            if (File.Exists(fileName))
            {
                string strMsg = Properties.Resources.MSG_CCD13 + Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD14 + Environment.NewLine + Properties.Resources.MSG_CCD16;

                Form_MessageDialog formMessageDialog = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation,
                                                                              strMsg,
                                                                              Properties.Resources.CMNbtnCanccel,
                                                                              Properties.Resources.CMNbtnOK, true, false, true);
                DialogResult result = formMessageDialog.ShowDialog();
                formMessageDialog.Dispose();
                if (result != DialogResult.Yes)
                {
                    return SYNETIX_RESULT.CANCEL;
                }
            }

            // path is written only on OK. On CANCEL or NG, the caller's value is left as it was.
            path = fileName;

            return SYNETIX_RESULT.OK;
        }

        /// <summary>
        /// 工具から取得したトルクA/Dを電圧値に変換する
        /// </summary>
        /// <param name="uiTrq">工具から取得したトルクA/D</param>
        /// <returns>電圧値</returns>
        public static double ConvertTorqueAD2V(UInt32 uiTrq)
        {
            // Maps counts linearly onto volts at 4096 counts per 5 V, so 2048 gives 2048 / 4096 x
            // 5 = 2.5 V.
            return (double)uiTrq / 4096 * 5.0;
        }

        /// <summary>
        /// 工具から取得したトルクA/DをNmに変換する
        /// </summary>
        /// <param name="uiTrq">工具から取得したトルクA/D</param>
        /// <param name="dCT">選択中工具のOffset係数</param>
        /// <param name="dDT">選択中工具のOffset係数</param>
        /// <returns>Nm値</returns>
        public static double ConvertTorqueAD2Nm(UInt32 uiTrq, double dCT, double dDT)
        {
            double dValue = 0d;

            // The values 0xFFFF and 0 are handled before the linear formula. 0xFFFF maps to 999.9,
            // the value that ConvertTorqueNm2AD turns back into 0xFFFF, and 0 stays 0, so DT is
            // not added. Otherwise Nm = CT x volts + DT; for example, 2048 counts with CT 20 and
            // DT 1 gives 20 x 2.5 + 1 = 51 Nm.
            if (uiTrq == 0xFFFF)
            {
                dValue = 999.9;
            }
            else if (uiTrq == 0x0000)
            {
                dValue = 0.0d;
            }
            else
            {
                dValue = dCT * ConvertTorqueAD2V(uiTrq) + dDT;
            }

            return dValue;
        }

        /// <summary>
        /// NmをA/Dに変換する(dTrqがNm単位で渡された前提で)
        /// </summary>
        /// <param name="dTrq">Nm</param>
        /// <param name="dCT">選択中工具のOffset係数</param>
        /// <param name="dDT">選択中工具のOffset係数</param>
        /// <returns>A/D変換値</returns>
        public static ushort ConvertTorqueNm2AD(double dTrq, double dCT, double dDT)
        {
            ushort usValue = 0;

            // The comparisons go through decimal so that a double such as 999.9 matches the
            // literal exactly. 999.9 maps back to 0xFFFF and 0 stays 0. Any other value is the
            // inverse of ConvertTorqueAD2Nm, rounded by adding 0.5 before truncation: 51 Nm with
            // CT 20 and DT 1 gives (50 / 100) x 4096 + 0.5 = 2048.5, stored as 2048. A torque
            // below DT returns 0, and a torque equal to DT also ends at 0 through the rounding.
            if (Convert.ToDecimal(dTrq) == Convert.ToDecimal(999.9))
            {
                usValue = 0xFFFF;
            }
            // 0はそのまま
            else if (Convert.ToDecimal(dTrq) == Convert.ToDecimal(0))
            {
                usValue = 0;
            }
            else if ((dTrq - dDT) >= 0)
            {
                usValue = (ushort)(((dTrq - dDT) / (dCT * 5.0)) * 4096 + 0.5);
            }
            // 負数はゼロ
            else
            {
                usValue = 0;
            }

            return usValue;
        }

        /// <summary>
        /// トルク値をユーザが選択したトルク単位に切り替える(但し引数はNm単位)
        /// </summary>
        /// <param name="torqueDat">Nm値</param>
        /// <returns>ユーザが選択したトルク単位での値</returns>
        public static double ChangeUnitTorqueVal(double torqueDat)
        {
            // Divides Nm by the selected unit's coefficient; for example, 13.56 Nm with Ft.lbs
            // selected gives 10. The cast to decimal throws OverflowException for NaN, infinity or
            // values beyond decimal's range.
            decimal decTrq = (decimal)torqueDat;
            if (decTrq != 0)
            {
                decTrq = decTrq / DecCoeffTrq;
            }
            return (double)decTrq;
        }

        /// <summary>
        /// Nmでの角度をADに変換
        /// </summary>
        /// <param name="dN0"></param>
        /// <param name="dCT"></param>
        /// <returns></returns>
        public static double ChangeNmdegToADdeg(double dN0, double dCT)
        {
            // Uses the same scale as ConvertTorqueNm2AD but without DT and without rounding, so 10
            // with CT 20 gives 10 x 4096 / 100 = 409.6. Because the arithmetic is in double, a CT
            // of 0 gives infinity rather than an exception.
            return dN0 * 4096.0d / (dCT * 5.0d);
        }

        /// <summary>
        /// ユーザが選択したトルク単位の値をNmに変換
        /// </summary>
        /// <param name="torqueDat"></param>
        /// <returns>Nm表記のトルク値</returns>
        public static double ChangeNmTorqueVal(double torqueDat)
        {
            // The inverse of ChangeUnitTorqueVal: it multiplies by the selected coefficient, so 10
            // Ft.lbs gives 13.56 Nm.
            decimal decTrq = (decimal)torqueDat;
            if (decTrq != 0)
            {
                decTrq = decTrq * DecCoeffTrq;
            }
            return (double)decTrq;
        }

        /// <summary>
        /// 指定したトルク単位の値をNmに変換する
        /// </summary>
        /// <param name="torqueDat">指定単位での値</param>
        /// <param name="iUnit">変換元単位</param>
        /// <returns>Nm値</returns>
        public static double ChangeNmTorqueVal(double torqueDat, int iUnit)
        {
            // Same as the overload above, but takes an explicit unit index into _coeffTrqArray
            // instead of using UnitSelNo. An index outside 0 to 4 throws.
            decimal decTrq = (decimal)torqueDat;
            if (decTrq != 0)
            {
                decTrq = decTrq * _coeffTrqArray[iUnit];
            }
            return (double)decTrq;
        }

        /// <summary>
        /// 小数点以下の桁数に合わせて文字列に0を足す
        /// </summary>
        /// <param name="strDecimal">文字列</param>
        /// <param name="pUnder2">小数点以下2桁</param>
        public static void DecimalCheck(ref string strDecimal, bool pUnder2 = false)
        {
            // Normalises a numeric string to one decimal place, or two when pUnder2 is set, by
            // padding or truncating but never rounding, then removes surplus leading zeros. With
            // one place, 12 and 12. become 12.0 and 12.345 becomes 12.3. With two places, 3.1
            // becomes 3.10, 3.14159 becomes 3.14, and 3.14 is unchanged.
            string dec_sub = strDecimal;
            Int32 point = dec_sub.IndexOf(".");
            Int32 length = dec_sub.Length;
            if (pUnder2)
            {
                if (point == length - 1 || point == -1) { dec_sub = dec_sub.Replace(".", ""); dec_sub += ".00"; }
                else if (point == length - 2) { dec_sub += "0"; }
                else if (point < length - 3) { dec_sub = dec_sub.Substring(0, point + 3); }

            }
            else
            {
                if (point == length - 1 || point == -1) { dec_sub = dec_sub.Replace(".", ""); dec_sub += ".0"; }
                else if (point < length - 1) { dec_sub = dec_sub.Substring(0, point + 2); }
            }
            // 5以上切り捨ては、parseで行なわれるので、ここでは整えるだけ

            point = dec_sub.IndexOf(".");
            // Leading zeros are removed only up to the digit just before the point, so 007.5
            // becomes 7.5 and 0.5 keeps its zero. A string that starts with the point gains a
            // zero, so .5 becomes 0.5.
            Int32 ptlimit = 0;
            if (point > 1) ptlimit = point - 1;
            else if (point == 0) dec_sub = "0" + dec_sub;

            int flag = 0;
            for (Int32 i = 0; i < ptlimit; i++)
            {
                if (dec_sub.Substring(i, 1) != "0") break;
                flag++;
            }
            dec_sub = dec_sub.Substring(flag);

            strDecimal = dec_sub;
        }

        /// <summary>
        /// テキストボックスを中身を上書きさせない記述が冗長なため、共通化
        /// </summary>
        /// <param name="tb">テキストボックス</param>
        public static T TextBoxConvert<T>(TextBox tb)
        {
            // Tへの型判定
            Type tRef = typeof(T);
            // 初期化
            T tRet = default(T);
            // 変換OK
            bool ret = true;

            // Only double and int are converted. For any other T nothing is parsed, and default(T)
            // is returned without error. TryParse here follows the current culture's number
            // format.
            if (tRef == typeof(Double))
            {
                // リフレクションで型変換
                ret = Double.TryParse(tb.Text, out Double dRet);
                tRet = (T)(Object)dRet;
            }
            else if (tRef == typeof(Int32))
            {
                // リフレクションで型変換
                ret = Int32.TryParse(tb.Text, out Int32 iRet);
                tRet = (T)(Object)iRet;
            }

            // チェック
            if (!ret)
            {
                // On a parse failure the box is focused first, then a plain Exception is thrown,
                // which the caller must catch.
                tb.Focus();
                throw new Exception("The value is not correct.");
            }

            return tRet;
        }

        /// <summary>
        /// テキストボックスへのエラー色表示を共通化
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="tb">テキストボックス</param>
        public static void ShowMessage(string message, TextBox tb)
        {
            // The box is focused and highlighted before the modal message opens. Nothing here
            // restores TbNormalColor afterwards, so the box stays yellow after the message closes.
            tb.Focus();
            tb.BackColor = TbAttentionColor;
            MessageBox.Show(message, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// delete前の問い合わせを共通化
        /// </summary>
        /// <param name="bD">削除=true, 非表示=false</param>
        /// <returns></returns>
        public static DialogResult DisplayDeleteConfirm(bool bD)
        {
            // Chooses the delete or hide wording, appends the common line and returns the raw
            // dialog result. The other dialogs of this kind in this class treat only
            // DialogResult.Yes as consent.
            string strMsg = "";
            if (bD)
                strMsg = Properties.Resources.MSG_FMN16;
            else
                strMsg = Properties.Resources.MSG_FOT10;

            strMsg = strMsg + Environment.NewLine + Properties.Resources.MSG_CCD15;
            Form_MessageDialog formMessageDialog = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation,
                                                                          strMsg,
                                                                          Properties.Resources.CMNbtnCanccel,
                                                                          Properties.Resources.CMNbtnOK, true, false, true);
            DialogResult result = formMessageDialog.ShowDialog();
            formMessageDialog.Dispose();
            return result;
        }

        /// <summary>
        /// 工具一覧を非表示にする：未チェック分の工具のフォルダ名にドットをつける
        /// </summary>
        /// <param name="strFolder">工具のフォルダ名</param>
        /// <param name="iERR">例外時の戻りエラーNo.</param>
        /// <param name="strERR">例外時の戻りメッセージ</param>
        /// <returns></returns>
        public static bool HideToolFolder(string strFolder, ref int iERR, ref string strERR)
        {
            // The hidden name is the same folder with a dot before its last component, so
            // ...\History\ABC becomes ...\History\.ABC. Errors come back through iERR and strERR,
            // which are left untouched on success.
            bool bRet = true;
            string strPath = Path.GetDirectoryName(strFolder),
                   strTool = Path.GetFileName(strFolder),
                   strToolH;

            strToolH = strPath + Path.DirectorySeparatorChar + "." + strTool;

            try
            {
                Directory.Move(strFolder, strToolH);
            }
            catch (Exception ex)
            {
                iERR = ex.HResult;
                strERR = ex.Message;
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 「非表示」された工具のフォルダ名のドットを取る
        /// </summary>
        /// <param name="strFolder">工具のフォルダ名</param>
        /// <param name="iERR">例外時の戻りエラーNo.</param>
        /// <param name="strERR">例外時の戻りメッセージ</param>
        /// <returns></returns>
        public static bool ShowToolFolder(string strFolder, ref int iERR, ref string strERR)
        {
            // strFolder is the visible name. The dotted name is derived from it exactly as in
            // HideToolFolder and moved back, so both methods must be given the same undotted path.
            bool bRet = true;
            string strPath = Path.GetDirectoryName(strFolder),
                   strTool = Path.GetFileName(strFolder),
                   strToolH;

            strToolH = strPath + Path.DirectorySeparatorChar + "." + strTool;

            try
            {
                Directory.Move(strToolH, strFolder);
            }
            catch (Exception ex)
            {
                iERR = ex.HResult;
                strERR = ex.Message;
                bRet = false;
            }
            return bRet;

        }

        /// <summary>
        /// IDから始まるフォルダ名を列挙して「作業一覧」を作る
        /// </summary>
        /// <param name="strHFolder">履歴フォルダ</param>
        /// <param name="lstWSmry">WorkSummaryのリスト</param>
        /// <returns></returns>
        public static bool MakeWorkList(string strHFolder, ref List<WorkSummary> lstWSmry)
        {
            // The caller's list is cleared first, even if enumeration then fails. The method
            // returns true once at least one SDT file has been read, and false for an empty or
            // unreadable folder.
            bool retStatus = false;

            IEnumerable<string> sdtfiles;                            // file名

            List<string> lstFile = new List<string>();     // 列挙格納
            int iFileCnt = 0;                              // 列挙ファイル数

            long lOut;
            double dCT, dDT; 
            lstWSmry.Clear();

            // 2020/01 type errのため、Work一覧に対象外ファイルがあるなら事前削除
            try
            {
                // Only files directly inside the folder are enumerated; subfolders are not
                // searched.
                sdtfiles = Directory.EnumerateFiles(strHFolder, "*" + EXT_SDT);  // 拡張子SDTのものを列挙準備
                List<string> li = sdtfiles.ToList();

                iFileCnt = li.Count;
                // ０はそのまま次へ
                if (iFileCnt > 0)
                {
                    // 拡張子付き 降順　sdt 列挙ic
                    for (int i = iFileCnt - 1; i >= 0; --i)
                    {
                        // A name that parses as a long is kept. A name that does not is kept only
                        // if its parent folder path ends with Calculating, Temporary or Offset and
                        // the name contains an underscore; every other file is dropped.
                        string strFile = Path.GetFileNameWithoutExtension(li[i]);

                        // 行削除でy列挙の長さが変わるループ中./.Head等のフォルダとファイルのエラー対策
                        // 分解失敗のファイルを列挙から外す
                        if (!long.TryParse(strFile, out lOut))
                        {
                            // 絶対パスで分解されてしまうのでファイル名確認
                            if (((!Path.GetDirectoryName(li[i]).EndsWith(STR_CALCULATING)) && (!Path.GetDirectoryName(li[i]).EndsWith(STR_TEMPORARY))
                                                                                      && (!Path.GetDirectoryName(li[i]).EndsWith(STR_OFFSET))) // Offsetファイル通過
                                                                                      || (!strFile.Contains("_")))
                                li.RemoveAt(i);
                        }
                    }

                    iFileCnt = li.Count;
                    if (iFileCnt > 0)
                    {
                        sdtfiles = li;

                        // Files are ordered with the largest number first, by parsing each name
                        // with its underscores removed, so 12_345 sorts as 12345. A name that
                        // still fails to parse throws here, and the surrounding catch then skips
                        // the whole read loop.
                        try
                        {
                            /// 正常な元リストから「拡張子」＋「Work番号」リスト化
                            lstFile = sdtfiles.OrderByDescending(value => long.Parse(Path.GetFileNameWithoutExtension(value).Replace("_", "")))
                                              .ToList();
                            iFileCnt = lstFile.Count;  // 読み出し
                            for (int i = 0; i < iFileCnt; i++)
                            {
                                try
                                {
                                    // Each file is opened in turn. A file that fails to read is
                                    // logged and skipped without stopping the loop.
                                    using (BinaryReader brW = new BinaryReader(new FileStream(lstFile[i], FileMode.Open, FileAccess.Read)))
                                    {
                                        // The summary block comes first, followed by the 112-byte
                                        // parameter block. The folder and file name are filled in
                                        // here because ReadWrokSummary does not set them.
                                        WorkSummary wsW = ReadWrokSummary(brW.ReadBytes(WorkSummary.SUMMARY_SIZE));
                                        wsW.FolderPath = strHFolder;
                                        wsW.SdtFileName = Path.GetFileName(lstFile[i]);

                                        // PMTはどちらも持っているgetparam SDTでファイルサイズ間違いやめ
                                        byte[] bWS = brW.ReadBytes(112);
                                        // CT is the unsigned 16-bit value at bytes 78-79 and DT
                                        // the signed 16-bit value at bytes 80-81, both in
                                        // hundredths and in machine byte order. A raw 2000 gives
                                        // CT 20.00, and a raw -150 gives DT -1.50. ReadSDTfile
                                        // decodes the same pair in the same way.
                                        byte[] bTmp = new byte[4];
                                        Array.Clear(bTmp, 0, 4);
                                        Array.Copy(bWS, 78, bTmp, 0, 2);
                                        dCT = (double)BitConverter.ToUInt16(bTmp, 0) / 100.0;
                                        Array.Clear(bTmp, 0, 4);
                                        Array.Copy(bWS, 80, bTmp, 0, 4);
                                        dDT = (double)BitConverter.ToInt16(bTmp, 0) / 100.0;

                                        // The block's torque values are converted to Nm with this
                                        // file's own CT and DT.
                                        wsW.Parameter = ReadParameter(bWS, dCT, dDT);
                                        lstWSmry.Add(wsW);

                                        retStatus = true;

                                    }

                                }
                                catch (Exception ex)
                                {
                                    LogWriteLine("ERR", ex.HResult, ex.Message);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogWriteLine("ERR", ex.HResult, ex.Message);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogWriteLine("ERR", ex.HResult, ex.Message);
            }


            return retStatus;
        }

        /// <summary>
        /// sdtファイルのサマリー部分
        /// </summary>
        /// <param name="bWS">sdtファイルのサマリー部分</param>
        /// <returns></returns>
        private static WorkSummary ReadWrokSummary(byte[] bWS)
        {
            // Decodes the fixed summary layout by byte offset. Byte 0 is the data id, bytes 1-4
            // the work number, bytes 5-7 and 9-11 the time parts, and byte 8 is skipped. Doubles
            // follow in 8-byte steps from byte 14, with a 2-byte pulse count at 94, a 2-byte
            // battery level at 104, a 4-byte error code at 106 and single boolean bytes at 12 and
            // 126. The last double ends at byte 158, so the block must be at least 159 bytes long.
            WorkSummary wsT = new WorkSummary();
            string[] strbuf = new string[7];
            byte[] bBuf = new byte[8];

            wsT.DataID = bWS[0];
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 1, bBuf, 0, 4);
            wsT.WorkNumber = BitConverter.ToUInt32(bBuf, 0);

            int ji = 5;
            // The year is the stored byte plus 2000, and every part is padded to two digits before
            // ParseExact reads the string as yyyyMMddHHmmss. An impossible value, such as month
            // 13, makes ParseExact throw, and the calling method's catch then skips the file.
            strbuf[0] = (bWS[ji] + 2000).ToString("D2");
            ji++;
            strbuf[1] = bWS[ji].ToString("D2");
            ji++;
            strbuf[2] = bWS[ji].ToString("D2");
            ji++;
            ji++;
            strbuf[4] = bWS[ji].ToString("D2");
            ji++;
            strbuf[5] = bWS[ji].ToString("D2");
            ji++;
            strbuf[6] = bWS[ji].ToString("D2");

            string strBuf = strbuf[0] + strbuf[1] + strbuf[2] + strbuf[4] + strbuf[5] + strbuf[6];
            wsT.WorkDateTime = DateTime.ParseExact(strBuf, "yyyyMMddHHmmss", null);
            // The raw bytes are also stored in separate fields, so the time is available both as a
            // DateTime and as its individual parts.
            wsT.WorkYear = bWS[5]; wsT.WorkMonth = bWS[6]; wsT.WorkDay = bWS[7]; wsT.WorkHour = bWS[9]; wsT.WorkMinute = bWS[10]; wsT.WorkSecond = bWS[11];

            // Each single boolean byte is read from the first slot of the 8-byte buffer, and any
            // non-zero value is true. The buffer is not cleared before these two reads because
            // ToBoolean looks only at that one byte.
            bBuf[0] = bWS[12];  // WorkResult
            wsT.WorkResult = BitConverter.ToBoolean(bBuf, 0);
            wsT.WorkNOKResult = bWS[13];
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 14, bBuf, 0, 8);
            wsT.TorqueTarget = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 22, bBuf, 0, 8);
            wsT.TorqueMaxLimit = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 30, bBuf, 0, 8);
            wsT.TorqueMinLimit = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 38, bBuf, 0, 8);
            wsT.TorqueResult = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 46, bBuf, 0, 8);
            wsT.AngleNoLoadMaxLimit = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 54, bBuf, 0, 8);
            wsT.AngleNoLoadMinLimit = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 62, bBuf, 0, 8);
            wsT.AngleNoLoad = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 70, bBuf, 0, 8);
            wsT.AngleAfterSnugMaxLimit = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 78, bBuf, 0, 8);
            wsT.AngleAfterSnugMinLimit = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 86, bBuf, 0, 8);
            wsT.AngleAfterSnug = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 94, bBuf, 0, 2);
            wsT.PulseNumber = BitConverter.ToUInt16(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 96, bBuf, 0, 8);
            wsT.FasteningTime = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 104, bBuf, 0, 2);
            wsT.BatteryLebel = BitConverter.ToUInt16(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 106, bBuf, 0, 4);
            wsT.ErrorMessage = BitConverter.ToUInt32(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 110, bBuf, 0, 8);
            wsT.CTinTool = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 118, bBuf, 0, 8);
            wsT.DTinTool = BitConverter.ToDouble(bBuf, 0);
            bBuf[0] = bWS[126];  // OffsetCalc
            wsT.OffsetCalc = BitConverter.ToBoolean(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 127, bBuf, 0, 8);
            wsT.ActualTorque = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 135, bBuf, 0, 8);
            wsT.Percent = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 143, bBuf, 0, 8);
            wsT.CTbyPC = BitConverter.ToDouble(bBuf, 0);
            Array.Clear(bBuf, 0, 8);
            Array.Copy(bWS, 151, bBuf, 0, 8);
            wsT.DTbyPC = BitConverter.ToDouble(bBuf, 0);

            return wsT;
        }

        /// <summary>
        /// param情報 2020/12/09 SDTからのparam
        /// </summary>
        /// <param name="bPI"></param>
        /// <returns></returns>
        private static ParameterInfo ReadParameter(byte[] bPI, double dOfstCT, double dOfstDT)
        {
            // Decodes the parameter block by byte offset. The torque target and limits are 16-bit
            // A/D counts at 56, 58 and 60, converted to Nm with the file's CT and DT. The angle
            // limits are 32-bit counts at 62, 66, 70 and 74, the no-load speed is 16 bits at 36,
            // and the snug start angle is 32 bits at 90.
            ParameterInfo piP = new ParameterInfo();
            byte[] bBuf = new byte[4];

            // The tool mode byte at 48 is also copied into ToolModeM, while ToolModeT comes from a
            // separate byte at 95.
            piP.ToolMode = (short)bPI[48];
            piP.ToolModeM = piP.ToolMode;
            piP.ToolModeT = (short)bPI[95];
            
            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 56, bBuf, 0, 2);
            piP.TorqueTarget = ConvertTorqueAD2Nm((uint)BitConverter.ToUInt16(bBuf, 0), dOfstCT, dOfstDT);
            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 58, bBuf, 0, 2);
            piP.TorqueMAXlimit = ConvertTorqueAD2Nm((uint)BitConverter.ToUInt16(bBuf, 0), dOfstCT, dOfstDT);
            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 60, bBuf, 0, 2);
            piP.TorqueMINlimit = ConvertTorqueAD2Nm((uint)BitConverter.ToUInt16(bBuf, 0), dOfstCT, dOfstDT);
            piP.TorqueOffsetCT = dOfstCT;
            piP.TorqueOffsetDT = dOfstDT;
            piP.TorqueSocketLength = (int)bPI[96];

            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 84, bBuf, 0, 2);
            // Only two bytes are copied into the zeroed 4-byte buffer, so ToInt32 gives the 16-bit
            // value as unsigned, from 0 to 65535. The same applies to the speed read from byte 42.
            piP.HitsNumber = BitConverter.ToInt32(bBuf, 0);
            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 42, bBuf, 0, 2);
            piP.ConstantSpeedControlSpeed = BitConverter.ToInt32(bBuf, 0);

            // Byte 94 packs two settings: bit 0 is AngleShutOff and bits 1-2 are SnugMode. So 0x05
            // gives AngleShutOff true and SnugMode 2.
            byte dl48 = bPI[94];
            piP.AngleShutOff = Convert.ToBoolean(dl48 & 0x01);

            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 62, bBuf, 0, 4);
            piP.AngleNLmaxlimit = BitConverter.ToUInt32(bBuf, 0);
            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 70, bBuf, 0, 4);
            piP.AngleNLminlimit = BitConverter.ToUInt32(bBuf, 0);
            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 66, bBuf, 0, 4);
            piP.AngleASmaxlimit = BitConverter.ToUInt32(bBuf, 0);
            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 74, bBuf, 0, 4);
            piP.AngleASminlimit = BitConverter.ToUInt32(bBuf, 0);

            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 36, bBuf, 0, 2);
            piP.RpmNoLoadValue = (double)BitConverter.ToUInt32(bBuf, 0);
            // Byte 46 packs five settings: bits 0-1 are Buzzer, bit 2 is DisableReverse, bits 3-4
            // are CrossThreadReduction, and a cleared bit 5 means variable speed. For example,
            // 0x0D gives Buzzer 1, DisableReverse true, CrossThreadReduction 1 and
            // RpmVariableSpeedCont true.
            byte dl46 = bPI[46];
            piP.RpmVariableSpeedCont = !Convert.ToBoolean(dl46 & 0x20);

            piP.SnugMode = (dl48 & 0x06) >> 1;

            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 98, bBuf, 0, 4);
            // Bytes 98-101 hold a single value in hundredths whose meaning depends on SnugMode. It
            // is the detection threshold in mode 1 and the snug point torque in mode 2; the other
            // field, and both fields in any other mode, are set to 0. A raw 1250 gives 12.50.
            if (piP.SnugMode == 1)
            {
                piP.SnugDetectThresh = (double)BitConverter.ToUInt32(bBuf, 0) / 100.0;
                piP.SnugPointTorque = 0.0d;
            }
            else if (piP.SnugMode == 2)
            {
                piP.SnugPointTorque = (double)BitConverter.ToUInt32(bBuf, 0) / 100.0;
                piP.SnugDetectThresh = 0.0d;
            }
            else
            {
                piP.SnugDetectThresh = 0.0d;
                piP.SnugPointTorque = 0.0d;
            }

            piP.SnugPointDetectionLevel = bPI[102];

            Array.Clear(bBuf, 0, 4);
            Array.Copy(bPI, 90, bBuf, 0, 4);
            piP.SnugDetectStartAngle = (double)BitConverter.ToUInt32(bBuf, 0);

            piP.StorageFull = (int)bPI[106];
            piP.DisableReverse = Convert.ToBoolean(dl46 & 0x04);
            // These single bytes are in tenths, so 35 at byte 41 gives a rundown value of 3.5.
            piP.RundownErrDetecValue = (double)bPI[41] / 10.0d;
            piP.RetightPrevention = (double)bPI[38] / 10.0d;
            piP.CrossThreadReduction = (dl46 & 0x18) >> 3;
            piP.SSUStiming = (double)bPI[39] / 10.0d;
            piP.SnugDetectDelay = (double)bPI[40] / 10.0d;
            piP.Buzzer = dl46 & 0x03;

            return piP;
        }

        /// <summary>
        /// SDTを開いてStatisticsダイアログに詳細を送る
        /// </summary>
        /// <param name="bRS">クラス変数bRawdata</param>
        /// <param name="lstWinfo">WaveInfoのリスト</param>
        /// <param name="strFN">フィル名（ファサマリ情報を整理）</param>
        /// <returns></returns>
        public static bool ReadSDTfile(string strFN, ref byte[] bRS, ref List<WorkInformation.WaveInfo> lstWinfo, ref WorkSummary clsWS, ref double dCT, ref double dDT)
        {
            // Reads one work file for display. The summary goes into clsWS and the 112-byte
            // parameter block into bRS, CT and DT are taken from that block, and one WaveInfo per
            // 8-byte sample is appended to lstWinfo. lstWinfo is not cleared here, and the first
            // sample read always gets RPM 0. If an exception stops the read, every ref argument
            // may be partly updated and false is returned.
            bool bRet = false;

            double dBuf;
            UInt32 uiThN0;                      // 締付け前カウント境界値
            UInt32 uiN0 = 0;                    // 締付け前角度カウント
            byte[] bBuf = new byte[4];
            byte[] bRD = new byte[8];
            //-------------------------------

            try
            {
                using (BinaryReader br = new BinaryReader(new FileStream(strFN, FileMode.Open, FileAccess.Read)))
                {
                    byte[] bWS = br.ReadBytes(WorkSummary.SUMMARY_SIZE);  // 248
                    clsWS = ReadWrokSummary(bWS);
                    // The folder is everything before the last separator. A bare file name with no
                    // separator makes Substring throw.
                    clsWS.FolderPath = strFN.Substring(0, strFN.LastIndexOf(Path.DirectorySeparatorChar));

                    bRS = br.ReadBytes(112);        // = 248 rawdata zero fill1 112 byte

                    // Bytes 18-21 give the angle boundary that splits each sample's angle into a
                    // no-load part and a rundown part further down.
                    Array.Clear(bBuf, 0, 4);
                    Array.Copy(bRS, 18, bBuf, 0, 4);
                    uiThN0 = BitConverter.ToUInt32(bBuf, 0);

                    Array.Clear(bBuf, 0, 4);
                    Array.Copy(bRS, 78, bBuf, 0, 2);
                    dCT = (double)BitConverter.ToUInt16(bBuf, 0) / 100.0;
                    Array.Clear(bBuf, 0, 4);
                    Array.Copy(bRS, 80, bBuf, 0, 4);
                    dDT = (double)BitConverter.ToInt16(bBuf, 0) / 100.0;

                    // 2022/11/09 CT Stat表示対応
                    Array.Clear(bBuf, 0, 4);
                    // CTforView is chosen so that the recorded torque result maps onto the rated
                    // A/D count at bytes 26-27. A rated count of 2048 is 2.5 V, so a result of 50
                    // gives CTforView 20. DTforView stays 0, and a rated count of 0 leaves
                    // CTforView at 0, so every view torque is then 0 except the 999.9 value for
                    // 0xFFFF.
                    Array.Copy(bRS, 26, bBuf, 0, 2);
                    UInt32 uiRatedTorqueInAD = BitConverter.ToUInt32(bBuf, 0);
                    clsWS.CTforView = 0;
                    clsWS.DTforView = 0;

                    if (uiRatedTorqueInAD != 0)
                    {
                        clsWS.CTforView = clsWS.TorqueResult / (uiRatedTorqueInAD * 5.0 / 4096.0);
                    }

                    // 受信データラベルで波形は作る2芯ケーブルの断線も判定可
                    int iOffset = 2;

                    int iCount;
                    // The sample count is the 16-bit value at bytes 2-3 of the parameter block.
                    // Samples are then read from the stream; if the file holds fewer, ReadBytes
                    // returns fewer than 8 bytes and indexing into them throws.
                    iCount = (int)BitConverter.ToUInt16(bRS, iOffset);

                    for (int iL = 0; iL < iCount; iL++)
                    {
                        WorkInformation.WaveInfo objWI;
                        objWI = new WorkInformation.WaveInfo();
                        objWI.dTorque = new double[5];
                        objWI.dTorqueForView = new double[5];

                        bRD = br.ReadBytes(8);

                        // Time is 17 bits: bit 3 of byte 7 becomes bit 16, above bytes 1 and 0, in
                        // units of 0.1 ms. For example, byte 7 = 0x08, byte 1 = 0x00 and byte 0 =
                        // 0x10 give 65552, which is 6.5552 s.
                        objWI.uiTime = ((((UInt32)bRD[7]) & 0x08) << 13) + (((UInt32)bRD[1]) << 8) + bRD[0];
                        objWI.dTime = (double)objWI.uiTime / 10000;

                        // The torque A/D value is byte 5 (high) and byte 4 (low).
                        objWI.usTorqueAD = (UInt16)((((UInt16)bRD[5]) << 8) + bRD[4]);
                        // 締付けトルク ＝ CT × AD値 × 5/4096 + DT
                        objWI.dTorqueV = ConvertTorqueAD2V(objWI.usTorqueAD);

                        // 元トルクは情報取得時の工具補正適用、保持しているCT dTをNm、Unitsで持つ
                        dBuf = ConvertTorqueAD2Nm(objWI.usTorqueAD, dCT, dDT);
                        // Each sample stores its torque in all five units, dividing the Nm value
                        // by each coefficient, so every unit is available without converting
                        // again; 11.3 Nm gives 100 In.lbs.
                        objWI.dTorque[0] = dBuf;                                    // Nm
                        objWI.dTorque[1] = dBuf / (double)DecCoeffTrqArray[1];       // In.lbs
                        objWI.dTorque[2] = dBuf / (double)DecCoeffTrqArray[2];       // Ft.lbs
                        objWI.dTorque[3] = dBuf / (double)DecCoeffTrqArray[3];       // kgf・m
                        objWI.dTorque[4] = dBuf / (double)DecCoeffTrqArray[4];       // kgf・cm
                        
                        // 工具以外のCT表示対応
                        dBuf = ConvertTorqueAD2Nm(objWI.usTorqueAD, clsWS.CTforView, clsWS.DTforView);
                        // The view series is computed with CTforView and DTforView instead of the
                        // file's CT and DT.
                        objWI.dTorqueForView[0] = dBuf;                                   
                        objWI.dTorqueForView[1] = dBuf / (double)DecCoeffTrqArray[1];    
                        objWI.dTorqueForView[2] = dBuf / (double)DecCoeffTrqArray[2];   
                        objWI.dTorqueForView[3] = dBuf / (double)DecCoeffTrqArray[3];
                        objWI.dTorqueForView[4] = dBuf / (double)DecCoeffTrqArray[4];

                        // 受信データラベルに角度境界値の左シフトを格納、角度を復元
                        objWI.uiAngle = (((((UInt32)bRD[7]) & 0x80) << 9) + (((UInt32)bRD[3]) << 8) + bRD[2]);
                        // 判定前
                        if (objWI.uiAngle <= uiThN0)
                        {
                            // The angle is 17 bits, with bit 7 of byte 7 becoming bit 16 above
                            // bytes 3 and 2. Up to the boundary the angle counts as no-load and is
                            // remembered. Past it, the no-load angle stays at the last remembered
                            // value (0 if no sample was below the boundary), and the rundown angle
                            // is the excess; a boundary of 1000 with an angle of 1250 gives a
                            // rundown of 250.
                            objWI.uiAngleNoLoad = objWI.uiAngle;
                            uiN0 = objWI.uiAngle;
                            objWI.uiAngleRundown = 0;
                        }
                        // 判定後
                        else
                        {
                            objWI.uiAngleNoLoad = uiN0;
                            objWI.uiAngleRundown = objWI.uiAngle - uiThN0;
                        }

                        // The hit count is 9 bits: bit 0 of byte 7 above byte 6.
                        objWI.usHitCount = (UInt16)(((((UInt16)bRD[7]) & 0x01) << 8) + bRD[6]);
                        if (iL == 0)
                        {
                            objWI.dRPM = 0.0d;
                        }
                        else
                        {
                            // Speed comes from the change since the previous entry in lstWinfo;
                            // 360 angle units over 0.1 s gives 360 / 0.1 x 60 / 360 = 600 rpm. Two
                            // samples with the same time give an infinite or NaN speed rather than
                            // an exception, because the arithmetic is in double.
                            int iWinfoCount = lstWinfo.Count;

                            // 角度の差 / 時間の差(秒) * 60 (秒⇒分) / 360 (度⇒回転) →回転数
                            double dAngle = objWI.uiAngle - lstWinfo[iWinfoCount - 1].uiAngle,
                                   dTime = (objWI.dTime - lstWinfo[iWinfoCount - 1].dTime);

                            objWI.dRPM = dAngle / dTime * 60 * (1.0 / 360.0);
                        }

                        lstWinfo.Add(objWI);
                    }
                }
                bRet = true;
            }

            // 一部の数値を取れないファイルが存在しており（是正方法は不明）、Ploting途中をスルーし正常受信ファイルのみを読込可能にした
            catch (Exception ex)
            {
                LogWriteLine("ERR", ex.HResult, ex.Message);
            }

            return bRet;
        }

        /// <summary>
        /// SDT+SDT=ZDTを作る
        /// </summary>
        /// <param name="strSDT">strSDT</param>
        /// <param name="strZDT">strZDT</param>
        /// <returns></returns>
        public static bool MergeSDTtoZDTfile(string strSDT, string strZDT)
        {
            // Appends the whole SDT file to the end of the ZDT file, creating the ZDT file if it
            // does not exist, so repeated calls build one file from several SDT files in call
            // order. Failures are logged and return false, possibly after part of the data has
            // already been appended.
            bool bRet = false;
            try
            {
                using (FileStream fsSource = new FileStream(strSDT, FileMode.Open, FileAccess.Read))
                using (FileStream fsDest = new FileStream(strZDT, FileMode.Append, FileAccess.Write))
                {
                    fsSource.CopyTo(fsDest);
                }
                bRet = true;
            }
            catch (Exception ex)
            {
                LogWriteLine("ERR", ex.HResult, ex.Message);
            }
            return bRet;
        }

        /// <summary>
        /// プロットのサイズ調整
        /// </summary>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        public static void ResizeChartAxisY(ref decimal min, ref decimal max)
        {
            // Widens the range outward to multiples of a power of ten chosen from the larger of
            // the two integer parts. Min -3.2 and max 47 give two digits, a unit of 10 and a new
            // range of -10 to 50. A bound already on a multiple moves one more unit outward, so
            // max 50 becomes 60, and a bound of exactly 0 stays 0. Fractions are truncated before
            // the digits are counted, so min 0.5 and max 0.8 use a unit of 1 and become 0 to 1.
            const int base_ = 10;
            int digit = GetDigit(Math.Abs((int)min));
            int max_digit = GetDigit(Math.Abs((int)max));
            if (max_digit > digit) digit = max_digit;
            digit = digit - 1;

            decimal unit = (decimal)Math.Pow(base_, digit);
            decimal base_min, base_max;

            if (min == 0) base_min = 0;
            else
            {
                base_min = Math.Floor(min / unit) * unit;
                if (base_min == min) base_min -= unit;
            }

            if (max == 0) base_max = 0;
            else
            {
                base_max = Math.Ceiling(max / unit) * unit;
                if (base_max == max) base_max += unit;
            }

            min = base_min;
            max = base_max;

        }

        /// <summary>
        /// 数値の桁数を取得
        /// </summary>
        /// <param name="num">検討数値</param>
        /// <returns></returns>
        public static int GetDigit(int num)
        {
            // Counts decimal digits by repeated division: 0 to 9 give 1, 10 gives 2 and 12345
            // gives 5. Any negative number gives 1.
            int ccount = 1;
            for (int exp = num; exp >= 10; exp /= 10)
                ccount++;

            return ccount;
        }

        /// <summary>
        /// チャート座標の補助値を算出する 最大10arrange
        /// </summary>
        /// <param name="interval">チャート値域のinterval値</param>
        /// <param name="digit">チャート値域の桁数</param>
        /// <param name="lstArrange">10位数の値リスト</param>
        /// <returns></returns>
        public static int CalcArrange(double interval, int digit, List<int> lstArrange)
        {
            // Steps through the candidates until interval x 10^digit divided by twice the
            // candidate falls below 1, then returns the previous candidate. LstArrangeConst
            // resolves to 2, 5, 10, 25, 50, 100, 125, 200, 250, 500, 1000 because it borrows
            // PRESET_COUNT, CMBOBOX_OFFSET and VALUE_EDITING, so changing those constants changes
            // the scale. With that list, an interval of 0.3 and digit 2 give 30: 30/4, 30/10 and
            // 30/20 are all at least 1, but 30/50 is not, so 10 is returned. If the first
            // candidate already falls below 1 the result is 1, and if none does it is 2000. The
            // loop runs to LstArrangeConst.Count but reads lstArrange, so the list passed in needs
            // at least that many entries.
            int iArrange = 2000;
            //配列長がい外になることはないが、デフォルト値を返す
            for (int i = 0; i < LstArrangeConst.Count; i++)
            {
                if (interval * Math.Pow(10, digit) / (lstArrange[i] * 2) < 1.0d)
                {
                    i -= 1;
                    if (i < 0)
                    {
                        iArrange = 1;
                        break;
                    }

                    iArrange = lstArrange[i];
                    break;
                }
            }

            return iArrange;

        }

        /// <summary>
        /// グラフ用最小値、最大値を更新
        /// </summary>
        /// <param name="dVal">検討データ</param>
        /// <param name="dMin">最小値</param>
        /// <param name="dMax">最大値</param>
        public static void CheckAndReplaceMinMax(double dVal, ref double dMin, ref double dMax)
        {
            // 最小値の更新
            if (dMin > dVal)
            {
                // The comparisons are strict, so an equal value changes nothing. dMin and dMax
                // must be seeded with the first data point, or with opposite extremes, before the
                // first call.
                dMin = dVal;
            }
            // 最大値の更新
            if (dMax < dVal)
            {
                dMax = dVal;
            }
        }

        /// <summary>
        /// モデル名からSN全桁
        /// </summary>
        /// <returns></returns>
        public static string GenerateModelNumber(string strSN)
        {
            // Returns the prefix plus every character except the last eight; for a 13-character
            // serial, that is the first five characters.
            string strModelNumber = "EYF" + strSN.Substring(0, strSN.Length - 8);   // 2020/01/29 6桁
            return strModelNumber;
        }

        /// <summary>
        /// SerialTextのチェック項目をまとめた
        /// </summary>
        /// <param name="tb">SerialのTextBox</param>
        /// <returns></returns>
        public static bool SerialTextBoxCheck(TextBox tb)
        {
            bool ret = true;
            string strMessage = "";

            // Empty or whitespace-only text fails first, then any length other than 8. Only the
            // first failure's message is shown, through ShowMessage, which also focuses and
            // highlights the box.
            if (string.IsNullOrWhiteSpace(tb.Text))
            {
                strMessage = Properties.Resources.MSG_CCD03;
                ret = false;
            }
            // SN文字列は8桁
            if (ret && tb.Text.Length != 8)
            {
                strMessage = Properties.Resources.MSG_CCD04;
                ret = false;
            }

            if (!ret)
            {
                ShowMessage(strMessage, tb);
            }

            return ret;
        }

        /// <summary>
        /// CSVファイルから、機種毎の設定可能範囲を取得する
        /// </summary>
        /// <param name="modelNum">Modelの列挙番号</param>
        /// <returns>可能範囲のリストが戻り値</returns>
        public static List<ParameterRange.ParamRange> GetParameterRange(int modelNum)
        {
            // modelNum is checked against ListModelType, but ListModelGroup is read with the same
            // index, so the two lists, together with ListWirelessSupport, must keep the same
            // length and order. An out-of-range number returns the unknown-model list without
            // touching the disk.
            List<ParameterRange.ParamRange> lstRange;
            ParameterRange tParaRange = new ParameterRange();
            CONNECT_TOOL connectTool;

            if (modelNum >= 0 && modelNum < ListModelType.Count)
                connectTool = ListModelGroup[modelNum];
            else
            {
                connectTool = CONNECT_TOOL.UNKNOWN;
                lstRange = tParaRange.ListParamUnknown;
                return lstRange;
            }

            // モデル部分のみ
            string strModelNumber = ListModelType[modelNum].Substring(3);

            // ファイルのフルパスを作成
            string strPath = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + STR_DEFINE +
                             Path.DirectorySeparatorChar + strModelNumber + EXT_RDFN;

            // The range file's path is the process's current directory, the define folder, and the
            // model name without its first three characters plus .rdfn, so a different working
            // directory leads to the fallback lists. The file has a fixed binary layout. Values
            // that are not needed are read and discarded to keep later reads aligned, and each
            // kept setting is a min/max pair of doubles stored under the name that
            // CheckInputRange, CheckParameterInfoValue and CheckCTDT look up.
            lstRange = new List<ParameterRange.ParamRange>();

            // 設定範囲ファイルの読み込み
            try
            {
                using (BinaryReader br = new BinaryReader(new FileStream(strPath, FileMode.Open, FileAccess.Read)))
                {
                    double dMin, dMax;
                    br.ReadInt32();    // toolMode 0-4
                    br.ReadInt32();    // ToolModelType SYNETIX1WC, SYNETIX1WP, SYNETIX2WC, SYNETIX2WP
                    br.ReadInt32();    // Socket Length 0-999
                    br.ReadInt32();    // Hits Number 1-25

                    dMin = br.ReadDouble();  // Target Value Shut-OffTorque
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("Shut-offTorque", dMin, dMax));
                    dMin = br.ReadDouble();   // Upper Limitation Torque 有効時値  適用  00000.0 - 02000.0
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("UpperLimitTorque", dMin, dMax));
                    dMin = br.ReadDouble();   // Lower Limitation Torque 有効時値 00000.0 - 02000.0
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("LowerLimitTorque", dMin, dMax));
                    br.ReadDouble();   // Tool Shut-Off Torque (読み飛ばし)
                    br.ReadDouble();
                    br.ReadDouble();
                    br.ReadDouble();

                    dMin = br.ReadDouble();  // Torque OffsetCT                      0.1000 - 500.0000
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("Offset_Slope", dMin, dMax));
                    dMin = br.ReadDouble();  // Torque OffsetDT                      0.000 - 2000.000
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("Offset_Intercept", dMin, dMax));
                    dMin = br.ReadDouble();  // Correction Slope
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("Correction_Slope", dMin, dMax));
                    dMin = br.ReadDouble();  // Correction Intercept
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("Correction_Intercept", dMin, dMax));

                    br.ReadInt32();    // Constant Speed Control Speed 表示
                    br.ReadInt32();    // No Load Count                00000 - 65534
                    br.ReadInt32();    // AS Count                     00000 - 65534
                    br.ReadInt32();    // Storage full                 0 - 10 表示
                    br.ReadInt32();    // SwitchOfMaxLimit
                    br.ReadInt32();    // SwitchOfMinLimit
                    br.ReadInt32();    // Speed of shut-off control ..number of No Load Count
                    br.ReadInt32();    // Speed of shut-off control ..number of After Snug Count

                    br.ReadBoolean(); // Speed of shut-off control ..0 = inhibit , 1 = effective
                    br.ReadBoolean(); // Speed of shut-off control ..0 = inhibit , 1 = effective

                    dMin = br.ReadDouble();  // Speed of No Load Count  MAX                00000 - 65534
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("AngleNLUpperLimit", dMin, dMax));
                    dMin = br.ReadDouble();  // Speed of No Load Count  MIN                00000 - 65534
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("AngleNLLowerLimit", dMin, dMax));
                    dMin = br.ReadDouble();  // Speed of After Snug Count  MAX             00000 - 65534
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("AngleASUpperLimit", dMin, dMax));
                    dMin = br.ReadDouble();  // Speed of After Snug Count  MIN             00000 - 65534
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("AngleASLowerLimit", dMin, dMax));
                    dMin = br.ReadDouble();  // Speed of No Load                      0 - 14200 May be over 14200 In case necessary, change upper limit!!
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("NoLoadSpeed", dMin, dMax));

                    br.ReadBoolean(); // Variable speed control in No Load
                    br.ReadBoolean(); // Cross Detection
                    br.ReadInt32();    // Target Torque Type
                    br.ReadInt32();    // Target Torque Type
                    dMin = br.ReadDouble();  // Target Torque Type   MAX                  Threshold US:1.0 - JP:0.0001 - 9.9999kg・m
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("SnugDetectThresh", dMin, dMax));
                    dMin = br.ReadDouble();  // Target Torque Type   MIN                  Angle US:720 - JP:360 - 3600°
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("SnugDetectStartAngle", dMin, dMax));
                    dMin = br.ReadDouble();  // Target Torque Type   MAX and MIN   Torque US:0.25 - JP:2.00 - 13.99N･m
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("SnugTorque", dMin, dMax));

                    br.ReadInt32();    // Storage Full                           0～10 表示
                    br.ReadInt32();    // Buzzer
                    br.ReadBoolean(); // Forward/Reverse detection                 0-1
                    br.ReadBoolean(); // Cross Thread Reduction 0-OFF, 1-ON                     
                    dMin = br.ReadDouble();  // Rundown Err Detec Value                3.5/10 - 18.0/10°
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("RundownErrDetection", dMin, dMax));
                    dMin = br.ReadDouble();  // Retight Prevention                    0.0/10 - 360.0/10°
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("RetightPrevention", dMin, dMax));

                    br.ReadInt32();    // MHT Support Func
                    br.ReadInt32();    // 5.9 Support Func
                    dMin = br.ReadDouble();  // SSU Timing                             0.0/10 - 8800/10 °   
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("SSUStiming", dMin, dMax));
                    dMin = br.ReadDouble();  // Snug Torque Delay                      0.0/10 - 800.0/10 °
                    dMax = br.ReadDouble();
                    lstRange.Add(new ParameterRange.ParamRange("SnugDetectDelay", dMin, dMax));

                }

            }
            catch (Exception ex)
            {
                // Any failure, including an absent or short file, discards whatever was read so
                // far, shows an error box and falls back to the built-in list for the model's
                // group. File problems therefore do not escape this method.
                LogWriteLine("ERR", ex.HResult, ex.Message);
                System.Windows.Forms.MessageBox.Show(Properties.Resources.MSG_CCD05, Properties.Resources.CMNstrMsgCaptionPmtErr,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                if (connectTool == CONNECT_TOOL.SYNETIX1)
                {
                    lstRange = tParaRange.ListParamMH1;
                }
                else if (connectTool == CONNECT_TOOL.SYNETIX2)
                {
                    lstRange = tParaRange.ListParamMH2;
                }
                // EYFNH1追加対応
                else if (connectTool == CONNECT_TOOL.EYFNH1)
                {
                    lstRange = tParaRange.ListParamNH1;
                }
                else
                {
                    lstRange = tParaRange.ListParamUnknown;
                }
            }

            return lstRange;
        }

        /// <summary>
        /// IDFNファイルの値の範囲チェック
        /// </summary>
        /// <param name="lstRange"></param>
        /// <param name="tb"></param>
        /// <returns></returns>
        public static SYNETIX_RESULT CheckInputRange(List<ParameterRange.ParamRange> lstRange, TextBox tb, ref decimal rangeMin, ref decimal rangeMax)
        {
            // The text box name without its first eight characters selects the range entry; for
            // example, any eight-character prefix followed by TorqueMax uses UpperLimitTorque. A
            // name shorter than eight characters throws. uiFlag marks torque-type values, whose Nm
            // limits are converted into the selected unit.
            string strTag = tb.Name.Substring(8);
            bool uiFlag = false;

            int at = -1;
            switch (strTag)
            {
                case "TorqueTargetValue":    // TabControl1
                case "TargetValue":          // TabControl2
                case "TargetTorqueValue":
                    uiFlag = true;
                    at = lstRange.FindIndex(n => n.Item == "Shut-offTorque");
                    break;
                case "TorqueMax":            // TabControl1/2
                    uiFlag = true;
                    at = lstRange.FindIndex(n => n.Item == "UpperLimitTorque");
                    break;
                case "TorqueMin":            // TabControl1/2
                    uiFlag = true;
                    at = lstRange.FindIndex(n => n.Item == "LowerLimitTorque");
                    break;

                case "TorqueOffsetCT":       // TabControl1
                case "OffsetCT":            // TabControl2
                    uiFlag = true;
                    at = lstRange.FindIndex(n => n.Item == "Offset_Slope");
                    break;
                case "TorqueOffsetDT":       // TabControl1
                case "OffsetDT":             // TabControl2
                    uiFlag = true;
                    at = lstRange.FindIndex(n => n.Item == "Offset_Intercept");
                    break;

                case "AngleNoLoadMax":       // TabControl1/2
                    at = lstRange.FindIndex(n => n.Item == "AngleNLUpperLimit");
                    break;
                case "AngleNoLoadMin":       // TabControl1/2
                    at = lstRange.FindIndex(n => n.Item == "AngleNLLowerLimit");
                    break;
                case "AngleAfterSnugMax":    // TabControl1/2
                    at = lstRange.FindIndex(n => n.Item == "AngleASUpperLimit");
                    break;
                case "AngleAfterSnugMin":    // TabControl1/2
                    at = lstRange.FindIndex(n => n.Item == "AngleASLowerLimit");
                    break;

                case "RPMNoLoad":            // TabControl1
                    at = lstRange.FindIndex(n => n.Item == "NoLoadSpeed");
                    break;

                case "SnugPointDetectionThreshold":        // TabControl1 US New
                case "Threshold":                          // TabControl2 US

                    uiFlag = true;
                    at = lstRange.FindIndex(n => n.Item == "SnugDetectThresh");
                    break;
                case "Angle":                              // TabControl1/2
                    at = lstRange.FindIndex(n => n.Item == "SnugDetectStartAngle");
                    break;

                case "SupportRundownError":                // TabControl1 US New
                                                           // TabControl1 JP
                                                           // TabControl2 US
                    at = lstRange.FindIndex(n => n.Item == "RundownErrDetection");
                    break;
                case "SupportRetightening":                // TabControl1 US New
                                                           // TabControl1 JP
                                                           // TabControl2 US Check
                    at = lstRange.FindIndex(n => n.Item == "RetightPrevention");
                    break;
                case "SupportSnugTorqueDelay":             // TabControl2 US Check
                    at = lstRange.FindIndex(n => n.Item == "SnugDetectDelay");
                    break;
                case "SupportSoftStartTiming":             // TabControl2 US Check
                    at = lstRange.FindIndex(n => n.Item == "SSUStiming");
                    break;

                case "SnugPointTorque":                    // TabControl1 US New
                                                           // TabControl2 US
                    uiFlag = true;
                    at = lstRange.FindIndex(n => n.Item == "SnugTorque");
                    break;
            }

            // A name with no matching case, or a range entry absent from the list, falls back to
            // the range 0 to 9999.9.
            if (at == -1)
            {
                rangeMin = 0M;
                rangeMax = 9999.9M;
            }
            else
            {
                rangeMin = (decimal)lstRange[at].Min;
                rangeMax = (decimal)lstRange[at].Max;
            }

            // Torque limits are divided by the unit coefficient and rounded to one place, half
            // away from zero, before being compared with the typed value. A 100 Nm maximum with
            // Ft.lbs selected becomes 73.7.
            if (uiFlag)
            {
                if (rangeMin != 0)
                    rangeMin = rangeMin / DecCoeffTrq;
                if (rangeMax != 0)
                    rangeMax = rangeMax / DecCoeffTrq;
                rangeMin = Math.Round(rangeMin, 1, MidpointRounding.AwayFromZero);
                rangeMax = Math.Round(rangeMax, 1, MidpointRounding.AwayFromZero);
            }

            SYNETIX_RESULT ret = SYNETIX_RESULT.OK;
            // Empty text is always NG. Non-numeric text makes Convert.ToDecimal throw
            // FormatException to the caller, and parsing follows the current culture.
            if (tb.Text != "")
            {
                decimal voltage = Convert.ToDecimal(tb.Text);
                if ((voltage < rangeMin) || (voltage > rangeMax))
                {
                    ret = SYNETIX_RESULT.NG;
                }
            }
            else
                ret = SYNETIX_RESULT.NG;

            return ret;
        }

        /// <summary>
        /// ParameterInfoの値チェック
        /// </summary>
        /// <param name="pi"></param>
        /// <returns></returns>
        public static SYNETIX_RESULT CheckParameterInfoValue(ParameterInfo pi)
        {
            // Checks a whole ParameterInfo against the model's ranges by walking the property
            // names in ParameterInfo.LstParamPropName and reading each one through reflection. The
            // first out-of-range value, or a name with no matching property, returns NG.
            decimal min, max;

            List<ParameterRange.ParamRange> lstRange = GetParameterRange(pi.ToolModelType);
            Dictionary<string, System.Reflection.PropertyInfo> dictParamInfoProp = ParameterInfo.GetListParameterInfoProperties();
            
            List<string> lstParamPropName = ParameterInfo.LstParamPropName ;


            for (int i = 0; i < lstParamPropName.Count; ++i)
            {
                min = 0;
                max = 0;
                bool uiFlag = false;
                // 999 marks a property that is not range-checked. This covers names with no case
                // below, and conditional cases whose condition does not hold: snug threshold and
                // start angle outside SnugMode 1, SSU timing unless CrossThreadReduction is 1, and
                // snug torque outside SnugMode 2. A -1 from FindIndex, by contrast, means the
                // check still applies, using the 0 to 9999.9 fallback.
                int at = 999;
                
                string strProp = lstParamPropName[i];
                
                if (!dictParamInfoProp.ContainsKey(strProp))
                {
                    return SYNETIX_RESULT.NG;
                }
                
                System.Reflection.PropertyInfo prop = dictParamInfoProp[strProp];

                switch (strProp)
                {
                    // 同じ数値はサービス工具パラメータ機種との相違であり、パラメータ個数は変わらないとのこと
                    case "TorqueTarget":    // TabControl1
                        uiFlag = true;
                        at = lstRange.FindIndex(n => n.Item == "Shut-offTorque");
                        break;
                    case "TorqueMAXlimit":  // TabControl1
                        uiFlag = true;
                        at = lstRange.FindIndex(n => n.Item == "UpperLimitTorque");
                        break;
                    case "TorqueMINlimit":  // TabControl1
                        uiFlag = true;
                        at = lstRange.FindIndex(n => n.Item == "LowerLimitTorque");
                        break;

                    case "TorqueOffsetCT":  // TabControl1
                        at = lstRange.FindIndex(n => n.Item == "Offset_Slope");
                        break;
                    case "TorqueOffsetDT":  // TabControl1
                        at = lstRange.FindIndex(n => n.Item == "Offset_Intercept");
                        break;

                    case "AngleNLmaxlimit":  // TabControl1/2
                        at = lstRange.FindIndex(n => n.Item == "AngleNLUpperLimit");
                        break;
                    case "AngleNLminlimit":  // TabControl1/2
                        at = lstRange.FindIndex(n => n.Item == "AngleNLLowerLimit");
                        break;
                    case "AngleASmaxlimit":  // TabControl1/2
                        at = lstRange.FindIndex(n => n.Item == "AngleASUpperLimit");
                        break;
                    case "AngleASminlimit":  // TabControl1/2
                        at = lstRange.FindIndex(n => n.Item == "AngleASLowerLimit");
                        break;

                    case "RpmNoLoadValue":   // TabControl1
                        at = lstRange.FindIndex(n => n.Item == "NoLoadSpeed");
                        break;

                    case "SnugDetectThresh":                  // TabControl1
                        if (pi.SnugMode == 1)
                        {
                            uiFlag = true;
                            at = lstRange.FindIndex(n => n.Item == "SnugDetectThresh");
                        }
                        break;
                    case "SnugDetectStartAngle":              // TabControl1
                        if (pi.SnugMode == 1)
                        {
                            at = lstRange.FindIndex(n => n.Item == "SnugDetectStartAngle");
                        }
                        break;

                    case "RundownErrDetecValue":          // TabControl1
                        at = lstRange.FindIndex(n => n.Item == "RundownErrDetection");
                        break;
                    case "RetightPrevention":             // TabControl1
                        at = lstRange.FindIndex(n => n.Item == "RetightPrevention");
                        break;
                    case "SnugDetectDelay":               // TabControl1
                        at = lstRange.FindIndex(n => n.Item == "SnugDetectDelay");
                        break;
                    case "SSUStiming":                    // TabControl1
                        if (pi.CrossThreadReduction == 1) // cross Thread Reduction
                        {
                            at = lstRange.FindIndex(n => n.Item == "SSUStiming");
                        }
                        break;
                    case "SnugPointTorque":               // TabControl1
                        if (pi.SnugMode == 2)
                        {
                            uiFlag = true;
                            at = lstRange.FindIndex(n => n.Item == "SnugTorque");
                        }
                        break;
                }


                if (at != 999)
                {
                    if (at == -1)
                    {
                        min = 0;
                        max = 9999.9M;
                    }
                    else
                    {
                        min = (decimal)lstRange[at].Min;
                        max = (decimal)lstRange[at].Max;
                    }

                    // The property value must be convertible by Convert.ToDecimal; a value that
                    // cannot be converted throws here.
                    decimal param = Convert.ToDecimal(prop.GetValue(pi));

                    // Torque values are held in Nm, so both the limits and the value are moved
                    // into the selected unit before comparison, and only the limits are rounded.
                    // For example, a TorqueTarget of 73.74 Nm under Ft.lbs is about 54.38, checked
                    // against limits rounded to one place.
                    if (uiFlag)
                    {
                        if (min != 0)
                            min = min / DecCoeffTrq;
                        if (max != 0)
                            max = max / DecCoeffTrq;

                        min = Math.Round(min, 1, MidpointRounding.AwayFromZero);
                        max = Math.Round(max, 1, MidpointRounding.AwayFromZero);

                        // Nmで保持してるので変換
                        param = param / DecCoeffTrq;
                    }

                    if ((param < min) || (param > max))
                    {
                        return SYNETIX_RESULT.NG;
                    }
                }
            }

            return SYNETIX_RESULT.OK;
        }


        /// <summary>
        /// デスクトップアプリ向けInputRangeの単位変換版
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="rangeMin"></param>
        /// <param name="rangeMax"></param>
        /// <returns></returns>
        public static SYNETIX_RESULT CheckInputRange_Unit(TextBox tb, UInt32 rangeMin, UInt32 rangeMax)
        {
            // Whole-number variant with no unit conversion. Empty text is NG, while negative or
            // non-numeric text throws from Convert.ToUInt32 instead of returning NG.
            SYNETIX_RESULT ret = SYNETIX_RESULT.OK;
            if (tb.Text != "")
            {
                UInt32 val = Convert.ToUInt32(tb.Text);

                if ((val < rangeMin) || (val > rangeMax))
                {
                    ret = SYNETIX_RESULT.NG;
                }
            }
            else
                ret = SYNETIX_RESULT.NG;
            return ret;
        }

        /// <summary>
        /// TextBoxにエラーを表示する
        /// </summary>
        /// <param name="tb"></param>
        /// <param name="bForcusON"></param>
        public static void TextBox_ErrDisp(TextBox tb, ref bool bForcusON)
        {
            // bForcusON carries across calls, so when several boxes fail in one validation pass,
            // only the first receives focus while every one is highlighted.
            if (!bForcusON)
            {
                tb.Focus();
                bForcusON = true;
            }

            tb.BackColor = TbAttentionColor;
        }

        /// <summary>
        /// CT、DTのチェック
        /// </summary>
        /// <param name="lstRange"></param>
        /// <param name="dCT"></param>
        /// <param name="dDT"></param>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public static bool CheckCTDT(List<ParameterRange.ParamRange> lstRange,
                                     double dCT, double dDT, ParameterInfo clsPI, ref string strMsg)
        {
            // Validates a CT/DT pair against a parameter set in three stages and stops at the
            // first failure, returning false with a message built from resources. First, CT must
            // lie inside the Offset_Slope range, or within OFFSET_CT_MIN to OFFSET_CT_MAX when the
            // list has no such entry. Second, no set torque may be at or below DT. Third, no set
            // torque may need more than 4095 A/D counts. Only when all three pass is strMsg
            // cleared and true returned.
            bool retF = false;

            // IDFNファイルからチェックの閾値取得
            double dOffsetCTMin = OFFSET_CT_MIN,
                   dOffsetCTMax = OFFSET_CT_MAX;

            int at = lstRange.FindIndex(n => n.Item == "Offset_Slope");

            if (at != -1)
            {
                dOffsetCTMin = lstRange[at].Min;
                dOffsetCTMax = lstRange[at].Max;
            }

            // The message shows the bounds with two decimals in place of the CT_MIN and CT_MAX
            // markers.
            if (dCT < dOffsetCTMin || dOffsetCTMax < dCT)
            {
                string strValue = Properties.Resources.MSG_CCD10.Replace("CT_MIN", dOffsetCTMin.ToString("F2"));
                strValue = strValue.Replace("CT_MAX", dOffsetCTMax.ToString("F2"));
                strMsg = Properties.Resources.MSG_CCD12 + Environment.NewLine;
                strMsg += strValue;
                return retF;
            }

            // 使用可能範囲かつ各パラメータの設定トルクより大きいかどうか

            double dTmpMAX = ChangeUnitTorqueVal(5.0 * dCT + dDT);  //最大トルク

            // いずれかの設定トルクがDT以下か
            if ((dDT >= clsPI.TorqueTarget) ||
                ((Convert.ToDecimal(clsPI.TorqueMAXlimit) != Convert.ToDecimal(999.9)) && (dDT >= clsPI.TorqueMAXlimit)) ||
                ((Convert.ToDecimal(clsPI.TorqueMINlimit) != Convert.ToDecimal(0)) && (dDT >=  clsPI.TorqueMINlimit)) ||
                ((clsPI.SnugMode == 2) && (dDT >= clsPI.SnugPointTorque)))
            {
                // The DT checks skip the sentinels: a maximum of 999.9 or a minimum of 0 means
                // that limit is off, and the snug torque counts only in SnugMode 2. The first
                // match, in the order target, maximum, minimum, snug, chooses the message, and
                // every MAX marker in it is replaced by DT with two decimals.
                if (dDT >= clsPI.TorqueTarget)
                {
                    strMsg = Properties.Resources.MSG_CCD17_1 + Environment.NewLine + Properties.Resources.MSG_CCD17_2 + Environment.NewLine;
                    strMsg += Properties.Resources.MSG_CCD18 + Environment.NewLine + Environment.NewLine;

                    strMsg += Properties.Resources.MSG_CCD11_11 + Environment.NewLine;

                    if (!Properties.Resources.MSG_CCD11_12.Equals(""))
                    {
                        strMsg += Properties.Resources.MSG_CCD11_12 + Environment.NewLine;
                    }

                    strMsg += Properties.Resources.MSG_CCD07_1;
                }
                else if ((Convert.ToDecimal(clsPI.TorqueMAXlimit) != Convert.ToDecimal(999.9)) && dDT >= clsPI.TorqueMAXlimit)
                {
                    strMsg = Properties.Resources.MSG_CCD21_1 + Environment.NewLine + Properties.Resources.MSG_CCD21_2 + Environment.NewLine;
                    strMsg += Properties.Resources.MSG_CCD22_1 + Environment.NewLine;
                    if (!Properties.Resources.MSG_CCD22_2.Equals(""))
                    {
                        strMsg += Properties.Resources.MSG_CCD22_2 + Environment.NewLine;
                    }
                    strMsg += Environment.NewLine;

                    strMsg += Properties.Resources.MSG_CCD11_11 + Environment.NewLine;

                    if (!Properties.Resources.MSG_CCD11_12.Equals(""))
                    {
                        strMsg += Properties.Resources.MSG_CCD11_12 + Environment.NewLine;
                    }
                    strMsg += Properties.Resources.MSG_CCD08_1;
                }
                else if ((Convert.ToDecimal(clsPI.TorqueMINlimit) != Convert.ToDecimal(0)) && dDT >= clsPI.TorqueMINlimit)
                {
                    strMsg = Properties.Resources.MSG_CCD25_1 + Environment.NewLine + Properties.Resources.MSG_CCD25_2 + Environment.NewLine;
                    strMsg += Properties.Resources.MSG_CCD26_1 + Environment.NewLine;
                    if (!Properties.Resources.MSG_CCD26_2.Equals(""))
                    {
                        strMsg += Properties.Resources.MSG_CCD26_2 + Environment.NewLine;
                    }
                    strMsg += Environment.NewLine; 

                    strMsg += Properties.Resources.MSG_CCD11_11 + Environment.NewLine;
                    if (!Properties.Resources.MSG_CCD11_12.Equals(""))
                    {
                        strMsg += Properties.Resources.MSG_CCD11_12 + Environment.NewLine;
                    }

                    strMsg += Properties.Resources.MSG_CCD09_1;
                }
                else
                {
                    strMsg = Properties.Resources.MSG_CCD29_1 + Environment.NewLine + Properties.Resources.MSG_CCD29_2 + Environment.NewLine;
                    strMsg += Properties.Resources.MSG_CCD30_1 + Environment.NewLine + Environment.NewLine;

                    strMsg += Properties.Resources.MSG_CCD11_11 + Environment.NewLine;
                    if (!Properties.Resources.MSG_CCD11_12.Equals(""))
                    {
                        strMsg += Properties.Resources.MSG_CCD11_12 + Environment.NewLine;
                    }
                    strMsg += Properties.Resources.MSG_CCD31;
                }

                strMsg = strMsg.Replace("MAX", dDT.ToString("F2"));
                return retF;
            }

            // 設定トルクがA/D上限を超えていないか
            if (ConvertTorqueNm2AD(clsPI.TorqueTarget, dCT, dDT) > 4095)
            {
                // A/D overflow is tested by converting each set torque back to counts. With CT 20
                // and DT 1 the full scale is 5 x 20 + 1 = 101 Nm, and a target of 110 Nm needs
                // (109 / 100) x 4096 + 0.5, about 4465 counts, which is above 4095. For failures
                // at this stage, every MAX marker is replaced by that full-scale torque, converted
                // to the selected unit.
                strMsg = Properties.Resources.MSG_CCD19_1 + Environment.NewLine + Properties.Resources.MSG_CCD19_2 + Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD20 + Environment.NewLine + Environment.NewLine;

                strMsg += Properties.Resources.MSG_CCD11_21 + Environment.NewLine;
                if (!Properties.Resources.MSG_CCD11_22.Equals(""))
                {
                    strMsg += Properties.Resources.MSG_CCD11_22 + Environment.NewLine;
                }
                strMsg += Properties.Resources.MSG_CCD07_2;
            }
            else if (ConvertTorqueNm2AD(clsPI.TorqueMAXlimit, dCT, dDT) > 4095 && Convert.ToDecimal(clsPI.TorqueMAXlimit) != Convert.ToDecimal(999.9))
            {
                strMsg = Properties.Resources.MSG_CCD23_1 + Environment.NewLine + Properties.Resources.MSG_CCD23_2 + Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD24_1 + Environment.NewLine;
                if (!Properties.Resources.MSG_CCD24_2.Equals(""))
                {
                    strMsg += Properties.Resources.MSG_CCD24_2 + Environment.NewLine;
                }
                strMsg += Environment.NewLine;

                strMsg += Properties.Resources.MSG_CCD11_21 + Environment.NewLine;
                if (!Properties.Resources.MSG_CCD11_22.Equals(""))
                {
                    strMsg += Properties.Resources.MSG_CCD11_22 + Environment.NewLine;
                }
                strMsg += Properties.Resources.MSG_CCD08_2;
            }
            else if (ConvertTorqueNm2AD(clsPI.TorqueMINlimit, dCT, dDT) > 4095 && Convert.ToDecimal(clsPI.TorqueMINlimit) != Convert.ToDecimal(0))
            {
                strMsg = Properties.Resources.MSG_CCD27_1 + Environment.NewLine + Properties.Resources.MSG_CCD27_2 + Environment.NewLine;
                strMsg += Properties.Resources.MSG_CCD28_1 + Environment.NewLine;
                if (!Properties.Resources.MSG_CCD28_2.Equals(""))
                {
                    strMsg += Properties.Resources.MSG_CCD28_2 + Environment.NewLine;
                }
                strMsg += Environment.NewLine;

                strMsg += Properties.Resources.MSG_CCD11_21 + Environment.NewLine;
                if (!Properties.Resources.MSG_CCD11_22.Equals(""))
                {
                    strMsg += Properties.Resources.MSG_CCD11_22 + Environment.NewLine;
                }
                strMsg += Properties.Resources.MSG_CCD09_2;
            }
            else
            {
                strMsg = "";
                retF = true;
            }

            if (!retF)
                strMsg = strMsg.Replace("MAX", dTmpMAX.ToString("F2"));

            return retF;
        }



        /// <summary>
        /// ShutOffParamListを工具に合わせて設定
        /// </summary>
        /// <param name="tool"></param>
        public static void MakeShutOffParamList(CONNECT_TOOL tool)
        {
            // Points lstShutOffParam at the table row for the tool group, indexed by the
            // CONNECT_TOOL value. The array is shared, not copied, so writing into lstShutOffParam
            // changes the table row itself. UNKNOWN leaves the previous selection in place, or
            // null if none was ever made.
            if (tool == CONNECT_TOOL.UNKNOWN)
            {
                return;
            }

            lstShutOffParam = listRPM_DuringImpacting[(int)tool];
        }

        /// <summary>
        /// シリアル番号の冒頭からトルクタイプ(識別番号)を取得
        /// </summary>
        /// <param name="strSN"></param>
        /// <returns></returns>
        public static CONNECT_TOOL GetTorqueType(string strSN)
        {
            // Compares the first three characters of the serial with each ModelCode entry and
            // casts the matching index to CONNECT_TOOL, so ModelCode must follow the enum's order.
            // With no match the result is the first group, never UNKNOWN, and a serial shorter
            // than three characters throws.
            CONNECT_TOOL retTool = CONNECT_TOOL.SYNETIX1;

            for (int i = 0; i < ModelCode.Count(); i++)
            {
                if (strSN.Substring(0, 3) == ModelCode[i])
                {
                    retTool = (CONNECT_TOOL)i;
                    break;
                }
            }

            return retTool;
        }

        /// <summary>
        ///　履歴のエラーメッセージリスト（ツール機種毎）を生成
        /// </summary>
        /// <param name="lstNokMessage">NG文 List</param>
        /// <param name="lstErrMessage">ErrMessage List</param>
        public static void CreateErrMsgList(ref List<string> lstNokMessage, ref List<string> lstErrMessage)
        {
            // Both lists are cleared and refilled in a fixed order. In the error list, each
            // message's position is the bit number that Code2ErrMessage tests, so message 5
            // belongs to bit 5 of the code.
            lstNokMessage.Clear();
            lstNokMessage.Add(Properties.Resources.CMNstrMsgNOK_0);
            lstNokMessage.Add(Properties.Resources.CMNstrMsgNOK_1);
            lstNokMessage.Add(Properties.Resources.CMNstrMsgNOK_2);

            lstErrMessage.Clear();
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_00);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_01);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_02);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_03);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_04);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_05);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_06);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_07);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_08);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_09);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_10);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_11);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_12);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_13);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_14);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_15);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_16);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_17);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_18);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_19);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_20);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_21);
            lstErrMessage.Add(Properties.Resources.CMNstrMsgErrMessage_22);

            return;
        }

        /// <summary>
        /// エラーコード(ビット毎)をエラーメッセージ文字列に変換する
        /// </summary>
        /// <param name="code">エラーコード</param>
        /// <param name="lstErrMsg">ErrMessage List</param>
        /// <returns>";"区切りのエラーメッセージ</returns>
        public static string Code2ErrMessage(int code, List<string> lstErrMsg)
        {
            string strRet = "";
            // Bits above the list's length are masked off, then the set bits are collected from
            // the highest down and joined with semicolons. With 23 messages, code 5 gives message
            // 2 followed by message 0, and code 0 gives an empty string.
            code &= (int)Math.Pow(2, lstErrMsg.Count) - 1;
            for (int i = lstErrMsg.Count - 1; i > -1; i--)
            {
                int iBit = (int)Math.Pow(2, i);
                if ((code & iBit) == iBit)
                {
                    strRet += lstErrMsg[i];
                    strRet += ";";
                }
            }

            if (strRet.EndsWith(";"))
            {
                strRet = strRet.Substring(0, strRet.Length - 1);
            }

            return strRet;
        }

        /// <summary>
        /// フォルダを階層ごとコピーする
        /// </summary>
        /// <param name="sourceDirName">コピー元フォルダ</param>
        /// <param name="destDirName">コピー先フォルダ</param>
        /// <param name="bReStore">復元時か</param>
        /// <param name="bFirst">最上位階層か(History,Parameterのみ対象)</param>
        /// <param name="bDup">同名ファイルを別名でコピーするか</param>
        /// <param name="iL">階層</param>
        /// <param name="lstCDI">作成したフォルダの情報リスト</param>
        public static void CopyDirectory(string sourceDirName, string destDirName, bool bReStore, bool bFirst, bool bDup, ref int iL, ref List<CopyDirInfo> lstCDI)
        {
            // Copies a folder tree recursively. Each destination folder that did not already exist
            // is created and recorded in lstCDI with its level and source; folders that already
            // existed are not recorded. With bFirst set, the top call copies no files and descends
            // only into History and Parameter, while nested calls copy all files and every
            // subfolder.
            int iLevel = iL;
            try
            {
                if (!Directory.Exists(destDirName))
                {
                    Directory.CreateDirectory(destDirName);
                    CopyDirInfo cdi = new CopyDirInfo(iL, sourceDirName, destDirName);
                    lstCDI.Add(cdi);
                }

                // A trailing separator is added so that child names can be appended directly.
                if (destDirName[destDirName.Length - 1] != Path.DirectorySeparatorChar)
                {
                    destDirName = destDirName + Path.DirectorySeparatorChar;
                }

                if (!bFirst)
                {
                    foreach (string strFile in Directory.GetFiles(sourceDirName))
                    {
                        string strDest = destDirName + Path.GetFileName(strFile);
                        // In restore mode, an existing target is either kept as it is (bDup false)
                        // or the copy gets a numbered name such as name(1).ext. Outside restore
                        // mode, File.Copy runs without overwrite, so an existing target file
                        // throws.
                        if (bReStore)
                        {
                            if (bDup)
                            {
                                while (File.Exists(strDest))
                                {
                                    ChangeFileName(ref strDest);
                                }
                                File.Copy(strFile, strDest);
                            }
                            else if (!File.Exists(strDest))
                            {
                                File.Copy(strFile, strDest);
                            }
                        }
                        else
                        {
                            File.Copy(strFile, strDest);
                        }
                    }
                }

                foreach (string strDir in Directory.GetDirectories(sourceDirName))
                {
                    if (bFirst)
                    {
                        string strName = Path.GetFileName(strDir);
                        if (string.Compare(strName, STR_HISTORY, true) != 0 && string.Compare(strName, STR_PARAMETER, true) != 0)
                        {
                            continue;
                        }
                    }
                    // Each child is copied at the parent's level plus one. iL is reset before
                    // every child, and after the call it holds the level last assigned during the
                    // walk.
                    iL = iLevel + 1;
                    CopyDirectory(strDir, destDirName + Path.GetFileName(strDir), bReStore, false, bDup, ref iL, ref lstCDI);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a new Exception carrying only the message, so the
                // caught exception's type and stack trace are not kept. Folders and files copied
                // before the failure remain.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// ファイル名の末尾に(番号)を付けて変更する
        /// </summary>
        /// <param name="fileNamePath">ファイルパス</param>
        private static void ChangeFileName(ref string fileNamePath)
        {
            // Adds or increments a number in parentheses before the extension: report.csv becomes
            // report(1).csv, and report(1).csv becomes report(2).csv. Parenthesised text that is
            // not a number is kept and a new (1) is appended, so report(x).csv becomes
            // report(x)(1).csv.
            int iNo = 0;
            string strExt = Path.GetExtension(fileNamePath);
            string strName = Path.GetFileNameWithoutExtension(fileNamePath);

            if (strName.EndsWith(")"))
            {
                int iPos = strName.LastIndexOf("(");
                if (iPos != -1 && int.TryParse(strName.Substring(iPos + 1, strName.Length - iPos - 2), out iNo))
                {
                    strName = strName.Substring(0, iPos);
                }
            }

            iNo++;
            strName = strName + "(" + iNo.ToString() + ")" + strExt;
            fileNamePath = Path.GetDirectoryName(fileNamePath) + Path.DirectorySeparatorChar + strName;
        }

        /// <summary>
        /// ファイル名の末尾に(番号)を付けたパスを返す
        /// </summary>
        /// <param name="fileNamePath">ファイルパス</param>
        /// <returns>変更後のファイルパス</returns>
        public static string ChangeFileName(string fileNamePath)
        {
            // Non-ref form that returns the renamed path. Like the ref form, it does not check
            // whether the new name is free.
            ChangeFileName(ref fileNamePath);
            return fileNamePath;
        }

        /// <summary>
        /// コピーしたフォルダのアクセス日時をコピー元に合わせる
        /// </summary>
        /// <param name="iLvl">対象の階層</param>
        /// <param name="lstCDI">作成したフォルダの情報リスト</param>
        /// <returns></returns>
        public static bool ChangeAccessDateTimeOfDir(int iLvl, List<CopyDirInfo> lstCDI)
        {
            // Sets each recorded destination at the requested level to its source's last access
            // time. The first error stops the loop and returns false, leaving later entries
            // unchanged.
            bool bRet = true;
            int iCount = lstCDI.Count;
            try
            {
                for (int i = 0; i < iCount; i++)
                {
                    if (lstCDI[i].iLevel == iLvl)
                    {
                        string strSource = lstCDI[i].strSourceDir;
                        Directory.SetLastAccessTime(lstCDI[i].strDestinationDir, Directory.GetLastAccessTime(strSource));
                    }
                }
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// 使用するフォントを設定する(存在しない場合は共通フォント)
        /// </summary>
        /// <param name="fontName">フォント名</param>
        public static void SetFontType(string fontName)
        {
            // A name that does not exactly match an installed family name falls back to the common
            // family. The font is then built at FONT_SIZE points in regular style.
            if (Array.FindIndex(_ffs, s => s.Name == fontName) < 0)
            {
                fontName = _FONT_COMMON_NAME;
            }
            _font = new Font((Font)_Converter.ConvertFromString(fontName + ", " + FONT_SIZE.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
        }

        /// <summary>
        /// 配下の全コントロールにフォントを適用する
        /// </summary>
        /// <param name="Ctl">親コントロール</param>
        public static void SetFont4AllControls(Control Ctl)
        {
            // If SetFontType has not run, a fixed fallback family is stored as the shared font.
            if (_font == null)
            {
                _font = new Font((Font)_Converter.ConvertFromString("Nirmala UI," + FONT_SIZE.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
            }

            foreach (Control c in Ctl.Controls)
            {
                // Walks only the direct children of Ctl, recursing into panels, tab controls, menu
                // strips and group boxes. TabPage derives from Panel, so tab pages are reached
                // through the Panel branch. Controls of any other type, and their children, keep
                // their current fonts.
                Font font = _font;

                if (c is TextBox tb)
                {
                    // A text box, label, combo box or check box whose font size differs from
                    // FONT_SIZE keeps that size but takes the chosen family.
                    if (tb.Font.Size != FONT_SIZE)
                    {
                        font = new Font((Font)_Converter.ConvertFromString(font.Name + ", " + tb.Font.Size.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
                    }
                    tb.Font = font;
                }
                else if (c is RadioButton rb)
                {
                    rb.Font = font;
                }
                else if (c is Button btn)
                {
                    // 左右ボタンは太字
                    if (btn.Text.Equals("<") || btn.Text.Equals(">"))
                    {
                        // Buttons labelled < or > get a bold font from a fixed family instead of
                        // the shared font.
                        font = new Font((Font)_Converter.ConvertFromString("BIZ UDPゴシック," + FONT_SIZE.ToString() + _FONTSIZE_UNIT), FontStyle.Bold);
                    }
                    btn.Font = font;
                }
                else if (c is Label lbl)
                {
                    if (lbl.Font.Size != FONT_SIZE)
                    {
                        font = new Font((Font)_Converter.ConvertFromString(font.Name + ", " + lbl.Font.Size.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
                    }
                    lbl.Font = font;
                }
                else if (c is ComboBox cbx)
                {
                    if (cbx.Font.Size != FONT_SIZE)
                    {
                        font = new Font((Font)_Converter.ConvertFromString(font.Name + ", " + cbx.Font.Size.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
                    }
                    cbx.Font = font;
                }
                else if (c is CheckBox chk)
                {
                    if (chk.Font.Size != FONT_SIZE)
                    {
                        font = new Font((Font)_Converter.ConvertFromString(font.Name + ", " + chk.Font.Size.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
                    }
                    chk.Font = font;
                }
                else if (c is DataGridView dgv)
                {
                    // For non-Japanese resources, a grid placed directly on a tab page gets a
                    // fixed family in its header, at the grid's own size. Every other grid uses
                    // the shared font for its headers as well as its rows.
                    if (Properties.Resources.CMNstrLanguage != LANGUAGE_JP && Ctl.GetType().Equals(typeof(TabPage)))
                    {
                        Font headerFont = new Font((Font)_Converter.ConvertFromString("Nirmala UI," + c.Font.Size.ToString() + _FONTSIZE_UNIT), FontStyle.Regular);
                        dgv.ColumnHeadersDefaultCellStyle.Font = headerFont;
                    }
                    else
                    {
                        dgv.ColumnHeadersDefaultCellStyle.Font = font;
                    }
                    dgv.RowsDefaultCellStyle.Font = font;
                }
                else if (c is Panel pnl)
                {
                    pnl.Font = font;
                    SetFont4AllControls(pnl);
                }
                else if (c is TabControl tab)
                {
                    tab.Font = font;
                    for (int i = 0; i < tab.TabPages.Count; i++)
                    {
                        tab.TabPages[i].Font = font;
                    }
                    SetFont4AllControls(tab);
                }
                else if (c is MenuStrip ms)
                {
                    for (int i = 0; i < ms.Items.Count; i++)
                    {
                        ms.Items[i].Font = font;
                    }
                    SetFont4AllControls(ms);
                }
                else if (c is GroupBox gb)
                {
                    gb.Font = font;
                    SetFont4AllControls(gb);
                }
                else if (c is StatusStrip ss)
                {
                    // Status strip items receive the font, but the strip's child controls are not
                    // walked.
                    ss.Font = font;
                    for (int i = 0; i < ss.Items.Count; i++)
                    {
                        ss.Items[i].Font = font;
                    }
                }
            }
        }

        /// <summary>
        /// 工具USB接続時の通知音
        /// </summary>
        public static void MakeSoundToolUSB()
        {
            System.Media.SystemSounds.Asterisk.Play();
        }

        /// <summary>
        /// WriteLogの開始
        /// </summary>
        /// <param name="strFileName">ログファイル名</param>
        /// <param name="strTitle">タイトル</param>
        public static void LogWriteStart(string strFileName, string strTitle)
        {
            // Starts the shared writer with both flags false and writes a start line containing
            // the given title. LogWriteLine and LogWriteStop use this same instance.
            objLogWriter.Start(strFileName, false, false);
            objLogWriter.Write("INF", 0, "Start the application.(" + strTitle + ")");
        }

        /// <summary>
        /// WriteLogへのログ書き込み
        /// </summary>
        /// <param name="strF"></param>
        /// <param name="iHR"></param>
        /// <param name="strM"></param>
        public static void LogWriteLine(string strF, int iHR, string strM)
        {
            // Every error log in this class comes through here, with the tag ERR and the
            // exception's HResult.
            objLogWriter.Write(strF, iHR, strM);
        }

        /// <summary>
        /// WriteLogの終了
        /// </summary>
        public static void LogWriteStop()
        {
            try
            {
                // Writes the exit line, then stops and disposes the shared writer; the field is
                // not replaced afterwards. Any failure surfaces as an empty Exception without the
                // caught message.
                objLogWriter.Write("INF", 0, "Exit the application.");
                objLogWriter.Stop();
                objLogWriter.Dispose();
            }
            catch (Exception)
            {
                throw new Exception();
            }
        }


        /// <summary>
        /// リリース版でコンソールデバッグ出力（DebugWriteLine）を黙らせる
        /// </summary>
        /// <param name="strMsg"></param>
        [System.Diagnostics.Conditional("DEBUG")]
        public static void DebugWriteLine(string strMsg)
        {
            // The Conditional attribute removes calls to this method wherever DEBUG is not
            // defined, so those callers produce no output.
            System.Console.WriteLine(strMsg);
        }

        /// <summary>
        /// デバッグログ情報をBinaryファイル(*.bin)に保存
        /// </summary>
        /// <param name="clsWL">WriteLogクラス</param>
        /// <param name="strFname">ファイル名</param>
        /// <param name="strSNO">シリアル番号</param>
        /// <param name="blnFirstFlg">初回のみパス取得するためのフラグ</param>
        public static bool Write_DebugLogList(Byte[] clsWL, ref string strFname, string strSNO, bool blnFirstFlg)
        {
            // The first call for a serial builds DebugLogFolderPath\serial\yyyyMMddHHmmss.bin,
            // creating the folder if needed, and opens the file with Create. Later calls append to
            // the path the caller passes back in strFname, so the caller must keep that value
            // between calls.
            FileMode mode = FileMode.Append;

            if (blnFirstFlg)       // 初回は保存ファイル名を生成保持
            {
                string strP = DebugLogFolderPath;
                strFname = strP + Path.DirectorySeparatorChar + strSNO;
                // History生成時に作成できなかった場合に備えてDebugLogフォルダの有無を判定
                if (!System.IO.Directory.Exists(strFname))
                    System.IO.Directory.CreateDirectory(strFname);

                DateTime dt = System.DateTime.Now;
                string strNow = dt.ToString("yyyyMMddHHmmss");
                strFname = strFname + Path.DirectorySeparatorChar + strNow + EXT_BIN;
                mode = FileMode.Create;
            }
            try
            {
                // The buffer starts with a 16-bit length in machine byte order, followed by that
                // many payload bytes, which are written one by one. So 03 00 followed by three
                // bytes writes only those three. A buffer shorter than the length plus two throws,
                // and the method returns false.
                Byte[] bBuf = new byte[2];
                Array.Clear(bBuf, 0, 2);
                Array.Copy(clsWL, 0, bBuf, 0, 2);
                int iCount = BitConverter.ToUInt16(bBuf, 0);
                Byte[] bTmp = new byte[iCount];
                bBuf = new byte[iCount];
                Array.Clear(bBuf, 0, iCount);
                Array.Copy(clsWL, 2, bTmp, 0, iCount);

                using (BinaryWriter bw = new BinaryWriter(new FileStream(strFname, mode)))
                {
                    for (int i = 0; i < bTmp.Length; i++)
                        bw.Write(bTmp[i]);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                LogWriteLine("ERR", ex.HResult, ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 通信ログ情報の保存（現在は出力しない）
        /// </summary>
        /// <param name="strLog">追加して書き込むメッセージ</param>
        public static bool Write_CommunicationLog(string strLog)
        {
            // Returns true for any message without writing anything.
            return true;
        }
        #endregion

    }
}
