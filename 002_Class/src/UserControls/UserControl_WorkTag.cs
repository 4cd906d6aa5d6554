/*
 * Shows one work-list row as a strip of labels (tool torque, actual torque, percent, and two
 * offset values) with a delete checkbox. ViewTag fills the row from a WorkListInfo according to
 * its iType, and stores the row's list number and whether the percent lies in the offset range.
 * ChangeForeColor and ChangeBackColor read that stored flag, so they only color the percent label
 * correctly after ViewTag has run for the current data. A click anywhere on the row raises
 * SelectWorkTagEvent, a non-right double click raises ButtonClickEvent, and toggling the checkbox
 * raises ButtonClickEvent; each carries the stored list number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;

namespace SYNETIX
{
    /// <summary>
    /// ワークリストデータ・施行結果表示のUserControl
    /// </summary>
    public class UserControl_WorkTag : System.Windows.Forms.UserControl
    {

        #region 変数定義

        /// <summary>
        /// 項目番号：タグ単独で表示される場合は-1
        /// </summary>
        private int iListNumber = -1;

        /// <summary>
        /// パーセントが規格内かの判定
        /// </summary>
        private bool bPercentJudge = false;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// The order matters: InitializeComponent must create the labels before the resource texts
        /// and relocation are applied to them.
        /// </summary>
        public UserControl_WorkTag()
        {
            // Wires every label and the control itself to the same click and double-click
            // handlers, so a click anywhere on the row reaches WorkTagMouseClick.
            InitializeComponent();

            // 各コントロールのFont・テキスト設定
            SetAllTextInForm();

            // 言語設定
            RelocationByLanguage();
        }

        #endregion

        #region マウスイベント
        /// <summary>
        /// タグクリック時処理 
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">タグクリックイベント情報</param>
        private void WorkTagMouseClick(object sender, MouseEventArgs e)
        {
            // 0以下は表示なしか画面移動ボタン表示
            if (iListNumber > 0)
            {
                // 項目クリックイベント発生
                this.SelectWorkTagEvent(this, new CommonDefine.SelectTagEventArgs(iListNumber));
            }
        }

        /// <summary>
        /// タグダブルクリック時処理
        /// </summary>
        private void WorkTag_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // 右クリックの場合は抜ける
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Right))
            {
                // Only a right-button double click is filtered out. WorkTagMouseClick does not
                // check the button, so a right single click still raises the selection event.
                return;
            }

            // 0以下は表示なしか画面移動ボタン表示
            if (iListNumber > 0)
            {
                // ボタンクリックイベント発生
                this.ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(10
                                                                                      , iListNumber
                                                                                      , null
                                                                                      , 14
                                                                                      , null));
            }
        }
        #endregion

        #region メンバメソッド

        /// <summary>
        /// 画面上の全コントロールのFont・テキスト設定を行います
        /// </summary>
        private void SetAllTextInForm()
        {
            // 全コントロールのFontを設定する
            CommonDefine.SetFont4AllControls(this);

            // 画面タイトル設定
            label_TorqueValue.Text = Properties.Resources.FOTlblTorqueValue;
            // The CT and DT labels take their titles from the offset slope and intercept
            // resources. ViewTag later overwrites these titles with numbers for iType 0 and 1.
            label_ActualTorque.Text = Properties.Resources.FOTlblActualTorque;
            label_CT.Text = Properties.Resources.UPRlblOffsetSlope;
            label_DT.Text= Properties.Resources.UPRlblOffsetIntercept;

        }

        /// <summary>
        /// 言語別にラベル位置を変更する
        /// </summary>
        private void RelocationByLanguage()
        {
            // int.Parse throws FormatException if a resource string is not an integer, which would
            // fail the constructor. Both unit labels share this one Y value.
            int iLocY = int.Parse(Properties.Resources.UWTvalLocYUnitLbl);
            int iLocX = int.Parse(Properties.Resources.UWTvalLocXUnit1tLbl);
            label_TorqueUnit1.Location = new Point(iLocX, iLocY);
            // iLocX is reused for the second unit label's X, while the Y stays the same.
            iLocX = int.Parse(Properties.Resources.UWTvalLocXUnit2tLbl);
            label_TorqueUnit2.Location = new Point(iLocX, iLocY);

            // This runs once from the constructor, so the shift is applied only once per instance.
            if(Properties.Resources.CMNstrLanguage.Equals(CommonDefine.LANGUAGE_JP))
            {
                // Moves the percent label 10 px left of its designer position, e.g. X 450 becomes
                // 440, while keeping Y.
                label_Percent.Location = new Point(label_Percent.Location.X - 10, label_Percent.Location.Y);
            }
        }

        /// <summary>
        /// The CheckedChanged event also fires when ChangeDELCheckboxState sets Checked to a
        /// different value, so programmatic changes raise ButtonClickEvent too.
        /// </summary>
        private void checkBox_Delete_CheckedChanged(object sender, EventArgs e)
        {
            // Checking sends 11 and unchecking sends 12, both with 14 and the stored list number.
            // Unlike the mouse handlers, there is no iListNumber > 0 test here.
            if (this.checkBox_Delete.Checked)
            {
                this.ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(11
                                                                        , this.iListNumber
                                                                        , null
                                                                        , 14
                                                                        , null));
            }
            else
            {
                this.ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(12
                                                                        , this.iListNumber
                                                                        , null
                                                                        , 14
                                                                        , null));
            }
        }

        /// <summary>
        /// ワークリスト情報の表示
        /// </summary>
        /// <param name="stTAGinfo">施行値情報</param>
        public void ViewTag(UserControl_WorkList.WorkListInfo stTAGinfo)
        {
            // 項目位置保存（クリック時使用）
            this.iListNumber = stTAGinfo.iListNumber;
            // Clears the in-range flag so a previous row's OK result cannot carry over into the
            // new data.
            bPercentJudge = false;

            // For iType -1 the title texts set in SetAllTextInForm stay in place; only the unit
            // labels get the current torque unit in brackets.
            if (stTAGinfo.iType == -1)
            {
                // 表示を変更する
                label_TorqueUnit1.Text = "[" + CommonDefine.StrTorqueUnit + "]";
                label_TorqueUnit2.Text = "[" + CommonDefine.StrTorqueUnit + "]";

                // For any iType other than -2, 0, 1 and -1, only iListNumber and the flag are
                // updated. Texts and visibility stay as the previous call left them.
                this.Visible = true;
            }
            else if (stTAGinfo.iType == -2)
            {
                // iType -2 hides the whole row, but the list number is still stored.
                this.Visible = false;
            }
            else if (stTAGinfo.iType == 0)
            {
                // フォントサイズを変更
                label_TorqueValue.Font = new Font(label_TorqueValue.Font.OriginalFontName, 9f);
                // Each label drops from its designer size of 11.25 to 9 pt, keeping its font
                // family. A new Font is created on every call.
                label_ActualTorque.Font = new Font(label_ActualTorque.Font.OriginalFontName, 9f);
                label_Percent.Font = new Font(label_Percent.Font.OriginalFontName, 9f);
                label_CT.Font = new Font(label_CT.Font.OriginalFontName, 9f);
                label_DT.Font = new Font(label_DT.Font.OriginalFontName, 9f);

                // 値を反映する
                label_TorqueValue.Text = stTAGinfo.dTorque.ToString("F2");
                // iType 0 fills only the torque and offset values, using two decimals (e.g. 12.345
                // becomes "12.35"). Actual torque and percent are blanked.
                label_ActualTorque.Text = "";
                label_Percent.Text = "";
                // Resets the percent label's color to the torque label's color and its background
                // to the default, removing any OK highlight from an earlier call.
                label_Percent.ForeColor = label_TorqueValue.ForeColor;
                label_Percent.ResetBackColor();
                label_CT.Text = stTAGinfo.dCTinTool.ToString("F2");
                label_DT.Text = stTAGinfo.dDTinTool.ToString("F2");

                // Both value branches hide the unit labels. They stay hidden until something sets
                // Visible on them again.
                label_TorqueUnit1.Visible = false;
                label_TorqueUnit2.Visible = false;

                this.Visible = true;
            }
            else if (stTAGinfo.iType == 1)
            {
                // フォントサイズを変更
                label_TorqueValue.Font = new Font(label_TorqueValue.Font.OriginalFontName, 9f);
                label_ActualTorque.Font = new Font(label_ActualTorque.Font.OriginalFontName, 9f);
                label_Percent.Font = new Font(label_Percent.Font.OriginalFontName, 9f);
                label_CT.Font = new Font(label_CT.Font.OriginalFontName, 9f);
                label_DT.Font = new Font(label_DT.Font.OriginalFontName, 9f);

                // 値を反映する
                label_TorqueValue.Text = stTAGinfo.dTorque.ToString("F2");
                label_ActualTorque.Text = stTAGinfo.dActualTorque.ToString("F2");
                // The percent is shown with one decimal, e.g. 98.76 becomes "98.8".
                label_Percent.Text = stTAGinfo.dPercent.ToString("F1");
                label_CT.Text = stTAGinfo.dCTinTool.ToString("F2");
                label_DT.Text = stTAGinfo.dDTinTool.ToString("F2");

                label_TorqueUnit1.Visible = false;
                label_TorqueUnit2.Visible = false;

                // The range check is inclusive at both ends, so a percent exactly equal to
                // OFFSET_PERCENT_MIN or OFFSET_PERCENT_MAX counts as in range.
                if (CommonDefine.OFFSET_PERCENT_MIN <= stTAGinfo.dPercent
                     && stTAGinfo.dPercent <= CommonDefine.OFFSET_PERCENT_MAX)
                {
                    // This flag is what ChangeForeColor and ChangeBackColor later consult to keep
                    // the percent highlighted.
                    bPercentJudge = true;
                    label_Percent.ForeColor = CommonDefine.OffsetCTOKColor;
                }
                else
                {
                    // Out-of-range results get the same neutral styling that iType 0 uses.
                    label_Percent.ForeColor = label_TorqueValue.ForeColor;
                    label_Percent.ResetBackColor();
                }

                this.Visible = true;
            }
        }

        /// <summary>
        /// 前景色を変更する
        /// </summary>
        /// <param name="bSlct">選択判定</param>
        public void ChangeForeColor(bool bSlct)
        {
            // When selected, all five value labels share the enabled color and any OK color on the
            // percent text is replaced. When not selected, an in-range percent keeps its OK color
            // while the other labels are dimmed.
            if (bSlct)
            {
                this.label_TorqueValue.ForeColor = CommonDefine.UCtlEnableForeColor;
                this.label_ActualTorque.ForeColor = CommonDefine.UCtlEnableForeColor;
                this.label_Percent.ForeColor = CommonDefine.UCtlEnableForeColor;
                this.label_CT.ForeColor = CommonDefine.UCtlEnableForeColor;
                this.label_DT.ForeColor = CommonDefine.UCtlEnableForeColor;
            }
            else
            {
                this.label_TorqueValue.ForeColor = CommonDefine.UCtlDisableForeColor;
                this.label_ActualTorque.ForeColor = CommonDefine.UCtlDisableForeColor;

                if (bPercentJudge)
                {
                    this.label_Percent.ForeColor = CommonDefine.OffsetCTOKColor;
                }
                else
                {
                    this.label_Percent.ForeColor = CommonDefine.UCtlDisableForeColor;
                }

                this.label_CT.ForeColor = CommonDefine.UCtlDisableForeColor;
                this.label_DT.ForeColor = CommonDefine.UCtlDisableForeColor;
            }

            // 背景色を変更する
            this.ChangeBackColor(bSlct);
        }

        /// <summary>
        /// 背景色を変更する
        /// </summary>
        /// <param name="bSlct">選択判定</param>
        public void ChangeBackColor(bool bSlct, bool bPoint = false)
        {
            // Only the percent label's background is touched, and only when the last ViewTag found
            // it in range; otherwise the background stays as it is.
            if (bSlct)
            {
                if (bPercentJudge)
                {
                    this.label_Percent.BackColor = CommonDefine.OffsetCTOKColor;
                }
            }
            else
            {
                if (bPercentJudge)
                {
                    // For an unselected row, bPoint chooses between the focus background and the
                    // disabled background.
                    if (bPoint)
                    {
                        this.label_Percent.BackColor = CommonDefine.UCtlFocusBackColor;
                    }
                    else
                    {
                        this.label_Percent.BackColor = CommonDefine.UCtlWDisableBackColor;
                    }
                }
            }
        }

        /// <summary>
        /// 削除チェックボックス状態を変更する
        /// </summary>
        /// <param name="bChk">チェック状態</param>
        public void ChangeDELCheckboxState(bool bChk)
        {
            // Setting a different value raises checkBox_Delete_CheckedChanged and therefore
            // ButtonClickEvent.
            this.checkBox_Delete.Checked = bChk;
        }

        /// <summary>
        /// 削除チェックボックス 有効化／無効化
        /// </summary>
        /// <param name="bE">Enable[有効：true］[無効：false]</param>
        public void ChangeDELCheckboxEnable(bool bE)
        {
            // Disabling the checkbox blocks user toggles only; ChangeDELCheckboxState can still
            // change it.
            this.checkBox_Delete.Enabled = bE;
        }

        /// <summary>
        /// 各Tag 有効化／無効化
        /// </summary>
        /// <param name="bE">Enable[有効：true］[無効：false]</param>
        public void ChangeTagEnable(bool bE)
        {
            // Disabling the whole control also stops its mouse handlers, so no selection or
            // double-click events are raised while it is disabled.
            this.Enabled = bE;
        }
        #endregion

        #region イベント定義

        /// <summary>
        /// 項目選択イベントデリゲート
        /// </summary>
        public delegate void SelectWorkTagEventHandler(object sender, CommonDefine.SelectTagEventArgs e);

        /// <summary>
        /// 項目選択イベント
        /// </summary>
        public event SelectWorkTagEventHandler SelectWorkTagEvent;

        /// <summary>
        /// 項目ボタンクリックイベントデリゲート
        /// </summary>
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);

        /// <summary>
        /// 項目ボタンクリックイベント
        /// </summary>
        public event ButtonClickEventHandler ButtonClickEvent;

        #endregion

        #region UI作成

        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on explicit disposal. Base disposal still runs
            // in every case and disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_TorqueValue = new System.Windows.Forms.Label();
            this.label_ActualTorque = new System.Windows.Forms.Label();
            this.label_Percent = new System.Windows.Forms.Label();
            this.label_CT = new System.Windows.Forms.Label();
            this.label_DT = new System.Windows.Forms.Label();
            this.label_TorqueUnit1 = new System.Windows.Forms.Label();
            this.label_TorqueUnit2 = new System.Windows.Forms.Label();
            this.checkBox_Delete = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label_TorqueValue
            // 
            this.label_TorqueValue.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TorqueValue.Location = new System.Drawing.Point(31, 3);
            this.label_TorqueValue.Name = "label_TorqueValue";
            this.label_TorqueValue.Size = new System.Drawing.Size(154, 18);
            this.label_TorqueValue.TabIndex = 0;
            this.label_TorqueValue.Text = "Tool Torque Result";
            this.label_TorqueValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_TorqueValue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WorkTagMouseClick);
            this.label_TorqueValue.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WorkTag_MouseDoubleClick);
            // 
            // label_ActualTorque
            // 
            this.label_ActualTorque.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ActualTorque.Location = new System.Drawing.Point(238, 3);
            this.label_ActualTorque.Name = "label_ActualTorque";
            this.label_ActualTorque.Size = new System.Drawing.Size(152, 18);
            this.label_ActualTorque.TabIndex = 1;
            this.label_ActualTorque.Text = "Audit Torque Value";
            this.label_ActualTorque.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_ActualTorque.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WorkTagMouseClick);
            this.label_ActualTorque.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WorkTag_MouseDoubleClick);
            // 
            // label_Percent
            // 
            this.label_Percent.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Percent.Location = new System.Drawing.Point(450, 3);
            this.label_Percent.Name = "label_Percent";
            this.label_Percent.Size = new System.Drawing.Size(60, 18);
            this.label_Percent.TabIndex = 2;
            this.label_Percent.Text = "  %  ";
            this.label_Percent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_Percent.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WorkTagMouseClick);
            this.label_Percent.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WorkTag_MouseDoubleClick);
            // 
            // label_CT
            // 
            this.label_CT.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CT.Location = new System.Drawing.Point(513, 3);
            this.label_CT.Name = "label_CT";
            this.label_CT.Size = new System.Drawing.Size(130, 18);
            this.label_CT.TabIndex = 3;
            this.label_CT.Text = "Offset_Slope";
            this.label_CT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_CT.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WorkTagMouseClick);
            this.label_CT.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WorkTag_MouseDoubleClick);
            // 
            // label_DT
            // 
            this.label_DT.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DT.Location = new System.Drawing.Point(643, 3);
            this.label_DT.Name = "label_DT";
            this.label_DT.Size = new System.Drawing.Size(130, 18);
            this.label_DT.TabIndex = 4;
            this.label_DT.Text = "Offset_Intercept";

            this.label_DT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_DT.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WorkTagMouseClick);
            this.label_DT.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WorkTag_MouseDoubleClick);
            // 
            // label_TorqueUnit1
            // 
            this.label_TorqueUnit1.AutoSize = true;
            this.label_TorqueUnit1.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TorqueUnit1.Location = new System.Drawing.Point(178, 4);
            this.label_TorqueUnit1.Name = "label_TorqueUnit1";
            this.label_TorqueUnit1.Size = new System.Drawing.Size(48, 18);
            this.label_TorqueUnit1.TabIndex = 6;
            this.label_TorqueUnit1.Text = "[Nm]";
            this.label_TorqueUnit1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WorkTagMouseClick);
            this.label_TorqueUnit1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WorkTag_MouseDoubleClick);
            // 
            // label_TorqueUnit2
            // 
            this.label_TorqueUnit2.AutoSize = true;
            this.label_TorqueUnit2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TorqueUnit2.Location = new System.Drawing.Point(385, 4);
            this.label_TorqueUnit2.Name = "label_TorqueUnit2";
            this.label_TorqueUnit2.Size = new System.Drawing.Size(48, 18);
            this.label_TorqueUnit2.TabIndex = 7;
            this.label_TorqueUnit2.Text = "[Nm]";
            this.label_TorqueUnit2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WorkTagMouseClick);
            this.label_TorqueUnit2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WorkTag_MouseDoubleClick);
            // 
            // checkBox_Delete
            // 
            this.checkBox_Delete.AutoSize = true;
            this.checkBox_Delete.Location = new System.Drawing.Point(10, 6);
            this.checkBox_Delete.Name = "checkBox_Delete";
            this.checkBox_Delete.Size = new System.Drawing.Size(15, 14);
            this.checkBox_Delete.TabIndex = 8;
            this.checkBox_Delete.UseVisualStyleBackColor = true;
            this.checkBox_Delete.CheckedChanged += new System.EventHandler(this.checkBox_Delete_CheckedChanged);

            // 
            // UserControl_WorkTag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Controls.Add(this.checkBox_Delete);
            this.Controls.Add(this.label_TorqueUnit2);
            this.Controls.Add(this.label_TorqueUnit1);
            this.Controls.Add(this.label_DT);
            this.Controls.Add(this.label_CT);
            this.Controls.Add(this.label_Percent);
            this.Controls.Add(this.label_ActualTorque);
            this.Controls.Add(this.label_TorqueValue);
            this.Name = "UserControl_WorkTag";
            this.Size = new System.Drawing.Size(784, 25);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WorkTagMouseClick);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.WorkTag_MouseDoubleClick);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Designer-created controls: the five value labels, the two unit labels and the delete
        /// checkbox. They are all non-null after InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label label_TorqueValue;
        private System.Windows.Forms.Label label_ActualTorque;
        private System.Windows.Forms.Label label_Percent;
        private System.Windows.Forms.Label label_CT;
        private System.Windows.Forms.Label label_DT;
        private System.Windows.Forms.Label label_TorqueUnit1;
        private System.Windows.Forms.Label label_TorqueUnit2;
        private System.Windows.Forms.CheckBox checkBox_Delete;
        #endregion

    }
}
