/*
 * Validates and commits the values typed into the tool-parameter form, and handles its buttons,
 * check boxes and tooltips. Each TextBox…_Check method follows the same path: normalise the text,
 * check it against the limits in editListParamRange, and react to a failure. With bTextBoxAllCheck
 * false it shows a message box; with it true it marks the box through TextBox_ErrDisp. Valid
 * torque values are converted with ChangeNmTorqueVal and stored in _paramEditInfo.
 * SetParameterInfo copies the whole form into _paramEditInfo before the simulate and graph buttons
 * raise ButtonClickEvent. ApplyGUI does the reverse, refilling or blanking the controls.
 */
using System;
using System.Windows.Forms;

namespace SYNETIX { 
    public partial class UserControl_Parameter : UserControl {

        /// <summary>
        /// Checks one of the torque offset boxes, writes the normalised text back, and on success
        /// stores the converted offset in _paramEditInfo. Returns false on a range failure, so the
        /// caller can stop before the value is committed.
        /// </summary>
        private bool TextBoxOffsetCTDT_Check(TextBox txtBox) {
            string strChg = txtBox.Text;
            // DecimalCheck rewrites the string in place, and the result is written back so the
            // range check below and double.Parse both read the normalised text.
            CommonDefine.DecimalCheck(ref strChg, true);
            txtBox.Text = strChg;
            decimal min = 0;
            decimal max = 0;
            // CheckInputRange finds this box's limits in editListParamRange and returns them
            // through min and max, so the message can quote the range that was broken.
            if (CommonDefine.CheckInputRange(editListParamRange, txtBox, ref min, ref max)
                == CommonDefine.SYNETIX_RESULT.NG) {
                // In a single-box check the user gets a dialog naming the range; in an all-box
                // pass the box is only marked, and bForcusON is passed by reference so
                // TextBox_ErrDisp can track focus across boxes.
                if (false == bTextBoxAllCheck) {
                    // Offsets use two decimals, so a range of 0 to 5 appears as "0.00 – 5.00" in
                    // place of REPLACE_RANGE in MSG_FHD03.
                    string strShowRange = min.ToString("F2") + " – " + max.ToString("F2");
                    strShowRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strShowRange);
                    CommonDefine.ShowMessage(strShowRange, txtBox);
                } else {
                   CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }
            // The box is matched by exact control name. A box with any other name passes the
            // checks but stores nothing.
            if (txtBox.Name.Equals("textBox_TorqueOffsetCT")) {
                _paramEditInfo.TorqueOffsetCT = CommonDefine.ChangeNmTorqueVal(double.Parse(txtBox.Text));
            } else if (txtBox.Name.Equals("textBox_TorqueOffsetDT")) {
                _paramEditInfo.TorqueOffsetDT = CommonDefine.ChangeNmTorqueVal(double.Parse(txtBox.Text));
            }
            // Restores the normal colour on success so an earlier error mark is cleared.
            txtBox.BackColor = CommonDefine.TbNormalColor;
            return true;
        }

