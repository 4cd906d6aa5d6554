/*
 * Hosts the parameter editing panel for a connected tool and moves parameter sets between the
 * tool, the on-screen controls and files in a folder. It keeps several ParameterInfo copies: the
 * tool's current values, an edit copy the screen writes into, a before-edit snapshot and the
 * initial values. ConnectTool or Initialize load the copies and redraw the controls, and LoadDisc
 * reads a file into them. Apply and Save first validate the text boxes, copy the screen into the
 * edit copy, and then check torque against the shut-off offsets. Apply then asks for confirmation
 * and hands the result back to the caller, while Save writes it to a file.
 */
using SYNETIX.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace SYNETIX
{
    public partial class UserControl_Parameter : UserControl
    {
        //Layout
        private const int iLocation_X = 1;
        /// <summary>
        /// parameterの値開始Y座標。ここから一定間隔で値が並ぶので、appendPanelで算出
        /// </summary>
        private const int iLocation_Y_Start = 110;
        private const int iInterval = 10;
        private const int iSpaceControl = 20;

        /// <summary>
        /// Size of the panel visibility array built in the constructor, so one flag per display
        /// panel.
        /// </summary>
        private const int iPanelCount = 7;

        ///////////////////////////////////////////////////////////
        private List<RadioButton> _listRadioBtnToolMode = new List<RadioButton>();
        private List<RadioButton> _listRadioBtnSnugMode = new List<RadioButton>();
        private List<RadioButton> _listRadioBtnStorageFull = new List<RadioButton>();
        private List<RadioButton> _listRadioBtnCrossThread = new List<RadioButton>();
        private List<RadioButton> _listRadioBtnBuzzer = new List<RadioButton>();

        private List<string> _listTextToolMode = new List<string>();
        /// <summary>
        /// Getter only, but it hands out the live list, so callers can still change its contents;
        /// the same holds for the other text lists below.
        /// </summary>
        public List<string> ListTextSnugMode
        {
            get { return _listTextSnugMode; }
        }
        public List<string> ListTextToolMode
        {
            get { return _listTextToolMode; }
        }
        public List<string> ListTextStorageFull
        {
            get { return _listTextStorageFull; }
        }
        public List<string> ListTextCrossThread
        {
            get { return _listTextCrossThread; }
        }
        public List<string> ListTextBuzzer
        {
            get { return _listTextBuzzer; }
        }
        private List<string> _listTextSnugMode = new List<string>();
        private List<string> _listTextStorageFull = new List<string>();
        private List<string> _listTextCrossThread = new List<string>();
        private List<string> _listTextBuzzer = new List<string>();

        ///////////////////////////////////////////////////////////////
        public ParameterInfo ParamEditInfo
        {
            get { return _paramEditInfo; }
            set { _paramEditInfo = value; }
        }
        public ParameterInfo ParamCurrentToolInfo
        {
            get { return _paramCurrentToolInfo; }
            set { _paramCurrentToolInfo = value; }
        }

        public ParameterInfo ParamInitInfo
        {
            get { return _initParam; }
            set { _initParam = value; }
        }

        //////////////////////////////////////////////////////////////
        private string _FileFolder;
        /// <summary>
        /// Set only; the constructor also sets the backing field, and Save and LoadDisc build file
        /// paths from it.
        /// </summary>
        public string FileFolder
        {
            set { _FileFolder = value; }
        }
        private string _dispFileName = "";

        /// <summary>
        /// Set only; Save overwrites the backing field with the preset name when a preset is added,
        /// and LoadDisc and Save read it to form the file name.
        /// </summary>
        public string DispFileName
        {
            set { _dispFileName = value; }
        }

        /// <summary>
        /// Working copy that SetParameterInfo fills from the screen; Apply hands it back and Save
        /// writes it to disk.
        /// </summary>
        private ParameterInfo _paramEditInfo;
        /// <summary>
        /// Snapshot taken whenever a new parameter set is adopted, in ConnectTool, LoadDisc or
        /// Initialize.
        /// </summary>
        private ParameterInfo _paramBeforeEditInfo;
        /// <summary>
        /// Values last read from the tool; Apply returns this copy when the user cancels or
        /// confirmation fails.
        /// </summary>
        private ParameterInfo _paramCurrentToolInfo;
        private ParameterInfo _initParam;

        private List<TextBox> _lstTextBox;
        private List<Label> _lstLabel;
        private List<Panel> _lstPanel;
        private List<Label> _lstLabelTorque;

        //////////////////////////////////////////////////////////////
        private bool[] _lstDispParamItem;
        /// <summary>
        /// Replacing the array here changes only this control's reference;
        /// CommonDefine.ListPanelDisp keeps the array it was given in the constructor.
        /// </summary>
        public bool[] LstDispPanel
        {
            get { return _lstDispParamItem; }
            set { _lstDispParamItem = value; }
        }
        private int _iCurrentUnitNo;
        /// <summary>
        /// Read only from outside; the field keeps its default of 0 unless set elsewhere, and Load
        /// passes it to ChangeTorqueValUnit.
        /// </summary>
        public int CurrentUnitNo
        {
            get { return _iCurrentUnitNo; }
        }
        private int _iTypeDisp;
        private Form_AddPreset.PresetData stPresetData;
        private Form_ConfirmParam fmConfParam;
        private CommonDefine.SYNETIX_RESULT res;
        /// <summary>
        /// bEditing and bEditingBfo are both cleared together on load, on connect, after a
        /// successful save and in DispClear.
        /// </summary>
        private bool bEditing;
        private bool bEditingBfo = false;
        private bool bCheckflag = true;
        private bool bAngleBefore = true;
        private bool bAngleAfter = true;
        private bool bShutOffTorque = true;
        private bool bShutOffTorqueRangOK = true;
        private bool bToolModelChanged = false;
        private bool bSelectFromGraphButton = false;
        private CommonDefine.CONNECT_TOOL _editToolType;
        private List<TextBox> _lstBlankTextBox = new List<TextBox>();
        private bool bTextBoxAllCheck = false;
        private bool bForcusON = false;
        private int connectToolNumIndex;
        private TooltipSub toolTip_Parameter = new TooltipSub();
        private bool bOffsetShow = false;
        /// <summary>
        /// Range table for the model in use; Load, ConnectTool, Apply and Save reload it before
        /// checking values against it.
        /// </summary>
        private List<ParameterRange.ParamRange> editListParamRange;
        private PictureBox pictureBox;
        private string strToolTip = "";
        /// <summary>
        /// One slot per member of TEMP_SET_OF_TEXTBOX, sized in the constructor.
        /// </summary>
        double[] listTempVal;
        private bool bNotEditMode = false;
        private Form_AddPreset fmAddPreset;
        /// <summary>
        /// Static, so one value is shared by every instance of this control and by any other code
        /// in the program.
        /// </summary>
        public static double OffsetCTalpha;
        public static double OffsetDTbeta;

        ///////////////////////////////////////////////////////////////
        private System.ComponentModel.IContainer components;

        ///////////////////////////////////////////////////////////////
        ///  constructor
        /// <summary>
        /// Load設定
        /// </summary>
        /// <param name="strFP"></param>
        public UserControl_Parameter(string strFP)
        {
            // The control lists below walk the child controls, so they have to be built after
            // InitializeComponent has created them.
            InitializeComponent();
                  
            SetAllTextInForm();
            //Fモードは未対応
            radioButton_FMode.Visible = ProjectSettings.ParamFmode;
            this._FileFolder = strFP;

            button_TorqueSimulate.ForeColor = CommonDefine.BtnDisableForeColor;
            button_TorqueSimulate.BackColor = CommonDefine.BtnDisableBackColor;

            button_SelectFromGraph.ForeColor = CommonDefine.BtnDisableForeColor;
            button_SelectFromGraph.BackColor = CommonDefine.BtnDisableBackColor;

            button_Default.ForeColor = CommonDefine.BtnDisableForeColor;
            button_Default.BackColor = CommonDefine.BtnDisableBackColor;

            //////////////////////////////////////////////////////
            this._paramEditInfo = new ParameterInfo();
            this._paramBeforeEditInfo = new ParameterInfo();
            this._paramCurrentToolInfo = new ParameterInfo();
            this._initParam = new ParameterInfo();

            this._lstPanel = new List<Panel>();
            this.CreateControlsList(this, ref _lstPanel, false);

            this._lstTextBox = new List<TextBox>();
            this.LisCreateControl_Text(ref _lstTextBox);

            this._lstLabel = new List<Label>();
            // Labels are collected a second time with a different flag, and the torque-unit labels
            // are then picked out by name.
            this.CreateControlsList(this, ref _lstLabel, true);
            
            this._lstLabelTorque = new List<Label>();
            foreach(Label item in _lstLabel)
            {
                if(item.Name.Contains("UnitTorque"))
                {
                    _lstLabelTorque.Add(item);
                }
            }

            /////////////////////////////////
            this.CreateListRadioBtnName(this.panel_Mode, ref this._listRadioBtnToolMode);
            // Adds a null slot after the buttons found in panel_Mode, so this list has one more
            // entry than there are buttons, and code that walks it must allow for an entry with no
            // button.
            _listRadioBtnToolMode.Add(null);
            this.CreateListRadioBtnName(this.panel_SnugPointSelect, ref this._listRadioBtnSnugMode);
            this.CreateListRadioBtnName(this.panel_StorageFullSelect, ref this._listRadioBtnStorageFull);
            this.CreateListRadioBtnName(this.panel_CrossThreadReduction, ref this._listRadioBtnCrossThread);
            this.CreateListRadioBtnName(this.panel_OthersBuzzer, ref this._listRadioBtnBuzzer);
            // Publishes the button counts as static values on CommonDefine, so other code sees the
            // counts of the most recently built control.
            CommonDefine.CountSnugMode = _listRadioBtnSnugMode.Count;
            CommonDefine.CountStorageFull = _listRadioBtnStorageFull.Count;
            CommonDefine.CountCrossThreadReduction = _listRadioBtnCrossThread.Count;
            CommonDefine.CountBuzzer = _listRadioBtnBuzzer.Count;

            // Runs after every radio list is built, so the button text can be set from them.
            this.CreateRadioButtonText();
            // Panel表示数初期化
            this._lstDispParamItem = new bool[iPanelCount];
            for (int i = 0; i < _lstDispParamItem.Length; i++ )
            {
                _lstDispParamItem[i] = true;    // 最初の値はすべてshow
            }
            // Arrays are references, so CommonDefine.ListPanelDisp and this control share the same
            // flags; changing one element is seen by both.
            CommonDefine.ListPanelDisp = this._lstDispParamItem;
            bOffsetShow = false;

            int idx = System.Enum.GetNames(typeof(TEMP_SET_OF_TEXTBOX)).Length;
            listTempVal = new double[idx];

            this.comboBox_ModelType.Items.AddRange(CommonDefine.ListModelType.ToArray());

            comboBox_SnugPointDetectionLevel.Items.AddRange(
                CommonDefine.ListSnugPointDetectionLevel.ToArray());
            // The first entry of the detection-level list is parsed as an integer and used as the
            // starting index, so that entry must be numeric and within the item count.
            comboBox_SnugPointDetectionLevel.SelectedIndex = int.Parse(CommonDefine.ListSnugPointDetectionLevel[0]);
        }

        private void UserControl_Parameter_Load(object sender, EventArgs e)
        {
            // Unless _iTypeDisp is -1, every panel starts hidden and the editing flags are
            // cleared.
            if (_iTypeDisp != -1)
                this.DispClear();

            this.ChangeTorqueValUnit(_iCurrentUnitNo);

            button_Default.Enabled = true;

            // connectToolNumIndex is 0 until a tool is connected, so this first load uses the
            // range table at index 0.
            editListParamRange = CommonDefine.GetParameterRange(connectToolNumIndex);

            // Subscribed on each Load, so the wheel handler runs once for every time Load has
            // fired.
            comboBox_ModelType.MouseWheel += comboBox_ModelType_MouseWheel;

            bEditing = false;
            bEditingBfo = false;

        }
        
        /// <summary>
        /// parameter表示をCurrentToolの値で初期化
        /// </summary>
        /// <param name="toolInfo"></param>
        /// <param name="bConnected"></param>
        /// <returns></returns>
        public CommonDefine.SYNETIX_RESULT ConnectTool(ParameterInfo toolInfo, bool bConnected)
        {
            CommonDefine.SYNETIX_RESULT result = CommonDefine.SYNETIX_RESULT.OK;
            // Cloned so that later edits here never touch the caller's object.
            this._paramCurrentToolInfo = toolInfo.Clone();
            connectToolNumIndex = _paramCurrentToolInfo.ToolModelType;

            // Builds the shut-off table for this model's group before the next statement reads
            // CommonDefine.lstShutOffParam, using TorqueSocketLength as the index.
            CommonDefine.MakeShutOffParamList(
                CommonDefine.ListModelGroup[connectToolNumIndex]);
            _paramCurrentToolInfo.ConstantSpeedControlSpeed = 
                CommonDefine.lstShutOffParam[_paramCurrentToolInfo.TorqueSocketLength];

            // Runs whether or not the tool is connected, so initial parameters always follow the
            // model index.
            this.LoadInitParameter(connectToolNumIndex);

            // When not connected, only the current-tool copy and the initial parameters change;
            // the edit copy, the snapshot and the screen stay as they were, and the result stays
            // OK.
            if (bConnected == true)
            {
                // The check may correct _paramCurrentToolInfo through ref, and both copies are
                // cloned from it afterwards, so they start from the checked values.
                result = this.CheckData_RadioComboBtn(ref _paramCurrentToolInfo, true);

                this._paramBeforeEditInfo = _paramCurrentToolInfo.Clone();
                this._paramEditInfo = _paramCurrentToolInfo.Clone();

                editListParamRange = CommonDefine.GetParameterRange(connectToolNumIndex);

                // Mapped so the caller can tell an out-of-range tool value apart from other
                // failures; the screen is still redrawn with the values.
                if (result == CommonDefine.SYNETIX_RESULT.NG)
                    result = CommonDefine.SYNETIX_RESULT.ILLEGAL_VALUE;
                bEditing = false;
                bEditingBfo = false;

                this.ApplyGUI(true);
            }
            return result;
        }

        /// <summary>
        /// 適用ボタン押下時の処理
        /// </summary>
        /// <param name="pInfo"></param>
        /// <returns></returns>
        public CommonDefine.SYNETIX_RESULT Apply(ref ParameterInfo pInfo)
        {
            // Apply checks ranges against the connected tool's model, while Save uses the model
            // chosen in the edit copy.
            connectToolNumIndex = _paramCurrentToolInfo.ToolModelType;
            editListParamRange = CommonDefine.GetParameterRange(connectToolNumIndex);

            // 登録前に最終チェック
            if (this.TextBox_AllCheck() == false)   // 問題あり
            {
                MessageBox.Show(Resources.MSG_FHD02,
                    Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            
            // 表示中の値を _paramEditInfoに取り込む
            if (SetParameterInfo(true) == CommonDefine.SYNETIX_RESULT.NG)
            {
                pInfo = this._paramCurrentToolInfo;
                return CommonDefine.SYNETIX_RESULT.NG;
            }
                        
            if (CheckData_RadioComboBtn(ref _paramEditInfo, false) == CommonDefine.SYNETIX_RESULT.NG)
            {
                MessageBox.Show(Resources.MSG_FHD02,
                    Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }

            string strMessage = "";
            // シャットオフトルクのレンジ内チェック
            // DTtbl
            if (!CommonDefine.CheckCTDT(editListParamRange, _paramEditInfo.TorqueOffsetCT, _paramEditInfo.TorqueOffsetDT, _paramEditInfo, ref strMessage))
            {
                // The control is disabled while the error box is up and re-enabled afterwards.
                this.Enabled = false;
                MessageBox.Show(strMessage,
                    Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Enabled = true;

                // The message text decides the extra highlight: only the first match among
                // shut-off, upper limit and lower limit is coloured, and the CT and DT offset
                // boxes are always coloured.
                if (strMessage.Contains(Resources.UPRlblShutOffTorque))
                    this.textBox_TorqueTargetValue.BackColor = CommonDefine.TbAttentionColor;
                else if (strMessage.Contains(Resources.UPRlblUpperTorqueLimit))
                    this.textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
                else if (strMessage.Contains(Resources.UPRlblLowerTorqueLimit))
                    this.textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;

                this.textBox_TorqueOffsetCT.BackColor = CommonDefine.TbAttentionColor;
                this.textBox_TorqueOffsetDT.BackColor = CommonDefine.TbAttentionColor;                
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            else
            {
                // On success every box that could have been highlighted earlier goes back to
                // normal.
                this.textBox_TorqueTargetValue.BackColor = CommonDefine.TbNormalColor;
                this.textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
                this.textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
                this.textBox_TorqueOffsetCT.BackColor = CommonDefine.TbNormalColor;
                this.textBox_TorqueOffsetDT.BackColor = CommonDefine.TbNormalColor;
            }

            // The model name is passed without the leading CommonDefine.First3CharOfModel text.
            CommonDefine.GetTorqueType(
               CommonDefine.ListModelType[this._paramCurrentToolInfo.ToolModelType]
               .Replace(CommonDefine.First3CharOfModel, ""));


            ParameterInfo pTemp = _paramEditInfo;
            DialogResult dr = DialogResult.OK;
            
            // The dialog compares the tool's current values with the edited ones and is disposed
            // as soon as it closes.
            fmConfParam = new Form_ConfirmParam(this._paramCurrentToolInfo, this._paramEditInfo);
            dr = fmConfParam.ShowDialog();
            fmConfParam.Dispose();
            fmConfParam = null;

            // OK returns the edited values; Cancel returns the current tool values with CANCEL;
            // any other result also returns those values, but with NG.
            if (dr == DialogResult.OK)
            {
                pInfo = pTemp;
                return CommonDefine.SYNETIX_RESULT.OK;
            }
            else if (dr == DialogResult.Cancel)
            {
                pInfo = this._paramCurrentToolInfo;
                return CommonDefine.SYNETIX_RESULT.CANCEL;
            }
            else
            {
                pInfo = this._paramCurrentToolInfo;
                return CommonDefine.SYNETIX_RESULT.NG;
            }
        }

        /// <summary>
        /// 保存パラメータ登録ボタン押下時の処理
        /// </summary>
        /// <param name="pname"></param>
        /// <param name="comment"></param>
        /// <param name="bAddToPreset"></param>
        /// <returns></returns>
        public CommonDefine.SYNETIX_RESULT Save(ref string pname, ref string comment, bool bAddToPreset)
        {
            // A model type of -1 means no model is set in the edit copy, so nothing is checked or
            // saved.
            if(this._paramEditInfo.ToolModelType == -1)
            {
                MessageBox.Show(Resources.MSG_FHD02,
                    Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }

            editListParamRange = CommonDefine.GetParameterRange(_paramEditInfo.ToolModelType);
            // 変更後のモデルタイプの値で範囲チェックを行う必要がある
            // パラメータ変更前に判定
            // 登録前に最終チェック
            if (this.TextBox_AllCheck() == false)  // 問題あり
            {
                MessageBox.Show(Resources.MSG_FHD02,
                    Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }

            // 表示中の値を _paramEditInfoに取り込む
            if (SetParameterInfo(true) == CommonDefine.SYNETIX_RESULT.NG)
                return CommonDefine.SYNETIX_RESULT.NG;

            string strMessage = "";
            // シャットオフトルクのレンジ内チェック
            // DTtbl
            if(!CommonDefine.CheckCTDT(editListParamRange, 
                _paramEditInfo.TorqueOffsetCT, _paramEditInfo.TorqueOffsetDT, _paramEditInfo, ref strMessage))
            {
                this.Enabled = false;
                MessageBox.Show(strMessage,
                    Resources.CMNstrMsgCaptionErr, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Error);
                this.Enabled = true;

                if (strMessage.Contains(Resources.UPRlblShutOffTorque))
                    this.textBox_TorqueTargetValue.BackColor = CommonDefine.TbAttentionColor;
                else if (strMessage.Contains(Resources.UPRlblUpperTorqueLimit))
                    this.textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
                else if (strMessage.Contains(Resources.UPRlblLowerTorqueLimit))
                    this.textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;

                this.textBox_TorqueOffsetCT.BackColor = CommonDefine.TbAttentionColor;
                this.textBox_TorqueOffsetDT.BackColor = CommonDefine.TbAttentionColor;
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            else
            {
                this.textBox_TorqueTargetValue.BackColor = CommonDefine.TbNormalColor;
                this.textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
                this.textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
                this.textBox_TorqueOffsetCT.BackColor = CommonDefine.TbNormalColor;
                this.textBox_TorqueOffsetDT.BackColor = CommonDefine.TbNormalColor;
            }

            // In the preset path the file name comes from the dialog; otherwise the name last set
            // through DispFileName is used, and the comment comes from the caller.
            if (bAddToPreset) // プリセットパラメータに追加
            {
                this.fmAddPreset = new Form_AddPreset();
                fmAddPreset.ShowDialog();

                if(fmAddPreset != null)
                {
                    stPresetData = this.fmAddPreset.PresetValue;
                    this.fmAddPreset.Dispose();
                    // If the folder exists and CheckFileName rejects the target path, the save
                    // stops as CANCEL before anything is written.
                    if (stPresetData.btn.Equals(Form_AddPreset.BUTTON_ADD))
                    {
                        this._dispFileName = stPresetData.name;
                        this._paramEditInfo.Comment = stPresetData.comment;
                        if (Directory.Exists(_FileFolder))
                            if (!CommonDefine.CheckFileName(_FileFolder + Path.DirectorySeparatorChar + _dispFileName + CommonDefine.EXT_PRAM))
                                return CommonDefine.SYNETIX_RESULT.CANCEL;
                    }
                    else if (stPresetData.btn.Equals("Cancel"))
                        return CommonDefine.SYNETIX_RESULT.CANCEL;
                    else
                        return CommonDefine.SYNETIX_RESULT.NG;
                }
                else // nullは×ボタンで閉じたと同じ
                {
                    return CommonDefine.SYNETIX_RESULT.CANCEL;
                }
            }
            else // 現在作業中のパラメータを保存
            {
                string message = Resources.MSG_FMN19 + Environment.NewLine;
                message += Resources.MSG_CCD15;

                Form_MessageDialog form_MessageDialog 
                    = new Form_MessageDialog(Resources.CMNstrMsgTitleConfirmation, message, Resources.CMNbtnCanccel, Resources.CMNbtnSave, true, false, true);

                DialogResult drConfirm = form_MessageDialog.ShowDialog();
                form_MessageDialog.Dispose();
                // Only the Save button, which returns Yes, goes on; closing the dialog any other
                // way cancels.
                if (drConfirm != DialogResult.Yes)
                    return CommonDefine.SYNETIX_RESULT.CANCEL;

                this._paramEditInfo.Comment = comment;
            }
         
            try
            {
                // The folder is created on demand, and a failure there is reported with the same
                // message as a failed write.
                if (!Directory.Exists(_FileFolder))
                {
                    Directory.CreateDirectory(_FileFolder);
                }
            }
            catch (System.Exception)
            {
                MessageBox.Show(Resources.MSG_CEC02,
                    Resources.CMNstrMsgCaptionPmtErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            
            // Path is folder, separator, name and then CommonDefine.EXT_PRAM; for example a folder
            // P and a name A give P, the separator, A and then the extension.
            if (!CommonDefine.SaveParameter(_FileFolder
                + System.IO.Path.DirectorySeparatorChar + _dispFileName
                + CommonDefine.EXT_PRAM, this._paramEditInfo))
            {
                MessageBox.Show(Resources.MSG_CEC02,
                    Resources.CMNstrMsgCaptionPmtErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.res = CommonDefine.SYNETIX_RESULT.NG;
                return this.res;
            }
            else
            {
                Form_MessageDialog form_MessageDialog 
                    = new Form_MessageDialog(Resources.CMNstrMsgCaptionFileCeration,
                    Resources.MSG_FHD01, Resources.CMNbtnOK,
                    SystemIcons.Information, "", false);
                form_MessageDialog.ShowDialog();
                form_MessageDialog.Dispose();

                // The chosen name and comment go back through the ref parameters only after a
                // successful write, and the editing flags are cleared.
                pname = this._dispFileName;
                comment = this._paramEditInfo.Comment;

                bEditing = false;
                bEditingBfo = false;
                this.res = CommonDefine.SYNETIX_RESULT.OK;
                return this.res;
            }
        }

        /// <summary>
        /// 開くボタン押下時の処理
        /// </summary>
        /// <returns></returns>
        public CommonDefine.SYNETIX_RESULT LoadDisc()
        {
            ParameterInfo pTemp = new ParameterInfo();

            // Reads from the same folder-and-name path that Save writes to, so DispFileName must
            // be set first.
            if (!CommonDefine.LoadParameter(_FileFolder
                + System.IO.Path.DirectorySeparatorChar + _dispFileName
                + CommonDefine.EXT_PRAM, ref pTemp))
            {
                MessageBox.Show(Resources.MSG_CEC03,
                    Resources.CMNstrMsgCaptionPmtErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.res = CommonDefine.SYNETIX_RESULT.NG;
                return this.res;
            }

            // 範囲チェック
            this.res = RangeCheckParameterInfo(pTemp);
            if (this.res == CommonDefine.SYNETIX_RESULT.NG)
            {
                MessageBox.Show(Resources.MSG_CEC08,
                    Resources.CMNstrMsgCaptionPmtErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            // The screen is not redrawn here, because ApplyGUI is not called.
            this._paramEditInfo = pTemp.Clone();
            this._paramBeforeEditInfo = pTemp.Clone();

            return CommonDefine.SYNETIX_RESULT.OK;
        }

        /// <summary>
        /// 初期化ボタンに押下時の処理
        /// </summary>
        /// <returns></returns>
        public CommonDefine.SYNETIX_RESULT Initialize(ParameterInfo pInfo)
        {
            // Both copies are separate clones, so edits to one never show up in the other or in
            // the caller's object.
            this._paramEditInfo = pInfo.Clone();
            this._paramBeforeEditInfo = pInfo.Clone();

            this.ApplyGUI(true);
            return CommonDefine.SYNETIX_RESULT.OK;
        }

        /// <summary>
        /// Panel表示非表示切り替えボタン押下時の処理
        /// 表示・非表示をすべてFalse
        /// </summary>
        public void DispClear()
        {
            // Only the Visible property changes; the display flags in _lstDispParamItem keep their
            // values.
            for(int i = 0; i < _lstPanel.Count; i++)
            {
                _lstPanel[i].Visible = false;
            }
            bEditing = false;
            bEditingBfo = false;
        }
    }
}
