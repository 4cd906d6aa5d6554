using System.Drawing;
using System.Windows.Forms;

namespace SYNETIX
{
    partial class Form_Option
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl_Option = new System.Windows.Forms.TabControl();
            this.tabPage_Basic = new System.Windows.Forms.TabPage();
            this.panel_Csv = new System.Windows.Forms.Panel();
            this.radioButton_Semicolon = new System.Windows.Forms.RadioButton();
            this.radioButton_Comma = new System.Windows.Forms.RadioButton();
            this.label_Csv = new System.Windows.Forms.Label();
            this.panel_Tab = new System.Windows.Forms.Panel();
            this.radioButton_TabParameter = new System.Windows.Forms.RadioButton();
            this.radioButton_TabHistory = new System.Windows.Forms.RadioButton();
            this.label_DefaultTab = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_kgfcm = new System.Windows.Forms.RadioButton();
            this.radioButton_kgfm = new System.Windows.Forms.RadioButton();
            this.radioButton_Ftlbs = new System.Windows.Forms.RadioButton();
            this.radioButton_Inlbs = new System.Windows.Forms.RadioButton();
            this.radioButton_Nm = new System.Windows.Forms.RadioButton();
            this.label_Unit = new System.Windows.Forms.Label();
            this.panel_Language = new System.Windows.Forms.Panel();
            this.radioButton_English = new System.Windows.Forms.RadioButton();
            this.radioButton_Japanese = new System.Windows.Forms.RadioButton();
            this.label_Lang = new System.Windows.Forms.Label();
            this.tabPage_History = new System.Windows.Forms.TabPage();
            this.groupBox_Parameter = new System.Windows.Forms.GroupBox();
            this.checkBox_Others_His = new System.Windows.Forms.CheckBox();
            this.checkBox_HistoryTorqueCTDT = new System.Windows.Forms.CheckBox();
            this.checkBox_RPM_His = new System.Windows.Forms.CheckBox();
            this.checkBox_SnugPoint_His = new System.Windows.Forms.CheckBox();
            this.groupBox_Angle = new System.Windows.Forms.GroupBox();
            this.checkBox_HistoryAngleAfterSnugMaxMin = new System.Windows.Forms.CheckBox();
            this.checkBox_HistoryAngleNoLoadMaxMin = new System.Windows.Forms.CheckBox();
            this.groupBox_Torque = new System.Windows.Forms.GroupBox();
            this.checkBox_HistoryTorqueMaxMin = new System.Windows.Forms.CheckBox();
            this.checkBox_HistoryTargetTorque = new System.Windows.Forms.CheckBox();
            this.checkBox_ErrorMessage = new System.Windows.Forms.CheckBox();
            this.checkBox_BatteryLevel = new System.Windows.Forms.CheckBox();
            this.checkBox_FasteningTime = new System.Windows.Forms.CheckBox();
            this.checkBox_PulseNO = new System.Windows.Forms.CheckBox();
            this.checkBox_NOKmessage = new System.Windows.Forms.CheckBox();
            this.label_HisShowItem = new System.Windows.Forms.Label();
            this.tabPage_Parameter = new System.Windows.Forms.TabPage();
            this.groupBox_ParamTorque = new System.Windows.Forms.GroupBox();
            this.checkBox_ParameterOffset = new System.Windows.Forms.CheckBox();
            this.checkBox_ParameterTorque = new System.Windows.Forms.CheckBox();
            this.checkBox_Others = new System.Windows.Forms.CheckBox();
            this.checkBox_SupportFeatures = new System.Windows.Forms.CheckBox();
            this.checkBox_StorageFull = new System.Windows.Forms.CheckBox();
            this.checkBox_SnugPoint = new System.Windows.Forms.CheckBox();
            this.checkBox_RPM = new System.Windows.Forms.CheckBox();
            this.checkBox_ParameterAngle = new System.Windows.Forms.CheckBox();
            this.label_ParaShowItem = new System.Windows.Forms.Label();
            this.button_Done = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl_Option.SuspendLayout();
            this.tabPage_Basic.SuspendLayout();
            this.panel_Csv.SuspendLayout();
            this.panel_Tab.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_Language.SuspendLayout();
            this.tabPage_History.SuspendLayout();
            this.groupBox_Parameter.SuspendLayout();
            this.groupBox_Angle.SuspendLayout();
            this.groupBox_Torque.SuspendLayout();
            this.tabPage_Parameter.SuspendLayout();
            this.groupBox_ParamTorque.SuspendLayout();
            this.SuspendLayout();
            //
            // pictureBox1
            //
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 589);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(486, 48);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            //
            // tabControl_Option
            //
            this.tabControl_Option.Controls.Add(this.tabPage_Basic);
            this.tabControl_Option.Controls.Add(this.tabPage_History);
            this.tabControl_Option.Controls.Add(this.tabPage_Parameter);
            this.tabControl_Option.Font = new System.Drawing.Font("Nirmala UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.tabControl_Option.ItemSize = new System.Drawing.Size(100, 25);
            this.tabControl_Option.Location = new System.Drawing.Point(12, 12);
            this.tabControl_Option.Multiline = true;
            this.tabControl_Option.Name = "tabControl_Option";
            this.tabControl_Option.SelectedIndex = 0;
            this.tabControl_Option.Size = new System.Drawing.Size(462, 566);
            this.tabControl_Option.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl_Option.TabIndex = 0;
            //
            // tabPage_Basic
            //
            this.tabPage_Basic.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_Basic.Controls.Add(this.panel_Csv);
            this.tabPage_Basic.Controls.Add(this.panel_Tab);
            this.tabPage_Basic.Controls.Add(this.panel1);
            this.tabPage_Basic.Controls.Add(this.panel_Language);
            this.tabPage_Basic.Location = new System.Drawing.Point(4, 29);
            this.tabPage_Basic.Name = "tabPage_Basic";
            this.tabPage_Basic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Basic.Size = new System.Drawing.Size(454, 533);
            this.tabPage_Basic.TabIndex = 0;
            this.tabPage_Basic.Text = "Basic Settings";
            //
            // panel_Csv
            //
            this.panel_Csv.Controls.Add(this.radioButton_Semicolon);
            this.panel_Csv.Controls.Add(this.radioButton_Comma);
            this.panel_Csv.Controls.Add(this.label_Csv);
            this.panel_Csv.Location = new System.Drawing.Point(6, 414);
            this.panel_Csv.Name = "panel_Csv";
            this.panel_Csv.Size = new System.Drawing.Size(442, 112);
            this.panel_Csv.TabIndex = 40;
            this.panel_Csv.TabStop = true;
            //
            // radioButton_Semicolon
            //
            this.radioButton_Semicolon.AutoSize = true;
            this.radioButton_Semicolon.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_Semicolon.Location = new System.Drawing.Point(49, 72);
            this.radioButton_Semicolon.Name = "radioButton_Semicolon";
            this.radioButton_Semicolon.Size = new System.Drawing.Size(106, 22);
            this.radioButton_Semicolon.TabIndex = 42;
            this.radioButton_Semicolon.TabStop = true;
            this.radioButton_Semicolon.Text = "Semicolon";
            this.radioButton_Semicolon.UseVisualStyleBackColor = true;
            //
            // radioButton_Comma
            //
            this.radioButton_Comma.AutoSize = true;
            this.radioButton_Comma.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_Comma.Location = new System.Drawing.Point(49, 48);
            this.radioButton_Comma.Name = "radioButton_Comma";
            this.radioButton_Comma.Size = new System.Drawing.Size(89, 22);
            this.radioButton_Comma.TabIndex = 41;
            this.radioButton_Comma.TabStop = true;
            this.radioButton_Comma.Text = "Comma";
            this.radioButton_Comma.UseVisualStyleBackColor = true;
            //
            // label_Csv
            //
            this.label_Csv.AutoSize = true;
            this.label_Csv.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label_Csv.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_Csv.Location = new System.Drawing.Point(14, 15);
            this.label_Csv.Name = "label_Csv";
            this.label_Csv.Size = new System.Drawing.Size(116, 18);
            this.label_Csv.TabIndex = 0;
            this.label_Csv.Text = "CSV separator";
            //
            // panel_Tab
            //
            this.panel_Tab.Controls.Add(this.radioButton_TabParameter);
            this.panel_Tab.Controls.Add(this.radioButton_TabHistory);
            this.panel_Tab.Controls.Add(this.label_DefaultTab);
            this.panel_Tab.Location = new System.Drawing.Point(6, 304);
            this.panel_Tab.Name = "panel_Tab";
            this.panel_Tab.Size = new System.Drawing.Size(442, 105);
            this.panel_Tab.TabIndex = 30;
            this.panel_Tab.TabStop = true;
            //
            // radioButton_TabParameter
            //
            this.radioButton_TabParameter.AutoSize = true;
            this.radioButton_TabParameter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_TabParameter.Location = new System.Drawing.Point(49, 72);
            this.radioButton_TabParameter.Name = "radioButton_TabParameter";
            this.radioButton_TabParameter.Size = new System.Drawing.Size(107, 22);
            this.radioButton_TabParameter.TabIndex = 31;
            this.radioButton_TabParameter.TabStop = true;
            this.radioButton_TabParameter.Text = "Parameter";
            this.radioButton_TabParameter.UseVisualStyleBackColor = true;
            //
            // radioButton_TabHistory
            //
            this.radioButton_TabHistory.AutoSize = true;
            this.radioButton_TabHistory.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_TabHistory.Location = new System.Drawing.Point(49, 48);
            this.radioButton_TabHistory.Name = "radioButton_TabHistory";
            this.radioButton_TabHistory.Size = new System.Drawing.Size(82, 22);
            this.radioButton_TabHistory.TabIndex = 32;
            this.radioButton_TabHistory.TabStop = true;
            this.radioButton_TabHistory.Text = "History";
            this.radioButton_TabHistory.UseVisualStyleBackColor = true;
            //
            // label_DefaultTab
            //
            this.label_DefaultTab.AutoSize = true;
            this.label_DefaultTab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label_DefaultTab.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_DefaultTab.Location = new System.Drawing.Point(14, 15);
            this.label_DefaultTab.Name = "label_DefaultTab";
            this.label_DefaultTab.Size = new System.Drawing.Size(90, 18);
            this.label_DefaultTab.TabIndex = 0;
            this.label_DefaultTab.Text = "Default Tab";
            //
            // panel1
            //
            this.panel1.Controls.Add(this.radioButton_kgfcm);
            this.panel1.Controls.Add(this.radioButton_kgfm);
            this.panel1.Controls.Add(this.radioButton_Ftlbs);
            this.panel1.Controls.Add(this.radioButton_Inlbs);
            this.panel1.Controls.Add(this.radioButton_Nm);
            this.panel1.Controls.Add(this.label_Unit);
            this.panel1.Location = new System.Drawing.Point(6, 117);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(442, 183);
            this.panel1.TabIndex = 20;
            this.panel1.TabStop = true;
            //
            // radioButton_kgfcm
            //
            this.radioButton_kgfcm.AutoSize = true;
            this.radioButton_kgfcm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_kgfcm.Location = new System.Drawing.Point(49, 144);
            this.radioButton_kgfcm.Name = "radioButton_kgfcm";
            this.radioButton_kgfcm.Size = new System.Drawing.Size(83, 22);
            this.radioButton_kgfcm.TabIndex = 25;
            this.radioButton_kgfcm.TabStop = true;
            this.radioButton_kgfcm.Text = "kgf・cm";
            this.radioButton_kgfcm.UseVisualStyleBackColor = true;
            //
            // radioButton_kgfm
            //
            this.radioButton_kgfm.AutoSize = true;
            this.radioButton_kgfm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_kgfm.Location = new System.Drawing.Point(49, 120);
            this.radioButton_kgfm.Name = "radioButton_kgfm";
            this.radioButton_kgfm.Size = new System.Drawing.Size(75, 22);
            this.radioButton_kgfm.TabIndex = 24;
            this.radioButton_kgfm.TabStop = true;
            this.radioButton_kgfm.Text = "kgf・m";
            this.radioButton_kgfm.UseVisualStyleBackColor = true;
            //
            // radioButton_Ftlbs
            //
            this.radioButton_Ftlbs.AutoSize = true;
            this.radioButton_Ftlbs.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_Ftlbs.Location = new System.Drawing.Point(49, 96);
            this.radioButton_Ftlbs.Name = "radioButton_Ftlbs";
            this.radioButton_Ftlbs.Size = new System.Drawing.Size(69, 22);
            this.radioButton_Ftlbs.TabIndex = 23;
            this.radioButton_Ftlbs.TabStop = true;
            this.radioButton_Ftlbs.Text = "Ft.lbs";
            this.radioButton_Ftlbs.UseVisualStyleBackColor = true;
            //
            // radioButton_Inlbs
            //
            this.radioButton_Inlbs.AutoSize = true;
            this.radioButton_Inlbs.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_Inlbs.Location = new System.Drawing.Point(49, 72);
            this.radioButton_Inlbs.Name = "radioButton_Inlbs";
            this.radioButton_Inlbs.Size = new System.Drawing.Size(68, 22);
            this.radioButton_Inlbs.TabIndex = 22;
            this.radioButton_Inlbs.TabStop = true;
            this.radioButton_Inlbs.Text = "In.lbs";
            this.radioButton_Inlbs.UseVisualStyleBackColor = true;
            //
            // radioButton_Nm
            //
            this.radioButton_Nm.AutoSize = true;
            this.radioButton_Nm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_Nm.Location = new System.Drawing.Point(49, 48);
            this.radioButton_Nm.Name = "radioButton_Nm";
            this.radioButton_Nm.Size = new System.Drawing.Size(55, 22);
            this.radioButton_Nm.TabIndex = 21;
            this.radioButton_Nm.TabStop = true;
            this.radioButton_Nm.Text = "Nm";
            this.radioButton_Nm.UseVisualStyleBackColor = true;
            //
            // label_Unit
            //
            this.label_Unit.AutoSize = true;
            this.label_Unit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label_Unit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_Unit.Location = new System.Drawing.Point(14, 15);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(37, 18);
            this.label_Unit.TabIndex = 0;
            this.label_Unit.Text = "Unit";
            //
            // panel_Language
            //
            this.panel_Language.Controls.Add(this.radioButton_English);
            this.panel_Language.Controls.Add(this.radioButton_Japanese);
            this.panel_Language.Controls.Add(this.label_Lang);
            this.panel_Language.Location = new System.Drawing.Point(6, 6);
            this.panel_Language.Name = "panel_Language";
            this.panel_Language.Size = new System.Drawing.Size(442, 105);
            this.panel_Language.TabIndex = 10;
            this.panel_Language.TabStop = true;
            //
            // radioButton_English
            //
            this.radioButton_English.AutoSize = true;
            this.radioButton_English.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_English.Location = new System.Drawing.Point(49, 48);
            this.radioButton_English.Name = "radioButton_English";
            this.radioButton_English.Size = new System.Drawing.Size(79, 22);
            this.radioButton_English.TabIndex = 11;
            this.radioButton_English.TabStop = true;
            this.radioButton_English.Text = "English";
            this.radioButton_English.UseVisualStyleBackColor = true;
            //
            // radioButton_Japanese
            //
            this.radioButton_Japanese.AutoSize = true;
            this.radioButton_Japanese.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.radioButton_Japanese.Location = new System.Drawing.Point(49, 72);
            this.radioButton_Japanese.Name = "radioButton_Japanese";
            this.radioButton_Japanese.Size = new System.Drawing.Size(98, 22);
            this.radioButton_Japanese.TabIndex = 12;
            this.radioButton_Japanese.TabStop = true;
            this.radioButton_Japanese.Text = "Japanese";
            this.radioButton_Japanese.UseVisualStyleBackColor = true;
            //
            // label_Lang
            //
            this.label_Lang.AutoSize = true;
            this.label_Lang.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label_Lang.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_Lang.Location = new System.Drawing.Point(14, 15);
            this.label_Lang.Name = "label_Lang";
            this.label_Lang.Size = new System.Drawing.Size(79, 18);
            this.label_Lang.TabIndex = 0;
            this.label_Lang.Text = "Language";
            //
            // tabPage_History
            //
            this.tabPage_History.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_History.Controls.Add(this.groupBox_Parameter);
            this.tabPage_History.Controls.Add(this.groupBox_Angle);
            this.tabPage_History.Controls.Add(this.groupBox_Torque);
            this.tabPage_History.Controls.Add(this.checkBox_ErrorMessage);
            this.tabPage_History.Controls.Add(this.checkBox_BatteryLevel);
            this.tabPage_History.Controls.Add(this.checkBox_FasteningTime);
            this.tabPage_History.Controls.Add(this.checkBox_PulseNO);
            this.tabPage_History.Controls.Add(this.checkBox_NOKmessage);
            this.tabPage_History.Controls.Add(this.label_HisShowItem);
            this.tabPage_History.Location = new System.Drawing.Point(4, 29);
            this.tabPage_History.Name = "tabPage_History";
            this.tabPage_History.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_History.Size = new System.Drawing.Size(454, 526);
            this.tabPage_History.TabIndex = 2;
            this.tabPage_History.Text = "History";
            //
            // groupBox_Parameter
            //
            this.groupBox_Parameter.Controls.Add(this.checkBox_Others_His);
            this.groupBox_Parameter.Controls.Add(this.checkBox_HistoryTorqueCTDT);
            this.groupBox_Parameter.Controls.Add(this.checkBox_RPM_His);
            this.groupBox_Parameter.Controls.Add(this.checkBox_SnugPoint_His);
            this.groupBox_Parameter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox_Parameter.Location = new System.Drawing.Point(52, 299);
            this.groupBox_Parameter.Name = "groupBox_Parameter";
            this.groupBox_Parameter.Size = new System.Drawing.Size(350, 119);
            this.groupBox_Parameter.TabIndex = 50;
            this.groupBox_Parameter.TabStop = false;
            this.groupBox_Parameter.Text = "Parameter";
            //
            // checkBox_Others_His
            //
            this.checkBox_Others_His.AutoSize = true;
            this.checkBox_Others_His.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_Others_His.Location = new System.Drawing.Point(32, 93);
            this.checkBox_Others_His.Name = "checkBox_Others_His";
            this.checkBox_Others_His.Size = new System.Drawing.Size(163, 22);
            this.checkBox_Others_His.TabIndex = 54;
            this.checkBox_Others_His.Text = "Other Parameters";
            this.checkBox_Others_His.UseVisualStyleBackColor = true;
            //
            // checkBox_HistoryTorqueCTDT
            //
            this.checkBox_HistoryTorqueCTDT.AutoSize = true;
            this.checkBox_HistoryTorqueCTDT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_HistoryTorqueCTDT.Location = new System.Drawing.Point(32, 21);
            this.checkBox_HistoryTorqueCTDT.Name = "checkBox_HistoryTorqueCTDT";
            this.checkBox_HistoryTorqueCTDT.Size = new System.Drawing.Size(265, 22);
            this.checkBox_HistoryTorqueCTDT.TabIndex = 51;
            this.checkBox_HistoryTorqueCTDT.Text = "Offset_Slope / Offset_Intercept";
            this.checkBox_HistoryTorqueCTDT.UseVisualStyleBackColor = true;
            //
            // checkBox_RPM_His
            //
            this.checkBox_RPM_His.AutoSize = true;
            this.checkBox_RPM_His.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_RPM_His.Location = new System.Drawing.Point(32, 45);
            this.checkBox_RPM_His.Name = "checkBox_RPM_His";
            this.checkBox_RPM_His.Size = new System.Drawing.Size(138, 22);
            this.checkBox_RPM_His.TabIndex = 52;
            this.checkBox_RPM_His.Text = "No load Speed";
            this.checkBox_RPM_His.UseVisualStyleBackColor = true;
            //
            // checkBox_SnugPoint_His
            //
            this.checkBox_SnugPoint_His.AutoSize = true;
            this.checkBox_SnugPoint_His.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_SnugPoint_His.Location = new System.Drawing.Point(32, 69);
            this.checkBox_SnugPoint_His.Name = "checkBox_SnugPoint_His";
            this.checkBox_SnugPoint_His.Size = new System.Drawing.Size(185, 22);
            this.checkBox_SnugPoint_His.TabIndex = 53;
            this.checkBox_SnugPoint_His.Text = "Snug Point Detection";
            this.checkBox_SnugPoint_His.UseVisualStyleBackColor = true;
            //
            // groupBox_Angle
            //
            this.groupBox_Angle.Controls.Add(this.checkBox_HistoryAngleAfterSnugMaxMin);
            this.groupBox_Angle.Controls.Add(this.checkBox_HistoryAngleNoLoadMaxMin);
            this.groupBox_Angle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox_Angle.Location = new System.Drawing.Point(55, 145);
            this.groupBox_Angle.Name = "groupBox_Angle";
            this.groupBox_Angle.Size = new System.Drawing.Size(350, 76);
            this.groupBox_Angle.TabIndex = 30;
            this.groupBox_Angle.TabStop = false;
            this.groupBox_Angle.Text = "Angle";
            //
            // checkBox_HistoryAngleAfterSnugMaxMin
            //
            this.checkBox_HistoryAngleAfterSnugMaxMin.AutoSize = true;
            this.checkBox_HistoryAngleAfterSnugMaxMin.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_HistoryAngleAfterSnugMaxMin.Location = new System.Drawing.Point(33, 45);
            this.checkBox_HistoryAngleAfterSnugMaxMin.Name = "checkBox_HistoryAngleAfterSnugMaxMin";
            this.checkBox_HistoryAngleAfterSnugMaxMin.Size = new System.Drawing.Size(314, 22);
            this.checkBox_HistoryAngleAfterSnugMaxMin.TabIndex = 32;
            this.checkBox_HistoryAngleAfterSnugMaxMin.Text = "Upper Limit / Lower Limit (After Snug)";
            this.checkBox_HistoryAngleAfterSnugMaxMin.UseVisualStyleBackColor = true;
            //
            // checkBox_HistoryAngleNoLoadMaxMin
            //
            this.checkBox_HistoryAngleNoLoadMaxMin.AutoSize = true;
            this.checkBox_HistoryAngleNoLoadMaxMin.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_HistoryAngleNoLoadMaxMin.Location = new System.Drawing.Point(33, 21);
            this.checkBox_HistoryAngleNoLoadMaxMin.Name = "checkBox_HistoryAngleNoLoadMaxMin";
            this.checkBox_HistoryAngleNoLoadMaxMin.Size = new System.Drawing.Size(327, 22);
            this.checkBox_HistoryAngleNoLoadMaxMin.TabIndex = 31;
            this.checkBox_HistoryAngleNoLoadMaxMin.Text = "Upper Limit / Lower Limit (Before Snug)";
            this.checkBox_HistoryAngleNoLoadMaxMin.UseVisualStyleBackColor = true;
            //
            // groupBox_Torque
            //
            this.groupBox_Torque.Controls.Add(this.checkBox_HistoryTorqueMaxMin);
            this.groupBox_Torque.Controls.Add(this.checkBox_HistoryTargetTorque);
            this.groupBox_Torque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox_Torque.Location = new System.Drawing.Point(55, 68);
            this.groupBox_Torque.Name = "groupBox_Torque";
            this.groupBox_Torque.Size = new System.Drawing.Size(350, 71);
            this.groupBox_Torque.TabIndex = 20;
            this.groupBox_Torque.TabStop = false;
            this.groupBox_Torque.Text = "Torque";
            //
            // checkBox_HistoryTorqueMaxMin
            //
            this.checkBox_HistoryTorqueMaxMin.AutoSize = true;
            this.checkBox_HistoryTorqueMaxMin.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_HistoryTorqueMaxMin.Location = new System.Drawing.Point(33, 42);
            this.checkBox_HistoryTorqueMaxMin.Name = "checkBox_HistoryTorqueMaxMin";
            this.checkBox_HistoryTorqueMaxMin.Size = new System.Drawing.Size(217, 22);
            this.checkBox_HistoryTorqueMaxMin.TabIndex = 22;
            this.checkBox_HistoryTorqueMaxMin.Text = "Upper Limit / Lower Limit";
            this.checkBox_HistoryTorqueMaxMin.UseVisualStyleBackColor = true;
            //
            // checkBox_HistoryTargetTorque
            //
            this.checkBox_HistoryTargetTorque.AutoSize = true;
            this.checkBox_HistoryTargetTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_HistoryTargetTorque.Location = new System.Drawing.Point(33, 18);
            this.checkBox_HistoryTargetTorque.Name = "checkBox_HistoryTargetTorque";
            this.checkBox_HistoryTargetTorque.Size = new System.Drawing.Size(146, 22);
            this.checkBox_HistoryTargetTorque.TabIndex = 21;
            this.checkBox_HistoryTargetTorque.Text = "Shut-off Torque";
            this.checkBox_HistoryTargetTorque.UseVisualStyleBackColor = true;
            //
            // checkBox_ErrorMessage
            //
            this.checkBox_ErrorMessage.AutoSize = true;
            this.checkBox_ErrorMessage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_ErrorMessage.Location = new System.Drawing.Point(55, 424);
            this.checkBox_ErrorMessage.Name = "checkBox_ErrorMessage";
            this.checkBox_ErrorMessage.Size = new System.Drawing.Size(137, 22);
            this.checkBox_ErrorMessage.TabIndex = 60;
            this.checkBox_ErrorMessage.Text = "Error Message";
            this.checkBox_ErrorMessage.UseVisualStyleBackColor = true;
            //
            // checkBox_BatteryLevel
            //
            this.checkBox_BatteryLevel.AutoSize = true;
            this.checkBox_BatteryLevel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_BatteryLevel.Location = new System.Drawing.Point(55, 275);
            this.checkBox_BatteryLevel.Name = "checkBox_BatteryLevel";
            this.checkBox_BatteryLevel.Size = new System.Drawing.Size(128, 22);
            this.checkBox_BatteryLevel.TabIndex = 42;
            this.checkBox_BatteryLevel.Text = "Battery Level";
            this.checkBox_BatteryLevel.UseVisualStyleBackColor = true;
            //
            // checkBox_FasteningTime
            //
            this.checkBox_FasteningTime.AutoSize = true;
            this.checkBox_FasteningTime.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_FasteningTime.Location = new System.Drawing.Point(55, 251);
            this.checkBox_FasteningTime.Name = "checkBox_FasteningTime";
            this.checkBox_FasteningTime.Size = new System.Drawing.Size(141, 22);
            this.checkBox_FasteningTime.TabIndex = 41;
            this.checkBox_FasteningTime.Text = "Fastening Time";
            this.checkBox_FasteningTime.UseVisualStyleBackColor = true;
            //
            // checkBox_PulseNO
            //
            this.checkBox_PulseNO.AutoSize = true;
            this.checkBox_PulseNO.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_PulseNO.Location = new System.Drawing.Point(55, 227);
            this.checkBox_PulseNO.Name = "checkBox_PulseNO";
            this.checkBox_PulseNO.Size = new System.Drawing.Size(152, 22);
            this.checkBox_PulseNO.TabIndex = 40;
            this.checkBox_PulseNO.Text = "Number of Pulse";
            this.checkBox_PulseNO.UseVisualStyleBackColor = true;
            //
            // checkBox_NOKmessage
            //
            this.checkBox_NOKmessage.AutoSize = true;
            this.checkBox_NOKmessage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_NOKmessage.Location = new System.Drawing.Point(55, 44);
            this.checkBox_NOKmessage.Name = "checkBox_NOKmessage";
            this.checkBox_NOKmessage.Size = new System.Drawing.Size(133, 22);
            this.checkBox_NOKmessage.TabIndex = 10;
            this.checkBox_NOKmessage.Text = "NOK Message";
            this.checkBox_NOKmessage.UseVisualStyleBackColor = true;
            //
            // label_HisShowItem
            //
            this.label_HisShowItem.AutoSize = true;
            this.label_HisShowItem.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label_HisShowItem.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_HisShowItem.Location = new System.Drawing.Point(20, 21);
            this.label_HisShowItem.Name = "label_HisShowItem";
            this.label_HisShowItem.Size = new System.Drawing.Size(98, 18);
            this.label_HisShowItem.TabIndex = 82;
            this.label_HisShowItem.Text = "Show Items";
            //
            // tabPage_Parameter
            //
            this.tabPage_Parameter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabPage_Parameter.Controls.Add(this.groupBox_ParamTorque);
            this.tabPage_Parameter.Controls.Add(this.checkBox_Others);
            this.tabPage_Parameter.Controls.Add(this.checkBox_SupportFeatures);
            this.tabPage_Parameter.Controls.Add(this.checkBox_StorageFull);
            this.tabPage_Parameter.Controls.Add(this.checkBox_SnugPoint);
            this.tabPage_Parameter.Controls.Add(this.checkBox_RPM);
            this.tabPage_Parameter.Controls.Add(this.checkBox_ParameterAngle);
            this.tabPage_Parameter.Controls.Add(this.label_ParaShowItem);
            this.tabPage_Parameter.Location = new System.Drawing.Point(4, 29);
            this.tabPage_Parameter.Name = "tabPage_Parameter";
            this.tabPage_Parameter.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Parameter.Size = new System.Drawing.Size(454, 526);
            this.tabPage_Parameter.TabIndex = 1;
            this.tabPage_Parameter.Text = "Parameter";
            //
            // groupBox_ParamTorque
            //
            this.groupBox_ParamTorque.Controls.Add(this.checkBox_ParameterOffset);
            this.groupBox_ParamTorque.Controls.Add(this.checkBox_ParameterTorque);
            this.groupBox_ParamTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.groupBox_ParamTorque.Location = new System.Drawing.Point(38, 44);
            this.groupBox_ParamTorque.Name = "groupBox_ParamTorque";
            this.groupBox_ParamTorque.Size = new System.Drawing.Size(144, 66);
            this.groupBox_ParamTorque.TabIndex = 0;
            this.groupBox_ParamTorque.TabStop = false;
            this.groupBox_ParamTorque.Text = "Torque";
            //
            // checkBox_ParameterOffset
            //
            this.checkBox_ParameterOffset.AutoSize = true;
            this.checkBox_ParameterOffset.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_ParameterOffset.Location = new System.Drawing.Point(36, 45);
            this.checkBox_ParameterOffset.Name = "checkBox_ParameterOffset";
            this.checkBox_ParameterOffset.Size = new System.Drawing.Size(75, 22);
            this.checkBox_ParameterOffset.TabIndex = 11;
            this.checkBox_ParameterOffset.Text = "Offset";
            this.checkBox_ParameterOffset.UseVisualStyleBackColor = true;
            this.checkBox_ParameterOffset.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            //
            // checkBox_ParameterTorque
            //
            this.checkBox_ParameterTorque.AutoSize = true;
            this.checkBox_ParameterTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_ParameterTorque.Location = new System.Drawing.Point(18, 21);
            this.checkBox_ParameterTorque.Name = "checkBox_ParameterTorque";
            this.checkBox_ParameterTorque.Size = new System.Drawing.Size(80, 22);
            this.checkBox_ParameterTorque.TabIndex = 10;
            this.checkBox_ParameterTorque.Text = "Torque";
            this.checkBox_ParameterTorque.UseVisualStyleBackColor = true;
            this.checkBox_ParameterTorque.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            //
            // checkBox_Others
            //
            this.checkBox_Others.AutoSize = true;
            this.checkBox_Others.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_Others.Location = new System.Drawing.Point(55, 236);
            this.checkBox_Others.Name = "checkBox_Others";
            this.checkBox_Others.Size = new System.Drawing.Size(82, 22);
            this.checkBox_Others.TabIndex = 25;
            this.checkBox_Others.Text = "Buzzer";
            this.checkBox_Others.UseVisualStyleBackColor = true;
            //
            // checkBox_SupportFeatures
            //
            this.checkBox_SupportFeatures.AutoSize = true;
            this.checkBox_SupportFeatures.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_SupportFeatures.Location = new System.Drawing.Point(55, 212);
            this.checkBox_SupportFeatures.Name = "checkBox_SupportFeatures";
            this.checkBox_SupportFeatures.Size = new System.Drawing.Size(171, 22);
            this.checkBox_SupportFeatures.TabIndex = 24;
            this.checkBox_SupportFeatures.Text = "Additional Features";
            this.checkBox_SupportFeatures.UseVisualStyleBackColor = true;
            this.checkBox_SupportFeatures.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            //
            // checkBox_StorageFull
            //
            this.checkBox_StorageFull.AutoSize = true;
            this.checkBox_StorageFull.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_StorageFull.Location = new System.Drawing.Point(55, 188);
            this.checkBox_StorageFull.Name = "checkBox_StorageFull";
            this.checkBox_StorageFull.Size = new System.Drawing.Size(298, 22);
            this.checkBox_StorageFull.TabIndex = 23;
            this.checkBox_StorageFull.Text = "Storage Option When Limit Reached";
            this.checkBox_StorageFull.UseVisualStyleBackColor = true;
            //
            // checkBox_SnugPoint
            //
            this.checkBox_SnugPoint.AutoSize = true;
            this.checkBox_SnugPoint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_SnugPoint.Location = new System.Drawing.Point(55, 164);
            this.checkBox_SnugPoint.Name = "checkBox_SnugPoint";
            this.checkBox_SnugPoint.Size = new System.Drawing.Size(109, 22);
            this.checkBox_SnugPoint.TabIndex = 22;
            this.checkBox_SnugPoint.Text = "Snug Point";
            this.checkBox_SnugPoint.UseVisualStyleBackColor = true;
            this.checkBox_SnugPoint.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            //
            // checkBox_RPM
            //
            this.checkBox_RPM.AutoSize = true;
            this.checkBox_RPM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_RPM.Location = new System.Drawing.Point(55, 140);
            this.checkBox_RPM.Name = "checkBox_RPM";
            this.checkBox_RPM.Size = new System.Drawing.Size(62, 22);
            this.checkBox_RPM.TabIndex = 21;
            this.checkBox_RPM.Text = "RPM";
            this.checkBox_RPM.UseVisualStyleBackColor = true;
            this.checkBox_RPM.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            //
            // checkBox_ParameterAngle
            //
            this.checkBox_ParameterAngle.AutoSize = true;
            this.checkBox_ParameterAngle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.checkBox_ParameterAngle.Location = new System.Drawing.Point(55, 116);
            this.checkBox_ParameterAngle.Name = "checkBox_ParameterAngle";
            this.checkBox_ParameterAngle.Size = new System.Drawing.Size(70, 22);
            this.checkBox_ParameterAngle.TabIndex = 20;
            this.checkBox_ParameterAngle.Text = "Angle";
            this.checkBox_ParameterAngle.UseVisualStyleBackColor = true;
            this.checkBox_ParameterAngle.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            //
            // label_ParaShowItem
            //
            this.label_ParaShowItem.AutoSize = true;
            this.label_ParaShowItem.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label_ParaShowItem.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label_ParaShowItem.Location = new System.Drawing.Point(20, 21);
            this.label_ParaShowItem.Name = "label_ParaShowItem";
            this.label_ParaShowItem.Size = new System.Drawing.Size(98, 18);
            this.label_ParaShowItem.TabIndex = 0;
            this.label_ParaShowItem.Text = "Show Items";
            //
            // button_Done
            //
            this.button_Done.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Done.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Done.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Done.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_Done.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Done.Location = new System.Drawing.Point(296, 594);
            this.button_Done.Name = "button_Done";
            this.button_Done.Size = new System.Drawing.Size(84, 37);
            this.button_Done.TabIndex = 100;
            this.button_Done.Text = "Done";
            this.button_Done.UseVisualStyleBackColor = false;
            this.button_Done.Click += new System.EventHandler(this.button_Done_Click);
            //
            // button_Cancel
            //
            this.button_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Cancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button_Cancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Cancel.Location = new System.Drawing.Point(386, 594);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(84, 37);
            this.button_Cancel.TabIndex = 101;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            //
            // Form_Option
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(486, 637);
            this.ControlBox = false;
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.tabControl_Option);
            this.Controls.Add(this.button_Done);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_Option";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Option";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl_Option.ResumeLayout(false);
            this.tabPage_Basic.ResumeLayout(false);
            this.panel_Csv.ResumeLayout(false);
            this.panel_Csv.PerformLayout();
            this.panel_Tab.ResumeLayout(false);
            this.panel_Tab.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_Language.ResumeLayout(false);
            this.panel_Language.PerformLayout();
            this.tabPage_History.ResumeLayout(false);
            this.tabPage_History.PerformLayout();
            this.groupBox_Parameter.ResumeLayout(false);
            this.groupBox_Parameter.PerformLayout();
            this.groupBox_Angle.ResumeLayout(false);
            this.groupBox_Angle.PerformLayout();
            this.groupBox_Torque.ResumeLayout(false);
            this.groupBox_Torque.PerformLayout();
            this.tabPage_Parameter.ResumeLayout(false);
            this.tabPage_Parameter.PerformLayout();
            this.groupBox_ParamTorque.ResumeLayout(false);
            this.groupBox_ParamTorque.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabControl tabControl_Option;
        private System.Windows.Forms.TabPage tabPage_Basic;
        private System.Windows.Forms.TabPage tabPage_Parameter;
        private System.Windows.Forms.TabPage tabPage_History;
        private System.Windows.Forms.Button button_Done;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_Lang;
        private System.Windows.Forms.Panel panel_Language;
        private System.Windows.Forms.RadioButton radioButton_English;
        private System.Windows.Forms.RadioButton radioButton_Japanese;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_Ftlbs;
        private System.Windows.Forms.RadioButton radioButton_Inlbs;
        private System.Windows.Forms.RadioButton radioButton_Nm;
        private System.Windows.Forms.Label label_Unit;
        private System.Windows.Forms.Label label_ParaShowItem;
        private System.Windows.Forms.CheckBox checkBox_ParameterAngle;
        private System.Windows.Forms.CheckBox checkBox_ParameterTorque;
        private System.Windows.Forms.CheckBox checkBox_Others;
        private System.Windows.Forms.CheckBox checkBox_SupportFeatures;
        private System.Windows.Forms.CheckBox checkBox_StorageFull;
        private System.Windows.Forms.CheckBox checkBox_SnugPoint;
        private System.Windows.Forms.CheckBox checkBox_RPM;
        private System.Windows.Forms.Label label_HisShowItem;
        private System.Windows.Forms.CheckBox checkBox_NOKmessage;
        private System.Windows.Forms.CheckBox checkBox_HistoryAngleNoLoadMaxMin;
        private System.Windows.Forms.CheckBox checkBox_PulseNO;
        private System.Windows.Forms.CheckBox checkBox_FasteningTime;
        private System.Windows.Forms.CheckBox checkBox_BatteryLevel;
        private System.Windows.Forms.CheckBox checkBox_ErrorMessage;
        private System.Windows.Forms.GroupBox groupBox_Torque;
        private System.Windows.Forms.CheckBox checkBox_HistoryTorqueMaxMin;
        private System.Windows.Forms.CheckBox checkBox_HistoryTargetTorque;
        private System.Windows.Forms.GroupBox groupBox_Angle;
        private System.Windows.Forms.CheckBox checkBox_HistoryAngleAfterSnugMaxMin;
        private System.Windows.Forms.GroupBox groupBox_ParamTorque;
        private System.Windows.Forms.CheckBox checkBox_ParameterOffset;
        private System.Windows.Forms.GroupBox groupBox_Parameter;
        private System.Windows.Forms.CheckBox checkBox_Others_His;
        private System.Windows.Forms.CheckBox checkBox_HistoryTorqueCTDT;
        private System.Windows.Forms.CheckBox checkBox_RPM_His;
        private System.Windows.Forms.CheckBox checkBox_SnugPoint_His;
        private System.Windows.Forms.Panel panel_Tab;
        private System.Windows.Forms.RadioButton radioButton_TabParameter;
        private System.Windows.Forms.RadioButton radioButton_TabHistory;
        private System.Windows.Forms.Label label_DefaultTab;
        private System.Windows.Forms.Panel panel_Csv;
        private System.Windows.Forms.RadioButton radioButton_Semicolon;
        private System.Windows.Forms.RadioButton radioButton_Comma;
        private System.Windows.Forms.Label label_Csv;
        private System.Windows.Forms.RadioButton radioButton_kgfcm;
        private System.Windows.Forms.RadioButton radioButton_kgfm;
    }
}
