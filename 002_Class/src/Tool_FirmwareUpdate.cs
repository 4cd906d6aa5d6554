using System;
using System.IO;
using System.Windows.Forms;
using SYNETIX.Properties;

namespace SYNETIX
{
    /// <summary>
    /// ファームウェア更新
    /// </summary>
    public partial class Form_FirmwareUpdate : Form
    {
        #region Fields

        /// <summary>
        /// Toolリストの中から選択されたTool
        /// </summary>
        private ToolInformation conToolInfo;

        private ScrewDriverManagement sdToolManager;

        /// <summary>
        /// 最後にファームファイルを選択したフォルダ
        /// </summary>
        private string strFWFolderPath;

        #endregion

        #region プロパティ
        public string strbackPath { get { return strFWFolderPath; } }
        #endregion プロパティ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="toolInfo">Toolリストの中から選択されたTool</param>
        /// <param name="sdManager">ToolManagerのToolリスト</param>
        /// <param name="strLastPath">前回ファームファイルを選択したフォルダ</param>
        public Form_FirmwareUpdate(ToolInformation toolInfo, ScrewDriverManagement sdManager, string strLastPath)
        {
            InitializeComponent();
            SetAllTextInForm();

            conToolInfo = toolInfo.Clone();
            sdToolManager = sdManager;
            strFWFolderPath = strLastPath;

            label_ModelNo.Text = conToolInfo.ModelNumber;
            label_SerialNo.Text = conToolInfo.SerialNumber;
            label_FWVersion.Text = conToolInfo.FirmwareVer[(int)ToolInformation.FWVERSION.COMM];

            // ファイル選択まで更新不可
            button_Update.Enabled = false;

            ActiveControl = button_Browse;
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
        /// 参照ボタンの処理-クリック
        /// ・前回のフォルダからファームファイルを選択する
        /// </summary>
        private void button_Browse_Click(object sender, EventArgs e)
        {
            openFileDialog_Firmware.FileName = "";
            openFileDialog_Firmware.Title = Resources.FMNstrOpenFirmwareTitle;
            openFileDialog_Firmware.InitialDirectory = strFWFolderPath;

            if (openFileDialog_Firmware.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            textBox_FilePath.Text = openFileDialog_Firmware.FileName;
            strFWFolderPath = Path.GetDirectoryName(openFileDialog_Firmware.FileName);
            button_Update.Enabled = true;
        }

        /// <summary>
        /// 更新ボタンの処理-クリック
        /// ・選択したファームファイルをToolに送る（結果はScrewDriverManagementが表示する）
        /// </summary>
        private async void button_Update_Click(object sender, EventArgs e)
        {
            ControlOnOff(false);

            var backResult = await sdToolManager.SendFirmwareProc(conToolInfo.COMname, conToolInfo.SerialNumber, textBox_FilePath.Text);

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
            button_Browse.Enabled = bOnOff;
            button_Update.Enabled = bOnOff;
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
            Text = Resources.FMNcmsFWUpdate;

            //button
            button_Browse.Text = Resources.CMNbtnBrowse;
            button_Update.Text = Resources.CMNbtnUpdate;
            button_Close.Text = Resources.CMNbtnClose;

            //label
            label_InfoModel.Text = Resources.FMNstrModelType;
            label_InfoSerial.Text = Resources.FMNstrSerialNumber;
            label_InfoFWVersion.Text = Resources.FMNstrCurrentFirmwareVersion;
            label_Message.Text = Resources.CMNstrMsgSendFW_0;
            label_SelectFile.Text = Resources.FMNstrSelectFile;
        }
    }
}
