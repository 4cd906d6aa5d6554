using System;
using System.Windows.Forms;
using SYNETIX.Properties;

namespace SYNETIX
{
    /// <summary>
    /// 無線状態データ取得
    /// </summary>
    public partial class Form_WirelessStatus : Form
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
        public Form_WirelessStatus(ToolInformation toolInfo, ScrewDriverManagement sdManager)
        {
            InitializeComponent();
            SetAllTextInForm();

            conToolInfo = toolInfo.Clone();
            sdToolManager = sdManager;

            label_ModelNo.Text = conToolInfo.ModelNumber;
            label_SerialNo.Text = conToolInfo.SerialNumber;

            ActiveControl = button_GetWireless;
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
        /// ・無線状態データをToolから受信し、WirelessStatusフォルダに保存する（結果はScrewDriverManagementが表示する）
        /// </summary>
        private async void button_GetWireless_Click(object sender, EventArgs e)
        {
            ControlOnOff(false);

            var backResult = await sdToolManager.GetWirelessStatusDataFromTool(conToolInfo.COMname, conToolInfo.SerialNumber);

            // 成功した場合
            if (backResult.bResult)
            {
                CommonDefine.MakeSoundToolUSB();
            }

            ControlOnOff(true);
        }
        #endregion ボタンイベント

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
            button_GetWireless.Enabled = bOnOff;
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
            Text = Resources.FMNcmsWireless;

            //button
            button_GetWireless.Text = Resources.CMNbtnGetWireless;
            button_Close.Text = Resources.CMNbtnClose;

            //label
            label_InfoModel.Text = Resources.FMNstrModelType;
            label_InfoSerial.Text = Resources.FMNstrSerialNumber;
            label_Message.Text = Resources.CMNstrMsgReciveWireless_0;
        }
    }
}
