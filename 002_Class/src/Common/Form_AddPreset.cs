using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// プリセット追加（名前・コメントの入力）
    /// </summary>
    public partial class Form_AddPreset : Form
    {
        #region 定義
        /// <summary>
        /// 押されたボタン：追加（それ以外は "Cancel"）
        /// </summary>
        public const string BUTTON_ADD = "Add";
        private const string BUTTON_CANCEL = "Cancel";

        /// <summary>
        /// 入力結果
        /// </summary>
        public struct PresetData
        {
            public string btn;          // BUTTON_ADD または "Cancel"
            public string name;         // プリセット名（ファイル名）
            public string comment;      // コメント
        }
        #endregion

        #region フィールド
        private PresetData stPresetData;
        #endregion

        #region プロパティ
        public PresetData PresetValue
        {
            get { return stPresetData; }
        }
        #endregion

        #region コンストラクタ
        public Form_AddPreset()
        {
            InitializeComponent();
            InitializeForm(null);
        }

        /// <summary>
        /// 新規作成用：作成するプリセットの機種を表示する
        /// </summary>
        /// <param name="strModelType">機種（型番末尾のR/Lなし）</param>
        public Form_AddPreset(string strModelType)
        {
            InitializeComponent();
            InitializeForm(strModelType);
        }
        #endregion

        #region ボタンイベント
        private void button_Add_Click(object sender, EventArgs e)
        {
            string strName = textBox_Name.Text;
            string strComment = textBox_Comment.Text;

            textBox_Name.BackColor = CommonDefine.TbNormalColor;
            textBox_Comment.BackColor = CommonDefine.TbNormalColor;

            // 名前：空・ファイル名に使えない
            if (CommonDefine.IsSafePath(strName, true) == false)
            {
                ShowInputError(textBox_Name, Properties.Resources.CMNstrMsgCaptionErr, Properties.Resources.MSG_CCD01, SystemIcons.Error);
                return;
            }

            // 名前欄の最大文字数
            if (CommonDefine.IsOKTextSize(strName, CommonDefine.PRESET_COUNT) == false)
            {
                ShowInputError(textBox_Name, Properties.Resources.CMNstrMsgCaptionWarning, Properties.Resources.MSG_UPR04, SystemIcons.Warning);
                return;
            }

            // コメント欄の最大文字数
            if (CommonDefine.IsOKTextSize(strComment, CommonDefine.COMMENT_COUNT) == false)
            {
                ShowInputError(textBox_Comment, Properties.Resources.CMNstrMsgCaptionWarning, Properties.Resources.MSG_UPR05, SystemIcons.Warning);
                return;
            }

            // 既にあるプリセット
            if (File.Exists(CommonDefine.ParamFolderPath + Path.DirectorySeparatorChar + strName + CommonDefine.EXT_PRAM))
            {
                ShowInputError(textBox_Name, Properties.Resources.CMNstrMsgCaptionErr, Properties.Resources.MSG_CCD13, SystemIcons.Error);
                return;
            }

            stPresetData.btn = BUTTON_ADD;
            stPresetData.name = strName;
            stPresetData.comment = strComment;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            stPresetData.btn = BUTTON_CANCEL;

            DialogResult = DialogResult.Cancel;
            Close();
        }
        #endregion

        #region メソッド
        private void InitializeForm(string strModelType)
        {
            // ×ボタン・外部からのCloseはキャンセル扱い
            stPresetData.btn = BUTTON_CANCEL;
            stPresetData.name = "";
            stPresetData.comment = "";

            SetAllTextInForm();

            if (strModelType != null)
            {
                label_ModelType.Text = strModelType;
            }
            else
            {
                // 機種指定なしは機種の行を詰める
                int iMove = textBox_Name.Top - label_ModelType.Top;
                label_Model.Visible = false;
                label_ModelType.Visible = false;
                foreach (Control ctl in new Control[] { label_Name, textBox_Name, label_Comment, textBox_Comment })
                {
                    ctl.Top -= iMove;
                }
                ClientSize = new Size(ClientSize.Width, ClientSize.Height - iMove);
            }

            ActiveControl = textBox_Name;
        }

        /// <summary>
        /// 入力エラーを知らせ、該当欄を強調する
        /// </summary>
        private void ShowInputError(TextBox tb, string strCaption, string strMessage, Icon icnIcon)
        {
            Form_MessageDialog dlgMessage = new Form_MessageDialog(strCaption, strMessage, Properties.Resources.CMNbtnOK, icnIcon, "", false);
            dlgMessage.ShowDialog(this);
            dlgMessage.Dispose();

            tb.BackColor = CommonDefine.TbAttentionColor;
            tb.Focus();
        }

        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);

            Text = Properties.Resources.FADfrmTitle;
            label_Title.Text = Properties.Resources.FADlblTitle;
            label_Model.Text = Properties.Resources.FMNstrModelType;
            label_Name.Text = Properties.Resources.FADlblName;
            label_Comment.Text = Properties.Resources.FMNstrComment;
            button_Add.Text = Properties.Resources.CMNbtnAdd;
            button_Cancel.Text = Properties.Resources.CMNbtnCanccel;
        }
        #endregion
    }
}
