using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// 工具を開く：表示中の工具と非表示の工具を接続状態付きで並べ、表示する工具を選ぶ
    /// OKで履歴フォルダの表示／非表示（先頭の"."）を切り替え、結果の一覧を ToolInformation / HiddenToolInformation で返す
    /// </summary>
    public partial class Form_SelectTool : Form
    {
        #region フィールド
        /// <summary>
        /// 表示できる工具の数（工具一覧のタグ数から「工具を開く」タグを除く）
        /// </summary>
        private const int MAX_DISPLAY_TOOL = UserControl_ToolList.MAXtoollist - 1;

        private ScrewDriverManagement ctrToolManage;
        private List<ToolInformation> lstDisplay = new List<ToolInformation>();     // 表示する工具
        private List<ToolInformation> lstHide = new List<ToolInformation>();        // 非表示の工具
        private List<string> lstToHide = new List<string>();        // 表示中から非表示にする工具（シリアルNO）
        private List<string> lstToDisplay = new List<string>();     // 非表示から表示にする工具（シリアルNO）
        #endregion

        #region プロパティ
        /// <summary>
        /// 表示する工具（ScrewDriverManagement.SetToolList へ渡す一覧）
        /// </summary>
        public List<ToolInformation> ToolInformation
        {
            get { return lstDisplay; }
        }

        /// <summary>
        /// 非表示の工具（ScrewDriverManagement.SetHiddenToolList へ渡す一覧）
        /// </summary>
        public List<ToolInformation> HiddenToolInformation
        {
            get { return lstHide; }
        }
        #endregion

        #region コンストラクタ
        public Form_SelectTool(ScrewDriverManagement ctrTM)
        {
            InitializeComponent();

            ctrToolManage = ctrTM;

            SetAllTextInForm();
            RenewalList();
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 工具の抜き差しを反映する（本体画面から呼ばれる）
        /// </summary>
        /// <param name="strSerialNo">抜き差しされた工具のシリアルNO</param>
        /// <param name="bConnected">true:接続された</param>
        public void UpdateConnectionStatus(string strSerialNo, bool bConnected)
        {
            // 接続された工具は表示する（管理側でも非表示から戻されている）
            if (bConnected)
            {
                lstToHide.Remove(strSerialNo);
            }
            RenewalList();
        }

        /// <summary>
        /// 管理側の一覧にこの画面での指定を重ねて、表示／非表示の一覧を作り直す
        /// </summary>
        private void RenewalList()
        {
            lstDisplay = new List<ToolInformation>();
            lstHide = new List<ToolInformation>();

            foreach (ToolInformation ti in ctrToolManage.GetToolList())
            {
                if (lstToHide.Contains(ti.SerialNumber))
                {
                    lstHide.Add(ti);
                }
                else
                {
                    lstDisplay.Add(ti);
                }
            }
            foreach (ToolInformation ti in ctrToolManage.GetHiddenToolList())
            {
                if (lstToDisplay.Contains(ti.SerialNumber))
                {
                    lstDisplay.Add(ti);
                }
                else
                {
                    lstHide.Add(ti);
                }
            }

            ShowList(dataGridView_Display, lstDisplay);
            ShowList(dataGridView_Hide, lstHide);
            ButtonONOFF();
        }

        private void ShowList(DataGridView dgv, List<ToolInformation> lstTI)
        {
            dgv.Rows.Clear();
            foreach (ToolInformation ti in lstTI)
            {
                dgv.Rows.Add(ti.ModelNumber, ti.SerialNumber, ti.Connected ? "" : Properties.Resources.UTTlblDisconnected);
            }
            dgv.ClearSelection();
        }

        /// <summary>
        /// 選択中の行で押せるボタンを切り替える
        /// （接続中の工具は隠せない。表示できるのは MAX_DISPLAY_TOOL 個まで）
        /// </summary>
        private void ButtonONOFF()
        {
            int iDisp = SelectedIndex(dataGridView_Display);
            int iHide = SelectedIndex(dataGridView_Hide);

            ButtonONOFF(button_Hide, iDisp >= 0 && iDisp < lstDisplay.Count && lstDisplay[iDisp].Connected == false);
            ButtonONOFF(button_Display, iHide >= 0 && iHide < lstHide.Count && lstDisplay.Count < MAX_DISPLAY_TOOL);
        }

        private void ButtonONOFF(Button btn, bool bEnable)
        {
            btn.Enabled = bEnable;
            btn.ForeColor = bEnable ? CommonDefine.BtnEnableForeColor : CommonDefine.BtnDisableForeColor;
            btn.BackColor = bEnable ? CommonDefine.BtnEnableBackColor : CommonDefine.BtnDisableBackColor;
        }

        private static int SelectedIndex(DataGridView dgv)
        {
            return dgv.SelectedRows.Count > 0 ? dgv.SelectedRows[0].Index : -1;
        }

        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);

            Text = Properties.Resources.FMNstrOpenToolTitle;
            label_Display.Text = Properties.Resources.FSTlblDisplay;
            label_Hide.Text = Properties.Resources.FSTlblHide;
            button_Display.Text = Properties.Resources.FSTbtnDisplay;
            button_Hide.Text = Properties.Resources.FSTbtnHide;
            foreach (DataGridView dgv in new DataGridView[] { dataGridView_Display, dataGridView_Hide })
            {
                dgv.Columns[0].HeaderText = Properties.Resources.FMNstrModelType;
                dgv.Columns[1].HeaderText = Properties.Resources.FMNstrSerialNumber;
            }
            button_OK.Text = Properties.Resources.CMNbtnOK;
            button_Cancel.Text = Properties.Resources.CMNbtnCanccel;
        }
        #endregion

        #region イベント
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            ButtonONOFF();
        }

        private void button_Hide_Click(object sender, EventArgs e)
        {
            int iDisp = SelectedIndex(dataGridView_Display);
            if (iDisp < 0 || iDisp >= lstDisplay.Count || lstDisplay[iDisp].Connected)
            {
                return;
            }

            string strSN = lstDisplay[iDisp].SerialNumber;
            if (lstToDisplay.Remove(strSN) == false)
            {
                lstToHide.Add(strSN);
            }
            RenewalList();
        }

        private void button_Display_Click(object sender, EventArgs e)
        {
            int iHide = SelectedIndex(dataGridView_Hide);
            if (iHide < 0 || iHide >= lstHide.Count || lstDisplay.Count >= MAX_DISPLAY_TOOL)
            {
                return;
            }

            string strSN = lstHide[iHide].SerialNumber;
            if (lstToHide.Remove(strSN) == false)
            {
                lstToDisplay.Add(strSN);
            }
            RenewalList();
        }

        /// <summary>
        /// 指定どおりに履歴フォルダを表示／非表示にして閉じる（失敗した工具は元のまま）
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            string strErrMsg = "";
            int iErr = 0;

            foreach (ToolInformation ti in ctrToolManage.GetToolList())
            {
                if (lstToHide.Contains(ti.SerialNumber) && CommonDefine.HideToolFolder(ti.HistoryFolder, ref iErr, ref strErrMsg) == false)
                {
                    CommonDefine.LogWriteLine("ERR", iErr, strErrMsg);
                    MessageBox.Show(this, Properties.Resources.MSG_FMN15, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lstToHide.Remove(ti.SerialNumber);
                }
            }
            foreach (ToolInformation ti in ctrToolManage.GetHiddenToolList())
            {
                if (lstToDisplay.Contains(ti.SerialNumber) && CommonDefine.ShowToolFolder(ti.HistoryFolder, ref iErr, ref strErrMsg) == false)
                {
                    CommonDefine.LogWriteLine("ERR", iErr, strErrMsg);
                    MessageBox.Show(this, Properties.Resources.MSG_CSM22, Properties.Resources.CMNstrMsgCaptionErr, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lstToDisplay.Remove(ti.SerialNumber);
                }
            }
            RenewalList();

            // 表示一覧の番号はタグの並び順（非表示一覧では使わない）
            for (int i = 0; i < lstDisplay.Count; i++)
            {
                lstDisplay[i].ListNumber = i;
            }
            foreach (ToolInformation ti in lstHide)
            {
                ti.ListNumber = 0;
            }

            DialogResult = DialogResult.OK;
            Close();
        }
        #endregion
    }
}
