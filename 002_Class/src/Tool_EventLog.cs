using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using SYNETIX.Properties;

namespace SYNETIX
{
    /// <summary>
    /// 操作履歴（イベントログ）取得
    /// ・統計データ取得（Form_Statistics）も同じ画面で、文言と受信するデータだけが違う
    /// </summary>
    public partial class Form_EventLog : Form
    {
        #region Fields

        /// <summary>
        /// Toolリストの中から選択されたTool
        /// </summary>
        protected ToolInformation conToolInfo;

        protected ScrewDriverManagement sdToolManager;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="toolInfo">Toolリストの中から選択されたTool</param>
        /// <param name="sdManager">ToolManagerのToolリスト</param>
        public Form_EventLog(ToolInformation toolInfo, ScrewDriverManagement sdManager)
        {
            InitializeComponent();
            SetAllTextInForm();

            conToolInfo = toolInfo.Clone();
            sdToolManager = sdManager;

            label_ModelNo.Text = conToolInfo.ModelNumber;
            label_SerialNo.Text = conToolInfo.SerialNumber;

            ActiveControl = textBox_Count;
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
        /// ・指定件数のデータをToolから受信し、保存する（結果はScrewDriverManagementが表示する）
        /// </summary>
        private async void button_Get_Click(object sender, EventArgs e)
        {
            ControlOnOff(false);
            // 未入力の場合
            if (textBox_Count.Text == "")
            {
                MessageBox.Show(Resources.MSG_CCD03, Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                textBox_Count.BackColor = CommonDefine.TbAttentionColor;
                ControlOnOff(true);
                textBox_Count.Focus();
                return;
            }
            textBox_Count.BackColor = CommonDefine.TbNormalColor;
            int iCount = Convert.ToInt32(textBox_Count.Text);

            var backResult = await GetDataFromTool(iCount);

            // 成功した場合
            if (backResult.bResult)
            {
                CommonDefine.MakeSoundToolUSB();
            }

            ControlOnOff(true);
        }
        #endregion ボタンイベント

        /// <summary>
        /// 指定件数の操作履歴をToolから受信し、Logフォルダに保存する
        /// </summary>
        protected virtual Task<ScrewDriverManagement.ScrewDriverResult> GetDataFromTool(int iCount)
        {
            return sdToolManager.GetEventLogDataFromTool(conToolInfo.COMname, conToolInfo.SerialNumber, iCount);
        }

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
            textBox_Count.Enabled = bOnOff;
            button_Get.Enabled = bOnOff;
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

            //button
            button_Close.Text = Resources.CMNbtnClose;

            //label
            label_InfoModel.Text = Resources.FMNstrModelType;
            label_InfoSerial.Text = Resources.FMNstrSerialNumber;

            SetDataText();
        }

        /// <summary>
        /// 受信するデータの文言
        /// </summary>
        protected virtual void SetDataText()
        {
            Text = Resources.FMNcmsLog;
            button_Get.Text = Resources.CMNbtnGetEventLog;
            label_Message.Text = Resources.CMNstrMsgReciveLog_0_1 + Environment.NewLine +
                Resources.CMNstrMsgReciveLog_0_2;
            label_Count.Text = Resources.FMNstrNumberOfLogsRetrieve;
        }
    }
}
