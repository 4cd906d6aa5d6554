using System;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// 処理中表示（モードレス）
    /// 呼び出し元が StartPosition を設定して Show() し、処理後に Close() する
    /// </summary>
    public partial class Form_ComInProcess : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strMessage">処理中メッセージ</param>
        public Form_ComInProcess(string strMessage)
        {
            InitializeComponent();

            CommonDefine.SetFont4AllControls(this);
            label_Message.Text = strMessage;
            pictureBox_Spinner.Image = Properties.Resources.icon_spinner_30fps;
        }

        /// <summary>
        /// 表示直後に描画する（呼び出し元が同じスレッドで処理を続けても文言が出るように）
        /// </summary>
        private void Form_ComInProcess_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                Refresh();
            }
        }
    }
}
