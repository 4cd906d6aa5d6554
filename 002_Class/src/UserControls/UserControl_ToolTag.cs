/*
 * Draws one tool entry as a small clickable tag and reports left clicks on it. ViewTag copies the
 * enable state, list number and type from a ToolInformation, picks one of three layouts, then
 * reapplies language-dependent text and positions; the constructor calls it once and it can be
 * called again to refresh. Clicks on the control or any child raise SelectToolTagEvent with the
 * stored list number, but only while the tag is enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SYNETIX
{
    public partial class UserControl_ToolTag : UserControl
    {
        /// <summary>
        /// Cached by ViewTag so click handling and the language refresh can work without the
        /// ToolInformation object.
        /// </summary>
        private bool        bEnable = false;
        private int         iListNumber = -1;
        private int         iType = 0;
    
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="clsTinfo">ツール情報オブジェクト</param>
        public UserControl_ToolTag(ToolInformation clsTinfo)
        {
            // Must run before ViewTag, which uses the child controls created here.
            InitializeComponent();

            // ツール情報表示
            ViewTag(clsTinfo);
        }

        /// <summary>
        /// ツール情報表示
        /// </summary>
        /// <param name="clsTI">ツール情報オブジェクト</param>
        public void ViewTag(ToolInformation clsTI)
        {
            iListNumber     = clsTI.ListNumber;     // 有効化コントロールはリスト番号
            bEnable         = clsTI.Enable;         // 有効/無効
            iType           = clsTI.Type;           // タッピング or トルク or その他

            if (bEnable)
            {
                // Type 2 gets the full tag with model, serial and icon; the disconnected label and
                // grey background show only when Connected is false.
                if (clsTI.Type == 2)
                {
                    label_ModelNumber.Text      = clsTI.ModelNumber;        // モデル番号
                    label_ModelNumber.Visible   = true;

                    label_SerialNumber.Text     = clsTI.SerialNumber;       // シリアル番号
                    label_SerialNumber.Visible  = true;

                    pictureBox_Icon.Visible     = true;

                    if (clsTI.Connected == true)    // 接続有
                    {
                        label_Disconnected.Visible  = false;
                        BackColor = SystemColors.Control;       // 背景色 = 標準色
                    }
                    else                            // 接続無
                    {
                        label_Disconnected.Visible  = true;
                        BackColor = SystemColors.ControlDark;   // 背景色 = 灰色
                    }
                }
                else    // ツール開始またはその他
                {
                    label_ModelNumber.Text              = clsTI.ModelNumber;                // モデル番号
                    label_ModelNumber.ForeColor         = CommonDefine.UCtlOpenFileForeColor;
                    label_ModelNumber.Visible           = true;

                    label_SerialNumber.Visible          = false;
                    label_Disconnected.Visible          = false;
                    pictureBox_Icon.Visible             = false;

                    // モデル番号をコントロールの上下中央へ
                    Point cPoint = label_ModelNumber.Location;
                    // Centres the model label vertically with integer division: with the 35-pixel
                    // control and 18-pixel label from the designer, Y = 17 - 9 = 8.
                    cPoint.Y = ((Size.Height / 2) - (label_ModelNumber.Height / 2));
                    label_ModelNumber.Location = cPoint;
                }
            }
            else
            {
                // A disabled tag hides every child and only changes colours, so it shows as an
                // empty coloured box that ignores clicks.
                ForeColor                   = CommonDefine.UCtlDisableForeColor;
                BackColor                   = CommonDefine.UCtlDisableBackColor;
                label_ModelNumber.Visible   = false;
                label_SerialNumber.Visible  = false;
                label_Disconnected.Visible  = false;
                pictureBox_Icon.Visible     = false;
            }

            // 表示言語変更
            TextView4Language();
        }

        #region// カスタムイベント

        /// <summary>
        /// ツール選択イベント
        /// </summary>
        /// <param name="sender">送信元オブジェクトを指すオブジェクト</param>
        /// <param name="e">イベントデータを格納しているオブジェクト(SelectTagEventArgs)</param>
        public delegate void SelectToolTagEventHandler(Object sender, CommonDefine.SelectTagEventArgs e);
        public event SelectToolTagEventHandler SelectToolTagEvent;

        private void eventMouseClick(object sender, MouseEventArgs e)
        {
            // Right and middle clicks, and any click while disabled, do nothing.
            if (bEnable == true && e.Button == MouseButtons.Left)   // 有効 且つ Lクリック
            {
                SelectToolTagEvent(this, new CommonDefine.SelectTagEventArgs(iListNumber));
            }
        }

        #endregion

		#region// 表示関連

        /// <summary>
        /// 表示言語に応じてフォーム上文字列セット
        /// </summary>
        private void SetAllTextInForm()
        {
            // フォント設定
            CommonDefine.SetFont4AllControls(this);

            label_Disconnected.Text = SYNETIX.Properties.Resources.UTTlblDisconnected;

            // For type -4 the resource text replaces the model number that ViewTag just set,
            // because ViewTag calls this afterwards.
            if (iType == -4)
            {
                label_ModelNumber.Text = SYNETIX.Properties.Resources.FMNstrOpenTool;
            }
        }

        /// <summary>
        /// 表示言語に応じてフォーム上コントロールロケーション変更
        /// </summary>
        private void RelocationByLanguage()
        {
            int iX;

            // Int32.Parse throws if the resource string is not a whole number; only X changes, and
            // Y is kept.
            iX = Int32.Parse(SYNETIX.Properties.Resources.UTTvalLocXDisconnected);
            label_Disconnected.Location = new Point(iX, label_Disconnected.Location.Y);
        }

        /// <summary>
        /// 言語に応じた表示
        /// </summary>
        public void TextView4Language()
        {
            // フォーム上文字列セット
            SetAllTextInForm();

            // フォーム上コントロールロケーション変更
            RelocationByLanguage();
        }

		#endregion
    }
}