        /// <summary>
        /// Checks an angle box against its own range, then checks the max/min pair of its group
        /// (no-load or after-snug). bAngleBefore and bAngleAfter decide whether each pair check
        /// runs. Returns false on a range failure, a blank partner box or a pair failure.
        /// </summary>
        private bool TextBoxAngle_Check(TextBox txtBox) {
            string strChg = txtBox.Text;
            // Angles are normalised with DecimalCheckInt rather than DecimalCheck.
            DecimalCheckInt(ref strChg);
            txtBox.Text = strChg;
            decimal min = 0;
            decimal max = 0;
            CommonDefine.SYNETIX_RESULT res = CommonDefine.CheckInputRange(editListParamRange, txtBox, ref min, ref max);
            if (CommonDefine.SYNETIX_RESULT.NG == res) {
                if (false == bTextBoxAllCheck) {
                    // Angle limits are concatenated with decimal's default formatting, with no
                    // fixed decimal places, unlike the F1 and F2 formats used elsewhere.
                    string strShowRange = min + " – " + max;
                    strShowRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strShowRange);
                    CommonDefine.ShowMessage(strShowRange, txtBox);
                } else {
                   CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                    // During an all-box pass, a range failure turns off the pair check for that
                    // group, so the max/min comparison is not run against a value already known to
                    // be out of range.
                    if (txtBox.Name.Contains("AngleNoLoad")) {
                        bAngleBefore = false;
                    }
                    if (txtBox.Name.Contains("AngleAfterSnug")) {
                        bAngleAfter = false;
                    }
                }
                return false;
            }
            // A single-box check turns both pair checks back on. In an all-box pass the flags keep
            // whatever value earlier boxes left, so a failure in one group is not undone by a
            // later box.
            if (false == bTextBoxAllCheck) {
                bAngleAfter = true;
                bAngleBefore = true;
            }
            // Removes the first eight characters, the length of "textBox_", so the group test
            // below reads the rest of the control name.
            string str_mostRight = txtBox.Name.Substring("textBox_".Length);
            res = CommonDefine.SYNETIX_RESULT.OK;
            // The group is chosen by substring: a name containing "AngleNoLoad" selects the
            // no-load pair, otherwise "AngleAfterSnug" selects the after-snug pair. Any other
            // angle box skips the pair check and res stays OK.
            if (str_mostRight.Contains("AngleNoLoad") && bAngleBefore) {
                bool bAngleNMinMaxOkay = false;
                // If either box of the pair is blank, the flag becomes true and the method returns
                // false at once, with no message and no colour change. TextBoxMaxMinCheck is only
                // reached when both boxes have text.
                if (!TextBox_BlankCheck(textBox_AngleNoLoadMax)) {
                    bAngleNMinMaxOkay = true;
                }
                if (!TextBox_BlankCheck(textBox_AngleNoLoadMin)) {
                    bAngleNMinMaxOkay = true;
                }
                if (!bAngleNMinMaxOkay) {
                    res = TextBoxMaxMinCheck(textBox_AngleNoLoadMax, textBox_AngleNoLoadMin);
                } else {
                    return false;
                }
                // A failed pair check colours both boxes with the attention colour, because the
                // error lies in their relation, not in either value alone. A passing check
                // restores both to normal.
                if (CommonDefine.SYNETIX_RESULT.NG == res) {
                    textBox_AngleNoLoadMax.BackColor = CommonDefine.TbAttentionColor;
                    textBox_AngleNoLoadMin.BackColor = CommonDefine.TbAttentionColor;
                } else if (!bAngleNMinMaxOkay) {
                    textBox_AngleNoLoadMax.BackColor = CommonDefine.TbNormalColor;
                    textBox_AngleNoLoadMin.BackColor = CommonDefine.TbNormalColor;
                }
            } else if (str_mostRight.Contains("AngleAfterSnug") && bAngleAfter) {
                bool bAngleAMinMaxOkay = false;
                if (!TextBox_BlankCheck(textBox_AngleAfterSnugMax)) {
                    bAngleAMinMaxOkay = true;
                }
                if (!TextBox_BlankCheck(textBox_AngleAfterSnugMin)) {
                    bAngleAMinMaxOkay = true;
                }
                if (!bAngleAMinMaxOkay) {
                    res = TextBoxMaxMinCheck(textBox_AngleAfterSnugMax, textBox_AngleAfterSnugMin);
                } else {
                    return false;
                }
                if (CommonDefine.SYNETIX_RESULT.NG == res) {
                    textBox_AngleAfterSnugMax.BackColor = CommonDefine.TbAttentionColor;
                    textBox_AngleAfterSnugMin.BackColor = CommonDefine.TbAttentionColor;
                } else if (!bAngleAMinMaxOkay) {
                    textBox_AngleAfterSnugMax.BackColor = CommonDefine.TbNormalColor;
                    textBox_AngleAfterSnugMin.BackColor = CommonDefine.TbNormalColor;
                }
            }
            // A pair failure is reported like a range failure, but with the fixed MSG_UPR03 text
            // instead of a range.
            if (CommonDefine.SYNETIX_RESULT.NG == res) {
                if (false == bTextBoxAllCheck) {
                    CommonDefine.ShowMessage(Properties.Resources.MSG_UPR03, txtBox);
                } else {
                    CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Range-checks a support-feature box. Nothing is stored here, so the value reaches
        /// _paramEditInfo only through SetParameterInfo.
        /// </summary>
        private bool TextBoxSupport_Check(TextBox txtBox) {
            // The soft-start timing box only matters when the soft-start cross-thread option is
            // selected. Otherwise it passes unchecked, even if it is blank or out of range.
            if (txtBox.Name.Equals("textBox_SupportSoftStartTiming") && !radioButton_SupportCrossThreadSoftStartUP.Checked) {
                return true;
            }
            string strChg = txtBox.Text;
            CommonDefine.DecimalCheck(ref strChg, false);
            txtBox.Text = strChg;
            decimal min = 0;
            decimal max = 0;
            if (CommonDefine.CheckInputRange(editListParamRange, txtBox, ref min, ref max)
                == CommonDefine.SYNETIX_RESULT.NG) {
                if (false == bTextBoxAllCheck) {
                    string strShowRange = min.ToString("F1") + " – " + max.ToString("F1");
                    strShowRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strShowRange);
                    CommonDefine.ShowMessage(strShowRange, txtBox);
                } else {
                   CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks a snug-point box, but only when the selected snug mode uses that box. In torque
        /// mode the snug torque must also not exceed the value in the shut-off torque box. On
        /// success in that mode the snug torque is stored converted in _paramEditInfo.
        /// </summary>
        private bool TextBoxSnug_Check(TextBox txtBox) {
            // In pulse-start mode no snug-point box is used, so every one of them passes.
            if (radioButton_SnugPointPulseStarts.Checked) {
                return true;
            }
            if (txtBox.Name.Equals("textBox_SnugPointDetectionThreshold") || txtBox.Name.Equals("textBox_SnugPointStartAngle")) {
                if (!radioButton_SnugPointInput.Checked) {
                    return true;
                }
            }
            if (txtBox.Name.Equals("textBox_SnugPointTorque") && !radioButton_SnugPointTorque.Checked) {
                return true;
            }
            // Only the threshold and torque boxes are normalised. The start-angle box goes to the
            // range check with its text unchanged.
            string strChg = txtBox.Text;
            if (txtBox.Name.Equals("textBox_SnugPointDetectionThreshold")) {
                CommonDefine.DecimalCheck(ref strChg, true);
            } else if (txtBox.Name.Equals("textBox_SnugPointTorque")) {
                CommonDefine.DecimalCheck(ref strChg, false);
            }
            txtBox.Text = strChg;
            decimal min = 0;
            decimal max = 0;
            if (CommonDefine.CheckInputRange(editListParamRange, txtBox, ref min, ref max)
                == CommonDefine.SYNETIX_RESULT.NG) {
                if (false == bTextBoxAllCheck) {
                    string strShowRange = min.ToString("F1") + " – " + max.ToString("F1");
                    strShowRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strShowRange);
                    CommonDefine.ShowMessage(strShowRange, txtBox);
                } else {
                   CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                }
                return false;
            }
            // The range check alone is not enough in torque mode: the snug torque is also limited
            // by the current shut-off target. For example, min 0 and target 12.5 allow 0 to 12.5.
            if (radioButton_SnugPointTorque.Checked && txtBox.Name.Equals("textBox_SnugPointTorque")) {
                double toolMaxTorque;
                if (false == bTextBoxAllCheck) {
                    double tempTagetTor;
                    // In a single-box check, a shut-off target that does not parse is reported
                    // against the target box, since the snug torque cannot be compared yet.
                    if (false == double.TryParse(textBox_TorqueTargetValue.Text, out tempTagetTor)) {
                        CommonDefine.ShowMessage(Properties.Resources.MSG_CCD03, textBox_TorqueTargetValue);
                        return false;
                    }
                } else {
                    // In an all-box pass, the comparison is skipped when the target box is in the
                    // blank list or bShutOffTorqueRangOK is set. This returns true before the
                    // store below, so SnugPointTorque is not updated on this path.
                    if (_lstBlankTextBox.Contains(textBox_TorqueTargetValue) || bShutOffTorqueRangOK) {
                        return true;
                    }
                }
                toolMaxTorque = double.Parse(textBox_TorqueTargetValue.Text);
                // Both values are compared as the raw display numbers from the two boxes, before
                // any unit conversion.
                if (double.Parse(txtBox.Text) > toolMaxTorque) {
                    if (false == bTextBoxAllCheck) {
                        // The upper bound is the target text parsed and printed without a format,
                        // followed by the bracketed shut-off label. For example, min 0 and target
                        // 12.5 give "0.0 – 12.5[label]".
                        string strShowRange = min.ToString("F1") + " – " + toolMaxTorque.ToString() + "[" + Properties.Resources.UPRlblShutOffTorque + "]";
                        strShowRange = Properties.Resources.MSG_FHD03.Replace(CommonDefine.REPLACE_RANGE, strShowRange);
                        CommonDefine.ShowMessage(strShowRange, txtBox);
                    } else {
                       CommonDefine.TextBox_ErrDisp(txtBox, ref bForcusON);
                    }
                    return false;
                }
            }
            // Only the torque box stores its value here; the threshold and start angle are checked
            // but not stored by this method.
            if (txtBox.Name.Equals("textBox_SnugPointTorque")) {
                _paramEditInfo.SnugPointTorque = CommonDefine.ChangeNmTorqueVal(double.Parse(txtBox.Text));
            }
            return true;
        }

        /// <summary>
        /// Copies the whole form into _paramEditInfo, one display group at a time, and returns OK,
        /// or NG after any exception. With bBeforeChange true it first keeps a clone of the current
        /// values in _paramBeforeEditInfo.
        /// </summary>
        private CommonDefine.SYNETIX_RESULT SetParameterInfo(bool bBeforeChange = true) {
            if (bBeforeChange) {
                // The clone is taken before the Set calls change _paramEditInfo, so it holds the
                // values as they were before this copy.
                _paramBeforeEditInfo = _paramEditInfo.Clone();
            }
            try {
                SetModelType();
                SetMode();
                // The seven groups are read from _lstDispParamItem by fixed position 0 to 6, so
                // that list's order must match torque, angle, snug, RPM, storage, support, others.
                // A shorter list throws and ends in the handler below.
                SetTorquData(_lstDispParamItem[0]);
                SetAngleData(_lstDispParamItem[1]);
                SetSnugPoint(_lstDispParamItem[2]);
                SetRPMData(_lstDispParamItem[3]);
                SetStorageFull(_lstDispParamItem[4]);
                SetSupportFeatures(_lstDispParamItem[5]);
                SetOthers(_lstDispParamItem[6]);
            } catch (Exception err) {
                CommonDefine.LogWriteLine("ERR", err.HResult, err.Message);
                MessageBox.Show(
                    Properties.Resources.MSG_UPR02,
                    Properties.Resources.CMNstrMsgCaptionInfo,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return CommonDefine.SYNETIX_RESULT.NG;
            }
            return CommonDefine.SYNETIX_RESULT.OK;
        }

        /// <summary>
        /// Refreshes the controls from _paramEditInfo when bFlag is true. When it is false, it
        /// blanks the form, keeping only the model selection. Every listed text box is first reset
        /// to the normal colour, so no error mark survives either path.
        /// </summary>
        private void ApplyGUI(bool bFlag = true) {
            // TextBox
            foreach (TextBox _tb in _lstTextBox) {
                _tb.BackColor = CommonDefine.TbNormalColor;
            }
            // Each Apply method fills one group of controls from _paramEditInfo.
            if (bFlag) {
                ApplyModelType();
                ApplyMode();
                ApplyTorquData();
                ApplyAngleData();
                ApplyRPMData();
                ApplySnugPoint();
                ApplyStorageFull();
                ApplySupportFeatures();
                ApplyOthers();
            } else {
                // ComboBox
                comboBox_ModelType.SelectedIndex = _paramEditInfo.ToolModelType;
                // Every box in _lstTextBox is emptied. The two tolerance boxes are then cleared by
                // name as well.
                for (int i = 0; i < _lstTextBox.Count; i++) {
                    _lstTextBox[i].Text = "";
                }
                textBox_TorqueMaxTolerance.Text = "";
                textBox_TorqueMinTolerance.Text = "";
                // RadioButton
                SetRadioButtonUnCheck(_listRadioBtnToolMode);
                SetRadioButtonUnCheck(_listRadioBtnSnugMode);
                SetRadioButtonUnCheck(_listRadioBtnStorageFull);
                SetRadioButtonUnCheck(_listRadioBtnCrossThread);
                SetRadioButtonUnCheck(_listRadioBtnBuzzer);
                // All four check boxes are cleared along with the radio groups, so the blanked
                // form selects no option.
                checkBox_AngleShutoffMode.Checked = false;
                checkBox_RPMSpeedControl.Checked = false;
                checkBox_SupportCancelBeforeSnug.Checked = false;
                checkBox_SupportDisableReverse.Checked = false;
            }
        }

        /// <summary>
        /// Delegates to the shared helper, which restyles the button whenever its Enabled state
        /// changes.
        /// </summary>
        private void Button_EnabledChanged(object sender, EventArgs e) {
            CommonDefine.Button_EnabledChanged_COLOR(sender);
        }

        /// <summary>
        /// Reloads the parameter limits for the connected tool, snapshots and copies the form into
        /// _paramEditInfo, and raises ButtonClickEvent. No all-box check runs first, and the event
        /// is raised whatever SetParameterInfo returns.
        /// </summary>
        private void Button_TorqueSimulate_Click(object sender, EventArgs e) {
            editListParamRange = CommonDefine.GetParameterRange(connectToolNumIndex);
            SetParameterInfo(true);
            // The event arguments carry _paramEditInfo and differ from the graph button's only in
            // the first value: 0 here, 1 there.
            ButtonClickEvent.Invoke(this, new CommonDefine.ButtonClickEventArgs(0, -1, _paramEditInfo, 12, null));
        }

        /// <summary>
        /// Runs the full form check first. Any failing box shows MSG_FHD02 and stops before
        /// _paramEditInfo is touched.
        /// </summary>
        private void Button_SelectFromGraph_Click(object sender, EventArgs e) {
            if (false == TextBox_AllCheck()) {
                MessageBox.Show(
                    Properties.Resources.MSG_FHD02,
                    Properties.Resources.CMNstrMsgCaptionErr,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }
            // Passing false skips the snapshot, so _paramBeforeEditInfo keeps whatever it held
            // before this click.
            SetParameterInfo(false);
            ButtonClickEvent.Invoke(this, new CommonDefine.ButtonClickEventArgs(1, -1, _paramEditInfo, 12, null));
        }

        /// <summary>
        /// Any click on a wired radio button or check box marks the form as edited.
        /// </summary>
        private void RBCB_Clicked(object sender, EventArgs e) {
            bEditing = true;
        }

        /// <summary>
        /// Resets both torque offsets to the values in _initParam. The boxes show them converted to
        /// display units with two decimals, while _paramEditInfo gets the unconverted values
        /// directly, without going through TextBoxOffsetCTDT_Check.
        /// </summary>
        private void button_Default_Click(object sender, EventArgs e) {
            bEditing = true;
            double default_ctoffset = _initParam.TorqueOffsetCT;
            double default_dtoffset = _initParam.TorqueOffsetDT;
            textBox_TorqueOffsetCT.Text = CommonDefine.ChangeUnitTorqueVal(default_ctoffset).ToString("F2");
            textBox_TorqueOffsetDT.Text = CommonDefine.ChangeUnitTorqueVal(default_dtoffset).ToString("F2");
            _paramEditInfo.TorqueOffsetCT = default_ctoffset;
            _paramEditInfo.TorqueOffsetDT = default_dtoffset;
        }

        /// <summary>
        /// Turns a limit check box on or off for its text box. Unchecking saves the box's current
        /// value into listTempVal, shows a default and disables the box. Checking puts the saved
        /// value back and enables it. The torque limits also refresh their tolerance percentage
        /// boxes.
        /// </summary>
        private void CheckBox_Clicked(object sender, EventArgs e) {
            // In not-edit mode the click still updates the controls, but does not mark the form as
            // edited.
            if (!bNotEditMode) {
                bEditing = true;
            }
            CheckBox checkBox = (CheckBox)sender;
            bool isChecked = checkBox.Checked;
            TextBox tempTextBox = null;
            int listIndex = -1;
            double defaultTempVal = 0;
            // Each case picks the text box and the default shown while unchecked. Upper limits use
            // the range maximum and the lower torque limit uses the range minimum, both converted
            // to display units for torque. Lower angle limits use 0.
            switch (checkBox.Name) {
            case "checkBox_UpperTorqueLimit":
                tempTextBox = textBox_TorqueMax;
                listIndex = editListParamRange.FindIndex(n => n.Item == "UpperLimitTorque");
                defaultTempVal = CommonDefine.ChangeUnitTorqueVal(editListParamRange[listIndex].Max);
                break;
            case "checkBox_LowerTorqueLimit":
                tempTextBox = textBox_TorqueMin;
                listIndex = editListParamRange.FindIndex(n => n.Item == "LowerLimitTorque");
                defaultTempVal = CommonDefine.ChangeUnitTorqueVal(editListParamRange[listIndex].Min);
                break;
            case "checkBox_AngleNoLoadUpper":
                tempTextBox = textBox_AngleNoLoadMax;
                listIndex = editListParamRange.FindIndex(n => n.Item == "AngleNLUpperLimit");
                defaultTempVal = editListParamRange[listIndex].Max;
                break;
            case "checkBox_AngleNoLoadLower":
                tempTextBox = textBox_AngleNoLoadMin;
                listIndex = editListParamRange.FindIndex(n => n.Item == "AngleNLLowerLimit");
                defaultTempVal = 0;
                break;
            case "checkBox_AngleAfterSnugUpper":
                tempTextBox = textBox_AngleAfterSnugMax;
                listIndex = editListParamRange.FindIndex(n => n.Item == "AngleASUpperLimit");
                defaultTempVal = editListParamRange[listIndex].Max;
                break;
            case "checkBox_AngleAfterSnugLower":
                tempTextBox = textBox_AngleAfterSnugMin;
                listIndex = editListParamRange.FindIndex(n => n.Item == "AngleASLowerLimit");
                defaultTempVal = 0;
                break;
            }
            // A sender not named in the switch leaves tempTextBox null and changes nothing.
            if (null == tempTextBox) return;
            TEMP_SET_OF_TEXTBOX targetEnum;
            // The box's control name must also be a TEMP_SET_OF_TEXTBOX member; its numeric value
            // is the slot in listTempVal.
            if (!Enum.TryParse(tempTextBox.Name, out targetEnum)) return;
            int targetIndex = (int)targetEnum;
            // Checking restores the saved value. Torque slots hold converted values, so they are
            // converted back for display with one decimal; angle slots are shown as stored.
            if (isChecked) {
                if (targetIndex == (int)TEMP_SET_OF_TEXTBOX.textBox_TorqueMax) {
                    tempTextBox.Text = CommonDefine.ChangeUnitTorqueVal(listTempVal[targetIndex]).ToString("F1");
                    // The tolerance is the percentage of the saved limit over the target. For
                    // example, limit 11 and target 10 give (11 − 10) × 100 / 10 = "10.0".
                    textBox_TorqueMaxTolerance.Text = ((listTempVal[targetIndex] - _paramEditInfo.TorqueTarget) * 100 / _paramEditInfo.TorqueTarget).ToString("F1");
                } else if (targetIndex == (int)TEMP_SET_OF_TEXTBOX.textBox_TorqueMin) {
                    tempTextBox.Text = CommonDefine.ChangeUnitTorqueVal(listTempVal[targetIndex]).ToString("F1");
                    textBox_TorqueMinTolerance.Text = ((listTempVal[targetIndex] - _paramEditInfo.TorqueTarget) * 100 / _paramEditInfo.TorqueTarget).ToString("F1");
                } else {
                    tempTextBox.Text = listTempVal[targetIndex].ToString();
                }
            } else {
                // Unchecking saves what the box currently holds. Text that does not parse is
                // replaced by the default, so the slot always gets a number.
                double tempCurVal;
                if (!double.TryParse(tempTextBox.Text, out tempCurVal)) {
                    tempCurVal = defaultTempVal;
                }
                // Slots below 2 are handled as the two torque limits. They also update the
                // matching limit in _paramEditInfo with the converted current value.
                if (targetIndex < 2) {
                    if (targetIndex == (int)TEMP_SET_OF_TEXTBOX.textBox_TorqueMax) {
                        _paramEditInfo.TorqueMAXlimit = CommonDefine.ChangeNmTorqueVal(tempCurVal);
                        // While unchecked, the tolerance shows the default limit as a percentage
                        // of the target, matching the default now shown in the box.
                        textBox_TorqueMaxTolerance.Text = ((CommonDefine.ChangeNmTorqueVal(defaultTempVal) - _paramEditInfo.TorqueTarget) * 100 / _paramEditInfo.TorqueTarget).ToString("F1");
                    } else {
                        _paramEditInfo.TorqueMINlimit = CommonDefine.ChangeNmTorqueVal(tempCurVal);
                        textBox_TorqueMinTolerance.Text = ((CommonDefine.ChangeNmTorqueVal(defaultTempVal) - _paramEditInfo.TorqueTarget) * 100 / _paramEditInfo.TorqueTarget).ToString("F1");
                    }
                    // Torque slots keep the converted value, which is why the checked branch
                    // converts it back with ChangeUnitTorqueVal.
                    listTempVal[targetIndex] = CommonDefine.ChangeNmTorqueVal(tempCurVal);
                    tempTextBox.Text = defaultTempVal.ToString("F1");
                } else {
                    listTempVal[targetIndex] = tempCurVal;   
                    tempTextBox.Text = defaultTempVal.ToString();
                }
            }
            // Done last, so the box is enabled only while its limit is switched on, whichever
            // branch ran.
            tempTextBox.Enabled = isChecked;
        }

        /// <summary>
        /// Marking the wheel event handled stops the mouse wheel from changing the model selection.
        /// The cast requires the combo box to raise HandledMouseEventArgs.
        /// </summary>
        private void comboBox_ModelType_MouseWheel(object sender, MouseEventArgs e) {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        /// <summary>
        /// Hides the tooltip that the enter handler showed for this picture box.
        /// </summary>
        private void PictureBox_MouseLeave(object sender, EventArgs e) {
            toolTip_Parameter.Hide((PictureBox)sender);
        }

        /// <summary>
        /// Remembers the hovered picture box and its tooltip text in fields, then shows the tooltip
        /// 15 pixels right of and 30 pixels below the box's top-left corner.
        /// </summary>
        private void PictureBox_MouseEnter(object sender, EventArgs e) {
            pictureBox = (PictureBox)sender;
            strToolTip = toolTip_Parameter.GetToolTip(pictureBox);
            toolTip_Parameter.InitialDelay = 500;
            toolTip_Parameter.Show(strToolTip, pictureBox, 15, 30);
            toolTip_Parameter.StopTimerSub();
        }

        /// <summary>
        /// Sets every caption, label and tooltip in the form from the resources, then builds the
        /// radio button texts. Run it again after a resource change to refresh the form.
        /// </summary>
        public void SetAllTextInForm() {
            // Fonts are applied to every control before any text is set.
            CommonDefine.SetFont4AllControls(this);
            // Button
            button_TorqueSimulate.Text = Properties.Resources.CMNbtnSimulate;
            button_SelectFromGraph.Text = Properties.Resources.CMNbtnSelectFromGraph;
            button_Default.Text = Properties.Resources.CMNbtnDefault;
            // Model
            label_ModelNumber.Text = Properties.Resources.UPRlblModelNumber;
            // Mode
            label_ModeSetting.Text = Properties.Resources.UPRlblModeSetting;
            radioButton_Qualifier.Text = Properties.Resources.UPRrbtModeQualifier;
            radioButton_StandAlone.Text = Properties.Resources.UPRrbtModeStandAlone;
            radioButton_FMode.Text = Properties.Resources.UPRrbtModeF;
            // Torque
            label_ItemTorque.Text = Properties.Resources.UPRlblItemTorque;
            label_ShutOffTorque.Text = Properties.Resources.UPRlblShutOffTorque;
            checkBox_UpperTorqueLimit.Text = Properties.Resources.UPRlblUpperTorqueLimit;
            checkBox_LowerTorqueLimit.Text = Properties.Resources.UPRlblLowerTorqueLimit;
            label_UpperTolerance.Text = Properties.Resources.UPRlblUpperTolerance;
            label_LoweTolerance.Text = Properties.Resources.UPRlblLowerTolerance;
            label_Offset.Text = Properties.Resources.UPRlblOffset;
            label_OffsetSlope.Text = Properties.Resources.UPRlblOffsetSlope;
            label_OffsetIntercept.Text = Properties.Resources.UPRlblOffsetIntercept;
            // Angle
            label_ItemAngle.Text = Properties.Resources.UPRlblItemAngle;
            label_AngleNoLoad.Text = Properties.Resources.UPRlblAngleNoLoad;
            label_AngleAfterSnug.Text = Properties.Resources.UPRlblAngleAfterSnug;
            // The SUB_NEWLINE marker is removed so this resource shows on a single line.
            checkBox_AngleShutoffMode.Text = Properties.Resources.UPRchkAngleShutoffByAngleError.Replace(CommonDefine.SUB_NEWLINE, "");
            checkBox_AngleNoLoadUpper.Text = Properties.Resources.UPRlblAngleUpperLimit;
            checkBox_AngleNoLoadLower.Text = Properties.Resources.UPRlblAngleLowerLimit;
            checkBox_AngleAfterSnugUpper.Text = Properties.Resources.UPRlblAngleUpperLimit;
            checkBox_AngleAfterSnugLower.Text = Properties.Resources.UPRlblAngleLowerLimit;
            label_0.Text = Properties.Resources.CMNstrUnitDegree;
            label_1.Text = Properties.Resources.CMNstrUnitDegree;
            label_2.Text = Properties.Resources.CMNstrUnitDegree;
            label_3.Text = Properties.Resources.CMNstrUnitDegree;
            // RPM
            label_ItemRPM.Text = Properties.Resources.UPRlblItemRPM;
            label_RPMNoload.Text = Properties.Resources.UPRlblRPMNoLoad;
            checkBox_RPMSpeedControl.Text = Properties.Resources.UPRchkRPMSpeedControl;
            // Snug
            label_ItemSnugPoint.Text = Properties.Resources.UPRlblItemSnugPoint;
            label_SnuPointThreshold.Text = Properties.Resources.UPRlblSnugPointThreshold;
            label_SnuPointThresholdTorque.Text = Properties.Resources.UPRlblSnugPointThreshold;
            label_SnugPointStartAngle.Text = Properties.Resources.UPRlblSnugPointStartAngle;
            label_SnugPointDetectionLevel.Text = Properties.Resources.UPRrbtSnugPointDetectionLevel;
            radioButton_SnugPointPulseStarts.Text = Properties.Resources.UPRrbtSnugPointPulseStarts;
            radioButton_SnugPointInput.Text = Properties.Resources.UPRrbtSnugPointInput;
            radioButton_SnugPointTorque.Text = Properties.Resources.UPRrbtSnugPointTorque;
            // The snug input unit is built as the current torque unit, UNIT_PER, then the degree
            // unit.
            label_UnitSnugPointInput.Text = CommonDefine.StrTorqueUnit + CommonDefine.UNIT_PER + Properties.Resources.CMNstrUnitDegree;
            label_SnugPointAngleUnit.Text = Properties.Resources.CMNstrUnitDegree;
            // Storage
            label_StorageFull.Text = Properties.Resources.UPRlblStorageFull;
            radioButton_AutoDelete.Text = Properties.Resources.UPRrbtAutoDelete;
            radioButton_FasteningProhibited.Text = Properties.Resources.UPRrbtFasteningProhibited;
            // Support
            label_ItemSupport.Text = Properties.Resources.UPRlblItemSupport;
            label_SupportRundownError.Text = Properties.Resources.UPRlblSupportRundownError.Replace(CommonDefine.SUB_NEWLINE, "");
            label_SupportRetightening.Text = Properties.Resources.UPRlblSupportRetightening.Replace(CommonDefine.SUB_NEWLINE, "");
            label_SupportCrossThread.Text = Properties.Resources.UPRlblSupportCrossThread;
            label_SupportSnugTorqueDetection.Text = Properties.Resources.UPRlblSupportSnugTorqueDetection.Replace(CommonDefine.SUB_NEWLINE, "");
            checkBox_SupportDisableReverse.Text = Properties.Resources.UPRchkSupportDisableReverse;
            radioButton_SupportCrossThreadOff.Text = Properties.Resources.UPRrbtSupportThreadOff;
            radioButton_SupportCrossThreadSoftStartUP.Text = Properties.Resources.UPRrbtSupportThreadSoftStartUp;
            radioButton_SupportCrossThread360Reverse.Text = Properties.Resources.UPRrbtSupportThread360Reverse;
            checkBox_SupportCancelBeforeSnug.Text = Properties.Resources.UPRchkSupportCancelDataBeforeSnug.Replace(CommonDefine.SUB_NEWLINE, "");
            // Others
            label_OthersBuzzer.Text = Properties.Resources.UPRlblOthersBuzzer;
            radioButton_OthersBuzzerOff.Text = Properties.Resources.UPRrbtOthersBuzzerOff;
            radioButton_OthersBuzzerOK.Text = Properties.Resources.UPRrbtOthersBuzzerOK;
            radioButton_OthersBuzzerNOK.Text = Properties.Resources.UPRrbtOthersBuzzerNOK;
            // ToolTip
            toolTip_Parameter.SetToolTip(pictureBox_AngleError, Properties.Resources.HVW_UPR001);
            string strWork = string.Empty;
            strWork = Properties.Resources.HVW_UPR002_1;
            // The second part of a two-part tooltip is added on its own line only when its
            // resource is not empty, so an empty part leaves no blank trailing line.
            if (!Properties.Resources.HVW_UPR002_2.Equals("")) {
                strWork += System.Environment.NewLine + Properties.Resources.HVW_UPR002_2;
            }
            toolTip_Parameter.SetToolTip(pictureBox_VariableSpeed, strWork);
            // Multi-part tooltips join their resources with line breaks, one resource per line.
            strWork = Properties.Resources.HVW_UPR033 + System.Environment.NewLine + Properties.Resources.HVW_UPR034 + System.Environment.NewLine + Properties.Resources.HVW_UPR035;
            toolTip_Parameter.SetToolTip(pictureBox_StorageFull, strWork);
            strWork = Properties.Resources.HVW_UPR008 + System.Environment.NewLine
                + Properties.Resources.HVW_UPR009 + System.Environment.NewLine
                + Properties.Resources.HVW_UPR010 + System.Environment.NewLine;
            strWork += Properties.Resources.HVW_UPR011 + System.Environment.NewLine
                + Properties.Resources.HVW_UPR012 + System.Environment.NewLine
                + Properties.Resources.HVW_UPR013;
            toolTip_Parameter.SetToolTip(pictureBox_SnugPoint, strWork);
            strWork = Properties.Resources.HVW_UPR014 + System.Environment.NewLine
                + Properties.Resources.HVW_UPR015 + System.Environment.NewLine
                + Properties.Resources.HVW_UPR016;
            toolTip_Parameter.SetToolTip(pictureBox_Mode, strWork);
            toolTip_Parameter.SetToolTip(pictureBox_Offset, Properties.Resources.HVW_UPR017);
            strWork = Properties.Resources.HVW_UPR018_1;
            if (!Properties.Resources.HVW_UPR018_2.Equals("")) {
                strWork += System.Environment.NewLine + Properties.Resources.HVW_UPR018_2;
            }
            toolTip_Parameter.SetToolTip(pictureBox_CT, strWork);
            strWork = Properties.Resources.HVW_UPR019_1;
            if (!Properties.Resources.HVW_UPR019_2.Equals("")) {
                strWork += System.Environment.NewLine + Properties.Resources.HVW_UPR019_2;
            }
            toolTip_Parameter.SetToolTip(pictureBox_DT, strWork);
            strWork = Properties.Resources.HVW_UPR020 + System.Environment.NewLine
                + Properties.Resources.HVW_UPR021 + System.Environment.NewLine
                + Properties.Resources.HVW_UPR022 + System.Environment.NewLine;
            strWork += Properties.Resources.HVW_UPR023;
            toolTip_Parameter.SetToolTip(pictureBox_Buzzer, strWork);
            toolTip_Parameter.SetToolTip(pictureBox_NoLoadSpeed, Properties.Resources.HVW_UPR024);
            strWork = Properties.Resources.HVW_UPR025 + System.Environment.NewLine
                + Properties.Resources.HVW_UPR026 + System.Environment.NewLine
                + Properties.Resources.HVW_UPR027 + System.Environment.NewLine;
            strWork += Properties.Resources.HVW_UPR028;
            toolTip_Parameter.SetToolTip(pictureBox_CrossThreadReduction, strWork);
            strWork = Properties.Resources.HVW_UPR029_1;
            if (!Properties.Resources.HVW_UPR029_2.Equals("")) {
                strWork += System.Environment.NewLine + Properties.Resources.HVW_UPR029_2;
            }
            toolTip_Parameter.SetToolTip(pictureBox_Retightening, strWork);
            strWork = Properties.Resources.HVW_UPR030_1;
            if (!Properties.Resources.HVW_UPR030_2.Equals("")) {
                strWork += System.Environment.NewLine + Properties.Resources.HVW_UPR030_2;
            }
            toolTip_Parameter.SetToolTip(pictureBox_RundownError, strWork);
            strWork = Properties.Resources.HVW_UPR031_1;
            if (!Properties.Resources.HVW_UPR031_2.Equals("")) {
                strWork += System.Environment.NewLine + Properties.Resources.HVW_UPR031_2;
            }
            toolTip_Parameter.SetToolTip(pictureBox_IgnoreRundown, strWork);
            strWork = Properties.Resources.HVW_UPR032_1;
            if (!Properties.Resources.HVW_UPR032_2.Equals("")) {
                strWork += System.Environment.NewLine + Properties.Resources.HVW_UPR032_2;
            }
            toolTip_Parameter.SetToolTip(pictureBox_DetectionDelay, strWork);
            // Called last, after all captions are set.
            CreateRadioButtonText();
        }
    }
}
