using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYNETIX
{
    /// <summary>
    /// 本プログラム共通のメッセージ／確認ダイアログ
    /// 右ボタン（OK・はい・削除…）= DialogResult.Yes、左ボタン（キャンセル・いいえ…）= DialogResult.No
    /// ボタン文字列が空のボタンは表示しない
    /// </summary>
    public partial class Form_MessageDialog : Form
    {
        #region フィールド
        private const int MARGIN = 20;              // 周囲の余白
        private const int ICON_SPACE = 52;          // アイコン(32)＋間隔
        private const int ITEM_SPACE = 10;          // メッセージ・項目・注意書きの間隔
        private const int BUTTON_SPACE = 6;         // ボタン間隔
        #endregion

        #region コンストラクタ
        /// <summary>
        /// ボタン１つ（アイコンなし）
        /// </summary>
        /// <param name="strCaption">タイトル</param>
        /// <param name="strMessage">メッセージ</param>
        /// <param name="strButton">ボタン文字列</param>
        public Form_MessageDialog(string strCaption, string strMessage, string strButton)
        {
            InitializeComponent();
            SetAllTextInForm(strCaption, strMessage, "", strButton, false, null, "", "");
        }

        /// <summary>
        /// OKボタン（右）、アイコン、キャンセルボタン（左：空文字なら非表示）
        /// </summary>
        /// <param name="strCaption">タイトル</param>
        /// <param name="strMessage">メッセージ</param>
        /// <param name="strBtnOK">右ボタン文字列（Yes）</param>
        /// <param name="icnIcon">アイコン（null:なし）</param>
        /// <param name="strBtnCancel">左ボタン文字列（No）</param>
        /// <param name="bReserve">（全呼び出し元がfalse：表示に影響しない）</param>
        public Form_MessageDialog(string strCaption, string strMessage, string strBtnOK, Icon icnIcon, string strBtnCancel, bool bReserve)
        {
            InitializeComponent();
            SetAllTextInForm(strCaption, strMessage, strBtnCancel, strBtnOK, true, icnIcon, "", "");
        }

        /// <summary>
        /// 左右ボタン、アイコン付き
        /// </summary>
        /// <param name="strCaption">タイトル</param>
        /// <param name="strMessage">メッセージ</param>
        /// <param name="strBtnLeft">左ボタン文字列（No）</param>
        /// <param name="strBtnRight">右ボタン文字列（Yes）</param>
        /// <param name="bLeftButton">左ボタンを表示するか</param>
        /// <param name="icnIcon">アイコン（null:なし）</param>
        public Form_MessageDialog(string strCaption, string strMessage, string strBtnLeft, string strBtnRight, bool bLeftButton, Icon icnIcon)
        {
            InitializeComponent();
            SetAllTextInForm(strCaption, strMessage, strBtnLeft, strBtnRight, bLeftButton, icnIcon, "", "");
        }

        /// <summary>
        /// 左右ボタン、アイコン、対象項目と注意書き付き（デバイスオプションの警告）
        /// </summary>
        /// <param name="strCaption">タイトル</param>
        /// <param name="strMessage">メッセージ</param>
        /// <param name="strBtnLeft">左ボタン文字列（No）</param>
        /// <param name="strBtnRight">右ボタン文字列（Yes）</param>
        /// <param name="bLeftButton">左ボタンを表示するか</param>
        /// <param name="icnIcon">アイコン（null:なし）</param>
        /// <param name="strItem">対象項目（枠で囲んで表示）</param>
        /// <param name="strNote">注意書き（赤字で表示）</param>
        public Form_MessageDialog(string strCaption, string strMessage, string strBtnLeft, string strBtnRight, bool bLeftButton, Icon icnIcon, string strItem, string strNote)
        {
            InitializeComponent();
            SetAllTextInForm(strCaption, strMessage, strBtnLeft, strBtnRight, bLeftButton, icnIcon, strItem, strNote);
        }

        /// <summary>
        /// 左右ボタン（アイコンなし）
        /// </summary>
        /// <param name="strCaption">タイトル</param>
        /// <param name="strMessage">メッセージ</param>
        /// <param name="strBtnNO">左ボタン文字列（No）</param>
        /// <param name="strBtnYES">右ボタン文字列（Yes）</param>
        /// <param name="bNObutton">左ボタンを表示するか</param>
        /// <param name="bReserve">（全呼び出し元がfalse：表示に影響しない）</param>
        /// <param name="bYESenable">右ボタンを押せる状態で開くか（false:ChangeEnableYESbtn(true)まで押せない）</param>
        public Form_MessageDialog(string strCaption, string strMessage, string strBtnNO, string strBtnYES, bool bNObutton, bool bReserve, bool bYESenable)
        {
            InitializeComponent();
            SetAllTextInForm(strCaption, strMessage, strBtnNO, strBtnYES, bNObutton, null, "", "");
            ChangeEnableYESbtn(bYESenable);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 右ボタン（Yes）の有効／無効を切り替える
        /// </summary>
        /// <param name="bEnable">true:有効</param>
        public void ChangeEnableYESbtn(bool bEnable)
        {
            button_Yes.Enabled = bEnable;
            if (bEnable)
            {
                button_Yes.ForeColor = CommonDefine.BtnEnableForeColor;
                button_Yes.BackColor = CommonDefine.BtnEnableBackColor;
            }
            else
            {
                button_Yes.ForeColor = CommonDefine.BtnDisableForeColor;
                button_Yes.BackColor = CommonDefine.BtnDisableBackColor;
            }
        }

        /// <summary>
        /// 文字列・アイコンを設定し、内容に合わせて配置する
        /// </summary>
        private void SetAllTextInForm(string strCaption, string strMessage, string strBtnLeft, string strBtnRight, bool bLeftButton, Icon icnIcon, string strItem, string strNote)
        {
            CommonDefine.SetFont4AllControls(this);

            Text = strCaption;
            label_Message.Text = strMessage;
            label_Item.Text = strItem;
            label_Note.Text = strNote;
            button_No.Text = strBtnLeft;
            button_Yes.Text = strBtnRight;

            // アイコン
            int iX = MARGIN;
            if (icnIcon != null)
            {
                pictureBox_Icon.Image = icnIcon.ToBitmap();
                pictureBox_Icon.Visible = true;
                iX += ICON_SPACE;
            }

            // メッセージ・項目・注意書きを上から順に並べる
            int iWidth = ClientSize.Width - iX - MARGIN;
            int iY = MARGIN;
            foreach (Label lbl in new Label[] { label_Message, label_Item, label_Note })
            {
                if (lbl.Text == "")
                {
                    lbl.Visible = false;
                    continue;
                }
                Size szText = lbl.GetPreferredSize(new Size(iWidth, 0));
                lbl.Location = new Point(iX, iY);
                lbl.Size = new Size(iWidth, szText.Height);
                iY += szText.Height + ITEM_SPACE;
            }
            if (iY < pictureBox_Icon.Bottom + ITEM_SPACE)
            {
                iY = pictureBox_Icon.Bottom + ITEM_SPACE;
            }
            ClientSize = new Size(ClientSize.Width, iY + MARGIN - ITEM_SPACE + pictureBox1.Height);

            // ボタン（右:Yes、左:No。文字列が空のボタンは出さない）
            bool bShowYes = button_Yes.Text != "";
            bool bShowNo = button_No.Text != "" && bLeftButton;
            int iBtnY = ClientSize.Height - pictureBox1.Height + (pictureBox1.Height - button_Yes.Height) / 2;
            int iBtnX = ClientSize.Width - MARGIN + BUTTON_SPACE;
            foreach (Button btn in new Button[] { button_Yes, button_No })
            {
                if (!((btn == button_Yes) ? bShowYes : bShowNo))
                {
                    btn.Visible = false;
                    continue;
                }
                iBtnX -= btn.Width + BUTTON_SPACE;
                btn.Location = new Point(iBtnX, iBtnY);
            }

            AcceptButton = bShowYes ? button_Yes : null;
            CancelButton = bShowNo ? button_No : button_Yes;
            ActiveControl = bShowYes ? button_Yes : button_No;
        }
        #endregion

        #region ボタンイベント
        private void button_Yes_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();        // モードレス表示(Show)でも閉じる
        }

        private void button_No_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }
        #endregion
    }
}
