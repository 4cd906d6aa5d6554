/*
 * Edits a connected tool's torque, offset, snug-point and detection-delay settings in a dialog and
 * passes the results to the owning windows through ButtonClickEvent. The constructor clones the
 * tool's ParameterInfo into editParamInfo, and the Load handler fills the text boxes in display
 * units. Typing, checkbox toggles, radio buttons and the graph and offset dialogs then write into
 * editParamInfo, while toolParamInfo holds the last applied baseline. Key handlers validate one
 * box at a time with pop-up messages; TextBox_AllCHeck revalidates every box with highlighting
 * before GetParamInfoFormGUI converts the text back to stored units. Owners call the public
 * methods to pass connection changes, work data and apply results on to whichever child dialog
 * this form is holding open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;


namespace SYNETIX
{
    /// <summary>
    /// Tool Setting Page
    /// </summary>
    public partial class Form_Settings : Form
    {
        #region [member variable]
        /// <summary>
        /// Carries requests to the owner: parameter writes, opening the wider parameter screen, and
        /// server-disconnect notices around the offset simulation. Events from child dialogs are
        /// re-raised through it as if they came from this form.
        /// </summary>
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        public event ButtonClickEventHandler ButtonClickEvent;

        /// <summary>
        /// Assigned only while the graph selection dialog is showing, so the public renewal,
        /// activate and ChangeButtonONOFF calls can reach it; null at all other times.
        /// </summary>
        private Form_SelectFromGraph fmSFG;
        private List<WorkSummary> lstWorkSummary = new List<WorkSummary>();
        /// <summary>
        /// Filled by TextBox_AllCHeck's blank pass and cleared at its end. TextBox_Check fails any
        /// box in it at once, so a blank box gets no range error on top of its blank error.
        /// </summary>
        private readonly List<TextBox> _lstBlankTextBox = new List<TextBox>();
        /// <summary>
        /// Non-null only while the offset dialog opened from the Simulate button is up;
        /// IsOffsetFormOpened and the forwarding methods test it.
        /// </summary>
        private Form_Offset fmOfst;
        /// <summary>
        /// Held while the apply confirmation is showing so that ChangeButtonONOFF can force it
        /// closed.
        /// </summary>
        private Form_ConfirmParam fmConfParam;
        private WorkInformation clsWorkInfo;
        private ToolInformation clsToolInfo;
        private ScrewDriverManagement ctrToolManage;
        /// <summary>
        /// ChangeButtonONOFF closes and nulls this while the Simulate confirmation is showing; the
        /// Simulate handler checks for null after ShowDialog to detect that case.
        /// </summary>
        private Form_MessageDialog fmMsgBoxTool;
        private readonly List<Label> lstLabelTruqueUnit;
        /// <summary>
        /// Starts from the tool's state and is overwritten by ChangeButtonONOFF; a false value
        /// makes the Simulate handler close the form when it finishes.
        /// </summary>
        private bool connected;
        private bool bBtnBack;
        private bool bBtnFward;
        /// <summary>
        /// Set once any key press, radio button, checkbox or graph selection changes the edit. It
        /// decides which request the Parameters button sends, and it is cleared after loading and
        /// after an apply.
        /// </summary>
        private bool bEditing;
        /// <summary>
        /// True only during TextBox_AllCHeck. It switches every check from pop-up messages to
        /// TextBox_ErrDisp highlighting and changes which cross-field comparisons run.
        /// </summary>
        private bool bTextBoxAllCheck;
        private bool bForcusON;
        private bool bOffsetShow;
        /// <summary>
        /// Panel visibility flags from CommonDefine; Load reads index 0 for the torque panel, 2 for
        /// the snug point panel and 5 for the detection delay panel.
        /// </summary>
        private bool[] arrayDisp;

        /// <summary>
        /// Cleared when Escape dismisses an error highlight. The next Tab or Return then skips
        /// validation once and drops focus instead of moving it.
        /// </summary>
        private bool bCheckflag = true;
        /// <summary>
        /// Stays true unless the upper or lower limit fails its range check during a full check;
        /// while it is false the max/min pair comparison is skipped.
        /// </summary>
        private bool bShutOffTorque = true;
        /// <summary>
        /// Cleared during a full check when the shut-off target is out of range, which makes the
        /// limit checks skip the target-inside-limits comparison.
        /// </summary>
        private bool bShutOffTorqueRangOK = true;

        /// <summary>
        /// toolParamInfo is the baseline last read from or written to the tool; editParamInfo is
        /// the working copy that the controls change. Apply and an applied offset simulation both
        /// make the baseline a fresh clone of the edit.
        /// </summary>
        private ParameterInfo toolParamInfo;
        private ParameterInfo editParamInfo;

        /// <summary>
        /// Per-model allowed ranges, looked up by item name. They are loaded only when the tool is
        /// connected.
        /// </summary>
        private List<ParameterRange.ParamRange> editListParamRange;

        #endregion
        /// <summary>
        /// Access function: get work detail list
        /// </summary>
        public string SerialNOinOperation
        {
            // Reads straight through to the stored ToolInformation, so it reflects whatever that
            // object holds at the time of the call.
            get { return this.clsToolInfo.SerialNumber; }
        }

        #region [PreProcessing from Form]
        /// <summary>
        /// Process at the time of Form Open
        /// </summary>
        /// <param name="clsTinfo">[IN]Tool information</param>
        /// <param name="clsWinfo">[IN]Work information</param>
        /// <param name="lstWsummary">[IN]Work Summary List</param>
        /// <param name="bBtnB">[IN]Whether pressing down direction is possible</param>
        /// <param name="bBtnF">[IN]Whether pressing up direction is possible</param>
        /// <param name="bBtnSFG">[IN]Whether click select of a select from a graph is possible</param>
        /// <param name="ctrTM">[IN]ScrewDriverManagement reference</param>
        public Form_Settings(ToolInformation clsTinfo, WorkInformation clsWinfo, List<WorkSummary> lstWsummary,
            bool bBtnB, bool bBtnF, bool bBtnSFG, ScrewDriverManagement ctrTM)
        {
            // The localized texts are set before RelocationByLanguage, which places the limit
            // checkboxes from the widths they have at that point.
            InitializeComponent();
            SetAllTextInForm();
            RelocationByLanguage();
            bOffsetShow = CommonDefine.ShowOffsetParam;
            arrayDisp = CommonDefine.ListPanelDisp;
            //
            clsToolInfo = clsTinfo;
            clsWorkInfo = clsWinfo;
            lstWorkSummary = lstWsummary;
            bBtnBack = bBtnB;
            bBtnFward = bBtnF;
            // The Select from Graph mode and its input panel are usable only when the caller
            // allows graph selection.
            radioButton_SnugInput.Enabled = bBtnSFG;
            panel_SnugPointInput.Enabled = bBtnSFG;
            this.ctrToolManage = ctrTM;
            connected = clsToolInfo.Connected;
            // The baseline is the tool's own ParameterInfo object; edits go to a clone of it
            // rather than to the object itself.
            toolParamInfo = clsToolInfo.ParameterInfo;
            // editParamInfo exists only for a connected tool; GetParamInfoFormGUI creates a blank
            // one if it is still null when values are collected.
            if (connected)
                editParamInfo = toolParamInfo.Clone();
            bEditing = false;

            // Initialize
            this.lstLabelTruqueUnit = new List<Label>()
            {label_UnitTorque11,label_UnitTorque12,
            label_UnitTorque13,label_UnitTorque14};
            // All four torque unit labels show the configured display unit.
            for (int i = 0; i < this.lstLabelTruqueUnit.Count; i++)
            {
                this.lstLabelTruqueUnit[i].Text = CommonDefine.StrTorqueUnit;
            }

            this.label_UnitTorqueSnug.Text = CommonDefine.StrTorqueUnit + CommonDefine.UNIT_PER + Properties.Resources.CMNstrUnitDegree;
            this.label9.Text = Properties.Resources.CMNstrUnitDegree;
            button_MoreParameter.Enabled = connected;
            button_Apply.Enabled = connected;

            //ComboBox Snug 30,50,60
            this.comboBox_SnugPointDetectionLevel.Items.AddRange(CommonDefine.ListSnugPointDetectionLevel.ToArray());
            // Setting the index raises SelectedIndexChanged, which writes the level into
            // editParamInfo.
            this.comboBox_SnugPointDetectionLevel.SelectedIndex = this.toolParamInfo.SnugPointDetectionLevel;

            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.ActiveControl = this.button_Close;

        }
        #endregion

        #region [Load Form Setting]
        /// <summary>
        /// Load, and display information of the tool by a timing in return of the load by the main window.
        /// Display each information from ToolInformation etc.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Settings_Load(object sender, EventArgs e)
        {
            // Panels follow the display flags. Hidden panels keep their values, and
            // GetParamInfoFormGUI still reads their boxes.
            this.panel_Torque.Visible = this.arrayDisp[0];
            this.panel_SnugPointSelect.Visible = this.arrayDisp[2];
            this.panel_Support.Visible = this.arrayDisp[5];
            this.panel_Offset.Visible = this.bOffsetShow;

            // With no tool connected, every box stays empty and editListParamRange stays unset.
            if (connected)
            {
                // Stored values are converted by ChangeUnitTorqueVal into the display unit. They
                // are shown with one decimal, or two for the offsets and the threshold.
                this.textBox_TargetValue.Text = CommonDefine.ChangeUnitTorqueVal(this.toolParamInfo.TorqueTarget).ToString("F1");
                this.textBox_TorqueMax.Text = CommonDefine.ChangeUnitTorqueVal(this.toolParamInfo.TorqueMAXlimit).ToString("F1");
                this.textBox_TorqueMin.Text = CommonDefine.ChangeUnitTorqueVal(this.toolParamInfo.TorqueMINlimit).ToString("F1");
                this.textBox_OffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(this.toolParamInfo.TorqueOffsetCT).ToString("F2");
                this.textBox_OffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(this.toolParamInfo.TorqueOffsetDT).ToString("F2");
                this.textBox_SnugPointTorque.Text = CommonDefine.ChangeUnitTorqueVal(this.toolParamInfo.SnugPointTorque).ToString("F1");
                this.textBox_SupportSnugTorqueDelay.Text = toolParamInfo.SnugDetectDelay.ToString("F1");
                // Modes other than pulse start and graph fall back to the snug torque button.
                // Checking a button raises SnugMode_CheckedChanged, which enables the matching
                // inputs and writes the mode into editParamInfo.
                switch (this.toolParamInfo.SnugMode)
                {
                    case (int)ParameterInfo.SNUG_MODE.START_ATTACK:
                        this.radioButton_SnugPulseStarts.Checked = true;
                        break;
                    case (int)ParameterInfo.SNUG_MODE.GRAPH:
                        this.radioButton_SnugInput.Checked = true;
                        break;
                    default:
                        this.radioButton_SnugPointTorque.Checked = true;
                        break;
                }
                this.textBox_SnugPointThreshold.Text = CommonDefine.ChangeUnitTorqueVal(this.toolParamInfo.SnugDetectThresh).ToString("F2");
                // The start angle is truncated to a whole number for display; for example, 12.7
                // shows as 12.
                this.textBox_SnugPointStartAngle.Text = ((int)this.toolParamInfo.SnugDetectStartAngle).ToString();
                this.editListParamRange = CommonDefine.GetParameterRange(this.toolParamInfo.ToolModelType);
                // Checking both limit boxes raises CheckBox_Clicked, which rewrites the limit
                // boxes from editParamInfo and enables them.
                this.checkBox_UpperTorqueLimit.Checked = true;
                this.checkBox_LowerTorqueLimit.Checked = true;
                // The radio and checkbox handlers above set bEditing. It is cleared here so the
                // freshly loaded values count as unchanged.
                this.bEditing = false;
            }
        }
        #endregion

        #region [Button event]
        /// <summary>
        /// Close button processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Simulate button processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void button_Simulate_Click(object sender, EventArgs e)
        {
            // The whole form stays disabled for the rest of the handler, so no second click or
            // edit can run during the awaits and dialogs.
            this.Enabled = false;

            string strDisplayMessage = Properties.Resources.MSG_FOT12 + Environment.NewLine + Properties.Resources.MSG_FOT13 + Environment.NewLine;
            strDisplayMessage += Properties.Resources.MSG_FOT14;
            this.fmMsgBoxTool = new Form_MessageDialog(Properties.Resources.CMNstrMsgTitleConfirmation, strDisplayMessage, Properties.Resources.CMNbtnNO, Properties.Resources.CMNbtnYES, true, false, true);

            DialogResult dialogRet = this.fmMsgBoxTool.ShowDialog();
            // If the connection changes while the dialog is open, ChangeButtonONOFF closes and
            // nulls it and control lands here. The form is re-enabled and nothing is sent.
            if (this.fmMsgBoxTool == null)
            {
                this.Enabled = true;
                return;
            }
            this.fmMsgBoxTool.Dispose();
            this.fmMsgBoxTool = null;

            if (dialogRet == DialogResult.Yes)
            {
                //GetWorkInfoFromTool（Tool information is previously acquired and cleared）
                Form_Main fmMain = (Form_Main)((Form_HistoryDetails)this.Owner).Owner;
                ScrewDriverManagement.ScrewDriverResult resultTool = await ctrToolManage.GetWorkInfoFromTool(clsToolInfo.COMname, this.clsToolInfo.SerialNumber, null, fmMain.SettingInformation.GetWorkInfoResDelayTime);
                // Continues when the read succeeded or when the result carries no dialog icon. A
                // failed result that has an icon shows its message as an error instead.
                if ((resultTool.bResult == true) || (resultTool.icnDialog == null))
                {
                    //サブ処理へServer Disconnect通知を要求
                    ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                        (int)CommonDefine.FormCloseEvent.REQ_OFFSET_SERVER_DISCONNECT, -1,null,(int)CommonDefine.Forms.FRM_SETTING));

                    // Once the owner has been asked to disconnect from the server, the work stored
                    // in the tool is cleared before the offset dialog opens.
                    resultTool = await ctrToolManage.ClearWorkInfoInTool(clsToolInfo.COMname, true);
                    //Play sound
                    CommonDefine.MakeSoundToolUSB();

                    // simulation for offset and shut-off
                    // Offset simulation form
                    this.fmOfst = new Form_Offset(clsToolInfo,null);
                    // While the offset dialog is modal, its events go to the owner through
                    // CallBackButtonClickEvent.
                    this.fmOfst.ButtonClickEvent += new Form_Offset.ButtonClickEventHandler(CallBackButtonClickEvent);
                    this.fmOfst.ShowDialog(this);
                    // Only an applied result is copied. Target and offsets go to the boxes in
                    // display units; target, socket length, speed, hit count and offsets go into
                    // editParamInfo in stored units. The baseline is then replaced, so later
                    // confirmations compare against these values.
                    if (this.fmOfst.OffsetSettings.bApplyExecuted)
                    {
                        this.textBox_TargetValue.Text = CommonDefine.ChangeUnitTorqueVal(this.fmOfst.OffsetSettings.dTargetTorque).ToString("F1");
                        this.textBox_OffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(this.fmOfst.OffsetSettings.dCT).ToString("F2");
                        this.textBox_OffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(this.fmOfst.OffsetSettings.dDT).ToString("F2");
                        this.editParamInfo.TorqueTarget = this.fmOfst.OffsetSettings.dTargetTorque;
                        this.editParamInfo.TorqueSocketLength = this.fmOfst.OffsetSettings.iSocketLength;
                        this.editParamInfo.ConstantSpeedControlSpeed = this.fmOfst.OffsetSettings.iConstantSpeed;
                        this.editParamInfo.HitsNumber = this.fmOfst.OffsetSettings.iHitsNumber;
                        this.editParamInfo.TorqueOffsetCT = this.fmOfst.OffsetSettings.dCT;
                        this.editParamInfo.TorqueOffsetDT = this.fmOfst.OffsetSettings.dDT;
                        this.toolParamInfo = this.editParamInfo.Clone();
                    }
                    //サブ処理へServer Disconnect完了を通知
                    ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                        (int)CommonDefine.FormCloseEvent.RES_OFFSET_SERVER_DISCONNECT, -1, null, (int)CommonDefine.Forms.FRM_SETTING));

                    // The dialog is disposed and the field nulled, so IsOffsetFormOpened and the
                    // forwarding methods stop reaching it.
                    this.fmOfst.Dispose();
                    fmOfst = null;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(resultTool.strDialogMessage, Properties.Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            this.Enabled = true;
            // ChangeButtonONOFF may have reported a lost connection during the simulation; in that
            // case the form closes itself once the handler is done.
            if (this.connected == false)
            {
                button_Close_Click(this, new EventArgs());
            }
        }
        /// <summary>
        /// Parameter Dialog Click Handling
        /// Click processing when [MoreParamBtn] is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_MoreParameter_Click(object sender, EventArgs e)
        {
            // When validation fails, the form stays open with its highlights and message shown.
            if (this.GetParamInfoFormGUI() == false)
            {
                //Does processing not move? 
                return;
            }
            // The request kind tells the owner whether this form's values were changed. In either
            // case the edited copy goes with the request and this form closes.
            if (this.bEditing == false)
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                (int)CommonDefine.FormCloseEvent.REQ_PARAM_SETTINGS_MORE, ((int)CommonDefine.OperationMode.PARAM_SETTINGS_GENERAL),
                this.editParamInfo, (int)CommonDefine.Forms.FRM_SETTING));
            }
            else
            {
                ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
                (int)CommonDefine.FormCloseEvent.REQ_PARAM_SETTINGS_MORE_CHANGED, ((int)CommonDefine.OperationMode.PARAM_SETTINGS_GENERAL),
                this.editParamInfo, (int)CommonDefine.Forms.FRM_SETTING));
            }
            Close();
        }
        /// <summary>
        /// Select Snug Point Button Click Handling
        /// Sends a request to open a Select From Graph window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_SelectFromGraph_Click(object sender, EventArgs e)
        {
            //-----------------------
            this.Enabled = false;

            // Select From Graph window
            this.fmSFG = new Form_SelectFromGraph(this.editParamInfo, this.clsWorkInfo, this.lstWorkSummary, this.bBtnBack, true, this.bBtnFward, this.connected);

            // fmSFG stays assigned while the modal graph dialog runs, so owners can push new work
            // data or focus into it. Its events are forwarded to the owner.
            this.fmSFG.ButtonClickEvent += new Form_SelectFromGraph.ButtonClickEventHandler(CallBackButtonClickEvent);
            DialogResult dr = this.fmSFG.ShowDialog(this);
            //Return value is OK, and the upper button is pushed down, and it goes back now, and the next information is displayed.
            if (dr == DialogResult.OK)
            {
                //Information reconfiguration
                this.bEditing = true;
                // An OK result stores the chosen threshold and start angle in editParamInfo and
                // shows them. The threshold appears in display units with two decimals; the angle
                // is truncated to a whole number, so 34.9 shows as 34.
                this.editParamInfo.SnugDetectThresh = this.fmSFG.JudgmentThreshNmdeg;
                this.editParamInfo.SnugDetectStartAngle = this.fmSFG.JudgmentStartAngle;

                this.textBox_SnugPointThreshold.Text = CommonDefine.ChangeUnitTorqueVal(this.fmSFG.JudgmentThreshNmdeg).ToString("F2");
                uint wk = (uint)this.fmSFG.JudgmentStartAngle;
                this.textBox_SnugPointStartAngle.Text = wk.ToString();
            }
            this.fmSFG.Dispose();
            this.fmSFG = null;

            this.Enabled = true;
        }
        /// <summary>
        /// Button to send torque setting to tool Click handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Apply_Click(object sender, EventArgs e)
        {
            // Apply validates with bParam false. That path writes both limits and sets both limit
            // flags regardless of the checkboxes.
            if (this.GetParamInfoFormGUI(false) == false)
            {
                //Does processing not move? 
                return;
            }

            //Dialog processing for confirmation
            this.fmConfParam = new Form_ConfirmParam(this.toolParamInfo, this.editParamInfo);
            // Only Cancel aborts. Any other result from the confirmation, which shows the baseline
            // against the edit, goes on to send the write request.
            DialogResult dr = this.fmConfParam.ShowDialog();
            this.fmConfParam.Dispose();
            this.fmConfParam = null;
            if (dr == DialogResult.Cancel)
            {
                return;
            }

            //Execute tool Flash
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
            (int)CommonDefine.FormCloseEvent.REQ_UPDATE_PARAMETER_TOOL, -1, this.editParamInfo, (int)CommonDefine.Forms.FRM_SETTING));

            // After the request is raised, the edit becomes the new baseline and bEditing is
            // cleared, without waiting for ReceiveApplyResult.
            this.toolParamInfo = this.editParamInfo.Clone();
            this.bEditing = false;
        }
        #endregion

        #region [radioButtonEvent methods]
        /// <summary>
        /// Snug-Mode correspondence radio button processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SnugMode_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the button turning off and for the one turning on;
            // only the newly checked one acts.
            RadioButton rdo = (RadioButton)sender;
            if (rdo.Checked)
            {
                // The radio Tag holds the snug mode number. It must equal a SNUG_MODE value for
                // the switch to update the inputs, but it is stored as the mode either way.
                int nSnugMode = int.Parse((string)rdo.Tag);
                // Pulse start mode enables no inputs, graph mode enables only the graph panel, and
                // torque mode enables only the snug torque box and its labels.
                switch (nSnugMode)
                {
                    case (int)ParameterInfo.SNUG_MODE.START_ATTACK:
                        this.panel_SnugPointInput.Enabled = false;
                        this.textBox_SnugPointTorque.Enabled = false;
                        this.label_UnitTorque14.Enabled = false;
                        this.label_SnugDetectThreshold.Enabled = false;
                        break;
                    case (int)ParameterInfo.SNUG_MODE.GRAPH:
                        this.panel_SnugPointInput.Enabled = true;
                        this.textBox_SnugPointTorque.Enabled = false;
                        this.label_UnitTorque14.Enabled = false;
                        this.label_SnugDetectThreshold.Enabled = false;
                        break;
                    case (int)ParameterInfo.SNUG_MODE.SHUTOFF_TORQUE:
                        this.textBox_SnugPointTorque.Enabled = true;
                        this.label_UnitTorque14.Enabled = true;
                        this.label_SnugDetectThreshold.Enabled = true;
                        this.panel_SnugPointInput.Enabled = false;
                        break;
                }

                editParamInfo.SnugMode = nSnugMode;
                this.bEditing = true;
            }
        }
        #endregion

        #region [ComboBox方法]
        /// <summary>
        /// Device's Drawitem handling for the above-mentioned three combo boxes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_SnugLevel_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The combo box is owner-drawn, so its detection level entries are drawn through the
            // shared CommonDefine routine.
            CommonDefine.ComboBox_DrawItem(sender, e, false);
        }
        #endregion

        #region [Button方法]
        /// <summary>
        /// Handling event changed by Button Enable attribute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_EnabledChanged(object sender, EventArgs e)
        {
            // Restyles the flat buttons through CommonDefine whenever their Enabled state changes.
            CommonDefine.Button_EnabledChanged_COLOR(sender);
        }
        /// <summary>
        /// Checkbox's Check Change Processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Clicked(object sender, EventArgs e)
        {
            CheckBox ckBox = (CheckBox)sender;
            bool bChecked = ckBox.Checked;
            // The Tag picks the limit by comparison with TextPoint.TorqueMax and TorqueMin. The
            // matching range entry supplies the bound, Max for the upper box and Min for the
            // lower, converted to the display unit.
            int nPoint = int.Parse((string)ckBox.Tag);
            TextBox torqueTextBox = null;
            int nIndex = -1;
            double dblLimit = 0.0;
            this.bEditing = true;
            switch (nPoint)
            {
                case (int)CommonDefine.TextPoint.TorqueMax:
                    torqueTextBox = this.textBox_TorqueMax;
                    nIndex = this.editListParamRange.FindIndex(n => n.Item == "UpperLimitTorque");
                    dblLimit = CommonDefine.ChangeUnitTorqueVal(this.editListParamRange[nIndex].Max);
                    break;
                case (int)CommonDefine.TextPoint.TorqueMin:
                    torqueTextBox = this.textBox_TorqueMin;
                    nIndex = this.editListParamRange.FindIndex(n => n.Item == "LowerLimitTorque");
                    dblLimit = CommonDefine.ChangeUnitTorqueVal(this.editListParamRange[nIndex].Min);
                    break;
            }
            // Any other Tag does nothing except mark the form as edited.
            if (torqueTextBox == null)
                return;

            // Re-checking restores the value held in editParamInfo. Unchecking saves the typed
            // value, or the range bound if the text cannot be parsed, then shows the range bound
            // and disables the box. For example, with a range maximum shown as 50.0 and 40.0
            // typed, unchecking stores 40.0 in stored units and shows 50.0; re-checking shows 40.0
            // again.
            if (bChecked)
            {
                //Return to the original if Text has been updated with preferences
                if (nPoint == (int)CommonDefine.TextPoint.TorqueMax)
                {
                    this.textBox_TorqueMax.Text = CommonDefine.ChangeUnitTorqueVal(this.editParamInfo.TorqueMAXlimit).ToString("F1");
                }
                else
                {
                    this.textBox_TorqueMin.Text = CommonDefine.ChangeUnitTorqueVal(this.editParamInfo.TorqueMINlimit).ToString("F1");
                }
            }
            else
            {
                //At the time of Check separation, the range limit value is set to Text
                double dval;
                if (!double.TryParse(torqueTextBox.Text, out dval))
                    dval = dblLimit;

                if (nPoint == (int)CommonDefine.TextPoint.TorqueMax)
                {
                    this.editParamInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(dval);
                }
                else
                {
                    this.editParamInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(dval);
                }
                torqueTextBox.Text = dblLimit.ToString("F1");
            }
            // The box is editable only while its limit is checked.
            torqueTextBox.Enabled = bChecked;
        }
        #endregion

        #region [Method]
        
        /// <summary>
        /// 各コントロールの文字列とフォントの設定
        /// </summary>

        private void SetAllTextInForm()
        {
            // Shared fonts are applied first; then every caption is replaced from the localized
            // resources.
            CommonDefine.SetFont4AllControls(this);
            //Forme Title
            this.Text = Properties.Resources.FHDfrmTitleSetting;
            //Personal Text
            this.button_Apply.Text = Properties.Resources.CMNbtnApply;
            this.button_Simulate.Text = Properties.Resources.CMNbtnSimulate;
            this.button_SelectFromGraph.Text = Properties.Resources.CMNbtnSelectFromGraph;
            this.button_Close.Text = Properties.Resources.CMNbtnClose;
            this.button_MoreParameter.Text = Properties.Resources.FHDbtnMoreParam;
            this.label_ItemTorque.Text = Properties.Resources.UPRlblItemTorque;
            this.label_Shutoff.Text = Properties.Resources.UPRlblShutOffTorque;
            this.label_OffsetSlope.Text = Properties.Resources.UPRlblOffsetSlope;
            this.label_OffsetIntercept.Text = Properties.Resources.UPRlblOffsetIntercept;
            this.label_SnugPoint.Text = Properties.Resources.UPRlblItemSnugPoint;
            this.label_SungPointDetectionLevel.Text = Properties.Resources.UPRrbtSnugPointDetectionLevel;
            this.label_DetectThreshold.Text = Properties.Resources.UPRlblSnugPointThreshold;
            this.label_DetectStartAngle.Text = Properties.Resources.UPRlblSnugPointStartAngle;
            // The detection delay caption has its newline marker removed so it shows on one line.
            this.label_SupportSnugTorqueDetection.Text = Properties.Resources.UPRlblSupportSnugTorqueDetection.Replace(CommonDefine.SUB_NEWLINE,"");
            this.label_SnugDetectThreshold.Text = Properties.Resources.UPRlblSnugPointThreshold;
            this.checkBox_UpperTorqueLimit.Text = Properties.Resources.UPRlblUpperTorqueLimit;
            this.checkBox_LowerTorqueLimit.Text = Properties.Resources.UPRlblLowerTorqueLimit;
            this.radioButton_SnugPulseStarts.Text = Properties.Resources.UPRrbtSnugPointPulseStarts;
            this.radioButton_SnugInput.Text = Properties.Resources.UPRrbtSnugPointInput;
            this.radioButton_SnugPointTorque.Text = Properties.Resources.UPRrbtSnugPointTorque;

        }

        /// <summary>
        /// CheckBoxの位置および文字列位置の再設定
        /// </summary>
        private void RelocationByLanguage()
        {
            // Right-aligns each limit checkbox one pixel left of its text box. With the upper text
            // box at X 454 and a checkbox 114 wide, X becomes 454 - 115 = 339.
            int nWidth = (this.textBox_TorqueMax.Location.X - (this.checkBox_UpperTorqueLimit.Size.Width + 1));
            Point pPoint = new Point(nWidth, this.checkBox_UpperTorqueLimit.Location.Y);
            this.checkBox_UpperTorqueLimit.Location = pPoint;
            nWidth = (this.textBox_TorqueMin.Location.X - (this.checkBox_LowerTorqueLimit.Size.Width + 1));
            pPoint = new Point(nWidth, this.checkBox_LowerTorqueLimit.Location.Y);
            this.checkBox_LowerTorqueLimit.Location = pPoint;

            // The intercept label's X position comes from a localized resource and must parse as
            // an integer, otherwise int.Parse throws in the constructor.
            nWidth = int.Parse(Properties.Resources.FHDvalLocIntercept);
            pPoint = new Point(nWidth, this.label_OffsetIntercept.Location.Y);
            this.label_OffsetIntercept.Location = pPoint;
        }

        /// <summary>
        /// TextBoxがフォーカスを受け取った時、フォントカラーの切り替え
        /// KeyDownイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tBox = (TextBox)sender;

            switch (e.KeyCode)
            {
                // Tab and Return both validate the box. On success, focus moves forward, or
                // backward with Shift, and the key is suppressed so the multiline, tab-accepting
                // box does not insert it.
                case Keys.Tab:
                case Keys.Return:
                    // The box and both offset boxes return to the normal colour before checking,
                    // so only failures found now are highlighted.
                    tBox.BackColor = CommonDefine.TbNormalColor;
                    this.RetBackColorCTDT(tBox);

                    // After Escape has cleared an error, this keystroke skips validation once,
                    // resets the flag and removes focus without moving it.
                    if (bCheckflag == false)
                    {
                        bCheckflag = true;
                        this.ActiveControl = null;
                        return;
                    }
                    // Blank Check
                    bool bReturn = this.TextBox_BlankCheck(tBox);
                    if (bReturn == true)
                    {
                        // Check
                        bReturn = TextBox_Check(tBox);
                    }

                    // With Alt or Ctrl held, or when a check fails, the key passes through
                    // unhandled.
                    if ((bReturn) && (e.Alt == false) && (e.Control == false))
                    {
                        this.ProcessTabKey(!e.Shift);
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;
                // Escape acts only on a box showing the attention colour: it clears the colour and
                // arms bCheckflag.
                case Keys.Escape:
                    if (tBox.BackColor == CommonDefine.TbAttentionColor)
                    {
                        //ignore check error
                        tBox.BackColor = CommonDefine.TbNormalColor;
                        this.bCheckflag = false;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// ブランクチェック
        /// </summary>
        /// <param name="tb"></param>
        /// <returns></returns>
        private bool TextBox_BlankCheck(TextBox tb)
        {
            bool bAns = true;
            // Empty or whitespace-only text counts as blank. A single-box check shows a message; a
            // full check highlights the box through TextBox_ErrDisp.
            if (string.IsNullOrWhiteSpace(tb.Text))
            {
                if (this.bTextBoxAllCheck == false)
                {
                    //CCD03：Please enter in numerical.
                    CommonDefine.ShowMessage(Properties.Resources.MSG_CCD03, tb);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(tb, ref bForcusON);
                }
                bAns = false;
            }
            return bAns;
        }
        /// <summary>
        /// Restricts the characters that can be entered in a numeric TextBox.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditDouble_KeyPress(object sender, KeyPressEventArgs e)
        {
            //
            this.bEditing = true;
            // Any key press, even a rejected one, marks the form as edited.
            TextBox tBox = (TextBox)sender;

            // Digits and backspace pass. A point is refused when the box is empty or already holds
            // one, so typing '.' into an empty box or into '1.5' does nothing. A minus sign is
            // accepted only in the offset DT box and only with the caret at the start. Every other
            // key is swallowed.
            if ((e.KeyChar == '-') && (tBox.Name.Equals("textBox_OffsetDT")))
            {
                if (tBox.SelectionStart > 0)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == '.')
            {
                if ((tBox.Text.IndexOf(".") >= 0) || (tBox.Text.Length == 0))
                    e.Handled = true;
            }
            else if ((e.KeyChar >= '0') && (e.KeyChar <= '9'))
                return;
            else if (e.KeyChar == (char)8)
                return;
            else
                e.Handled = true;

        }
        /// <summary>
        /// TextBox 色変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Leave(object sender, System.EventArgs e)
        {

            TextBox tBox = (TextBox)sender;
            // Leaving a non-empty box clears its highlight, except during a full check, when
            // highlights must stay.
            if (this.bTextBoxAllCheck == false)
            {
                if (tBox.Text != "")
                {
                    tBox.BackColor = CommonDefine.TbNormalColor;
                }
            }
        }

        /// <summary>
        /// Runs TextBox_Leave on the two offset boxes, so a non-empty one loses an earlier
        /// highlight whenever another box is validated by key.
        /// </summary>
        private void RetBackColorCTDT(TextBox tb)
        {
            string strName = tb.Name;
            if (!strName.Equals("textBox_TorqueOffsetCT"))
            {
                this.TextBox_Leave(this.textBox_OffsetCT, new EventArgs());
            }
            if (!strName.Equals("textBox_TorqueOffsetDT"))
            {
                this.TextBox_Leave(this.textBox_OffsetDT, new EventArgs());
            }
        }

        /// <summary>
        /// Offset_CT/Offset_DT/SnugPoint Thred/SnugPoint Thred Threshold Check
        /// </summary>
        /// <param name="tb"></param>
        /// <returns></returns>
        private bool TextBox_Check(TextBox tb)
        {
            bool bResult = true;
            // Boxes already found blank in the current full check fail without further checks.
            if (_lstBlankTextBox.Contains(tb))
                return false;

            
            // The box name minus its 'textBox_' prefix picks the check. Names containing
            // STR_OFFSET go to the offset check, 'Support' names to the delay check, 'SnugPoint'
            // names to the snug check, and the rest (target and limits) to the torque check. For
            // example, textBox_SnugPointTorque becomes SnugPointTorque and takes the snug path.
            String chkName = tb.Name.Replace("textBox_", "");
            if (chkName.Contains(CommonDefine.STR_OFFSET))
            {
                bResult = this.TextBoxOffsetCTDT_Check(tb);
                return bResult;
            }
            else if (chkName.StartsWith("Support"))
            {
                bResult = this.TextBoxSupport_Check(tb);
                return bResult;
            }
            else if (chkName.StartsWith("SnugPoint"))
            {
                bResult = this.TextBoxSnug_Check(tb);
                return bResult;
            }
            else
            {
                bResult = this.TextBoxTorque_Check(tb);
            }
            return bResult;
        }

        /// <summary>
        /// TextBoxTorque check process
        /// </summary>
        /// <param name="txtBox">check textbox</param>
        /// <returns>Result</returns>
        private bool TextBoxTorque_Check(TextBox txtBox)
        {
            // DecimalCheck normalizes the text, which is written back before the range lookup, so
            // the box shows the normalized form.
            string strWork = txtBox.Text;
            CommonDefine.DecimalCheck(ref strWork, false);
            txtBox.Text = strWork;

            decimal decMax = 0;
            decimal decMin = 0;
            // CheckInputRange looks the box up in the model ranges and returns their bounds
            // through decMax and decMin.
            CommonDefine.SYNETIX_RESULT returnCheck = CommonDefine.CheckInputRange(this.editListParamRange, txtBox, ref decMax, ref decMin);
            if (returnCheck == CommonDefine.SYNETIX_RESULT.NG)
            {
                //MSG_FHD03：Please enter it in ◎◎
                if (bTextBoxAllCheck == false)
                {
                    String strDisp = decMax.ToString("F1") + " – " + decMin.ToString("F1");
                    strDisp = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strDisp);
                    CommonDefine.ShowMessage(strDisp, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);

                    // During a full check, a failed target or limit clears the flag that makes
                    // later boxes skip their cross-field comparisons; the list order, target
                    // before limits, relies on this.
                    if(txtBox.Name.Equals("textBox_TargetValue")) 
                        this.bShutOffTorqueRangOK = false;

                    if (txtBox.Name.Equals("textBox_TorqueMax") || txtBox.Name.Equals("textBox_TorqueMin"))
                        this.bShutOffTorque = false;
                }
                
                // Simulation ボタン
                this.button_Simulate.Enabled = false;
                // Any range failure disables the Simulate button until a later check passes.
                return false;

            }
            // Outside a full check, the pair comparison is re-armed on every call.
            if (this.bTextBoxAllCheck == false)
                bShutOffTorque = true;

            returnCheck = CommonDefine.SYNETIX_RESULT.OK;
            // Substring(8) drops the eight characters of 'textBox_', leaving for example
            // TorqueMax.
            String chkName = txtBox.Name.Substring(8);
            if (chkName.Equals("TorqueMax") || chkName.Equals("TorqueMin"))
            {
                if (this.bShutOffTorque)
                {
                    bool bError = false;
                    // Both limits must be non-blank before they are parsed and compared; a blank
                    // one fails this box.
                    if (!this.TextBox_BlankCheck(this.textBox_TorqueMax))
                    {
                        bError = true;
                    }
                    if (!this.TextBox_BlankCheck(this.textBox_TorqueMin))
                    {
                        bError = true;
                    }
                    if (!bError)
                    {
                        // When the lower limit exceeds the upper, both limit boxes are highlighted
                        // together; otherwise both are cleared together.
                        returnCheck = this.TextBoxMaxMinCheck(this.textBox_TorqueMax, this.textBox_TorqueMin);
                    }
                    else
                    {
                        return false;
                    }
                    if (returnCheck == CommonDefine.SYNETIX_RESULT.NG)
                    {
                        this.textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
                        this.textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;
                    }
                    else
                    {
                        if (!bError) 
                        {
                            this.textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
                            this.textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
                        }
                    }
                }
            }

            if (returnCheck == CommonDefine.SYNETIX_RESULT.NG)
            {
                //MSG_UPR03 = Please enter in the range

                if (bTextBoxAllCheck == false)
                {
                    CommonDefine.ShowMessage(Properties.Resources.MSG_UPR03, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                
                // Simulation ボタン
                this.button_Simulate.Enabled = false;

                return false;
            }

            //--
            if (this._lstBlankTextBox.Contains(this.textBox_TargetValue))
                return true;

            // This comparison is skipped when the target was found blank or out of range in this
            // full check, since that box already shows its own error.
            if (!this.bShutOffTorqueRangOK)
                return true;

            // A single-box check compares the target after either limit changes. A full check does
            // it once, when it reaches the lower limit after the upper has been checked.
            if (
                (chkName.Equals("TorqueMax") && !bTextBoxAllCheck)
                || chkName.Equals("TorqueMin")
                )
            {
                // When one limit is typed, the other limit's text is also normalized with
                // DecimalCheck and written back.
                if (!bTextBoxAllCheck)
                {
                    //この入力ボックスが入力された場合、隣の入力ボックスの値を再設定する（隣の入力がない場合）
                    if (chkName.Equals("TorqueMax"))
                    {
                        strWork = textBox_TorqueMin.Text;
                        CommonDefine.DecimalCheck(ref strWork, false);
                        this.textBox_TorqueMin.Text = strWork;
                    }
                    else if (chkName.Equals("TorqueMin"))
                    {
                        strWork = textBox_TorqueMax.Text;
                        CommonDefine.DecimalCheck(ref strWork, false);
                        this.textBox_TorqueMax.Text = strWork;
                    }
                }

                // The target itself must be non-blank before the comparison.
                if (!TextBox_BlankCheck(this.textBox_TargetValue))
                    return false;

                // The target must lie within the limits, inclusive. Target 30.0 with limits 10.0
                // and 25.0 fails and flags the target box, while the edited limit box returns to
                // the normal colour.
                if (double.Parse(this.textBox_TargetValue.Text) > double.Parse(this.textBox_TorqueMax.Text) ||
                    double.Parse(this.textBox_TargetValue.Text) < double.Parse(this.textBox_TorqueMin.Text))
                {
                    //Please enter it in ーーnumerical values.
                    if (bTextBoxAllCheck == false)
                    {
                        double dblMax = double.Parse(this.textBox_TorqueMax.Text);
                        double dblMin = double.Parse(this.textBox_TorqueMin.Text);
                        String strDisp = dblMin.ToString("F1") + " – " + dblMax.ToString("F1");
                        strDisp = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strDisp);
                        CommonDefine.ShowMessage(strDisp, this.textBox_TargetValue);
                    }
                    else
                    {
                        CommonDefine.TextBox_ErrDisp(this.textBox_TargetValue, ref bForcusON);
                    }
                    txtBox.BackColor = CommonDefine.TbNormalColor;
                    return false;
                }
            }
            //--
            
            //シミュレーションボタンを押せるようにします
            this.button_Simulate.Enabled = true;

            // Passing every check re-enables Simulate and clears this box's highlight.
            txtBox.BackColor = CommonDefine.TbNormalColor;
            return true;
        }

        private bool TextBoxOffsetCTDT_Check(TextBox txtBox)
        {
            string strWork = txtBox.Text;
            // Offsets pass true to DecimalCheck, unlike the torque boxes, and show two-decimal
            // bounds in the range message; success also re-enables Simulate.
            CommonDefine.DecimalCheck(ref strWork, true);
            txtBox.Text = strWork;

            decimal decMax = 0;
            decimal decMin = 0;
            CommonDefine.SYNETIX_RESULT returnCheck = CommonDefine.CheckInputRange(this.editListParamRange, txtBox, ref decMax, ref decMin);
            if (returnCheck == CommonDefine.SYNETIX_RESULT.NG)
            {
                //MSG_FHD03：Please enter it in ◎◎
                if (bTextBoxAllCheck == false)
                {
                    String strDisp = decMax.ToString("F2") + " – " + decMin.ToString("F2");
                    strDisp = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strDisp);
                    CommonDefine.ShowMessage(strDisp, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                 // Simulation ボタン
                this.button_Simulate.Enabled = false;
                return false;
            }
            //シミュレーションボタンを押せるようにします
            this.button_Simulate.Enabled = true;

            txtBox.BackColor = CommonDefine.TbNormalColor;
            return true;
        }

        private bool TextBoxSupport_Check(TextBox txtBox)
        {
            // The delay box is only range-checked. Unlike the torque checks, it leaves the
            // Simulate button and the box colour unchanged on success.
            string strWork = txtBox.Text;
            CommonDefine.DecimalCheck(ref strWork, false);
            txtBox.Text = strWork;

            decimal decMax = 0;
            decimal decMin = 0;
            CommonDefine.SYNETIX_RESULT returnCheck = CommonDefine.CheckInputRange(this.editListParamRange, txtBox, ref decMax, ref decMin);
            if (returnCheck == CommonDefine.SYNETIX_RESULT.NG)
            {
                //MSG_FHD03：Please enter it in ◎◎
                if (bTextBoxAllCheck == false)
                {
                    String strDisp = decMax.ToString("F1") + " – " + decMin.ToString("F1");
                    strDisp = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strDisp);
                    CommonDefine.ShowMessage(strDisp, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }

            return true;
        }

        private bool TextBoxSnug_Check(TextBox txtBox)
        {
            // Snug torque is checked only in snug torque mode; in the other modes the box is
            // accepted and its highlight cleared.
            if (!this.radioButton_SnugPointTorque.Checked)
            {
                txtBox.BackColor = CommonDefine.TbNormalColor;
                return true;
            }

            string strWork = txtBox.Text;
            // The box's name selects the DecimalCheck mode; textBox_SnugPointTorque is normalized
            // with the flag off before the range check.
            if (txtBox.Name.Equals("textBox_SnugPointDetectionThreshold"))
            {
                CommonDefine.DecimalCheck(ref strWork, true);
            }
            else if (txtBox.Name.Equals("textBox_SnugPointTorque"))
            {
                CommonDefine.DecimalCheck(ref strWork, false);
            }
            txtBox.Text = strWork;

            decimal decMax = 0;
            decimal decMin = 0;
            CommonDefine.SYNETIX_RESULT returnCheck = CommonDefine.CheckInputRange(this.editListParamRange, txtBox, ref decMax, ref decMin);
            if (returnCheck == CommonDefine.SYNETIX_RESULT.NG)
            {
                //MSG_FHD03：Please enter it in ◎◎
                if (bTextBoxAllCheck == false)
                {
                    String strDisp = decMax.ToString("F1") + " – " + decMin.ToString("F1");
                    strDisp = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strDisp);
                    CommonDefine.ShowMessage(strDisp, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }

            double shutoffTorq;
            // The shut-off target must parse so the snug torque can be compared with it; an
            // unparsable target is reported on the target box.
            if (!double.TryParse(this.textBox_TargetValue.Text, out shutoffTorq))
            {
                if (bTextBoxAllCheck == false)
                {
                    CommonDefine.ShowMessage(Properties.Resources.MSG_CCD03, this.textBox_TargetValue);

                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(this.textBox_TargetValue, ref bForcusON);
                }
                return false;
            }

            // Snug torque may not exceed the shut-off target, both compared in display units.
            // Target 20.0 with snug 25.0 fails; snug 20.0 passes.
            if (double.Parse(txtBox.Text) > shutoffTorq)
            {
                //MSG_FHD03：Please enter it in ◎◎
                if (bTextBoxAllCheck == false)
                {
                    String strDisp = decMax.ToString("F1") + " – " + Properties.Resources.UPRlblShutOffTorque + "("+this.textBox_TargetValue.Text+")";
                    strDisp = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strDisp);
                    CommonDefine.ShowMessage(strDisp, txtBox);
                }
                else
                {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }

            txtBox.BackColor = CommonDefine.TbNormalColor;
            return true;
        }

        /// <summary>
        /// Calls the method to acquire the work information of the tool by an offset window.
        /// </summary>
        public void RenewalWorkOffset()
        {
            // Forwards only while the offset dialog is open; at other times the call does nothing.
            if (this.fmOfst != null)
            {
                this.fmOfst.RenewalWork();
            }
        }
        /// <summary>
        /// Information acquisition renewal method by the graph window from Offset is called.
        /// </summary>
        /// <param name="clsWinfo">[IN]Work information</param>
        /// <param name="lstWsummary">[IN]Work Summary List</param>
        /// <param name="bBtnB">[IN]Whether pressing down direction is possible</param>
        /// <param name="bBtnF">[IN]Whether pressing up direction is possible</param>
        public void RenewalWorkSFG(WorkInformation clsWinfo, List<WorkSummary> lstWsummary,
            bool bBtnB, bool bBtnF)
        {
            // The stored work data and button states are replaced, and passed into the graph
            // dialog, only while that dialog is open; calls at other times are ignored.
            if (this.fmSFG != null)
            {
                //Object copy
                this.clsWorkInfo = clsWinfo;
                this.lstWorkSummary = lstWsummary;
                this.bBtnBack = bBtnB;
                this.bBtnFward = bBtnF;
                this.fmSFG.RenewalWork(clsWinfo, lstWsummary, bBtnB, bBtnF);
            }
        }
        /// <summary>
        /// Close button handling by the main frame.
        /// </summary>
        public void ChangeButtonONOFF(bool bEnable)
        {
            // Records the new connection state, closes the Simulate confirmation if it is open,
            // and sets the four action buttons. If the offset dialog is open, it receives the
            // state and this form stays. Otherwise the graph dialog or the apply confirmation is
            // force-closed and this form closes, whatever bEnable is.
            this.connected = bEnable;
            if (this.fmMsgBoxTool != null)
            {
                this.fmMsgBoxTool.Close();
                this.fmMsgBoxTool.Dispose();
                this.fmMsgBoxTool = null;
            }
            this.button_Simulate.Enabled = bEnable;
            this.button_Apply.Enabled = bEnable;
            this.button_MoreParameter.Enabled = bEnable;
            this.button_SelectFromGraph.Enabled = bEnable;
            if (this.fmOfst != null)
            {
                this.fmOfst.ChangeButtonONOFF(bEnable);
            }
            else if (this.fmSFG != null)
            {
                this.fmSFG.ForcedClose();
                this.button_Close_Click(this, new EventArgs());
            }
            else
            {
                //FHD25:Is communication with a tool ending?
                if (this.fmConfParam != null)
                    this.fmConfParam.ForcedClose();
                this.button_Close_Click(this, new EventArgs());
            }
        }

        public void CloseOffsetForm()
        {
            //FHD25
            if (this.fmOfst != null)
                this.fmOfst.Close();
            this.button_Close_Click(this, new EventArgs());
        }

        /// <summary>
        /// Method to get Offset form open
        /// </summary>
        /// <returns>true:open false:close</returns>
        public bool IsOffsetFormOpened()
        {
            // True exactly while fmOfst is assigned, from the offset dialog's creation until it is
            // disposed after closing.
            bool bResult = false;
            if (this.fmOfst != null)
                bResult = true;
            return bResult;
        }
        /// <summary>
        /// SFG Resume the focus in the form
        /// </summary>
        public void ActivateSFGform()
        {
            if (this.fmSFG != null)
            {
                // Does nothing when no graph dialog is open.
                this.fmSFG.ActivateForm();
            }
        }
        /// <summary>
        /// Processed in order of receipt of parameter reception result from main frame and communication control.
        /// </summary>
        /// <param name="bResult">Processing result</param>
        public void ReceiveApplyResult(bool bResult)
        {
            // The apply result goes to the offset dialog only; when that dialog is closed the
            // result is dropped.
            if (this.fmOfst != null)
            {
                this.fmOfst.ReceiveApplyResult(bResult);
            }
        }

        public void ChangeAcquireButtonFalse()
        {
            // Also forwarded only to an open offset dialog.
            if (this.fmOfst != null)
            {
                this.fmOfst.ChangeAcquireButtonFalse();
            }
        }

        /// <summary>
        /// Get everything information on the editParamInfo object from the
        /// information such as the TextBox of the tool setting screen.
        /// </summary>
        private bool GetParamInfoFormGUI(bool bParam = true)
        {
            // Every box is revalidated first. Any failure shows one summary message and leaves
            // editParamInfo untouched.
            if (!this.TextBox_AllCHeck())
            {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.MSG_FHD02, Properties.Resources.CMNstrMsgCaptionErr,
                     MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }


            if (this.editParamInfo == null)
            {
                // A disconnected form has no edit copy yet, so a fresh ParameterInfo receives the
                // values.
                this.editParamInfo = new ParameterInfo();
            }

            //input value
            this.editParamInfo.TorqueTarget = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_TargetValue.Text));

            // With bParam true (the Parameters button), a limit is copied only while its checkbox
            // is checked, and the checkbox states become the flags; an unchecked limit keeps the
            // value CheckBox_Clicked stored. With bParam false (Apply), both limits are copied
            // from the boxes and both flags set, so an unchecked limit sends the range bound its
            // box now shows.
            if (bParam)
            {
                if (this.checkBox_UpperTorqueLimit.Checked)
                    this.editParamInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_TorqueMax.Text));
                if (this.checkBox_LowerTorqueLimit.Checked)
                    this.editParamInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_TorqueMin.Text));

                this.editParamInfo.TorqueMAXlimitFlag = checkBox_UpperTorqueLimit.Checked;
                this.editParamInfo.TorqueMINlimitFlag = checkBox_LowerTorqueLimit.Checked;
            }
            else
            {
                this.editParamInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_TorqueMax.Text));
                this.editParamInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_TorqueMin.Text));
                this.editParamInfo.TorqueMAXlimitFlag = true;
                this.editParamInfo.TorqueMINlimitFlag = true;
            }

            //input value
            this.editParamInfo.TorqueOffsetCT = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_OffsetCT.Text));
            this.editParamInfo.TorqueOffsetDT = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_OffsetDT.Text));

            TextBoxMaxMinCheck(this.textBox_TorqueMax, this.textBox_TorqueMin);
            // The delay is converted with TextBoxConvert and keeps its own unit; all four angle
            // limit flags are forced on.
            this.editParamInfo.SnugDetectDelay = CommonDefine.TextBoxConvert<double>(this.textBox_SupportSnugTorqueDelay);
            this.editParamInfo.AngleNLmaxlimitFlag = true;
            this.editParamInfo.AngleNLminlimitFlag = true;
            this.editParamInfo.AngleASmaxlimitFlag = true;
            this.editParamInfo.AngleASminlimitFlag = true;

            // The checked radio button's Tag becomes the snug mode, and only that mode's inputs
            // are copied. Graph mode takes threshold and start angle, torque mode takes snug
            // torque, and pulse start takes nothing.
            if (this.radioButton_SnugPulseStarts.Checked)
            {
                this.editParamInfo.SnugMode = int.Parse((string)this.radioButton_SnugPulseStarts.Tag);
            }
            else if (this.radioButton_SnugInput.Checked)
            {
                this.editParamInfo.SnugMode = int.Parse((string)this.radioButton_SnugInput.Tag);
                this.editParamInfo.SnugDetectThresh = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_SnugPointThreshold.Text));
                this.editParamInfo.SnugDetectStartAngle = CommonDefine.TextBoxConvert<double>(this.textBox_SnugPointStartAngle);
            }
            else
            {
                this.editParamInfo.SnugMode = int.Parse((string)this.radioButton_SnugPointTorque.Tag);
                this.editParamInfo.SnugPointTorque = CommonDefine.ChangeNmTorqueVal(double.Parse(this.textBox_SnugPointTorque.Text));
            }

            String strErrMsg = "";
            // CheckCTDT tests the offsets against the ranges and the other edited values. On
            // failure, the message text decides which torque box to highlight by searching for the
            // localized label, and both offset boxes are highlighted in every case.
            if (CommonDefine.CheckCTDT(this.editListParamRange,
                this.editParamInfo.TorqueOffsetCT, this.editParamInfo.TorqueOffsetDT, this.editParamInfo, ref strErrMsg) == false)
            {
                // The form is disabled while the error box is up and re-enabled afterwards.
                this.Enabled = false;
                //MSG_FHR58 = Please check that the CT/DT is within range.
                System.Windows.Forms.MessageBox.Show(strErrMsg, Properties.Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Enabled = true;
                //シャットオフチェック
                if(strErrMsg.Contains(Properties.Resources.UPRlblShutOffTorque))
                {
                    this.textBox_TargetValue.BackColor = CommonDefine.TbAttentionColor;
                }
                //上限と下限チェック
                else if (strErrMsg.Contains(Properties.Resources.UPRlblUpperTorqueLimit))
                {
                    this.textBox_TorqueMax.BackColor = CommonDefine.TbAttentionColor;
                }
                else if (strErrMsg.Contains(Properties.Resources.UPRlblLowerTorqueLimit))
                {
                    this.textBox_TorqueMin.BackColor = CommonDefine.TbAttentionColor;
                }
                
                this.textBox_OffsetCT.BackColor = CommonDefine.TbAttentionColor;
                this.textBox_OffsetDT.BackColor = CommonDefine.TbAttentionColor;


                return false;
            }
            else
            {
                // On success, every torque and offset box returns to the normal colour.
                this.textBox_TargetValue.BackColor = CommonDefine.TbNormalColor;
                this.textBox_TorqueMax.BackColor = CommonDefine.TbNormalColor;
                this.textBox_TorqueMin.BackColor = CommonDefine.TbNormalColor;
                this.textBox_OffsetCT.BackColor = CommonDefine.TbNormalColor;
                this.textBox_OffsetDT.BackColor = CommonDefine.TbNormalColor;
            }

            return true;
        }

        private bool TextBox_AllCHeck()
        {
            bool bResult = true;
            // Before the pass, the flag switches all checks to highlighting instead of pop-ups,
            // bForcusON restarts for TextBox_ErrDisp, and both shut-off flags are re-armed.
            bTextBoxAllCheck = true;
            bForcusON = false;
            this.bShutOffTorque = true;
            this.bShutOffTorqueRangOK = true;
            //Check
            List<TextBox> tlist = new List<TextBox>()
            {
                //1
                this.textBox_TargetValue,
                //2
                this.textBox_TorqueMax,
                this.textBox_TorqueMin,
                //5
                this.textBox_OffsetCT,
                this.textBox_OffsetDT,
                //6
                this.textBox_SupportSnugTorqueDelay,// Delay
                //7
                this.textBox_SnugPointTorque,//Snug Point Torque
 
            };


            //Blank Check
            for (int i = 0; i < tlist.Count(); i++)
            {
                // List order matters. The target comes before the limits, so its range result can
                // skip the target-inside-limits comparison, and the upper limit comes before the
                // lower, where that comparison is made. The blank pass collects every empty box
                // first, so the range pass fails them silently.
                if (!TextBox_BlankCheck(tlist[i]))
                {
                    _lstBlankTextBox.Add(tlist[i]);
                    bResult = false;
                }
            }
            //Range Check
            for (int i = 0; i < tlist.Count(); i++)
            {
                // Every box is checked even after a failure, so all errors are highlighted at
                // once.
                if (!TextBox_Check(tlist[i]))
                {
                    bResult = false;
                }
            }

            // Single-box mode is restored and the blank list emptied, so later key checks are not
            // affected.
            bTextBoxAllCheck = false;
            this._lstBlankTextBox.Clear();
            return bResult;
        }

        /// <summary>
        /// MAX/MIN の相関チェック
        /// MINがMAXを超えないようにします
        /// </summary>
        /// <param name="maxTb">Max textbox</param>
        /// <param name="minTb">Min textbox</param>
        /// <returns>結果</returns>
        private CommonDefine.SYNETIX_RESULT TextBoxMaxMinCheck(TextBox maxTb, TextBox minTb)
        {
            CommonDefine.SYNETIX_RESULT returnCheck = CommonDefine.SYNETIX_RESULT.OK;
            // Only a lower limit strictly above the upper is NG; equal values such as 10.0 and
            // 10.0 pass. Both texts must already parse.
            double dblMAX_enzanTmp = double.Parse(maxTb.Text);
            if (double.Parse(minTb.Text) > dblMAX_enzanTmp)
            {
                returnCheck = CommonDefine.SYNETIX_RESULT.NG;
            }
            return returnCheck;
        }

        /// <summary>
        /// A process to send forward a process included in the [CommonDefine.ButtonClickEventArgs].
        /// </summary>
        /// <param name="sender">Sending party form</param>
        /// <param name="e">Includes button information in [CommonDefine.ButtonClickEventArgs]</param>
        private void CallBackButtonClickEvent(object sender, CommonDefine.ButtonClickEventArgs e)
        {
            // Re-raises a child dialog's event as if from this form. The button, parameters and
            // form id are kept, and the second argument is replaced with -1.
            this.ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(
            e.ClickButton, -1, e.ParameterInfo, e.Form));
        }
        #endregion

        private void comboBox_SnugLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the selected index straight into editParamInfo, so a new selection is
            // included in the next write without setting bEditing.
            this.editParamInfo.SnugPointDetectionLevel = this.comboBox_SnugPointDetectionLevel.SelectedIndex;
        }
    }
}
