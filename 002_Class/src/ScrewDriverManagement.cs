/*
 * Manages screwdriver tools attached as USB serial ports. It builds the tool list from per-serial
 * history folders, detects plugged and unplugged ports through WMI, and pairs each new port
 * through an interactive state machine. Every tool command follows the same sequence: open the
 * port, start the command on a worker thread, poll until the result leaves PROCESSING, then close
 * the port. MakeToolList must run first, since it sets the history path, the port snapshot and the
 * rTaskResult that PlugUnplugUSB waits on. Visible and dot-hidden tools are kept in two lists, and
 * CheckAndUpdateHistory moves entries between them. Changes reach the owner form through
 * ToolInfoJobEvent and ToolInfoPlugEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using SYNETIX.Properties;
using System.Text;

namespace SYNETIX
{
    /// <summary>
    /// ScrewDriver接続確立管理クラス
    /// </summary>
    public class ScrewDriverManagement
    {
        // ID definition
        private const string STR_PID = "PID_4050";
        /// <summary>
        /// GetToolCOMportList keeps a serial port only when its PnP DeviceID contains both this
        /// text and STR_PID as substrings; a port matching just one of them is ignored.
        /// </summary>
        private const string STR_VID = "VID_04DA";

        // スクリュードライバシリアル送受信リードサイズ用定数
        //// Wave image SDT file
        private const int IGNORE_SIZE = 12;
        //// Firmware SFW file
        private const int FW_HEAD_HEADTYPE_SIZE = 2;                           //!<ヘッダータイプのデータサイズ
        private const int FW_HEAD_HEADSIZE_SIZE = 2;                           //!<ヘッダーサイズのデータサイズ
        /// <summary>
        /// The three header field sizes add up to 8 bytes. SendFirmwareProc reads exactly that many
        /// bytes first, and CheckFwFile refuses the file when fewer were read.
        /// </summary>
        private const int FW_HEAD_FILESIZE_SIZE = 4;                           //!<ファイルサイズのデータサイズ

        /// <summary>
        /// CheckFwFile compares this with the first two file bytes read big-endian, so a file must
        /// begin with the bytes 0x00 0x02 to be accepted.
        /// </summary>
        private const UInt16 FW_HEAD_HEADTYPE = 2;

        // スクリュードライバシリアルUSBフォーム表示用インスタンス
        private Form_ToolInitialConnection.Button FTbutoon;
        /// <summary>
        /// Non-null while a wrong-tool or confirmation dialog raised from PlugUnplugUSB is open.
        /// Other paths test it so that no second dialog is stacked. While it is set, newly plugged
        /// ports outside offset mode are queued in lstToolCOMreserve instead of being paired.
        /// </summary>
        private Form_MessageDialog fmMsgBoxWrongTool;

        // スクリュードライバシリアルUSB送受信用クラスからの戻り値保持用
        private string FTserialNoEntered;

        // 登録したスクリュードライバを保持しておくクラス
        private List<ToolInformation> lstToolInfo = new List<ToolInformation>();
        /// <summary>
        /// Holds tools whose history folder has been renamed with a leading dot. A serial number is
        /// expected in only one of the two lists; CheckAndUpdateHistory restores entries from here
        /// into lstToolInfo, and HideTool moves them the other way.
        /// </summary>
        private List<ToolInformation> lstToolInfoHidden = new List<ToolInformation>();

        // 接続中のスクリュードライバのCOMポート一覧
        private List<string> lstToolCOMportName;

        // Processing status
        private ScrewDriverComm.Result rTaskResult = ScrewDriverComm.Result.PROCESSING;

        // Status of USB plug process
        private List<string> lstToolCOMinsert = new List<string>();

        // Status of USB plug process
        private List<string> lstToolCOMreserve = new List<string>();

        // State of tool connection
        private STATE_TOOLPARING StateParing;

        // For hide tool
        int iHideNumber = -1;

        // Eventhander
        // For job
        public event ToolInfoJobEventHandler ToolInfoJobEvent;
        // For plug n play
        public event ToolInfoPlugEventHandler ToolInfoPlugEvent;

        //その他
        // DB作業履歴データ確認（SDAS.SDT）
        private string strHistoryFolderPath;

        // フォームコントールのテキスト格納用
        private string
            strPairing,
            strSerialNoMsg,
            strRetryMsg,
            strNotTargetToolMsg,
            btnDone,
            strAcquireMsg;

        //キャリブレーション作業履歴取得フォルダデータ番号初期
        private int iNumCalcFolder;

        // 無線状態データ取得結果
        public WorkWireless.WorkWirelessInfo rtnWList;

        // 現在設定中パラメータ取得結果
        public ParameterInfo rtnPinfo;

        /// <summary>
        /// Values travel as the int AddRemove field of ToolInfoEventArgs. The *_fromMAIN group
        /// starts at 10 so it cannot collide with ADD_REMOVE through ADD_EditParam (0 to 5).
        /// MakeToolList passes the raw values 0 and 1, which equal ADD_REMOVE and ADD.
        /// </summary>
        public enum State_USB
        {
            /*ADDとREMOVAL*/
            ADD_REMOVE = 0,
            /*ADD*/
            ADD,
            /*REMOVAL*/
            REMOVE,
            /*ADDとREMOVALの意識なし*/
            DONTCARE,
            /// <summary>
            /// Raised when the user agrees, in the history-details warning, to take up a different
            /// tool that was just plugged.
            /// </summary>
            ADD_HisDetails,
            /// <summary>
            /// Raised when the user answers Yes after plugging another tool while parameters are
            /// being edited.
            /// </summary>
            ADD_EditParam,

            // HideToolで追加
            REBUILD_fromMAIN = 10,          // 本体からの一覧再構築要求
            /// <summary>
            /// Not raised anywhere in this class; these values are only defined here for other
            /// callers to use.
            /// </summary>
            ADD_REMOVE_fromMAIN,            // 本体からのREMOVALの手続き要求
            ADD_fromMAIN,                   // 本体からのADDの手続き要求
            REMOVE_fromMAIN,                // 本体からのREMOVALの手続き要求
        }
        /// <summary>
        /// Owner of most dialogs shown here. The constructor casts its argument to Form_Main, so
        /// any other object type throws InvalidCastException at construction.
        /// </summary>
        private Form_Main _owner;

        // USB Plug関連
        private string strOffsetCOM;
        /// <summary>
        /// Set by PlugUnplugUSB and ChangeEditParamState. When true and offset mode is off, a tool
        /// paired during a plug event triggers the parameter-edit confirmation dialog.
        /// </summary>
        private bool bEditParam;                        // パラメータ編集状態かどうか

        /// <summary>
        /// スクリュードライバシリアル作業履歴データ受信/パラメータ取得 受信結果構造体
        /// </summary>
        public struct ScrewDriverResult
        {
            /// <summary>
            /// Every command method starts this as true and sets it to false on each failure path,
            /// so a caller should test it before using other fields.
            /// </summary>
            public bool bResult;                            //!<受信/取得結果
            /// <summary>
            /// Filled from the tool by GetRTCfromTool, or with the PC time actually written by
            /// SetRTCtoTool; elsewhere it only holds the construction time.
            /// </summary>
            public DateTime dtRTC;                          //!<日時情報
            /// <summary>
            /// Copied from ToolRTCbattery; a non-zero value is what ConnectionInitialProc treats as
            /// a clock battery warning.
            /// </summary>
            public int iRTCbattery;                         //!<RTCバッテリ切れフラグ
            /// <summary>
            /// Only GetWorkInfoFromTool fills this, with the caller's folder name or, when none is
            /// given, a 14-digit timestamp.
            /// </summary>
            public string strFolderName;                    //!<保存先フォルダ
            /// <summary>
            /// Only GetMaintenanceAlarmFromTool sets this, from the tool's reply.
            /// </summary>
            public int iMainteIntervalAlarm;                //!<メンテナンス期間アラーム
            /// <summary>
            /// Only GetWorkInfoFromTool sets this and icnDialog and leaves showing them to its
            /// caller; the other methods show their own dialogs.
            /// </summary>
            public string strDialogMessage;                 //!<ダイアログに表示するメッセージ
            /// <summary>
            /// Left null on success and when the tool reports no records; Error or Warning system
            /// icons otherwise.
            /// </summary>
            public Icon icnDialog;

            /// <summary>
            /// ScrewDriverResultのコンストラクタ
            /// </summary>
            /// <param name="bR">受信/取得結果</param>
            /// <param name="dtDT">日時情報</param>
            /// <param name="iRTC">RTCバッテリ切れフラグ</param>
            /// <param name="strFN">保存先フォルダ</param>
            /// <param name="iMIA">メンテナンス期間アラーム</param>
            /// <param name="strDM">ダイアログに表示するメッセージ</param>
            /// <param name="icnD">ダイアログに表示するアイコン</param>
            public ScrewDriverResult(bool bR, DateTime dtDT, int iRTC, string strFN, int iMIA, string strDM, Icon icnD)
            {
                // A struct constructor must assign every field, so all seven are set here even
                // when callers overwrite them straight afterwards.
                bResult = bR;
                dtRTC = dtDT;
                iRTCbattery = iRTC;
                strFolderName = strFN;
                iMainteIntervalAlarm = iMIA;
                strDialogMessage = strDM;
                icnDialog = icnD;
            }
        }

        /// <summary>
        /// ツール管理から通知するためのイベントパラメータ
        /// </summary>
        public class ToolInfoEventArgs : EventArgs
        {
            /// <summary>
            /// All fields are readonly; handlers can read them but not change them through this
            /// object.
            /// </summary>
            private readonly ScrewDriverComm.Result _rRt;
            /// <summary>
            /// Stores the reference it is given, not a copy, so handlers see the manager's live
            /// lstToolInfo and any later changes to it.
            /// </summary>
            private readonly List<ToolInformation> _lstTinfo;
            /// <summary>
            /// Holds a State_USB value cast to int, or the raw 0 or 1 that MakeToolList passes.
            /// </summary>
            private readonly int _iAddRemove;
            /// <summary>
            /// Index of the affected tool in the list, -1 when none applies, or iHideNumber after a
            /// rebuild.
            /// </summary>
            private readonly int _iListNumber;
            /// <summary>
            /// Only ChangeSerialNOofTool passes a serial here; every other raise passes null.
            /// </summary>
            private readonly string _strSelectSerialNumber;

            /// <summary>
            /// ツール管理から通知するためのイベントパラメータ格納クラスコンストラクタ
            /// </summary>
            /// <param name="rTJA">task result</param>
            /// <param name="lstTJA">ツールリスト</param>
            /// <param name="iTJA">Plug状態</param>
            /// <param name="iLN">連番</param>
            /// <param name="strSSN">選択シリアルNO</param>
            public ToolInfoEventArgs(ScrewDriverComm.Result rTJA, List<ToolInformation> lstTJA, int iTJA, int iLN, string strSSN)
            {
                // Plain assignments with no validation; a null list is passed through as is, for
                // example with FORCED_CLOSE.
                _rRt = rTJA;
                _lstTinfo = lstTJA;
                _iAddRemove = iTJA;
                _iListNumber = iLN;
                _strSelectSerialNumber = strSSN;
            }

            //public so others can read it
            public ScrewDriverComm.Result Tresult
            {
                // Same value the manager would report for the operation that raised the event.
                get { return _rRt; }
            }

            //public so others can read it
            public List<ToolInformation> Tinfo
            {
                // May be null, as in the FORCED_CLOSE event, so handlers must check it.
                get { return _lstTinfo; }
            }

            /// <summary>
            /// Compare with (int)State_USB values, or with 0 and 1 from MakeToolList.
            /// </summary>
            public int AddRemove
            {
                get { return _iAddRemove; }
            }

            /// <summary>
            /// Use together with Tinfo; a negative value means no single entry is meant.
            /// </summary>
            public int ListNumber
            {
                get { return _iListNumber; }
            }

            /// <summary>
            /// Non-null only after a serial number change through ChangeSerialNOofTool.
            /// </summary>
            public string SelectSerialNumber
            {
                get { return _strSelectSerialNumber; }
            }
        }
        /// <summary>
        /// Both delegates share one signature. ToolInfoJobEvent is raised only at the end of a
        /// first-run MakeToolList; ToolInfoPlugEvent carries later list refreshes.
        /// </summary>
        public delegate void ToolInfoJobEventHandler(object sender, ToolInfoEventArgs e);
        /// <summary>
        /// Both events are invoked without a null check, so a handler must be attached before any
        /// method that raises them runs.
        /// </summary>
        public delegate void ToolInfoPlugEventHandler(object sender, ToolInfoEventArgs e);

        /// <summary>
        /// States of the record parser in GetWorkInfoFromTool. NEXT moves to the next packet and
        /// decides between a new record, a wave continuation or the end. The EXTRACT states copy
        /// bytes into the record buffer, and SAVE writes one file.
        /// </summary>
        public enum STATE_HISTORY
        {
            /// <summary>
            /// Reads the wave entry count and paging value from a top packet, then chooses the
            /// extract state or skips a repeated record.
            /// </summary>
            STATE_WAIT_TOP = 0,
            /// <summary>
            /// The top packet holds all wave entries, at most 238; the record is saved straight
            /// after it.
            /// </summary>
            STATE_EXTRACT_TOPONLY,
            /// <summary>
            /// The top packet holds the first 238 entries and more packets follow.
            /// </summary>
            STATE_EXTRACT_TOP,
            /// <summary>
            /// A full continuation packet of 254 entries.
            /// </summary>
            STATE_EXTRACT_WAVE,
            /// <summary>
            /// The final continuation packet, holding whatever entries remain.
            /// </summary>
            STATE_EXTRACT_WAVE_LAST,
            /// <summary>
            /// Decides whether the next continuation packet is full or the last one.
            /// </summary>
            STATE_WAIT_WAVE,
            /// <summary>
            /// Writes the record via SaveWorkInfo and clears the buffer.
            /// </summary>
            STATE_SAVE,
            /// <summary>
            /// Advances the packet index; also the starting state.
            /// </summary>
            STATE_NEXT,
            /// <summary>
            /// Ends the parse loop.
            /// </summary>
            STATE_COMPLETE
        }
        /// <summary>
        /// Shared by the event log, statistics and wireless parsers. NEXT advances to the next
        /// payload packet and stops at a zero terminator; EXTRACT parses the current packet and
        /// returns to NEXT.
        /// </summary>
        public enum STATE_LOG
        {
            /// <summary>
            /// Parses every record in the current packet.
            /// </summary>
            STATE_EXTRACT = 0,
            /// <summary>
            /// Starting state; the packet index begins at -1 so the first advance reaches packet 0.
            /// </summary>
            STATE_NEXT,
            /// <summary>
            /// Leaves the do-while loop.
            /// </summary>
            STATE_COMPLETE
        }
        /// <summary>
        /// STATE_TOOLPARINGの定義
        /// </summary>
        public enum STATE_TOOLPARING
        {
            STATE_INIT = 0,
            STATE_GET_SERIALNO,
            /// <summary>
            /// Plays a sound and waits for the pairing button; the read-failure states after
            /// parameter reading all return here.
            /// </summary>
            STATE_CONFIRM_PARING,
            /// <summary>
            /// Reached when the user does not confirm pairing; shows a notice, closes the port and
            /// form, and returns false.
            /// </summary>
            STATE_CONFIRM_UNPLUG_CABLE,
            /// <summary>
            /// Reads parameters and overrides their model type with the index derived from the
            /// serial.
            /// </summary>
            STATE_GET_PARAMETER,
            STATE_GET_MAINTE_ALARM,
            STATE_GET_RTC,
            STATE_SET_RTC,
            /// <summary>
            /// Shows both clocks and lets the user set the tool clock or skip.
            /// </summary>
            STATE_CONFIRM_RTC,
            STATE_ERR_COMFAIL,
            STATE_ERR_SERIALNO,
            /// <summary>
            /// Writes the serial the user typed, then continues to the parameter read.
            /// </summary>
            STATE_SET_SERIALNO,
            /// <summary>
            /// Registers the tool, closes everything and returns true.
            /// </summary>
            STATE_HISTORYCHECK,
            /// <summary>
            /// Ends the loop; every path into it has closed the port and the connection form.
            /// </summary>
            STATE_DONE,
            STATE_GET_VERSION,
            /// <summary>
            /// Entry state of every pairing.
            /// </summary>
            STATE_GET_TOOLMODELNUM,
            /// <summary>
            /// The model is not listed or could not be read; shows the not-target dialog and
            /// returns false.
            /// </summary>
            STATE_GET_TOOLMODELNUM_NG,
        }

        /// <summary>
        /// ScrewDriverManagementのコンストラクタ
        /// </summary>
        public ScrewDriverManagement(Object fm)
        {
            // IDOLING means no button has been pressed yet; Wait4ButtonClick keeps polling while
            // FTbutoon holds it.
            FTbutoon = Form_ToolInitialConnection.Button.IDOLING;
            // Caches the localized captions and messages used by the pairing form and progress
            // dialogs; the method is public so the texts can be reloaded later.
            SetAllTextInForm();

            // Cast last, so a wrong owner type throws only after the text fields are set.
            _owner = (Form_Main)fm;
        }

        /// <summary>
        /// ツールリストを生成する
        /// </summary>
        /// <param name="strFolderPath">検索対象フォルダ</param>
        /// <param name="bFirst">初回起動か</param>
        public async void MakeToolList(string strFolderPath, bool bFirst, bool bUAT)
        {
            // フォルダパスを保存
            strHistoryFolderPath = strFolderPath;

            // Rebuilds lstToolInfo from the history folders under strFolderPath and keeps the nine
            // most recently accessed visible. On first start it also pairs every tool port found;
            // otherwise it re-registers tools that were connected before the rebuild. Being async
            // void it cannot be awaited, so callers learn of completion through rTaskResult,
            // IsCompleted or the events.
            List<string> lstDirList = new List<string>();

            // Set to PROCESSING before any work so that PlugUnplugUSB, which polls this field,
            // waits until the list and port snapshot are rebuilt.
            rTaskResult = ScrewDriverComm.Result.PROCESSING;

            int i, iNum;
            int iListNo;

            // リストとECUで未登録のシリアルNOでUSBが挿さったままだった場合の対処
            ToolInformation stTemp = new ToolInformation();
            // Connected tools are saved before the lists are cleared. The rebuild below creates
            // every entry with Connected false and no COM name, parameters or firmware, so without
            // this copy a later rebuild would lose the live connections.
            List<ToolInformation> lstPlugWaitingToolInfo = new List<ToolInformation>();
            if (lstToolInfo.Count > 0)
            {
                for (i = 0; i < lstToolInfo.Count; i++)
                {
                    if (lstToolInfo[i].Connected == true)
                    {
                        stTemp = lstToolInfo[i];
                        lstPlugWaitingToolInfo.Add(stTemp);
                    }
                }
            }

            // 登録状況を取得するのでクリアでよい
            lstToolInfo.Clear();
            // The hidden list is refilled by SearchToolInPC below (its true argument adds
            // dot-prefixed folders) and by AddHiddenToolList for folders hidden in this call.
            lstToolInfoHidden.Clear();

            try
            {
                // 作業履歴データ確認ディレクトリ内のツール取得
                lstDirList = SearchToolInPC(strHistoryFolderPath, true);

                // SearchToolInPC returns folders oldest first. With 12 folders iNum is 3: indices
                // 11 down to 3, nine folders, become entries numbered 0 to 8 with the newest
                // first, and indices 0 to 2 are hidden below. With 9 or fewer folders nothing is
                // hidden.
                iNum = lstDirList.Count - 9;
                if (iNum <= 0)
                {
                    iNum = 0;
                }

                // ツール情報リストを生成（通信は行わない）
                iListNo = 0;
                for (i = lstDirList.Count - 1; i >= iNum; i--) 
                {
                    ToolInformation stTI = new ToolInformation();

                    // ListNumber counts from 0 in newest-first order, matching the loop direction.
                    stTI.ListNumber = iListNo++;
                    stTI.Type = 2;
                    stTI.HistoryFolder = lstDirList[i];
                    // A tool folder is named by the tool's serial number, so the folder name is
                    // taken as the serial.
                    stTI.SerialNumber = Path.GetFileName(lstDirList[i]);
                    // The model number is derived from the serial; no tool is contacted at this
                    // stage.
                    stTI.ModelNumber = CommonDefine.GenerateModelNumber(stTI.SerialNumber);
                    stTI.Icon = 0;
                    stTI.Connected = false;
                    stTI.Enable = true;
                    stTI.ParameterInfo = null;
                    // Read from the folder as it stands, before any folder is renamed below.
                    stTI.LastAccess = Directory.GetLastAccessTime(stTI.HistoryFolder);

                    lstToolInfo.Add(stTI);
                }

                // 9個より古い場合はhiddenフォルダに移す
                if (iNum > 0)
                {
                    for (i = 0; i < iNum; i++)
                    {
                        String tempPath;
                        // Hiding renames the folder in place with a dot prefix, for example a
                        // folder named X becomes .X next to it; SearchToolInPC later recognises
                        // dot-prefixed folders as hidden.
                        tempPath = Path.GetDirectoryName(lstDirList[i]) + Path.DirectorySeparatorChar + ".";
                        tempPath += Path.GetFileName(lstDirList[i]);

                        // Directory.Move throws if the dotted name already exists or the folder is
                        // in use. The catch below then logs it, and the remaining older folders
                        // are left unhidden for this call.
                        Directory.Move(lstDirList[i], tempPath);

                        // AddHiddenToolList strips the dot again to record the undotted
                        // HistoryFolder path.
                        AddHiddenToolList(tempPath);
                    }
                }
            }
            catch (Exception ex)
            {
                // File-system failures are only logged; the method continues with whatever entries
                // were added before the exception.
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
            }

            // 起動時のみ機器の一覧を取得する
            if (bFirst)
            {
                // ツール情報リストを生成（接続あり）
                List<string> lstToolCOM = GetToolCOMportList();
                // Snapshot of the tool ports present at start. PlugUnplugUSB compares later scans
                // with this copy to tell plugs from unplugs.
                lstToolCOMportName = new List<string>(lstToolCOM);
                iNum = lstToolCOM.Count;

                if (iNum != 0)
                {
                    for (i = 0; i < iNum; i++)
                    {
                        // Ports are paired one after another. Each ConnectionInitialProc shows its
                        // own form and waits for the user, so startup completes only after every
                        // tool's pairing has finished or been cancelled.
                        await ConnectionInitialProc(lstToolCOM[i]);
                    }
                }

                // OK is set before the event is raised, so handlers that call IsCompleted already
                // see the finished state.
                rTaskResult = ScrewDriverComm.Result.OK;

                // Call back event
                ToolInfoJobEvent(this, new ToolInfoEventArgs(rTaskResult, lstToolInfo, 0, iHideNumber, null));
            }
            else
            {
                // On later rebuilds no port scan happens. The saved connected tools are re-marked
                // through CheckAndUpdateHistory using their stored COM name, parameters and
                // firmware.
                int stLPWTIcount = lstPlugWaitingToolInfo.Count;

                for (i = 0; i < stLPWTIcount; i++)
                {
                    stTemp = lstPlugWaitingToolInfo[i];
                    // bUAT is passed as bUpdtAT, which only controls whether CreateHiddenFile is
                    // called on the tool's history folder.
                    CheckAndUpdateHistory(stTemp.SerialNumber, stTemp.ModelNumber, stTemp.COMname, stTemp.ParameterInfo, stTemp.MainteIntervalAlarm, bUAT, stTemp.FirmwareVer);
                }

                // The event carries AddRemove 1 and iHideNumber, which the last
                // CheckAndUpdateHistory set to the index of a hidden tool, or -1 if none was
                // hidden.
                rTaskResult = ScrewDriverComm.Result.OK;

                // Call back event
                ToolInfoPlugEvent(this, new ToolInfoEventArgs(rTaskResult, lstToolInfo, 1, iHideNumber, null));  // HideToolListを再作成する必要があるので
            }

        }

        /// <summary>
        /// MakeToolList終了チェック
        /// </summary>
        public ScrewDriverComm.Result IsCompleted()
        {
            // Returns PROCESSING while MakeToolList runs and OK afterwards, even if folder errors
            // were logged; before the first MakeToolList it is also PROCESSING.
            return rTaskResult;
        }

        /// <summary>
        /// 指定したCOMポートが利用されているか
        /// </summary>
        /// <param name="strCOMport">COMポート番号</param>
        public Boolean IsCOMbusy(string strCOMport)
        {
            // Returns false when no visible tool uses that COM name; hidden tools are not
            // searched.
            Boolean bRtn = false;

            int i = lstToolInfo.FindIndex(delegate (ToolInformation n) {
                return n.COMname == strCOMport;
            });

            if (i >= 0)
            {
                bRtn = lstToolInfo[i].COMbusy;
            }
            return bRtn;
        }

        /// <summary>
        /// スクリュードライバモジュールから記録データを受信する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        /// <param name="strSno">S/No</param>
        /// <param name="strFname">保存先フォルダ名</param>
        /// <param name="usDelay">ディレイ時間（ms）</param>
        public async Task<ScrewDriverResult> GetWorkInfoFromTool(string strCOMport, string strSno, string strFname, UInt16 usDelay)
        {
            // Downloads all fastening records over the port and writes each as a numbered file
            // under history path, serial and folder. The payload is an array of packets parsed by
            // the STATE_HISTORY machine. The returned message and icon are for the caller to show;
            // only the progress form is displayed here.
            WorkSummary clsWsummary = new WorkSummary();
            List<byte> lstStorage = new List<byte>();
            // Four-byte scratch buffer, cleared before every read so that two-byte values decode
            // with zero high bytes.
            byte[] bTemp = new byte[4];
            Boolean bError = false;
            // sdtNameNo counts records reached and names the files; iSDTsave counts files actually
            // written. They differ when saves fail.
            int sdtNameNo = 0, iSDTsave = 0;
            // Number of 8-byte wave entries still expected for the current record.
            UInt32 iwaveDataCount = 0;

            // Construction time doubles as the default folder timestamp below.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 保存フォルダ設定
            if (strFname == null)
            {
                // With no folder name, the construction time gives a 14-digit timestamp name, so
                // each download gets a new folder.
                stResult.strFolderName = stResult.dtRTC.ToString("yyyyMMddHHmmss");
            }
            else
            {
                stResult.strFolderName = strFname;
            }

            // strHistoryFolderPath is set by MakeToolList, which must have run before any
            // download.
            String strFpath = strHistoryFolderPath + Path.DirectorySeparatorChar + strSno + Path.DirectorySeparatorChar + stResult.strFolderName;

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;
        
            // If the port cannot be opened, nothing else happens and MSG_CSM07 is returned with an
            // error icon.
            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                // データ受信中
                Form_ComInProcess fmInProcess = new Form_ComInProcess(strAcquireMsg);
                fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                // Shown modeless so the UI keeps running while the download is polled.
                fmInProcess.Show();

                // The command is started on a worker thread. Its result is read afterwards by
                // polling IsCompleted, since the call itself returns nothing.
                await Task.Run(() =>
                {
                    clsToolComm.ReadWorkInfo(usDelay);
                });                

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    // 作業履歴データを保存
                    byte[][] bTmp = clsToolComm.Payload;
                    // Starts at -1 because the first state, NEXT, increments before reading.
                    long j = -1;
                    // iPtWav starts at -1 so the first top packet can never match it and be
                    // mistaken for a repeat.
                    long iPtTop = 0, iPtWav = -1;

                    // Starting in NEXT with a TOPONLY post-state makes the first packet be tested
                    // for the top marker.
                    STATE_HISTORY stHistory = STATE_HISTORY.STATE_NEXT;
                    STATE_HISTORY stPostProc = STATE_HISTORY.STATE_EXTRACT_TOPONLY;

                    do
                    {
                        switch (stHistory)
                        {
                            /// <summary>
                            /// 先頭パケットを見つけた
                            /// </summary>
                            case STATE_HISTORY.STATE_WAIT_TOP:
                                // Top packet layout as read here: byte 0 is the marker 0x01, bytes
                                // 2-3 the wave entry count, bytes 4-7 the paging value.
                                Array.Clear(bTemp, 0, 4);
                                Array.Copy(bTmp[j], 2, bTemp, 0, 2);
                                iwaveDataCount = BitConverter.ToUInt16(bTemp, 0);     // TopのEX_Wave.Count

                                Array.Clear(bTemp, 0, 4);
                                Array.Copy(bTmp[j], 4, bTemp, 0, 4);
                                iPtTop = BitConverter.ToUInt32(bTemp, 0);              // Paging value

                                // A top packet whose paging value equals that of the last saved
                                // record is treated as a repeat. It is skipped, and bError marks
                                // the download as partly failed.
                                if (iPtTop != iPtWav)
                                {
                                    // One top packet carries up to 238 entries. For example, 600
                                    // entries: the top stores 238, WAIT_WAVE sees 362 and stores a
                                    // full 254, then sees 108 and stores them as the last packet.
                                    if (iwaveDataCount <= 238)
                                    {
                                        stHistory = STATE_HISTORY.STATE_EXTRACT_TOPONLY;
                                    }
                                    else
                                    {
                                        stHistory = STATE_HISTORY.STATE_EXTRACT_TOP;
                                    }
                                }
                                else
                                {
                                    stHistory = STATE_HISTORY.STATE_NEXT;
                                    stPostProc = STATE_HISTORY.STATE_EXTRACT_TOPONLY;
                                    bError = true;
                                }
                                break;

                            /// <summary>
                            /// TOPパケットの解析処理のみ
                            /// </summary>
                            case STATE_HISTORY.STATE_EXTRACT_TOPONLY:
                                // Copies the 128-byte header plus 8 bytes per entry into
                                // lstStorage and parses the summary fields.
                                clsWsummary = GetWorkInfoExtractTop(bTmp[j], ref lstStorage, iwaveDataCount);
                                iwaveDataCount = 0;

                                // A record that fits in its top packet goes straight to SAVE.
                                stHistory = STATE_HISTORY.STATE_SAVE;
                                stPostProc = STATE_HISTORY.STATE_EXTRACT_TOPONLY;
                                break;

                            /// <summary>
                            /// TOPパケットの解析＆揺動波形のデータを格納する
                            /// </summary>
                            case STATE_HISTORY.STATE_EXTRACT_TOP:
                                // Copies only the first 238 entries; the count is reduced so
                                // WAIT_WAVE knows how many remain.
                                clsWsummary = GetWorkInfoExtractTop(bTmp[j], ref lstStorage, 238);
                                // After this subtraction iwaveDataCount is the number still to
                                // read from continuation packets, always above 0 on this path.
                                iwaveDataCount -= 238;

                                stHistory = STATE_HISTORY.STATE_NEXT;
                                stPostProc = STATE_HISTORY.STATE_EXTRACT_TOP;
                                break;
                          /// <summary>
                          /// 揺動波形のデータを格納する
                          /// </summary>
                          case STATE_HISTORY.STATE_EXTRACT_WAVE:
                                // A full continuation packet always contributes 254 entries.
                                GetWorkInfoExtractWave(bTmp[j], ref lstStorage, 254);
                                iwaveDataCount -= 254;

                                stHistory = STATE_HISTORY.STATE_NEXT;
                                stPostProc = STATE_HISTORY.STATE_EXTRACT_WAVE;
                                break;

                            /// <summary>
                            /// 最後の揺動波形のデータを格納する
                            /// </summary>
                            case STATE_HISTORY.STATE_EXTRACT_WAVE_LAST:
                                // Takes exactly the remaining entries, so the buffer length equals
                                // 128 plus 8 times the total count, which SaveWorkInfo checks.
                                GetWorkInfoExtractWave(bTmp[j], ref lstStorage, iwaveDataCount);
                                iwaveDataCount = 0;

                                stHistory = STATE_HISTORY.STATE_SAVE;
                                stPostProc = STATE_HISTORY.STATE_EXTRACT_WAVE_LAST;
                                break;

                            /// <summary>
                            /// 揺動波形のデータ格納待ち
                            /// </summary>
                            case STATE_HISTORY.STATE_WAIT_WAVE:
                                // Exactly 254 remaining entries are treated as the last packet,
                                // not as a full one followed by an empty one.
                                if (iwaveDataCount <= 254)
                                {
                                    stHistory = STATE_HISTORY.STATE_EXTRACT_WAVE_LAST;
                                }
                                else
                                {
                                    stHistory = STATE_HISTORY.STATE_EXTRACT_WAVE;
                                }
                                break;

                            /// <summary>
                            /// ファイル保存
                            /// </summary>
                            case STATE_HISTORY.STATE_SAVE:
                                // Incremented before saving, so files are numbered from 00001 and
                                // a failed save still uses up its number.
                                sdtNameNo++;
                                if (SaveWorkInfo(clsWsummary, lstStorage, strFpath, sdtNameNo))
                                {
                                    iSDTsave++;
                                }
                                else
                                {
                                    bError = true;
                                }
                                // Cleared so the next record starts with an empty buffer whatever
                                // the save result.
                                lstStorage.Clear();

                                // Remembers this record's paging value to detect a repeated top
                                // packet next.
                                iPtWav = iPtTop;

                                stHistory = STATE_HISTORY.STATE_NEXT;
                                break;

                            /// <summary>
                            /// 作業履歴データ格納場所を解析
                            /// </summary>
                            case STATE_HISTORY.STATE_NEXT:
                                // The parser trusts the payload to end with a non-top packet; the
                                // index only moves forward.
                                j++;

                                // Only after a record is complete is the next packet tested for
                                // the 0x01 top marker, and any other first byte ends the parse.
                                // Mid-record, the next packet is taken as a continuation whatever
                                // its first byte.
                                if (stPostProc == STATE_HISTORY.STATE_EXTRACT_TOPONLY || stPostProc == STATE_HISTORY.STATE_EXTRACT_WAVE_LAST)
                                {
                                    Array.Clear(bTemp, 0, 4);
                                    // One byte is copied into the cleared buffer, so ToChar reads
                                    // a UTF-16 value equal to that byte.
                                    Array.Copy(bTmp[j], 0, bTemp, 0, 1);
                                    if (BitConverter.ToChar(bTemp, 0) == 0x01)
                                    {
                                        // Top
                                        stHistory = STATE_HISTORY.STATE_WAIT_TOP;
                                    }
                                    else
                                    {
                                        // 終端を見つけた
                                        stHistory = STATE_HISTORY.STATE_COMPLETE;
                                    }
                                }
                                else
                                {
                                    stHistory = STATE_HISTORY.STATE_WAIT_WAVE;
                                }
                                break;
                        }
                    } while (stHistory != STATE_HISTORY.STATE_COMPLETE);

                    // 結果で分岐
                    if (!bError)
                    {
                        // エラーなし（一つでも0バイトファイルがあれば、エラー）
                        stResult.strDialogMessage = Resources.MSG_CSM03;
                        // No skipped repeat and no failed save: plain success message with no
                        // icon.
                        stResult.bResult = true;
                    }
                    else if (iSDTsave == 0)
                    {
                        // SDTが一つもない
                        try 
                        { 
                            // When no file was saved, the record folder is removed.
                            // Directory.Delete without recursion fails on a non-empty folder, and
                            // any exception here is ignored.
                            if (Directory.Exists(strFpath))
                            {
                                Directory.Delete(strFpath);
                            }
                        }
                        catch (Exception)
                        {  }

                        stResult.strDialogMessage = Resources.MSG_CSM04;
                        stResult.icnDialog = SystemIcons.Error;
                        stResult.bResult = false;
                    }
                    else
                    {
                        // 保存できなかったファイルが混ざっている
                        stResult.strDialogMessage = Resources.MSG_CSM05;
                        // Some files saved and some not: still reported as success, but with a
                        // warning icon and MSG_CSM05.
                        stResult.icnDialog = SystemIcons.Warning;
                        stResult.bResult = true;
                    }
                }
                else if (rResult == ScrewDriverComm.Result.WORKINFO_NOT_SAVED)
                {
                    // データ記録無し
                    stResult.strDialogMessage = Resources.MSG_CSM06;
                    // The tool reports no recorded data; bResult is false, but no icon is set.
                    stResult.icnDialog = null;
                    stResult.bResult = false;
                }
                else
                {
                    // データ受信エラー
                    stResult.strDialogMessage = Resources.MSG_CSM04;
                    stResult.icnDialog = SystemIcons.Error;
                    stResult.bResult = false;
                }

                // The progress form is closed before the port, and the port is closed and disposed
                // on every path once it was opened.
                fmInProcess.Close();
                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                stResult.strDialogMessage = Resources.MSG_CSM07;
                stResult.icnDialog = SystemIcons.Error;
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバを失敗モードから復帰させる（記録データ消去含む）
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        /// <param name="bClear">記録データの消去を含める</param>
        public async Task<ScrewDriverResult> ClearWorkInfoInTool(string strCOMport, Boolean bClear)
        {
            // Same open, start, poll and close sequence as the other commands, with the long read
            // timeout. Errors are shown here by MessageBox, so only bResult is meaningful in the
            // returned value.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOutLONG);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                await Task.Run(() =>
                {
                    // bClear decides whether recorded data is erased as part of the recovery.
                    clsToolComm.ClearWorkInfo(bClear);
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    stResult.bResult = true;
                }
                else
                {
                    MessageBox.Show(Resources.MSG_CSM08, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }

                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                MessageBox.Show(Resources.MSG_CSM07, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// 作業履歴情報保存処理
        /// </summary>
        /// <param name="clsWS">Work_Summary</param>
        /// <param name="lstS">paging/wave</param>
        /// <param name="strFolder">保存先ディレクトリ</param>
        /// <param name="iWnumber">File number</param>
        public Boolean SaveWorkInfo(WorkSummary clsWS, List<byte> lstS, string strFolder, int iWnumber)
        {
            // Writes one record file: the parsed WorkSummary fields first, then four slices of the
            // raw header, then each wave entry as four 16-bit values. Returns false without
            // writing when the folder cannot be created, the buffer length does not match its
            // entry count, or a write throws.
            Boolean bRtn = false;

            // 保存先フォルダがなければ作成する
            try
            {
                // The folder is created by the first save, so a download in which nothing is saved
                // leaves no new folder behind.
                if (!Directory.Exists(strFolder))
                {
                    Directory.CreateDirectory(strFolder);
                }
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                return bRtn;
            }

            // Offset Acquireのときは、フォルダ内のファイル数をカウントして#を求める
            if (strFolder.Contains(CommonDefine.OffsetAcquireFolder))
            {
                // For offset-acquire folders, the first record of a download counts the files
                // already present, and every record adds that count to its number. For example, 3
                // existing files make the first record number 00004.
                if (iWnumber == 1)
                {
                    string[] files = Directory.GetFiles(strFolder);
                    iNumCalcFolder = files.Length;
                }

                DateTime dtTemp = DateTime.Now;
                string strTemp = dtTemp.ToString("yyyyMMddHHmmss");
                iWnumber += iNumCalcFolder;
                
                // The name is a 14-digit timestamp, an underscore, the 5-digit number and the SDT
                // extension, so repeated downloads into the same folder do not overwrite each
                // other.
                strFolder = strFolder + Path.DirectorySeparatorChar + strTemp + "_" + iWnumber.ToString("D5") + CommonDefine.EXT_SDT;
            }
            else
            {
                // Otherwise the name is just the 5-digit record number, for example 00001, and an
                // existing file of that name is replaced.
                strFolder = strFolder + Path.DirectorySeparatorChar + iWnumber.ToString("D5") + CommonDefine.EXT_SDT;
            }

            // iOff stays 0 for the header copies below and is later set to 128, the offset of the
            // first wave entry.
            int iOff = 0;
            byte[] bTemp = new byte[2];
            // Bytes 2-3 of the stored record are its wave entry count, read with BitConverter in
            // the machine's byte order.
            Array.Copy(lstS.ToArray(), 2 - iOff, bTemp, 0, 2);
            Int16 iPartNum = BitConverter.ToInt16(bTemp, 0);

            // The buffer must hold exactly the 128-byte header plus 8 bytes per entry; for
            // example, 100 entries need 928 bytes. Any mismatch skips writing and returns false.
            if (lstS.Count == (128 + (iPartNum * 8)))
            {
                try
                {
                    // FileMode.Create truncates an existing file of the same name.
                    using (BinaryWriter sw = new BinaryWriter(new FileStream(strFolder, FileMode.Create, FileAccess.Write)))
                    {
                        // Top
                        sw.Write(clsWS.DataID);
                        sw.Write(clsWS.WorkNumber);
                        sw.Write(clsWS.WorkYear);
                        sw.Write(clsWS.WorkMonth);
                        sw.Write(clsWS.WorkDay);
                        // A single zero byte is written between the day and the hour fields.
                        sw.Write((Byte)0);                  // Space
                        sw.Write(clsWS.WorkHour);
                        sw.Write(clsWS.WorkMinute);
                        sw.Write(clsWS.WorkSecond);
                        sw.Write(clsWS.WorkResult);
                        sw.Write(clsWS.WorkNOKResult);

                        sw.Write(clsWS.TorqueTarget);
                        sw.Write(clsWS.TorqueMaxLimit);
                        sw.Write(clsWS.TorqueMinLimit);
                        sw.Write(clsWS.TorqueResult);

                        sw.Write(clsWS.AngleNoLoadMaxLimit);
                        sw.Write(clsWS.AngleNoLoadMinLimit);
                        sw.Write(clsWS.AngleNoLoad);
                        sw.Write(clsWS.AngleAfterSnugMaxLimit);
                        sw.Write(clsWS.AngleAfterSnugMinLimit);
                        sw.Write(clsWS.AngleAfterSnug);

                        sw.Write(clsWS.PulseNumber);
                        sw.Write(clsWS.FasteningTime);
                        sw.Write(clsWS.BatteryLebel);
                        sw.Write(clsWS.ErrorMessage);
                        sw.Write(clsWS.CTinTool);
                        sw.Write(clsWS.DTinTool);
                        sw.Write(clsWS.OffsetCalc);
                        sw.Write(clsWS.ActualTorque);
                        sw.Write(clsWS.Percent);
                        sw.Write(clsWS.CTbyPC);
                        sw.Write(clsWS.DTbyPC);

                        // The raw header is written as four slices: bytes 0-35, 36-55, 56-103 and
                        // 104-111. Bytes 112-127 are not written to the file.
                        byte[] bHead = new byte[36];
                        Array.Copy(lstS.ToArray(), 0 - iOff, bHead, 0, 36);
                        sw.Write(bHead);                      // Top data

                        byte[] bWaveStatus = new byte[20];
                        Array.Copy(lstS.ToArray(), 36 - iOff, bWaveStatus, 0, 20);
                        sw.Write(bWaveStatus);                // Wave status

                        byte[] bRatio = new byte[48];
                        Array.Copy(lstS.ToArray(), 56 - iOff, bRatio, 0, 48);
                        sw.Write(bRatio);                     // TW-ratio devide

                        byte[] bReserve = new byte[8];
                        Array.Copy(lstS.ToArray(), 104 - iOff, bReserve, 0, 8);
                        sw.Write(bReserve);                   // Reserve

                        // With iOff 0 this gives 128, the first wave entry; entry i starts at 128
                        // plus 8 times i.
                        iOff = 128 - iOff;

                        // Paging and Wave Acquire history for SDT file
                        for (int i = 0; i < iPartNum; i++)
                        {
                            // Each entry's four 16-bit values are copied back out in the same
                            // order, so the file holds the entries byte for byte as received on a
                            // little-endian machine.
                            Array.Copy(lstS.ToArray(), iOff + (i * 8), bTemp, 0, 2);
                            sw.Write(BitConverter.ToUInt16(bTemp, 0));

                            Array.Copy(lstS.ToArray(), iOff + (i * 8) + 2, bTemp, 0, 2);
                            sw.Write(BitConverter.ToUInt16(bTemp, 0));

                            Array.Copy(lstS.ToArray(), iOff + (i * 8) + 4, bTemp, 0, 2);
                            sw.Write(BitConverter.ToUInt16(bTemp, 0));

                            Array.Copy(lstS.ToArray(), iOff + (i * 8) + 6, bTemp, 0, 2);
                            sw.Write(BitConverter.ToUInt16(bTemp, 0));
                        }
                        // Set only after every write inside the using block has succeeded; the
                        // writer and file are closed when the block ends.
                        bRtn = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any I/O error is logged and the method returns false, which the caller
                    // counts as a failed record.
                    CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                }
            }
            return bRtn;
        }

        /// <summary>
        /// スクリュードライバモジュールからRTCを取得する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> GetRTCfromTool(string strCOMport, Object fmObj)
        {
            // フォームを受け取るために展開
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;

            // Reads the tool clock with twice the normal read timeout. fmObj is cast to
            // Form_DeviceOption to own the error dialogs, so it must be that form type.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut * 2);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                await Task.Run(() =>
                {
                    clsToolComm.ReadRTC();
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    // ToolRTC and ToolRTCbattery are read only after the command reported OK.
                    stResult.dtRTC = clsToolComm.ToolRTC;
                    stResult.iRTCbattery = clsToolComm.ToolRTCbattery;
                    stResult.bResult = true;
                }
                else if (rResult == ScrewDriverComm.Result.NOT_INITIALIZED)
                {
                    // no set date and time yet
                    stResult.dtRTC = new DateTime(1900, 1, 1, 0, 0, 0);
                    // A tool whose clock was never set is not an error: the fixed sentinel time is
                    // returned with bResult true, the same sentinel Wait4ButtonClick recognises.
                    stResult.bResult = true;
                }
                else
                {
                    // データ受信エラー
                    MessageBox.Show(fmDo, Resources.MSG_CSM09, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }

                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                MessageBox.Show(fmDo, Resources.MSG_CSM07, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバモジュールからメンテナンス間隔（警告）を取得する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> GetMaintenanceAlarmFromTool(string strCOMport)
        {
            // Reads the maintenance interval alarm into iMainteIntervalAlarm; failures are shown
            // here by MessageBox.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                await Task.Run(() =>
                {
                    clsToolComm.ReadMainteIntervalAlarm();
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    // Read from the comm object only after an OK result.
                    stResult.iMainteIntervalAlarm = clsToolComm.MainteIntervalAlarm;
                    stResult.bResult = true;
                }
                else
                {
                    // データ受信エラー
                    MessageBox.Show(Resources.MSG_CSM27, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }

                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                MessageBox.Show(Resources.MSG_CSM07, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバモジュールにRTCを設定する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> SetRTCtoTool(string strCOMport, Object fmObj)
        {
            // フォームを受け取るために展開
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;

            // Writes the PC clock to the tool with twice the normal timeout; fmObj must be a
            // Form_DeviceOption.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut * 2);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                // The PC time is captured once and both sent and returned, so the caller sees
                // exactly the value that was written.
                stResult.dtRTC = DateTime.Now;

                await Task.Run(() =>
                {
                    clsToolComm.WriteRTC(stResult.dtRTC);
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    stResult.bResult = true;
                }
                else
                {
                    // データ受信エラー
                    MessageBox.Show(fmDo, Resources.MSG_CSM11, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }

                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                MessageBox.Show(fmDo, Resources.MSG_CSM07, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバモジュールにSerialNoを設定する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        /// <param name="strSN">Serial NO</param>
        /// <param name="fmObj">フォーム情報</param>
        public async Task<ScrewDriverResult> SetSerialNOtoTool(string strCOMport, string strSN, Object fmObj)
        {
            // Writes a serial number with the long timeout; fmObj must be a Form_DeviceOption,
            // used as the owner of the error dialogs.
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;

            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOutLONG);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                await Task.Run(() =>
                {
                    // The serial string is passed unchanged; any format checks happen before this
                    // call or inside ScrewDriverComm.
                    clsToolComm.WriteSerialNumber(strSN);
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    stResult.bResult = true;
                }
                else
                {
                    // データ受信エラー
                    MessageBox.Show(fmDo, Resources.MSG_CSM12, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }

                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                MessageBox.Show(fmDo, Resources.MSG_CSM07, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバモジュールにParameterを設定する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        /// <param name="clsPI">パラメータ情報</param>
        public async Task<ScrewDriverResult> SetParameterToTool(string strCOMport, ParameterInfo clsPI, string addMsg = null)
        {
            // Writes a full parameter set with the long timeout. On success it plays the USB sound
            // and shows a confirmation modal to the owner form before returning.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOutLONG);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                await Task.Run(() =>
                {
                    clsToolComm.WriteParameter(clsPI);
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    CommonDefine.MakeSoundToolUSB();

                    string strConfirmationMsg = Resources.MSG_CSM13;

                    // Extra text is appended after a blank line, so the confirmation keeps
                    // MSG_CSM13 first.
                    if (addMsg != null)
                    {
                        strConfirmationMsg = strConfirmationMsg + Environment.NewLine + Environment.NewLine + addMsg;
                    }

                    Form_MessageDialog fmMsgBox = new Form_MessageDialog(
                        Resources.CMNstrMsgCaptionInfo,
                        strConfirmationMsg,
                        Resources.CMNbtnOK, null, "", false);

                    // Modal to _owner, so this method returns only after the user closes the
                    // confirmation.
                    fmMsgBox.ShowDialog(_owner);
                    fmMsgBox.Dispose();

                    stResult.bResult = true;
                }
                else if (rResult == ScrewDriverComm.Result.ILLEGAL_PARAMETERS)
                {
                    // データ受信エラー
                    MessageBox.Show(_owner, Resources.MSG_CSM25, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The tool rejecting the parameters gets its own message, MSG_CSM25, instead
                    // of the general failure text.
                    stResult.bResult = false;
                }
                else
                {
                    // データ受信エラー
                    MessageBox.Show(_owner, Resources.MSG_CSM14, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }

                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                MessageBox.Show(_owner, Resources.MSG_CSM07, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }        

        /// <summary>
        /// スクリュードライバモジュールにメンテナンス間隔（警告）を設定する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> SetMaintenanceAlarmToTool(string strCOMport, int iMinterval, Object fmObj)
        {
            // フォームを受け取るために展開
            Form_DeviceOption fmDo = (Form_DeviceOption)fmObj;

            // Writes the maintenance interval alarm with the long timeout; fmObj must be a
            // Form_DeviceOption.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOutLONG);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                await Task.Run(() =>
                {
                    clsToolComm.WriteMainteIntervalAlarm(iMinterval);
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    stResult.bResult = true;
                }
                else
                {
                    // データ受信エラー
                    MessageBox.Show(fmDo, Resources.MSG_CSM15, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }

                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                MessageBox.Show(fmDo, Resources.MSG_CSM07, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバモジュールに切断過程を設定する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> NoticeDisconnectionToTool(string strCOMport)
        {
            // Sends the disconnection notice with the normal timeout; errors are shown modal to
            // _owner.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                await Task.Run(() =>
                {
                    clsToolComm.NoticeDisconnection();
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    stResult.bResult = true;
                }
                else
                {
                    // データ受信エラー
                    MessageBox.Show(_owner, Resources.MSG_CSM15, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }

                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                MessageBox.Show(_owner, Resources.MSG_CSM07, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバモジュールから操作履歴データを受信する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> GetEventLogDataFromTool(string strCOMport, string strSno, int count)
        {
            // Requests count event-log entries, parses every payload packet into WorkLog entries
            // and writes them to CSV. A result dialog is shown here after the port is closed, and
            // the outcome is also returned in bResult.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            string strDlgMsg = "";
            string strCaption = "";
            string strBtn = Resources.CMNbtnOK;
            Icon icnIcon = null;

            stResult.bResult = true;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                // データ受信中
                Form_ComInProcess fmInProcess = new Form_ComInProcess(Resources.CMNstrMsgReciveLog_1);
                fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                fmInProcess.Show();

                await Task.Run(() =>
                {
                    clsToolComm.GetEventLogData(count);
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    // 作業履歴データを保存
                    byte[][] bTmp = clsToolComm.Payload;
                    // The packet index starts at -1 because NEXT increments before testing the
                    // packet.
                    long j = -1;

                    ArrayList arrListEvtLog = new ArrayList();

                    STATE_LOG stLog = STATE_LOG.STATE_NEXT;

                    do
                    {
                        switch (stLog)
                        {
                            case STATE_LOG.STATE_EXTRACT:
                                // Each packet begins with a 2-byte record count, followed by
                                // 16-byte records starting at offset 2.
                                byte[] bTemp = new byte[2];
                                Array.Clear(bTemp, 0, 2);
                                Array.Copy(bTmp[j], 0, bTemp, 0, 2);
                                UInt16 pagenum = BitConverter.ToUInt16(bTemp, 0);
                                for (UInt16 n = 0; n < pagenum; n++)
                                {
                                    bTemp = new byte[16];
                                    Array.Clear(bTemp, 0, 16);
                                    Array.Copy(bTmp[j], 2 + n * 16, bTemp, 0, 16);
                                    int m;
                                    // A record made entirely of 0xFF bytes is skipped; m reaches
                                    // 16 only in that case.
                                    for (m = 0; m < 16; m++)
                                    {
                                        if (bTemp[m] != 0xff)
                                        {
                                            break;
                                        }
                                    }

                                    if (m < 16)
                                    {
                                        WorkLog.WorkLogInfo stTempLog = new WorkLog.WorkLogInfo();
                                        string strTempString = "";

                                        // シーケンス番号
                                        bTemp = new byte[4];
                                        Array.Clear(bTemp, 0, 4);
                                        // Record layout, relative to its start: bytes 0-3 sequence
                                        // number, 4-9 date and time, 10-11 event code, 12-13
                                        // reserved, 14-15 CRC. The +2 in every offset skips the
                                        // packet's count field.
                                        Array.Copy(bTmp[j], 0 + n * 16 + 2, bTemp, 0, 4);
                                        stTempLog.SeqNum = BitConverter.ToUInt32(bTemp, 0).ToString();
                                        
                                        // 履歴記録日時
                                        strTempString = "";

                                        bTemp = new byte[1];
                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 16 + 6, bTemp, 0, 1);
                                        // The year byte is an offset from 2000; the other parts
                                        // are added as plain decimals, giving a y/M/d H:m:s
                                        // string.
                                        strTempString += (bTemp[0] + 2000) + "/";

                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 16 + 7, bTemp, 0, 1);
                                        strTempString += bTemp[0] + "/";

                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 16 + 8, bTemp, 0, 1);
                                        strTempString += bTemp[0] + " ";


                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 16 + 9, bTemp, 0, 1);
                                        strTempString += bTemp[0] + ":";

                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 16 + 10, bTemp, 0, 1);
                                        strTempString += bTemp[0] + ":";

                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 16 + 11, bTemp, 0, 1);
                                        strTempString += bTemp[0];
                                        // DateTime.Parse reads the string with the current culture
                                        // and throws FormatException for impossible values such as
                                        // month 0.
                                        stTempLog.DateTime = DateTime.Parse(strTempString);

                                        // イベントコード
                                        bTemp = new byte[2];
                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 16 + IGNORE_SIZE, bTemp, 0, 2);
                                        // The code is formatted as the HEX_CHARCTER prefix plus
                                        // four uppercase hex digits; for example, value 0x12AB
                                        // gives the prefix followed by 12AB.
                                        stTempLog.EvtCode = CommonDefine.HEX_CHARCTER + BitConverter.ToUInt16(bTemp, 0).ToString("X4");

                                        // 予約領域
                                        bTemp = new byte[2];
                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 16 + 14, bTemp, 0, 2);
                                        stTempLog.Reserve = CommonDefine.HEX_CHARCTER + BitConverter.ToUInt16(bTemp, 0).ToString("X4");

                                        // CRC
                                        bTemp = new byte[2];
                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 16 + 16, bTemp, 0, 2);
                                        // The CRC is stored as a decimal string, not hex like the
                                        // event code.
                                        stTempLog.CRCCCITT = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        // リスト登録
                                        arrListEvtLog.Add(stTempLog);
                                    }
                                }
                                stLog = STATE_LOG.STATE_NEXT;
                                break;
                            case STATE_LOG.STATE_NEXT:
                                j++;

                                // A packet starting with two zero bytes, a record count of 0,
                                // marks the end of the payload.
                                if ((bTmp[j][0] == 0x00) && (bTmp[j][1] == 0x00))
                                {
                                    // 終端を見つけた(２バイト)
                                    stLog = STATE_LOG.STATE_COMPLETE;
                                }
                                else
                                {
                                    stLog = STATE_LOG.STATE_EXTRACT;
                                }
                                break;
                        }
                    } while (stLog != STATE_LOG.STATE_COMPLETE) ;

                    ExportCsv clsCsv = new ExportCsv(2);

                    // A false return from the CSV writer turns an otherwise good download into an
                    // error result.
                    if (clsCsv.Write_EventLogList(arrListEvtLog, strSno) == false)
                    {
                        strDlgMsg = Resources.CMNstrMsgReciveLog_4;
                        strCaption = Resources.CMNstrMsgCaptionErr;
                        strBtn = Resources.CMNbtnOK;
                        icnIcon = SystemIcons.Error;

                        stResult.bResult = false;
                    }
                    else
                    {
                        strDlgMsg = Resources.CMNstrMsgReciveLog_3;
                        strCaption = Resources.CMNstrMsgCaptionInfo;
                        strBtn = Resources.CMNbtnOK;
                        icnIcon = null;

                        stResult.bResult = true;
                    }
                }
                else if (rResult == ScrewDriverComm.Result.WORKINFO_NOT_SAVED)
                {
                    // データ記録無し
                    strDlgMsg = Resources.CMNstrMsgReciveLog_2;
                    strCaption = Resources.CMNstrMsgCaptionInfo;
                    strBtn = Resources.CMNbtnOK;
                    icnIcon = SystemIcons.Warning;

                    stResult.bResult = false;
                }
                else
                {
                    // データ受信エラー
                    strDlgMsg = Resources.CMNstrMsgReciveLog_4;
                    strCaption = Resources.CMNstrMsgCaptionErr;
                    strBtn = Resources.CMNbtnOK;
                    icnIcon = SystemIcons.Error;

                    stResult.bResult = false;
                }

                fmInProcess.Close();
                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();

                // Shown after the port is closed, so the tool is released before the user answers.
                Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(strCaption, strDlgMsg, strBtn, icnIcon, "", false);
                fmMsgBoxHistoryDetails.ShowDialog();
                fmMsgBoxHistoryDetails.Dispose();
            }
            else
            {
                // データ受信エラー
                Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(Resources.CMNstrMsgCaptionErr, Resources.MSG_CSM07,
                                                                        Resources.CMNbtnOK, SystemIcons.Error, "", false);
                fmMsgBoxHistoryDetails.ShowDialog();
                fmMsgBoxHistoryDetails.Dispose();
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバモジュールから統計データを受信する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> GetStatisticsDataFromTool(string strCOMport, string strSno, int count)
        {
            // Same flow as the event log download, but with 32-byte statistics records and a
            // different CSV writer.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            string strDlgMsg = "";
            string strCaption = "";
            string strBtn = Resources.CMNbtnOK;
            Icon icnIcon = null;

            stResult.bResult = true;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                // データ受信中
                Form_ComInProcess fmInProcess = new Form_ComInProcess(Resources.CMNstrMsgRecivestatistics_1);
                fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                fmInProcess.Show();

                await Task.Run(() =>
                {
                    clsToolComm.GetStatisticsData(count);
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                // Any result other than OK or WORKINFO_NOT_SAVED falls to the generic receive
                // error message.
                if (rResult == ScrewDriverComm.Result.OK)
                {
                    // 作業履歴データを保存
                    byte[][] bTmp = clsToolComm.Payload;
                    long j = -1;

                    ArrayList arrListStatistics = new ArrayList();

                    STATE_LOG stLog = STATE_LOG.STATE_NEXT;

                    do
                    {
                        switch (stLog)
                        {
                            case STATE_LOG.STATE_EXTRACT:
                                byte[] bTemp = new byte[2];
                                Array.Clear(bTemp, 0, 2);
                                Array.Copy(bTmp[j], 0, bTemp, 0, 2);
                                // Record count of this packet; records follow from offset 2, 32
                                // bytes each.
                                UInt16 pagenum = BitConverter.ToUInt16(bTemp, 0);
                                for (UInt16 n = 0; n < pagenum; n++)
                                {
                                    bTemp = new byte[32];
                                    Array.Clear(bTemp, 0, 32);
                                    Array.Copy(bTmp[j], 2 + n * 32, bTemp, 0, 32);
                                    int m;
                                    // As in the event log, an all-0xFF record is skipped.
                                    for (m = 0; m < 32; m++)
                                    {
                                        if (bTemp[m] != 0xff)
                                        {
                                            break;
                                        }
                                    }

                                    if (m < 32)
                                    {
                                        WorkStatistics.WorkStatisticsInfo stTempStatistics = new WorkStatistics.WorkStatisticsInfo();
                                        string strTempString = "";

                                        // シーケンス番号
                                        bTemp = new byte[4];
                                        Array.Clear(bTemp, 0, 4);
                                        // Layout, relative to the record: 0-3 sequence, 4-9 date
                                        // and time, then 16-bit values MAC_01 to MAC_06 at 10-20
                                        // and TLS_01 to TLS_03 at 22-26. TLS_04 and WIFI are
                                        // single bytes at 28 and 29, and the CRC is at 30-31.
                                        Array.Copy(bTmp[j], 0 + n * 32 + 2, bTemp, 0, 4);
                                        stTempStatistics.SeqNum = BitConverter.ToUInt32(bTemp, 0).ToString();

                                        // 履歴記録日時
                                        strTempString = "";

                                        bTemp = new byte[1];
                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 6, bTemp, 0, 1);
                                        strTempString += (bTemp[0] + 2000) + "/";

                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 7, bTemp, 0, 1);
                                        strTempString += bTemp[0] + "/";

                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 8, bTemp, 0, 1);
                                        strTempString += bTemp[0] + " ";

                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 9, bTemp, 0, 1);
                                        strTempString += bTemp[0] + ":";

                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 10, bTemp, 0, 1);
                                        strTempString += bTemp[0] + ":";

                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 11, bTemp, 0, 1);
                                        strTempString += bTemp[0];
                                        stTempStatistics.DateTime = DateTime.Parse(strTempString);

                                        bTemp = new byte[2];
                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 32 + IGNORE_SIZE, bTemp, 0, 2);
                                        stTempStatistics.MAC_01 = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 14, bTemp, 0, 2);
                                        stTempStatistics.MAC_02 = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 16, bTemp, 0, 2);
                                        stTempStatistics.MAC_03 = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 18, bTemp, 0, 2);
                                        stTempStatistics.MAC_04 = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 20, bTemp, 0, 2);
                                        stTempStatistics.MAC_05 = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 22, bTemp, 0, 2);
                                        stTempStatistics.MAC_06 = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 24, bTemp, 0, 2);
                                        stTempStatistics.TLS_01 = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 26, bTemp, 0, 2);
                                        stTempStatistics.TLS_02 = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 28, bTemp, 0, 2);
                                        stTempStatistics.TLS_03 = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        bTemp = new byte[1];
                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 30, bTemp, 0, 1);
                                        // The last two fields are single bytes, so the scratch
                                        // buffer is reallocated at one byte.
                                        stTempStatistics.TLS_04 = bTemp[0].ToString();

                                        Array.Clear(bTemp, 0, 1);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 31, bTemp, 0, 1);
                                        stTempStatistics.WIFI = bTemp[0].ToString();

                                        // CRC
                                        bTemp = new byte[2];
                                        Array.Clear(bTemp, 0, 2);
                                        Array.Copy(bTmp[j], 0 + n * 32 + 32, bTemp, 0, 2);
                                        stTempStatistics.CRCCCITT = BitConverter.ToUInt16(bTemp, 0).ToString();

                                        // リスト登録
                                        arrListStatistics.Add(stTempStatistics);
                                    }
                                }
                                stLog = STATE_LOG.STATE_NEXT;
                                break;
                            case STATE_LOG.STATE_NEXT:
                                j++;

                                // The same two-zero-byte terminator ends the statistics payload.
                                if ((bTmp[j][0] == 0x00) && (bTmp[j][1] == 0x00))
                                {
                                    // 終端を見つけた(２バイト)
                                    stLog = STATE_LOG.STATE_COMPLETE;
                                }
                                else
                                {
                                    stLog = STATE_LOG.STATE_EXTRACT;
                                }
                                break;
                        }
                    } while (stLog != STATE_LOG.STATE_COMPLETE);

                    ExportCsv clsCsv = new ExportCsv(3);

                    if (clsCsv.Write_StatisticsList(arrListStatistics,strSno) == false)
                    {
                        strDlgMsg = Resources.CMNstrMsgRecivestatistics_4;
                        strCaption = Resources.CMNstrMsgCaptionErr;
                        strBtn = Resources.CMNbtnOK;
                        icnIcon = SystemIcons.Error;

                        stResult.bResult = false;
                    }
                    else
                    {
                        strDlgMsg = Resources.CMNstrMsgRecivestatistics_3;
                        strCaption = Resources.CMNstrMsgCaptionInfo;
                        strBtn = Resources.CMNbtnOK;
                        icnIcon = null;

                        stResult.bResult = true;
                    }
                }
                else if (rResult == ScrewDriverComm.Result.WORKINFO_NOT_SAVED)
                {
                    // データ記録無し
                    strDlgMsg = Resources.CMNstrMsgRecivestatistics_2;
                    strCaption = Resources.CMNstrMsgCaptionInfo;
                    strBtn = Resources.CMNbtnOK;
                    icnIcon = SystemIcons.Warning;

                    stResult.bResult = false;
                }
                else
                {
                    // データ受信エラー
                    strDlgMsg = Resources.CMNstrMsgRecivestatistics_4;
                    strCaption = Resources.CMNstrMsgCaptionErr;
                    strBtn = Resources.CMNbtnOK;
                    icnIcon = SystemIcons.Error;

                    stResult.bResult = false;
                }

                fmInProcess.Close();
                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();

                Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(strCaption, strDlgMsg, strBtn, icnIcon, "", false);
                fmMsgBoxHistoryDetails.ShowDialog();
                fmMsgBoxHistoryDetails.Dispose();
            }
            else
            {
                // データ受信エラー
                Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(Resources.CMNstrMsgCaptionErr, Resources.MSG_CSM07,
                                                                        Resources.CMNbtnOK, SystemIcons.Error, "", false);
                fmMsgBoxHistoryDetails.ShowDialog();
                fmMsgBoxHistoryDetails.Dispose();
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバモジュールから無線状態データを受信する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> GetWirelessStatusDataFromTool(string strCOMport, string strSno)
        {
            // Two-step read: a request command, a 1.5 second pause, then a second command that
            // fetches the data. The parsed result is left in the public rtnWList field as well as
            // written to CSV.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            string strDlgMsg = "";
            string strCaption = "";
            string strBtn = Resources.CMNbtnOK;
            Icon icnIcon = null;

            stResult.bResult = true;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                // データ受信中
                Form_ComInProcess fmInProcess = new Form_ComInProcess(Resources.CMNstrMsgReciveWireless_1);
                fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                fmInProcess.Show();

                await Task.Run(() =>
                {
                    clsToolComm.GetWirelessStatusDataRequest();
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                // Only after the request succeeds does the method wait and issue the fetch; a
                // failed request skips it and reports the generic error.
                if (rResult == ScrewDriverComm.Result.OK)
                {
                    // 1.5秒待つ
                    await Task.Delay(1500);

                    // 次セッションの取得
                    await Task.Run(() =>
                    {
                        clsToolComm.GetWirelessStatusData();
                    });

                    // プロセス終了を待つ
                    rResult = await Wait4Processing2Complete(clsToolComm);

                    if (rResult == ScrewDriverComm.Result.OK)
                    {
                        byte[][] bTmp = clsToolComm.Payload;
                        long j = -1;

                        STATE_LOG stLog = STATE_LOG.STATE_NEXT;

                        // A single object is reused for every packet, so when several packets
                        // arrive the fields end up holding the last one parsed.
                        rtnWList = new WorkWireless.WorkWirelessInfo();

                        do
                        {
                            switch (stLog)
                            {
                                case STATE_LOG.STATE_EXTRACT:
                                    string strTempString = "";

                                    // Two-byte scratch buffer. Single-byte reads clear only its
                                    // first byte and two-byte reads clear both, so each value
                                    // decodes without leftovers.
                                    byte[] bTemp = new byte[2];

                                    // 年月日時分
                                    Array.Clear(bTemp, 0, 1);
                                    // Packet layout: bytes 0-5 date and time, 6 channel, 7 RSSI,
                                    // 8-9 packet count, 10-15 min, max and average round times,
                                    // 16-36 Rate01 to Rate21.
                                    Array.Copy(bTmp[j], 0, bTemp, 0, 1);
                                    strTempString += (bTemp[0] + 2000) + "/";

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 1, bTemp, 0, 1);
                                    strTempString += bTemp[0] + "/";

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 2, bTemp, 0, 1);
                                    strTempString += bTemp[0] + " ";

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 3, bTemp, 0, 1);
                                    strTempString += bTemp[0] + ":";

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 4, bTemp, 0, 1);
                                    strTempString += bTemp[0] + ":";

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 5, bTemp, 0, 1);
                                    strTempString += bTemp[0];

                                    rtnWList.DateTime = DateTime.Parse(strTempString);

                                    // ch/RSSI
                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 6, bTemp, 0, 1);
                                    rtnWList.Channel = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 7, bTemp, 0, 1);
                                    // The RSSI byte is signed; for example 0xC4 becomes -60.
                                    rtnWList.RSSI = ((sbyte)bTemp[0]).ToString();

                                    // Packet
                                    Array.Clear(bTemp, 0, 2);
                                    Array.Copy(bTmp[j], 8, bTemp, 0, 2);
                                    rtnWList.Packet = BitConverter.ToUInt16(bTemp, 0).ToString();

                                    // RoundTimeストレート値
                                    Array.Clear(bTemp, 0, 2);
                                    Array.Copy(bTmp[j], 10, bTemp, 0, 2);
                                    rtnWList.MinRoundTime = BitConverter.ToUInt16(bTemp, 0).ToString();

                                    Array.Clear(bTemp, 0, 2);
                                    Array.Copy(bTmp[j], IGNORE_SIZE, bTemp, 0, 2);
                                    rtnWList.MaxRoundTime = BitConverter.ToUInt16(bTemp, 0).ToString();

                                    Array.Clear(bTemp, 0, 2);
                                    Array.Copy(bTmp[j], 14, bTemp, 0, 2);
                                    rtnWList.AvgRoundTime = BitConverter.ToUInt16(bTemp, 0).ToString();

                                    // RoundTimeリスト
                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 16, bTemp, 0, 1);
                                    rtnWList.Rate01 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 17, bTemp, 0, 1);
                                    rtnWList.Rate02 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 18, bTemp, 0, 1);
                                    rtnWList.Rate03 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 19, bTemp, 0, 1);
                                    rtnWList.Rate04 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 20, bTemp, 0, 1);
                                    rtnWList.Rate05 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 21, bTemp, 0, 1);
                                    rtnWList.Rate06 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 22, bTemp, 0, 1);
                                    rtnWList.Rate07 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 23, bTemp, 0, 1);
                                    rtnWList.Rate08 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 24, bTemp, 0, 1);
                                    rtnWList.Rate09 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 25, bTemp, 0, 1);
                                    rtnWList.Rate10 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 26, bTemp, 0, 1);
                                    rtnWList.Rate11 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 27, bTemp, 0, 1);
                                    rtnWList.Rate12 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 28, bTemp, 0, 1);
                                    rtnWList.Rate13 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 29, bTemp, 0, 1);
                                    rtnWList.Rate14 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 30, bTemp, 0, 1);
                                    rtnWList.Rate15 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 31, bTemp, 0, 1);
                                    rtnWList.Rate16 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 32, bTemp, 0, 1);
                                    rtnWList.Rate17 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 33, bTemp, 0, 1);
                                    rtnWList.Rate18 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 34, bTemp, 0, 1);
                                    rtnWList.Rate19 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 35, bTemp, 0, 1);
                                    rtnWList.Rate20 = bTemp[0].ToString();

                                    Array.Clear(bTemp, 0, 1);
                                    Array.Copy(bTmp[j], 36, bTemp, 0, 1);
                                    rtnWList.Rate21 = bTemp[0].ToString();

                                    stLog = STATE_LOG.STATE_NEXT;
                                    break;
                                case STATE_LOG.STATE_NEXT:
                                    j++;

                                    // This payload ends at a packet whose first three bytes are
                                    // zero.
                                    if ((bTmp[j][0] == 0x00) && (bTmp[j][1] == 0x00) && (bTmp[j][2] == 0x00))
                                    {
                                        // 終端を見つけた(３バイト)
                                        stLog = STATE_LOG.STATE_COMPLETE;
                                    }
                                    else
                                    {
                                        stLog = STATE_LOG.STATE_EXTRACT;
                                    }
                                    break;
                            }
                        } while (stLog != STATE_LOG.STATE_COMPLETE);

                        ExportCsv clsCsv = new ExportCsv(4);

                        // Only rtnWList is written, so a multi-packet payload exports one row set
                        // from the last packet.
                        if (clsCsv.Write_WirelessStatusList(rtnWList,strSno) == false)
                        {
                            strDlgMsg = Resources.CMNstrMsgReciveWireless_4;
                            strCaption = Resources.CMNstrMsgCaptionErr;
                            strBtn = Resources.CMNbtnOK;
                            icnIcon = SystemIcons.Error;

                            stResult.bResult = false;
                        }
                        else
                        {
                            strDlgMsg = Resources.CMNstrMsgReciveWireless_3;
                            strCaption = Resources.CMNstrMsgCaptionInfo;
                            strBtn = Resources.CMNbtnOK;
                            icnIcon = null;

                            stResult.bResult = true;
                        }

                    }
                    else if (rResult == ScrewDriverComm.Result.WORKINFO_NOT_SAVED)
                    {
                        // データ記録無し
                        strDlgMsg = Resources.CMNstrMsgReciveWireless_2;
                        strCaption = Resources.CMNstrMsgCaptionInfo;
                        strBtn = Resources.CMNbtnOK;
                        icnIcon = SystemIcons.Warning;

                        stResult.bResult = false;
                    }
                    else
                    {
                        // データ受信エラー
                        strDlgMsg = Resources.CMNstrMsgReciveWireless_4;
                        strCaption = Resources.CMNstrMsgCaptionErr;
                        strBtn = Resources.CMNbtnOK;
                        icnIcon = SystemIcons.Error;

                        stResult.bResult = false;
                    }
                }
                else
                {
                    // データ受信エラー
                    strDlgMsg = Resources.CMNstrMsgReciveWireless_4;
                    strCaption = Resources.CMNstrMsgCaptionErr;
                    strBtn = Resources.CMNbtnOK;
                    icnIcon = SystemIcons.Error;

                    stResult.bResult = false;
                }

                fmInProcess.Close();
                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();

                Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(strCaption, strDlgMsg, strBtn, icnIcon, "", false);
                fmMsgBoxHistoryDetails.ShowDialog();
                fmMsgBoxHistoryDetails.Dispose();
            }
            else
            {
                // データ受信エラー
                Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(Resources.CMNstrMsgCaptionErr, Resources.MSG_CSM07,
                                                                        Resources.CMNbtnOK, SystemIcons.Error, "", false);
                fmMsgBoxHistoryDetails.ShowDialog();
                fmMsgBoxHistoryDetails.Dispose();
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// ファームデータの転送処理
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        /// <param name="strFilePath">送信ファイルのパス名</param>
        public async Task<ScrewDriverResult> SendFirmwareProc(
            string strCOMport,
            string strSno,
            string strFilePath)
        {
            // Validates the firmware file header, sends the header block, then streams the rest in
            // 2042-byte frames, each preceded by a receive request, and ends with a two-step
            // finishing handshake. A progress form stays up throughout, and one result dialog is
            // shown at the end.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            string strDlgMsg = "";
            string strCaption = "";
            string strBtn = Resources.CMNbtnOK;
            Icon icnIcon = null;

            stResult.bResult = true;
            // Set by any failed frame or handshake step; it selects the failure message after the
            // loop.
            Boolean ErrorFlg = false;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                Form_ComInProcess fmInProcess = new Form_ComInProcess(Resources.CMNstrMsgSendFW_1);
                fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                fmInProcess.Show();

                // Transfer files
                if (File.Exists(strFilePath) == true)
                {
                    // Closed explicitly on both header outcomes before the result dialog is shown.
                    FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read);
                    // One buffer is reused for the header block and for every frame, so a frame
                    // never exceeds 2042 bytes.
                    byte[] bReadData = new byte[2042];    // 1フレーム分の送信データ
                    int iReadSize;
                    int iAllCount = 0;
                    UInt16 usHeadSize = 0;

                    // ファームファイルチェック
                    iReadSize = fs.Read(bReadData, 0, (FW_HEAD_HEADTYPE_SIZE + FW_HEAD_HEADSIZE_SIZE + FW_HEAD_FILESIZE_SIZE));
                    // Reads the 8 header bytes first. CheckFwFile needs all 8, a big-endian type
                    // equal to FW_HEAD_HEADTYPE, and a big-endian header size smaller than the
                    // file, and it returns that size.
                    if (CheckFwFile(bReadData, iReadSize, fs.Length, ref usHeadSize) == false)
                    {
                        // エラー
                        fs.Close();
                        fmInProcess.Close();
                        // 受信終了処理
                        rResult = clsToolComm.ClosePort();
                        clsToolComm.Dispose();

                        Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(
                            Resources.CMNstrMsgCaptionErr, 
                            Resources.CMNstrMsgSendFW_6,
                            Resources.CMNbtnOK, 
                            SystemIcons.Error, 
                            "", 
                            false);

                        fmMsgBoxHistoryDetails.ShowDialog();
                        fmMsgBoxHistoryDetails.Dispose();
                        stResult.bResult = false;
                    }
                    else
                    {
                        // ファームファイルを送信する
                        fs.Seek(0, SeekOrigin.Begin);   // ポインタを先頭に戻して、ヘッダー部分から送る
                        // Rewinds and sends the whole header block of usHeadSize bytes; for
                        // example, a header size of 0x0040 sends 64 bytes, including the 8 already
                        // checked.
                        iReadSize = fs.Read(bReadData, 0, usHeadSize);
                        iAllCount += iReadSize;

                        // 先頭部分 準備
                        await Task.Run(() =>
                        {
                            clsToolComm.UpdateFirmware(bReadData, iReadSize);
                        });

                        // プロセス終了を待つ
                        rResult = await Wait4Processing2Complete(clsToolComm);

                        if (rResult == ScrewDriverComm.Result.OK)
                        {
                            // Loop exit is set either by sending the last frame successfully or by
                            // any failure.
                            Boolean bLoopOut = false;

                            do
                            {
                                // 転送開始
                                iReadSize = fs.Read(bReadData, 0, bReadData.Length);
                                // Running total of bytes read, compared with the file length to
                                // detect the final frame.
                                iAllCount += iReadSize;

                                // タイムアウト時間変更
                                clsToolComm.chgTimeOutValue(clsToolComm.COM_ReadTimeOut_FwUpd);

                                // 受信要求
                                await Task.Run(() =>
                                {
                                    // Each frame is sent only after the tool answers this receive
                                    // request with OK.
                                    clsToolComm.RecvFirmwareRequest();
                                });
                                rResult = await Wait4Processing2Complete(clsToolComm);

                                if (rResult == ScrewDriverComm.Result.OK)
                                {
                                    // 転送開始
                                    if (iReadSize != bReadData.Length || iAllCount == fs.Length)
                                    {
                                        // 最後の一回だけ
                                        await Task.Run(() =>
                                        {
                                            // The last frame is the one read shorter than 2042
                                            // bytes, or the one that brings the total to the file
                                            // length; it is sent with false and all others with
                                            // true. For example, a 5000-byte file with a 64-byte
                                            // header sends 2042, 2042, then 852 bytes flagged
                                            // false.
                                            clsToolComm.SendFirmwareRequest(bReadData, iReadSize, false);
                                        });
                                    }
                                    else
                                    {
                                        await Task.Run(() =>
                                        {
                                            clsToolComm.SendFirmwareRequest(bReadData, iReadSize, true);
                                        });
                                    }

                                    // プロセス終了を待つ
                                    rResult = await Wait4Processing2Complete(clsToolComm);

                                    if (rResult == ScrewDriverComm.Result.OK)
                                    {
                                        if (iReadSize != bReadData.Length || iAllCount == fs.Length)
                                        {
                                            // 終わり
                                            bLoopOut = true;
                                        }
                                    }
                                    else
                                    {
                                        // A failed frame stops the transfer; no finishing
                                        // handshake is sent.
                                        ErrorFlg = true;
                                        bLoopOut = true;
                                    }
                                }
                                else
                                {
                                    ErrorFlg = true;     // エラー
                                    bLoopOut = true;
                                }
                            } while (bLoopOut == false);

                            // 転送が終わったので、終了モードに移動してもらう
                            if (ErrorFlg == false)
                            {
                                // タイムアウト時間変更
                                clsToolComm.chgTimeOutValue(clsToolComm.COM_ReadTimeOut_FwUpd_End);

                                // 終了宣言
                                await Task.Run(() =>
                                {
                                    // First finishing step, run with the longer end timeout.
                                    clsToolComm.RecvFirmwareEnd();
                                });

                                // Send結果取得
                                ScrewDriverComm.Result rResult_FirmwareEnd = await Wait4Processing2Complete(clsToolComm);

                                // 一応、成功かエラー起因の失敗だったかを見る
                                if (rResult_FirmwareEnd == ScrewDriverComm.Result.OK || 
                                    ((int)rResult_FirmwareEnd > 100 && (int)rResult_FirmwareEnd < 200))
                                {
                                    // OKならチェックにいけるし、エラーの場合もシャットダウンさせる
                                    // シャットダウンは成功しても失敗してもいいようにしている
                                    await Task.Run(() =>
                                    {
                                        // SendFirmwareEnd is sent on OK and also on any result
                                        // whose integer value lies strictly between 100 and 200,
                                        // so the tool is told to finish even after such an error.
                                        // Overall success needs both steps to return OK.
                                        clsToolComm.SendFirmwareEnd();
                                    });

                                    // チェックと成功、失敗見る
                                    rResult = await Wait4Processing2Complete(clsToolComm);

                                    if (rResult_FirmwareEnd != ScrewDriverComm.Result.OK || rResult != ScrewDriverComm.Result.OK)
                                    {
                                        // 失敗
                                        ErrorFlg = true;
                                    }
                                }
                                else
                                {
                                    // 失敗
                                    ErrorFlg = true;
                                }

                                // Success only when every frame and both finishing steps returned
                                // OK.
                                if (ErrorFlg == false)
                                {
                                    // 成功
                                    strDlgMsg = Resources.CMNstrMsgSendFW_2;
                                    strCaption = Resources.CMNstrMsgCaptionInfo;
                                    strBtn = Resources.CMNbtnOK;
                                    icnIcon = null;

                                    stResult.bResult = true;
                                }
                                else
                                {
                                    // 失敗
                                    strDlgMsg = Resources.CMNstrMsgSendFW_3;
                                    strCaption = Resources.CMNstrMsgCaptionErr;
                                    strBtn = Resources.CMNbtnOK;
                                    icnIcon = SystemIcons.Error;

                                    stResult.bResult = false;
                                }
                            }
                            else
                            {
                                // 転送失敗
                                strDlgMsg = Resources.CMNstrMsgSendFW_3;
                                strCaption = Resources.CMNstrMsgCaptionErr;
                                strBtn = Resources.CMNbtnOK;
                                icnIcon = SystemIcons.Error;

                                stResult.bResult = false;
                            }
                        }
                        else if (rResult == ScrewDriverComm.Result.BUSY_PROCESS)
                        {
                            // 忙しい
                            strDlgMsg = Resources.CMNstrMsgSendFW_5;
                            // BUSY_PROCESS from the header step gets its own message,
                            // MSG_SendFW_5.
                            strCaption = Resources.CMNstrMsgCaptionErr;
                            strBtn = Resources.CMNbtnOK;
                            icnIcon = SystemIcons.Error;

                            stResult.bResult = false;
                        }
                        else if (rResult == ScrewDriverComm.Result.END_RCV_ERROR_HEADSIZE)
                        {
                            // ヘッダー情報なしかヘッダー情報不正
                            strDlgMsg = Resources.CMNstrMsgSendFW_6;
                            // The tool rejecting the header shows the same message as a local
                            // header check failure.
                            strCaption = Resources.CMNstrMsgCaptionErr;
                            strBtn = Resources.CMNbtnOK;
                            icnIcon = SystemIcons.Error;

                            stResult.bResult = false;
                        }
                        else
                        {
                            // データ送信エラー
                            strDlgMsg = Resources.CMNstrMsgSendFW_3;
                            strCaption = Resources.CMNstrMsgCaptionErr;
                            strBtn = Resources.CMNbtnOK;
                            icnIcon = SystemIcons.Error;

                            stResult.bResult = false;
                        }

                        // Closing order: file, progress form, port, then the result dialog.
                        fs.Close();
                        fmInProcess.Close();
                        // 受信終了処理
                        rResult = clsToolComm.ClosePort();
                        clsToolComm.Dispose();

                        Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(strCaption, strDlgMsg, strBtn, icnIcon, "", false);
                        fmMsgBoxHistoryDetails.ShowDialog(); 
                        fmMsgBoxHistoryDetails.Dispose();
                    }
                }
                else
                {
                    // データ送信エラー
                    fmInProcess.Close();
                    // 受信終了処理
                    rResult = clsToolComm.ClosePort();
                    // A missing file is detected after the port was opened, so the port is closed
                    // here before the error dialog.
                    clsToolComm.Dispose();

                    Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(
                        Resources.CMNstrMsgCaptionErr, 
                        Resources.CMNstrMsgSendFW_7, 
                        Resources.CMNbtnOK, 
                        SystemIcons.Error, 
                        "", 
                        false);

                    fmMsgBoxHistoryDetails.ShowDialog();
                    fmMsgBoxHistoryDetails.Dispose();
                    stResult.bResult = false;
                }
            }
            else
            {
                // データ受信エラー
                Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(Resources.CMNstrMsgCaptionErr, Resources.MSG_CSM07,
                                                                        Resources.CMNbtnOK, SystemIcons.Error, "", false);
                fmMsgBoxHistoryDetails.ShowDialog();
                fmMsgBoxHistoryDetails.Dispose();
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバモジュールを工場出荷状態に戻す
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> SetFactoryResettoTool(string strCOMport)
        {
            // Factory reset with twice the long timeout; errors are shown here by MessageBox.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOutLONG * 2);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                await Task.Run(() =>
                {
                    clsToolComm.SetFactoryResetData();
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    stResult.bResult = true;
                }
                else
                {
                    // データ受信エラー
                    MessageBox.Show(Resources.MSG_CSM27, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }

                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                MessageBox.Show(Resources.MSG_CSM07, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }       

        /// <summary>
        /// スクリュードライバモジュールから現在設定中パラメータを取得する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> GetNowParameter(string strCOMport, string strSerialNumber)
        {
            // Reads the current parameters into the public field rtnPinfo, with ToolModelType
            // taken from the given serial rather than from the tool.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                await Task.Run(() =>
                {
                    clsToolComm.ReadParameter();
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    string strModelNumber = "";
                    int iModelNumber = 0;

                    strModelNumber = CommonDefine.GenerateModelNumber(strSerialNumber);
                    // IndexOf returns -1 when the derived model is not in ListModelType, and that
                    // -1 is stored as the model type.
                    iModelNumber = CommonDefine.ListModelType.IndexOf(strModelNumber);

                    rtnPinfo = clsToolComm.ParameterInfo;
                    rtnPinfo.ToolModelType = iModelNumber;

                    stResult.bResult = true;
                }
                else
                {
                    // データ受信エラー
                    MessageBox.Show(Resources.MSG_CSM27, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    stResult.bResult = false;
                }

                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();
            }
            else
            {
                // データ受信エラー
                MessageBox.Show(Resources.MSG_CSM07, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバモジュールからデバッグログデータを受信する
        /// </summary>
        /// <param name="strCOMport">COMポート名</param>
        public async Task<ScrewDriverResult> GetDebugLogDataFromTool(string strCOMport, string strSno, string adress ,UInt32 count)
        {
            // The comm object receives address, count and serial and handles the data itself; this
            // method only maps the result code to a dialog.
            ScrewDriverResult stResult = new ScrewDriverResult(true, DateTime.Now, 0, "", 0, "", null);

            // 受信処理
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            string strDlgMsg = "";
            string strCaption = "";
            string strBtn = Resources.CMNbtnOK;
            Icon icnIcon = null;

            stResult.bResult = true;

            rResult = clsToolComm.OpenPort(strCOMport, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                // データ受信中
                Form_ComInProcess fmInProcess = new Form_ComInProcess(Resources.CMNstrMsgDebugLog_1);
                fmInProcess.StartPosition = FormStartPosition.CenterScreen;
                fmInProcess.Show();

                await Task.Run(() =>
                {
                    clsToolComm.GetDebugLogData(adress, count, strSno);
                });

                // プロセス終了を待つ
                rResult = await Wait4Processing2Complete(clsToolComm);

                if (rResult == ScrewDriverComm.Result.OK)
                {
                    strDlgMsg = Resources.CMNstrMsgDebugLog_3;
                    strCaption = Resources.CMNstrMsgCaptionInfo;
                    strBtn = Resources.CMNbtnOK;
                    icnIcon = null;

                    stResult.bResult = true;
                }
                else if (rResult == ScrewDriverComm.Result.WORKINFO_NOT_SAVED)
                {
                    // データ記録無し
                    strDlgMsg = Resources.CMNstrMsgDebugLog_2;
                    strCaption = Resources.CMNstrMsgCaptionInfo;
                    strBtn = Resources.CMNbtnOK;
                    icnIcon = SystemIcons.Warning;

                    stResult.bResult = false;
                }
                else
                {
                    // A folder access failure shows one extra error box before the general failure
                    // dialog.
                    if (rResult == ScrewDriverComm.Result.FOLDERACCESS_ERR)
                    {
                        MessageBox.Show(Resources.MSG_CEC02, Resources.CMNstrMsgCaptionBinErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // データ受信エラー
                    strDlgMsg = Resources.CMNstrMsgDebugLog_4;
                    strCaption = Resources.CMNstrMsgCaptionErr;
                    strBtn = Resources.CMNbtnOK;
                    icnIcon = SystemIcons.Error;

                    stResult.bResult = false;
                }

                fmInProcess.Close();
                // 受信終了処理
                rResult = clsToolComm.ClosePort();
                clsToolComm.Dispose();

                Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(strCaption, strDlgMsg, strBtn, icnIcon, "", false);
                fmMsgBoxHistoryDetails.ShowDialog();
                fmMsgBoxHistoryDetails.Dispose();
            }
            else
            {
                // データ受信エラー
                Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(Resources.CMNstrMsgCaptionErr, Resources.MSG_CSM07,
                                                                        Resources.CMNbtnOK, SystemIcons.Error, "", false);
                fmMsgBoxHistoryDetails.ShowDialog();
                fmMsgBoxHistoryDetails.Dispose();
                stResult.bResult = false;
            }

            return stResult;
        }

        /// <summary>
        /// スクリュードライバの抜き差し
        /// </summary>
        /// <param name="bFmOfst">オフセットAcquire接続画面	true:表示中</param>
        /// <param name="strSN">オフセットAcquire接続対象SerialNO</param>
        /// <param name="iM">ツールモード番号</param>
        /// <param name="bC">オフセット取得判定	true:CA、false:LA</param>
        /// <param name="fmHisDetails">遠隔参照のトラブルシューティング結果画面</param>
        /// <param name="bEP">パラメータ編集状態かどうか</param>
        public async void PlugUnplugUSB(Boolean bFmOfst, string strSN, int iM, Boolean bC, Object fmHisDetails, Boolean bEP)
        {
            // Called on each USB change. It compares a fresh scan with lstToolCOMportName to find
            // removed or added ports; removals mark tools disconnected or drop unregistered ones,
            // and additions are queued and paired one at a time. Afterwards the offset-acquire,
            // history-details and parameter-edit checks may ask the user about the new tool. Being
            // async void, overlapping calls can interleave at every await.
            Form_HistoryDetails fmDetails = null;
            bEditParam = bEP;

            // Waits in short delays until MakeToolList has moved rTaskResult away from PROCESSING,
            // so the comparison below uses a complete list and port snapshot.
            do
            {
                await Task.Delay(1);
            } while (rTaskResult == ScrewDriverComm.Result.PROCESSING);

            // The form is used only if it is a Form_HistoryDetails that is currently Enabled;
            // anything else leaves fmDetails null and skips the history-details check.
            if (fmHisDetails != null)
            {
                if (fmHisDetails.GetType().Equals(typeof(Form_HistoryDetails)))
                {
                    fmDetails = (Form_HistoryDetails)fmHisDetails;
                    if (!fmDetails.Enabled)
                    {
                        fmDetails = null;
                    }
                }
                else
                {
                    fmDetails = null;
                }
            }

            List<string> lstCurrentCOM = GetToolCOMportList();                  // 今挿さってるCOM一覧

            // 仕組み上、既に挿されていて、EYFMHの起動が遅い場合、このメソッドが複数回起動してしまうことで問題を引き起こすので、
            // 初期のUSB挿さり予定COM番号を補正する。元の接続確立を妨げない。
            Int32 i, iNum;
            string strPort, strIdTmp, strPortList, strDlgMsg;

            // For example, with COM3 already queued by a running call and COM3 and COM4 present,
            // only COM4 is compared here.
            iNum = lstToolCOMinsert.Count;
            if (iNum > 0)
            {
                for (i = 0; i < iNum; i++)
                {
                    lstCurrentCOM.Remove(lstToolCOMinsert[i]);
                }
            }

            Int32 idx;
            // More known ports than present ports means at least one was unplugged; equal counts
            // change nothing except the final log line.
            if (lstToolCOMportName.Count > lstCurrentCOM.Count)
            {
                // Disconnection process work
                // オフセットAcquireで先にツール選択してしまい、警告ダイアログが出ていたら修了しておく
                if (bFmOfst == false && fmMsgBoxWrongTool != null)
                {
                    // Outside offset mode an unplug disposes any open warning dialog. Its awaiting
                    // caller then finds the field null and skips its follow-up actions.
                    fmMsgBoxWrongTool.Dispose();
                    fmMsgBoxWrongTool = null;
                }

                // 抜いたとき
                // lstToolCOMportNameからlstCurrentCOMで定義されたものを抜くと抜かれたCOMだけのリストになる
                HashSet<string> Hash = new HashSet<string>(lstCurrentCOM);

                // Now lstToolCOMportName holds only the removed ports; it is rebuilt from
                // lstCurrentCOM after they are processed.
                lstToolCOMportName.RemoveAll(x => Hash.Contains(x));

                iNum = lstToolCOMportName.Count;
                if (iNum != 0)
                {
                    Int32 j;
                    iNum = lstCurrentCOM.Count;

                    strIdTmp = "[Event In]" + "Currently inserted port = ";
                    for (j = 0; j < iNum; j++)
                    {
                        strIdTmp = strIdTmp + PullOutCOMportNumber(lstCurrentCOM[j]) + ",";
                    }

                    CommonDefine.LogWriteLine("...", 0, strIdTmp);

                    iNum = lstToolCOMportName.Count;

                    strPortList = "Unplugged port = ";
                    for (j = 0; j < iNum; j++)
                    {
                        // 切断対象のCOMを特定する
                        strPort = PullOutCOMportNumber(lstToolCOMportName[j]);

                        // Tool entries store bare port names such as COM5, so the caption is
                        // reduced first and the lookups below compare bare names.
                        strPortList = strPortList + strPort + ",";

                        // COM切断対象を登録リストから優先して探す
                        idx = lstToolInfo.FindIndex(delegate (ToolInformation n) {
                            return n.COMname == strPort;
                        });

                        // 切断対象のCOMのインデックスを特定する
                        Int32 idxH = lstToolInfoHidden.FindIndex(delegate (ToolInformation n) {
                            return n.COMname == strPort;
                        });

                        // 登録リストか隠しツールリストに対象が存在する場合、Connected情報を書き換え
                        if (idx >= 0)
                        {
                            // 見つかったら切断対象履歴データのConnectedを切断にする
                            if (lstToolInfo[idx].HistoryFolder == "")
                            {
                                // 未登録ツール→削除する
                                lstToolInfo.RemoveAt(idx);
                            }
                            else
                            {
                                // Registered tools stay listed but are marked disconnected with an
                                // empty COM name; entries with an empty HistoryFolder were never
                                // registered and are removed instead.
                                lstToolInfo[idx].Connected = false;
                                lstToolInfo[idx].COMname = "";
                            }

                            strIdTmp = strPort + " port was pulled out.";
                            CommonDefine.LogWriteLine("...", 0, strIdTmp);

                            // ツールリスト再表示（リストコントロール）
                            ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, (Int32)State_USB.REMOVE, idx, null));
                        }
                        else if (idxH >= 0)
                        {
                            // Hidden tools are updated the same way, but no event is raised
                            // because they are not displayed.
                            if (lstToolInfoHidden[idxH].HistoryFolder == "")
                            {
                                // 未登録ツール→削除する
                                lstToolInfoHidden.RemoveAt(idxH);
                            }
                            else
                            {
                                lstToolInfoHidden[idxH].Connected = false;
                                lstToolInfoHidden[idxH].COMname = "";
                            }

                            strIdTmp = strPort + " port was pulled out.";
                            CommonDefine.LogWriteLine("...", 0, strIdTmp);
                        }

                        // A removed port is also dropped from the reserve queue so
                        // PairingReservedTool does not try to pair it.
                        idx = lstToolCOMreserve.IndexOf(strPort);
                        if (idx >= 0)
                        {
                            lstToolCOMreserve.RemoveAt(idx);
                        }
                    }

                    CommonDefine.LogWriteLine("...", 0, strPortList);

                    // The snapshot becomes the current scan minus any ports still queued for
                    // insertion.
                    lstToolCOMportName = new List<string>(lstCurrentCOM);
                }
            }
            else if(lstToolCOMportName.Count < lstCurrentCOM.Count)
            {
                // Connection process work
                // 挿さったとき
                // lstCurrentCOMからlstToolCOMportNameで定義されたものを抜くと挿されたCOMだけのリストになる
                HashSet<string> Hash = new HashSet<string>(lstToolCOMportName);

                // Now lstCurrentCOM holds only the newly added ports.
                lstCurrentCOM.RemoveAll(x => Hash.Contains(x));

                iNum = lstCurrentCOM.Count;
                if (iNum != 0)
                {
                    Int32 j;
                    iNum = lstToolCOMportName.Count;
                    strIdTmp = "[Event In]" + "Currently inserted port = ";
                    for (j = 0; j < iNum; j++)
                    {
                        strIdTmp = strIdTmp + PullOutCOMportNumber(lstToolCOMportName[j]) + ",";
                    }

                    CommonDefine.LogWriteLine("...", 0, strIdTmp);

                    // Records whether the insert queue was empty before this call. Only a call
                    // that found it empty runs the pairing loop below; overlapping calls just
                    // append their ports.
                    iNum = lstToolCOMinsert.Count;

                    strPortList = "Inserted port = ";
                    string addComName = "";     

                    for (j = 0; j < lstCurrentCOM.Count; j++)
                    {
                        // A port already queued is not added twice.
                        if (lstToolCOMinsert.Contains(lstCurrentCOM[j]) == false)
                        {
                            // 追加対象のCOMを登録する
                            lstToolCOMinsert.Add(lstCurrentCOM[j]);
                            strPortList = strPortList + PullOutCOMportNumber(lstCurrentCOM[j]) + ",";
                            strIdTmp = PullOutCOMportNumber(lstCurrentCOM[j]) + " port plugged in.";
                            CommonDefine.LogWriteLine("...", 0, strIdTmp);

                            // Keeps the last newly added port; the history-details and
                            // parameter-edit checks use it to find the tool just paired.
                            addComName = PullOutCOMportNumber(lstCurrentCOM[j]);    // for 履歴詳細画面
                        }
                    }

                    CommonDefine.LogWriteLine("...", 0, strPortList);

                    if (iNum == 0)
                    {
                        CommonDefine.LogWriteLine("...", 0, "新規挿入COMポート処理開始");

                        // ツール接続時の一連の確認処理（処理中に追加されたCOMも含めて処理する）
                        for (idx = 0; idx < lstToolCOMinsert.Count; idx++)
                        {
                            // The loop reads Count on every pass, so ports appended by overlapping
                            // calls while a pairing awaits are handled here as well.
                            var strTempCOM = await PlugUnplugUSBsub(lstToolCOMinsert[idx], bFmOfst, strSN, iM, bC);

                            // A non-null return means the target tool was found while the
                            // wrong-tool dialog was open. Its port is kept so the reconnect answer
                            // below can register it.
                            if (strTempCOM != null)
                            {
                                // オフセットAcquire	正確なツールを接続してもらうための処理
                                strOffsetCOM = strTempCOM;
                            }
                        }

                        // The queue is cleared only after every queued port was handled, and the
                        // snapshot is then refreshed from a new scan.
                        lstToolCOMinsert.Clear();

                        // ツール確認が終わったので、もう一度接続リストと比較して判定
                        lstCurrentCOM = GetToolCOMportList();
                        lstToolCOMportName = new List<string>(lstCurrentCOM);

                        // Nowのオフセット作成対象がもし違うものだったら
                        if (bFmOfst)
                        {
                            idx = lstToolInfo.FindIndex(delegate (ToolInformation n)
                            {
                                return n.SerialNumber == strSN;
                            });

                            // もし、オフセット作成対象ツールはあるが、未接続状態だったら
                            if (idx >= 0 && lstToolInfo[idx].Connected == false && fmMsgBoxWrongTool == null)
                            {
                                // Shown only when the target serial is listed but not connected,
                                // and no other warning dialog is open.
                                strDlgMsg = Resources.MSG_CSM16 + Environment.NewLine;
                                strDlgMsg = strDlgMsg + Resources.MSG_CSM17;

                                fmMsgBoxWrongTool = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, strDlgMsg, Resources.CMNbtnQuit, Resources.CMNbtnReconnect, true, false, false);

                                // ShowDialog runs a nested message loop, so further plug events
                                // can run while it is open and may dispose this dialog.
                                DialogResult rslt = fmMsgBoxWrongTool.ShowDialog();

                                if (fmMsgBoxWrongTool != null)
                                {
                                    fmMsgBoxWrongTool.Dispose();
                                    fmMsgBoxWrongTool = null;

                                    if (rslt == DialogResult.Yes)
                                    {
                                        // Yes registers the tool found on strOffsetCOM (bTry
                                        // false), raises ADD with its index and clears
                                        // strOffsetCOM; any other answer raises FORCED_CLOSE with
                                        // no list.
                                        await ConnectionInitialProcInOffset(strOffsetCOM, strSN, iM, bC, false);

                                        // 最後に取得した一番若いツールのCOM名称を取得して
                                        Int32 iNow = lstToolInfo.FindIndex(delegate (ToolInformation n) {
                                            return n.COMname == PullOutCOMportNumber(strOffsetCOM);
                                        });

                                        // 画面描画のイベントを発生。
                                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, (Int32)State_USB.ADD, iNow, null));

                                        // オフセット作成用ツール接続チェックは済んだので、次へ
                                        strOffsetCOM = null;
                                    }
                                    else
                                    {
                                        // ツール接続しなおし、ツール選択しなおし終了させる
                                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.FORCED_CLOSE, null, (Int32)State_USB.DONTCARE, -1, null));
                                    }
                                }
                            }
                        }


                        /////////////////////////////// 履歴詳細からの確認を必要とするツールの接続状態チェック＆編集中パラメータのツールチェック  //////////////////////////////

                        // 履歴詳細を出している状態で、違うツールを挿していたら、警告を出す
                        if (fmDetails != null && fmDetails.IsDisposed == false)
                        {

                            // 挿されたツールを特定する
                            idx = lstToolInfo.FindIndex(delegate (ToolInformation n) {
                                return n.COMname == addComName;
                            });

                            // ツールの型番がある、かつ、違うツールを同時に挿していたら
                            if (idx != -1 && lstToolInfo[idx].SerialNumber != strSN && fmMsgBoxWrongTool == null)
                            {
                                // Warns when the tool just paired is not the one strSN names while
                                // the history-details form is open; Yes raises ADD_HisDetails with
                                // that tool's index.
                                fmMsgBoxWrongTool = new Form_MessageDialog(
                                    Resources.CMNstrMsgTitleConfirmation,
                                    Resources.MSG_FMN50,
                                    Resources.CMNbtnNO,
                                    Resources.CMNbtnYES, true, false, true);

                                DialogResult rslt = fmMsgBoxWrongTool.ShowDialog();

                                if (fmMsgBoxWrongTool != null)
                                {
                                    fmMsgBoxWrongTool.Dispose();
                                    fmMsgBoxWrongTool = null;

                                    // パラ呼び出し元返事更新
                                    if (rslt == DialogResult.Yes)
                                    {
                                        // SYNETIX.cを動かして、
                                        // フォーム表示、画面上の表示更新を行わせて、終了
                                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, (Int32)State_USB.ADD_HisDetails, idx, null));
                                    }

                                    // Whatever the answer, ports queued while the dialog was open
                                    // are paired now; PairingReservedTool is not awaited.
                                    PairingReservedTool();
                                }
                            }
                        }


                        // パラメータを編集しているにもかかわらず、別のツールを接続した場合
                        if (bFmOfst == false && bEditParam == true)
                        {
                            idx = lstToolInfo.FindIndex(delegate (ToolInformation n)
                            {
                                return n.COMname == addComName;
                            });

                            // ツールの型番がある、かつ、違うツールを同時に挿していたら
                            if (idx != -1 && fmMsgBoxWrongTool == null)
                            {
                                // In parameter-edit mode any newly paired tool triggers the
                                // question. Yes raises ADD_EditParam for it, and No raises ADD
                                // with index -1 so only the list is refreshed.
                                strDlgMsg = Resources.MSG_FMN05 + Environment.NewLine;
                                strDlgMsg = strDlgMsg + Resources.MSG_CCD15;

                                fmMsgBoxWrongTool = new Form_MessageDialog(
                                    Resources.CMNstrMsgTitleConfirmation,
                                    strDlgMsg,
                                    Resources.CMNbtnNO,
                                    Resources.CMNbtnYES, true, false, true);

                                DialogResult rslt = fmMsgBoxWrongTool.ShowDialog();

                                if (fmMsgBoxWrongTool != null)
                                {
                                    fmMsgBoxWrongTool.Dispose();
                                    fmMsgBoxWrongTool = null;

                                    // パラ呼び出し元返事更新
                                    // SYNETIX.cを動かして、
                                    // フォーム表示、画面上の表示更新を行わせて、終了
                                    if (rslt == DialogResult.Yes)
                                    {
                                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, (Int32)State_USB.ADD_EditParam, idx, null));
                                    }
                                    else
                                    {
                                        // SYNETIX.cを動かして、ツールリストをパラ編集画面に再設定させるだけさせる
                                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, (Int32)State_USB.ADD, -1, null));
                                    }

                                    // As above, ports queued during the dialog are paired after it
                                    // closes.
                                    PairingReservedTool();

                                }
                            }
                        }
                    }
                    else 
                    {
                        lstToolCOMportName = new List<string>(lstCurrentCOM);
                    }

                }
            }


            // Logs the snapshot as it stands after this call, for matching against the earlier
            // entry log.
            iNum = lstToolCOMportName.Count;

            strIdTmp = "[Event Out]" + "Currently inserted port = ";
            for (i = 0; i < iNum; i++)
            {
                strIdTmp = strIdTmp + PullOutCOMportNumber(lstToolCOMportName[i]) + ",";
            }

            CommonDefine.LogWriteLine("...", 0, strIdTmp);
        }

        private async Task<string> PlugUnplugUSBsub(String strCOM, Boolean bFmOfst, string strSN, int iM, Boolean bC)
        {
            // Handles one queued port in one of three ways: offset-mode checking, queueing while a
            // warning dialog is open, or interactive pairing. Only the offset branch can return
            // non-null.
            string strPort = PullOutCOMportNumber(strCOM);
            string strRtn = null;

            if (bFmOfst)
            {
                // First pass with bTry true reads the tool and decides; it registers the tool only
                // when bC is true and the serial differs.
                var rslt = await ConnectionInitialProcInOffset(strCOM, strSN, iM, bC, true);

                if (rslt == CommonDefine.SYNETIX_RESULT.OK)
                {
                    // 警告表示中の場合
                    if (fmMsgBoxWrongTool != null)
                    {
                        // While the warning dialog is open, its Yes button is enabled and the port
                        // returned, so PlugUnplugUSB registers it if the user chooses to
                        // reconnect.
                        fmMsgBoxWrongTool.ChangeEnableYESbtn(true);

                        // もし、警告で止まっていた場合は、
                        strRtn = strCOM;
                    }
                    else
                    {
                        // With no dialog open, a second pass with bTry false registers the
                        // matching tool before the ADD event.
                        await ConnectionInitialProcInOffset(strCOM, strSN, iM, bC, false);

                        // 最後に取得した一番若いツールのCOM名称を取得して
                        Int32 iNow = lstToolInfo.FindIndex(delegate (ToolInformation n) {
                            return n.COMname == strPort;
                        });

                        // 画面描画のイベントを発生。
                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, (Int32)State_USB.ADD, iNow, null));
                    }
                }
                else if (rslt != CommonDefine.SYNETIX_RESULT.TOOL_NOTARGET)
                {
                    // もし、オフセットをAcquireするツール対象でツールを挿したが、接続中でなかったら
                    if (lstToolCOMreserve.Contains(strPort) == false)
                    {
                        // Any result other than OK or TOOL_NOTARGET, a different listed model or a
                        // read failure, parks the port once in the reserve queue.
                        lstToolCOMreserve.Add(strPort);
                    }
                }
            }
            else if(bFmOfst == false && fmMsgBoxWrongTool != null)
            {
                // 警告表示とかさせてる最中だったら
                lstToolCOMreserve.Add(strPort);
            }
            else
            {
                // Normal mode pairs interactively, then raises ADD with the index of the tool now
                // on this port, or -1 if none is listed there.
                await ConnectionInitialProc(strCOM);

                // 最後に取得した一番若いツールのCOM名称を取得して
                Int32 iNow = lstToolInfo.FindIndex(delegate (ToolInformation n) {
                    return n.COMname == strPort;
                });

                // 画面描画のイベントを発生。
                ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, (Int32)State_USB.ADD, iNow, null));
            }

            return strRtn;
        }

        public async void PairingReservedTool()
        {
            // Pairs queued ports from the end of the queue backward. After each awaited pairing,
            // the backup copy is used to see whether that port is still queued, since an unplug
            // may have removed it. If it is, the tool's index (or -1 on failure) is raised with
            // ADD and the entry removed.
            List<string> lstToolCOMreserveBak = new List<string>(lstToolCOMreserve);
            Int32 iNum = lstToolCOMreserve.Count();
            if (iNum != 0)
            {
                Int32 j = iNum - 1;

                while (j >= 0)
                {
                    Boolean bRtn = await ConnectionInitialProc(lstToolCOMreserve[j]);

                    Int32 i = lstToolCOMreserve.FindIndex(delegate (string n) {
                        return n == lstToolCOMreserveBak[j];
                    });

                    if (i >= 0)
                    {
                        if (bRtn == true)
                        {
                            // 最後に取得した一番若いツールのCOM名称を取得して
                            i = lstToolInfo.FindIndex(delegate (ToolInformation n) {
                                return n.COMname == lstToolCOMreserve[j];
                            });
                        }else
                        {
                            i = -1;
                        }

                        // 画面描画のイベントを発生。
                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, (Int32)State_USB.ADD, i, null));

                        lstToolCOMreserve.RemoveAt(j);
                    }
                    else
                    {
                        // If the port left the queue during pairing, ADD is still raised so the
                        // list is redrawn.
                        ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, (Int32)State_USB.ADD, i, null));
                    }
                    j--;
                }
            }
        }

        public void ChangeSerialNOofTool(string strSno, string strMno, string strCname, ParameterInfo clsP, int iMIA, string[] FWVersion)
        {
            // The port must belong to a listed tool; otherwise idx is -1 and the indexer below
            // throws.
            int idx = lstToolInfo.FindIndex(delegate (ToolInformation n) {
                return n.COMname == strCname;
            });

            // 変更前のツールを未接続状態に更新する
            lstToolInfo[idx].Connected = false;
            lstToolInfo[idx].COMname = null;

            // Registers the new serial on the same port, so the old entry stays listed as
            // disconnected and the new serial is found, restored or created.
            CheckAndUpdateHistory(strSno, strMno, strCname, clsP, iMIA, true, FWVersion);

            // 更新指示。ただし、引数が違うので専用として作成
            ToolInfoPlugEvent(this, new ToolInfoEventArgs(ScrewDriverComm.Result.OK, lstToolInfo, (Int32)State_USB.ADD, iHideNumber, strSno));
        }

        public List<ToolInformation> GetToolList()
        {
            // Returns the live list, not a copy; changes by the caller affect this manager.
            return lstToolInfo;
        }

        public List<ToolInformation> GetHiddenToolList()
        {
            // Also the live list.
            return lstToolInfoHidden;
        }

        public void SetToolList(List<ToolInformation> lstTI)
        {
            // Copies the given list into a new List; the ToolInformation objects themselves are
            // shared.
            lstToolInfo = new List<ToolInformation>(lstTI);
        }

        public void SetHiddenToolList(List<ToolInformation> lstHTI)
        {
            // Same shallow copy for the hidden list.
            lstToolInfoHidden = new List<ToolInformation>(lstHTI);
        }

        public void DeleteToolList(ToolInformation stTI, Boolean bHidden)
        {
            // With bHidden the entry is appended to the hidden list first. Then the first visible
            // entry with the same serial is removed; a serial not in lstToolInfo makes
            // RemoveAt(-1) throw.
            if (bHidden)
            {
                lstToolInfoHidden.Add(stTI);
            }

            int idx = lstToolInfo.FindIndex(delegate(ToolInformation n) {
                return n.SerialNumber == stTI.SerialNumber;
            });

            lstToolInfo.RemoveAt(idx);
        }

        public void RemoveHiddenToolList(int idHTT)
        {
            // Takes an index into the hidden list as shown to the caller.
            lstToolInfoHidden.RemoveAt(idHTT);
        }

        public void ChangeEditParamState(bool bEP)
        {
            // Read by PlugUnplugUSB after pairing to decide on the parameter-edit warning.
            bEditParam = bEP;
        }

        /// <summary>
        /// スクリュードライバの接続を確立させる（シリアルNO・モデル型番・パラメータ・メインテ期間）
        /// </summary>
        /// <param name="strCOMname">COM名称</param>
        private async Task<Boolean> ConnectionInitialProc(string strCOMname)
        {
            // 受信処理
            string
                strModelNumber = "",
                strSerialNumber = "",
                strToolModelName = "",
                strDlgMsg = "";
            
            // Runs the interactive pairing for one port: model, serial (with manual entry if
            // unknown), user confirmation, parameters, maintenance alarm, clock check and optional
            // set, firmware version, then registration. It returns true only when registration is
            // reached, and every exit to DONE closes the port and the connection form.
            ScrewDriverComm.Result rResult;

            ParameterInfo clsPinfo = new ParameterInfo();
            // Passed to Wait4ButtonClick for the clock display; updated by the clock read.
            DateTime dtTOOL = DateTime.Now, dtNOW = DateTime.Now;
            Boolean bRtn = true;

            // iToolModelNumber stays -1 until a model is read, which makes a retry after a timeout
            // restart from the model query.
            int
                iToolModelNumber = -1,
                iModelNumber = 0,
                iMainteAlarm = 0;

            // Eight firmware fields filled in STATE_GET_VERSION and handed to
            // CheckAndUpdateHistory.
            string[] strFwVer = new string[8];

            // The port is opened by its bare name, for example COM5 from a caption ending in
            // (COM5); the form shows the full caption.
            string strPort = PullOutCOMportNumber(strCOMname);
            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            rResult = clsToolComm.OpenPort(strPort, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                Form_ToolInitialConnection fmTIconnect = new Form_ToolInitialConnection();

                // ボタン操作結果を受け取るためのEvent
                fmTIconnect.ToolInitConnectEvent += new Form_ToolInitialConnection.ToolInitConnectEventHandler(CallBackToolInitConnectEvent);
                // Button presses arrive through CallBackToolInitConnectEvent, which sets FTbutoon
                // and FTserialNoEntered for Wait4ButtonClick and STATE_SET_SERIALNO.
                fmTIconnect.Owner = _owner;

                // 画面を表示して、COMポート番号を表示させる
                fmTIconnect.Show();
                fmTIconnect.IndicateCOMno(strCOMname);

                // 最初はツールモデル番号取得から
                StateParing = STATE_TOOLPARING.STATE_GET_TOOLMODELNUM;

                do
                {
                    switch (StateParing)
                    {
                        /////////////////////////////// ツールモデル番号取得処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_GET_TOOLMODELNUM:
                            await Task.Run(() =>
                            {
                                clsToolComm.ReadToolModelNumber();
                            });

                            rResult = await Wait4Processing2Complete(clsToolComm);
                            if (rResult == ScrewDriverComm.Result.OK)
                            {
                                strToolModelName = clsToolComm.ModelNumber;
                                // The model reported by the tool must appear in ListModelType;
                                // otherwise the tool is rejected as not a target.
                                iToolModelNumber = CommonDefine.ListModelType.IndexOf(strToolModelName);

                                if (iToolModelNumber >= 0)
                                {
                                    StateParing = STATE_TOOLPARING.STATE_GET_SERIALNO;
                                }
                                else
                                {
                                    StateParing = STATE_TOOLPARING.STATE_GET_TOOLMODELNUM_NG;
                                }
                            }
                            else if (rResult == ScrewDriverComm.Result.READTIMEOUT)
                            {
                                // Only a read timeout leads to the retry screen; other failures
                                // are treated as a non-target tool.
                                StateParing = STATE_TOOLPARING.STATE_ERR_COMFAIL;
                            }
                            else
                            {
                                StateParing = STATE_TOOLPARING.STATE_GET_TOOLMODELNUM_NG;
                            }
                            break;

                        /////////////////////////////// Serial NO取得処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_GET_SERIALNO:
                            // スレッド化してスクリュードライバにSerialNOを問い合わせる → 機種確認
                            await Task.Run(() =>
                            {
                                clsToolComm.ReadSerialNumber();
                            });

                            rResult = await Wait4Processing2Complete(clsToolComm);
                            if (rResult == ScrewDriverComm.Result.OK)
                            {
                                strSerialNumber = clsToolComm.SerialNumber;
                                // The model derived from the serial must also be listed; if not,
                                // the user is asked to enter a serial.
                                strModelNumber = CommonDefine.GenerateModelNumber(strSerialNumber);
                                iModelNumber = CommonDefine.ListModelType.IndexOf(strModelNumber);

                                if (iModelNumber >= 0)
                                {
                                    // 機種情報があったのでGO
                                    fmTIconnect.IndicateNumber(strModelNumber, strSerialNumber);
                                    fmTIconnect.SetActionButtonText(strPairing, true);

                                    // Only now is the pairing button enabled and the user asked to
                                    // confirm.
                                    StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                                }
                                else
                                {
                                    // 機種情報なし
                                    StateParing = STATE_TOOLPARING.STATE_ERR_SERIALNO;
                                }
                            }
                            else if (rResult == ScrewDriverComm.Result.READTIMEOUT)
                            {
                                // 通信エラー（タイムアウト）原因不明
                                StateParing = STATE_TOOLPARING.STATE_ERR_COMFAIL;
                            }
                            else
                            {
                                // パラメータがおかしい
                                StateParing = STATE_TOOLPARING.STATE_ERR_SERIALNO;
                            }
                            break;

                        /////////////////////////////// ペアリング確認処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_CONFIRM_PARING:
                            // 音を出して起こさせる
                            CommonDefine.MakeSoundToolUSB();

                            // Wait4ButtonClick resets FTbutoon and returns on the first button
                            // event; ACTION continues pairing and any other button cancels.
                            await Wait4ButtonClick(fmTIconnect, clsToolComm, dtNOW, dtTOOL);

                            if (FTbutoon == Form_ToolInitialConnection.Button.ACTION)
                            {
                                // ペアリング（history作らない）→ パラメータ読み出し へ
                                StateParing = STATE_TOOLPARING.STATE_GET_PARAMETER;
                            }
                            else
                            {
                                // ペアリング中止（history作らない）
                                StateParing = STATE_TOOLPARING.STATE_CONFIRM_UNPLUG_CABLE;
                            }
                            break;

                        // Cancel path: after the notice, port and form are closed and false is
                        // returned without registering anything.
                        case STATE_TOOLPARING.STATE_CONFIRM_UNPLUG_CABLE:
                            strDlgMsg = Resources.MSG_CSM18 + Environment.NewLine;
                            strDlgMsg = strDlgMsg + Resources.MSG_CSM19;

                            Form_MessageDialog fmMsgBoxConfirmation = new Form_MessageDialog(
                            Resources.CMNstrMsgTitleConfirmation, strDlgMsg, "", Resources.CMNbtnOK, false, false, true);

                            fmMsgBoxConfirmation.ShowDialog();
                            fmMsgBoxConfirmation.Dispose();

                            // 受信終了処理
                            rResult = clsToolComm.ClosePort();
                            clsToolComm.Dispose();

                            fmTIconnect.Close();

                            StateParing = STATE_TOOLPARING.STATE_DONE;
                            bRtn = false;
                            break;

                        /////////////////////////////// パラメータ読み出し処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_GET_PARAMETER:
                            // スレッド化してドライバにパラメータを問い合わせる
                            await Task.Run(() =>
                            {
                                clsToolComm.ReadParameter();
                            });

                            // プロセス終了を待つ
                            rResult = await Wait4Processing2Complete(clsToolComm);
                            if (rResult == ScrewDriverComm.Result.OK)
                            {
                                // Only the model type of the parameters read is replaced; all
                                // other values are kept as the tool sent them.
                                clsPinfo = clsToolComm.ParameterInfo;

                                // パラメータのUI状態から不一致を解消するために、読んだ型番でオーバライドする
                                clsPinfo.ToolModelType = iModelNumber;

                                // ToolMode 3 or 5 and ToolMode 2 or 4 each show an informational
                                // dialog with the connection form hidden; pairing continues in
                                // every case.
                                if (clsPinfo.ToolMode == 3 || clsPinfo.ToolMode == 5)
                                {
                                    fmTIconnect.Hide();

                                    strDlgMsg = Resources.MSG_FOT31 + Environment.NewLine + Resources.MSG_FOT32;

                                    Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(
                                       Resources.CMNstrMsgCaptionInfo, strDlgMsg, Resources.CMNbtnOK, null, "", false);

                                    fmMsgBoxHistoryDetails.ShowDialog();
                                    fmMsgBoxHistoryDetails.Dispose();
                                }
                                else if (clsPinfo.ToolMode == 2 || clsPinfo.ToolMode == 4) 
                                {
                                    fmTIconnect.Hide();

                                    strDlgMsg = Resources.MSG_CSM23 + Environment.NewLine + Resources.MSG_CSM24;

                                    Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(
                                       Resources.CMNstrMsgCaptionInfo, strDlgMsg, Resources.CMNbtnOK, null, "", false);

                                    fmMsgBoxHistoryDetails.ShowDialog();
                                    fmMsgBoxHistoryDetails.Dispose();
                                }

                                // Both dialogs and the no-dialog case continue to the maintenance
                                // alarm read.
                                StateParing = STATE_TOOLPARING.STATE_GET_MAINTE_ALARM;
                            }
                            else
                            {
                                // パラメータがおかしい
                                MessageBox.Show(_owner, Resources.MSG_CSM20, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                // Every read failure from here on returns to the pairing
                                // confirmation, so pressing the button again restarts from the
                                // parameter read.
                                fmTIconnect.SetActionButtonText(strPairing, true);
                                StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                            }
                            break;

                        /////////////////////////////// メンテナンス期間取得処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_GET_MAINTE_ALARM:
                            // Shown again in case a mode dialog hid it above.
                            fmTIconnect.Show();

                            // スレッド化してドライバにメンテナンス間隔を問い合わせる
                            await Task.Run(() =>
                            {
                                clsToolComm.ReadMainteIntervalAlarm();
                            });

                            // プロセス終了を待つ
                            rResult = await Wait4Processing2Complete(clsToolComm);
                            if (rResult == ScrewDriverComm.Result.OK)
                            {
                                iMainteAlarm = clsToolComm.MainteIntervalAlarm;
                                StateParing = STATE_TOOLPARING.STATE_GET_RTC;
                            }
                            else
                            {
                                MessageBox.Show(_owner, Resources.MSG_CSM10, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                fmTIconnect.SetActionButtonText(strPairing, true);
                                StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                            }
                            break;

                        /////////////////////////////// 日時取得処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_GET_RTC:
                            // The timeout is doubled only for the clock read and restored
                            // afterwards, because the same connection continues with other
                            // commands.
                            int iTOValue = clsToolComm.getTimeOutValue();
                            clsToolComm.chgTimeOutValue(ScrewDriverComm.COM_ReadTimeOut * 2);

                            await Task.Run(() =>
                            {
                                clsToolComm.ReadRTC();
                            });

                            // プロセス終了を待つ
                            rResult = await Wait4Processing2Complete(clsToolComm);
                            clsToolComm.chgTimeOutValue(iTOValue);

                            if (rResult == ScrewDriverComm.Result.OK)
                            {
                                // 受信データ格納
                                dtTOOL = clsToolComm.ToolRTC;

                                // 現在時刻取得
                                dtNOW = DateTime.Now;

                                // 時刻確認
                                TimeSpan dtDif = (dtTOOL - dtNOW);
                                // tsNeg10 holds +10 s and tsPos10 holds -10 s. The test accepts a
                                // tool clock strictly within 10 seconds either way, so 9 s fast
                                // passes and exactly 10 s does not.
                                TimeSpan tsNeg10 = new TimeSpan(0, 0, 10);
                                TimeSpan tsPos10 = new TimeSpan(0, 0, -10);

                                // TOOLの時刻が現在時刻＋-10秒の範囲内なら
                                if (dtDif > tsPos10 && dtDif < tsNeg10)
                                {
                                    // 日時差分がなければ設定はしない
                                    CommonDefine.MakeSoundToolUSB();

                                    StateParing = STATE_TOOLPARING.STATE_GET_VERSION;
                                }
                                else
                                {
                                    // 確認（日時）画面へ
                                    StateParing = STATE_TOOLPARING.STATE_CONFIRM_RTC;
                                }

                                // A non-zero battery flag overrides a good clock: the warning is
                                // shown and the clock confirmation is forced.
                                if (clsToolComm.ToolRTCbattery != 0)
                                {
                                    // RTC電池切れのときは、常に警告を出して、設定を促す
                                    strDlgMsg =
                                        Resources.MSG_FDO07 + Environment.NewLine +
                                        Resources.MSG_FDO08 + Environment.NewLine;

                                    strDlgMsg =
                                        strDlgMsg +
                                        Resources.MSG_FDO09 + Environment.NewLine +
                                        Resources.MSG_FDO10 + Environment.NewLine;

                                    strDlgMsg =
                                        strDlgMsg +
                                        Resources.MSG_FDO11;

                                    Form_MessageDialog fmMsgBoxHistoryDetails = new Form_MessageDialog(
                                        Resources.CMNstrMsgCaptionWarning, strDlgMsg, "", Resources.CMNbtnOK, false, false, true);
                                    fmMsgBoxHistoryDetails.ShowDialog(_owner); 
                                    fmMsgBoxHistoryDetails.Dispose();

                                    // 確認（日時）画面へ
                                    StateParing = STATE_TOOLPARING.STATE_CONFIRM_RTC;
                                }
                            }
                            else if (rResult == ScrewDriverComm.Result.NOT_INITIALIZED)
                            {
                                // no set date and time yet
                                dtTOOL = new DateTime(1900, 1, 1, 0, 0, 0);

                                // 確認（日時）画面へ
                                StateParing = STATE_TOOLPARING.STATE_CONFIRM_RTC;
                            }
                            else
                            {
                                // データ受信エラー
                                MessageBox.Show(Resources.MSG_CSM09, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                // A clock read error sends the user back to the pairing button,
                                // which restarts from the parameter read.
                                fmTIconnect.SetActionButtonText(strPairing, true);
                                StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                            }
                            break;

                        /////////////////////////////// 日時確認処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_CONFIRM_RTC:
                            // 音を出して起こさせる
                            CommonDefine.MakeSoundToolUSB();

                            //日時確認用ラベルの色を変えて確認を促す
                            fmTIconnect.IndicateClockSetting(dtNOW, dtTOOL);

                            // The action button now shows the OK caption. ACTION writes the PC
                            // time; any other button skips the clock and continues to the version
                            // read.
                            fmTIconnect.SetActionButtonText(btnDone, true);

                            await Wait4ButtonClick(fmTIconnect, clsToolComm, dtNOW, dtTOOL);

                            if (FTbutoon == Form_ToolInitialConnection.Button.ACTION)
                            {
                                // 日時設定
                                StateParing = STATE_TOOLPARING.STATE_SET_RTC;
                            }
                            else
                            {
                                // バージョン取得へ
                                StateParing = STATE_TOOLPARING.STATE_GET_VERSION;
                            }
                            break;

                        /////////////////////////////// 日時設定処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_SET_RTC:
                            int iTOValue2 = clsToolComm.getTimeOutValue();
                            clsToolComm.chgTimeOutValue(ScrewDriverComm.COM_ReadTimeOut * 2);

                            await Task.Run(() =>
                            {
                                // The time sent is the moment of sending, not the dtNOW shown on
                                // screen.
                                clsToolComm.WriteRTC(DateTime.Now);
                            });

                            // プロセス終了を待つ
                            rResult = await Wait4Processing2Complete(clsToolComm);
                            clsToolComm.chgTimeOutValue(iTOValue2);

                            // On failure the timeout is still restored above, before the user
                            // returns to the pairing button.
                            if (rResult == ScrewDriverComm.Result.OK)
                            {
                                // 音を出して起こさせる
                                CommonDefine.MakeSoundToolUSB();

                                StateParing = STATE_TOOLPARING.STATE_GET_VERSION;
                            }
                            else
                            {
                                MessageBox.Show(_owner, Resources.MSG_CSM11, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                fmTIconnect.SetActionButtonText(strPairing, true);
                                StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                            }
                            break;

                        /////////////////////////////// バージョン（UUID）取得処理 //////////////////////////////
                        case STATE_TOOLPARING.STATE_GET_VERSION:
                            await Task.Run(() =>
                            {
                               clsToolComm.GetFirmwareVer();
                            });

                            // プロセス終了を待つ
                            rResult = await Wait4Processing2Complete(clsToolComm);

                            if(rResult == ScrewDriverComm.Result.OK)
                            {
                                // UUID_Distinationを格納
                                byte[][] bTmp = clsToolComm.Payload;

                                // ドライバコードID
                                byte[] bTemp = new byte[16];
                                // Same layout as FormatFwVersion decodes: three 16-byte ASCII
                                // fields, a 32-bit value, three dotted four-byte versions and a
                                // 16-bit value from the first packet.
                                Array.Clear(bTemp, 0, 16);

                                Array.Copy(bTmp[0], 0 + 0, bTemp, 0, 16);
                                strFwVer[0] = Encoding.ASCII.GetString(bTemp);

                                Array.Clear(bTemp, 0, 16);
                                Array.Copy(bTmp[0], 0 + 16, bTemp, 0, 16);
                                strFwVer[1] = Encoding.ASCII.GetString(bTemp);

                                Array.Clear(bTemp, 0, 16);
                                Array.Copy(bTmp[0], 0 + 32, bTemp, 0, 16);
                                strFwVer[2] = Encoding.ASCII.GetString(bTemp);

                                bTemp = new byte[4];
                                Array.Clear(bTemp, 0, 4);

                                Array.Copy(bTmp[0], 0 + 48, bTemp, 0, 4);
                                strFwVer[3] = BitConverter.ToUInt32(bTemp, 0).ToString();

                                bTemp = new byte[1];
                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 52, bTemp, 0, 1);
                                strFwVer[4] = bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 53, bTemp, 0, 1);
                                strFwVer[4] = strFwVer[4] + "." + bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 54, bTemp, 0, 1);
                                strFwVer[4] = strFwVer[4] + "." + bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 55, bTemp, 0, 1);
                                strFwVer[4] = strFwVer[4] + "." + bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 56, bTemp, 0, 1);
                                strFwVer[5] = bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 57, bTemp, 0, 1);
                                strFwVer[5] = strFwVer[5] + "." + bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 58, bTemp, 0, 1);
                                strFwVer[5] = strFwVer[5] + "." + bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 59, bTemp, 0, 1);
                                strFwVer[5] = strFwVer[5] + "." + bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 60, bTemp, 0, 1);
                                strFwVer[6] = bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 61, bTemp, 0, 1);
                                strFwVer[6] = strFwVer[6] + "." + bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 62, bTemp, 0, 1);
                                strFwVer[6] = strFwVer[6] + "." + bTemp[0].ToString();

                                Array.Clear(bTemp, 0, 1);
                                Array.Copy(bTmp[0], 0 + 63, bTemp, 0, 1);
                                strFwVer[6] = strFwVer[6] + "." + bTemp[0].ToString();

                                bTemp = new byte[2];
                                Array.Clear(bTemp, 0, 2);

                                Array.Copy(bTmp[0], 0 + 64, bTemp, 0, 2);
                                strFwVer[7] = BitConverter.ToUInt16(bTemp, 0).ToString();

                                StateParing = STATE_TOOLPARING.STATE_HISTORYCHECK;
                            }
                            else
                            {
                                MessageBox.Show(Resources.MSG_CSM26, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                fmTIconnect.SetActionButtonText(strPairing, true);
                                StateParing = STATE_TOOLPARING.STATE_CONFIRM_PARING;
                            }
                            break;

                        /////////////////////////////// 履歴保存処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_HISTORYCHECK:
                            // Registers with the bare port name. The port is then closed, so later
                            // commands reopen it by that name.
                            CheckAndUpdateHistory(strSerialNumber, strModelNumber, strPort, clsPinfo, iMainteAlarm, true, strFwVer);

                            // 受信終了処理
                            rResult = clsToolComm.ClosePort();
                            clsToolComm.Dispose();

                            fmTIconnect.Close();

                            StateParing = STATE_TOOLPARING.STATE_DONE;
                            bRtn = true;                                       // ペアリング正常終了（本体画面で作業履歴一覧を更新する）
                            break;

                        /////////////////////////////// ペアリング失敗処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_ERR_COMFAIL:
                            // 確認（再試行）画面へ
                            fmTIconnect.IndicateError(strRetryMsg);
                            // Shows the retry message and waits; ACTION retries and any other
                            // button gives up.
                            await Wait4ButtonClick(fmTIconnect, clsToolComm, dtNOW, dtTOOL);

                            if (FTbutoon == Form_ToolInitialConnection.Button.ACTION)
                            {
                                // A short pause before retrying. Without a model number the retry
                                // starts from the model query, otherwise from the serial query.
                                await Task.Delay(500);

                                // 型式が取れていない場合は、型式の確認から
                                if(iToolModelNumber < 0)
                                {
                                    StateParing = STATE_TOOLPARING.STATE_GET_TOOLMODELNUM;
                                }
                                else
                                {
                                    StateParing = STATE_TOOLPARING.STATE_GET_SERIALNO;
                                }
                            }
                            else
                            {
                                // 再試行終了
                                rResult = clsToolComm.ClosePort();
                                clsToolComm.Dispose();

                                fmTIconnect.Close();

                                StateParing = STATE_TOOLPARING.STATE_DONE;
                                bRtn = false;                   // ペアリング失敗（本体画面での一覧更新不可能な場合）
                            }
                            break;

                        /////////////////////////////// シリアルNO入力処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_ERR_SERIALNO:
                            // 音を出して起こさせる
                            CommonDefine.MakeSoundToolUSB();

                            // 確認（再試行）画面へ
                            fmTIconnect.IndicateNumber(strModelNumber, "");
                            // The serial field is blanked and the manual serial entry is enabled.
                            fmTIconnect.IndicateError(strSerialNoMsg);
                            fmTIconnect.IndicateSerialNOSetting();
                            fmTIconnect.SetActionButtonText(strPairing, false);

                            // The typed serial arrives with the button event through
                            // CallBackToolInitConnectEvent.
                            await Wait4ButtonClick(fmTIconnect, clsToolComm, dtNOW, dtTOOL);

                            if (FTbutoon == Form_ToolInitialConnection.Button.ACTION)
                            {
                                // 再試行
                                StateParing = STATE_TOOLPARING.STATE_SET_SERIALNO;
                            }
                            else
                            {
                                // 再試行終了
                                rResult = clsToolComm.ClosePort();
                                clsToolComm.Dispose();

                                fmTIconnect.Close();

                                StateParing = STATE_TOOLPARING.STATE_DONE;
                                bRtn = false;                   // ペアリング失敗（本体画面での一覧更新不可能な場合）
                            }
                            break;

                        /////////////////////////////// シリアルNO設定処理  //////////////////////////////
                        case STATE_TOOLPARING.STATE_SET_SERIALNO:
                            // The long timeout is used for the write. It is restored only after
                            // success, so after a failure the long timeout stays for the retry.
                            int iTimeOutValue = clsToolComm.getTimeOutValue();
                            clsToolComm.chgTimeOutValue(ScrewDriverComm.COM_ReadTimeOutLONG);

                            // スレッド化してドライバにSerialNoを設定させる
                            await Task.Run(() =>
                            {
                                // Writes the serial the user typed, as delivered by the last
                                // button event.
                                clsToolComm.WriteSerialNumber(FTserialNoEntered);
                            });

                            rResult = await Wait4Processing2Complete(clsToolComm);
                            if (rResult == ScrewDriverComm.Result.OK)
                            {
                                strSerialNumber = FTserialNoEntered;
                                strModelNumber = CommonDefine.GenerateModelNumber(strSerialNumber);
                                // ToolModelType later receives this index, which is -1 when the
                                // derived model is not listed.
                                iModelNumber = CommonDefine.ListModelType.IndexOf(strModelNumber);

                                clsToolComm.chgTimeOutValue(iTimeOutValue);

                                // パラメータ取得へ
                                StateParing = STATE_TOOLPARING.STATE_GET_PARAMETER;
                            }
                            else
                            {
                                MessageBox.Show(_owner, Resources.MSG_CSM12, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                // やりなおし
                                StateParing = STATE_TOOLPARING.STATE_ERR_SERIALNO;
                            }
                            break;

                        /////////////////////////////// ツールモデル番号エラー//////////////////////////////
                        case STATE_TOOLPARING.STATE_GET_TOOLMODELNUM_NG:
                            // 対象外ツールなので対象外ダイアログを出して終了する
                            Form_MessageDialog fmMsgBoxConfirmation2 = new Form_MessageDialog(
                            Resources.CMNstrMsgTitleConfirmation, strNotTargetToolMsg, 
                            Resources.CMNbtnCanccel,
                            Resources.CMNbtnOK, false, false, true);

                            // Whichever button is pressed, the port and form are closed and false
                            // is returned.
                            fmMsgBoxConfirmation2.ShowDialog();
                            fmMsgBoxConfirmation2.Dispose();

                            // 受信終了処理
                            rResult = clsToolComm.ClosePort();
                            clsToolComm.Dispose();

                            fmTIconnect.Close();

                            StateParing = STATE_TOOLPARING.STATE_DONE;
                            bRtn = false; // ペアリング失敗（本体画面での一覧更新不可能な場合）
                            break;

                        default:
                            break;
                    }
                }while (StateParing != STATE_TOOLPARING.STATE_DONE);
            }
            else
            {
                // An open failure returns false without showing anything.
                bRtn = false;
            }

            return bRtn;
        }

        /// <summary>
        /// （オフセットAcquire等）スクリュードライバの抜き差しを確認して、判定だけを行う
        /// </summary>
        /// <param name="strCOMname">COM名</param>
        /// <param name="strSerialNO">対象のシリアルNO</param>
        /// <param name="iMode">対象のTool Mode</param>
        /// <param name="bC">オフセット取得判定	true:CA、false:LA</param>
        /// <param name="bTry">繰り返し判定か？</param>
        /// <returns>処理結果</returns>
        private async Task<CommonDefine.SYNETIX_RESULT> ConnectionInitialProcInOffset(string strCOMname, string strSerialNO, int iMode, Boolean bC, Boolean bTry)
        {
            // Non-interactive check for offset acquisition that reads model, serial and
            // parameters. It returns OK when the serial matches, or for any listed-model tool when
            // bC is true, after reading alarm and firmware. TOOL_NOMATCH means another listed
            // model, TOOL_NOTARGET an unlisted one, and NG any read failure.
            CommonDefine.SYNETIX_RESULT eRtn = CommonDefine.SYNETIX_RESULT.NG;

            string strPort = PullOutCOMportNumber(strCOMname);

            ScrewDriverComm clsToolComm = new ScrewDriverComm();

            ScrewDriverComm.Result rResult = ScrewDriverComm.Result.PROCESSING;

            ParameterInfo clsPinfo = new ParameterInfo();

            rResult = clsToolComm.OpenPort(strPort, ScrewDriverComm.COM_ReadTimeOut);

            if (rResult == ScrewDriverComm.Result.OK)
            {
                /////////////////////////////// ツールモデル番号取得処理  //////////////////////////////
                await Task.Run(() =>
                {
                    clsToolComm.ReadToolModelNumber();
                });

                rResult = await Wait4Processing2Complete(clsToolComm);
                if (rResult == ScrewDriverComm.Result.OK)
                {
                    string strModelName = clsToolComm.ModelNumber;
                    // The model the tool reports must be listed before anything else is read.
                    int idx = CommonDefine.ListModelType.IndexOf(strModelName);

                    // スクリュードライバシリアル型番登録確認処理
                    if (idx >= 0)
                    {
                        // Serial NO取得処理（型番取る→シリアルNO照合→ツールのパラメータ取得、の順番で確認）
                        await Task.Run(() =>
                        {
                            clsToolComm.ReadSerialNumber();
                        });

                        rResult = await Wait4Processing2Complete(clsToolComm);
                        if (rResult == ScrewDriverComm.Result.OK)
                        {
                            string strSerialNumber = clsToolComm.SerialNumber;
                            string strModelNumber = CommonDefine.GenerateModelNumber(strSerialNumber);
                            int iModelNumber = CommonDefine.ListModelType.IndexOf(strModelNumber);

                            // パラメータ読み出し処理
                            await Task.Run(() =>
                            {
                                clsToolComm.ReadParameter();
                            });

                            // プロセス終了を待つ
                            rResult = await Wait4Processing2Complete(clsToolComm);
                            if (rResult == ScrewDriverComm.Result.OK)
                            {
                                clsPinfo = clsToolComm.ParameterInfo;

                                // パラメータのUI状態から不一致を解消するために、読んだ型番でオーバライドする
                                clsPinfo.ToolModelType = iModelNumber;

                                // A matching serial is registered only when bTry is false; with
                                // bTry true this pass only reports OK.
                                if (strSerialNumber == strSerialNO)
                                {
                                    /////////////////////////////// メンテナンス期間取得処理  //////////////////////////////
                                    await Task.Run(() =>
                                    {
                                        clsToolComm.ReadMainteIntervalAlarm();
                                    });

                                    // プロセス終了を待つ
                                    rResult = await Wait4Processing2Complete(clsToolComm);

                                    if (rResult == ScrewDriverComm.Result.OK)
                                    {
                                        int iMainteAlarm = clsToolComm.MainteIntervalAlarm;

                                        /////////////////////////////// バージョン（UUID）取得処理 //////////////////////////////
                                        await Task.Run(() =>
                                        {
                                            clsToolComm.GetFirmwareVer();
                                        });

                                        rResult = await Wait4Processing2Complete(clsToolComm);
                                        if (rResult == ScrewDriverComm.Result.OK)
                                        {
                                            // UUID_Distinationを格納
                                            string[] strFwVer = new string[8];
                                            byte[][] bTmp = clsToolComm.Payload;

                                            // The first payload packet holds the version block
                                            // decoded by FormatFwVersion.
                                            FormatFwVersion(bTmp[0], ref strFwVer);

                                            if (!bTry)
                                            {
                                                // 一発判定の時は、履歴情報を判定して、更新する
                                                CheckAndUpdateHistory(strSerialNumber, strModelNumber, strPort, clsPinfo, iMainteAlarm, true, strFwVer);
                                            }
                                            // 対象ツールの判定成功
                                            eRtn = CommonDefine.SYNETIX_RESULT.OK;
                                        }
                                        else
                                        {
                                            MessageBox.Show(Resources.MSG_CSM26, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show(_owner, Resources.MSG_CSM10, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (bC == true)
                                {
                                    // CA判定なら

                                    /////////////////////////////// メンテナンス期間取得処理  //////////////////////////////
                                    await Task.Run(() =>
                                    {
                                        // With bC true a tool with a different serial is still
                                        // accepted and registered, whatever bTry says.
                                        clsToolComm.ReadMainteIntervalAlarm();
                                    });

                                    // プロセス終了を待つ
                                    rResult = await Wait4Processing2Complete(clsToolComm);
                                    if (rResult == ScrewDriverComm.Result.OK)
                                    {
                                        int iMainteAlarm = clsToolComm.MainteIntervalAlarm;

                                        /////////////////////////////// バージョン（UUID）取得処理 //////////////////////////////
                                        await Task.Run(() =>
                                        {
                                            clsToolComm.GetFirmwareVer();
                                        });

                                        rResult = await Wait4Processing2Complete(clsToolComm);
                                        if (rResult == ScrewDriverComm.Result.OK)
                                        {
                                            // UUID_Distinationを格納
                                            string[] strFwVer = new string[8];
                                            byte[][] bTmp = clsToolComm.Payload;

                                            FormatFwVersion(bTmp[0], ref strFwVer);

                                            // パラメータも今持ってるのでGO
                                            CheckAndUpdateHistory(strSerialNumber, strModelNumber, strPort, clsPinfo, iMainteAlarm, true, strFwVer);

                                            // 対象ツールの判定成功
                                            eRtn = CommonDefine.SYNETIX_RESULT.OK;
                                        }
                                        else
                                        {
                                            MessageBox.Show(Resources.MSG_CSM26, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show(_owner, Resources.MSG_CSM10, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else if (iModelNumber >= 0)
                                {
                                    // A listed model with the wrong serial in LA mode gives
                                    // TOOL_NOMATCH, which PlugUnplugUSBsub queues for later
                                    // pairing.
                                    eRtn = CommonDefine.SYNETIX_RESULT.TOOL_NOMATCH;
                                    // LA判定なら、終わり。
                                }
                                else
                                {
                                    eRtn = CommonDefine.SYNETIX_RESULT.TOOL_NOTARGET;
                                    // LA判定なら、終わり。
                                }

                                // 判定終了時は音を出して知らせる
                                CommonDefine.MakeSoundToolUSB();
                            }
                            else
                            {
                                MessageBox.Show(_owner, Resources.MSG_CSM20, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (rResult != ScrewDriverComm.Result.READTIMEOUT)
                        {
                            // A timeout reading the serial ends silently with NG; other failures
                            // show MSG_CSM21.
                            MessageBox.Show(_owner, Resources.MSG_CSM21, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        eRtn = CommonDefine.SYNETIX_RESULT.TOOL_NOTARGET;

                        // 判定終了時は音を出して知らせる
                        CommonDefine.MakeSoundToolUSB();
                    }
                }
                else if (rResult != ScrewDriverComm.Result.READTIMEOUT)
                {
                    // The same rule applies to the model read: timeouts are silent and other
                    // failures show MSG_CSM28.
                    MessageBox.Show(_owner, Resources.MSG_CSM28, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // 受信終了処理
                clsToolComm.ClosePort();
                // The port is closed whenever it was opened, so the registering pass in
                // PlugUnplugUSBsub can reopen it.
                clsToolComm.Dispose();
            }

            return eRtn;
        }

        /// <summary>
        /// Format the Firmware version acquired
        /// </summary>
        /// <param name="bPayload">Firmware version get from driver</param>
        /// <param name="strFwVer">String for storage Fw version</param>
        private void FormatFwVersion(byte[] bPayload, ref string[] strFwVer)
        {
            // ドライバコードID
            byte[] bTemp = new byte[16];
            Array.Clear(bTemp, 0, 16);

            Array.Copy(bPayload, 0 + 0, bTemp, 0, 16);
            strFwVer[0] = Encoding.ASCII.GetString(bTemp);

            Array.Clear(bTemp, 0, 16);
            Array.Copy(bPayload, 0 + 16, bTemp, 0, 16);
            strFwVer[1] = Encoding.ASCII.GetString(bTemp);

            Array.Clear(bTemp, 0, 16);
            Array.Copy(bPayload, 0 + 32, bTemp, 0, 16);
            strFwVer[2] = Encoding.ASCII.GetString(bTemp);

            bTemp = new byte[4];
            Array.Clear(bTemp, 0, 4);

            Array.Copy(bPayload, 0 + 48, bTemp, 0, 4);
            strFwVer[3] = BitConverter.ToUInt32(bTemp, 0).ToString();

            bTemp = new byte[1];
            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 52, bTemp, 0, 1);
            strFwVer[4] = bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 53, bTemp, 0, 1);
            strFwVer[4] = strFwVer[4] + "." + bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 54, bTemp, 0, 1);
            strFwVer[4] = strFwVer[4] + "." + bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 55, bTemp, 0, 1);
            strFwVer[4] = strFwVer[4] + "." + bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 56, bTemp, 0, 1);
            strFwVer[5] = bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 57, bTemp, 0, 1);
            strFwVer[5] = strFwVer[5] + "." + bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 58, bTemp, 0, 1);
            strFwVer[5] = strFwVer[5] + "." + bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 59, bTemp, 0, 1);
            strFwVer[5] = strFwVer[5] + "." + bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 60, bTemp, 0, 1);
            strFwVer[6] = bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 61, bTemp, 0, 1);
            strFwVer[6] = strFwVer[6] + "." + bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 62, bTemp, 0, 1);
            strFwVer[6] = strFwVer[6] + "." + bTemp[0].ToString();

            Array.Clear(bTemp, 0, 1);
            Array.Copy(bPayload, 0 + 63, bTemp, 0, 1);
            strFwVer[6] = strFwVer[6] + "." + bTemp[0].ToString();

            bTemp = new byte[2];
            Array.Clear(bTemp, 0, 2);

            Array.Copy(bPayload, 0 + 64, bTemp, 0, 2);
            strFwVer[7] = BitConverter.ToUInt16(bTemp, 0).ToString();
        }

        /// <summary>
        /// 作業概要情報から情報抽出処理
        /// </summary>
        /// <param name="bPayload">作業概要情報データ格納アドレス</param>
        /// <param name="lstSt">波形情報格納リスト</param>
        /// <param name="waveDataCount">波形情報</param>
        private WorkSummary GetWorkInfoExtractTop(byte[] bPayload, ref List<byte> lstSt, UInt32 waveDataCount)
        {
            // Builds a WorkSummary from a top packet and appends the packet's first 128 plus 8
            // times waveDataCount bytes to lstSt; for example, 238 entries append 2032 bytes.
            WorkSummary stW = new WorkSummary();
            byte[] bTemp = new byte[4];

            // Get torque calc parameter
            Array.Clear(bTemp, 0, 4);
            // Torque conversion inputs are a 16-bit coefficient at byte 78 and a signed 32-bit
            // offset at byte 80, both divided by 100; a raw coefficient of 250 gives 2.5.
            Array.Copy(bPayload, 28 + 50, bTemp, 0, 2);
            double dbCoefficient_CT = (double)BitConverter.ToUInt32(bTemp, 0) / 100;

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 28 + 52, bTemp, 0, 4);
            double dbOffset_DT = (double)BitConverter.ToInt32(bTemp, 0) / 100;

            // Work count
            Array.Clear(bTemp, 0, 4);
            // Bytes 4-7 are the same field GetWorkInfoFromTool reads as the paging value.
            Array.Copy(bPayload, 0 + 4, bTemp, 0, 4);
            stW.WorkNumber = BitConverter.ToUInt32(bTemp, 0);

            // One byte each for year, month, day, hour, minute and second at bytes 8-13, stored
            // raw.
            stW.WorkYear = bPayload[8];
            stW.WorkMonth = bPayload[9];
            stW.WorkDay = bPayload[10];
            stW.WorkHour = bPayload[11];
            stW.WorkMinute = bPayload[12];
            stW.WorkSecond = (bPayload[13]);

            // Any non-zero byte 1 counts as a true result.
            stW.WorkResult = Convert.ToBoolean(bPayload[1]);

            // Error message
            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 32, bTemp, 0, 4);
            stW.ErrorMessage = BitConverter.ToUInt32(bTemp, 0);
            // WorkNOKResult packs three flags from the 32-bit error word at byte 32: bit 0 for any
            // of bits 0-16, bit 1 for bits 17-20, bit 2 for bits 21-22. For example, error
            // 0x00200001 gives 0x05.
            byte bTmp = 0x00;
            if ((stW.ErrorMessage & 0x1FFFF) != 0x00)
            {
                bTmp |= 0x01;
            }
            if ((stW.ErrorMessage & 0x1E0000) != 0x00)
            {
                bTmp |= 0x02;
            }
            if ((stW.ErrorMessage & 0x600000) != 0x00)
            {
                bTmp |= 0x04;
            }
            stW.WorkNOKResult = bTmp;

            // トルク値
            Array.Clear(bTemp, 0, 4);
            // Torque values are 16-bit AD readings at bytes 56, 58, 60 and 26, converted with the
            // coefficient and offset above.
            Array.Copy(bPayload, 0 + 56, bTemp, 0, 2);
            stW.TorqueTarget = CommonDefine.ConvertTorqueAD2Nm(BitConverter.ToUInt32(bTemp, 0), dbCoefficient_CT, dbOffset_DT);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 58, bTemp, 0, 2);
            stW.TorqueMaxLimit = CommonDefine.ConvertTorqueAD2Nm(BitConverter.ToUInt32(bTemp, 0), dbCoefficient_CT, dbOffset_DT);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 60, bTemp, 0, 2);
            stW.TorqueMinLimit = CommonDefine.ConvertTorqueAD2Nm(BitConverter.ToUInt32(bTemp, 0), dbCoefficient_CT, dbOffset_DT);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 26, bTemp, 0, 2);
            stW.TorqueResult = CommonDefine.ConvertTorqueAD2Nm(BitConverter.ToUInt32(bTemp, 0), dbCoefficient_CT, dbOffset_DT);
            
            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 62, bTemp, 0, 4);
            // Angle limits and results are 32-bit values at bytes 62, 70, 18, 66, 74 and 22,
            // stored unconverted.
            stW.AngleNoLoadMaxLimit = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 70, bTemp, 0, 4);
            stW.AngleNoLoadMinLimit = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 18, bTemp, 0, 4);
            stW.AngleNoLoad = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 66, bTemp, 0, 4);
            stW.AngleAfterSnugMaxLimit = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 74, bTemp, 0, 4);
            stW.AngleAfterSnugMinLimit = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 22, bTemp, 0, 4);
            stW.AngleAfterSnug = BitConverter.ToUInt32(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 28, bTemp, 0, 2);
            stW.PulseNumber = BitConverter.ToUInt16(bTemp, 0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 14, bTemp, 0, 4);
            // Fastening time is in tenths, so a raw 125 becomes 12.5.
            stW.FasteningTime = (double)(BitConverter.ToUInt32(bTemp, 0) / 10.0);

            Array.Clear(bTemp, 0, 4);
            Array.Copy(bPayload, 0 + 30, bTemp, 0, 2);
            stW.BatteryLebel = BitConverter.ToUInt16(bTemp, 0);

            // ツール記録の締付トルク換算用係数
            stW.CTinTool = dbCoefficient_CT;
            stW.DTinTool = dbOffset_DT;

            // (3.0新機能テスト専用)オフセット計算結果
            stW.OffsetCalc = false;
            // Offset fields are zeroed here, and SaveWorkInfo writes them as they are.
            stW.ActualTorque = 0;
            stW.Percent = 0;
            stW.CTbyPC = 0;
            stW.DTbyPC = 0;

            // 格納indx
            int iIndx = 128 + ((int)waveDataCount * 8);
            // The packet must hold at least iIndx bytes, or the indexing below throws.
            int iOffsett = 0;

            if (iIndx > 0)
            {
                for (int i = 0; i < iIndx; i++)
                {
                    lstSt.Add(bPayload[iOffsett + i]);
                }
            }

            return stW;
        }

        /// <summary>
        /// 作業概要情報から情報抽出処理
        /// </summary>
        /// <param name="bPayload">作業概要情報データ格納アドレス</param>
        /// <param name="lstSt">波形情報格納リスト</param>
        private void GetWorkInfoExtractWave(byte[] bPayload, ref List<byte> lstSt, UInt32 waveDataCount)
        {
            // 格納indx
            int iIndx = (int)waveDataCount * 8;
            // Continuation packets carry entries from byte 0 with no header, 8 bytes per entry;
            // for example, 254 entries append 2032 bytes.
            int iOffsett = 0;

            if (iIndx > 0)
            {
                for (int i = 0; i < iIndx; i++)
                {
                    lstSt.Add(bPayload[iOffsett + i]);
                }
            }
        }

        /// <summary>
        /// ペアリング確認時の操作待ち処理
        /// </summary>
        /// <param name="fmTIC">接続確立状態表示フォーム</param>
        /// <param name="clsTC">スクリュードライバ通信用クラス</param>
        /// <param name="dtPC">PC日時</param>
        /// <param name="dtTL">ツール日時</param>
        private async Task Wait4ButtonClick(Form_ToolInitialConnection fmTIC, ScrewDriverComm clsTC, DateTime dtPC, DateTime dtTL)
        {
            // Polls until the connection form's callback changes FTbutoon from IDOLING. During
            // STATE_CONFIRM_RTC it also advances the shown PC and tool clocks by the real elapsed
            // time about once a second. Changes to dtPC and dtTL stay local to this method.
            Stopwatch sw = new Stopwatch();
            DateTime dtUninitialized = new DateTime(1900, 1, 1, 0, 0, 0);

            // Reset first, so a press recorded before this call does not end the wait at once.
            FTbutoon = Form_ToolInitialConnection.Button.IDOLING;

            sw.Start();

            do
            {
                await Task.Delay(1);
                // The stopwatch is paused each pass and then either restarted after a display
                // update or resumed, so elapsed time builds up across passes.
                sw.Stop();

                long lInterval = sw.ElapsedMilliseconds;

                //STATE_CONFIRM_RTCのとき、画面の表示を更新する
                if(StateParing == STATE_TOOLPARING.STATE_CONFIRM_RTC && lInterval >= 1000)
                {
                    // Update the time
                    TimeSpan tsDiff = DateTime.Now - dtPC;

                    // Update PC time to now
                    dtPC = (dtPC + tsDiff);

                    // Update tool time to new
                    if (dtTL != dtUninitialized)
                    {
                        // A tool clock holding the never-set sentinel is not advanced, so it keeps
                        // showing as unset.
                        dtTL = (dtTL + tsDiff);
                    }

                    fmTIC.IndicateClockUpdating(dtPC, dtTL);

                    sw.Restart();
                }
                else
                {
                    sw.Start();
                }
            } while (FTbutoon == Form_ToolInitialConnection.Button.IDOLING);
        }

        /// <summary>
        /// スクリュードライバ通信終了待ち
        /// </summary>
        /// <param name="clsTC">ツール通信用クラス</param>
        private async Task<ScrewDriverComm.Result> Wait4Processing2Complete(ScrewDriverComm clsTC)
        {
            // Polls IsCompleted in short delays and returns the first non-PROCESSING result; it
            // has no timeout of its own.
            ScrewDriverComm.Result rRtn;
            
            // プロセス終了を待つ
            do
            {
                await Task.Delay(1);
                rRtn = clsTC.IsCompleted();
            } while (rRtn == ScrewDriverComm.Result.PROCESSING);

            return rRtn;
        }

        /// <summary>
        /// ツールのCOMポート番号一覧を取得する
        /// </summary>
        private List<string> GetToolCOMportList()
        {
            // Queries WMI Win32_PnPEntity for devices of the class GUID in the query and keeps the
            // Caption of each whose DeviceID contains both IDs. A caption holds the port name in
            // parentheses, which PullOutCOMportNumber extracts.
            List<string> lstCOMname = new List<string>();

            // シリアルポートのデバイス一覧を取得する。
            ManagementObjectSearcher ms = new ManagementObjectSearcher(
                "root\\CIMV2",
                "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\""
                ); //シリアルポートを検索

            // 一致するデバイスでループ
            foreach (ManagementObject mo in ms.Get())
            {
                // COMポート名称
                string strCap = (string)mo.GetPropertyValue("Caption");

                // IDチェック
                string strDID = (string)mo.GetPropertyValue("DeviceID");
                // Both ID strings must be present; order and position within the DeviceID do not
                // matter.
                if (strDID.Contains(STR_PID) && strDID.Contains(STR_VID))
                {
                    lstCOMname.Add(strCap);
                }
            }

            return lstCOMname;
        }

        /// <summary>
        /// 作業履歴データのファイル名をリストに追加する
        /// </summary>
        /// <param name="strSno">Serial NO</param>
        /// <param name="strMno">Model NO</param>
        /// <param name="strCname">Com port NO</param>
        /// <param name="clsP">Parameters</param>
        /// <param name="iMIA">Maintenance Interval Alarm</param>
        private void CheckAndUpdateHistory(string strSno, string strMno, string strCname, ParameterInfo clsP, int iMIA, Boolean bUpdtAT, string[] FWVersion)
        {
            // Registers a connected tool by serial. A visible entry is updated in place.
            // Otherwise, when nine or more tools are visible, the tool with the oldest folder is
            // hidden first, then a hidden entry is restored or a new folder and entry created. The
            // list is sorted afterwards.
            int i, j, k;

            // Reset on each call, so events only report a tool hidden by this call.
            iHideNumber = -1;
            // Starts as the visible count. When a tool is hidden it is replaced by the number of
            // visible tool folders on disk, and then used as ListNumber for a restored or new
            // entry.
            j = lstToolInfo.Count;

            i = lstToolInfo.FindIndex(delegate (ToolInformation n) {
                return n.SerialNumber == strSno;
            });

            k = lstToolInfoHidden.FindIndex(delegate (ToolInformation n) {
                return n.SerialNumber == strSno;
            });

            // 最初発見したシリアルNOと同じシリアルNOで引っかかるはず
            if (i != -1)
            {
                lstToolInfo[i].Connected = true;
                lstToolInfo[i].ModelNumber = strMno;
                lstToolInfo[i].COMname = strCname;
                lstToolInfo[i].ParameterInfo = clsP;
                lstToolInfo[i].MainteIntervalAlarm = iMIA;

                // FWVersion must have 8 non-null entries, each trimmed before storing.
                lstToolInfo[i].FirmwareVer[0] = FWVersion[0].Trim();
                lstToolInfo[i].FirmwareVer[1] = FWVersion[1].Trim();
                lstToolInfo[i].FirmwareVer[2] = FWVersion[2].Trim();
                lstToolInfo[i].FirmwareVer[3] = FWVersion[3].Trim();
                lstToolInfo[i].FirmwareVer[4] = FWVersion[4].Trim();
                lstToolInfo[i].FirmwareVer[5] = FWVersion[5].Trim();
                lstToolInfo[i].FirmwareVer[6] = FWVersion[6].Trim();
                lstToolInfo[i].FirmwareVer[7] = FWVersion[7].Trim();

                // bUpdtAT only decides whether CreateHiddenFile is called on the tool's folder.
                if (bUpdtAT)
                {
                    CommonDefine.CreateHiddenFile(lstToolInfo[i].HistoryFolder, true);
                }
            }
            else
            {
                // 既存の履歴にツール登録状態がないので、新規とする。

                // ① 表示中のツールが9個以上の場合は、一番古いツールを隠す
                if (lstToolInfo.Count >= 9)
                {
                    // With false, the scan lists visible tool folders oldest first without
                    // touching the hidden list.
                    List<string> lstDirList = SearchToolInPC(strHistoryFolderPath, false);

                    j = lstDirList.Count;

                    if (j > 0)
                    {
                        // 先頭が一番古いツール
                        string strFpth = lstDirList[0];
                        // The oldest folder's name is its serial, which locates the entry to hide.
                        // iHideNumber keeps its index as it was before removal, for the event.
                        string strFNd = Path.GetFileName(strFpth);

                        // 隠したツールを識別できるようにする
                        iHideNumber = lstToolInfo.FindIndex(delegate (ToolInformation n)
                        {
                            return n.SerialNumber == strFNd;
                        });

                        HideTool(iHideNumber);
                    }
                }

                // ② 必要なら、非表示フォルダにあるツールをツールリストに復帰させる
                if (k != -1)
                {
                    // 非表示リストに登録済みのツールがあったら
                    string strPTmp = Path.GetDirectoryName(lstToolInfoHidden[k].HistoryFolder);
                    string strFTmp = Path.GetFileName(lstToolInfoHidden[k].HistoryFolder);

                    // The hidden folder is the dot-prefixed form of HistoryFolder, and the move
                    // restores the original name.
                    string strFNamePtrn = strPTmp + Path.DirectorySeparatorChar + "." + strFTmp;

                    try
                    {
                        Directory.Move(strFNamePtrn, lstToolInfoHidden[k].HistoryFolder);

                        if (bUpdtAT)
                        {
                            CommonDefine.CreateHiddenFile(lstToolInfoHidden[k].HistoryFolder, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed move is logged and reported, but the entry is still moved to
                        // the visible list below.
                        CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                        MessageBox.Show(_owner, Resources.MSG_CSM22, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    lstToolInfoHidden[k].ListNumber = j;
                    lstToolInfoHidden[k].Connected = true;
                    lstToolInfoHidden[k].COMname = strCname;
                    lstToolInfoHidden[k].ParameterInfo = clsP;
                    lstToolInfoHidden[k].MainteIntervalAlarm = iMIA;

                    lstToolInfoHidden[k].FirmwareVer[0] = FWVersion[0].Trim();
                    lstToolInfoHidden[k].FirmwareVer[1] = FWVersion[1].Trim();
                    lstToolInfoHidden[k].FirmwareVer[2] = FWVersion[2].Trim();
                    lstToolInfoHidden[k].FirmwareVer[3] = FWVersion[3].Trim();
                    lstToolInfoHidden[k].FirmwareVer[4] = FWVersion[4].Trim();
                    lstToolInfoHidden[k].FirmwareVer[5] = FWVersion[5].Trim();
                    lstToolInfoHidden[k].FirmwareVer[6] = FWVersion[6].Trim();
                    lstToolInfoHidden[k].FirmwareVer[7] = FWVersion[7].Trim();

                    // ツールリストに追加
                    lstToolInfo.Add(lstToolInfoHidden[k]);

                    // 非表示ツールリストから削除する
                    lstToolInfoHidden.RemoveAt(k);
                }
                else
                {
                    // A new tool's folder is named by its serial directly under the history path;
                    // CreateDirectory does nothing if it already exists.
                    string strFNP = strHistoryFolderPath + Path.DirectorySeparatorChar + strSno;
                    
                    // 完全新規の場合は作る。
                    try
                    {
                        Directory.CreateDirectory(strFNP);
                        CommonDefine.CreateHiddenFile(strFNP, false);
                    }
                    catch (Exception ex)
                    {
                        CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                    }

                    ToolInformation stTI;

                    stTI = new ToolInformation();
                    stTI.ListNumber = j;
                    stTI.Type = 2;
                    stTI.HistoryFolder = strFNP;
                    stTI.SerialNumber = strSno;
                    stTI.ModelNumber = strMno;
                    stTI.Icon = 0;
                    stTI.Connected = true;
                    stTI.Enable = true;
                    stTI.COMname = strCname;
                    stTI.ParameterInfo = clsP;
                    stTI.MainteIntervalAlarm = iMIA;
                    // A new entry counts as accessed now, making it the newest for later hiding
                    // decisions.
                    stTI.LastAccess = DateTime.Now;

                    stTI.FirmwareVer[0] = FWVersion[0].Trim();
                    stTI.FirmwareVer[1] = FWVersion[1].Trim();
                    stTI.FirmwareVer[2] = FWVersion[2].Trim();
                    stTI.FirmwareVer[3] = FWVersion[3].Trim();
                    stTI.FirmwareVer[4] = FWVersion[4].Trim();
                    stTI.FirmwareVer[5] = FWVersion[5].Trim();
                    stTI.FirmwareVer[6] = FWVersion[6].Trim();
                    stTI.FirmwareVer[7] = FWVersion[7].Trim();

                    lstToolInfo.Add(stTI);
                }
            }

            // Sorting runs on every call, so list indices taken before the call may no longer
            // match the same tools.
            CommonDefine.SortToolList(ref lstToolInfo);
        }

        /// <summary>
        /// COMポート名称から不要な部分を除外する
        /// </summary>
        /// <param name="strCOMname">COMポートの名称</param>
        private string PullOutCOMportNumber(string strCOMname)
        {
            // Returns the text between the first '(' and the first ')'; for example, Device (COM5)
            // gives COM5. A name without ')' is returned unchanged, so an already bare name like
            // COM5 passes through. A name with ')' but no '(' yields the text before the ')'.
            string strCOMport = strCOMname;

            int idx1 = strCOMname.IndexOf("(") + 1;
            int idx2 = strCOMname.IndexOf(")");

            if (idx1 >= 0 && idx2 >= 0)
            {
                strCOMport = strCOMname.Substring(idx1, idx2 - idx1);
            }

            return strCOMport;
        }

        /// <summary>
        /// ユーザー設定内容に応じたフォームの文字を設定する
        /// </summary>
        public void SetAllTextInForm()
        {
            // 多言語対応（ボタン・文字）
            // 特殊
            strPairing = Resources.CMNbtnPairing;
            // Each message joins two resource strings with a line break; these cached texts feed
            // the pairing form and progress dialog.
            strSerialNoMsg = Resources.MSG_FDO19
                + Environment.NewLine + Resources.MSG_FDO20;
            strRetryMsg = Resources.CSMstrRetryMsg;
            strNotTargetToolMsg = Resources.MSG_FDO22
                + Environment.NewLine + Resources.MSG_FDO23;
            btnDone = Resources.CMNbtnOK;
            strAcquireMsg = Resources.MSG_CSM01
                + Environment.NewLine + Resources.MSG_CSM02;
        }

        /// <summary>
        /// 指定されたツールを非表示状態にさせる
        /// </summary>
        /// <param name="iTN">非表示にしたいツールのツールリスト番号</param>
        private Boolean HideTool(int iTN)
        {
            // Renames the entry's history folder with a dot prefix, then moves the entry to the
            // hidden list through DeleteToolList. If the rename fails, the error is logged and
            // MSG_FMN15 shown, and the lists are left unchanged.
            Boolean bRtn = false;
            string strFTmp, strFUTmp;

            strFTmp = Path.GetDirectoryName(lstToolInfo[iTN].HistoryFolder);
            strFUTmp = Path.GetFileName(lstToolInfo[iTN].HistoryFolder);

            // 非表示フォルダに指定されたツールを移動と一覧から削除
            string strFNamePtrn = strFTmp + Path.DirectorySeparatorChar + "." + strFUTmp;

            // The move comes first, so the entry is only moved to the hidden list after its folder
            // was renamed.
            try
            {
                Directory.Move(lstToolInfo[iTN].HistoryFolder, strFNamePtrn);
                DeleteToolList(lstToolInfo[iTN], true);
            }
            catch (Exception ex)
            {
                CommonDefine.LogWriteLine("ERR", ex.HResult, ex.Message);
                MessageBox.Show(_owner, Resources.MSG_FMN15, Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return bRtn;
        }

        /// <summary>
        /// 非表示のツール情報をリストに追加する
        /// </summary>
        /// <param name="strFN">Full path</param>
        private void AddHiddenToolList(string strFN)
        {
            // Takes the dot-prefixed full path and records the tool under its undotted path and
            // serial.
            ToolInformation stTI = new ToolInformation();

            stTI.ListNumber = 0;            // 非表示ツールでは使わない
            stTI.Type = 2;
            string strFTmp = Path.GetDirectoryName(strFN);
            string strFUTmp = Path.GetFileName(strFN);
            // Substring(1) drops the first character, the dot; for example, .X becomes X.
            int iCount = strFUTmp.Length;

            // 先頭の"."を除いたフォルダ名を履歴フォルダとする
            stTI.HistoryFolder = strFTmp + Path.DirectorySeparatorChar + strFUTmp.Substring(1, iCount - 1);
            stTI.SerialNumber = Path.GetFileName(stTI.HistoryFolder);
            stTI.ModelNumber = CommonDefine.GenerateModelNumber(stTI.SerialNumber);
            stTI.Icon = 0;
            stTI.Connected = false;
            stTI.Enable = true;
            stTI.ParameterInfo = null;
            stTI.LastAccess = Directory.GetLastAccessTime(stTI.HistoryFolder);

            lstToolInfoHidden.Add(stTI);
        }

        /// <summary>
        /// 作業履歴データ確認ディレクトリ内のツールを選別する
        /// </summary>
        /// <param name="strFPath">Target folder path</param>
        /// <param name="bAddHidden">Hidden object add to hidden list</param>
        private List<string> SearchToolInPC(String strFPath, Boolean bAddHidden)
        {
            // Lists subfolders ordered by last access time, oldest first, and keeps those that
            // contain the marker text file and pass CheckToolFolderName. Dot-prefixed folders are
            // never returned; with bAddHidden they are added to the hidden list if their name
            // without dots passes the check.
            List<string> lstD = new List<string>();
            
            // 作業履歴データ確認（SDAS.SDT）ディレクトリ一覧取得
            lstD = Directory.GetDirectories(strFPath).OrderBy(val => File.GetLastAccessTime(val)).ToList<string>();

            // Walking backward keeps RemoveAt from shifting folders not yet visited.
            for (int i = lstD.Count - 1; i >= 0; i--)
            {
                // SDTフォルダ下にEYFMH.txtがあるか
                if (File.Exists(lstD[i] + Path.DirectorySeparatorChar + CommonDefine.STR_SYNETIX + CommonDefine.EXT_TXT) == true)
                {
                    string strTmp = Path.GetFileName(lstD[i]);

                    // .つきは非表示ツールのフォルダ
                    if (strTmp.Substring(0, 1) == ".")
                    {
                        // 非表示ツールリストに追加する
                        if(CommonDefine.CheckToolFolderName(strTmp.Replace(".", "")) == true && bAddHidden == true)
                        {
                            AddHiddenToolList(lstD[i]);
                        }

                        // 表示対象のリストからは除外する
                        lstD.RemoveAt(i);
                    }
                    else
                    {
                        // ディレクトリフォルダ名が許可しているかチェック
                        if (CommonDefine.CheckToolFolderName(strTmp) == false)
                        {
                            // 許可できないのはリストから削除
                            lstD.RemoveAt(i);
                        }
                    }
                }
                else
                {
                    // SYNETIX.txtがない場合は、リストから除外する
                    lstD.RemoveAt(i);
                }
            }
            return lstD;
        }

        //--------------------------------------------
        // ファームデータ転送用 関数群

        /// <summary>
        ///  ファームファイルかチェック
        /// </summary>
        /// <param name="bReadData">読み出したデータ</param>
        /// <param name="iReadSize">読んだサイズ</param>
        /// <param name="iFileSize">ファイルサイズ</param>
        /// <param name="usHeadSize">ファームファイルだった場合に、ヘッダーサイズ</param>
        /// <returns>bool ファーム確認結果（true:正常）</returns>
        private Boolean CheckFwFile(in byte[] bReadData, in int iReadSize, in Int64 iFileSize, ref UInt16 usHeadSize)
        {
            // Both header fields are big-endian: bytes 0x00 0x02 give type 2, and bytes 0x00 0x40
            // give a header size of 64. The file is accepted only when 8 bytes were read, the type
            // equals FW_HEAD_HEADTYPE, and the header is smaller than the file, so at least one
            // byte follows it.
            Boolean bRtn = false;

            if (iReadSize >= (FW_HEAD_HEADTYPE_SIZE + FW_HEAD_HEADSIZE_SIZE + FW_HEAD_FILESIZE_SIZE))
            {
                // ヘッダータイプの確認
                if ((UInt16)((bReadData[0] << 8) | (bReadData[1])) == FW_HEAD_HEADTYPE)
                {
                    // Written through the ref parameter only once the type matched, so a caller's
                    // value is unchanged on an early rejection.
                    usHeadSize = (UInt16)((bReadData[2] << 8) | (bReadData[3]));

                    // ヘッダーの後ろにデータがあるか
                    if (usHeadSize < iFileSize)
                    {
                        bRtn = true;
                    }
                }
            }

            return bRtn;
        }

        /// <summary>
        /// Callback event
        /// </summary>
        /// <param name="sender">ツール初期接続管理フォーム</param>
        /// <param name="e">ボタン操作結果とシリアルNO情報</param>
        private void CallBackToolInitConnectEvent(object sender, Form_ToolInitialConnection.ToolInitConnectEventArgs e)
        {
            // Changing FTbutoon ends the current Wait4ButtonClick loop, and the entered serial is
            // kept for STATE_SET_SERIALNO.
            FTbutoon = e.Tbutton;
            FTserialNoEntered = e.SerialNumber;
        }
    }
}
