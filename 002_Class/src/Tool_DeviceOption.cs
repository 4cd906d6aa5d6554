/*
 * Shows a dialog for one connected tool: its model and serial number, its maintenance interval
 * alarm, and its real-time clock next to the PC clock. The constructor fills localized texts and
 * copies of the tool data. The Load handler then reads the tool's clock and battery state on a
 * worker thread through the ScrewDriverManagement instance while the form is disabled. It also
 * starts a one-second timer that moves both displayed clocks forward locally. Each button first
 * asks for confirmation, turns controls off through ControlOnOff, runs one device call off the UI
 * thread, and turns the controls back on afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using SYNETIX.Properties;

namespace SYNETIX
{
    /// <summary>
    /// ドライバ情報、クロック、インターバルアラーム設定
    /// </summary>
    public class Form_DeviceOption : Form
    {
        /// <summary>
        /// Custom tooltip for the interval alarm help icon; its text is registered in
        /// SetAllTextInForm and read back in PictureBox_MouseEnter.
        /// </summary>
        private TooltipSub toolTip_DeviceOption
            = new TooltipSub();
        /// <summary>
        /// Holds the text fetched in PictureBox_MouseEnter just before it is shown.
        /// </summary>
        private String strToolTip = "";

        #region Fields

        private const int CONTROL_INTERVAL = 6;

        /// <summary>
        /// Toolリストの中から選択されたTool
        /// </summary>
        private ToolInformation conToolInfo;

        /// <summary>
        /// ToolManagerのToolリスト(コピー)
        /// </summary>
        private List<ToolInformation> lstTInfo;

        /// <summary>
        /// 保守アラーム設定パルス回転数
        /// </summary>
        private int iMainteIntevalAlarm;

        /// <summary>
        /// Toolクロック
        /// </summary>
        private DateTime dtTool;

        /// <summary>
        /// PCクロック
        /// </summary>
        private DateTime dtPC;

        /// <summary>
        /// ローカライズプロパティ>>時計合わせメッセージ
        /// </summary>
        private string CLOCK_MESSAGE;

        /// <summary>
        /// ローカライズプロパティ>>Tool情報取得メッセージ
        /// </summary>
        private string TOOL_MESSAGE;

        /// <summary>
        /// ローカライズプロパティ>>(Output)時刻表記
        /// </summary>
        private string language;

        /// <summary>
        /// Device access object shared with the caller; every tool read or write in this form goes
        /// through it and passes the COM port name of conToolInfo.
        /// </summary>
        private ScrewDriverManagement sdToolManager;
        /// <summary>
        /// Picture box last entered by the mouse, set in PictureBox_MouseEnter.
        /// </summary>
        private PictureBox pictureBox;

        #endregion

        #region プロパティ
        /// <summary>
        /// Value loaded from the tool or last entered in button_IntervalAlarm_Click; the field
        /// changes before the send, so it holds the entered value even when the write fails.
        /// </summary>
        public int MainteIntevalAlarm { get { return iMainteIntevalAlarm; } }
        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="toolInfo">Toolリストの中から選択されたTool</param>
        /// <param name="sdManager">ToolManagerのToolリスト</param>
        /// <param name="lstTI">ToolManagerのToolリスト(コピー)</param>
        public Form_DeviceOption(ToolInformation toolInfo, ScrewDriverManagement sdManager, List<ToolInformation> lstTI)
        {
            // SetAllTextInForm must run after the controls exist and before the message labels
            // below are filled, because it is what sets CLOCK_MESSAGE and TOOL_MESSAGE.
            InitializeComponent();
            SetAllTextInForm();

            // Edits such as ToolModelType are made on this Clone result rather than on toolInfo
            // itself.
            conToolInfo = toolInfo.Clone();
            sdToolManager = sdManager;
            // A new List with the same elements; it serves the duplicate serial check and is
            // replaced after a successful serial change.
            lstTInfo = new List<ToolInformation>(lstTI);

            iMainteIntevalAlarm = toolInfo.MainteIntervalAlarm;
            label_ClockMessage.Text = CLOCK_MESSAGE;
            label_ToolMessage.Text = TOOL_MESSAGE;
            // The clock warning stays hidden until Load has compared the two clocks.
            label_ClockMessage.Visible = false;

            textBox_IntervalAlarm.Text = iMainteIntevalAlarm.ToString();

            // Items follow the order of CommonDefine.ListModelType, so an index in that list is
            // also a SelectedIndex here.
            comboBox_ModelType.Items.AddRange(CommonDefine.ListModelType.ToArray());

            ActiveControl = button_Close;
        }

        /// <summary>
        /// 初期設定
        /// </summary>
        private async void Form_DeviceSettings_Load(object sender, EventArgs e)
        {
            String modelNumber = conToolInfo.ModelNumber;
            String serialNumber = conToolInfo.SerialNumber;
            // With an empty serial number, model and serial are masked, the tool message is shown
            // and the combobox keeps no selection.
            if (serialNumber.Equals(""))
            {
                label_ModelNo.Text = "********";
                label_SerialNo.Text = "*************";
                label_ToolMessage.Visible = true;
            }
            else
            {
                label_ModelNo.Text = modelNumber;
                label_SerialNo.Text = serialNumber;
                label_ToolMessage.Visible = false;

                // ドライバの機種選択
                int iToolModel = CommonDefine.ListModelType.IndexOf(modelNumber);
                // Setting the index raises SelectedIndexChanged, which fills
                // label_SerialNoBegining from the item; the next lines then overwrite that label
                // from the model number. IndexOf returns -1 for a model not in the list, which
                // leaves no item selected.
                comboBox_ModelType.SelectedIndex = iToolModel;

                // ドライバのシリアル番号を登録
                String SerialNoBegining = modelNumber.Replace(CommonDefine.First3CharOfModel, "");
                label_SerialNoBegining.Text = SerialNoBegining;
                textBox_SerialNoEnd.Text = serialNumber.Replace(SerialNoBegining, "");
            }

            // メイン画面を無効化
            Enabled = false;

            // RTCと電池を取得
            var backResult = await Task.Run(() => 
            {
                // Runs on a thread-pool thread, so the form keeps painting while the tool is
                // queried.
                var res =  sdToolManager.GetRTCfromTool(conToolInfo.COMname, this);
                CommonDefine.MakeSoundToolUSB();
                return res;
            });
            // On failure the form closes before any clock is shown; the timer has not been started
            // at this point.
            if (!backResult.bResult)
            {
                Close();
                return;
            }

            // メイン画面を有効化
            Enabled = true;

            // clockを開始し、クロックラベルに表示
            dtTool = backResult.dtRTC; 
            // The PC time is taken after the reply has arrived, so the measured offset also
            // includes how long the read took.
            dtPC = DateTime.Now;
            TimeSpan diffTime = dtTool - dtPC;
            TimeSpan positiveTime = new TimeSpan(0, 0, 10);
            TimeSpan negativeTime = new TimeSpan(0, 0, -10);
            bool isVisible = false;
            // The warning shows when the tool differs from the PC by 10 seconds or more either
            // way. Example: the tool is 15 s ahead, giving +15 s, which is at least +10 s, so it
            // is shown. A tool 9 s behind gives -9 s, inside the band, so it stays hidden.
            if ((diffTime <= negativeTime) || (positiveTime <= diffTime))
            {
                isVisible = true;
            }
            // The Japanese UI shows the year first. Every other language shows the full month
            // name, day and year in the en-US culture, whatever the PC culture is.
            if (language.Equals(CommonDefine.LANGUAGE_JP))
            {
                label_ToolClock.Text = dtTool.ToString("yyyy/MM/dd HH:mm:ss");
                label_PcClock.Text = dtPC.ToString("yyyy/MM/dd HH:mm:ss");
            }
            else
            {
                label_ToolClock.Text = dtTool.ToString("MMMM/dd/yyyy HH:mm:ss"
                    , System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                label_PcClock.Text = dtPC.ToString("MMMM/dd/yyyy HH:mm:ss"
                    , System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }
            label_ClockMessage.Visible = isVisible;
            // The timer starts only after both clocks are set, because each tick moves them
            // forward from dtPC.
            timer_UpdateRTC.Enabled = true;

            // RTC電池情報
            if (backResult.iRTCbattery != 0)
            {
                String strMsg = Resources.MSG_FDO07 + Environment.NewLine +
                    Resources.MSG_FDO08 + Environment.NewLine;
                strMsg += Resources.MSG_FDO09 + Environment.NewLine +
                    Resources.MSG_FDO10 + Environment.NewLine;
                strMsg += Resources.MSG_FDO11;
                Form_MessageDialog dlgInfo
                    = new Form_MessageDialog(Resources.CMNstrMsgCaptionWarning, strMsg,
                                            "", Resources.CMNbtnOK, false, false, true);
                dlgInfo.ShowDialog();
                dlgInfo.Dispose();
            }
        }

        #region ボタンイベント
        /// <summary>
        /// 閉じるボタンの処理-クリック
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            // Stops the clock timer before closing, so no tick updates labels of a closing form.
            timer_UpdateRTC.Enabled = false;
            Close();
        }

        /// <summary>
        /// 時計を現在時刻に変更ボタンの処理-クリック
        /// </summary>
        private async void button_AdjustClock_Click(object sender, EventArgs e)
        {
            // Controls stay off across the dialog and the device call, so a second click cannot
            // start another write.
            ControlOnOff(false);
            Form_MessageDialog dlgInfo
                = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_FDO13,
                                        Resources.CMNbtnCanccel, Resources.CMNbtnOK, true, false, true);
            DialogResult result = dlgInfo.ShowDialog();
            dlgInfo.Dispose();
            // Any result other than Yes turns the controls back on and stops here.
            if (result != DialogResult.Yes)
            {
                ControlOnOff(true);
                return;
            }

            // The tool clock is written on a worker thread; the form stays enabled, with only the
            // ControlOnOff controls off.
            var backResult = await Task.Run(() => sdToolManager.SetRTCtoTool(conToolInfo.COMname, this));

            if (backResult.bResult)
            {
                CommonDefine.MakeSoundToolUSB();

                Form_MessageDialog dlgInfoNormal
                    = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_FDO01,
                                            Resources.CMNbtnOK);
                dlgInfoNormal.ShowDialog();
                dlgInfoNormal.Dispose();

                // Property
                DateTime nowTime = DateTime.Now;
                dtPC = nowTime;
                dtTool = nowTime;
                label_ClockMessage.Visible = false;
            }

            ControlOnOff(true);
            button_AdjustClock.Focus();
        }

        /// <summary>
        /// シリアル番号を変更ボタンの処理-クリック
        /// </summary>
        private async void Button_InputSerialNo_Click(object sender, EventArgs e)
        {
            // Steps run in order: confirmation, prefix check, tail check, duplicate check, tool
            // write, then the local list update. Each early exit turns the controls back on.
            ControlOnOff(false);
            Form_MessageDialog dlgConfirm
                = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_FDO12,
                                        Resources.CMNbtnCanccel, Resources.CMNbtnOK, true, false, true);
            DialogResult dlgResult = dlgConfirm.ShowDialog();
            dlgConfirm.Dispose();
            if (dlgResult != DialogResult.Yes)
            {
                ControlOnOff(true);
                return;
            }

            //機種とシリアル番号を生成
            string strSerialNo = label_SerialNoBegining.Text + textBox_SerialNoEnd.Text;

            // 未入力の場合
            if (label_SerialNoBegining.Text == "")   //nullにすると表示されない
            {
                Form_MessageDialog dlgError
                    = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_FDO02,
                        Resources.CMNbtnOK, SystemIcons.Warning, "", false);
                dlgError.ShowDialog();
                dlgError.Dispose();
                comboBox_ModelType.BackColor = CommonDefine.TbAttentionColor;
                comboBox_ModelType.Focus();
                ControlOnOff(true);
                return;
            }

            //chenckシリアル番号
            if(!CommonDefine.SerialTextBoxCheck(textBox_SerialNoEnd)) 
            {
                ControlOnOff(true);
                return;
            }

            //入力したシリアル番号が、既に登録されている場合
            if (lstTInfo.FindIndex(n => n.SerialNumber == strSerialNo) >= 0)
            {
                MessageBox.Show(Resources.MSG_FDO03_1 + Environment.NewLine
                    + Resources.MSG_FDO03_2, Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                comboBox_ModelType.BackColor = CommonDefine.TbAttentionColor;
                textBox_SerialNoEnd.BackColor = CommonDefine.TbAttentionColor;
                textBox_SerialNoEnd.Focus();
                ControlOnOff(true);
                return;
            }
            // Attention colors are reset only once every check has passed.
            comboBox_ModelType.BackColor = CommonDefine.TbNormalColor;
            textBox_SerialNoEnd.BackColor = CommonDefine.TbNormalColor;

            // Unlike the clock and alarm writes, the whole form is disabled during this write.
            Enabled = false;

            ScrewDriverManagement.ScrewDriverResult res
                = await Task.Run(() => sdToolManager.SetSerialNOtoTool(conToolInfo.COMname, strSerialNo, this));

            Enabled = true;

            // 成功した場合
            if (res.bResult)
            {
                CommonDefine.MakeSoundToolUSB();

                // シリアル番号をLabel表記、モデル番号生成
                label_SerialNo.Text = strSerialNo;
                label_ModelNo.Text = CommonDefine.GenerateModelNumber(strSerialNo);

                // Toolリストに格納(config更新は後)
                conToolInfo.ParameterInfo.ToolModelType = comboBox_ModelType.SelectedIndex;
                sdToolManager.ChangeSerialNOofTool(strSerialNo, label_ModelNo.Text, conToolInfo.COMname, 
                    conToolInfo.ParameterInfo, iMainteIntevalAlarm, conToolInfo.FirmwareVer);

                Form_MessageDialog dlgInfo
                        = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_FDO04,
                        Resources.CMNbtnOK);
                dlgInfo.ShowDialog();
                dlgInfo.Dispose();

                ControlOnOff(true);
                // ControlOnOff ran first with the box still checked; unchecking it raises
                // CheckedChanged, which disables the combobox again.
                checkBox_ModelChange.Checked = false;

                // Toolリストを更新
                lstTInfo = sdToolManager.GetToolList();
            }
            else
            {
                ControlOnOff(true);
            }
        }

        /// <summary>
        /// IntervalAlarmをDriverに送るボタンの処理-クリック
        /// ・Driverデバイス設定値の変更
        /// </summary>
        private async void button_IntervalAlarm_Click(object sender, EventArgs e)
        {
            ControlOnOff(false);
            // 未入力の場合
            if (textBox_IntervalAlarm.Text == "")
            {
                MessageBox.Show(Resources.MSG_CCD03, Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_IntervalAlarm.BackColor = CommonDefine.TbAttentionColor;
                textBox_IntervalAlarm.Focus();
                ControlOnOff(true);
                return;
            }
            textBox_IntervalAlarm.BackColor = CommonDefine.TbNormalColor;
            // Typing is limited to digits by EditInteger_KeyPress and to two characters by
            // MaxLength, so for example 05 converts to 5.
            iMainteIntevalAlarm = Convert.ToInt32(textBox_IntervalAlarm.Text);

            // Toolにデバイス情報を送る
            var backResult = await Task.Run(() => 
                sdToolManager.SetMaintenanceAlarmToTool(conToolInfo.COMname, iMainteIntevalAlarm, this));

            // 成功した場合
            if (backResult.bResult)
            {
                CommonDefine.MakeSoundToolUSB();
                Form_MessageDialog dlgInfo
                    = new Form_MessageDialog(Resources.CMNstrMsgCaptionInfo, Resources.MSG_FDO06,
                    Resources.CMNbtnOK);
                dlgInfo.ShowDialog();
                dlgInfo.Dispose();
            }

            ControlOnOff(true);
        }
        #endregion ボタンイベント

        /// <summary>
        /// ModelSettingのイベント
        /// </summary>
        private void checkBox_ModelChange_CheckedChanged(object sender, EventArgs e)
        {
            // Checking asks for confirmation, and Yes enables the model combobox and returns.
            // Cancel unchecks the box, which re-enters this handler with Checked false; both
            // passes then end by disabling the combobox.
            if (checkBox_ModelChange.Checked)
            {
                string strMsg = Resources.MSG_FDO16 + Environment.NewLine +
                Resources.MSG_FDO17;
                // The third message line is added only when MSG_FDO16 is non-empty.
                if (Resources.MSG_FDO16 != "")
                {
                    strMsg += Environment.NewLine + Resources.MSG_FDO18;
                }
                string strItem = Resources.MSG_FDO19 + Environment.NewLine +
                                Resources.MSG_FDO20;
                string strNote = Resources.MSG_FDO21;
                Form_MessageDialog dlgInfo
                    = new Form_MessageDialog(Resources.CMNstrMsgCaptionAttention, strMsg,
                    Resources.CMNbtnCanccel, Resources.CMNbtnOK, true, SystemIcons.Warning, strItem, strNote);
                DialogResult result = dlgInfo.ShowDialog();
                dlgInfo.Dispose();
                if (result != DialogResult.Yes)
                {
                    checkBox_ModelChange.Checked = false;
                }
                else
                {
                    comboBox_ModelType.Enabled = true;
                    return;
                }
            }

            //falseで、ボックスを無効にする
            comboBox_ModelType.Enabled = false;
        }

        /// <summary>
        /// ボタンEnabled変更時に色の変化
        /// </summary>
        private void Button_EnabledChanged(object sender, EventArgs e)
        {
            // Shared by the EnabledChanged events of all four buttons to recolor them.
            CommonDefine.Button_EnabledChanged_COLOR(sender);
        }

        #region テキストボックス変更イベント
        /// <summary>
        /// テキストボックス入力制限(数字+BackSpaceのみ)
        /// </summary>
        private void EditInteger_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits and Backspace pass; Handled drops any other character. Both text boxes use
            // this handler, so the serial tail is digits only as well.
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == (char)Keys.Back)
            {
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// テキストボックス共通イベント（KeyDown）
        /// </summary>
        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = (TextBox)sender;

            // Enter and Tab validate the box first. On success with neither Alt nor Ctrl held,
            // focus moves to the next control, or the previous one with Shift, and the key is
            // swallowed.
            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.Tab:
                    Boolean bRes = true;
                    // 入力チェック
                    // 未入力
                    if (String.IsNullOrWhiteSpace(tb.Text))
                    {
                        CommonDefine.ShowMessage(Resources.MSG_CCD03, tb);
                        bRes = false;
                    }
                    // シリアル番号欄
                    if (bRes && tb.Name.Equals("textBox_SerialNoEnd"))
                    {
                        bRes = CommonDefine.SerialTextBoxCheck(tb);
                    }

                    if (bRes && !e.Alt && !e.Control)
                    {
                        this.ProcessTabKey(!e.Shift); //Shift押下時は逆方向
                        e.Handled = true;
                        e.SuppressKeyPress = true;
                    }
                    break;

                case Keys.Escape:
                    // Escape only clears the attention color that a failed check set.
                    if (tb.BackColor == CommonDefine.TbAttentionColor)
                    {
                        tb.BackColor = CommonDefine.TbNormalColor;
                    }
                    break;
            }
        }
        #endregion テキストボックス変更イベント

        /// <summary>
        /// コンボボックス-インデックス変更
        /// </summary>
        private void comboBox_ModelType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the attention color from a failed serial check, then derives the prefix by
            // removing every "EYF" from the chosen model text, so EYF12 gives 12.
            comboBox_ModelType.BackColor = CommonDefine.TbNormalColor;
            var strBegining = comboBox_ModelType.SelectedItem.ToString();
            label_SerialNoBegining.Text = strBegining.Replace("EYF", "");
        }

        /// <summary>
        /// コンボボックス-項目描画
        /// </summary>
        ///<param name="sender">引渡し元のコントロール</param>
        ///<param name="e">イベント引数</param>
        private void comboBox_ModelType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The combobox is owner drawn (OwnerDrawFixed), so drawing each item is passed on
            // here.
            CommonDefine.ComboBox_DrawItem(sender, e, false);
        }

        /// <summary>
        /// 時刻表示タイマー
        /// </summary>
        private void timer_UpdateRTC_Tick(object sender, EventArgs e)
        {
            // Moves both clocks forward by the PC time elapsed since the last tick, so the tool
            // keeps the offset measured at load or reset by adjustment without being read again.
            // Example: 1.02 s elapsed moves both by 1.02 s, and their difference stays the same.
            TimeSpan diffTimePC = DateTime.Now - dtPC;
            dtPC += diffTimePC;
            dtTool += diffTimePC;
            if (language.Equals(CommonDefine.LANGUAGE_JP))
            {
                label_ToolClock.Text = dtTool.ToString("yyyy/MM/dd HH:mm:ss");
                label_PcClock.Text = dtPC.ToString("yyyy/MM/dd HH:mm:ss");
            }
            else
            {
                label_ToolClock.Text = dtTool.ToString("MMMM/dd/yyyy HH:mm:ss"
                    , System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                label_PcClock.Text = dtPC.ToString("MMMM/dd/yyyy HH:mm:ss"
                   , System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }
        }

        #region ToolTipイベント
        /// <summary>
        /// PB、マウスが離れた時のイベント
        /// </summary>
        private void PictureBox_MouseLeave(object sender, EventArgs e)
        {
            // Hides the tooltip as soon as the mouse leaves the icon.
            toolTip_DeviceOption.Hide(sender as PictureBox);
        }

        /// <summary>
        /// PB、マウスがのった時のイベント
        /// </summary>
        private void PictureBox_MouseEnter(object sender, EventArgs e)
        {
            pictureBox = sender as PictureBox;
            strToolTip = toolTip_DeviceOption.GetToolTip(pictureBox);
            // Shown after 500 ms, placed 15 px right and 30 px down from the icon's top-left
            // corner.
            toolTip_DeviceOption.InitialDelay = 500; //ツールチップが表示されるまでの時間
            toolTip_DeviceOption.Show(strToolTip, pictureBox, 15, 30);
            toolTip_DeviceOption.StopTimerSub();
        }

        #endregion ToolTipイベント

        /// <summary>
        /// コントロールの表示・非表示
        /// </summary>
        private void ControlOnOff(bool bOnOff)
        {
            // 変更ボタンはbOnOffの場合、checkBoxのCheckに影響される
            checkBox_ModelChange.Enabled = bOnOff;
            // The combobox is enabled only when bOnOff is true and the change box is checked;
            // every other control follows bOnOff directly.
            comboBox_ModelType.Enabled = bOnOff & checkBox_ModelChange.Checked;
            textBox_SerialNoEnd.Enabled = bOnOff;
            textBox_IntervalAlarm.Enabled = bOnOff;
            button_AdjustClock.Enabled = bOnOff;
            button_InputSerialNo.Enabled = bOnOff;
            button_IntervalAlarm.Enabled = bOnOff;
            button_Close.Enabled = bOnOff;
        }

        /// <summary>
        /// フォーム文言、フォント設定
        /// 
        /// ・テキスト・フォントを反映する
        /// </summary>
        private void SetAllTextInForm()
        {
            // Fonts go to all controls before any text, and texts are set before the checkbox is
            // positioned.
            CommonDefine.SetFont4AllControls(this);

            //Form
            Text = Resources.FDOfrmTitle;

            //button
            button_AdjustClock.Text = Resources.FDObtnAdjustClock;
            button_InputSerialNo.Text = Resources.FDObtnInputSerialNo;
            button_IntervalAlarm.Text = Resources.FDObtnIntervalAlarm;
            button_Close.Text = Resources.CMNbtnClose;

            //label
            label_TitleToolInfo.Text = Resources.FDOlblTitleToolInfo;
            label_TitleIntevalAlarm.Text = Resources.FDOlblTitleIntevalAlarm;
            label_TitleClock.Text = Resources.FDOlblTitleClock;
            label_InfoModel.Text = Resources.FDOlblModel;
            label_InfoSerial.Text = Resources.FDOlblSerial;
            label_SetModel.Text = Resources.FDOlblModel;
            label_SetSerial.Text = Resources.FDOlblSerial;
            label_ToolInfo.Text = Resources.FDOlblToolInfo;
            label_PCInfo.Text = Resources.FDOlblPCInfo;

            //Checkbox
            checkBox_ModelChange.Text = Resources.FCPlblChange;
            
            // Places the checkbox right of the model label, at the label's right edge plus the
            // FDOvalLocXcbx offset, read after the label text is set. Example: X 55 with width 44
            // and an offset of 6 gives X 105. int.Parse throws if the resource is not an integer.
            int modelWidth = label_SetModel.Location.X + label_SetModel.Size.Width;
            int modelLocationX = modelWidth + int.Parse(Resources.FDOvalLocXcbx);
            Point p = checkBox_ModelChange.Location;
            p.X = modelLocationX;
            checkBox_ModelChange.Location = p;

            //Property
            CLOCK_MESSAGE = Resources.MSG_FDO05;
            // The tool message starts with the clock message text and then adds
            // FTCstrToolMessage2.
            TOOL_MESSAGE = Resources.MSG_FDO05 + Resources.FTCstrToolMessage2;
            language = Resources.CMNstrLanguage;

            //PictureBox-IntervalAlarm
            String toolTip = Resources.HVW_FDO01 + Environment.NewLine +
               Resources.HVW_FDO02 + Environment.NewLine + Resources.HVW_FDO03;
            // Registers the help text that PictureBox_MouseEnter reads back with GetToolTip.
            toolTip_DeviceOption.SetToolTip(pictureBox_IntervalAlarm, toolTip);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the components container also disposes the timer, which was created inside
            // it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires their events. The combobox starts disabled,
        /// owner drawn and as a drop-down list. The serial tail allows 10 characters and the
        /// interval 2. The timer ticks every 1000 ms once it is enabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_Close = new Button();
            this.pictureBox1 = new PictureBox();
            this.label_TitleToolInfo = new Label();
            this.label_InfoModel = new Label();
            this.label_InfoSerial = new Label();
            this.label_ModelNo = new Label();
            this.label_SerialNo = new Label();
            this.label_TitleClock = new Label();
            this.label_ToolInfo = new Label();
            this.label_ToolClock = new Label();
            this.label_PCInfo = new Label();
            this.label_PcClock = new Label();
            this.label_ClockMessage = new Label();
            this.button_AdjustClock = new Button();
            this.textBox_SerialNoEnd = new TextBox();
            this.label_ToolMessage = new Label();
            this.button_InputSerialNo = new Button();
            this.timer_UpdateRTC = new Timer(this.components);
            this.label_SetModel = new Label();
            this.comboBox_ModelType = new ComboBox();
            this.label_SetSerial = new Label();
            this.label_SerialNoBegining = new Label();
            this.label23 = new Label();
            this.label8 = new Label();
            this.label_TitleIntevalAlarm = new Label();
            this.textBox_IntervalAlarm = new TextBox();
            this.label11 = new Label();
            this.button_IntervalAlarm = new Button();
            this.pictureBox_IntervalAlarm = new PictureBox();
            this.checkBox_ModelChange = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox_IntervalAlarm).BeginInit();
            this.SuspendLayout();
            // 
            // button_Close
            // 
            this.button_Close.BackColor = Color.FromArgb(0, 65, 192);
            this.button_Close.FlatStyle = FlatStyle.Flat;
            this.button_Close.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_Close.ForeColor = SystemColors.ControlLightLight;
            this.button_Close.Location = new Point(390, 411);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(84, 37);
            this.button_Close.TabIndex = 30;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.EnabledChanged += new EventHandler(this.Button_EnabledChanged);
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SystemColors.ActiveBorder;
            this.pictureBox1.Dock = DockStyle.Bottom;
            this.pictureBox1.Location = new Point(0, 405);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(486, 48);
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            // 
            // label_TitleToolInfo
            // 
            this.label_TitleToolInfo.AutoSize = true;
            this.label_TitleToolInfo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_TitleToolInfo.Location = new Point(20, 18);
            this.label_TitleToolInfo.Name = "label_TitleToolInfo";
            this.label_TitleToolInfo.Size = new Size(109, 14);
            this.label_TitleToolInfo.TabIndex = 51;
            this.label_TitleToolInfo.Text = "Tool Information";
            // 
            // label_InfoModel
            // 
            this.label_InfoModel.AutoSize = true;
            this.label_InfoModel.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_InfoModel.Location = new Point(55, 43);
            this.label_InfoModel.Name = "label_InfoModel";
            this.label_InfoModel.Size = new Size(44, 14);
            this.label_InfoModel.TabIndex = 52;
            this.label_InfoModel.Text = "Model";
            // 
            // label_InfoSerial
            // 
            this.label_InfoSerial.AutoSize = true;
            this.label_InfoSerial.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_InfoSerial.Location = new Point(55, 68);
            this.label_InfoSerial.Name = "label_InfoSerial";
            this.label_InfoSerial.Size = new Size(42, 14);
            this.label_InfoSerial.TabIndex = 53;
            this.label_InfoSerial.Text = "Serial";
            // 
            // label_ModelNo
            // 
            this.label_ModelNo.AutoSize = true;
            this.label_ModelNo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_ModelNo.Location = new Point(132, 43);
            this.label_ModelNo.Name = "label_ModelNo";
            this.label_ModelNo.Size = new Size(87, 14);
            this.label_ModelNo.TabIndex = 54;
            this.label_ModelNo.Text = "<Model No.>";
            // 
            // label_SerialNo
            // 
            this.label_SerialNo.AutoSize = true;
            this.label_SerialNo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_SerialNo.Location = new Point(132, 68);
            this.label_SerialNo.Name = "label_SerialNo";
            this.label_SerialNo.Size = new Size(85, 14);
            this.label_SerialNo.TabIndex = 55;
            this.label_SerialNo.Text = "<Serial No.>";
            // 
            // label_TitleClock
            // 
            this.label_TitleClock.AutoSize = true;
            this.label_TitleClock.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_TitleClock.Location = new Point(20, 299);
            this.label_TitleClock.Name = "label_TitleClock";
            this.label_TitleClock.Size = new Size(40, 14);
            this.label_TitleClock.TabIndex = 56;
            this.label_TitleClock.Text = "Clock";
            // 
            // label_ToolInfo
            // 
            this.label_ToolInfo.AutoSize = true;
            this.label_ToolInfo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_ToolInfo.Location = new Point(55, 327);
            this.label_ToolInfo.Name = "label_ToolInfo";
            this.label_ToolInfo.Size = new Size(32, 14);
            this.label_ToolInfo.TabIndex = 57;
            this.label_ToolInfo.Text = "Tool";
            // 
            // label_ToolClock
            // 
            this.label_ToolClock.AutoSize = true;
            this.label_ToolClock.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_ToolClock.Location = new Point(130, 327);
            this.label_ToolClock.Name = "label_ToolClock";
            this.label_ToolClock.Size = new Size(161, 14);
            this.label_ToolClock.TabIndex = 58;
            this.label_ToolClock.Text = "<Date and Time of Tool>";
            // 
            // label_PCInfo
            // 
            this.label_PCInfo.AutoSize = true;
            this.label_PCInfo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_PCInfo.Location = new Point(55, 352);
            this.label_PCInfo.Name = "label_PCInfo";
            this.label_PCInfo.Size = new Size(24, 14);
            this.label_PCInfo.TabIndex = 59;
            this.label_PCInfo.Text = "PC";
            // 
            // label_PcClock
            // 
            this.label_PcClock.AutoSize = true;
            this.label_PcClock.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_PcClock.Location = new Point(130, 352);
            this.label_PcClock.Name = "label_PcClock";
            this.label_PcClock.Size = new Size(153, 14);
            this.label_PcClock.TabIndex = 60;
            this.label_PcClock.Text = "<Date and Time of PC>";
            // 
            // label_ClockMessage
            // 
            this.label_ClockMessage.AutoSize = true;
            this.label_ClockMessage.ForeColor = Color.Red;
            this.label_ClockMessage.Location = new Point(130, 377);
            this.label_ClockMessage.Name = "label_ClockMessage";
            this.label_ClockMessage.Size = new Size(118, 14);
            this.label_ClockMessage.TabIndex = 62;
            this.label_ClockMessage.Text = "<Clock Message>";
            // 
            // button_AdjustClock
            // 
            this.button_AdjustClock.BackColor = Color.FromArgb(0, 65, 192);
            this.button_AdjustClock.FlatStyle = FlatStyle.Flat;
            this.button_AdjustClock.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_AdjustClock.ForeColor = SystemColors.ControlLightLight;
            this.button_AdjustClock.Location = new Point(314, 292);
            this.button_AdjustClock.Name = "button_AdjustClock";
            this.button_AdjustClock.Size = new Size(160, 29);
            this.button_AdjustClock.TabIndex = 20;
            this.button_AdjustClock.Text = "Adjust to PC Clock";
            this.button_AdjustClock.UseVisualStyleBackColor = false;
            this.button_AdjustClock.EnabledChanged += new EventHandler(this.Button_EnabledChanged);
            this.button_AdjustClock.Click += new EventHandler(this.button_AdjustClock_Click);
            // 
            // textBox_SerialNoEnd
            // 
            this.textBox_SerialNoEnd.Location = new Point(190, 155);
            this.textBox_SerialNoEnd.MaxLength = 10;
            this.textBox_SerialNoEnd.Name = "textBox_SerialNoEnd";
            this.textBox_SerialNoEnd.ShortcutsEnabled = false;
            this.textBox_SerialNoEnd.Size = new Size(130, 22);
            this.textBox_SerialNoEnd.TabIndex = 2;
            this.textBox_SerialNoEnd.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SerialNoEnd.KeyPress += new KeyPressEventHandler(this.EditInteger_KeyPress);
            // 
            // label_ToolMessage
            // 
            this.label_ToolMessage.AutoSize = true;
            this.label_ToolMessage.ForeColor = Color.Red;
            this.label_ToolMessage.Location = new Point(132, 93);
            this.label_ToolMessage.Name = "label_ToolMessage";
            this.label_ToolMessage.Size = new Size(135, 14);
            this.label_ToolMessage.TabIndex = 66;
            this.label_ToolMessage.Text = "<ToolInfo Message>";
            // 
            // button_InputSerialNo
            // 
            this.button_InputSerialNo.BackColor = Color.FromArgb(0, 65, 192);
            this.button_InputSerialNo.FlatStyle = FlatStyle.Flat;
            this.button_InputSerialNo.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_InputSerialNo.ForeColor = SystemColors.ControlLightLight;
            this.button_InputSerialNo.Location = new Point(314, 11);
            this.button_InputSerialNo.Name = "button_InputSerialNo";
            this.button_InputSerialNo.Size = new Size(160, 29);
            this.button_InputSerialNo.TabIndex = 3;
            this.button_InputSerialNo.Text = "Set Serial Number";
            this.button_InputSerialNo.UseVisualStyleBackColor = false;
            this.button_InputSerialNo.EnabledChanged += new EventHandler(this.Button_EnabledChanged);
            this.button_InputSerialNo.Click += new EventHandler(this.Button_InputSerialNo_Click);
            // 
            // timer_UpdateRTC
            // 
            this.timer_UpdateRTC.Interval = 1000;
            this.timer_UpdateRTC.Tick += new EventHandler(this.timer_UpdateRTC_Tick);
            // 
            // label_SetModel
            // 
            this.label_SetModel.AutoSize = true;
            this.label_SetModel.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_SetModel.Location = new Point(55, 121);
            this.label_SetModel.Name = "label_SetModel";
            this.label_SetModel.Size = new Size(44, 14);
            this.label_SetModel.TabIndex = 69;
            this.label_SetModel.Text = "Model";
            // 
            // comboBox_ModelType
            // 
            this.comboBox_ModelType.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBox_ModelType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ModelType.Enabled = false;
            this.comboBox_ModelType.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.comboBox_ModelType.FormattingEnabled = true;
            this.comboBox_ModelType.Location = new Point(190, 118);
            this.comboBox_ModelType.Name = "comboBox_ModelType";
            this.comboBox_ModelType.Size = new Size(120, 23);
            this.comboBox_ModelType.TabIndex = 1;
            this.comboBox_ModelType.DrawItem += new DrawItemEventHandler(this.comboBox_ModelType_DrawItem);
            this.comboBox_ModelType.SelectedIndexChanged += new EventHandler(this.comboBox_ModelType_SelectedIndexChanged);
            // 
            // label_SetSerial
            // 
            this.label_SetSerial.AutoSize = true;
            this.label_SetSerial.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_SetSerial.Location = new Point(55, 158);
            this.label_SetSerial.Name = "label_SetSerial";
            this.label_SetSerial.Size = new Size(42, 14);
            this.label_SetSerial.TabIndex = 71;
            this.label_SetSerial.Text = "Serial";
            // 
            // label_SerialNoBegining
            // 
            this.label_SerialNoBegining.AutoSize = true;
            this.label_SerialNoBegining.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_SerialNoBegining.Location = new Point(132, 158);
            this.label_SerialNoBegining.Name = "label_SerialNoBegining";
            this.label_SerialNoBegining.Size = new Size(19, 14);
            this.label_SerialNoBegining.TabIndex = 72;
            this.label_SerialNoBegining.Text = "...";
            // 
            // label23
            // 
            this.label23.BorderStyle = BorderStyle.FixedSingle;
            this.label23.Location = new Point(8, 195);
            this.label23.Margin = new Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(470, 1);
            this.label23.TabIndex = 109;
            // 
            // label8
            // 
            this.label8.BorderStyle = BorderStyle.FixedSingle;
            this.label8.Location = new Point(8, 281);
            this.label8.Margin = new Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(470, 1);
            this.label8.TabIndex = 110;
            // 
            // label_TitleIntevalAlarm
            // 
            this.label_TitleIntevalAlarm.AutoSize = true;
            this.label_TitleIntevalAlarm.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_TitleIntevalAlarm.Location = new Point(20, 213);
            this.label_TitleIntevalAlarm.Name = "label_TitleIntevalAlarm";
            this.label_TitleIntevalAlarm.Size = new Size(260, 14);
            this.label_TitleIntevalAlarm.TabIndex = 111;
            this.label_TitleIntevalAlarm.Text = "Maintenance Interval Alarm (Pulse Time)";
            // 
            // textBox_IntervalAlarm
            // 
            this.textBox_IntervalAlarm.Location = new Point(133, 241);
            this.textBox_IntervalAlarm.MaxLength = 2;
            this.textBox_IntervalAlarm.Name = "textBox_IntervalAlarm";
            this.textBox_IntervalAlarm.ShortcutsEnabled = false;
            this.textBox_IntervalAlarm.Size = new Size(42, 22);
            this.textBox_IntervalAlarm.TabIndex = 10;
            this.textBox_IntervalAlarm.TextAlign = HorizontalAlignment.Right;
            this.textBox_IntervalAlarm.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
            this.textBox_IntervalAlarm.KeyPress += new KeyPressEventHandler(this.EditInteger_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label11.Location = new Point(181, 244);
            this.label11.Name = "label11";
            this.label11.Size = new Size(15, 14);
            this.label11.TabIndex = 113;
            this.label11.Text = "h";
            // 
            // button_IntervalAlarm
            // 
            this.button_IntervalAlarm.BackColor = Color.FromArgb(0, 65, 192);
            this.button_IntervalAlarm.FlatStyle = FlatStyle.Flat;
            this.button_IntervalAlarm.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_IntervalAlarm.ForeColor = SystemColors.ControlLightLight;
            this.button_IntervalAlarm.Location = new Point(314, 206);
            this.button_IntervalAlarm.Name = "button_IntervalAlarm";
            this.button_IntervalAlarm.Size = new Size(160, 29);
            this.button_IntervalAlarm.TabIndex = 11;
            this.button_IntervalAlarm.Text = "Set Interval Alarm";
            this.button_IntervalAlarm.UseVisualStyleBackColor = false;
            this.button_IntervalAlarm.EnabledChanged += new EventHandler(this.Button_EnabledChanged);
            this.button_IntervalAlarm.Click += new EventHandler(this.button_IntervalAlarm_Click);
            // 
            // pictureBox_IntervalAlarm
            // 
            this.pictureBox_IntervalAlarm.ErrorImage = null;
            this.pictureBox_IntervalAlarm.Image = Resources.icon_help_24;
            this.pictureBox_IntervalAlarm.InitialImage = null;
            this.pictureBox_IntervalAlarm.Location = new Point(23, 234);
            this.pictureBox_IntervalAlarm.Name = "pictureBox_IntervalAlarm";
            this.pictureBox_IntervalAlarm.Size = new Size(24, 24);
            this.pictureBox_IntervalAlarm.TabIndex = 162;
            this.pictureBox_IntervalAlarm.TabStop = false;
            this.pictureBox_IntervalAlarm.MouseEnter += new EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_IntervalAlarm.MouseLeave += new EventHandler(this.PictureBox_MouseLeave);
            // 
            // checkBox_ModelChange
            // 
            this.checkBox_ModelChange.AutoSize = true;
            this.checkBox_ModelChange.Location = new Point(105, 120);
            this.checkBox_ModelChange.Name = "checkBox_ModelChange";
            this.checkBox_ModelChange.Size = new Size(75, 18);
            this.checkBox_ModelChange.TabIndex = 0;
            this.checkBox_ModelChange.Text = "Change";
            this.checkBox_ModelChange.UseVisualStyleBackColor = true;
            this.checkBox_ModelChange.CheckedChanged += new EventHandler(this.checkBox_ModelChange_CheckedChanged);
            // 
            // Form_DeviceOption
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(486, 453);
            this.ControlBox = false;
            this.Controls.Add(this.checkBox_ModelChange);
            this.Controls.Add(this.pictureBox_IntervalAlarm);
            this.Controls.Add(this.button_IntervalAlarm);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.textBox_IntervalAlarm);
            this.Controls.Add(this.label_TitleIntevalAlarm);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label_ToolClock);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label_TitleClock);
            this.Controls.Add(this.label_SerialNoBegining);
            this.Controls.Add(this.label_ToolInfo);
            this.Controls.Add(this.label_SetSerial);
            this.Controls.Add(this.label_PCInfo);
            this.Controls.Add(this.comboBox_ModelType);
            this.Controls.Add(this.button_AdjustClock);
            this.Controls.Add(this.label_PcClock);
            this.Controls.Add(this.label_SetModel);
            this.Controls.Add(this.label_ClockMessage);
            this.Controls.Add(this.button_InputSerialNo);
            this.Controls.Add(this.label_ToolMessage);
            this.Controls.Add(this.textBox_SerialNoEnd);
            this.Controls.Add(this.label_SerialNo);
            this.Controls.Add(this.label_ModelNo);
            this.Controls.Add(this.label_InfoSerial);
            this.Controls.Add(this.label_InfoModel);
            this.Controls.Add(this.label_TitleToolInfo);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.pictureBox1);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "Form_DeviceOption";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tool Info";
            this.Load += new EventHandler(this.Form_DeviceSettings_Load);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox_IntervalAlarm).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Button button_Close;
        private PictureBox pictureBox1;
        private Label label_TitleToolInfo;
        private Label label_InfoModel;
        private Label label_InfoSerial;
        private Label label_ModelNo;
        private Label label_SerialNo;
        private Label label_TitleClock;
        private Label label_ToolInfo;
        private Label label_ToolClock;
        private Label label_PCInfo;
        private Label label_PcClock;
        private Label label_ClockMessage;
        private Button button_AdjustClock;
        private TextBox textBox_SerialNoEnd;
        private Label label_ToolMessage;
        private Button button_InputSerialNo;
        /// <summary>
        /// Created in the components container and enabled only by Load, after the clocks have been
        /// read.
        /// </summary>
        private Timer timer_UpdateRTC;
        private Label label_SetModel;
        private ComboBox comboBox_ModelType;
        private Label label_SetSerial;
        private Label label_SerialNoBegining;
        private Label label23;
        private Label label8;
        private Label label_TitleIntevalAlarm;
        private TextBox textBox_IntervalAlarm;
        private Label label11;
        private Button button_IntervalAlarm;
        private PictureBox pictureBox_IntervalAlarm;
        private CheckBox checkBox_ModelChange;

        #endregion
    }
}
