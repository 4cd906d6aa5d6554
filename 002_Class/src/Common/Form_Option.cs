/*
 * Shows and edits the application's display options in a modal dialog. The constructor loads a
 * SettingInfo into radio buttons and check boxes, then applies localized text. When Done is
 * clicked, the control states are written back into the same SettingInfo, a few values are also
 * copied into CommonDefine statics, and the result is handed to the owning Form_Main. A
 * CheckedChanged handler ties the Parameter-tab check boxes to their History-tab counterparts, so
 * the order in which the constructor sets check boxes matters.
 */
using System;
using System.Windows.Forms;

namespace SYNETIX
{
    public partial class Form_Option : Form
    {
        /// <summary>
        /// Holds the settings this dialog reads and edits. The constructor replaces this initial
        /// instance with the one passed in, and Done writes the user's choices into it.
        /// </summary>
        SettingInfo clsSetting = new SettingInfo();

        public Form_Option(SettingInfo clsSinfo)
        {
            InitializeComponent();

            /** Setting value process **/
            this.clsSetting = clsSinfo;           // Global setting data

            // Language code 0 selects Japanese and 1 selects English. Any other value leaves both
            // buttons unchecked. If Done is then clicked, Language keeps its old value because
            // neither branch there matches.
            if (clsSetting.Language == 0)
            {
                radioButton_Japanese.Checked = true;
            }
            else if (clsSetting.Language == 1)
            {
                radioButton_English.Checked = true;
            }

            // Unit codes 0 to 4 map in order to Nm, In.lbs, Ft.lbs, kgf·m and kgf·cm.
            // button_Done_Click uses the same mapping, so any change must be made in both places.
            if (clsSetting.Unit == 0)
            {
                radioButton_Nm.Checked = true;
            }
            else if (clsSetting.Unit == 1)
            {
                radioButton_Inlbs.Checked = true;
            }
            else if (clsSetting.Unit == 2)
            {
                radioButton_Ftlbs.Checked = true;
            }
            else if (clsSetting.Unit == 3)
            {
                radioButton_kgfm.Checked = true;
            }
            else if (clsSetting.Unit == 4)
            {
                radioButton_kgfcm.Checked = true;
            }

            // ActiveTab 1 means the Parameter tab and 0 means the History tab, even though History
            // is listed first on screen.
            if (clsSetting.ActiveTab == 1)
            {
                radioButton_TabParameter.Checked = true;
            }
            else if (clsSetting.ActiveTab == 0)
            {
                radioButton_TabHistory.Checked = true;
            }

            // Csv code 0 means comma and 1 means semicolon.
            if (clsSetting.Csv == 0)
            {
                radioButton_Comma.Checked = true;
            }
            else if (clsSetting.Csv == 1)
            {
                radioButton_Semicolon.Checked = true;
            }

            // These assignments raise checkBox_CheckedChanged for torque, angle, RPM, snug point
            // and offset when the value changes, and that handler overwrites the linked History
            // check boxes. For that reason these lines must run before the History boxes are
            // loaded.
            checkBox_ParameterTorque.Checked = clsSetting.ShowTorque;
            checkBox_ParameterAngle.Checked = clsSetting.ShowAngle;
            checkBox_RPM.Checked = clsSetting.ShowRPM;
            checkBox_SnugPoint.Checked = clsSetting.ShowSnugPoint;
            checkBox_StorageFull.Checked = clsSetting.ShowStorageFull;
            checkBox_SupportFeatures.Checked = clsSetting.ShowSupportFeatures;
            checkBox_Others.Checked = clsSetting.ShowOthers;
            checkBox_ParameterOffset.Checked = clsSetting.ShowParamOffsetCTDT;

            // These are loaded after the Parameter boxes so that the stored History values replace
            // whatever the CheckedChanged handler copied into them moments earlier.
            checkBox_NOKmessage.Checked = clsSetting.ShowNOKmessage;
            checkBox_HistoryTargetTorque.Checked = clsSetting.ShowTorqueTarget;
            checkBox_HistoryTorqueMaxMin.Checked = clsSetting.ShowTorqueMaxMinLimit;
            checkBox_HistoryTorqueCTDT.Checked = clsSetting.ShowTorqueOffsetCTDT;
            checkBox_HistoryAngleNoLoadMaxMin.Checked = clsSetting.ShowAngleNoLoadMaxMin;
            checkBox_HistoryAngleAfterSnugMaxMin.Checked = clsSetting.ShowAngleAfterSnugMaxMin;
            checkBox_PulseNO.Checked = clsSetting.ShowPulseNumber;
            checkBox_FasteningTime.Checked = clsSetting.ShowFasteningTime;
            checkBox_BatteryLevel.Checked = clsSetting.ShowBatteryLevel;
            checkBox_RPM_His.Checked = clsSetting.ShowRPM_his;
            checkBox_SnugPoint_His.Checked = clsSetting.ShowSnugPoint_his;
            checkBox_Others_His.Checked = clsSetting.ShowOthers_his;
            checkBox_ErrorMessage.Checked = clsSetting.ShowErrorMessage;

            // The Offset box is usable only while Torque is shown. This sets the starting state;
            // afterwards checkBox_CheckedChanged keeps it in step.
            checkBox_ParameterOffset.Enabled = clsSetting.ShowTorque;

            // SetAllTextInForm replaces the designer's fixed texts with resource strings, so it
            // has to run after InitializeComponent has created the controls.
            SetAllTextInForm();

            // Set focus on button inside setting form window
            this.ActiveControl = button_Cancel;
        }

