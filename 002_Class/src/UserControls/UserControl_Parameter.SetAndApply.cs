/*
 * Moves parameter values between the ParameterInfo held in _paramEditInfo and the controls of this
 * form. The Set methods read controls into _paramEditInfo, converting torque text with
 * ChangeNmTorqueVal, while the Apply methods write _paramEditInfo back into controls, converting
 * torque with ChangeUnitTorqueVal and formatting to fixed decimals. Radio-button groups are stored
 * as integer tag numbers. Helpers build radio-button lists ordered by Tag, check stored indices
 * against those lists and colour bad groups, read a ParameterInfo from a binary file in a fixed
 * field order, and re-space controls after label widths change. Several methods share
 * _editToolType, listTempVal and bNotEditMode, and the radio lists must be built before the index
 * check runs.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel.Design;
using System.Windows.Forms.Layout;

namespace SYNETIX
{
    public partial class UserControl_Parameter : UserControl
    {
        #region PrivateMethod

        /// <summary>
        ///　翻訳順によってLabelの位置調整
        /// </summary>
        private void RelocationByLanguage()
        {
            // Mode Section
            int lx = radioButton_Qualifier.Location.X + radioButton_Qualifier.Size.Width + iSpaceControl;
            // Each control in a row is placed at the right edge of the control to its left plus
            // iSpaceControl, keeping its own Y. Because every lx reads a Location that was just
            // assigned, these statements must run left to right in this order. For example, a
            // Qualifier button at X 10 with width 80 and a spacing of 6 puts StandAlone at X 96.
            radioButton_StandAlone.Location = new Point(lx, radioButton_StandAlone.Location.Y);
            lx = radioButton_StandAlone.Location.X + radioButton_StandAlone.Size.Width + iSpaceControl;
            radioButton_FMode.Location = new Point(lx, radioButton_FMode.Location.Y);

            // Torque Section
            lx = label_OffsetSlope.Location.X + label_OffsetSlope.Size.Width + iSpaceControl;
            // The slope and intercept rows each chain label, picture box and text box, so a wider
            // translated label pushes both of its followers to the right.
            pictureBox_CT.Location = new Point(lx, pictureBox_CT.Location.Y);
            lx = pictureBox_CT.Location.X + pictureBox_CT.Size.Width + iSpaceControl;
            textBox_TorqueOffsetCT.Location = new Point(lx, textBox_TorqueOffsetCT.Location.Y);

            lx = label_OffsetIntercept.Location.X + label_OffsetIntercept.Size.Width + iSpaceControl;
            pictureBox_DT.Location = new Point(lx, pictureBox_DT.Location.Y);
            lx = pictureBox_DT.Location.X + pictureBox_DT.Size.Width + iSpaceControl;
            textBox_TorqueOffsetDT.Location = new Point(lx, textBox_TorqueOffsetDT.Location.Y);

            // RPM Section
            lx = label_RPMNoload.Location.X + label_RPMNoload.Size.Width + iSpaceControl;
            pictureBox_NoLoadSpeed.Location = new Point(lx, pictureBox_NoLoadSpeed.Location.Y);
            lx = pictureBox_NoLoadSpeed.Location.X + pictureBox_NoLoadSpeed.Size.Width + iSpaceControl;
            textBox_RPMNoLoad.Location = new Point(lx, textBox_RPMNoLoad.Location.Y);
            // Unit labels are placed flush against their text box, with no iSpaceControl gap.
            lx = textBox_RPMNoLoad.Location.X + textBox_RPMNoLoad.Size.Width;
            label_RPM.Location = new Point(lx, label_RPM.Location.Y);

            // Support Feature Section
            lx = label_SupportSnugTorqueDetection.Location.X + label_SupportSnugTorqueDetection.Size.Width + iSpaceControl;
            // All three support picture boxes and the cross-thread panel share one X, taken only
            // from the snug-torque-detection label, so they form a column whatever the widths of
            // their own row labels.
            pictureBox_RundownError.Location = new Point(lx, pictureBox_RundownError.Location.Y);
            pictureBox_Retightening.Location = new Point(lx, pictureBox_Retightening.Location.Y);
            pictureBox_DetectionDelay.Location = new Point(lx, pictureBox_DetectionDelay.Location.Y);
            panel_CrossThreadReduction.Location = new Point(lx, panel_CrossThreadReduction.Location.Y);

            // The text box column takes its X from the DetectionDelay picture box alone. It lines
            // up with the other two picture boxes only as far as they share that width.
            lx = pictureBox_DetectionDelay.Location.X + pictureBox_DetectionDelay.Size.Width + iSpaceControl;
            textBox_SupportRundownError.Location = new Point(lx, textBox_SupportRundownError.Location.Y);
            textBox_SupportRetightening.Location = new Point(lx, textBox_SupportRetightening.Location.Y);
            textBox_SupportSnugTorqueDelay.Location = new Point(lx, textBox_SupportSnugTorqueDelay.Location.Y);

            lx = textBox_SupportSnugTorqueDelay.Location.X + textBox_SupportSnugTorqueDelay.Size.Width;
            label_UnitRundown.Location = new Point(lx, label_UnitRundown.Location.Y);
            label_UnitRetightening.Location = new Point(lx, label_UnitRetightening.Location.Y);
            label_UnitDetectionDelay.Location = new Point(lx, label_UnitDetectionDelay.Location.Y);

            // The soft-start timing box follows the soft-start radio button inside its row, and
            // its unit label then sits flush after it.
            lx =radioButton_SupportCrossThreadSoftStartUP.Location.X + radioButton_SupportCrossThreadSoftStartUP.Size.Width + iSpaceControl;
            textBox_SupportSoftStartTiming.Location = new Point(lx, textBox_SupportSoftStartTiming.Location.Y);

            lx = textBox_SupportSoftStartTiming.Location.X + textBox_SupportSoftStartTiming.Size.Width;
            label_UnitSuportCrossThread.Location = new Point(lx, label_UnitSuportCrossThread.Location.Y);

            // Only the picture box after the cancel-before-snug checkbox moves; nothing further in
            // that row is repositioned.
            lx = checkBox_SupportCancelBeforeSnug.Location.X + checkBox_SupportCancelBeforeSnug.Size.Width + iSpaceControl;
            pictureBox_IgnoreRundown.Location = new Point(lx, pictureBox_IgnoreRundown.Location.Y);
        }

        /// <summary>
        /// Set Unit Torque Value
        /// </summary>
        /// <param name="unitNo"></param>
        private void ChangeTorqueValUnit(int unitNo)
        {
            // show torque value unit
            string strDispTorque = CommonDefine.StrTorqueUnit;
            // Every label in _lstLabelTorque gets the same text from CommonDefine.StrTorqueUnit.
            // Here unitNo does not choose that text; it is only recorded in _iCurrentUnitNo
            // afterwards.
            for (int i = 0; i < _lstLabelTorque.Count; i++)
            {
                _lstLabelTorque[i].Text = strDispTorque;
            }
            _iCurrentUnitNo = unitNo;
        }

        /// <summary>
        /// Set Torque value into Textbox
        /// </summary>
        private void ChangeTorqueValToTextBox()
        {
            // With nothing being edited, the text boxes keep their current text.
            if (_paramEditInfo == null)
            { return; }

            // Stored torque values pass through ChangeUnitTorqueVal before display, the opposite
            // direction of the ChangeNmTorqueVal calls in SetTorquData and SetSnugPoint. Target,
            // limits and snug torque show one decimal; the threshold and offsets show two.
            textBox_TorqueTargetValue.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueTarget).ToString("F1");
            if (checkBox_UpperTorqueLimit.Checked)
            {
                textBox_TorqueMax.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueMAXlimit).ToString("F1");
            }
            else
            {
                // With the upper limit switched off, the box shows the Max of the UpperLimitTorque
                // range entry instead of the stored limit. FindIndex gives -1 when no entry has
                // that name, and indexing with -1 throws, so editListParamRange must contain this
                // entry.
                int index = editListParamRange.FindIndex(n => n.Item == "UpperLimitTorque");
                double up_limit = editListParamRange[index].Max;
                textBox_TorqueMax.Text = CommonDefine.ChangeUnitTorqueVal(up_limit).ToString("F1");
            }
            if (checkBox_LowerTorqueLimit.Checked)
            {
                textBox_TorqueMin.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueMINlimit).ToString("F1");
            }
            else
            {
                // The same rule applies to the lower limit, using the Min of the LowerLimitTorque
                // entry.
                int index = editListParamRange.FindIndex(n => n.Item == "LowerLimitTorque");
                double low_limit = editListParamRange[index].Min;
                textBox_TorqueMin.Text = CommonDefine.ChangeUnitTorqueVal(low_limit).ToString("F1");
            }
            textBox_SnugPointDetectionThreshold.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.SnugDetectThresh).ToString("F2");
            textBox_SnugPointTorque.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.SnugPointTorque).ToString("F1");
            textBox_TorqueOffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueOffsetCT).ToString("F2");
            textBox_TorqueOffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueOffsetDT).ToString("F2");
        }

        /// <summary>
        /// Panel内からRadioButトを解析、タグ順にリストを作る
        /// </summary>
        /// <param name="_panel"></param>
        /// <param name="lst"></param>
        private void CreateListRadioBtnName(Panel _panel, ref List<RadioButton> lst)
        {
            // lst is cleared first so that it ends up holding only this panel's buttons, each at
            // the index of its Tag number.
            lst.Clear();

            List<RadioButton> lstTemp = new List<RadioButton>();
            // Recursion is off, so only radio buttons that are direct children of the panel are
            // collected.
            CreateControlsList(_panel, ref lstTemp, false); //一次配列宣言
            int numTag = 0;
            bool foundflag;

            // Each pass looks for the button whose Tag parses to numTag. A missing number leaves a
            // null at that index, so list position always equals the tag value. For tags "0" and
            // "2", pass 0 adds the first button, pass 1 adds null, and pass 2 adds the second and
            // empties lstTemp, giving [rb0, null, rb2]. Every Tag must be a string that int.Parse
            // accepts.
            while (lstTemp.Count > 0)
            {
                foundflag = false;
                foreach (RadioButton rb in lstTemp)
                {
                    if (int.Parse((string)rb.Tag) == numTag)
                    {
                        lst.Add(rb);
                        // The removal from lstTemp inside the foreach is followed at once by
                        // break, so the enumerator is never advanced after the list changes.
                        lstTemp.Remove(rb);
                        foundflag = true;
                        break;
                    }
                }
                // Because of these null gaps, code that walks the list checks for null, as
                // SetRadioButtonUnCheck and the tool-mode loop in CheckData_RadioComboBtn do.
                if(!foundflag) lst.Add(null);
                numTag++;
            }
        }

        /// <summary>
        /// ModelType選択前にその他のパネルを無効にする
        /// </summary>
        /// <param name="disp"></param>
        private void SetDispPanelExcModelType(bool disp)
        {
            foreach (Panel pl in _lstPanel)
            {
                // Panels are told apart by Name. Only panel_ModelType is left untouched, so the
                // model type stays selectable while every other panel follows disp.
                if (pl.Name != "panel_ModelType") pl.Enabled = disp;
            }
        }

        /// <summary>
        /// 特定のコントロールのリストを作る
        /// 再起はTrue
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="Ctl"></param>
        /// <param name="lst"></param>
        /// <param name="dpt"></param>
        private void CreateControlsList<T>(Control Ctl, ref List<T> lst, bool dpt = true)
        {
            foreach(Control cl in Ctl.Controls)
            {
                // The match is on the exact runtime type. A control of a class derived from T is
                // therefore not added and, when dpt is true, is searched into like any container.
                if (cl.GetType().Equals(typeof(T))) { lst.Add((T)((object)cl)); }
                else
                {
                    // The recursive call omits dpt, so below the first level it uses the default
                    // of true; with dpt false the walk stops at Ctl's direct children.
                    if (dpt) { CreateControlsList(cl, ref lst); }
                }
            }
        }

        /// <summary>
        /// Unchecks every button in the list, skipping the null gaps that CreateListRadioBtnName
        /// leaves for unused tag numbers.
        /// </summary>
        private void SetRadioButtonUnCheck(List<RadioButton> list)
        {
            foreach (var lt in list)
            {
                if (lt != null) { lt.Checked = false; }
            }
        }

        /// <summary>
        /// Create List<TextBox> of TextBox Controllers
        /// </summary>
        /// <param name="lstTextBox">a reference of List<TextBox></param>
        private void LisCreateControl_Text(ref List<TextBox> lstTextBox)
        {
            // Appends in a fixed order (torque, angle, RPM, snug point, support features) without
            // clearing first, so a second call on the same list adds each box again.
            lstTextBox.Add(textBox_TorqueTargetValue);
            lstTextBox.Add(textBox_TorqueMax);
            lstTextBox.Add(textBox_TorqueMin);
            lstTextBox.Add(textBox_TorqueOffsetCT);
            lstTextBox.Add(textBox_TorqueOffsetDT);

            lstTextBox.Add(textBox_AngleNoLoadMax);
            lstTextBox.Add(textBox_AngleNoLoadMin);
            lstTextBox.Add(textBox_AngleAfterSnugMax);
            lstTextBox.Add(textBox_AngleAfterSnugMin);

            lstTextBox.Add(textBox_RPMNoLoad);

            lstTextBox.Add(textBox_SnugPointTorque);
            lstTextBox.Add(textBox_SnugPointDetectionThreshold);
            lstTextBox.Add(textBox_SnugPointStartAngle);

            lstTextBox.Add(textBox_SupportRundownError);
            lstTextBox.Add(textBox_SupportRetightening);
            lstTextBox.Add(textBox_SupportSoftStartTiming);
            lstTextBox.Add(textBox_SupportSnugTorqueDelay);
        }

        /// <summary>
        /// 少数部分の０を除く
        /// </summary>
        /// <param name="strDecimal"></param>
        /// <returns></returns>
        private void DecimalCheckInt(ref string strDecimal)
        {
            // Strips leading '0' characters but never the last character. For example, "0050"
            // gives "50", "000" gives "0", and "0.5" gives ".5", because the scan stops at the
            // dot. An empty string leaves the loop unrun, and Substring(0) returns it empty.
            string temp = strDecimal;
            int lengh = temp.Length - 1;
            int idx = 0;
            for (; idx < lengh; idx++)
            {
                if (temp.Substring(idx, 1) != "0") break;
            }

            temp = temp.Substring(idx);
            strDecimal = temp;
        }

        /// <summary>
        /// Textboxの数値ランジをチェック
        /// </summary>
        /// <param name="maxTb"></param>
        /// <param name="minTb"></param>
        /// <returns></returns>
        private CommonDefine.SYNETIX_RESULT TextBoxMaxMinCheck(TextBox maxTb, TextBox minTb)
        {
            // Both boxes go through double.Parse, so non-numeric text throws a FormatException
            // rather than returning NG. Only a minimum strictly above the maximum gives NG: max
            // "10" with min "12" is NG, and equal values are OK.
            CommonDefine.SYNETIX_RESULT ret = CommonDefine.SYNETIX_RESULT.OK;
            double data1;
            double data2;
            data1 = double.Parse(maxTb.Text);
            data2 = double.Parse(minTb.Text);

            if (data2 > data1)
            {
                ret = CommonDefine.SYNETIX_RESULT.NG;
            }

            return ret;
        }

        /// <summary>
        /// ツールとSnugモード確認
        /// </summary>
        /// <param name="pi"></param>
        /// <returns></returns>
        private CommonDefine.SYNETIX_RESULT CheckData_RadioComboBtn(ref ParameterInfo pi, bool toolcheck=true)
        {
            // Every field is checked even after one fails, so with toolcheck true all bad groups
            // are painted with TbAttentionColor in a single call. With toolcheck false no control
            // colour changes; only the result and _editToolType are affected.
            int temp;
            CommonDefine.SYNETIX_RESULT ret = CommonDefine.SYNETIX_RESULT.OK;
            bool modeltypeflag = true;
            temp = pi.ToolModelType;
            // Only the upper bound of ToolModelType is tested here; -1 passes and is mapped to
            // UNKNOWN below.
            if (temp >= CommonDefine.ListModelType.Count)
            {
                ret = CommonDefine.SYNETIX_RESULT.NG;
                if (toolcheck) comboBox_ModelType.BackColor = CommonDefine.TbAttentionColor;
                modeltypeflag = false;
            }

            temp = pi.ToolMode;
            if (temp < 0 || temp >= _listRadioBtnToolMode.Count)
            {
                ret = CommonDefine.SYNETIX_RESULT.NG;
                if (toolcheck)
                {
                    for (int i = 0; i < _listRadioBtnToolMode.Count; i++)
                    {
                        // The mode list can hold null gaps from CreateListRadioBtnName, so each
                        // entry is tested for null before it is coloured.
                        if (_listRadioBtnToolMode[i] != null) _listRadioBtnToolMode[i].BackColor = CommonDefine.TbAttentionColor;
                    }
                }
            }
            // _editToolType is updated as a side effect even when the caller only wants a check.
            // It becomes the model's group from ListModelGroup, or UNKNOWN for -1 or for an index
            // past the end of ListModelType.
            if (modeltypeflag)
            {
                if (pi.ToolModelType != -1)
                {
                    _editToolType = CommonDefine.ListModelGroup[pi.ToolModelType];
                }
                else
                {
                    _editToolType = CommonDefine.CONNECT_TOOL.UNKNOWN;
                }
            }
            else
            {
                _editToolType = CommonDefine.CONNECT_TOOL.UNKNOWN;
            }

            // Snug mode, storage-full, cross-thread and buzzer values are each valid only as an
            // index into their own radio-button list, from 0 to Count-1.
            temp = pi.SnugMode;
            if (temp < 0 || temp >= _listRadioBtnSnugMode.Count)
            {
                ret = CommonDefine.SYNETIX_RESULT.NG;
                if(toolcheck)
                {
                    for (int i = 0; i < _listRadioBtnSnugMode.Count; i++)
                    {
                        _listRadioBtnSnugMode[i].BackColor = CommonDefine.TbAttentionColor;
                    }
                }
            }
            temp = pi.StorageFull;
            if (temp < 0 || temp >= _listRadioBtnStorageFull.Count)
            {
                ret = CommonDefine.SYNETIX_RESULT.NG;
                if (toolcheck)
                {
                    for (int i = 0; i < _listRadioBtnStorageFull.Count; i++)
                    {
                        _listRadioBtnStorageFull[i].BackColor = CommonDefine.TbAttentionColor;
                    }
                }
            }

            temp = pi.CrossThreadReduction;
            if (temp < 0 || temp >= _listRadioBtnCrossThread.Count)
            {
                ret = CommonDefine.SYNETIX_RESULT.NG;
                if (toolcheck)
                {
                    for (int i = 0; i < _listRadioBtnCrossThread.Count; i++)
                    {
                        _listRadioBtnCrossThread[i].BackColor = CommonDefine.TbAttentionColor;
                    }
                }
            }

            temp = pi.Buzzer;
            if (temp < 0 || temp >= _listRadioBtnBuzzer.Count)
            {
                ret = CommonDefine.SYNETIX_RESULT.NG;
                if (toolcheck)
                {
                    for (int i = 0; i < _listRadioBtnBuzzer.Count; i++)
                    {
                        _listRadioBtnBuzzer[i].BackColor = CommonDefine.TbAttentionColor;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 各パラメータをチェックする
        /// </summary>
        /// <param name="pi"></param>
        /// <returns></returns>
        private CommonDefine.SYNETIX_RESULT RangeCheckParameterInfo(ParameterInfo pi)
        {
            CommonDefine.SYNETIX_RESULT ret;

            // ComboBoxとRadioButtonのデーターチェック
            ret = CheckData_RadioComboBtn(ref pi, toolcheck: false);
            // toolcheck false keeps the form's colours unchanged, so only the index fields are
            // checked here; either branch yields the value the delegate returned.
            if (ret == CommonDefine.SYNETIX_RESULT.NG)
            {
                return CommonDefine.SYNETIX_RESULT.NG;
            }

            return ret;
        }

        /// <summary>
        /// ファイルからロード
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="clsPI"></param>
        /// <returns></returns>
        private CommonDefine.SYNETIX_RESULT ReadParameterInfoFromFile(string strFilePath, ref ParameterInfo clsPI)
        {
            // ret stays NG unless every read succeeds. Any exception, such as a missing file or a
            // file shorter than this layout, is logged and NG is returned, and clsPI may already
            // be partly overwritten.
            CommonDefine.SYNETIX_RESULT ret = CommonDefine.SYNETIX_RESULT.NG;

            try
            {
                using (BinaryReader br = new BinaryReader(
                    new FileStream(strFilePath, FileMode.Open, FileAccess.Read)
                    ))
                {

                    //Mode
                    clsPI.ToolMode = br.ReadInt32();

                    // Fields are read strictly in file order using BinaryReader's fixed-size
                    // little-endian Int32 and Double and its one-byte Boolean. Reordering a read
                    // or changing its type shifts every later field.
                    clsPI.ToolModelType = br.ReadInt32();
                    // Torque
                    clsPI.TorqueTarget = br.ReadDouble();
                    clsPI.TorqueMAXlimit = br.ReadDouble();
                    clsPI.TorqueMINlimit = br.ReadDouble();
                    clsPI.TorqueMaxTolerance = br.ReadDouble();
                    clsPI.TorqueMinTolerance = br.ReadDouble();
                    clsPI.TorqueOffsetCT = br.ReadDouble();
                    clsPI.TorqueOffsetDT = br.ReadDouble();
                    // These two values go into fields of this control, not into clsPI.
                    OffsetCTalpha = br.ReadDouble();
                    OffsetDTbeta = br.ReadDouble();
                    clsPI.TorqueSocketLength = br.ReadInt32();
                    // This Int32 is read and discarded only to step past its four bytes.
                    br.ReadInt32();
                    clsPI.HitsNumber = br.ReadInt32();
                    clsPI.ConstantSpeedControlSpeed = br.ReadInt32();

                    // Angle
                    clsPI.AngleShutOff = br.ReadBoolean();
                    clsPI.AngleNLmaxlimit = br.ReadDouble();
                    clsPI.AngleNLminlimit = br.ReadDouble();
                    clsPI.AngleASmaxlimit = br.ReadDouble();
                    clsPI.AngleASminlimit = br.ReadDouble();

                    // RPM
                    clsPI.RpmNoLoadValue = br.ReadDouble();
                    clsPI.RpmVariableSpeedCont = br.ReadBoolean();

                    // Snug
                    clsPI.SnugMode = br.ReadInt32();
                    clsPI.SnugDetectThresh = br.ReadDouble();
                    clsPI.SnugDetectStartAngle = br.ReadDouble();
                    clsPI.SnugPointTorque = br.ReadDouble();

                    // Storage/Full
                    clsPI.StorageFull = br.ReadInt32();

                    // Support Features
                    clsPI.DisableReverse = br.ReadBoolean();
                    clsPI.RundownErrDetecValue = br.ReadDouble();
                    clsPI.RetightPrevention = br.ReadDouble();
                    clsPI.CrossThreadReduction = br.ReadInt32();
                    clsPI.SSUStiming = br.ReadDouble();
                    clsPI.SnugDetectDelay = br.ReadDouble();
                    clsPI.CancelBeforeSnug = br.ReadBoolean();

                    // Buzzer
                    clsPI.Buzzer = br.ReadInt32();
                    // Control Info Dummy
                    clsPI.Comment = "";
                    // Torque Limit Flag
                    clsPI.TorqueMAXlimitFlag = true;
                    // Comment and the six limit flags are not read from the file; they are always
                    // set to an empty string and true.
                    clsPI.TorqueMINlimitFlag = true;
                    clsPI.AngleNLmaxlimitFlag = true;
                    clsPI.AngleNLminlimitFlag = true;
                    clsPI.AngleASmaxlimitFlag = true;
                    clsPI.AngleASminlimitFlag = true;
                    ret = CommonDefine.SYNETIX_RESULT.OK;
                }
            }
            catch (Exception err)
            {
                // The error's HResult and message are written to the log, and the exception is not
                // rethrown.
                CommonDefine.LogWriteLine("ERR", err.HResult, err.Message);
            }

            return ret;
        }

        #region "設定の反映"

        /// <summary>
        /// Set ModelType(Tool Name)
        /// </summary>
        private void SetModelType()
        {
            // A model must be selected, because SelectedIndex -1 would index ListModelGroup with
            // -1 and throw. ToolModelType and _editToolType are set together from the same index.
            int iInx = comboBox_ModelType.SelectedIndex;
            _paramEditInfo.ToolModelType = iInx;
            _editToolType = CommonDefine.ListModelGroup[iInx];
        }

        /// <summary>
        /// Set Mode
        /// </summary>
        private void SetMode()
        {
            // ToolMode becomes the integer Tag of the checked button. If none of the three is
            // checked, the mode from _paramCurrentToolInfo is kept. Each Tag must be a parseable
            // string.
            if (radioButton_Qualifier.Checked) _paramEditInfo.ToolMode = int.Parse((string)radioButton_Qualifier.Tag);
            else if (radioButton_StandAlone.Checked) _paramEditInfo.ToolMode = int.Parse((string)radioButton_StandAlone.Tag);
            else if (radioButton_FMode.Checked) _paramEditInfo.ToolMode = int.Parse((string)radioButton_FMode.Tag);
            else _paramEditInfo.ToolMode = _paramCurrentToolInfo.ToolMode;
        }

        /// <summary>
        /// Set Torque Data
        /// </summary>
        /// <param name="bSetParam"></param>
        private void SetTorquData(bool bSetParam)
        {
            // Like the other Set methods, this does nothing when bSetParam is false. Torque text
            // is parsed with double.Parse and converted by ChangeNmTorqueVal before it is stored.
            // The two offsets are then rounded to two decimals with halves away from zero, so
            // 0.125 becomes 0.13.
            if (bSetParam)
            {
                _paramEditInfo.TorqueTarget = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TorqueTargetValue.Text));
                _paramEditInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TorqueMin.Text));
                _paramEditInfo.TorqueMaxTolerance = CommonDefine.TextBoxConvert<double>(textBox_TorqueMaxTolerance);
                _paramEditInfo.TorqueMinTolerance = CommonDefine.TextBoxConvert<double>(textBox_TorqueMinTolerance);
                _paramEditInfo.TorqueOffsetCT = Math.Round(CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TorqueOffsetCT.Text)), 2, MidpointRounding.AwayFromZero);
                _paramEditInfo.TorqueOffsetDT = Math.Round(CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_TorqueOffsetDT.Text)), 2, MidpointRounding.AwayFromZero);
                TextBoxMaxMinCheck(textBox_TorqueMax, textBox_TorqueMin);
                // The limit flags record the checkbox states. TorqueMINlimit is always taken from
                // its text box, whatever the lower checkbox says.
                _paramEditInfo.TorqueMAXlimitFlag = checkBox_UpperTorqueLimit.Checked;
                _paramEditInfo.TorqueMINlimitFlag = checkBox_LowerTorqueLimit.Checked;

                // The upper limit is stored from the text only when the checkbox is on and the
                // text differs from the range maximum as displayed, that is, converted and rounded
                // to one decimal. Otherwise the exact range Max is kept, so a box still showing
                // the maximum does not store a value rounded for display. If the maximum shows as
                // 50.0 and the box holds "50.0", up_limit itself is stored; "45.0" stores
                // ChangeNmTorqueVal(45.0).
                int index = editListParamRange.FindIndex(n => n.Item == "UpperLimitTorque");
                double up_limit = editListParamRange[index].Max;
                double up_val = double.Parse(textBox_TorqueMax.Text);
                double value = Math.Round(CommonDefine.ChangeUnitTorqueVal(up_limit), 1, MidpointRounding.AwayFromZero);

                if(checkBox_UpperTorqueLimit.Checked && double.Parse(textBox_TorqueMax.Text) != value)
                {
                    _paramEditInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(up_val);
                }
                else
                {
                    _paramEditInfo.TorqueMAXlimit = up_limit;
                }
            }
        }

        /// <summary>
        /// Set Angle Data
        /// </summary>
        /// <param name="bSetParam"></param>
        private void SetAngleData(bool bSetParam)
        {
            if (bSetParam)
            {
                // Angle values are stored through CommonDefine.TextBoxConvert<double> with no unit
                // conversion, and each of the four limit flags mirrors its checkbox.
                _paramEditInfo.AngleShutOff = checkBox_AngleShutoffMode.Checked;
                _paramEditInfo.AngleNLmaxlimit = CommonDefine.TextBoxConvert<double>(textBox_AngleNoLoadMax);
                _paramEditInfo.AngleNLminlimit = CommonDefine.TextBoxConvert<double>(textBox_AngleNoLoadMin);
                _paramEditInfo.AngleASmaxlimit = CommonDefine.TextBoxConvert<double>(textBox_AngleAfterSnugMax);
                _paramEditInfo.AngleASminlimit = CommonDefine.TextBoxConvert<double>(textBox_AngleAfterSnugMin);
                TextBoxMaxMinCheck(textBox_AngleNoLoadMax, textBox_AngleNoLoadMin);
                TextBoxMaxMinCheck(textBox_AngleAfterSnugMax, textBox_AngleAfterSnugMin);
                _paramEditInfo.AngleNLmaxlimitFlag = checkBox_AngleNoLoadUpper.Checked;
                _paramEditInfo.AngleNLminlimitFlag = checkBox_AngleNoLoadLower.Checked;
                _paramEditInfo.AngleASmaxlimitFlag = checkBox_AngleAfterSnugUpper.Checked;
                _paramEditInfo.AngleASminlimitFlag = checkBox_AngleAfterSnugLower.Checked;
            }
        }

        /// <summary>
        /// set RPM Data
        /// </summary>
        /// <param name="bSetParam"></param>
        private void SetRPMData(bool bSetParam)
        {
            if (bSetParam)
            {
                // The RPM goes through TextBoxConvert<int>, so the stored no-load value comes from
                // an integer conversion of the text.
                _paramEditInfo.RpmNoLoadValue = CommonDefine.TextBoxConvert<int>(textBox_RPMNoLoad);
                _paramEditInfo.RpmVariableSpeedCont = checkBox_RPMSpeedControl.Checked;
            }
        }

        /// <summary>
        /// Set Snug Point
        /// </summary>
        /// <param name="bSetParam"></param>
        private void SetSnugPoint(bool bSetParam)
        {
            if (bSetParam)
            {
                // Snug mode comes from the Tag of the checked button. When neither pulse-start nor
                // input is checked, the torque button's Tag is used whether or not that button is
                // checked.
                if (radioButton_SnugPointPulseStarts.Checked) _paramEditInfo.SnugMode = int.Parse((string)radioButton_SnugPointPulseStarts.Tag);
                else if (radioButton_SnugPointInput.Checked) _paramEditInfo.SnugMode = int.Parse((string)radioButton_SnugPointInput.Tag);
                else _paramEditInfo.SnugMode = int.Parse((string)radioButton_SnugPointTorque.Tag);

                // The threshold and the snug torque are converted with ChangeNmTorqueVal like the
                // torque fields, while the start angle is stored as entered.
                _paramEditInfo.SnugDetectThresh = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_SnugPointDetectionThreshold.Text));
                _paramEditInfo.SnugDetectStartAngle = CommonDefine.TextBoxConvert<double>(textBox_SnugPointStartAngle);
                _paramEditInfo.SnugPointTorque = CommonDefine.ChangeNmTorqueVal(double.Parse(textBox_SnugPointTorque.Text));
            }
        }

        /// <summary>
        /// Set Stroage Full
        /// </summary>
        /// <param name="bSetParam"></param>
        private void SetStorageFull(bool bSetParam)
        {
            if (bSetParam)
            {
                // The stored value comes from getChekedRadioButtonTagNo on
                // panel_StorageFullSelect, the same panel that ApplyStorageFull writes back to.
                _paramEditInfo.StorageFull = getChekedRadioButtonTagNo(panel_StorageFullSelect);
            }
        }

        /// <summary>
        /// Set Support Features
        /// </summary>
        /// <param name="bSetParam"></param>
        private void SetSupportFeatures(bool bSetParam)
        {
            if (bSetParam)
            {
                _paramEditInfo.DisableReverse = checkBox_SupportDisableReverse.Checked;
                _paramEditInfo.RundownErrDetecValue = CommonDefine.TextBoxConvert<double>(textBox_SupportRundownError);
                _paramEditInfo.RetightPrevention = CommonDefine.TextBoxConvert<double>(textBox_SupportRetightening);
                _paramEditInfo.SnugDetectDelay = CommonDefine.TextBoxConvert<double>(textBox_SupportSnugTorqueDelay);
                // Cross-thread reduction likewise comes from the checked radio button in its
                // panel. The support timings are stored without any torque-unit conversion.
                int iClatch = getChekedRadioButtonTagNo(panel_CrossThreadReduction);
                _paramEditInfo.SSUStiming = CommonDefine.TextBoxConvert<double>(textBox_SupportSoftStartTiming);
                _paramEditInfo.CrossThreadReduction = iClatch;
                _paramEditInfo.CancelBeforeSnug = checkBox_SupportCancelBeforeSnug.Checked;
            }
        }

        /// <summary>
        /// Set Others
        /// </summary>
        /// <param name="bSetParam"></param>
        private void SetOthers(bool bSetParam)
        {
            if (bSetParam)
            {
                // The buzzer setting is read from panel_OthersBuzzer, the panel that ApplyOthers
                // writes back to.
                _paramEditInfo.Buzzer = getChekedRadioButtonTagNo(panel_OthersBuzzer);
            }
        }

        #endregion

        ///------ ビュー関連　------- /////

        /// <summary>
        /// Apply ModelType(Tool Name)
        /// </summary>
        private void ApplyModelType()
        {
            // An index outside ListModelType, including -1, clears the combo selection, sets
            // UNKNOWN and disables the Default button. A valid index selects that model, sets its
            // tool group, calls LoadInitParameter for it and enables Default.
            if (_paramEditInfo.ToolModelType < 0 || _paramEditInfo.ToolModelType >= CommonDefine.ListModelType.Count)
            {
                comboBox_ModelType.SelectedIndex = -1;
                _editToolType = CommonDefine.CONNECT_TOOL.UNKNOWN;
                button_Default.Enabled = false;
            }
            else
            {
                comboBox_ModelType.SelectedIndex = _paramEditInfo.ToolModelType;
                _editToolType = CommonDefine.ListModelGroup[_paramEditInfo.ToolModelType];
                LoadInitParameter(_paramEditInfo.ToolModelType);
                button_Default.Enabled = true;
            }
        }

        //Mode
        private void ApplyMode()
        {
            // Qualifier mode is enabled only when ListWirelessSupport is true for the model; an
            // index outside ListModelType leaves it enabled.
            int iInx = _paramEditInfo.ToolModelType;
            bool weleessFlag = true;

            if (iInx >= 0 && iInx < CommonDefine.ListModelType.Count)
            {
                weleessFlag =  CommonDefine.ListWirelessSupport[iInx];
            }

            if (weleessFlag)
            {
                radioButton_Qualifier.Enabled = true;
                radioButton_Qualifier.ForeColor = CommonDefine.LblNormalForeColor;
            }
            else
            {
                radioButton_Qualifier.Enabled = false;
                radioButton_Qualifier.ForeColor = CommonDefine.LblInvalidForeColor; 
            }

            // CommunicationMode_CheckedChanged is called directly with Qualifier as sender after
            // Qualifier's enabled state is set and before the buttons are reset below.
            CommunicationMode_CheckedChanged(radioButton_Qualifier, new EventArgs());

            // As in CheckData_RadioComboBtn, -1 maps to UNKNOWN. Any other value is used as a
            // ListModelGroup index, so ToolModelType must be -1 or a valid index here.
            if (iInx == -1)
            {
                _editToolType = CommonDefine.CONNECT_TOOL.UNKNOWN;
            }
            else
            {
                _editToolType = CommonDefine.ListModelGroup[iInx];
            }

            // All three buttons are cleared first, then only the one matching ToolMode 0, 1 or 4
            // is checked. Any other ToolMode leaves none checked, and SetMode then falls back to
            // _paramCurrentToolInfo.ToolMode.
            radioButton_Qualifier.Checked = false;
            radioButton_StandAlone.Checked = false;
            radioButton_FMode.Checked = false;

            if (_paramEditInfo.ToolMode == 0)
            {
                radioButton_Qualifier.Checked = true;
            }
            else if (_paramEditInfo.ToolMode == 1)
            {
                radioButton_StandAlone.Checked = true;
            }
            else if (_paramEditInfo.ToolMode == 4)
            {
                radioButton_FMode.Checked = true;
            }
        }

        //Torque
        private void ApplyTorquData()
        {
            // max, min をTemp保存 
            listTempVal[0] = _paramEditInfo.TorqueMAXlimit;
            // Indices 0 and 1 of listTempVal keep the stored torque max and min before the boxes
            // are filled; ApplyAngleData uses indices 2 to 5 for the angle limits.
            listTempVal[1] = _paramEditInfo.TorqueMINlimit;

            textBox_TorqueTargetValue.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueTarget).ToString("F1");
            textBox_TorqueMax.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueMAXlimit).ToString("F1");
            textBox_TorqueMin.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueMINlimit).ToString("F1");
            // Tolerances are percentages of the target, computed from the stored values. A target
            // of 10 with a max of 12 gives ((12 - 10) * 100) / 10 = "20.0", and a min of 9 gives
            // "-10.0".
            textBox_TorqueMaxTolerance.Text = (((_paramEditInfo.TorqueMAXlimit - _paramEditInfo.TorqueTarget) * 100) / _paramEditInfo.TorqueTarget).ToString("F1");
            textBox_TorqueMinTolerance.Text = (((_paramEditInfo.TorqueMINlimit - _paramEditInfo.TorqueTarget) * 100) / _paramEditInfo.TorqueTarget).ToString("F1");
            textBox_TorqueOffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueOffsetCT).ToString("F2");
            textBox_TorqueOffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.TorqueOffsetDT).ToString("F2");

            // bNotEditMode is true only while the limit checkboxes are set from the stored flags
            // and CheckBox_Clicked is invoked on each of them; it is reset to false right after.
            bNotEditMode = true;
            checkBox_UpperTorqueLimit.Checked = _paramEditInfo.TorqueMAXlimitFlag;
            CheckBox_Clicked(checkBox_UpperTorqueLimit, new EventArgs());
            checkBox_LowerTorqueLimit.Checked = _paramEditInfo.TorqueMINlimitFlag;
            CheckBox_Clicked(checkBox_LowerTorqueLimit, new EventArgs());
            bNotEditMode = false;
        }

        //Angle
        private void ApplyAngleData()
        {
            //angle

            listTempVal[2] = _paramEditInfo.AngleNLmaxlimit;    
            listTempVal[3] = _paramEditInfo.AngleNLminlimit;    
            listTempVal[4] = _paramEditInfo.AngleASmaxlimit;    
            listTempVal[5] = _paramEditInfo.AngleASminlimit;    

            checkBox_AngleShutoffMode.Checked = _paramEditInfo.AngleShutOff;
            // The angles are cast to int, which drops the fraction toward zero, so 359.9 shows
            // "359" and -5.5 shows "-5".
            textBox_AngleNoLoadMax.Text = ((int)_paramEditInfo.AngleNLmaxlimit).ToString();
            textBox_AngleNoLoadMin.Text = ((int)_paramEditInfo.AngleNLminlimit).ToString();
            textBox_AngleAfterSnugMax.Text = ((int)_paramEditInfo.AngleASmaxlimit).ToString();
            textBox_AngleAfterSnugMin.Text = ((int)_paramEditInfo.AngleASminlimit).ToString();

            // This is the same bNotEditMode bracket as in ApplyTorquData, here around the four
            // angle-limit checkboxes.
            bNotEditMode = true;
            checkBox_AngleNoLoadUpper.Checked = _paramEditInfo.AngleNLmaxlimitFlag;
            CheckBox_Clicked(checkBox_AngleNoLoadUpper, new EventArgs());
            checkBox_AngleNoLoadLower.Checked = _paramEditInfo.AngleNLminlimitFlag;
            CheckBox_Clicked(checkBox_AngleNoLoadLower, new EventArgs());
            checkBox_AngleAfterSnugUpper.Checked = _paramEditInfo.AngleASmaxlimitFlag;
            CheckBox_Clicked(checkBox_AngleAfterSnugUpper, new EventArgs());
            checkBox_AngleAfterSnugLower.Checked = _paramEditInfo.AngleASminlimitFlag;
            CheckBox_Clicked(checkBox_AngleAfterSnugLower, new EventArgs());
            bNotEditMode = false;
        }

        //RPM
        private void ApplyRPMData()
        {
            // The RPM is truncated to a whole number for display, so 1500.7 shows "1500".
            textBox_RPMNoLoad.Text = ((int)_paramEditInfo.RpmNoLoadValue).ToString();
            checkBox_RPMSpeedControl.Checked = _paramEditInfo.RpmVariableSpeedCont;
        }

        //Snug Point
        private void ApplySnugPoint()
        {
            // Mode 0 checks pulse-start, 1 checks input, and any other value checks the torque
            // button, matching the fallback in SetSnugPoint.
            if (_paramEditInfo.SnugMode == 0) radioButton_SnugPointPulseStarts.Checked = true;
            else if (_paramEditInfo.SnugMode == 1) radioButton_SnugPointInput.Checked = true;
            else radioButton_SnugPointTorque.Checked = true;
            textBox_SnugPointDetectionThreshold.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.SnugDetectThresh).ToString("F2");
            textBox_SnugPointStartAngle.Text = ((int)_paramEditInfo.SnugDetectStartAngle).ToString();
            textBox_SnugPointTorque.Text = CommonDefine.ChangeUnitTorqueVal(_paramEditInfo.SnugPointTorque).ToString("F1");
            // SelectedIndex must be -1 or a valid item index, otherwise the ComboBox throws
            // ArgumentOutOfRangeException.
            comboBox_SnugPointDetectionLevel.SelectedIndex = _paramEditInfo.SnugPointDetectionLevel;
        }

        //Storage/Full
        private void ApplyStorageFull()
        {
            // The stored StorageFull value is handed to SetChekedRadioButton for
            // panel_StorageFullSelect, the same panel that SetStorageFull reads from.
            SetChekedRadioButton(panel_StorageFullSelect, _paramEditInfo.StorageFull);
        }

        //Support Features
        private void ApplySupportFeatures()
        {
            checkBox_SupportDisableReverse.Checked = _paramEditInfo.DisableReverse;
            // Support values are shown with one decimal and no unit conversion, unlike the torque
            // fields.
            textBox_SupportRundownError.Text = _paramEditInfo.RundownErrDetecValue.ToString("F1");
            textBox_SupportRetightening.Text = _paramEditInfo.RetightPrevention.ToString("F1");
            textBox_SupportSoftStartTiming.Text = _paramEditInfo.SSUStiming.ToString("F1");
            textBox_SupportSnugTorqueDelay.Text = _paramEditInfo.SnugDetectDelay.ToString("F1");
            checkBox_SupportCancelBeforeSnug.Checked = _paramEditInfo.CancelBeforeSnug;
            SetChekedRadioButton(panel_CrossThreadReduction, _paramEditInfo.CrossThreadReduction);
        }

        //Others
        private void ApplyOthers()
        {
            // The buzzer selection is pushed into panel_OthersBuzzer, the same panel that
            // SetOthers reads back from.
            SetChekedRadioButton(panel_OthersBuzzer, _paramEditInfo.Buzzer);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// ボタンクリック後通知フラグ設定
        /// </summary>
        public event ButtonClickEventHandler ButtonClickEvent;

        #endregion

    }
}
