using System;
using System.Windows.Forms;
using SYNETIX.Properties;

namespace SYNETIX
{
    /// <summary>
    /// デバッグログ取得
    /// </summary>
    public partial class Form_DebugLog : Form
    {
        #region Fields

        /// <summary>
        /// Toolリストの中から選択されたTool
        /// </summary>
        private ToolInformation conToolInfo;

        private ScrewDriverManagement sdToolManager;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="toolInfo">Toolリストの中から選択されたTool</param>
        /// <param name="sdManager">ToolManagerのToolリスト</param>
        public Form_DebugLog(ToolInformation toolInfo, ScrewDriverManagement sdManager)
        {
            InitializeComponent();
            SetAllTextInForm();

            conToolInfo = toolInfo.Clone();
            sdToolManager = sdManager;

            label_ModelNo.Text = conToolInfo.ModelNumber;
            label_SerialNo.Text = conToolInfo.SerialNumber;
            label_Hex.Text = CommonDefine.HEX_CHARCTER;

            ActiveControl = textBox_Address;
        }

        #region ボタンイベント
        /// <summary>
        /// 閉じるボタンの処理-クリック
        /// </summary>
        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 取得ボタンの処理-クリック
        /// ・開始アドレスから指定数のデバッグログをToolから受信し、DebugLogフォルダに保存する（結果はScrewDriverManagementが表示する）
        /// </summary>
        private async void button_GetDebugLog_Click(object sender, EventArgs e)
        {
            ControlOnOff(false);
            // 開始アドレス未入力の場合
            if (textBox_Address.Text == "")
            {
                ShowInputError(Resources.CMNstrMsgDebugLog_7, textBox_Address);
                return;
            }
            textBox_Address.BackColor = CommonDefine.TbNormalColor;

            // 取得数未入力の場合
            if (textBox_Count.Text == "")
            {
                ShowInputError(Resources.CMNstrMsgDebugLog_8, textBox_Count);
                return;
            }
            textBox_Count.BackColor = CommonDefine.TbNormalColor;
            UInt32 uiCount = Convert.ToUInt32(textBox_Count.Text);

            var backResult = await sdToolManager.GetDebugLogDataFromTool(conToolInfo.COMname, conToolInfo.SerialNumber, textBox_Address.Text, uiCount);

            // 成功した場合
            if (backResult.bResult)
            {
                CommonDefine.MakeSoundToolUSB();
            }

            ControlOnOff(true);
        }
        #endregion ボタンイベント

        /// <summary>
        /// 入力エラーの表示
        /// </summary>
        private void ShowInputError(string strMsg, TextBox tb)
        {
            MessageBox.Show(strMsg, Resources.CMNstrMsgCaptionErr,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            tb.BackColor = CommonDefine.TbAttentionColor;
            ControlOnOff(true);
            tb.Focus();
        }

        #region テキストボックス変更イベント
        /// <summary>
        /// テキストボックス入力制限(数字+BackSpaceのみ)
        /// </summary>
        private void EditInteger_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9' || e.KeyChar == (char)Keys.Back)
            {
                return;
            }

            e.Handled = true;
        }

        /// <summary>
        /// テキストボックス入力制限(16進数+BackSpaceのみ)
        /// </summary>
        private void EditHex_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Uri.IsHexDigit(e.KeyChar) || e.KeyChar == (char)Keys.Back)
            {
                return;
            }

            e.Handled = true;
        }
        #endregion テキストボックス変更イベント

        /// <summary>
        /// ボタンEnabled変更時に色の変化
        /// </summary>
        private void Button_EnabledChanged(object sender, EventArgs e)
        {
            CommonDefine.Button_EnabledChanged_COLOR(sender);
        }

        /// <summary>
        /// コントロールの表示・非表示
        /// </summary>
        private void ControlOnOff(bool bOnOff)
        {
            textBox_Address.Enabled = bOnOff;
            textBox_Count.Enabled = bOnOff;
            button_GetDebugLog.Enabled = bOnOff;
            button_Close.Enabled = bOnOff;
        }

        /// <summary>
        /// フォーム文言、フォント設定
        /// 
        /// ・テキスト・フォントを反映する
        /// </summary>
        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);

            //Form
            Text = Resources.FMNcmsDebugLog;

            //button
            button_GetDebugLog.Text = Resources.CMNbtnGetDebugLog;
            button_Close.Text = Resources.CMNbtnClose;

            //label
            label_InfoModel.Text = Resources.FMNstrModelType;
            label_InfoSerial.Text = Resources.FMNstrSerialNumber;
            label_Message.Text = Resources.CMNstrMsgDebugLog_0_1 + Environment.NewLine +
                Resources.CMNstrMsgDebugLog_0_2 + Environment.NewLine +
                Resources.CMNstrMsgDebugLog_0_3;
            label_Address.Text = Resources.FMNstrStartAddress;
            label_Count.Text = Resources.FMNstrDebugNumberOfAcquired;
        }
    }
}