        /// <summary>
        /// Closes the dialog without copying anything back, because only button_Done_Click writes
        /// control states into clsSetting.
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e) => Close();

        /// <summary>
        /// Runs before the dialog closes: the Done button's DialogResult is OK in the designer, so
        /// the form closes once this handler returns.
        /// </summary>
        private void button_Done_Click(object sender, EventArgs e)
        {
            var stgInfo = new SettingInfo();
            // With no owner, mainform is null and nothing is saved. An owner that is not a
            // Form_Main makes this cast throw.
            Form_Main mainform = (Form_Main)Owner;

            if (mainform != null)
            {
                // Language
                if (radioButton_Japanese.Checked)
                {
                    clsSetting.Language = 0;
                }
                else if (radioButton_English.Checked)
                {
                    clsSetting.Language = 1;
                }

                // Unit
                if (radioButton_Nm.Checked)
                {
                    clsSetting.Unit = 0;
                }
                else if (radioButton_Inlbs.Checked)
                {
                    clsSetting.Unit = 1;
                }
                else if (radioButton_Ftlbs.Checked)
                {
                    clsSetting.Unit = 2;
                }
                else if (radioButton_kgfm.Checked)
                {
                    clsSetting.Unit = 3;
                }
                else if (radioButton_kgfcm.Checked)
                {
                    clsSetting.Unit = 4;
                }

                // Mirrors the chosen unit code into a CommonDefine static. For example, selecting
                // kgf·m stores 3 both here and in clsSetting.Unit.
                CommonDefine.UnitSelNo = clsSetting.Unit;

                // Tab
                if (radioButton_TabParameter.Checked)
                {
                    clsSetting.ActiveTab = 1;
                }
                else if (radioButton_TabHistory.Checked)
                {
                    clsSetting.ActiveTab = 0;
                }

                // Csv separator
                if (radioButton_Comma.Checked)
                {
                    clsSetting.Csv = 0;
                }
                else if (radioButton_Semicolon.Checked)
                {
                    clsSetting.Csv = 1;
                }
                // Mirrors the separator code into CommonDefine as well, so comma gives 0 and
                // semicolon gives 1.
                CommonDefine.Csv = clsSetting.Csv;

                // Parameter Show/Hide Setting
                clsSetting.ShowTorque = checkBox_ParameterTorque.Checked;
                clsSetting.ShowAngle = checkBox_ParameterAngle.Checked;
                clsSetting.ShowRPM = checkBox_RPM.Checked;
                clsSetting.ShowSnugPoint = checkBox_SnugPoint.Checked;
                clsSetting.ShowStorageFull = checkBox_StorageFull.Checked;
                clsSetting.ShowSupportFeatures = checkBox_SupportFeatures.Checked;
                clsSetting.ShowOthers = checkBox_Others.Checked;
                clsSetting.ShowParamOffsetCTDT = checkBox_ParameterOffset.Checked;

                clsSetting.ShowNOKmessage = checkBox_NOKmessage.Checked;
                clsSetting.ShowTorqueTarget = checkBox_HistoryTargetTorque.Checked;
                clsSetting.ShowTorqueMaxMinLimit = checkBox_HistoryTorqueMaxMin.Checked;
                clsSetting.ShowTorqueOffsetCTDT = checkBox_HistoryTorqueCTDT.Checked;
                clsSetting.ShowAngleNoLoadMaxMin = checkBox_HistoryAngleNoLoadMaxMin.Checked;
                clsSetting.ShowAngleAfterSnugMaxMin = checkBox_HistoryAngleAfterSnugMaxMin.Checked;
                clsSetting.ShowPulseNumber = checkBox_PulseNO.Checked;
                clsSetting.ShowFasteningTime = checkBox_FasteningTime.Checked;
                clsSetting.ShowBatteryLevel = checkBox_BatteryLevel.Checked;
                clsSetting.ShowRPM_his = checkBox_RPM_His.Checked;
                clsSetting.ShowSnugPoint_his = checkBox_SnugPoint_His.Checked;
                clsSetting.ShowOthers_his = checkBox_Others_His.Checked;
                clsSetting.ShowErrorMessage = checkBox_ErrorMessage.Checked;

                // Offset
                CommonDefine.ShowOffsetParam = clsSetting.ShowParamOffsetCTDT;

                // Pass settings info to main form
                mainform.SettingInformation = clsSetting;
            }
        }

