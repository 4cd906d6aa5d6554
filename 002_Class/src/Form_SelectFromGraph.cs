/*
 * Shows one work cycle's angle–torque waveform in chart_WorkWaveform and a magnified part of it in
 * chart_WorkEnlarge. The user sets a snug-point detection start angle by dragging a vertical
 * cursor, and a detection threshold by clicking a rising segment in the magnified chart. A red
 * rectangle annotation marks the magnified region: its bounds live in stEnlargeXY, which
 * CalculateEnlargedSizeSub computes, mouse drags update and ScalWorkEnlargeChart applies to the
 * magnified axes. The first paint with two or more samples sizes the rectangle, and mouse editing
 * stays off until then. Backward, Forward, history and Acquire requests are only raised through
 * ButtonClickEvent; RenewalWork swaps in new data and the chosen values are read through
 * JudgmentThreshNmdeg and JudgmentStartAngle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SYNETIX.Properties;

namespace SYNETIX
{
    public partial class Form_SelectFromGraph : Form
    {
        /// <summary>
        /// Signature of ButtonClickEvent; the payload is a CommonDefine.ButtonClickEventArgs built
        /// by the click handlers below.
        /// </summary>
        public delegate void ButtonClickEventHandler(object sender, CommonDefine.ButtonClickEventArgs e);
        /// <summary>
        /// Raised by the Backward, Forward, Acquire and history-selection handlers. The form does
        /// not act on those requests itself; the subscriber decides what happens.
        /// </summary>
        public event ButtonClickEventHandler ButtonClickEvent;

        /// <summary>
        /// Bounds of the magnify rectangle in waveform data units (angle on X, torque on Y).
        /// dLeftBx and dLeftBy hold the lower-left corner and dRightUx and dRightUy the upper-right
        /// corner, so width is dRightUx - dLeftBx.
        /// </summary>
        public struct EnlargePoint
        {
            public double dLeftBx;
            public double dLeftBy;
            public double dRightUx;
            public double dRightUy;
        }

        /// <summary>
        /// What a left-drag on the waveform chart is moving. Unselected means no drag is active,
        /// Line is the start-angle cursor and Square is the magnify rectangle.
        /// </summary>
        private enum MOVING_TARGET { Unselected, Line, Square }

        private const int GRAPH_LINE = 6;
        /// <summary>
        /// Half-width of the grab zone around the cursor line, as a fraction of the X range. For an
        /// X range of 500 degrees, a press within ±10 degrees of the cursor grabs it.
        /// </summary>
        private const double LINEmoveSelectWidthRatio = 0.02;
        /// <summary>
        /// Used in two ways. CalculateEnlargedSize takes it as the torque step that marks where the
        /// rise starts. CalculateEnlargedSizeSub takes it as the fraction of XMax that sets the
        /// rectangle width, so XMax 720 gives a width of 72 degrees.
        /// </summary>
        private const double CURSORinitialPosRatio = 0.1;

        /// <summary>
        /// History list, passed with clsWorkInfo to AddItem2ComboBox to fill the history combo box.
        /// </summary>
        private List<WorkSummary> lstWorkSummary = new List<WorkSummary>();
        /// <summary>
        /// Current cycle whose WaveData samples are plotted in both charts and used for hit tests.
        /// </summary>
        private WorkInformation clsWorkInfo;

        /// <summary>
        /// Kept so that ButtonAcquireONOFF(true) re-enables Acquire after a drag only while a tool
        /// is connected.
        /// </summary>
        private bool bConnectedTool = true;		/// 接続状況：true 接続状態、false 未接続状態
        /// <summary>
        /// Index i of the segment between samples i and i+1 under the mouse in the magnified chart,
        /// or -1 for none. chart_WorkEnlarge_MouseMove sets it and chart_WorkEnlarge_MouseClick
        /// reads it.
        /// </summary>
        private int iMark = -1;

        /// <summary>
        /// True only while the current data has been plotted (two or more samples and a last uiTime
        /// that is not zero). The mouse handlers do nothing while it is false.
        /// </summary>
        private bool bWave;
        /// <summary>
        /// Set once the first paint has drawn the magnified chart; chart_WorkEnlarge_MouseMove does
        /// nothing until then.
        /// </summary>
        private bool bEnlargeChart;				/// 拡大グラフ
        /// <summary>
        /// Enable states given by the caller, restored by ButtonONOFFduringGraph when a drag ends.
        /// </summary>
        private bool bB_Backup;						/// 戻るバックアップ 
        private bool bF_Backup;						/// 進むバックアップ 

        /// <summary>
        /// One instance, reused for the whole life of the form. It is found again by its name
        /// "Rectangle" and re-added after ClearAnnotationOnChart empties the collection.
        /// </summary>
        RectangleAnnotation anoRect = new RectangleAnnotation();
        /// <summary>
        /// Marks the segment chosen for the threshold on the magnified chart; DrawLineOnChart
        /// replaces any earlier line.
        /// </summary>
        LineAnnotation anoLine = new LineAnnotation();

        /// <summary>
        /// Axis extents cached by DrawWorkWaveformChart. Both extents are widened by 10 on each
        /// side when all values are equal, so the ranges are never zero.
        /// </summary>
        private double chart_WorkWaveform_XRange;
        private double chart_WorkWaveform_XMin;
        private double chart_WorkWaveform_XMax;
        private double chart_WorkWaveform_YRange;
        private double chart_WorkWaveform_YMin;
        private double chart_WorkWaveform_YMax;

        private int[] iScale2DtNumber = new int[] { 12, 10, 8, 6, 4 };

        private Font fontTitle = new Font("Verdane", 10);
        private Font fontLabel = new Font("Verdane", 8);

        /// <summary>
        /// Holds the value taken from the parameters at start, or the value set by the last click
        /// in the magnified chart, which is the torque step converted by ChangeNmTorqueVal divided
        /// by the angle step.
        /// </summary>
        public double JudgmentThreshNmdeg  // スナグポイント検出閾値
        {
            get { return this.dN01Nmdeg; }
        }
        /// <summary>
        /// Returns the angle as dragged, with its fraction; only the display text is truncated.
        /// </summary>
        public double JudgmentStartAngle
        {	// スナグポイント検出開始角度
            get { return this.dN01Angle; }
        }

        private double dN01Nmdeg;		/// ユーザ設定可能 スナグポイント検出閾値
        private double dN01Angle;		/// ユーザ設定可能 スナグポイント検出開始角度

        /// <summary>
        /// A struct, so assignments copy it. CalculateEnlargedSizeSub edits a copy and writes it
        /// back only on success.
        /// </summary>
        private EnlargePoint stEnlargeXY = new EnlargePoint();
        /// <summary>
        /// Index into the per-sample dTorque and dTorqueForView arrays, taken from
        /// CommonDefine.UnitSelNo.
        /// </summary>
        private int unitTorque;

        private string titleXaxis;
        private string titleYaxis;
        private string unitAngle;

        /// <summary>
        /// Range table for the tool model, used by CheckInputRange to check the threshold and the
        /// angle.
        /// </summary>
        private List<ParameterRange.ParamRange> editListParamRange;

        /// <summary>
        /// Set on MouseDown when a target is hit and reset to Unselected on every MouseUp.
        /// </summary>
        private MOVING_TARGET iSettingMoving;
        /// <summary>
        /// Receives from CheckPositionByMouseClick the distance from the rectangle's left edge to
        /// the press point.
        /// </summary>
        private double dMoveOffsetX;
        /// <summary>
        /// Cached WaveData.Count; the loops and OK-button checks use it instead of the list.
        /// </summary>
        private int iWaveCount;
        /// <summary>
        /// Stays true until a paint runs with more than one sample. Mouse editing on the waveform
        /// is blocked while it is true.
        /// </summary>
        private bool bInitial = true;



        /// <summary>
        /// WorkコントロールのWaveformのグラフから選択で使用するフォーム
        /// </summary>
        /// <param name="clsPinfo">パラメータ情報</param>
        /// <param name="clsWinfo">表示するWork波形情報</param>
        /// <param name="lstWsummary">過去WORK情報のリスト</param>
        public Form_SelectFromGraph(ParameterInfo clsPinfo, WorkInformation clsWinfo, List<WorkSummary> lstWsummary, bool bBtnB, bool bCBox, bool bBtnF, bool bBtnA)
        {
            // Runs first because every step below touches designer-created controls.
            InitializeComponent();

            // Replaces the designer texts with resource strings and sets the axis titles used
            // later.
            SetAllTextInForm();

            this.clsWorkInfo = clsWinfo;
            this.lstWorkSummary = lstWsummary;

            // Starting values from the parameters; dragging and clicking change only these fields,
            // which the public properties expose.
            dN01Nmdeg = clsPinfo.SnugDetectThresh;
            dN01Angle = clsPinfo.SnugDetectStartAngle;

            // Stored as backups because a drag turns these buttons off and must restore the
            // caller's choice afterwards.
            bB_Backup = bBtnB;
            bF_Backup = bBtnF;
            button_Backward.Enabled = bBtnB;
            button_Forward.Enabled = bBtnF;
            this.BackColorSettingBackwardForward(bBtnB, bBtnF);
            comboBox_History.Enabled = bCBox;
            button_Acquire.Enabled = bBtnA;
            // The Acquire flag doubles as the initial tool-connection state.
            this.bConnectedTool = bBtnA;

            // Limits for the threshold and angle checks, chosen by the tool model.
            this.editListParamRange = CommonDefine.GetParameterRange(clsPinfo.ToolModelType);

            // ラベルの作成
            label2.Text = CommonDefine.StrTorqueUnit + CommonDefine.UNIT_PER + Resources.CMNstrUnitDegree;
            // Fixes which torque unit column all later plots and hit tests read.
            unitTorque = CommonDefine.UnitSelNo;
            label4.Text = Resources.CMNstrUnitDegree;

            // テキストボックス
            textBox_Threshold.Text = CommonDefine.ChangeUnitTorqueVal(dN01Nmdeg).ToString("F2");
            // The hidden text boxes hold the values that CheckInputRange checks; the labels are
            // their visible copies.
            label_Threshold.Text = textBox_Threshold.Text;
            // The cast to uint drops the fraction, so 35.7 shows as 35.
            uint val = (uint)dN01Angle;
            textBox_Angle.Text = val.ToString();
            label_Angle.Text = textBox_Angle.Text;

            /// 履歴コンボボックスの設定
            CommonDefine.AddItem2ComboBox(this.comboBox_History, this.clsWorkInfo, this.lstWorkSummary);

            /// アノテーション Rectangle
            /// ワークサイクル波形の拡大の矩形部分
            anoRect.Name = "Rectangle";
            // Bound to the waveform axes with IsSizeAlwaysRelative false, so X, Y, Width and
            // Height are in angle and torque units, not percentages.
            anoRect.AxisX = this.chart_WorkWaveform.ChartAreas[0].AxisX;
            anoRect.AxisY = this.chart_WorkWaveform.ChartAreas[0].AxisY;
            anoRect.IsSizeAlwaysRelative = false;
            // The chart lets the user move and resize the rectangle directly;
            // chart_WorkWaveform_MouseMove reads the new geometry back into stEnlargeXY.
            anoRect.AllowSelecting = true;
            anoRect.AllowResizing = true;
            anoRect.AllowMoving = true;
            anoRect.LineColor = Color.Red;
            anoRect.BackColor = Color.Transparent;

            /// アノテーション Line
            /// ワークサイクル波形100%表示時のスナグポイント検出開始角度カーソル
            anoLine.AxisX = this.chart_WorkEnlarge.ChartAreas[0].AxisX;
            // The line annotation uses the magnified chart's axes and cannot be selected or moved
            // by the user.
            anoLine.AxisY = this.chart_WorkEnlarge.ChartAreas[0].AxisY;
            anoLine.IsSizeAlwaysRelative = false;
            anoLine.AllowSelecting = false;
            anoLine.AllowMoving = false;
            anoLine.LineColor = Color.Red;
            anoLine.BackColor = Color.Transparent;

            ///	ワークサイクル波形の
            ///	軸ラベルのフォントと書式を設定する
            chart_WorkWaveform.ChartAreas[0].AxisX.TitleFont = fontTitle; ;
            // Axis fonts and label formats: angle labels with no decimals, torque labels with one
            // decimal.
            chart_WorkWaveform.ChartAreas[0].AxisY.TitleFont = fontTitle;
            chart_WorkWaveform.ChartAreas[0].AxisX.LabelStyle.Font = fontLabel;
            chart_WorkWaveform.ChartAreas[0].AxisY.LabelStyle.Font = fontLabel;
            chart_WorkWaveform.ChartAreas[0].AxisX.LabelStyle.Format = "0";
            chart_WorkWaveform.ChartAreas[0].AxisY.LabelStyle.Format = "0.0";

            //	ＸＹチャートに描く
            iWaveCount = this.clsWorkInfo.WaveData.Count;
            // With no samples, or with one sample or a last uiTime of zero, nothing is drawn: OK
            // and the X-range boxes are disabled and bWave stays false.
            if (iWaveCount > 0)
            {
                if (iWaveCount < 2 || this.clsWorkInfo.WaveData[iWaveCount - 1].uiTime == 0)
                {
                    button_Yes.Enabled = false;
                    textBox_Xstart.Enabled = false;
                    textBox_Xend.Enabled = false;
                }
                else
                {
                    // Draws first, so the axis limits exist before the cursor is placed at the
                    // start angle.
                    DrawWorkWaveformChart(this.clsWorkInfo);
                    chart_WorkWaveform.ChartAreas[0].CursorX.Position = this.dN01Angle;
                    // Enables mouse handling. The rectangle itself waits for the first Paint,
                    // because bInitial is still true.
                    bWave = true;
                }
            }
            else
            {
                button_Yes.Enabled = false;
                textBox_Xstart.Enabled = false;
                textBox_Xend.Enabled = false;
            }

            // Cancel gets the initial focus.
            this.ActiveControl = button_No;
        }

        private void button_Backward_Click(object sender, EventArgs e)
        {
            // Sends request code 2 with the other fields fixed; the subscriber interprets it.
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(2, -1, null, 4, null));
        }

        private void button_Forward_Click(object sender, EventArgs e)
        {
            // Same as Backward but with request code 3.
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(3, -1, null, 4, null));
        }

        private void comboBox_History_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Selected index of the history entry, or -1 when nothing is selected.
            int iSno = comboBox_History.SelectedIndex;

            // The request code is the index plus 100, so choosing the third entry (index 2) sends
            // 102.
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(100 + iSno, -1, null, 4, null));
        }

        private void comboBox_History_DrawItem(object sender, DrawItemEventArgs e)
        {
        	// Drawing of the history items is handed to the shared owner-draw routine.
        	CommonDefine.ComboBox_DrawItem(sender, e, false);
        }

        /// <summary>
        /// フォームに表示する文字列を設定する
        /// </summary>
        private void SetAllTextInForm()
        {
            // Fonts are applied before the texts below are set.
            CommonDefine.SetFont4AllControls(this);

            this.Text = Resources.FSGfrmTitle;
            button_Yes.Text = Resources.CMNbtnConfirm;
            button_No.Text = Resources.CMNbtnCanccel;
            button_Acquire.Text = Resources.CMNbtnAcquire;

            label_Thresh.Text = Resources.UPRlblSnugPointThreshold;
            label_StartAngle.Text = Resources.UPRlblSnugPointStartAngle;

            label_Xaxis.Text = Resources.FSGlblAxisX;
            label_Xstart.Text = Resources.FSGlblXstart;
            label_Xend.Text = Resources.FSGlblXend;
            Point pt = label_Xaxis.Location;
            // The axis label's X position comes from a resource string; int.Parse throws if that
            // string is not an integer.
            pt.X = int.Parse(Resources.FSGvalLocXaxisLbl);
            label_Xaxis.Location = pt;

            // Base axis titles; DrawWorkWaveformChart adds the unit suffixes later.
            this.titleXaxis = Resources.FHDcbxAxisXAngle;
            this.titleYaxis = Resources.FHDcbxAxisYTorque;
            this.unitAngle = "[" + Resources.CMNstrUnitDeg + "]";
        }

        private void button_EnabledChanged(object sender, EventArgs e)
        {
            // Applies the shared colors for the button's new enabled state.
            CommonDefine.Button_EnabledChanged_COLOR(sender);
        }

        /// <summary>
        /// グラフ操作中は操作不可になるボタンの操作不可・可、色設定
        /// </summary>
        /// <param name="bE">操作可否：true 操作可、false 操作不可</param>
        private void ButtonONOFFduringGraph(bool bE)
        {
            // Called with false when a drag starts and with true when it ends, so nothing else can
            // change the data mid-drag.
            button_No.Enabled = bE;
            this.ButtonAcquireONOFF(bE);
            comboBox_History.Enabled = bE;
            if (bE)
            {	// イベント終了によりグラフから抜けるとき
                // Restores the caller's Backward and Forward states instead of simply enabling
                // both.
                button_Backward.Enabled = bB_Backup;
                button_Forward.Enabled = bF_Backup;
                this.BackColorSettingBackwardForward(bB_Backup, bF_Backup);
                // OK comes back only when there is more than one sample, which matches the
                // condition under which the waveform was drawn.
                if (iWaveCount > 1)
                {
                    button_Yes.Enabled = true;
                }
            }
            else
            {	// イベント開始でグラフに入るとき
                button_Backward.Enabled = bE;
                button_Forward.Enabled = bE;
                this.BackColorSettingBackwardForward(bE, bE);
                button_Yes.Enabled = bE;
            }
            // The magnified chart is disabled during a drag, so a threshold cannot be set until
            // the drag ends.
            chart_WorkEnlarge.Enabled = bE;
        }
        /// <summary>
        /// 履歴操作ボタンの表示色設定
        /// </summary>
        /// <param name="bBack">ボタン操作可否：true 操作可、false 操作不可</param>
        /// <param name="bFore">ボタン操作可否：true 操作可、false 操作不可</param>
        private void BackColorSettingBackwardForward(bool bBack, bool bFore)
        {
            // Each button is colored on its own according to its flag.
            if (bBack)
            {
                button_Backward.BackColor = CommonDefine.TbNormalColor;
                button_Backward.ForeColor = CommonDefine.LblNormalForeColor;
            }
            else
            {
                button_Backward.BackColor = CommonDefine.SafetyModeOffForeColor;
                button_Backward.ForeColor = CommonDefine.LblInvalidForeColor;
            }
            if (bFore)
            {
                button_Forward.BackColor = CommonDefine.TbNormalColor;
                button_Forward.ForeColor = CommonDefine.LblNormalForeColor;
            }
            else
            {
                button_Forward.BackColor = CommonDefine.SafetyModeOffForeColor;
                button_Forward.ForeColor = CommonDefine.LblInvalidForeColor;
            }
        }
        /// <summary>
        /// Acquireボタンの操作不可・可
        /// </summary>
        private void ButtonAcquireONOFF(bool bE)
        {
            // Enabling is allowed only while a tool is connected; disabling always happens.
            if (bE)
            {
                if (this.bConnectedTool)
                {
                    button_Acquire.Enabled = bE;
                }
            }
            else
            {
                button_Acquire.Enabled = bE;
            }
        }

        /// <summary>
        /// 電動工具吸出操作
        /// </summary>
        private void button_Acquire_Click(object sender, EventArgs e)
        {
            // Sends request code 4; fetching the data is left to the subscriber.
            ButtonClickEvent(this, new CommonDefine.ButtonClickEventArgs(4, -1, null, 4, null));
        }

        /// <summary>
        /// X-axis Range textBox key check
        /// </summary>
        private void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and Backspace (character code 8) pass. With ShortcutsEnabled off, this
            // limits the X-range boxes to non-negative whole numbers.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {	// 0-9と[BackSpace]のみ
            }
            else
            {
                // Marking the key as handled drops the character.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Work波形チャートのX軸：Range textbox入力時[Tab]又は[Return]キー処理
        /// </summary>
        private void textBox_Xstart_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Applies a new X-axis minimum on Tab or Return. Both boxes must be non-blank, the
            // start must not be negative, and the new span must be wider than the rectangle. For a
            // rectangle 72 wide with an end of 720, a start of 500 is accepted (220 > 72) and 680
            // is ignored (40 < 72).
            int iP = -1;

            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                if (TextBox_BlankCheck((TextBox)sender) && TextBox_BlankCheck(textBox_Xend))
                {
                    double dStart = double.Parse(textBox_Xstart.Text);
                    double dEnd = double.Parse(textBox_Xend.Text);
                    if (0 <= dStart && stEnlargeXY.dRightUx - stEnlargeXY.dLeftBx < dEnd - dStart)
                    {
                        chart_WorkWaveform.ChartAreas[0].AxisX.Minimum = dStart;
                        // If the rectangle's right edge now lies at or left of the new minimum, it
                        // is moved to start at the first sample whose angle is at or past that
                        // minimum.
                        if (stEnlargeXY.dRightUx <= chart_WorkWaveform.ChartAreas[0].AxisX.Minimum)
                        {
                            for (int i = 0; i < iWaveCount; i++)
                            {
                                if (chart_WorkWaveform.ChartAreas[0].AxisX.Minimum <= this.clsWorkInfo.WaveData[i].uiAngle)
                                {
                                    iP = i;
                                    break;
                                }
                            }
                            if (iP >= 0)
                            {
                                // CalculateEnlargedSizeSub fails when the rectangle would rise
                                // past the top of the plot; the rectangle is then hidden instead
                                // of drawn.
                                if (CalculateEnlargedSizeSub(iP))
                                {
                                    DrawRectangleOnChart(stEnlargeXY);
                                }
                                else
                                {
                                    VisibleRectangleOnChart(false);
                                }
                            }
                        }
                        else
                        {
                            // The rectangle still overlaps the visible range, so it is only made
                            // visible.
                            VisibleRectangleOnChart(true);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Applies a new X-axis maximum on Tab or Return. The new span must be wider than the
        /// rectangle and the end must be below 1.25 × XMax; for an XMax of 720 that allows ends up
        /// to 899.
        /// </summary>
        private void textBox_Xend_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            int iP = -1;

            if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return)
            {
                if (TextBox_BlankCheck((TextBox)sender) && TextBox_BlankCheck(textBox_Xstart))
                {
                    double dStart = double.Parse(textBox_Xstart.Text);
                    double dEnd = double.Parse(textBox_Xend.Text);
                    if (stEnlargeXY.dRightUx - stEnlargeXY.dLeftBx < dEnd - dStart && dEnd < this.chart_WorkWaveform_XMax * 1.25)
                    {
                        chart_WorkWaveform.ChartAreas[0].AxisX.Maximum = dEnd;
                        // If the rectangle's left edge is at or past the new maximum, the scan
                        // runs backward for the last sample whose angle plus the rectangle width
                        // still fits. With a width of 72 and a maximum of 300, that is the last
                        // sample at or below 228 degrees.
                        if (stEnlargeXY.dLeftBx >= chart_WorkWaveform.ChartAreas[0].AxisX.Maximum)
                        {
                            for (int i = iWaveCount - 1; i >= 0; i--)
                            {
                                double dt = this.clsWorkInfo.WaveData[i].uiAngle + (stEnlargeXY.dRightUx - stEnlargeXY.dLeftBx);
                                if (chart_WorkWaveform.ChartAreas[0].AxisX.Maximum >= dt)
                                {
                                    iP = i;
                                    break;
                                }
                            }
                            if (iP >= 0)
                            {
                                if (CalculateEnlargedSizeSub(iP))
                                {
                                    DrawRectangleOnChart(stEnlargeXY);
                                }
                                else
                                {
                                    VisibleRectangleOnChart(false);
                                }
                            }
                        }
                        else
                        {
                            VisibleRectangleOnChart(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clicking one X-range box commits the other box by running its Tab handler, so a value
        /// typed without pressing Tab or Return is still applied.
        /// </summary>
        private void TextBox_MouseDown(object sender, MouseEventArgs e)
        {
            PreviewKeyDownEventArgs stArgKey;

            // The designer sets Tag to "0" for textBox_Xstart and "1" for textBox_Xend; any other
            // value does nothing.
            int itag = Int32.Parse((string)((TextBox)sender).Tag);
            switch (itag)
            {
                case 0:     // textBox_Xstart
                    if (TextBox_BlankCheck(textBox_Xend))
                    {
                        stArgKey = new PreviewKeyDownEventArgs(Keys.Tab);
                        textBox_Xend_PreviewKeyDown(textBox_Xend, stArgKey);
                    }
                    break;

                case 1:     // textBox_Xend
                    if (TextBox_BlankCheck(textBox_Xstart))
                    {
                        stArgKey = new PreviewKeyDownEventArgs(Keys.Tab);
                        textBox_Xstart_PreviewKeyDown(textBox_Xstart, stArgKey);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// ワークサイクル波形のチャートのペイント処理
        /// </summary>
        private void chart_WorkWaveform_Paint(object sender, PaintEventArgs e)
        {
            // Sets up the rectangle on the first paint with more than one sample.
            // CalculateEnlargedSizeSub converts between values and pixels, so it runs after the
            // chart has been drawn once.
            if (bInitial)
            {
                if (iWaveCount > 1)
                {

                    CalculateEnlargedSize();
                    // Draws only when the rectangle has positive width and height. Otherwise
                    // bEnlargeChart stays false and hovering over the magnified chart does
                    // nothing.
                    if (stEnlargeXY.dRightUx > stEnlargeXY.dLeftBx && stEnlargeXY.dRightUy > stEnlargeXY.dLeftBy)
                    {
                        DrawWorkEnlargeChart();
                        DrawRectangleOnChart(stEnlargeXY);
                        bEnlargeChart = true;
                    }
                    // Cleared even when the rectangle was not valid, so this setup runs at most
                    // once per form; RenewalWork computes the rectangle itself for later data.
                    bInitial = false;
                }
            }
        }

        /// <summary>
        /// WorkCycleWaveformのチャートのマウスDown処理
        /// </summary>
        private void chart_WorkWaveform_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag.
            if (!e.Button.HasFlag(MouseButtons.Left))
            {
                return;
            }
            if (bWave && !bInitial)
            {
                // The hit test checks the cursor line before the rectangle, so a press inside both
                // grabs the line.
                MOVING_TARGET cTarget = CheckPositionByMouseClick(e, ref dMoveOffsetX);

                switch (cTarget)
                {
                    case MOVING_TARGET.Line:
                        // Both targets lock the other controls until MouseUp.
                        ButtonONOFFduringGraph(false);
                        iSettingMoving = cTarget;
                        break;

                    case MOVING_TARGET.Square:
                        ButtonONOFFduringGraph(false);
                        iSettingMoving = cTarget;
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// WorkCycleWaveformのチャートのマウスUp処理
        /// </summary>
        private void chart_WorkWaveform_MouseUp(object sender, MouseEventArgs e)
        {
            // Resets the background and releases any drag on every button release.
            chart_WorkWaveform.BackColor = Color.White;
            // Re-enables the controls only if a drag had locked them.
            if (iSettingMoving != MOVING_TARGET.Unselected)
            {
                ButtonONOFFduringGraph(true);
            }
            iSettingMoving = MOVING_TARGET.Unselected;
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Uses the segment that the last MouseMove found under the pointer. Without one, a message
        /// is shown and nothing changes.
        /// </summary>
        private void chart_WorkEnlarge_MouseClick(object sender, MouseEventArgs e)
        {
            if (!e.Button.HasFlag(MouseButtons.Left))
            {
                return;
            }
            if (bWave && !bInitial)
            {
                if (iMark != -1)
                {
                    // Torque rise across the segment in the selected unit, from dTorque rather
                    // than the view values.
                    double dNm = (this.clsWorkInfo.WaveData[iMark + 1].dTorque[this.unitTorque] - this.clsWorkInfo.WaveData[iMark].dTorque[this.unitTorque]);
                    // The stored threshold is in Nm per degree, while the text box shows the
                    // selected unit per degree. A rise of 2.4 over 3 degrees displays as 0.80.
                    double dTq = CommonDefine.ChangeNmTorqueVal(dNm);  // Nmに変換
                    uint uAD = CommonDefine.ConvertTorqueNm2AD(dTq, this.clsWorkInfo.Summary.CTinTool, this.clsWorkInfo.Summary.DTinTool);
                    // Always positive, because iMark is set only for segments where the angle
                    // rises.
                    uint uAng = this.clsWorkInfo.WaveData[iMark + 1].uiAngle - this.clsWorkInfo.WaveData[iMark].uiAngle;
                    dN01Nmdeg = dTq / uAng;
                    double dVal = dNm / uAng;

                    textBox_Threshold.Text = dVal.ToString("F2");
                    label_Threshold.Text = textBox_Threshold.Text;
                    // Nm/degree の範囲をチェックする
                    decimal minRange = 0, maxRange = 0;
                    // The displayed value is checked against the model's range; out of range, a
                    // message is shown and no line is drawn.
                    if (CommonDefine.CheckInputRange(this.editListParamRange, this.textBox_Threshold, ref minRange, ref maxRange) == CommonDefine.SYNETIX_RESULT.NG)
                    {
                        string strRangeAll = minRange.ToString("F2") + " – " + maxRange.ToString("F2");
                        string strErrMsg = Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strRangeAll);
                        CommonDefine.ShowMessage(strErrMsg, textBox_Threshold);
                        return;
                    }

                    // Marks the chosen segment using the view torque values so it lies on the
                    // plotted curve.
                    DrawLineOnChart(this.clsWorkInfo.WaveData[iMark].uiAngle, this.clsWorkInfo.WaveData[iMark].dTorqueForView[this.unitTorque],
                                    this.clsWorkInfo.WaveData[iMark + 1].uiAngle, this.clsWorkInfo.WaveData[iMark + 1].dTorqueForView[this.unitTorque]);
                }
                else
                {
                    // Shown when the click was not over a rising segment.
                    string strErrMt = Resources.MSG_FSG03 + Environment.NewLine + Resources.MSG_FSG04;
                    Form_MessageDialog f2 = new Form_MessageDialog(Resources.CMNstrMsgCaptionAttention,
                        strErrMt,
                        Resources.CMNbtnOK,
                        null, "", false);
                    f2.ShowDialog();
                    f2.Dispose();
                }
            }
        }

        /// <summary>
        /// WorkCycleWaveformのチャートの左クリック要素を判定する
        /// </summary>
        /// <param name="ep">チャートのマウスイベント情報</param>
        /// <param name="dOfst">Rect四角の移動距離</param>
        /// <returns></returns>
        private MOVING_TARGET CheckPositionByMouseClick(MouseEventArgs ep, ref double dOfst)
        {
            // The -0.1 defaults make the rectangle test fail when no rectangle exists: with dRectX
            // 0 and dRectPx2 -0.1, no X can satisfy 0 ≤ X ≤ -0.1.
            double dRectX = 0, dRectY = 0;
            double dRectPx2 = -0.1, dRectPy2 = -0.1;
            MOVING_TARGET cTarget = MOVING_TARGET.Unselected;
            // Converts the press position into angle and torque values for comparison with the
            // annotation geometry.
            double titleX = chart_WorkWaveform.ChartAreas[0].AxisX.PixelPositionToValue(ep.X);
            double titleY = chart_WorkWaveform.ChartAreas[0].AxisY.PixelPositionToValue(ep.Y);

            int iRect = chart_WorkWaveform.Annotations.IndexOf("Rectangle");
            if (iRect >= 0)
            {
                dRectX = chart_WorkWaveform.Annotations[iRect].X;
                dRectY = chart_WorkWaveform.Annotations[iRect].Y;
                dRectPx2 = dRectX + chart_WorkWaveform.Annotations[iRect].Width;
                dRectPy2 = dRectY + chart_WorkWaveform.Annotations[iRect].Height;
            }

            // A new target is picked only when nothing is already being moved.
            switch (iSettingMoving)
            {       // どれでもなかった場合
                case MOVING_TARGET.Unselected:
                    {
                        // The grab tolerance scales with the data range; see
                        // LINEmoveSelectWidthRatio.
                        double i1 = chart_WorkWaveform_XRange * LINEmoveSelectWidthRatio;
                        if ((chart_WorkWaveform.ChartAreas[0].CursorX.Position - i1 <= titleX)
                            && (titleX <= chart_WorkWaveform.ChartAreas[0].CursorX.Position + i1))
                        {	// スナグポイント検出角度位置
                            cTarget = MOVING_TARGET.Line;
                        }
                        else if ((dRectX <= titleX) && (titleX <= dRectPx2) && (dRectY <= titleY) && (titleY <= dRectPy2))
                        {	// グラフ拡大四角形
                            // Records how far inside the rectangle the press landed.
                            dOfst = titleX - dRectX;
                            cTarget = MOVING_TARGET.Square;
                        }
                        break;
                    }

                default:
                    break;
            }

            return cTarget;
        }


        /// <summary>
        /// With the left button down, this moves the cursor line and syncs the rectangle into the
        /// magnified chart. With no button down, it only switches the pointer to a hand near the
        /// cursor line.
        /// </summary>
        private void chart_WorkWaveform_MouseMove(object sender, MouseEventArgs e)
        {
            if (bWave)
            {
                try
                {
                    // Left button held: the line moves only in Line mode, but the rectangle sync
                    // below runs for any left drag.
                    if (e.Button.HasFlag(MouseButtons.Left))
                    {
                        if (iSettingMoving == MOVING_TARGET.Line)
                        {   // カーソル線を横に移動できるのはマウスの左を押されているとき
                            // The angle is clamped to the visible X axis; with an axis of 0–720,
                            // dragging to 750 stores 720.
                            dN01Angle = chart_WorkWaveform.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                            if (chart_WorkWaveform.ChartAreas[0].AxisX.Minimum > dN01Angle)
                            {
                                dN01Angle = chart_WorkWaveform.ChartAreas[0].AxisX.Minimum;
                            }
                            else if (dN01Angle > chart_WorkWaveform.ChartAreas[0].AxisX.Maximum)
                            {
                                dN01Angle = chart_WorkWaveform.ChartAreas[0].AxisX.Maximum;
                            }
                            chart_WorkWaveform.ChartAreas[0].CursorX.Position = dN01Angle;

                            // Display only: the cast truncates, and dN01Angle keeps its fraction.
                            textBox_Angle.Text = ((int)dN01Angle).ToString();
                            label_Angle.Text = textBox_Angle.Text;
                            decimal minRange = 0, maxRange = 0;
                            // Out of range, a message is shown and the rectangle sync for this
                            // move is skipped.
                            if (CommonDefine.CheckInputRange(this.editListParamRange, this.textBox_Angle, ref minRange, ref maxRange) == CommonDefine.SYNETIX_RESULT.NG)
                            {
                                string strRangeAll = minRange.ToString() + " – " + maxRange.ToString();
                                string strErrMsg = Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strRangeAll);
                                CommonDefine.ShowMessage(strErrMsg, textBox_Angle);
                                return;
                            }
                        }

                        // グラフ拡大四角の位置を拡大グラフに反映する
                        int iRect = chart_WorkWaveform.Annotations.IndexOf("Rectangle");
                        // Keeps the rectangle, which may just have been moved by the chart's own
                        // annotation drag, inside the X-range box values and the cached torque
                        // extents. A rectangle at X 90 with a start of 100 is pushed to 100.
                        if (iRect >= 0)
                        {
                            // A blank box makes double.Parse throw; the catch below logs the error
                            // and this move is ignored.
                            double dsX = double.Parse(textBox_Xstart.Text);
                            double deX = double.Parse(textBox_Xend.Text);
                            if (chart_WorkWaveform.Annotations[iRect].X < dsX)
                            {
                                chart_WorkWaveform.Annotations[iRect].X = dsX;
                            }
                            if (chart_WorkWaveform.Annotations[iRect].Y < chart_WorkWaveform_YMin)
                            {
                                chart_WorkWaveform.Annotations[iRect].Y = chart_WorkWaveform_YMin;
                            }
                            if ((chart_WorkWaveform.Annotations[iRect].X + chart_WorkWaveform.Annotations[iRect].Width) > deX)
                            {
                                chart_WorkWaveform.Annotations[iRect].X = deX - chart_WorkWaveform.Annotations[iRect].Width;
                            }
                            if ((chart_WorkWaveform.Annotations[iRect].Y + chart_WorkWaveform.Annotations[iRect].Height) > chart_WorkWaveform_YMax)
                            {
                                chart_WorkWaveform.Annotations[iRect].Y = chart_WorkWaveform_YMax - chart_WorkWaveform.Annotations[iRect].Height;
                            }

                            // A negative width means the rectangle was resized past its anchor.
                            // With X 200 and width -50, the bounds become 150 to 200. Height is
                            // handled the same way.
                            if (chart_WorkWaveform.Annotations[iRect].Width >= 0)
                            {
                                stEnlargeXY.dLeftBx = chart_WorkWaveform.Annotations[iRect].X;
                                stEnlargeXY.dRightUx = stEnlargeXY.dLeftBx + chart_WorkWaveform.Annotations[iRect].Width;
                            }
                            else
                            {
                                stEnlargeXY.dRightUx = chart_WorkWaveform.Annotations[iRect].X;
                                stEnlargeXY.dLeftBx = stEnlargeXY.dRightUx + chart_WorkWaveform.Annotations[iRect].Width;
                            }
                            if (chart_WorkWaveform.Annotations[iRect].Height >= 0)
                            {
                                stEnlargeXY.dLeftBy = chart_WorkWaveform.Annotations[iRect].Y;
                                stEnlargeXY.dRightUy = stEnlargeXY.dLeftBy + chart_WorkWaveform.Annotations[iRect].Height;
                            }
                            else
                            {
                                stEnlargeXY.dRightUy = chart_WorkWaveform.Annotations[iRect].Y;
                                stEnlargeXY.dLeftBy = stEnlargeXY.dRightUy + chart_WorkWaveform.Annotations[iRect].Height;
                            }

                            // The magnified chart's axes follow the rectangle live during the
                            // drag.
                            ScalWorkEnlargeChart();
                        }
                    }
                    else
                    {
                        // Hover only: a hand pointer signals that a press here would grab the
                        // cursor line.
                        double titleX = chart_WorkWaveform.ChartAreas[0].AxisX.PixelPositionToValue(e.X);
                        double titleY = chart_WorkWaveform.ChartAreas[0].AxisY.PixelPositionToValue(e.Y);

                        double i1 = chart_WorkWaveform_XRange * LINEmoveSelectWidthRatio; ;
                        if ((chart_WorkWaveform.ChartAreas[0].CursorX.Position - i1 <= titleX)
                            && (titleX <= chart_WorkWaveform.ChartAreas[0].CursorX.Position + i1))
                        {	// スナグポイント検出角度位置を移動できるのはカーソルが線の近くにあるとき
                            this.Cursor = Cursors.Hand;
                        }
                        else
                        {
                            // Only a hand pointer is reset, so other pointers set elsewhere stay.
                            if (this.Cursor == Cursors.Hand)
                            {
                                this.Cursor = Cursors.Default;
                            }
                        }
                    }
                }
                catch (Exception s_e)
                {
                    // Errors during hit tests are logged, not shown.
                    CommonDefine.LogWriteLine("ERR", s_e.HResult, s_e.Message);
                }
            }
        }

        /// <summary>
        /// Finds the first segment that rises in both angle and torque and whose bounding box
        /// strictly contains the pointer. That segment becomes iMark for the next click.
        /// </summary>
        private void chart_WorkEnlarge_MouseMove(object sender, MouseEventArgs e)
        {
            if (bWave && bEnlargeChart)
            {
                try
                {
                    double dN, dT;
                    double Px = chart_WorkEnlarge.ChartAreas[0].AxisX.PixelPositionToValue(e.Location.X);
                    double Py = chart_WorkEnlarge.ChartAreas[0].AxisY.PixelPositionToValue(e.Location.Y);
                    int i, iRange = -1;
                    for (i = 0; i < iWaveCount - 1; i++)
                    {
                        dN = (double)this.clsWorkInfo.WaveData[i + 1].uiAngle - (double)this.clsWorkInfo.WaveData[i].uiAngle;
                        dT = (this.clsWorkInfo.WaveData[i + 1].dTorqueForView[this.unitTorque] - this.clsWorkInfo.WaveData[i].dTorqueForView[this.unitTorque]);
                        // For samples (100°, 5.0) and (103°, 7.4), a pointer at (101.5, 6.0) lies
                        // inside the box and selects the segment; a point on the boundary does
                        // not.
                        if (dN > 0 && dT > 0
                            && this.clsWorkInfo.WaveData[i].uiAngle < Px && Px < this.clsWorkInfo.WaveData[i].uiAngle + dN
                            && this.clsWorkInfo.WaveData[i].dTorqueForView[this.unitTorque] < Py && Py < this.clsWorkInfo.WaveData[i].dTorqueForView[this.unitTorque] + dT)
                        {
                            iRange = i;
                            break;
                        }
                    }
                    if (iRange != -1)
                    {
                        // Repeats the rise test and also requires a positive angle at the later
                        // sample before the segment can be chosen.
                        if (this.clsWorkInfo.WaveData[1 + iRange].uiAngle > 0
                            && this.clsWorkInfo.WaveData[1 + iRange].dTorqueForView[this.unitTorque] > this.clsWorkInfo.WaveData[iRange].dTorqueForView[this.unitTorque]
                            && this.clsWorkInfo.WaveData[1 + iRange].uiAngle > this.clsWorkInfo.WaveData[iRange].uiAngle)
                        {
                            iMark = iRange;
                            this.Cursor = Cursors.Hand;
                        }
                        else
                        {
                            iMark = -1;
                            this.Cursor = Cursors.Default;
                        }
                    }
                    else
                    {
                        iMark = -1;
                        this.Cursor = Cursors.Default;
                    }
                }
                catch (Exception s_e)
                {
                    CommonDefine.LogWriteLine("ERR", s_e.HResult, s_e.Message);
                }
            }
        }

        /// <summary>
        /// Workサイクル波形のグラフの描画
        /// </summary>
        /// <param name="workInfomation">workＣＴWaveform１個分の情報</param>
        private void DrawWorkWaveformChart(WorkInformation workInfomation)
        {
            // Plots every sample and caches the angle and torque extents and the axis limits.
            // Points are appended, so callers must clear the series first, as RenewalWork does.
            WorkInformation wk = workInfomation;
            int iOfsN = wk.WaveData.Count;
            // No samples: the axes and cached extents are left unchanged.
            if (iOfsN == 0)
            {
                return;
            }
            string strN, strT;
            double dMINAN = double.MaxValue;
            double dMAXAN = double.MinValue;
            double dminTVal = double.MaxValue;
            double dmaxTVal = double.MinValue;

            for (int i = 0; i < iOfsN; i++)
            {
                CommonDefine.CheckAndReplaceMinMax(wk.WaveData[i].uiAngle, ref dMINAN, ref dMAXAN);
                CommonDefine.CheckAndReplaceMinMax(wk.WaveData[i].dTorqueForView[unitTorque], ref dminTVal, ref dmaxTVal);
                chart_WorkWaveform.Series["Series_WorkWaveform"].Points.AddXY(wk.WaveData[i].uiAngle, wk.WaveData[i].dTorqueForView[unitTorque]);
            }

            strN = " " + unitAngle;
            this.chart_WorkWaveform_XMin = dMINAN;
            this.chart_WorkWaveform_XMax = dMAXAN;
            // All angles equal, for example all 50, gives an axis of 40 to 60 instead of a zero
            // range.
            if (dMINAN == dMAXAN)
            {
                this.chart_WorkWaveform_XMin = dMINAN - 10;
                this.chart_WorkWaveform_XMax = dMAXAN + 10;
            }
            this.chart_WorkWaveform_XRange = this.chart_WorkWaveform_XMax - this.chart_WorkWaveform_XMin;
            strT = " [" + CommonDefine.StrTorqueUnit + "]";
            this.chart_WorkWaveform_YMin = dminTVal;
            this.chart_WorkWaveform_YMax = dmaxTVal;
            if (dminTVal == dmaxTVal)
            {
                this.chart_WorkWaveform_YMin = dminTVal - 10;
                this.chart_WorkWaveform_YMax = dmaxTVal + 10;
            }
            this.chart_WorkWaveform_YRange = this.chart_WorkWaveform_YMax - this.chart_WorkWaveform_YMin;

            titleXaxis = Resources.FHDcbxAxisXAngle + strN;
            titleYaxis = Resources.FHDcbxAxisYTorque + strT;
            chart_WorkWaveform.ChartAreas[0].AxisX.Title = titleXaxis;
            chart_WorkWaveform.ChartAreas[0].AxisY.Title = titleYaxis;

            // The axis minimum extends down to the start angle when that angle lies below the
            // data, so the cursor stays visible.
            if (this.dN01Angle >= this.chart_WorkWaveform_XMin)
            {
                chart_WorkWaveform.ChartAreas[0].AxisX.Minimum = this.chart_WorkWaveform_XMin;
            }
            else
            {
                chart_WorkWaveform.ChartAreas[0].AxisX.Minimum = this.dN01Angle;
            }
            // The X-range boxes show the limits truncated to integers, matching their digits-only
            // input.
            textBox_Xstart.Text = ((int)chart_WorkWaveform.ChartAreas[0].AxisX.Minimum).ToString();
            double dRange;
            // The maximum extends up to the start angle when it lies past the data: with XMin 0,
            // XMax 720 and a start of 800, the axis ends at 800.
            if (dN01Angle <= this.chart_WorkWaveform_XMax)
            {
                dRange = this.chart_WorkWaveform_XMax - this.chart_WorkWaveform_XMin;
            }
            else
            {
                dRange = dN01Angle - this.chart_WorkWaveform_XMin;
            }
            chart_WorkWaveform.ChartAreas[0].AxisX.Maximum = this.chart_WorkWaveform_XMin + dRange;
            textBox_Xend.Text = ((int)chart_WorkWaveform.ChartAreas[0].AxisX.Maximum).ToString();

            // The Y axis spans exactly the cached torque extents.
            chart_WorkWaveform.ChartAreas[0].AxisY.Minimum = this.chart_WorkWaveform_YMin;
            dRange = this.chart_WorkWaveform_YMax - this.chart_WorkWaveform_YMin;
            chart_WorkWaveform.ChartAreas[0].AxisY.Maximum = this.chart_WorkWaveform_YMin + dRange;
        }

        /// <summary>
        /// サイクル波形の四角を描く
        /// </summary>
        /// <param name="stEXY">サイクル波形の四角を描く</param>
        private void DrawRectangleOnChart(EnlargePoint stEXY)
        {
            // Clearing every waveform annotation first keeps a single "Rectangle" in the
            // collection.
            ClearAnnotationOnChart();		// アノテーション掃除

            anoRect.X = stEXY.dLeftBx;
            anoRect.Y = stEXY.dLeftBy;
            anoRect.Height = (stEXY.dRightUy - stEXY.dLeftBy);
            anoRect.Width = (stEXY.dRightUx - stEXY.dLeftBx);
            chart_WorkWaveform.Annotations.Add(anoRect);
            VisibleRectangleOnChart(true);
        }

        /// <summary>
        /// サイクル波形の四角を描く
        /// </summary>
        /// <param name="stEXY">サイクル波形の四角を移動させる</param>
        private void MoveRectangleOnChart(EnlargePoint stEXY)
        {
            // Updates the existing rectangle in place. Position comes from the stEnlargeXY field
            // and size from the argument; RenewalWork passes the field itself.
            int iRect = chart_WorkWaveform.Annotations.IndexOf("Rectangle");
            if (iRect >= 0)
            {	// 四角を移動
                chart_WorkWaveform.Annotations[iRect].X = stEnlargeXY.dLeftBx;
                chart_WorkWaveform.Annotations[iRect].Y = stEnlargeXY.dLeftBy;
                chart_WorkWaveform.Annotations[iRect].Height = (stEXY.dRightUy - stEXY.dLeftBy);
                chart_WorkWaveform.Annotations[iRect].Width = (stEXY.dRightUx - stEXY.dLeftBx);
            }
            else
            {	// 初めて描く四角形
                // Also reached from RenewalWork, which has already cleared the annotations, so
                // that call always redraws the rectangle.
                DrawRectangleOnChart(stEXY);
            }
        }
        /// <summary>
        /// 四角形の表示/非表示
        /// </summary>
        private void VisibleRectangleOnChart(bool bV)
        {
            // Only visibility changes; the annotation stays in the chart's collection.
            anoRect.Visible = bV;
        }
        /// <summary>
        /// アノテーション掃除
        /// </summary>
        private void ClearAnnotationOnChart()
        {
            // Empties the collection only when it has items.
            if (chart_WorkWaveform.Annotations.Count != 0)
            {
                chart_WorkWaveform.Annotations.Clear();
            }
        }

        /// <summary>
        /// 線を描く
        /// </summary>
        /// <param name="dXs">線開始Ｘ</param>
        /// <param name="dYs">線開始Ｙ</param>
        /// <param name="dXe">線終点Ｘ</param>
        /// <param name="dYe">線終点Ｙ</param>
        private void DrawLineOnChart(double dXs, double dYs, double dXe, double dYe)
        {
            // Only one threshold line is shown at a time.
            if (chart_WorkEnlarge.Annotations.Count != 0)
            {
                chart_WorkEnlarge.Annotations.Clear();
            }

            anoLine.X = dXs;
            anoLine.Y = dYs;
            // Width and height are signed end-minus-start values; for a chosen segment both are
            // positive.
            anoLine.Width = (dXe - dXs);
            anoLine.Height = (dYe - dYs);
            chart_WorkEnlarge.Annotations.Add(anoLine);
        }

        /// <summary>
        /// Ｘ、Ｙ位置
        /// </summary>
        private void DrawWorkEnlargeChart()
        {
            // Clears the points, sets the axes to the rectangle, then adds every sample; the axis
            // limits decide which part is seen.
            chart_WorkEnlarge.Series["Series_Impacts"].Points.Clear();
            ScalWorkEnlargeChart();

            for (int i = 0; i < iWaveCount; i++)
            {
                chart_WorkEnlarge.Series["Series_Impacts"].Points.AddXY(clsWorkInfo.WaveData[i].uiAngle, clsWorkInfo.WaveData[i].dTorqueForView[this.unitTorque]);
            }
        }

        /// <summary>
        /// Ｘ、Ｙ位置
        /// </summary>
        private void ScalWorkEnlargeChart()
        {
            // Copies the rectangle bounds onto the magnified chart's axes.
            chart_WorkEnlarge.ChartAreas[0].AxisX.Maximum = stEnlargeXY.dRightUx;
            chart_WorkEnlarge.ChartAreas[0].AxisX.Minimum = stEnlargeXY.dLeftBx;
            chart_WorkEnlarge.ChartAreas[0].AxisY.Maximum = stEnlargeXY.dRightUy;
            chart_WorkEnlarge.ChartAreas[0].AxisY.Minimum = stEnlargeXY.dLeftBy;
        }

        /// <summary>
        /// サイクル波形の拡大の四角サイズ計算
        /// </summary>
        private void CalculateEnlargedSize()
        {
            // Starts the rectangle at the sample before the first torque rise larger than 0.1 in
            // the view unit, or at sample 0 if there is none. For torques 0, 0.05, 0.3, the rise
            // of 0.25 at i = 2 gives iP = 1.
            int iP = 0;
            for (int i = 1; i < iWaveCount; i++)
            {
                if ((clsWorkInfo.WaveData[i].dTorqueForView[this.unitTorque] - clsWorkInfo.WaveData[i - 1].dTorqueForView[this.unitTorque])
                    > CURSORinitialPosRatio)
                {
                    iP = i - 1;
                    break;
                }
            }
            // The result is ignored; on failure stEnlargeXY keeps its earlier value, and callers
            // check width and height before drawing.
            CalculateEnlargedSizeSub(iP);
        }

        /// <summary>
        /// サイクル波形の拡大の四角サイズ計算
        /// </summary>
        private bool CalculateEnlargedSizeSub(int iP)
        {
            // Builds a rectangle that looks square on screen. The width is CURSORinitialPosRatio ×
            // XMax in angle units; its pixel width Gsx is then subtracted from the bottom edge's
            // pixel Y (pixels grow downward) to find the top. If the top would be above pixel 0,
            // it returns false and leaves stEnlargeXY unchanged.
            bool bRc = false;
            double dy, dx;
            EnlargePoint stwork = stEnlargeXY;

            stwork.dLeftBx = this.clsWorkInfo.WaveData[iP].uiAngle;
            stwork.dLeftBy = this.clsWorkInfo.WaveData[iP].dTorqueForView[this.unitTorque];
            stwork.dRightUx = stwork.dLeftBx + (chart_WorkWaveform_XMax * CURSORinitialPosRatio);
            double Gsx = chart_WorkWaveform.ChartAreas[0].AxisX.ValueToPixelPosition(stwork.dRightUx) - chart_WorkWaveform.ChartAreas[0].AxisX.ValueToPixelPosition(stwork.dLeftBx);
            dy = chart_WorkWaveform.ChartAreas[0].AxisY.ValueToPixelPosition(stwork.dLeftBy) - Gsx;

            if (dy >= 0)
            {
                // Snaps to a whole pixel before converting back to torque. A bottom at pixel 300
                // with a width of 40 px gives a top at pixel 260.
                double titleY = (int)dy;
                double detV = chart_WorkWaveform.ChartAreas[0].AxisY.PixelPositionToValue(titleY);

                stwork.dRightUy = detV;
                // Commits the copy only on success.
                stEnlargeXY = stwork;
                bRc = true;
            }

            return bRc;
        }

        /// <summary>
        /// DB読出し機能、最新結果参照機能、最大値参照機能　電動工具から吸い出しボタンの処理
        /// </summary>
        /// <param name="clsWinfo">WorkInformationクラス</param>
        /// <param name="lstWsummary">過去WORK情報のリスト</param>
        /// <param name="bBtnB">Backwardボタン操作可否：true 操作可、false 操作不可</param>
        /// <param name="bBtnF">Forwardボタン操作可否：true 操作可、false 操作不可</param>
        public void RenewalWork(WorkInformation clsWinfo,
                List<WorkSummary> lstWsummary, bool bBtnB, bool bBtnF)
        {
            // Replaces the data and history, clears both charts and all annotations, and redraws
            // much like the constructor. The rectangle is computed right away instead of waiting
            // for the first paint.
            this.clsWorkInfo = clsWinfo;
            this.lstWorkSummary = lstWsummary;

            bB_Backup = bBtnB;
            bF_Backup = bBtnF;
            button_Backward.Enabled = bBtnB;
            button_Forward.Enabled = bBtnF;
            this.BackColorSettingBackwardForward(bBtnB, bBtnF);

            // 履歴リストボックスをクリアして値設定
            comboBox_History.Items.Clear();
            // Items are cleared first so the history list is not duplicated.
            CommonDefine.AddItem2ComboBox(this.comboBox_History, this.clsWorkInfo, this.lstWorkSummary);

            // チャートをクリア
            bWave = false;
            // Both series are cleared because the draw methods append points.
            chart_WorkWaveform.Series["Series_WorkWaveform"].Points.Clear();
            chart_WorkEnlarge.Series["Series_Impacts"].Points.Clear();
            ClearAnnotationOnChart();
            // The cursor is moved off to -1 and set back to dN01Angle only if the new data is
            // drawn.
            chart_WorkWaveform.ChartAreas[0].CursorX.Position = -1;
            if (chart_WorkEnlarge.Annotations.Count != 0)
            {
                chart_WorkEnlarge.Annotations.Clear();
            }

            // チャート位置
            iWaveCount = this.clsWorkInfo.WaveData.Count;
            // The same acceptance rules as the constructor: fewer than two samples or a last
            // uiTime of zero leaves the charts empty.
            if (iWaveCount > 0)
            {
                if (iWaveCount < 2 || this.clsWorkInfo.WaveData[iWaveCount - 1].uiTime == 0)
                {
                    button_Yes.Enabled = false;
                    textBox_Xstart.Enabled = false;
                    textBox_Xend.Enabled = false;
                }
                else
                {
                    bWave = true;

                    DrawWorkWaveformChart(this.clsWorkInfo);
                    // Forces a repaint so the pixel conversions in CalculateEnlargedSize use the
                    // new axis limits. If bInitial was still true, this paint also runs the
                    // first-paint setup.
                    chart_WorkWaveform.Refresh();
                    this.chart_WorkWaveform.Invalidate();
                    chart_WorkWaveform.ChartAreas[0].CursorX.Position = this.dN01Angle;
                    textBox_Angle.Text = ((int)this.dN01Angle).ToString();
                    label_Angle.Text = textBox_Angle.Text;
                    // Restarts the rectangle at the new rise point instead of reusing the old
                    // bounds.
                    CalculateEnlargedSize();
                    // Draws only a rectangle with positive width and height, as in the first-paint
                    // setup.
                    if (stEnlargeXY.dRightUx > stEnlargeXY.dLeftBx && stEnlargeXY.dRightUy > stEnlargeXY.dLeftBy)
                    {
                        MoveRectangleOnChart(stEnlargeXY);
                        DrawWorkEnlargeChart();
                    }
                    // Re-enabled here because earlier data may have disabled them.
                    button_Yes.Enabled = true;
                    textBox_Xstart.Enabled = true;
                    textBox_Xend.Enabled = true;
                }
            }
            else
            {
                button_Yes.Enabled = false;
                textBox_Xstart.Enabled = false;
                textBox_Xend.Enabled = false;
            }
        }

        /// <summary>
        /// 電動工具の結線・非結線をUpdateする
        /// </summary>
        /// <param name="bTool">結線時にはtrueで、非結線時にはfalseで通知する</param>
        public void ToolConnectDisconnect(bool bTool)
        {
            // Stores the state first, because ButtonAcquireONOFF reads it when enabling.
            this.bConnectedTool = bTool;
            this.ButtonAcquireONOFF(bTool);
        }
       
        /// <summary>
        /// textBoxにblankがある場合次のstepへ行けないため。
        /// </summary>
        /// <param name="tb">チェックするテキストボックス</param>
        private bool TextBox_BlankCheck(TextBox tb)
        {
            // A blank or whitespace-only box shows a message and returns false; otherwise the box
            // gets its normal background color again.
            bool bRc = true;
            if (string.IsNullOrWhiteSpace(tb.Text))
            {
                CommonDefine.ShowMessage(Resources.MSG_CCD03, tb);
                bRc = false;
            }
            else
            {
                tb.BackColor = CommonDefine.TbNormalColor;
            }
            return bRc;
        }

        /// <summary>
        /// ポップアップ表示時に呼び出されるメソッド
        /// </summary>
        public void ActivateForm()
        {
            // Brings this form to the front.
            this.Activate();
        }

        /// <summary>
        /// フォームを閉じる
        /// </summary>
        public void ForcedClose()
        {
            // Sets Cancel before closing so a modal caller receives Cancel.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
