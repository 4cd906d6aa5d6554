/*
 * Shows a dialog that steps through pairing a tool over a serial port and reports each button
 * press to its owner through ToolInitConnectEvent. The owner decides what the form shows by
 * calling the Indicate methods and SetActionButtonText; the form itself only checks user input,
 * recolours buttons and raises the event. Both buttons start disabled and get enabled by
 * SetActionButtonText, by IndicateError, or (for pairing) by choosing a model. iStaus records the
 * last display stage, and only IndicateClockUpdating reads it. After IndicateSerialNOSetting sets
 * bInputSerialMode, a pairing click must pass a model check and a serial check before the event is
 * raised.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;

namespace SYNETIX
{
    public partial class Form_ToolInitialConnection : Form
    {
        //##### Inner extern Class  #####//
        public class ToolInitConnectEventArgs : EventArgs
        {
            /// <summary>
            /// Holds which button was pressed. The type is the nested Button enum, not the WinForms
            /// Button.
            /// </summary>
            private readonly Button _rRt;
            private readonly string _strSNo;

            public ToolInitConnectEventArgs(Button rTBT, string strSNO)
            {
                _rRt = rTBT;
                _strSNo = strSNO;
            }

            public Button Tbutton
            {
                get { return _rRt; }
            }

            public string SerialNumber
            {
                get { return _strSNo; }
            }
        }

        /// <summary>
        /// Both button handlers raise this event. The args carry the button and a serial built from
        /// the prefix label plus the typed digits.
        /// </summary>
        public event ToolInitConnectEventHandler ToolInitConnectEvent;

        public delegate void ToolInitConnectEventHandler(object sender, ToolInitConnectEventArgs e);
        //##### Inner extern Class  #####//

        //##### Inner Resource #####//
        public enum Button
        {
            IDOLING = -1,
            /// <summary>
            /// button_Cancel_Click sends CANCEL and button_Pairing_Click sends ACTION.
            /// </summary>
            CANCEL = 0,
            ACTION = 1
        }

        /// <summary>
        /// iStaus holds one of these values. It starts at 0 (IDOL) until the first Indicate call.
        /// </summary>
        private enum TOOL_INIT_STATUS
        {
            IDOL = 0,
            SET_CLOCK = 1,
            INDICATE_SERIALNO = 2,
            SET_SERIALNO = 3,
            INDICATE_ERROR = 4
        }
        //##### Inner Resource #####//

        //##### Local Member Area #####//
        private bool bInputSerialMode;
        private int iStaus;
        private string strTryAgain;
        private string language;
        /// <summary>
        /// Added to iOriginalX to get the x position of the serial text box in
        /// IndicateSerialNOSetting.
        /// </summary>
        private int iMoveX;
        /// <summary>
        /// The shared x position of the value labels. It comes from a per-language resource.
        /// </summary>
        private int iOriginalX;
        private string strClockMsg;
        private string strToolMsg;
        //##### Local Member Area #####//

        public Form_ToolInitialConnection()
        {
            // The controls are created here, so every statement below needs this call to come
            // first.
            InitializeComponent();

            SetAllTextInForm();
            RelocationByLanguage();

            // The designer creates both buttons disabled. These colours make them look disabled
            // too.
            button_Pairing.ForeColor = CommonDefine.BtnDisableForeColor;
            button_Pairing.BackColor = CommonDefine.BtnDisableBackColor;
            button_Cancel.ForeColor = CommonDefine.BtnDisableForeColor;
            button_Cancel.BackColor = CommonDefine.BtnDisableBackColor;

            label_ErrMessage.Text = "";

            // The model list stays hidden until IndicateSerialNOSetting shows the combo box.
            comboBox_ModelType.Items.AddRange(CommonDefine.ListModelType.ToArray());
            bInputSerialMode = false;

            pictureBox_MsgIcon.Visible = false;

            // Set focus button.
            ActiveControl = button_Pairing;
        }

        //Call by Button Event
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            //Raise Button Event
            string strSerialNumber = label_SerialNO.Text + textBox_SerialNO.Text;
            // The owner is told about the cancel before the form closes.
            ToolInitConnectEvent(this, new ToolInitConnectEventArgs(Button.CANCEL, strSerialNumber));
            this.Close();
        }

        private void button_Pairing_Click(object sender, EventArgs e)
        {
            // For example, model "EYF123" gives the label "123", and typing "456" gives "123456".
            // The text box starts empty, so outside serial entry this is normally just the label
            // text.
            string strSerialNumber = label_SerialNO.Text + textBox_SerialNO.Text;
            //Entering Serial Number sequence?
            if (bInputSerialMode == true) {

                //Model Type? 
                if (label_SerialNO.Text == "")
                {
                    //Raise Message Event
                    Form_MessageDialog dlgMessage = new Form_MessageDialog(Properties.Resources.CMNstrMsgCaptionInfo, Properties.Resources.MSG_FDO02, Properties.Resources.CMNbtnOK, System.Drawing.SystemIcons.Warning, "", false);
                    dlgMessage.ShowDialog();
                    dlgMessage.Dispose();

                    comboBox_ModelType.BackColor = CommonDefine.TbAttentionColor;
                    comboBox_ModelType.Focus();
                    return;
                }

                //Serial Number? 
                if (CommonDefine.SerialTextBoxCheck(textBox_SerialNO) == false)
                {
                    // The pairing button stays enabled, so the user can fix the serial and click
                    // again.
                    return;
                }
                else
                {
                    textBox_SerialNO.BackColor = CommonDefine.TbNormalColor;
                }
            }

            //Keep disable until pairing process sequence will be completed.
            button_Pairing.Enabled = false;
            // The button is disabled before the event is raised, so a second click cannot start
            // another pairing. It is enabled again through SetActionButtonText or IndicateError.
            button_Pairing.ForeColor = CommonDefine.BtnDisableForeColor;
            button_Pairing.BackColor = CommonDefine.BtnDisableBackColor;

            //Raise Button Event
            ToolInitConnectEvent(this, new ToolInitConnectEventArgs(Button.ACTION, strSerialNumber));
        }

        //Call by Field Event
        private void comboBox_ModelType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //Reset Attention Color
            comboBox_ModelType.BackColor = CommonDefine.TbNormalColor;

            // This handler is wired to SelectedIndexChanged. Replace removes every "EYF", so
            // "EYF123" becomes the prefix "123".
            string strSelectModel = comboBox_ModelType.SelectedItem.ToString();
            label_SerialNO.Text = strSelectModel.Replace("EYF", "");

            // Pairing is enabled only when the prefix is not empty. Selecting an entry that is
            // exactly "EYF" leaves the button as it was.
            if (label_SerialNO.Text != "")
            {
                textBox_SerialNO.Enabled = true;
                textBox_SerialNO.Focus();

                button_Pairing.ForeColor = CommonDefine.BtnEnableForeColor;
                button_Pairing.BackColor = CommonDefine.BtnEnableBackColor;
                button_Pairing.Enabled = true;
            }
        }

        private void comboBox_ModelType_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // The designer sets the combo box to OwnerDrawFixed, so its items are only drawn
            // through this call.
            CommonDefine.ComboBox_DrawItem(sender, e, false);
            return;
        }

        private void EditInteger_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the digits '0' to '9' (codes 48 to 57) and backspace (8) get through; every
            // other key is swallowed. Together with ShortcutsEnabled = false, this limits the
            // serial box to typed digits.
            if ((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Besides setting the captions, this caches strings that later calls need. IndicateError
        /// uses strTryAgain, and the clock methods use language and strClockMsg.
        /// </summary>
        private void SetAllTextInForm()
        {

            CommonDefine.SetFont4AllControls(this);

            Text = Properties.Resources.FTCfrmTitle;
            button_Pairing.Text = Properties.Resources.CMNbtnPairing;
            button_Cancel.Text = Properties.Resources.CMNbtnCanccel;
            label_Model.Text = Properties.Resources.FDOlblModel;
            label_Serial.Text = Properties.Resources.FDOlblSerial;

            strTryAgain = Properties.Resources.FTCstrTryAgain;
            language = Properties.Resources.CMNstrLanguage;
            strClockMsg = Properties.Resources.MSG_FDO05 + Environment.NewLine + Properties.Resources.FTCstrClkErrMsg2;
            strToolMsg = Properties.Resources.FTCstrToolMessage1 + Environment.NewLine + Properties.Resources.FTCstrToolMessage2;
        }

        /// <summary>
        /// int.Parse throws if either resource value is not an integer. That would happen inside
        /// the constructor.
        /// </summary>
        private void RelocationByLanguage()
        {
            string strTmp = Properties.Resources.FTCvalLocXModelSerial;
            iMoveX = int.Parse(strTmp);
            strTmp = Properties.Resources.FTCvalLocXOriginal;
            iOriginalX = int.Parse(strTmp);

            label_MobelNO.Location = new Point(iOriginalX, label_MobelNO.Location.Y);
            label_SerialNO.Location = new Point(iOriginalX, label_SerialNO.Location.Y);
        }

        // Indicate() function set
        #region Indicate---
        public void IndicateCOMno(string strN)
        {
            label_COMno.Text = strN;
        }


        public void IndicateNumber(string strM, string strS)
        {
            // Sets the model and serial value labels and clears any earlier error text.
            iStaus = (int)TOOL_INIT_STATUS.INDICATE_SERIALNO;
            label_MobelNO.Text = strM;
            label_SerialNO.Text = strS;
            label_ErrMessage.Text = "";
        }

        /// <summary>
        /// Whatever bEn is, this also enables Cancel. Activate then brings the form to the front.
        /// </summary>
        public void SetActionButtonText(string strText, bool bEn)
        {
            button_Pairing.Text = strText;

            //Button Enable Control 
            button_Pairing.Enabled = bEn;
            if (bEn)
            {
                button_Pairing.ForeColor = CommonDefine.BtnEnableForeColor;
                button_Pairing.BackColor = CommonDefine.BtnEnableBackColor;
            }
            else
            {
                button_Pairing.ForeColor = CommonDefine.BtnDisableForeColor;
                button_Pairing.BackColor = CommonDefine.BtnDisableBackColor;
            }


            //Release Cancel Button
            button_Cancel.Enabled = true;
            button_Cancel.ForeColor = CommonDefine.BtnEnableForeColor;
            button_Cancel.BackColor = CommonDefine.BtnEnableBackColor;
            this.Activate();
        }


        /// <summary>
        /// The pairing button is relabelled with the retry text and enabled again, so the next
        /// click raises ACTION again.
        /// </summary>
        public void IndicateError(string strERRmsg)
        {
            iStaus = (int)TOOL_INIT_STATUS.INDICATE_ERROR;

            label_ErrMessage.Text = strERRmsg;

            button_Pairing.Text = strTryAgain;
            button_Pairing.Enabled = true;
            button_Pairing.ForeColor = CommonDefine.BtnEnableForeColor;
            button_Pairing.BackColor = CommonDefine.BtnEnableBackColor;

            button_Cancel.Enabled = true;
            button_Cancel.ForeColor = CommonDefine.BtnEnableForeColor;
            button_Cancel.BackColor = CommonDefine.BtnEnableBackColor;
        }


        /// <summary>
        /// Hides the serial entry fields and reuses the Model and Serial rows for tool time and PC
        /// time. Each value label is moved to its row at iOriginalX.
        /// </summary>
        public void IndicateClockSetting(DateTime dtPC, DateTime dtTOOL)
        {
            iStaus = (int)TOOL_INIT_STATUS.SET_CLOCK;

            textBox_SerialNO.Visible = false;
            comboBox_ModelType.Visible = false;
            label_ErrMessage.Visible = false;
            label_MobelNO.Visible = true;

            //Model row indicate ToolInfo
            label_Message.ForeColor = SystemColors.ControlText;
            label_Message.Text = strClockMsg;
            label_Message.Visible = true;
            label_Model.Text = Properties.Resources.FDOlblToolInfo;
            label_Serial.Text = Properties.Resources.FDOlblPCInfo;


            string strToolDate;
            string strPCDate;
            // Japanese uses year-first numeric dates. Other languages use en-US with MMMM, which
            // gives the full English month name first.
            if (language.Equals(CommonDefine.LANGUAGE_JP) == true)
            {
                strToolDate = dtTOOL.ToString("yyyy/MM/dd HH:mm:ss");
                strPCDate = dtPC.ToString("yyyy/MM/dd HH:mm:ss");
            }
            else
            {
                strToolDate = dtTOOL.ToString("MMMM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                strPCDate = dtPC.ToString("MMMM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
            }
            label_MobelNO.Location = new Point(iOriginalX, label_Model.Location.Y);
            label_MobelNO.Text = strToolDate;
            label_SerialNO.Location = new Point(iOriginalX, label_Serial.Location.Y);
            label_SerialNO.Text = strPCDate;
        }

        public void IndicateClockUpdating(DateTime dtPC, DateTime dtTOOL)
        {
            // Updates happen only while the status is SET_CLOCK. Once another Indicate call
            // changes the status, later clock updates are ignored.
            if (iStaus == (int)TOOL_INIT_STATUS.SET_CLOCK)
            {
                label_Message.Text = strClockMsg;

                string strToolDate;
                string strPCDate;

                if (language.Equals(CommonDefine.LANGUAGE_JP) == true)
                {
                    //Japanese
                    strToolDate = dtTOOL.ToString("yyyy/MM/dd HH:mm:ss");
                    strPCDate = dtPC.ToString("yyyy/MM/dd HH:mm:ss");
                }
                else
                {
                    //English
                    strToolDate = dtTOOL.ToString("MMMM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                    strPCDate = dtPC.ToString("MMMM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("en-US"));
                }
                label_MobelNO.Text = strToolDate;
                label_SerialNO.Text = strPCDate;
            }
        }

        public void IndicateSerialNOSetting()
        {
            // Setting bInputSerialMode makes the next pairing click check the model prefix and the
            // typed serial.
            iStaus = (int)TOOL_INIT_STATUS.SET_SERIALNO;
            bInputSerialMode = true;

            //Indicate Label
            label_Message.Text = strToolMsg;
            label_Message.Visible = true;

            //Indicate Model Field
            label_MobelNO.Visible = false;
            // The combo box takes the model label's place, 4 pixels higher to line up with the
            // text.
            comboBox_ModelType.Location = new Point(label_MobelNO.Location.X, label_MobelNO.Location.Y - 4);
            comboBox_ModelType.Visible = true;

            //Indicate Serial Field
            label_SerialNO.Visible = true;
            // The text box goes after the prefix label at iOriginalX + iMoveX, also 4 pixels
            // higher.
            textBox_SerialNO.Location = new Point(iOriginalX + iMoveX, label_SerialNO.Location.Y - 4);
            textBox_SerialNO.Visible = true;

            //Indicate ErrorMessage
            pictureBox_MsgIcon.Image = SystemIcons.Exclamation.ToBitmap();
            pictureBox_MsgIcon.Visible = true;
            // With the icon at x 15 and 25 wide, the error text starts at x 50.
            label_ErrMessage.Location = new Point(pictureBox_MsgIcon.Location.X + pictureBox_MsgIcon.Width + 10, label_ErrMessage.Location.Y - 5);

            //Adjust ButtonCancel to Right side when the language is English.
            if (Properties.Resources.CMNstrLanguage.Equals(CommonDefine.LANGUAGE_JP) != true)
            {
                // Each call shifts both buttons and widens the form by another 125 pixels. Calling
                // this method twice widens the form twice.
                int iAdd = 125;

                button_Pairing.Location = new Point(button_Pairing.Location.X + iAdd, button_Pairing.Location.Y);
                button_Cancel.Location = new Point(button_Cancel.Location.X + iAdd, button_Cancel.Location.Y);

                Size = new Size(Size.Width + iAdd, Size.Height);
            }
        }
        #endregion
    }
}