        /// <summary>
        /// Finds which box changed by removing the "checkBox_" prefix from the control's Name and
        /// switching on the rest, so renaming a control in the designer breaks the match. For
        /// example, checkBox_RPM becomes "RPM" and sets checkBox_RPM_His to the same state. Only
        /// the Parameter-tab boxes wired in the designer reach this handler.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chkbox = (CheckBox)sender;
            bool chkState = chkbox.Checked;
            string strChkName = chkbox.Name.Replace("checkBox_", "");

            switch (strChkName)
            {
                case "ParameterTorque":
                    // Torque
                    checkBox_HistoryTargetTorque.Checked = chkState;
                    checkBox_HistoryTorqueMaxMin.Checked = chkState;
                    // The Offset box is enabled only while Torque is checked.
                    checkBox_ParameterOffset.Enabled = chkState;
                    // Unchecking Torque also clears the Slope/Intercept History box. Re-checking
                    // Torque calls this handler again with the Offset box, which copies Offset's
                    // current state into that History box. For example, if Offset is checked,
                    // Slope/Intercept becomes checked.
                    if (chkState == false)
                    {
                        checkBox_HistoryTorqueCTDT.Checked = chkState;
                    }
                    else
                    {
                        checkBox_CheckedChanged(checkBox_ParameterOffset, e);
                    }
                    break;

                case "ParameterAngle":
                    // Angle
                    checkBox_HistoryAngleNoLoadMaxMin.Checked = chkState;
                    checkBox_HistoryAngleAfterSnugMaxMin.Checked = chkState;
                    break;

                case "SnugPoint":
                    // Snug Point
                    checkBox_SnugPoint_His.Checked = chkState;
                    break;

                case "RPM":
                    // RPM
                    checkBox_RPM_His.Checked = chkState;
                    break;

                // Offset drives the Slope/Intercept History box directly.
                case "ParameterOffset":
                    // Offset
                    checkBox_HistoryTorqueCTDT.Checked = chkState;
                    break;
            }
        }

        /// <summary>
        /// Applies the common font to every control first, then sets each visible caption from the
        /// resource strings, which replaces the designer text.
        /// </summary>
        private void SetAllTextInForm()
        {
            CommonDefine.SetFont4AllControls(this);
            Text = Properties.Resources.FONfrmTitle;                        //--- Option

            // Tab pages are addressed by index, and the designer adds them in the order Basic,
            // History, Parameter. Reordering the pages would put the wrong titles on them.
            tabControl_Option.TabPages[0].Text = Properties.Resources.FONtabBasic;
            tabControl_Option.TabPages[1].Text = Properties.Resources.FONtabHistory;
            tabControl_Option.TabPages[2].Text = Properties.Resources.FONtabParameter;

            //--- ボタン表示 ---
            button_Done.Text = Properties.Resources.CMNbtnOK;               //--- "Done"
            button_Cancel.Text = Properties.Resources.CMNbtnCanccel;            //--- "Cancel

            //--- Basic Setting表示
            label_Lang.Text = Properties.Resources.FONlblLanguage;          //--- "Language"
            radioButton_Japanese.Text = Properties.Resources.FONlblJapanese;    //--- "日本語"
            radioButton_English.Text = Properties.Resources.FONlblEnglish;      //--- "English"

            label_Unit.Text = Properties.Resources.FONlblUnit;              //--- "Unit"

            label_DefaultTab.Text = Properties.Resources.FONlblDefaultTab;
            // The default-tab buttons reuse the tab-title strings so their wording matches the
            // tabs themselves.
            radioButton_TabHistory.Text = Properties.Resources.FONtabHistory;
            radioButton_TabParameter.Text = Properties.Resources.FONtabParameter;

            label_Csv.Text = Properties.Resources.FONlblCsv;              //--- "CSV Separator"
            radioButton_Comma.Text = Properties.Resources.FONlblComma;
            radioButton_Semicolon.Text = Properties.Resources.FONlblSemicolon;

            //--- Parameter Page ---
            groupBox_ParamTorque.Text = Properties.Resources.FONgrpTorque;             //--- "Torque"
            label_ParaShowItem.Text = Properties.Resources.FONlblShowItems;          //--- "Show Items"
            checkBox_ParameterTorque.Text = Properties.Resources.FONchkTorque;         //--- "Torque"
            checkBox_ParameterAngle.Text = Properties.Resources.FONchkAngle;          //--- "Angle"
            checkBox_RPM.Text = Properties.Resources.FONchkRPM;                        //--- "RPM"
            checkBox_SnugPoint.Text = Properties.Resources.FONchkSnugPoint;            //--- "SnugPoint"
            checkBox_StorageFull.Text = Properties.Resources.UPRlblStorageFull;        //--- "Storage Option When Limit Reached"
            checkBox_SupportFeatures.Text = Properties.Resources.FONchkSupport;        //--- "Additional Features
            checkBox_Others.Text = Properties.Resources.FONchkOthers;                  //--- "Others"
            checkBox_ParameterOffset.Text = Properties.Resources.UPRlblOffset;         //--- "Offset"

            //--- History Page ---
            label_HisShowItem.Text = Properties.Resources.FONlblShowItems;               //--- "Show Items"
            checkBox_NOKmessage.Text = Properties.Resources.FONchkNOKMessage;            //--- "NOK Message"

            groupBox_Torque.Text = Properties.Resources.FONgrpTorque;                    //--- "Torque"
            checkBox_HistoryTargetTorque.Text = Properties.Resources.FONchkShutoffTorque;    //--- "Shut-off Torque"
            checkBox_HistoryTorqueMaxMin.Text = Properties.Resources.FONchkUpperLowerLimit;  //--- "Upper/Lower Limit"
            checkBox_HistoryTorqueCTDT.Text = Properties.Resources.FONchkSlopeIntecept;      //--- "Slope/Intecept"

            groupBox_Angle.Text = Properties.Resources.FONgrpAngle;                         //--- "Angle"
            checkBox_HistoryAngleNoLoadMaxMin.Text = Properties.Resources.FONchkUpperLowerNoLoad;  //--- "Upper Lower Limit (NoLoad)"
            checkBox_HistoryAngleAfterSnugMaxMin.Text = Properties.Resources.FONchkUpperLowerAfterSnug;   //--- "Upper Lower Limit (After Snug)"

            checkBox_PulseNO.Text = Properties.Resources.FONchkNumberPulse;             //--- "Numbers of Pulse"
            checkBox_FasteningTime.Text = Properties.Resources.FONchkFasteningTime;     //--- "Fastening Time"
            checkBox_BatteryLevel.Text = Properties.Resources.FONchkBatteryLevel;       //--- "Battery Level"

            // The History tab's group box reuses the Parameter tab title string.
            groupBox_Parameter.Text = Properties.Resources.FONtabParameter;                 //--- "Parameter"
            checkBox_RPM_His.Text = Properties.Resources.UPRlblRPMNoLoad;                //--- "No Load Speed"
            checkBox_SnugPoint_His.Text = Properties.Resources.UPRlblItemSnugPoint;      //--- "Snug Point Detect"
            checkBox_Others_His.Text = Properties.Resources.FONchkOthers_His;            //--- "Others"

            checkBox_ErrorMessage.Text = Properties.Resources.FONchkErrorMessage;        //--- Error Message
        }
    }
}
