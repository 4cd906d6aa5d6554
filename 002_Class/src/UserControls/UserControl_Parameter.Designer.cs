namespace SYNETIX
{
    public partial class UserControl_Parameter
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_ItemAngle = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.button_TorqueSimulate = new System.Windows.Forms.Button();
            this.textBox_TorqueOffsetDT = new System.Windows.Forms.TextBox();
            this.textBox_TorqueOffsetCT = new System.Windows.Forms.TextBox();
            this.label_OffsetSlope = new System.Windows.Forms.Label();
            this.textBox_TorqueMaxTolerance = new System.Windows.Forms.TextBox();
            this.label_UpperTolerance = new System.Windows.Forms.Label();
            this.textBox_TorqueMin = new System.Windows.Forms.TextBox();
            this.textBox_TorqueMax = new System.Windows.Forms.TextBox();
            this.textBox_TorqueTargetValue = new System.Windows.Forms.TextBox();
            this.label_ShutOffTorque = new System.Windows.Forms.Label();
            this.radioButton_StandAlone = new System.Windows.Forms.RadioButton();
            this.radioButton_Qualifier = new System.Windows.Forms.RadioButton();
            this.label_ModeSetting = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_ItemTorque = new System.Windows.Forms.Label();
            this.checkBox_AngleShutoffMode = new System.Windows.Forms.CheckBox();
            this.textBox_TorqueMinTolerance = new System.Windows.Forms.TextBox();
            this.label_LoweTolerance = new System.Windows.Forms.Label();
            this.textBox_AngleNoLoadMin = new System.Windows.Forms.TextBox();
            this.textBox_AngleNoLoadMax = new System.Windows.Forms.TextBox();
            this.label_AngleNoLoad = new System.Windows.Forms.Label();
            this.textBox_AngleAfterSnugMin = new System.Windows.Forms.TextBox();
            this.textBox_AngleAfterSnugMax = new System.Windows.Forms.TextBox();
            this.label_AngleAfterSnug = new System.Windows.Forms.Label();
            this.label_ItemRPM = new System.Windows.Forms.Label();
            this.textBox_RPMNoLoad = new System.Windows.Forms.TextBox();
            this.label_RPMNoload = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label_ItemSnugPoint = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label_StorageFull = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label_ItemSupport = new System.Windows.Forms.Label();
            this.checkBox_SupportDisableReverse = new System.Windows.Forms.CheckBox();
            this.textBox_SupportRundownError = new System.Windows.Forms.TextBox();
            this.label_SupportRundownError = new System.Windows.Forms.Label();
            this.textBox_SupportRetightening = new System.Windows.Forms.TextBox();
            this.label_SupportRetightening = new System.Windows.Forms.Label();
            this.label_SupportCrossThread = new System.Windows.Forms.Label();
            this.textBox_SupportSnugTorqueDelay = new System.Windows.Forms.TextBox();
            this.label_SupportSnugTorqueDetection = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label_OthersBuzzer = new System.Windows.Forms.Label();
            this.panel_SnugPointSelect = new System.Windows.Forms.Panel();
            this.label_SnuPointThresholdTorque = new System.Windows.Forms.Label();
            this.textBox_SnugPointTorque = new System.Windows.Forms.TextBox();
            this.label_UnitTorque4 = new System.Windows.Forms.Label();
            this.radioButton_SnugPointTorque = new System.Windows.Forms.RadioButton();
            this.panel_SnugPointInput = new System.Windows.Forms.Panel();            
            this.label_SnugPointAngleUnit = new System.Windows.Forms.Label();            
            this.label_SnugPointStartAngle = new System.Windows.Forms.Label();            
            this.label_SnuPointThreshold = new System.Windows.Forms.Label();            
            this.button_SelectFromGraph = new System.Windows.Forms.Button();
            this.label_UnitSnugPointInput = new System.Windows.Forms.Label();
            this.textBox_SnugPointDetectionThreshold = new System.Windows.Forms.TextBox();
            this.textBox_SnugPointStartAngle = new System.Windows.Forms.TextBox();
            this.radioButton_SnugPointPulseStarts = new System.Windows.Forms.RadioButton();
            this.radioButton_SnugPointInput = new System.Windows.Forms.RadioButton();
            this.panel_StorageFullSelect = new System.Windows.Forms.Panel();
            this.radioButton_AutoDelete = new System.Windows.Forms.RadioButton();
            this.radioButton_FasteningProhibited = new System.Windows.Forms.RadioButton();
            this.panel_CrossThreadReduction = new System.Windows.Forms.Panel();
            this.label_UnitSuportCrossThread = new System.Windows.Forms.Label();
            this.textBox_SupportSoftStartTiming = new System.Windows.Forms.TextBox();
            this.radioButton_SupportCrossThread360Reverse = new System.Windows.Forms.RadioButton();
            this.radioButton_SupportCrossThreadOff = new System.Windows.Forms.RadioButton();
            this.radioButton_SupportCrossThreadSoftStartUP = new System.Windows.Forms.RadioButton();
            this.panel_OthersBuzzer = new System.Windows.Forms.Panel();
            this.radioButton_OthersBuzzerNOK = new System.Windows.Forms.RadioButton();
            this.radioButton_OthersBuzzerOff = new System.Windows.Forms.RadioButton();
            this.radioButton_OthersBuzzerOK = new System.Windows.Forms.RadioButton();
            this.label_UnitTorque1 = new System.Windows.Forms.Label();
            this.label_UnitTorque2 = new System.Windows.Forms.Label();
            this.label_UnitTorque3 = new System.Windows.Forms.Label();
            this.label_0 = new System.Windows.Forms.Label();
            this.label_1 = new System.Windows.Forms.Label();
            this.label_2 = new System.Windows.Forms.Label();
            this.label_3 = new System.Windows.Forms.Label();
            this.label_RPM = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label_UnitRundown = new System.Windows.Forms.Label();
            this.label_UnitRetightening = new System.Windows.Forms.Label();
            this.label_UnitDetectionDelay = new System.Windows.Forms.Label();
            this.checkBox_RPMSpeedControl = new System.Windows.Forms.CheckBox();
            this.panel_Others = new System.Windows.Forms.Panel();
            this.pictureBox_Buzzer = new System.Windows.Forms.PictureBox();
            this.panel_SupportFeatures = new System.Windows.Forms.Panel();
            this.pictureBox_IgnoreRundown = new System.Windows.Forms.PictureBox();
            this.pictureBox_DetectionDelay = new System.Windows.Forms.PictureBox();
            this.pictureBox_RundownError = new System.Windows.Forms.PictureBox();
            this.pictureBox_Retightening = new System.Windows.Forms.PictureBox();
            this.pictureBox_CrossThreadReduction = new System.Windows.Forms.PictureBox();
            this.checkBox_SupportCancelBeforeSnug = new System.Windows.Forms.CheckBox();
            this.panel_StorageFull = new System.Windows.Forms.Panel();
            this.pictureBox_StorageFull = new System.Windows.Forms.PictureBox();
            this.panel_SnugPoint = new System.Windows.Forms.Panel();
            this.comboBox_SnugPointDetectionLevel = new System.Windows.Forms.ComboBox();
            this.label_SnugPointDetectionLevel = new System.Windows.Forms.Label();
            this.pictureBox_SnugPoint = new System.Windows.Forms.PictureBox();
            this.panel_RPM = new System.Windows.Forms.Panel();
            this.pictureBox_NoLoadSpeed = new System.Windows.Forms.PictureBox();
            this.pictureBox_VariableSpeed = new System.Windows.Forms.PictureBox();
            this.panel_Angle = new System.Windows.Forms.Panel();
            this.checkBox_AngleAfterSnugLower = new System.Windows.Forms.CheckBox();
            this.checkBox_AngleAfterSnugUpper = new System.Windows.Forms.CheckBox();
            this.checkBox_AngleNoLoadLower = new System.Windows.Forms.CheckBox();
            this.checkBox_AngleNoLoadUpper = new System.Windows.Forms.CheckBox();
            this.pictureBox_AngleError = new System.Windows.Forms.PictureBox();
            this.panel_Torque = new System.Windows.Forms.Panel();
            this.checkBox_LowerTorqueLimit = new System.Windows.Forms.CheckBox();
            this.checkBox_UpperTorqueLimit = new System.Windows.Forms.CheckBox();
            this.pictureBox_Offset = new System.Windows.Forms.PictureBox();
            this.panel_Offset = new System.Windows.Forms.Panel();
            this.pictureBox_DT = new System.Windows.Forms.PictureBox();
            this.pictureBox_CT = new System.Windows.Forms.PictureBox();
            this.label_OffsetIntercept = new System.Windows.Forms.Label();
            this.button_Default = new System.Windows.Forms.Button();
            this.label_Offset = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.panel_Mode = new System.Windows.Forms.Panel();
            this.pictureBox_Mode = new System.Windows.Forms.PictureBox();
            this.radioButton_FMode = new System.Windows.Forms.RadioButton();
            this.timer_Editing = new System.Windows.Forms.Timer(this.components);
            // Manage Driver Modle
            this.panel_ModelType = new System.Windows.Forms.Panel();
            this.label40 = new System.Windows.Forms.Label();
            this.comboBox_ModelType = new System.Windows.Forms.ComboBox();
            this.label_ModelNumber = new System.Windows.Forms.Label();

            this.panel_SnugPointSelect.SuspendLayout();
            this.panel_SnugPointInput.SuspendLayout();
            this.panel_StorageFullSelect.SuspendLayout();
            this.panel_CrossThreadReduction.SuspendLayout();
            this.panel_OthersBuzzer.SuspendLayout();
            this.panel_Others.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Buzzer)).BeginInit();
            this.panel_SupportFeatures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IgnoreRundown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_DetectionDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_RundownError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Retightening)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CrossThreadReduction)).BeginInit();
            this.panel_StorageFull.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_StorageFull)).BeginInit();
            this.panel_SnugPoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SnugPoint)).BeginInit();
            this.panel_RPM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_NoLoadSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VariableSpeed)).BeginInit();
            this.panel_Angle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_AngleError)).BeginInit();
            this.panel_Torque.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Offset)).BeginInit();
            this.panel_Offset.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_DT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CT)).BeginInit();
            this.panel_Mode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Mode)).BeginInit();
            this.panel_ModelType.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_ItemAngle
            // 
            this.label_ItemAngle.AutoSize = true;
            this.label_ItemAngle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ItemAngle.Location = new System.Drawing.Point(iSpaceControl, 25);
            this.label_ItemAngle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ItemAngle.Name = "label_ItemAngle";
            this.label_ItemAngle.Size = new System.Drawing.Size(42, 14);
            this.label_ItemAngle.TabIndex = 100;
            this.label_ItemAngle.Text = "Angle";
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Location = new System.Drawing.Point(1, 5);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(703, 1);
            this.label9.TabIndex = 78;
            // 
            // button_TorqueSimulate
            // 
            this.button_TorqueSimulate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_TorqueSimulate.Enabled = false;
            this.button_TorqueSimulate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_TorqueSimulate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_TorqueSimulate.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_TorqueSimulate.Location = new System.Drawing.Point(232, 118);
            this.button_TorqueSimulate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_TorqueSimulate.Name = "button_TorqueSimulate";
            this.button_TorqueSimulate.Size = new System.Drawing.Size(150, 29);
            this.button_TorqueSimulate.TabIndex = 56;
            this.button_TorqueSimulate.Text = "Adjust Torque Offset";
            this.button_TorqueSimulate.UseVisualStyleBackColor = false;
            this.button_TorqueSimulate.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_TorqueSimulate.Click += new System.EventHandler(this.Button_TorqueSimulate_Click);
            // 
            // textBox_TorqueOffsetDT
            // 
            this.textBox_TorqueOffsetDT.AcceptsTab = true;
            this.textBox_TorqueOffsetDT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TorqueOffsetDT.Location = new System.Drawing.Point(463, 7);
            this.textBox_TorqueOffsetDT.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_TorqueOffsetDT.MaxLength = 8;
            this.textBox_TorqueOffsetDT.Multiline = true;
            this.textBox_TorqueOffsetDT.Name = "textBox_TorqueOffsetDT";
            this.textBox_TorqueOffsetDT.ShortcutsEnabled = false;
            this.textBox_TorqueOffsetDT.Size = new System.Drawing.Size(95, 22);
            this.textBox_TorqueOffsetDT.TabIndex = 62;
            this.textBox_TorqueOffsetDT.Tag = "4";
            this.textBox_TorqueOffsetDT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TorqueOffsetDT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_TorqueOffsetDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_TorqueOffsetDT.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // textBox_TorqueOffsetCT
            // 
            this.textBox_TorqueOffsetCT.AcceptsTab = true;
            this.textBox_TorqueOffsetCT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TorqueOffsetCT.Location = new System.Drawing.Point(157, 7);
            this.textBox_TorqueOffsetCT.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_TorqueOffsetCT.MaxLength = 6;
            this.textBox_TorqueOffsetCT.Multiline = true;
            this.textBox_TorqueOffsetCT.Name = "textBox_TorqueOffsetCT";
            this.textBox_TorqueOffsetCT.ShortcutsEnabled = false;
            this.textBox_TorqueOffsetCT.Size = new System.Drawing.Size(95, 22);
            this.textBox_TorqueOffsetCT.TabIndex = 61;
            this.textBox_TorqueOffsetCT.Tag = "3";
            this.textBox_TorqueOffsetCT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TorqueOffsetCT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_TorqueOffsetCT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_TorqueOffsetCT.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_OffsetSlope
            // 
            this.label_OffsetSlope.AutoSize = true;
            this.label_OffsetSlope.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OffsetSlope.Location = new System.Drawing.Point(17, 12);
            this.label_OffsetSlope.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_OffsetSlope.Name = "label_OffsetSlope";
            this.label_OffsetSlope.Size = new System.Drawing.Size(88, 14);
            this.label_OffsetSlope.TabIndex = 74;
            this.label_OffsetSlope.Text = "Offset_Slope";
            // 
            // textBox_TorqueMaxTolerance
            // 
            this.textBox_TorqueMaxTolerance.AcceptsTab = true;
            this.textBox_TorqueMaxTolerance.Enabled = false;
            this.textBox_TorqueMaxTolerance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TorqueMaxTolerance.Location = new System.Drawing.Point(234, 82);
            this.textBox_TorqueMaxTolerance.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_TorqueMaxTolerance.Multiline = true;
            this.textBox_TorqueMaxTolerance.Name = "textBox_TorqueMaxTolerance";
            this.textBox_TorqueMaxTolerance.ReadOnly = true;
            this.textBox_TorqueMaxTolerance.Size = new System.Drawing.Size(95, 19);
            this.textBox_TorqueMaxTolerance.TabIndex = 3;
            this.textBox_TorqueMaxTolerance.TabStop = false;
            this.textBox_TorqueMaxTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label_UpperTolerance
            // 
            this.label_UpperTolerance.AutoSize = true;
            this.label_UpperTolerance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UpperTolerance.Location = new System.Drawing.Point(124, 86);
            this.label_UpperTolerance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UpperTolerance.Name = "label_UpperTolerance";
            this.label_UpperTolerance.Size = new System.Drawing.Size(67, 14);
            this.label_UpperTolerance.TabIndex = 72;
            this.label_UpperTolerance.Text = "Tolerance";
            // 
            // textBox_TorqueMin
            // 
            this.textBox_TorqueMin.AcceptsTab = true;
            this.textBox_TorqueMin.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TorqueMin.Location = new System.Drawing.Point(525, 51);
            this.textBox_TorqueMin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_TorqueMin.MaxLength = 7;
            this.textBox_TorqueMin.Multiline = true;
            this.textBox_TorqueMin.Name = "textBox_TorqueMin";
            this.textBox_TorqueMin.ShortcutsEnabled = false;
            this.textBox_TorqueMin.Size = new System.Drawing.Size(95, 22);
            this.textBox_TorqueMin.TabIndex = 55;
            this.textBox_TorqueMin.Tag = "2";
            this.textBox_TorqueMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TorqueMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_TorqueMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_TorqueMin.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // textBox_TorqueMax
            // 
            this.textBox_TorqueMax.AcceptsTab = true;
            this.textBox_TorqueMax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TorqueMax.Location = new System.Drawing.Point(234, 51);
            this.textBox_TorqueMax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_TorqueMax.MaxLength = 7;
            this.textBox_TorqueMax.Multiline = true;
            this.textBox_TorqueMax.Name = "textBox_TorqueMax";
            this.textBox_TorqueMax.ShortcutsEnabled = false;
            this.textBox_TorqueMax.Size = new System.Drawing.Size(95, 22);
            this.textBox_TorqueMax.TabIndex = 53;
            this.textBox_TorqueMax.Tag = "1";
            this.textBox_TorqueMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TorqueMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_TorqueMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_TorqueMax.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // textBox_TorqueTargetValue
            // 
            this.textBox_TorqueTargetValue.AcceptsTab = true;
            this.textBox_TorqueTargetValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TorqueTargetValue.Location = new System.Drawing.Point(234, 19);
            this.textBox_TorqueTargetValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_TorqueTargetValue.MaxLength = 7;
            this.textBox_TorqueTargetValue.Multiline = true;
            this.textBox_TorqueTargetValue.Name = "textBox_TorqueTargetValue";
            this.textBox_TorqueTargetValue.ShortcutsEnabled = false;
            this.textBox_TorqueTargetValue.Size = new System.Drawing.Size(95, 22);
            this.textBox_TorqueTargetValue.TabIndex = 51;
            this.textBox_TorqueTargetValue.Tag = "0";
            this.textBox_TorqueTargetValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TorqueTargetValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_TorqueTargetValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_TorqueTargetValue.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_ShutOffTorque
            // 
            this.label_ShutOffTorque.AutoSize = true;
            this.label_ShutOffTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ShutOffTorque.Location = new System.Drawing.Point(124, 24);
            this.label_ShutOffTorque.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ShutOffTorque.Name = "label_ShutOffTorque";
            this.label_ShutOffTorque.Size = new System.Drawing.Size(104, 14);
            this.label_ShutOffTorque.TabIndex = 66;
            this.label_ShutOffTorque.Text = "Shut-off Torque";
            // 
            // radioButton_StandAlone
            // 
            this.radioButton_StandAlone.AutoSize = true;
            this.radioButton_StandAlone.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_StandAlone.Location = new System.Drawing.Point(396, iSpaceControl);
            this.radioButton_StandAlone.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_StandAlone.Name = "radioButton_StandAlone";
            this.radioButton_StandAlone.Size = new System.Drawing.Size(139, 18);
            this.radioButton_StandAlone.TabIndex = 42;
            this.radioButton_StandAlone.TabStop = true;
            this.radioButton_StandAlone.Tag = "1";
            this.radioButton_StandAlone.Text = "Stand Alone Mode";
            this.radioButton_StandAlone.UseVisualStyleBackColor = true;
            this.radioButton_StandAlone.CheckedChanged += new System.EventHandler(this.CommunicationMode_CheckedChanged);
            this.radioButton_StandAlone.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // radioButton_Qualifier
            // 
            this.radioButton_Qualifier.AutoSize = true;
            this.radioButton_Qualifier.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Qualifier.Location = new System.Drawing.Point(156, iSpaceControl);
            this.radioButton_Qualifier.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_Qualifier.Name = "radioButton_Qualifier";
            this.radioButton_Qualifier.Size = new System.Drawing.Size(217, 18);
            this.radioButton_Qualifier.TabIndex = 41;
            this.radioButton_Qualifier.TabStop = true;
            this.radioButton_Qualifier.Tag = "0";
            this.radioButton_Qualifier.Text = "Wireless Communication Mode";
            this.radioButton_Qualifier.UseVisualStyleBackColor = true;
            this.radioButton_Qualifier.CheckedChanged += new System.EventHandler(this.CommunicationMode_CheckedChanged);
            this.radioButton_Qualifier.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // label_ModeSetting
            // 
            this.label_ModeSetting.AutoSize = true;
            this.label_ModeSetting.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ModeSetting.Location = new System.Drawing.Point(iSpaceControl, iSpaceControl);
            this.label_ModeSetting.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ModeSetting.Name = "label_ModeSetting";
            this.label_ModeSetting.Size = new System.Drawing.Size(90, 14);
            this.label_ModeSetting.TabIndex = 100;
            this.label_ModeSetting.Text = "Mode Setting";
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Location = new System.Drawing.Point(1, 5);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(703, 1);
            this.label6.TabIndex = 62;
            // 
            // label_ItemTorque
            // 
            this.label_ItemTorque.AutoSize = true;
            this.label_ItemTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ItemTorque.Location = new System.Drawing.Point(iSpaceControl, 25);
            this.label_ItemTorque.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ItemTorque.Name = "label_ItemTorque";
            this.label_ItemTorque.Size = new System.Drawing.Size(50, 14);
            this.label_ItemTorque.TabIndex = 100;
            this.label_ItemTorque.Text = "Torque";
            // 
            // checkBox_AngleShutoffMode
            // 
            this.checkBox_AngleShutoffMode.AutoSize = true;
            this.checkBox_AngleShutoffMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_AngleShutoffMode.Location = new System.Drawing.Point(124, 151);
            this.checkBox_AngleShutoffMode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBox_AngleShutoffMode.Name = "checkBox_AngleShutoffMode";
            this.checkBox_AngleShutoffMode.Size = new System.Drawing.Size(156, 18);
            this.checkBox_AngleShutoffMode.TabIndex = 79;
            this.checkBox_AngleShutoffMode.Text = " Angle Error Shut-Off";
            this.checkBox_AngleShutoffMode.UseVisualStyleBackColor = true;
            this.checkBox_AngleShutoffMode.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // textBox_TorqueMinTolerance
            // 
            this.textBox_TorqueMinTolerance.AcceptsTab = true;
            this.textBox_TorqueMinTolerance.Enabled = false;
            this.textBox_TorqueMinTolerance.Location = new System.Drawing.Point(525, 82);
            this.textBox_TorqueMinTolerance.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_TorqueMinTolerance.Multiline = true;
            this.textBox_TorqueMinTolerance.Name = "textBox_TorqueMinTolerance";
            this.textBox_TorqueMinTolerance.ReadOnly = true;
            this.textBox_TorqueMinTolerance.Size = new System.Drawing.Size(95, 19);
            this.textBox_TorqueMinTolerance.TabIndex = 4;
            this.textBox_TorqueMinTolerance.TabStop = false;
            this.textBox_TorqueMinTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TorqueMinTolerance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            // 
            // label_LoweTolerance
            // 
            this.label_LoweTolerance.AutoSize = true;
            this.label_LoweTolerance.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_LoweTolerance.Location = new System.Drawing.Point(408, 86);
            this.label_LoweTolerance.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_LoweTolerance.Name = "label_LoweTolerance";
            this.label_LoweTolerance.Size = new System.Drawing.Size(67, 14);
            this.label_LoweTolerance.TabIndex = 88;
            this.label_LoweTolerance.Text = "Tolerance";
            // 
            // textBox_AngleNoLoadMin
            // 
            this.textBox_AngleNoLoadMin.AcceptsTab = true;
            this.textBox_AngleNoLoadMin.Location = new System.Drawing.Point(525, 48);
            this.textBox_AngleNoLoadMin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_AngleNoLoadMin.MaxLength = 6;
            this.textBox_AngleNoLoadMin.Multiline = true;
            this.textBox_AngleNoLoadMin.Name = "textBox_AngleNoLoadMin";
            this.textBox_AngleNoLoadMin.ShortcutsEnabled = false;
            this.textBox_AngleNoLoadMin.Size = new System.Drawing.Size(95, 22);
            this.textBox_AngleNoLoadMin.TabIndex = 74;
            this.textBox_AngleNoLoadMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_AngleNoLoadMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_AngleNoLoadMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditInteger_KeyPress);
            this.textBox_AngleNoLoadMin.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // textBox_AngleNoLoadMax
            // 
            this.textBox_AngleNoLoadMax.AcceptsTab = true;
            this.textBox_AngleNoLoadMax.Location = new System.Drawing.Point(234, 48);
            this.textBox_AngleNoLoadMax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_AngleNoLoadMax.MaxLength = 6;
            this.textBox_AngleNoLoadMax.Multiline = true;
            this.textBox_AngleNoLoadMax.Name = "textBox_AngleNoLoadMax";
            this.textBox_AngleNoLoadMax.ShortcutsEnabled = false;
            this.textBox_AngleNoLoadMax.Size = new System.Drawing.Size(95, 22);
            this.textBox_AngleNoLoadMax.TabIndex = 72;
            this.textBox_AngleNoLoadMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_AngleNoLoadMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_AngleNoLoadMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditInteger_KeyPress);
            this.textBox_AngleNoLoadMax.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_AngleNoLoad
            // 
            this.label_AngleNoLoad.AutoSize = true;
            this.label_AngleNoLoad.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AngleNoLoad.Location = new System.Drawing.Point(124, 24);
            this.label_AngleNoLoad.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_AngleNoLoad.Name = "label_AngleNoLoad";
            this.label_AngleNoLoad.Size = new System.Drawing.Size(123, 14);
            this.label_AngleNoLoad.TabIndex = 82;
            this.label_AngleNoLoad.Text = "Angle Before Snug";
            // 
            // textBox_AngleAfterSnugMin
            // 
            this.textBox_AngleAfterSnugMin.AcceptsTab = true;
            this.textBox_AngleAfterSnugMin.Location = new System.Drawing.Point(525, 112);
            this.textBox_AngleAfterSnugMin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_AngleAfterSnugMin.MaxLength = 5;
            this.textBox_AngleAfterSnugMin.Multiline = true;
            this.textBox_AngleAfterSnugMin.Name = "textBox_AngleAfterSnugMin";
            this.textBox_AngleAfterSnugMin.ShortcutsEnabled = false;
            this.textBox_AngleAfterSnugMin.Size = new System.Drawing.Size(95, 22);
            this.textBox_AngleAfterSnugMin.TabIndex = 78;
            this.textBox_AngleAfterSnugMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_AngleAfterSnugMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_AngleAfterSnugMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditInteger_KeyPress);
            this.textBox_AngleAfterSnugMin.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // textBox_AngleAfterSnugMax
            // 
            this.textBox_AngleAfterSnugMax.AcceptsTab = true;
            this.textBox_AngleAfterSnugMax.Location = new System.Drawing.Point(234, 112);
            this.textBox_AngleAfterSnugMax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_AngleAfterSnugMax.MaxLength = 5;
            this.textBox_AngleAfterSnugMax.Multiline = true;
            this.textBox_AngleAfterSnugMax.Name = "textBox_AngleAfterSnugMax";
            this.textBox_AngleAfterSnugMax.ShortcutsEnabled = false;
            this.textBox_AngleAfterSnugMax.Size = new System.Drawing.Size(95, 22);
            this.textBox_AngleAfterSnugMax.TabIndex = 76;
            this.textBox_AngleAfterSnugMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_AngleAfterSnugMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_AngleAfterSnugMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditInteger_KeyPress);
            this.textBox_AngleAfterSnugMax.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_AngleAfterSnug
            // 
            this.label_AngleAfterSnug.AutoSize = true;
            this.label_AngleAfterSnug.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AngleAfterSnug.Location = new System.Drawing.Point(124, 88);
            this.label_AngleAfterSnug.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_AngleAfterSnug.Name = "label_AngleAfterSnug";
            this.label_AngleAfterSnug.Size = new System.Drawing.Size(112, 14);
            this.label_AngleAfterSnug.TabIndex = 90;
            this.label_AngleAfterSnug.Text = "Angle After Snug";
            // 
            // label_ItemRPM
            // 
            this.label_ItemRPM.AutoSize = true;
            this.label_ItemRPM.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ItemRPM.Location = new System.Drawing.Point(iSpaceControl, 25);
            this.label_ItemRPM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ItemRPM.Name = "label_ItemRPM";
            this.label_ItemRPM.Size = new System.Drawing.Size(33, 14);
            this.label_ItemRPM.TabIndex = 100;
            this.label_ItemRPM.Text = "RPM";
            // 
            // textBox_RPMNoLoad
            // 
            this.textBox_RPMNoLoad.AcceptsTab = true;
            this.textBox_RPMNoLoad.Location = new System.Drawing.Point(281, 21);
            this.textBox_RPMNoLoad.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_RPMNoLoad.MaxLength = 5;
            this.textBox_RPMNoLoad.Multiline = true;
            this.textBox_RPMNoLoad.Name = "textBox_RPMNoLoad";
            this.textBox_RPMNoLoad.ShortcutsEnabled = false;
            this.textBox_RPMNoLoad.Size = new System.Drawing.Size(95, 22);
            this.textBox_RPMNoLoad.TabIndex = 111;
            this.textBox_RPMNoLoad.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_RPMNoLoad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_RPMNoLoad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditInteger_KeyPress);
            this.textBox_RPMNoLoad.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_RPMNoload
            // 
            this.label_RPMNoload.AutoSize = true;
            this.label_RPMNoload.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_RPMNoload.Location = new System.Drawing.Point(124, 25);
            this.label_RPMNoload.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_RPMNoload.Name = "label_RPMNoload";
            this.label_RPMNoload.Size = new System.Drawing.Size(103, 14);
            this.label_RPMNoload.TabIndex = 99;
            this.label_RPMNoload.Text = "No Load Speed";
            // 
            // label23
            // 
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label23.Location = new System.Drawing.Point(1, 5);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(703, 1);
            this.label23.TabIndex = 108;
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Location = new System.Drawing.Point(1, 5);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(703, 1);
            this.label24.TabIndex = 109;
            // 
            // label_ItemSnugPoint
            // 
            this.label_ItemSnugPoint.AutoSize = true;
            this.label_ItemSnugPoint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ItemSnugPoint.Location = new System.Drawing.Point(iSpaceControl, 25);
            this.label_ItemSnugPoint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ItemSnugPoint.Name = "label_ItemSnugPoint";
            this.label_ItemSnugPoint.Size = new System.Drawing.Size(75, 14);
            this.label_ItemSnugPoint.TabIndex = 100;
            this.label_ItemSnugPoint.Text = "Snug Point";
            // 
            // label26
            // 
            this.label26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label26.Location = new System.Drawing.Point(1, 5);
            this.label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(703, 1);
            this.label26.TabIndex = 121;
            // 
            // label_StorageFull
            // 
            this.label_StorageFull.AutoSize = true;
            this.label_StorageFull.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_StorageFull.Location = new System.Drawing.Point(iSpaceControl, 25);
            this.label_StorageFull.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_StorageFull.Name = "label_StorageFull";
            this.label_StorageFull.Size = new System.Drawing.Size(202, 14);
            this.label_StorageFull.TabIndex = 100;
            this.label_StorageFull.Text = "Storage Option When Limit Reached";
            // 
            // label31
            // 
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.Location = new System.Drawing.Point(1, 5);
            this.label31.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(703, 1);
            this.label31.TabIndex = 128;
            // 
            // label_ItemSupport
            // 
            this.label_ItemSupport.AutoSize = true;
            this.label_ItemSupport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ItemSupport.Location = new System.Drawing.Point(iSpaceControl, 27);
            this.label_ItemSupport.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ItemSupport.Name = "label_ItemSupport";
            this.label_ItemSupport.Size = new System.Drawing.Size(129, 14);
            this.label_ItemSupport.TabIndex = 100;
            this.label_ItemSupport.Text = "Additional Features";
            // 
            // checkBox_SupportDisableReverse
            // 
            this.checkBox_SupportDisableReverse.AutoSize = true;
            this.checkBox_SupportDisableReverse.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_SupportDisableReverse.Location = new System.Drawing.Point(157, 26);
            this.checkBox_SupportDisableReverse.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBox_SupportDisableReverse.Name = "checkBox_SupportDisableReverse";
            this.checkBox_SupportDisableReverse.Size = new System.Drawing.Size(127, 18);
            this.checkBox_SupportDisableReverse.TabIndex = 141;
            this.checkBox_SupportDisableReverse.Text = "Disable Reverse";
            this.checkBox_SupportDisableReverse.UseVisualStyleBackColor = true;
            this.checkBox_SupportDisableReverse.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // textBox_SupportRundownError
            // 
            this.textBox_SupportRundownError.AcceptsTab = true;
            this.textBox_SupportRundownError.Location = new System.Drawing.Point(396, 57);
            this.textBox_SupportRundownError.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SupportRundownError.MaxLength = 4;
            this.textBox_SupportRundownError.Multiline = true;
            this.textBox_SupportRundownError.Name = "textBox_SupportRundownError";
            this.textBox_SupportRundownError.ShortcutsEnabled = false;
            this.textBox_SupportRundownError.Size = new System.Drawing.Size(95, 22);
            this.textBox_SupportRundownError.TabIndex = 142;
            this.textBox_SupportRundownError.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_SupportRundownError.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SupportRundownError.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_SupportRundownError.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_SupportRundownError
            // 
            this.label_SupportRundownError.AutoSize = true;
            this.label_SupportRundownError.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SupportRundownError.Location = new System.Drawing.Point(156, 63);
            this.label_SupportRundownError.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SupportRundownError.Name = "label_SupportRundownError";
            this.label_SupportRundownError.Size = new System.Drawing.Size(165, 14);
            this.label_SupportRundownError.TabIndex = 125;
            this.label_SupportRundownError.Text = "Rundown Error Detection";
            // 
            // textBox_SupportRetightening
            // 
            this.textBox_SupportRetightening.AcceptsTab = true;
            this.textBox_SupportRetightening.Location = new System.Drawing.Point(396, 89);
            this.textBox_SupportRetightening.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SupportRetightening.MaxLength = 4;
            this.textBox_SupportRetightening.Multiline = true;
            this.textBox_SupportRetightening.Name = "textBox_SupportRetightening";
            this.textBox_SupportRetightening.ShortcutsEnabled = false;
            this.textBox_SupportRetightening.Size = new System.Drawing.Size(95, 22);
            this.textBox_SupportRetightening.TabIndex = 143;
            this.textBox_SupportRetightening.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_SupportRetightening.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SupportRetightening.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_SupportRetightening.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_SupportRetightening
            // 
            this.label_SupportRetightening.AutoSize = true;
            this.label_SupportRetightening.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SupportRetightening.Location = new System.Drawing.Point(156, 95);
            this.label_SupportRetightening.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SupportRetightening.Name = "label_SupportRetightening";
            this.label_SupportRetightening.Size = new System.Drawing.Size(159, 14);
            this.label_SupportRetightening.TabIndex = 133;
            this.label_SupportRetightening.Text = "Retightening Prevention";
            // 
            // label_SupportCrossThread
            // 
            this.label_SupportCrossThread.AutoSize = true;
            this.label_SupportCrossThread.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SupportCrossThread.Location = new System.Drawing.Point(156, 127);
            this.label_SupportCrossThread.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SupportCrossThread.Name = "label_SupportCrossThread";
            this.label_SupportCrossThread.Size = new System.Drawing.Size(157, 14);
            this.label_SupportCrossThread.TabIndex = 128;
            this.label_SupportCrossThread.Text = "Cross Thread Reduction";
            // 
            // textBox_SupportSnugTorqueDelay
            // 
            this.textBox_SupportSnugTorqueDelay.AcceptsTab = true;
            this.textBox_SupportSnugTorqueDelay.Location = new System.Drawing.Point(396, 245);
            this.textBox_SupportSnugTorqueDelay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SupportSnugTorqueDelay.MaxLength = 4;
            this.textBox_SupportSnugTorqueDelay.Multiline = true;
            this.textBox_SupportSnugTorqueDelay.Name = "textBox_SupportSnugTorqueDelay";
            this.textBox_SupportSnugTorqueDelay.ShortcutsEnabled = false;
            this.textBox_SupportSnugTorqueDelay.Size = new System.Drawing.Size(95, 22);
            this.textBox_SupportSnugTorqueDelay.TabIndex = 161;
            this.textBox_SupportSnugTorqueDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_SupportSnugTorqueDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SupportSnugTorqueDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_SupportSnugTorqueDelay.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_SupportSnugTorqueDetection
            // 
            this.label_SupportSnugTorqueDetection.AutoSize = true;
            this.label_SupportSnugTorqueDetection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SupportSnugTorqueDetection.Location = new System.Drawing.Point(156, 250);
            this.label_SupportSnugTorqueDetection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SupportSnugTorqueDetection.Name = "label_SupportSnugTorqueDetection";
            this.label_SupportSnugTorqueDetection.Size = new System.Drawing.Size(189, 14);
            this.label_SupportSnugTorqueDetection.TabIndex = 135;
            this.label_SupportSnugTorqueDetection.Text = "Snug Torque Detection Delay";
            // 
            // label36
            // 
            this.label36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label36.Location = new System.Drawing.Point(1, 5);
            this.label36.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(703, 1);
            this.label36.TabIndex = 142;
            // 
            // label_OthersBuzzer
            // 
            this.label_OthersBuzzer.AutoSize = true;
            this.label_OthersBuzzer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OthersBuzzer.Location = new System.Drawing.Point(21, 19);
            this.label_OthersBuzzer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_OthersBuzzer.Name = "label_OthersBuzzer";
            this.label_OthersBuzzer.Size = new System.Drawing.Size(50, 14);
            this.label_OthersBuzzer.TabIndex = 146;
            this.label_OthersBuzzer.Text = "Buzzer";
            // 
            // panel_SnugPointSelect
            // 
            this.panel_SnugPointSelect.Controls.Add(this.label_SnuPointThresholdTorque);
            this.panel_SnugPointSelect.Controls.Add(this.textBox_SnugPointTorque);
            this.panel_SnugPointSelect.Controls.Add(this.label_UnitTorque4);
            this.panel_SnugPointSelect.Controls.Add(this.radioButton_SnugPointTorque);
            this.panel_SnugPointSelect.Controls.Add(this.panel_SnugPointInput);
            this.panel_SnugPointSelect.Controls.Add(this.radioButton_SnugPointPulseStarts);
            this.panel_SnugPointSelect.Controls.Add(this.radioButton_SnugPointInput);
            this.panel_SnugPointSelect.Location = new System.Drawing.Point(112, 13);
            this.panel_SnugPointSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel_SnugPointSelect.Name = "panel_SnugPointSelect";
            this.panel_SnugPointSelect.Size = new System.Drawing.Size(528, 169);
            this.panel_SnugPointSelect.TabIndex = 91;
            this.panel_SnugPointSelect.TabStop = true;
            // 
            // label_SnuPointThresholdTorque
            // 
            this.label_SnuPointThresholdTorque.AutoSize = true;
            this.label_SnuPointThresholdTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SnuPointThresholdTorque.Location = new System.Drawing.Point(161, 44);
            this.label_SnuPointThresholdTorque.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SnuPointThresholdTorque.Name = "label_SnuPointThresholdTorque";
            this.label_SnuPointThresholdTorque.Size = new System.Drawing.Size(137, 14);
            this.label_SnuPointThresholdTorque.TabIndex = 159;
            this.label_SnuPointThresholdTorque.Text = "Detection Threshold ";
            // 
            // textBox_SnugPointTorque
            // 
            this.textBox_SnugPointTorque.AcceptsTab = true;
            this.textBox_SnugPointTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_SnugPointTorque.Location = new System.Drawing.Point(319, 39);
            this.textBox_SnugPointTorque.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SnugPointTorque.MaxLength = 6;
            this.textBox_SnugPointTorque.Multiline = true;
            this.textBox_SnugPointTorque.Name = "textBox_SnugPointTorque";
            this.textBox_SnugPointTorque.ShortcutsEnabled = false;
            this.textBox_SnugPointTorque.Size = new System.Drawing.Size(95, 22);
            this.textBox_SnugPointTorque.TabIndex = 95;
            this.textBox_SnugPointTorque.Tag = "";
            this.textBox_SnugPointTorque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_SnugPointTorque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SnugPointTorque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_SnugPointTorque.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_UnitTorque4
            // 
            this.label_UnitTorque4.AutoSize = true;
            this.label_UnitTorque4.Location = new System.Drawing.Point(414, 44);
            this.label_UnitTorque4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitTorque4.Name = "label_UnitTorque4";
            this.label_UnitTorque4.Size = new System.Drawing.Size(27, 14);
            this.label_UnitTorque4.TabIndex = 158;
            this.label_UnitTorque4.Text = "Nm";
            // 
            // radioButton_SnugPointTorque
            // 
            this.radioButton_SnugPointTorque.AutoSize = true;
            this.radioButton_SnugPointTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SnugPointTorque.Location = new System.Drawing.Point(11, 41);
            this.radioButton_SnugPointTorque.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_SnugPointTorque.Name = "radioButton_SnugPointTorque";
            this.radioButton_SnugPointTorque.Size = new System.Drawing.Size(104, 18);
            this.radioButton_SnugPointTorque.TabIndex = 93;
            this.radioButton_SnugPointTorque.TabStop = true;
            this.radioButton_SnugPointTorque.Tag = "2";
            this.radioButton_SnugPointTorque.Text = "Snug Torque";
            this.radioButton_SnugPointTorque.UseVisualStyleBackColor = true;
            this.radioButton_SnugPointTorque.CheckedChanged += new System.EventHandler(this.SnugMode_CheckedChanged);
            this.radioButton_SnugPointTorque.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // panel_SnugPointInput
            // 
            this.panel_SnugPointInput.Controls.Add(this.label_SnugPointAngleUnit);
            this.panel_SnugPointInput.Controls.Add(this.label_SnugPointStartAngle);
            this.panel_SnugPointInput.Controls.Add(this.label_SnuPointThreshold);
            this.panel_SnugPointInput.Controls.Add(this.button_SelectFromGraph);
            this.panel_SnugPointInput.Controls.Add(this.label_UnitSnugPointInput);
            this.panel_SnugPointInput.Controls.Add(this.textBox_SnugPointDetectionThreshold);
            this.panel_SnugPointInput.Controls.Add(this.textBox_SnugPointStartAngle);
            this.panel_SnugPointInput.Location = new System.Drawing.Point(154, 64);
            this.panel_SnugPointInput.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel_SnugPointInput.Name = "panel_SnugPointInput";
            this.panel_SnugPointInput.Size = new System.Drawing.Size(347, 102);
            this.panel_SnugPointInput.TabIndex = 100;
            this.panel_SnugPointInput.TabStop = true;
            // 
            // label_SnugPointAngleUnit
            // 
            this.label_SnugPointAngleUnit.AutoSize = true;
            this.label_SnugPointAngleUnit.Location = new System.Drawing.Point(264, 78);
            this.label_SnugPointAngleUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SnugPointAngleUnit.Name = "label_SnugPointAngleUnit";
            this.label_SnugPointAngleUnit.Size = new System.Drawing.Size(52, 14);
            this.label_SnugPointAngleUnit.TabIndex = 155;
            this.label_SnugPointAngleUnit.Text = "degree";
            // 
            // label_SnugPointStartAngle
            // 
            this.label_SnugPointStartAngle.AutoSize = true;
            this.label_SnugPointStartAngle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SnugPointStartAngle.Location = new System.Drawing.Point(11, 78);
            this.label_SnugPointStartAngle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SnugPointStartAngle.Name = "label_SnugPointStartAngle";
            this.label_SnugPointStartAngle.Size = new System.Drawing.Size(141, 14);
            this.label_SnugPointStartAngle.TabIndex = 3;
            this.label_SnugPointStartAngle.Text = "Detection Start Angle";
            // 
            // label_SnuPointThreshold
            // 
            this.label_SnuPointThreshold.AutoSize = true;
            this.label_SnuPointThreshold.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SnuPointThreshold.Location = new System.Drawing.Point(11, 46);
            this.label_SnuPointThreshold.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SnuPointThreshold.Name = "label_SnuPointThreshold";
            this.label_SnuPointThreshold.Size = new System.Drawing.Size(137, 14);
            this.label_SnuPointThreshold.TabIndex = 0;
            this.label_SnuPointThreshold.Text = "Detection Threshold ";
            // 
            // button_SelectFromGraph
            // 
            this.button_SelectFromGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_SelectFromGraph.Enabled = false;
            this.button_SelectFromGraph.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SelectFromGraph.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_SelectFromGraph.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_SelectFromGraph.Location = new System.Drawing.Point(8, 7);
            this.button_SelectFromGraph.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_SelectFromGraph.Name = "button_SelectFromGraph";
            this.button_SelectFromGraph.Size = new System.Drawing.Size(135, 29);
            this.button_SelectFromGraph.TabIndex = 101;
            this.button_SelectFromGraph.Text = "Select Snug Point";
            this.button_SelectFromGraph.UseVisualStyleBackColor = false;
            this.button_SelectFromGraph.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_SelectFromGraph.Click += new System.EventHandler(this.Button_SelectFromGraph_Click);
            // 
            // label_UnitSnugPointInput
            // 
            this.label_UnitSnugPointInput.AutoSize = true;
            this.label_UnitSnugPointInput.Location = new System.Drawing.Point(264, 46);
            this.label_UnitSnugPointInput.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitSnugPointInput.Name = "label_UnitSnugPointInput";
            this.label_UnitSnugPointInput.Size = new System.Drawing.Size(77, 14);
            this.label_UnitSnugPointInput.TabIndex = 153;
            this.label_UnitSnugPointInput.Text = "Nm/degree";
            // 
            // textBox_SnugPointDetectionThreshold
            // 
            this.textBox_SnugPointDetectionThreshold.Enabled = false;
            this.textBox_SnugPointDetectionThreshold.Location = new System.Drawing.Point(169, 41);
            this.textBox_SnugPointDetectionThreshold.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SnugPointDetectionThreshold.MaxLength = 6;
            this.textBox_SnugPointDetectionThreshold.Name = "textBox_SnugPointDetectionThreshold";
            this.textBox_SnugPointDetectionThreshold.ReadOnly = true;
            this.textBox_SnugPointDetectionThreshold.ShortcutsEnabled = false;
            this.textBox_SnugPointDetectionThreshold.Size = new System.Drawing.Size(95, 22);
            this.textBox_SnugPointDetectionThreshold.TabIndex = 1;
            this.textBox_SnugPointDetectionThreshold.TabStop = false;
            this.textBox_SnugPointDetectionThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_SnugPointDetectionThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            // 
            // textBox_SnugPointStartAngle
            // 
            this.textBox_SnugPointStartAngle.Enabled = false;
            this.textBox_SnugPointStartAngle.Location = new System.Drawing.Point(169, 73);
            this.textBox_SnugPointStartAngle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SnugPointStartAngle.MaxLength = 6;
            this.textBox_SnugPointStartAngle.Name = "textBox_SnugPointStartAngle";
            this.textBox_SnugPointStartAngle.ReadOnly = true;
            this.textBox_SnugPointStartAngle.ShortcutsEnabled = false;
            this.textBox_SnugPointStartAngle.Size = new System.Drawing.Size(95, 22);
            this.textBox_SnugPointStartAngle.TabIndex = 2;
            this.textBox_SnugPointStartAngle.TabStop = false;
            this.textBox_SnugPointStartAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_SnugPointStartAngle.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            // 
            // radioButton_SnugPointPulseStarts
            // 
            this.radioButton_SnugPointPulseStarts.AutoSize = true;
            this.radioButton_SnugPointPulseStarts.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SnugPointPulseStarts.Location = new System.Drawing.Point(11, 9);
            this.radioButton_SnugPointPulseStarts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_SnugPointPulseStarts.Name = "radioButton_SnugPointPulseStarts";
            this.radioButton_SnugPointPulseStarts.Size = new System.Drawing.Size(153, 18);
            this.radioButton_SnugPointPulseStarts.TabIndex = 92;
            this.radioButton_SnugPointPulseStarts.TabStop = true;
            this.radioButton_SnugPointPulseStarts.Tag = "0";
            this.radioButton_SnugPointPulseStarts.Text = "When Pulsing Starts";
            this.radioButton_SnugPointPulseStarts.UseVisualStyleBackColor = true;
            this.radioButton_SnugPointPulseStarts.CheckedChanged += new System.EventHandler(this.SnugMode_CheckedChanged);
            this.radioButton_SnugPointPulseStarts.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // radioButton_SnugPointInput
            // 
            this.radioButton_SnugPointInput.AutoSize = true;
            this.radioButton_SnugPointInput.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SnugPointInput.Location = new System.Drawing.Point(11, 73);
            this.radioButton_SnugPointInput.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_SnugPointInput.Name = "radioButton_SnugPointInput";
            this.radioButton_SnugPointInput.Size = new System.Drawing.Size(137, 18);
            this.radioButton_SnugPointInput.TabIndex = 94;
            this.radioButton_SnugPointInput.TabStop = true;
            this.radioButton_SnugPointInput.Tag = "1";
            this.radioButton_SnugPointInput.Text = "Select from Graph";
            this.radioButton_SnugPointInput.UseVisualStyleBackColor = true;
            this.radioButton_SnugPointInput.CheckedChanged += new System.EventHandler(this.SnugMode_CheckedChanged);
            this.radioButton_SnugPointInput.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // panel_StorageFullSelect
            // 
            this.panel_StorageFullSelect.Controls.Add(this.radioButton_AutoDelete);
            this.panel_StorageFullSelect.Controls.Add(this.radioButton_FasteningProhibited);
            this.panel_StorageFullSelect.Location = new System.Drawing.Point(260, 19);
            this.panel_StorageFullSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel_StorageFullSelect.Name = "panel_StorageFullSelect";
            this.panel_StorageFullSelect.Size = new System.Drawing.Size(336, 71);
            this.panel_StorageFullSelect.TabIndex = 130;
            this.panel_StorageFullSelect.TabStop = true;
            // 
            // radioButton_AutoDelete
            // 
            this.radioButton_AutoDelete.AutoSize = true;
            this.radioButton_AutoDelete.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_AutoDelete.Location = new System.Drawing.Point(11, 9);
            this.radioButton_AutoDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_AutoDelete.Name = "radioButton_AutoDelete";
            this.radioButton_AutoDelete.Size = new System.Drawing.Size(49, 18);
            this.radioButton_AutoDelete.TabIndex = 131;
            this.radioButton_AutoDelete.TabStop = true;
            this.radioButton_AutoDelete.Tag = "0";
            this.radioButton_AutoDelete.Text = "Auto delete";
            this.radioButton_AutoDelete.UseVisualStyleBackColor = true;
            this.radioButton_AutoDelete.CheckedChanged += new System.EventHandler(this.StorageFull_CheckedChanged);
            this.radioButton_AutoDelete.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // radioButton_FasteningProhibited
            // 
            this.radioButton_FasteningProhibited.AutoSize = true;
            this.radioButton_FasteningProhibited.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_FasteningProhibited.Location = new System.Drawing.Point(11, 35);
            this.radioButton_FasteningProhibited.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_FasteningProhibited.Name = "radioButton_FasteningProhibited";
            this.radioButton_FasteningProhibited.Size = new System.Drawing.Size(159, 18);
            this.radioButton_FasteningProhibited.TabIndex = 132;
            this.radioButton_FasteningProhibited.TabStop = true;
            this.radioButton_FasteningProhibited.Tag = "1";
            this.radioButton_FasteningProhibited.Text = "Fastening prohibited";
            this.radioButton_FasteningProhibited.UseVisualStyleBackColor = true;
            this.radioButton_FasteningProhibited.CheckedChanged += new System.EventHandler(this.StorageFull_CheckedChanged);
            this.radioButton_FasteningProhibited.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // panel_CrossThreadReduction
            // 
            this.panel_CrossThreadReduction.Controls.Add(this.label_UnitSuportCrossThread);
            this.panel_CrossThreadReduction.Controls.Add(this.textBox_SupportSoftStartTiming);
            this.panel_CrossThreadReduction.Controls.Add(this.radioButton_SupportCrossThread360Reverse);
            this.panel_CrossThreadReduction.Controls.Add(this.radioButton_SupportCrossThreadOff);
            this.panel_CrossThreadReduction.Controls.Add(this.radioButton_SupportCrossThreadSoftStartUP);
            this.panel_CrossThreadReduction.Location = new System.Drawing.Point(354, 119);
            this.panel_CrossThreadReduction.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel_CrossThreadReduction.Name = "panel_CrossThreadReduction";
            this.panel_CrossThreadReduction.Size = new System.Drawing.Size(332, 91);
            this.panel_CrossThreadReduction.TabIndex = 150;
            this.panel_CrossThreadReduction.TabStop = true;
            // 
            // label_UnitSuportCrossThread
            // 
            this.label_UnitSuportCrossThread.AutoSize = true;
            this.label_UnitSuportCrossThread.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitSuportCrossThread.Location = new System.Drawing.Point(297, 40);
            this.label_UnitSuportCrossThread.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitSuportCrossThread.Name = "label_UnitSuportCrossThread";
            this.label_UnitSuportCrossThread.Size = new System.Drawing.Size(14, 14);
            this.label_UnitSuportCrossThread.TabIndex = 156;
            this.label_UnitSuportCrossThread.Text = "s";
            // 
            // textBox_SupportSoftStartTiming
            // 
            this.textBox_SupportSoftStartTiming.AcceptsTab = true;
            this.textBox_SupportSoftStartTiming.Location = new System.Drawing.Point(202, 33);
            this.textBox_SupportSoftStartTiming.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SupportSoftStartTiming.MaxLength = 4;
            this.textBox_SupportSoftStartTiming.Multiline = true;
            this.textBox_SupportSoftStartTiming.Name = "textBox_SupportSoftStartTiming";
            this.textBox_SupportSoftStartTiming.ShortcutsEnabled = false;
            this.textBox_SupportSoftStartTiming.Size = new System.Drawing.Size(95, 22);
            this.textBox_SupportSoftStartTiming.TabIndex = 154;
            this.textBox_SupportSoftStartTiming.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_SupportSoftStartTiming.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SupportSoftStartTiming.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_SupportSoftStartTiming.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // radioButton_SupportCrossThread360Reverse
            // 
            this.radioButton_SupportCrossThread360Reverse.AutoSize = true;
            this.radioButton_SupportCrossThread360Reverse.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SupportCrossThread360Reverse.Location = new System.Drawing.Point(11, 61);
            this.radioButton_SupportCrossThread360Reverse.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_SupportCrossThread360Reverse.Name = "radioButton_SupportCrossThread360Reverse";
            this.radioButton_SupportCrossThread360Reverse.Size = new System.Drawing.Size(153, 18);
            this.radioButton_SupportCrossThread360Reverse.TabIndex = 153;
            this.radioButton_SupportCrossThread360Reverse.TabStop = true;
            this.radioButton_SupportCrossThread360Reverse.Tag = "2";
            this.radioButton_SupportCrossThread360Reverse.Text = "360 degree Reverse";
            this.radioButton_SupportCrossThread360Reverse.UseVisualStyleBackColor = true;
            this.radioButton_SupportCrossThread360Reverse.CheckedChanged += new System.EventHandler(this.CrossThread_CheckedChanged);
            this.radioButton_SupportCrossThread360Reverse.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // radioButton_SupportCrossThreadOff
            // 
            this.radioButton_SupportCrossThreadOff.AutoSize = true;
            this.radioButton_SupportCrossThreadOff.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SupportCrossThreadOff.Location = new System.Drawing.Point(11, 9);
            this.radioButton_SupportCrossThreadOff.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_SupportCrossThreadOff.Name = "radioButton_SupportCrossThreadOff";
            this.radioButton_SupportCrossThreadOff.Size = new System.Drawing.Size(49, 18);
            this.radioButton_SupportCrossThreadOff.TabIndex = 151;
            this.radioButton_SupportCrossThreadOff.TabStop = true;
            this.radioButton_SupportCrossThreadOff.Tag = "0";
            this.radioButton_SupportCrossThreadOff.Text = "OFF";
            this.radioButton_SupportCrossThreadOff.UseVisualStyleBackColor = true;
            this.radioButton_SupportCrossThreadOff.CheckedChanged += new System.EventHandler(this.CrossThread_CheckedChanged);
            this.radioButton_SupportCrossThreadOff.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // radioButton_SupportCrossThreadSoftStartUP
            // 
            this.radioButton_SupportCrossThreadSoftStartUP.AutoSize = true;
            this.radioButton_SupportCrossThreadSoftStartUP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SupportCrossThreadSoftStartUP.Location = new System.Drawing.Point(11, 35);
            this.radioButton_SupportCrossThreadSoftStartUP.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_SupportCrossThreadSoftStartUP.Name = "radioButton_SupportCrossThreadSoftStartUP";
            this.radioButton_SupportCrossThreadSoftStartUP.Size = new System.Drawing.Size(182, 18);
            this.radioButton_SupportCrossThreadSoftStartUP.TabIndex = 152;
            this.radioButton_SupportCrossThreadSoftStartUP.TabStop = true;
            this.radioButton_SupportCrossThreadSoftStartUP.Tag = "1";
            this.radioButton_SupportCrossThreadSoftStartUP.Text = "Soft Start Up Shift Timing";
            this.radioButton_SupportCrossThreadSoftStartUP.UseVisualStyleBackColor = true;
            this.radioButton_SupportCrossThreadSoftStartUP.CheckedChanged += new System.EventHandler(this.CrossThread_CheckedChanged);
            this.radioButton_SupportCrossThreadSoftStartUP.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // panel_OthersBuzzer
            // 
            this.panel_OthersBuzzer.Controls.Add(this.radioButton_OthersBuzzerNOK);
            this.panel_OthersBuzzer.Controls.Add(this.radioButton_OthersBuzzerOff);
            this.panel_OthersBuzzer.Controls.Add(this.radioButton_OthersBuzzerOK);
            this.panel_OthersBuzzer.Location = new System.Drawing.Point(112, 13);
            this.panel_OthersBuzzer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel_OthersBuzzer.Name = "panel_OthersBuzzer";
            this.panel_OthersBuzzer.Size = new System.Drawing.Size(165, 86);
            this.panel_OthersBuzzer.TabIndex = 180;
            this.panel_OthersBuzzer.TabStop = true;
            this.panel_OthersBuzzer.Tag = "0";
            // 
            // radioButton_OthersBuzzerNOK
            // 
            this.radioButton_OthersBuzzerNOK.AutoSize = true;
            this.radioButton_OthersBuzzerNOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_OthersBuzzerNOK.Location = new System.Drawing.Point(11, 61);
            this.radioButton_OthersBuzzerNOK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_OthersBuzzerNOK.Name = "radioButton_OthersBuzzerNOK";
            this.radioButton_OthersBuzzerNOK.Size = new System.Drawing.Size(99, 18);
            this.radioButton_OthersBuzzerNOK.TabIndex = 183;
            this.radioButton_OthersBuzzerNOK.TabStop = true;
            this.radioButton_OthersBuzzerNOK.Tag = "2";
            this.radioButton_OthersBuzzerNOK.Text = "NOK Buzzer";
            this.radioButton_OthersBuzzerNOK.UseVisualStyleBackColor = true;
            this.radioButton_OthersBuzzerNOK.CheckedChanged += new System.EventHandler(this.Buzzer_CheckedChanged);
            this.radioButton_OthersBuzzerNOK.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // radioButton_OthersBuzzerOff
            // 
            this.radioButton_OthersBuzzerOff.AutoSize = true;
            this.radioButton_OthersBuzzerOff.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_OthersBuzzerOff.Location = new System.Drawing.Point(11, 9);
            this.radioButton_OthersBuzzerOff.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_OthersBuzzerOff.Name = "radioButton_OthersBuzzerOff";
            this.radioButton_OthersBuzzerOff.Size = new System.Drawing.Size(49, 18);
            this.radioButton_OthersBuzzerOff.TabIndex = 181;
            this.radioButton_OthersBuzzerOff.TabStop = true;
            this.radioButton_OthersBuzzerOff.Tag = "0";
            this.radioButton_OthersBuzzerOff.Text = "OFF";
            this.radioButton_OthersBuzzerOff.UseVisualStyleBackColor = true;
            this.radioButton_OthersBuzzerOff.CheckedChanged += new System.EventHandler(this.Buzzer_CheckedChanged);
            this.radioButton_OthersBuzzerOff.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // radioButton_OthersBuzzerOK
            // 
            this.radioButton_OthersBuzzerOK.AutoSize = true;
            this.radioButton_OthersBuzzerOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_OthersBuzzerOK.Location = new System.Drawing.Point(11, 35);
            this.radioButton_OthersBuzzerOK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_OthersBuzzerOK.Name = "radioButton_OthersBuzzerOK";
            this.radioButton_OthersBuzzerOK.Size = new System.Drawing.Size(90, 18);
            this.radioButton_OthersBuzzerOK.TabIndex = 182;
            this.radioButton_OthersBuzzerOK.TabStop = true;
            this.radioButton_OthersBuzzerOK.Tag = "1";
            this.radioButton_OthersBuzzerOK.Text = "OK Buzzer";
            this.radioButton_OthersBuzzerOK.UseVisualStyleBackColor = true;
            this.radioButton_OthersBuzzerOK.CheckedChanged += new System.EventHandler(this.Buzzer_CheckedChanged);
            this.radioButton_OthersBuzzerOK.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // label_UnitTorque1
            // 
            this.label_UnitTorque1.AutoSize = true;
            this.label_UnitTorque1.Location = new System.Drawing.Point(329, 24);
            this.label_UnitTorque1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitTorque1.Name = "label_UnitTorque1";
            this.label_UnitTorque1.Size = new System.Drawing.Size(27, 14);
            this.label_UnitTorque1.TabIndex = 154;
            this.label_UnitTorque1.Text = "Nm";
            // 
            // label_UnitTorque2
            // 
            this.label_UnitTorque2.AutoSize = true;
            this.label_UnitTorque2.Location = new System.Drawing.Point(329, 56);
            this.label_UnitTorque2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitTorque2.Name = "label_UnitTorque2";
            this.label_UnitTorque2.Size = new System.Drawing.Size(27, 14);
            this.label_UnitTorque2.TabIndex = 155;
            this.label_UnitTorque2.Text = "Nm";
            // 
            // label_UnitTorque3
            // 
            this.label_UnitTorque3.AutoSize = true;
            this.label_UnitTorque3.Location = new System.Drawing.Point(620, 56);
            this.label_UnitTorque3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitTorque3.Name = "label_UnitTorque3";
            this.label_UnitTorque3.Size = new System.Drawing.Size(27, 14);
            this.label_UnitTorque3.TabIndex = 156;
            this.label_UnitTorque3.Text = "Nm";
            // 
            // label_0
            // 
            this.label_0.AutoSize = true;
            this.label_0.Location = new System.Drawing.Point(329, 53);
            this.label_0.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_0.Name = "label_0";
            this.label_0.Size = new System.Drawing.Size(52, 14);
            this.label_0.TabIndex = 157;
            this.label_0.Text = "degree";
            // 
            // label_1
            // 
            this.label_1.AutoSize = true;
            this.label_1.Location = new System.Drawing.Point(620, 53);
            this.label_1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_1.Name = "label_1";
            this.label_1.Size = new System.Drawing.Size(52, 14);
            this.label_1.TabIndex = 158;
            this.label_1.Text = "degree";
            // 
            // label_2
            // 
            this.label_2.AutoSize = true;
            this.label_2.Location = new System.Drawing.Point(329, 117);
            this.label_2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_2.Name = "label_2";
            this.label_2.Size = new System.Drawing.Size(52, 14);
            this.label_2.TabIndex = 159;
            this.label_2.Text = "degree";
            // 
            // label_3
            // 
            this.label_3.AutoSize = true;
            this.label_3.Location = new System.Drawing.Point(620, 117);
            this.label_3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_3.Name = "label_3";
            this.label_3.Size = new System.Drawing.Size(52, 14);
            this.label_3.TabIndex = 160;
            this.label_3.Text = "degree";
            // 
            // label_RPM
            // 
            this.label_RPM.AutoSize = true;
            this.label_RPM.Location = new System.Drawing.Point(376, 25);
            this.label_RPM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_RPM.Name = "label_RPM";
            this.label_RPM.Size = new System.Drawing.Size(31, 14);
            this.label_RPM.TabIndex = 161;
            this.label_RPM.Text = "rpm";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(329, 86);
            this.label49.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(iSpaceControl, 14);
            this.label49.TabIndex = 162;
            this.label49.Text = "%";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(620, 86);
            this.label50.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(iSpaceControl, 14);
            this.label50.TabIndex = 163;
            this.label50.Text = "%";
            // 
            // label_UnitRundown
            // 
            this.label_UnitRundown.AutoSize = true;
            this.label_UnitRundown.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitRundown.Location = new System.Drawing.Point(491, 62);
            this.label_UnitRundown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitRundown.Name = "label_UnitRundown";
            this.label_UnitRundown.Size = new System.Drawing.Size(14, 14);
            this.label_UnitRundown.TabIndex = 167;
            this.label_UnitRundown.Text = "s";
            // 
            // label_UnitRetightening
            // 
            this.label_UnitRetightening.AutoSize = true;
            this.label_UnitRetightening.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitRetightening.Location = new System.Drawing.Point(491, 94);
            this.label_UnitRetightening.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitRetightening.Name = "label_UnitRetightening";
            this.label_UnitRetightening.Size = new System.Drawing.Size(14, 14);
            this.label_UnitRetightening.TabIndex = 157;
            this.label_UnitRetightening.Text = "s";
            // 
            // label_UnitDetectionDelay
            // 
            this.label_UnitDetectionDelay.AutoSize = true;
            this.label_UnitDetectionDelay.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitDetectionDelay.Location = new System.Drawing.Point(491, 250);
            this.label_UnitDetectionDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitDetectionDelay.Name = "label_UnitDetectionDelay";
            this.label_UnitDetectionDelay.Size = new System.Drawing.Size(14, 14);
            this.label_UnitDetectionDelay.TabIndex = 157;
            this.label_UnitDetectionDelay.Text = "s";
            // 
            // checkBox_RPMSpeedControl
            // 
            this.checkBox_RPMSpeedControl.AutoSize = true;
            this.checkBox_RPMSpeedControl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_RPMSpeedControl.Location = new System.Drawing.Point(123, 60);
            this.checkBox_RPMSpeedControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBox_RPMSpeedControl.Name = "checkBox_RPMSpeedControl";
            this.checkBox_RPMSpeedControl.Size = new System.Drawing.Size(170, 18);
            this.checkBox_RPMSpeedControl.TabIndex = 112;
            this.checkBox_RPMSpeedControl.Text = "Variable Speed Control";
            this.checkBox_RPMSpeedControl.UseVisualStyleBackColor = true;
            this.checkBox_RPMSpeedControl.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // panel_Others
            // 
            this.panel_Others.Controls.Add(this.pictureBox_Buzzer);
            this.panel_Others.Controls.Add(this.label36);
            this.panel_Others.Controls.Add(this.panel_OthersBuzzer);
            this.panel_Others.Controls.Add(this.label_OthersBuzzer);
            this.panel_Others.Location = new System.Drawing.Point(1, 1199);
            this.panel_Others.Name = "panel_Others";
            this.panel_Others.Size = new System.Drawing.Size(710, 109);
            this.panel_Others.TabIndex = 170;
            this.panel_Others.TabStop = true;
            // 
            // pictureBox_Buzzer
            // 
            this.pictureBox_Buzzer.ErrorImage = null;
            this.pictureBox_Buzzer.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_Buzzer.InitialImage = null;
            this.pictureBox_Buzzer.Location = new System.Drawing.Point(24, 42);
            this.pictureBox_Buzzer.Name = "pictureBox_Buzzer";
            this.pictureBox_Buzzer.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Buzzer.TabIndex = 164;
            this.pictureBox_Buzzer.TabStop = false;
            this.pictureBox_Buzzer.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_Buzzer.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // panel_SupportFeatures
            // 
            this.panel_SupportFeatures.Controls.Add(this.pictureBox_IgnoreRundown);
            this.panel_SupportFeatures.Controls.Add(this.pictureBox_DetectionDelay);
            this.panel_SupportFeatures.Controls.Add(this.pictureBox_RundownError);
            this.panel_SupportFeatures.Controls.Add(this.pictureBox_Retightening);
            this.panel_SupportFeatures.Controls.Add(this.pictureBox_CrossThreadReduction);
            this.panel_SupportFeatures.Controls.Add(this.checkBox_SupportCancelBeforeSnug);
            this.panel_SupportFeatures.Controls.Add(this.label31);
            this.panel_SupportFeatures.Controls.Add(this.label_ItemSupport);
            this.panel_SupportFeatures.Controls.Add(this.label_UnitDetectionDelay);
            this.panel_SupportFeatures.Controls.Add(this.checkBox_SupportDisableReverse);
            this.panel_SupportFeatures.Controls.Add(this.label_UnitRetightening);
            this.panel_SupportFeatures.Controls.Add(this.label_SupportRundownError);
            this.panel_SupportFeatures.Controls.Add(this.label_UnitRundown);
            this.panel_SupportFeatures.Controls.Add(this.textBox_SupportRundownError);
            this.panel_SupportFeatures.Controls.Add(this.label_SupportRetightening);
            this.panel_SupportFeatures.Controls.Add(this.label_SupportCrossThread);
            this.panel_SupportFeatures.Controls.Add(this.textBox_SupportRetightening);
            this.panel_SupportFeatures.Controls.Add(this.label_SupportSnugTorqueDetection);
            this.panel_SupportFeatures.Controls.Add(this.textBox_SupportSnugTorqueDelay);
            this.panel_SupportFeatures.Controls.Add(this.panel_CrossThreadReduction);
            this.panel_SupportFeatures.Location = new System.Drawing.Point(1, 914);
            this.panel_SupportFeatures.Name = "panel_SupportFeatures";
            this.panel_SupportFeatures.Size = new System.Drawing.Size(710, 283);
            this.panel_SupportFeatures.TabIndex = 140;
            this.panel_SupportFeatures.TabStop = true;
            // 
            // pictureBox_IgnoreRundown
            // 
            this.pictureBox_IgnoreRundown.ErrorImage = null;
            this.pictureBox_IgnoreRundown.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_IgnoreRundown.InitialImage = null;
            this.pictureBox_IgnoreRundown.Location = new System.Drawing.Point(511, 213);
            this.pictureBox_IgnoreRundown.Name = "pictureBox_IgnoreRundown";
            this.pictureBox_IgnoreRundown.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_IgnoreRundown.TabIndex = 173;
            this.pictureBox_IgnoreRundown.TabStop = false;
            this.pictureBox_IgnoreRundown.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_IgnoreRundown.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // pictureBox_DetectionDelay
            // 
            this.pictureBox_DetectionDelay.ErrorImage = null;
            this.pictureBox_DetectionDelay.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_DetectionDelay.InitialImage = null;
            this.pictureBox_DetectionDelay.Location = new System.Drawing.Point(352, 243);
            this.pictureBox_DetectionDelay.Name = "pictureBox_DetectionDelay";
            this.pictureBox_DetectionDelay.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_DetectionDelay.TabIndex = 172;
            this.pictureBox_DetectionDelay.TabStop = false;
            this.pictureBox_DetectionDelay.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_DetectionDelay.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // pictureBox_RundownError
            // 
            this.pictureBox_RundownError.ErrorImage = null;
            this.pictureBox_RundownError.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_RundownError.InitialImage = null;
            this.pictureBox_RundownError.Location = new System.Drawing.Point(352, 54);
            this.pictureBox_RundownError.Name = "pictureBox_RundownError";
            this.pictureBox_RundownError.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_RundownError.TabIndex = 171;
            this.pictureBox_RundownError.TabStop = false;
            this.pictureBox_RundownError.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_RundownError.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // pictureBox_Retightening
            // 
            this.pictureBox_Retightening.ErrorImage = null;
            this.pictureBox_Retightening.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_Retightening.InitialImage = null;
            this.pictureBox_Retightening.Location = new System.Drawing.Point(352, 87);
            this.pictureBox_Retightening.Name = "pictureBox_Retightening";
            this.pictureBox_Retightening.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Retightening.TabIndex = 170;
            this.pictureBox_Retightening.TabStop = false;
            this.pictureBox_Retightening.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_Retightening.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // pictureBox_CrossThreadReduction
            // 
            this.pictureBox_CrossThreadReduction.ErrorImage = null;
            this.pictureBox_CrossThreadReduction.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_CrossThreadReduction.InitialImage = null;
            this.pictureBox_CrossThreadReduction.Location = new System.Drawing.Point(159, 148);
            this.pictureBox_CrossThreadReduction.Name = "pictureBox_CrossThreadReduction";
            this.pictureBox_CrossThreadReduction.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_CrossThreadReduction.TabIndex = 169;
            this.pictureBox_CrossThreadReduction.TabStop = false;
            this.pictureBox_CrossThreadReduction.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_CrossThreadReduction.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // checkBox_SupportCancelBeforeSnug
            // 
            this.checkBox_SupportCancelBeforeSnug.AutoSize = true;
            this.checkBox_SupportCancelBeforeSnug.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_SupportCancelBeforeSnug.Location = new System.Drawing.Point(156, 217);
            this.checkBox_SupportCancelBeforeSnug.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBox_SupportCancelBeforeSnug.Name = "checkBox_SupportCancelBeforeSnug";
            this.checkBox_SupportCancelBeforeSnug.Size = new System.Drawing.Size(248, 18);
            this.checkBox_SupportCancelBeforeSnug.TabIndex = 160;
            this.checkBox_SupportCancelBeforeSnug.Text = "Ignore rundown result before snug";
            this.checkBox_SupportCancelBeforeSnug.UseVisualStyleBackColor = true;
            this.checkBox_SupportCancelBeforeSnug.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // panel_StorageFull
            // 
            this.panel_StorageFull.Controls.Add(this.pictureBox_StorageFull);
            this.panel_StorageFull.Controls.Add(this.label26);
            this.panel_StorageFull.Controls.Add(this.label_StorageFull);
            this.panel_StorageFull.Controls.Add(this.panel_StorageFullSelect);
            this.panel_StorageFull.Location = new System.Drawing.Point(1, 797);
            this.panel_StorageFull.Name = "panel_StorageFull";
            this.panel_StorageFull.Size = new System.Drawing.Size(710, 115);
            this.panel_StorageFull.TabIndex = 120;
            this.panel_StorageFull.TabStop = true;
            // 
            // pictureBox_StorageFull
            // 
            this.pictureBox_StorageFull.ErrorImage = null;
            this.pictureBox_StorageFull.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_StorageFull.InitialImage = null;
            this.pictureBox_StorageFull.Location = new System.Drawing.Point(24, 48);
            this.pictureBox_StorageFull.Name = "pictureBox_StorageFull";
            this.pictureBox_StorageFull.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_StorageFull.TabIndex = 163;
            this.pictureBox_StorageFull.TabStop = false;
            this.pictureBox_StorageFull.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_StorageFull.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // panel_SnugPoint
            // 
            this.panel_SnugPoint.Controls.Add(this.comboBox_SnugPointDetectionLevel);
            this.panel_SnugPoint.Controls.Add(this.label_SnugPointDetectionLevel);
            this.panel_SnugPoint.Controls.Add(this.pictureBox_SnugPoint);
            this.panel_SnugPoint.Controls.Add(this.label24);
            this.panel_SnugPoint.Controls.Add(this.label_ItemSnugPoint);
            this.panel_SnugPoint.Controls.Add(this.panel_SnugPointSelect);
            this.panel_SnugPoint.Location = new System.Drawing.Point(1, 479);
            this.panel_SnugPoint.Name = "panel_SnugPoint";
            this.panel_SnugPoint.Size = new System.Drawing.Size(710, 225);
            this.panel_SnugPoint.TabIndex = 90;
            this.panel_SnugPoint.TabStop = true;
            // 
            // comboBox_SnugPointDetectionLevel
            // 
            this.comboBox_SnugPointDetectionLevel.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_SnugPointDetectionLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_SnugPointDetectionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SnugPointDetectionLevel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBox_SnugPointDetectionLevel.FormattingEnabled = true;
            this.comboBox_SnugPointDetectionLevel.ItemHeight = 14;
            this.comboBox_SnugPointDetectionLevel.Location = new System.Drawing.Point(431, 193);
            this.comboBox_SnugPointDetectionLevel.Name = "comboBox_SnugPointDetectionLevel";
            this.comboBox_SnugPointDetectionLevel.Size = new System.Drawing.Size(99, iSpaceControl);
            this.comboBox_SnugPointDetectionLevel.TabIndex = 105;
            this.comboBox_SnugPointDetectionLevel.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBox_SnugPointDetectionLevel.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_SnugPointDetectionLevel_DrawItem);
            this.comboBox_SnugPointDetectionLevel.SelectionChangeCommitted += new System.EventHandler(this.comboBox_SnugPointDetectionLevel_SelectionChangeCommitted);
            // 
            // label_SnugPointDetectionLevel
            // 
            this.label_SnugPointDetectionLevel.AutoSize = true;
            this.label_SnugPointDetectionLevel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SnugPointDetectionLevel.Location = new System.Drawing.Point(120, 196);
            this.label_SnugPointDetectionLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SnugPointDetectionLevel.Name = "label_SnugPointDetectionLevel";
            this.label_SnugPointDetectionLevel.Size = new System.Drawing.Size(176, 14);
            this.label_SnugPointDetectionLevel.TabIndex = 166;
            this.label_SnugPointDetectionLevel.Text = "Snug Point Detection Level";
            // 
            // pictureBox_SnugPoint
            // 
            this.pictureBox_SnugPoint.ErrorImage = null;
            this.pictureBox_SnugPoint.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_SnugPoint.InitialImage = null;
            this.pictureBox_SnugPoint.Location = new System.Drawing.Point(23, 48);
            this.pictureBox_SnugPoint.Name = "pictureBox_SnugPoint";
            this.pictureBox_SnugPoint.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_SnugPoint.TabIndex = 164;
            this.pictureBox_SnugPoint.TabStop = false;
            this.pictureBox_SnugPoint.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_SnugPoint.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // panel_RPM
            // 
            this.panel_RPM.Controls.Add(this.pictureBox_NoLoadSpeed);
            this.panel_RPM.Controls.Add(this.pictureBox_VariableSpeed);
            this.panel_RPM.Controls.Add(this.label23);
            this.panel_RPM.Controls.Add(this.label_RPMNoload);
            this.panel_RPM.Controls.Add(this.label_ItemRPM);
            this.panel_RPM.Controls.Add(this.textBox_RPMNoLoad);
            this.panel_RPM.Controls.Add(this.checkBox_RPMSpeedControl);
            this.panel_RPM.Controls.Add(this.label_RPM);
            this.panel_RPM.Location = new System.Drawing.Point(1, 706);
            this.panel_RPM.Name = "panel_RPM";
            this.panel_RPM.Size = new System.Drawing.Size(710, 89);
            this.panel_RPM.TabIndex = iLocation_Y_Start;
            this.panel_RPM.TabStop = true;
            // 
            // pictureBox_NoLoadSpeed
            // 
            this.pictureBox_NoLoadSpeed.ErrorImage = null;
            this.pictureBox_NoLoadSpeed.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_NoLoadSpeed.InitialImage = null;
            this.pictureBox_NoLoadSpeed.Location = new System.Drawing.Point(239, 19);
            this.pictureBox_NoLoadSpeed.Name = "pictureBox_NoLoadSpeed";
            this.pictureBox_NoLoadSpeed.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_NoLoadSpeed.TabIndex = 163;
            this.pictureBox_NoLoadSpeed.TabStop = false;
            this.pictureBox_NoLoadSpeed.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_NoLoadSpeed.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // pictureBox_VariableSpeed
            // 
            this.pictureBox_VariableSpeed.ErrorImage = null;
            this.pictureBox_VariableSpeed.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_VariableSpeed.InitialImage = null;
            this.pictureBox_VariableSpeed.Location = new System.Drawing.Point(320, 54);
            this.pictureBox_VariableSpeed.Name = "pictureBox_VariableSpeed";
            this.pictureBox_VariableSpeed.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_VariableSpeed.TabIndex = 162;
            this.pictureBox_VariableSpeed.TabStop = false;
            this.pictureBox_VariableSpeed.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_VariableSpeed.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // panel_Angle
            // 
            this.panel_Angle.Controls.Add(this.checkBox_AngleAfterSnugLower);
            this.panel_Angle.Controls.Add(this.checkBox_AngleAfterSnugUpper);
            this.panel_Angle.Controls.Add(this.checkBox_AngleNoLoadLower);
            this.panel_Angle.Controls.Add(this.checkBox_AngleNoLoadUpper);
            this.panel_Angle.Controls.Add(this.pictureBox_AngleError);
            this.panel_Angle.Controls.Add(this.label9);
            this.panel_Angle.Controls.Add(this.label_ItemAngle);
            this.panel_Angle.Controls.Add(this.checkBox_AngleShutoffMode);
            this.panel_Angle.Controls.Add(this.label_AngleNoLoad);
            this.panel_Angle.Controls.Add(this.textBox_AngleNoLoadMax);
            this.panel_Angle.Controls.Add(this.textBox_AngleNoLoadMin);
            this.panel_Angle.Controls.Add(this.label_3);
            this.panel_Angle.Controls.Add(this.label_AngleAfterSnug);
            this.panel_Angle.Controls.Add(this.label_2);
            this.panel_Angle.Controls.Add(this.label_1);
            this.panel_Angle.Controls.Add(this.textBox_AngleAfterSnugMax);
            this.panel_Angle.Controls.Add(this.label_0);
            this.panel_Angle.Controls.Add(this.textBox_AngleAfterSnugMin);
            this.panel_Angle.Location = new System.Drawing.Point(1, 297);
            this.panel_Angle.Name = "panel_Angle";
            this.panel_Angle.Size = new System.Drawing.Size(710, 180);
            this.panel_Angle.TabIndex = 70;
            this.panel_Angle.TabStop = true;
            // 
            // checkBox_AngleAfterSnugLower
            // 
            this.checkBox_AngleAfterSnugLower.AutoSize = true;
            this.checkBox_AngleAfterSnugLower.Location = new System.Drawing.Point(418, 114);
            this.checkBox_AngleAfterSnugLower.Name = "checkBox_AngleAfterSnugLower";
            this.checkBox_AngleAfterSnugLower.Size = new System.Drawing.Size(98, 18);
            this.checkBox_AngleAfterSnugLower.TabIndex = 77;
            this.checkBox_AngleAfterSnugLower.Text = "Lower Limit";
            this.checkBox_AngleAfterSnugLower.UseVisualStyleBackColor = true;
            this.checkBox_AngleAfterSnugLower.Click += new System.EventHandler(this.CheckBox_Clicked);
            // 
            // checkBox_AngleAfterSnugUpper
            // 
            this.checkBox_AngleAfterSnugUpper.AutoSize = true;
            this.checkBox_AngleAfterSnugUpper.Location = new System.Drawing.Point(131, 114);
            this.checkBox_AngleAfterSnugUpper.Name = "checkBox_AngleAfterSnugUpper";
            this.checkBox_AngleAfterSnugUpper.Size = new System.Drawing.Size(97, 18);
            this.checkBox_AngleAfterSnugUpper.TabIndex = 75;
            this.checkBox_AngleAfterSnugUpper.Text = "Upper Limit";
            this.checkBox_AngleAfterSnugUpper.UseVisualStyleBackColor = true;
            this.checkBox_AngleAfterSnugUpper.Click += new System.EventHandler(this.CheckBox_Clicked);
            // 
            // checkBox_AngleNoLoadLower
            // 
            this.checkBox_AngleNoLoadLower.AutoSize = true;
            this.checkBox_AngleNoLoadLower.Location = new System.Drawing.Point(418, 50);
            this.checkBox_AngleNoLoadLower.Name = "checkBox_AngleNoLoadLower";
            this.checkBox_AngleNoLoadLower.Size = new System.Drawing.Size(98, 18);
            this.checkBox_AngleNoLoadLower.TabIndex = 73;
            this.checkBox_AngleNoLoadLower.Text = "Lower Limit";
            this.checkBox_AngleNoLoadLower.UseVisualStyleBackColor = true;
            this.checkBox_AngleNoLoadLower.Click += new System.EventHandler(this.CheckBox_Clicked);
            // 
            // checkBox_AngleNoLoadUpper
            // 
            this.checkBox_AngleNoLoadUpper.AutoSize = true;
            this.checkBox_AngleNoLoadUpper.Location = new System.Drawing.Point(131, 50);
            this.checkBox_AngleNoLoadUpper.Name = "checkBox_AngleNoLoadUpper";
            this.checkBox_AngleNoLoadUpper.Size = new System.Drawing.Size(97, 18);
            this.checkBox_AngleNoLoadUpper.TabIndex = 71;
            this.checkBox_AngleNoLoadUpper.Text = "Upper Limit";
            this.checkBox_AngleNoLoadUpper.UseVisualStyleBackColor = true;
            this.checkBox_AngleNoLoadUpper.Click += new System.EventHandler(this.CheckBox_Clicked);
            // 
            // pictureBox_AngleError
            // 
            this.pictureBox_AngleError.ErrorImage = null;
            this.pictureBox_AngleError.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_AngleError.InitialImage = null;
            this.pictureBox_AngleError.Location = new System.Drawing.Point(300, 145);
            this.pictureBox_AngleError.Name = "pictureBox_AngleError";
            this.pictureBox_AngleError.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_AngleError.TabIndex = 161;
            this.pictureBox_AngleError.TabStop = false;
            this.pictureBox_AngleError.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_AngleError.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // panel_Torque
            // 
            this.panel_Torque.Controls.Add(this.checkBox_LowerTorqueLimit);
            this.panel_Torque.Controls.Add(this.checkBox_UpperTorqueLimit);
            this.panel_Torque.Controls.Add(this.pictureBox_Offset);
            this.panel_Torque.Controls.Add(this.panel_Offset);
            this.panel_Torque.Controls.Add(this.button_Default);
            this.panel_Torque.Controls.Add(this.label_Offset);
            this.panel_Torque.Controls.Add(this.label22);
            this.panel_Torque.Controls.Add(this.label_ItemTorque);
            this.panel_Torque.Controls.Add(this.label_ShutOffTorque);
            this.panel_Torque.Controls.Add(this.textBox_TorqueTargetValue);
            this.panel_Torque.Controls.Add(this.textBox_TorqueMax);
            this.panel_Torque.Controls.Add(this.textBox_TorqueMin);
            this.panel_Torque.Controls.Add(this.label50);
            this.panel_Torque.Controls.Add(this.label_UpperTolerance);
            this.panel_Torque.Controls.Add(this.label49);
            this.panel_Torque.Controls.Add(this.textBox_TorqueMaxTolerance);
            this.panel_Torque.Controls.Add(this.label_UnitTorque3);
            this.panel_Torque.Controls.Add(this.label_UnitTorque2);
            this.panel_Torque.Controls.Add(this.label_UnitTorque1);
            this.panel_Torque.Controls.Add(this.textBox_TorqueMinTolerance);
            this.panel_Torque.Controls.Add(this.button_TorqueSimulate);
            this.panel_Torque.Controls.Add(this.label_LoweTolerance);
            this.panel_Torque.Location = new System.Drawing.Point(1, 100);
            this.panel_Torque.Name = "panel_Torque";
            this.panel_Torque.Size = new System.Drawing.Size(710, 195);
            this.panel_Torque.TabIndex = 50;
            this.panel_Torque.TabStop = true;
            // 
            // checkBox_LowerTorqueLimit
            // 
            this.checkBox_LowerTorqueLimit.AutoSize = true;
            this.checkBox_LowerTorqueLimit.Location = new System.Drawing.Point(409, 53);
            this.checkBox_LowerTorqueLimit.Name = "checkBox_LowerTorqueLimit";
            this.checkBox_LowerTorqueLimit.Size = new System.Drawing.Size(98, 18);
            this.checkBox_LowerTorqueLimit.TabIndex = 54;
            this.checkBox_LowerTorqueLimit.Text = "Lower Limit";
            this.checkBox_LowerTorqueLimit.UseVisualStyleBackColor = true;
            this.checkBox_LowerTorqueLimit.Click += new System.EventHandler(this.CheckBox_Clicked);
            // 
            // checkBox_UpperTorqueLimit
            // 
            this.checkBox_UpperTorqueLimit.AutoSize = true;
            this.checkBox_UpperTorqueLimit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_UpperTorqueLimit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_UpperTorqueLimit.Location = new System.Drawing.Point(127, 53);
            this.checkBox_UpperTorqueLimit.Name = "checkBox_UpperTorqueLimit";
            this.checkBox_UpperTorqueLimit.Size = new System.Drawing.Size(97, 18);
            this.checkBox_UpperTorqueLimit.TabIndex = 52;
            this.checkBox_UpperTorqueLimit.Text = "Upper Limit";
            this.checkBox_UpperTorqueLimit.UseVisualStyleBackColor = true;
            this.checkBox_UpperTorqueLimit.Click += new System.EventHandler(this.CheckBox_Clicked);
            // 
            // pictureBox_Offset
            // 
            this.pictureBox_Offset.ErrorImage = null;
            this.pictureBox_Offset.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_Offset.InitialImage = null;
            this.pictureBox_Offset.Location = new System.Drawing.Point(193, 118);
            this.pictureBox_Offset.Name = "pictureBox_Offset";
            this.pictureBox_Offset.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Offset.TabIndex = 181;
            this.pictureBox_Offset.TabStop = false;
            this.pictureBox_Offset.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_Offset.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // panel_Offset
            // 
            this.panel_Offset.Controls.Add(this.pictureBox_DT);
            this.panel_Offset.Controls.Add(this.pictureBox_CT);
            this.panel_Offset.Controls.Add(this.textBox_TorqueOffsetDT);
            this.panel_Offset.Controls.Add(this.label_OffsetSlope);
            this.panel_Offset.Controls.Add(this.textBox_TorqueOffsetCT);
            this.panel_Offset.Controls.Add(this.label_OffsetIntercept);
            this.panel_Offset.Location = new System.Drawing.Point(107, 153);
            this.panel_Offset.Name = "panel_Offset";
            this.panel_Offset.Size = new System.Drawing.Size(578, 35);
            this.panel_Offset.TabIndex = 60;
            this.panel_Offset.TabStop = true;
            // 
            // pictureBox_DT
            // 
            this.pictureBox_DT.ErrorImage = null;
            this.pictureBox_DT.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_DT.InitialImage = null;
            this.pictureBox_DT.Location = new System.Drawing.Point(419, 7);
            this.pictureBox_DT.Name = "pictureBox_DT";
            this.pictureBox_DT.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_DT.TabIndex = 167;
            this.pictureBox_DT.TabStop = false;
            this.pictureBox_DT.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_DT.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // pictureBox_CT
            // 
            this.pictureBox_CT.ErrorImage = null;
            this.pictureBox_CT.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_CT.InitialImage = null;
            this.pictureBox_CT.Location = new System.Drawing.Point(112, 7);
            this.pictureBox_CT.Name = "pictureBox_CT";
            this.pictureBox_CT.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_CT.TabIndex = 166;
            this.pictureBox_CT.TabStop = false;
            this.pictureBox_CT.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_CT.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // label_OffsetIntercept
            // 
            this.label_OffsetIntercept.AutoSize = true;
            this.label_OffsetIntercept.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OffsetIntercept.Location = new System.Drawing.Point(301, 12);
            this.label_OffsetIntercept.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_OffsetIntercept.Name = "label_OffsetIntercept";
            this.label_OffsetIntercept.Size = new System.Drawing.Size(111, 14);
            this.label_OffsetIntercept.TabIndex = 165;
            this.label_OffsetIntercept.Text = "Offset_Intercept";
            // 
            // button_Default
            // 
            this.button_Default.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Default.Enabled = false;
            this.button_Default.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Default.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Default.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Default.Location = new System.Drawing.Point(406, 118);
            this.button_Default.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_Default.Name = "button_Default";
            this.button_Default.Size = new System.Drawing.Size(127, 29);
            this.button_Default.TabIndex = 57;
            this.button_Default.Text = "Default";
            this.button_Default.UseVisualStyleBackColor = false;
            this.button_Default.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Default.Click += new System.EventHandler(this.button_Default_Click);
            // 
            // label_Offset
            // 
            this.label_Offset.AutoSize = true;
            this.label_Offset.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Offset.Location = new System.Drawing.Point(124, 125);
            this.label_Offset.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_Offset.Name = "label_Offset";
            this.label_Offset.Size = new System.Drawing.Size(45, 14);
            this.label_Offset.TabIndex = 174;
            this.label_Offset.Text = "Offset";
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label22.Location = new System.Drawing.Point(1, 5);
            this.label22.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(703, 1);
            this.label22.TabIndex = 166;
            // 
            // panel_Mode
            // 
            this.panel_Mode.Controls.Add(this.pictureBox_Mode);
            this.panel_Mode.Controls.Add(this.radioButton_FMode);
            this.panel_Mode.Controls.Add(this.label6);
            this.panel_Mode.Controls.Add(this.label_ModeSetting);
            this.panel_Mode.Controls.Add(this.radioButton_Qualifier);
            this.panel_Mode.Controls.Add(this.radioButton_StandAlone);
            this.panel_Mode.Location = new System.Drawing.Point(1, 52);
            this.panel_Mode.Name = "panel_Mode";
            this.panel_Mode.Size = new System.Drawing.Size(710, 46);
            this.panel_Mode.TabIndex = 40;
            this.panel_Mode.TabStop = true;
            // 
            // pictureBox_Mode
            // 
            this.pictureBox_Mode.ErrorImage = null;
            this.pictureBox_Mode.Image = global::SYNETIX.Properties.Resources.icon_help_24;
            this.pictureBox_Mode.InitialImage = null;
            this.pictureBox_Mode.Location = new System.Drawing.Point(117, 14);
            this.pictureBox_Mode.Name = "pictureBox_Mode";
            this.pictureBox_Mode.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Mode.TabIndex = 162;
            this.pictureBox_Mode.TabStop = false;
            this.pictureBox_Mode.MouseEnter += new System.EventHandler(this.PictureBox_MouseEnter);
            this.pictureBox_Mode.MouseLeave += new System.EventHandler(this.PictureBox_MouseLeave);
            // 
            // radioButton_FMode
            // 
            this.radioButton_FMode.AutoSize = true;
            this.radioButton_FMode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_FMode.Location = new System.Drawing.Point(556, iSpaceControl);
            this.radioButton_FMode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_FMode.Name = "radioButton_FMode";
            this.radioButton_FMode.Size = new System.Drawing.Size(70, 18);
            this.radioButton_FMode.TabIndex = 43;
            this.radioButton_FMode.TabStop = true;
            this.radioButton_FMode.Tag = "4";
            this.radioButton_FMode.Text = "F Mode";
            this.radioButton_FMode.UseVisualStyleBackColor = true;
            this.radioButton_FMode.Visible = false;
            this.radioButton_FMode.CheckedChanged += new System.EventHandler(this.CommunicationMode_CheckedChanged);
            this.radioButton_FMode.Click += new System.EventHandler(this.RBCB_Clicked);
            // 
            // timer_Editing
            // 
            this.timer_Editing.Enabled = true;
            this.timer_Editing.Interval = 500;
            this.timer_Editing.Tick += new System.EventHandler(this.timer_Editing_Tick);
            // 
            // panel_ModelType
            // 
            this.panel_ModelType.Controls.Add(this.label40);
            this.panel_ModelType.Controls.Add(this.comboBox_ModelType);
            this.panel_ModelType.Controls.Add(this.label_ModelNumber);
            this.panel_ModelType.Location = new System.Drawing.Point(2, 0);
            this.panel_ModelType.Name = "panel_ModelType";
            this.panel_ModelType.Size = new System.Drawing.Size(710, 50);
            this.panel_ModelType.TabIndex = 30;
            this.panel_ModelType.TabStop = true;
            // 
            // label40
            // 
            this.label40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label40.Location = new System.Drawing.Point(1, 5);
            this.label40.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(703, 1);
            this.label40.TabIndex = 102;
            // 
            // comboBox_ModelType
            // 
            this.comboBox_ModelType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_ModelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ModelType.FormattingEnabled = true;
            this.comboBox_ModelType.ItemHeight = 14;
            this.comboBox_ModelType.Location = new System.Drawing.Point(145, 18);
            this.comboBox_ModelType.Name = "comboBox_ModelType";
            this.comboBox_ModelType.Size = new System.Drawing.Size(175, iSpaceControl);
            this.comboBox_ModelType.TabIndex = 31;
            this.comboBox_ModelType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_ModelType_DrawItem);
            this.comboBox_ModelType.SelectionChangeCommitted += new System.EventHandler(this.comboBox_ModelType_SelectionChangeCommitted);
            // 
            // label_ModelNumber
            // 
            this.label_ModelNumber.AutoSize = true;
            this.label_ModelNumber.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ModelNumber.Location = new System.Drawing.Point(iSpaceControl, iSpaceControl);
            this.label_ModelNumber.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ModelNumber.Name = "label_ModelNumber";
            this.label_ModelNumber.Size = new System.Drawing.Size(97, 14);
            this.label_ModelNumber.TabIndex = 100;
            this.label_ModelNumber.Text = "Model Number";
            // 
            // UserControl_Parameter
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel_ModelType);
            this.Controls.Add(this.panel_Mode);
            this.Controls.Add(this.panel_Torque);
            this.Controls.Add(this.panel_Angle);
            this.Controls.Add(this.panel_RPM);
            this.Controls.Add(this.panel_SnugPoint);
            this.Controls.Add(this.panel_StorageFull);
            this.Controls.Add(this.panel_SupportFeatures);
            this.Controls.Add(this.panel_Others);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "UserControl_Parameter";
            this.Size = new System.Drawing.Size(715, 1313);
            this.Load += new System.EventHandler(this.UserControl_Parameter_Load);
            this.panel_SnugPointSelect.ResumeLayout(false);
            this.panel_SnugPointSelect.PerformLayout();
            this.panel_SnugPointInput.ResumeLayout(false);
            this.panel_SnugPointInput.PerformLayout();
            this.panel_StorageFullSelect.ResumeLayout(false);
            this.panel_StorageFullSelect.PerformLayout();
            this.panel_CrossThreadReduction.ResumeLayout(false);
            this.panel_CrossThreadReduction.PerformLayout();
            this.panel_OthersBuzzer.ResumeLayout(false);
            this.panel_OthersBuzzer.PerformLayout();
            this.panel_Others.ResumeLayout(false);
            this.panel_Others.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Buzzer)).EndInit();
            this.panel_SupportFeatures.ResumeLayout(false);
            this.panel_SupportFeatures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_IgnoreRundown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_DetectionDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_RundownError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Retightening)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CrossThreadReduction)).EndInit();
            this.panel_StorageFull.ResumeLayout(false);
            this.panel_StorageFull.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_StorageFull)).EndInit();
            this.panel_SnugPoint.ResumeLayout(false);
            this.panel_SnugPoint.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SnugPoint)).EndInit();
            this.panel_RPM.ResumeLayout(false);
            this.panel_RPM.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_NoLoadSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_VariableSpeed)).EndInit();
            this.panel_Angle.ResumeLayout(false);
            this.panel_Angle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_AngleError)).EndInit();
            this.panel_Torque.ResumeLayout(false);
            this.panel_Torque.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Offset)).EndInit();
            this.panel_Offset.ResumeLayout(false);
            this.panel_Offset.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_DT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CT)).EndInit();
            this.panel_Mode.ResumeLayout(false);
            this.panel_Mode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Mode)).EndInit();
            this.panel_ModelType.ResumeLayout(false);
            this.panel_ModelType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        // Driver Model Type
        private System.Windows.Forms.Panel panel_ModelType;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox comboBox_ModelType;
        private System.Windows.Forms.Label label_ModelNumber;

        private System.Windows.Forms.Label label_ItemAngle;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button_TorqueSimulate;
        private System.Windows.Forms.TextBox textBox_TorqueOffsetDT;
        private System.Windows.Forms.TextBox textBox_TorqueOffsetCT;
        private System.Windows.Forms.Label label_OffsetSlope;
        private System.Windows.Forms.TextBox textBox_TorqueMaxTolerance;
        private System.Windows.Forms.Label label_UpperTolerance;
        private System.Windows.Forms.TextBox textBox_TorqueMin;
        private System.Windows.Forms.TextBox textBox_TorqueMax;
        private System.Windows.Forms.TextBox textBox_TorqueTargetValue;
        private System.Windows.Forms.Label label_ShutOffTorque;
        private System.Windows.Forms.RadioButton radioButton_StandAlone;
        private System.Windows.Forms.RadioButton radioButton_Qualifier;
        private System.Windows.Forms.Label label_ModeSetting;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_ItemTorque;
        private System.Windows.Forms.CheckBox checkBox_AngleShutoffMode;
        private System.Windows.Forms.TextBox textBox_TorqueMinTolerance;
        private System.Windows.Forms.Label label_LoweTolerance;
        private System.Windows.Forms.TextBox textBox_AngleNoLoadMin;
        private System.Windows.Forms.TextBox textBox_AngleNoLoadMax;
        private System.Windows.Forms.Label label_AngleNoLoad;
        private System.Windows.Forms.TextBox textBox_AngleAfterSnugMin;
        private System.Windows.Forms.TextBox textBox_AngleAfterSnugMax;
        private System.Windows.Forms.Label label_AngleAfterSnug;

        private System.Windows.Forms.Label label_ItemRPM;
        private System.Windows.Forms.TextBox textBox_RPMNoLoad;
        private System.Windows.Forms.Label label_RPMNoload;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;

        private System.Windows.Forms.Label label_ItemSnugPoint;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label_StorageFull;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label_ItemSupport;
        private System.Windows.Forms.CheckBox checkBox_SupportDisableReverse;
        private System.Windows.Forms.TextBox textBox_SupportRundownError;
        private System.Windows.Forms.Label label_SupportRundownError;
        private System.Windows.Forms.TextBox textBox_SupportRetightening;
        private System.Windows.Forms.Label label_SupportRetightening;
        private System.Windows.Forms.Label label_SupportCrossThread;
        private System.Windows.Forms.TextBox textBox_SupportSnugTorqueDelay;
        private System.Windows.Forms.Label label_SupportSnugTorqueDetection;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label_OthersBuzzer;
        private System.Windows.Forms.Panel panel_SnugPointSelect;
        private System.Windows.Forms.Label label_SnuPointThresholdTorque;
        private System.Windows.Forms.TextBox textBox_SnugPointTorque;
        private System.Windows.Forms.Label label_UnitTorque4;
        private System.Windows.Forms.RadioButton radioButton_SnugPointTorque;
        private System.Windows.Forms.Panel panel_SnugPointInput;
        private System.Windows.Forms.Label label_SnugPointAngleUnit;
        private System.Windows.Forms.Label label_SnugPointStartAngle;
        private System.Windows.Forms.Label label_SnuPointThreshold;
        private System.Windows.Forms.Button button_SelectFromGraph;
        private System.Windows.Forms.Label label_UnitSnugPointInput;
        private System.Windows.Forms.TextBox textBox_SnugPointDetectionThreshold;
        private System.Windows.Forms.TextBox textBox_SnugPointStartAngle;
        private System.Windows.Forms.RadioButton radioButton_SnugPointPulseStarts;
        private System.Windows.Forms.RadioButton radioButton_SnugPointInput;
        private System.Windows.Forms.Panel panel_StorageFullSelect;
        private System.Windows.Forms.RadioButton radioButton_AutoDelete;
        private System.Windows.Forms.RadioButton radioButton_FasteningProhibited;
        private System.Windows.Forms.Panel panel_CrossThreadReduction;
        private System.Windows.Forms.Label label_UnitSuportCrossThread;
        private System.Windows.Forms.TextBox textBox_SupportSoftStartTiming;
        private System.Windows.Forms.RadioButton radioButton_SupportCrossThread360Reverse;
        private System.Windows.Forms.RadioButton radioButton_SupportCrossThreadOff;
        private System.Windows.Forms.RadioButton radioButton_SupportCrossThreadSoftStartUP;
        private System.Windows.Forms.Panel panel_OthersBuzzer;
        private System.Windows.Forms.RadioButton radioButton_OthersBuzzerNOK;
        private System.Windows.Forms.RadioButton radioButton_OthersBuzzerOff;
        private System.Windows.Forms.RadioButton radioButton_OthersBuzzerOK;

        private System.Windows.Forms.Label label_UnitTorque1;
        private System.Windows.Forms.Label label_UnitTorque2;
        private System.Windows.Forms.Label label_UnitTorque3;
        private System.Windows.Forms.Label label_0;
        private System.Windows.Forms.Label label_1;
        private System.Windows.Forms.Label label_2;
        private System.Windows.Forms.Label label_3;
        private System.Windows.Forms.Label label_RPM;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label_UnitRundown;
        private System.Windows.Forms.Label label_UnitRetightening;
        private System.Windows.Forms.Label label_UnitDetectionDelay;
        private System.Windows.Forms.CheckBox checkBox_RPMSpeedControl;
        private System.Windows.Forms.Panel panel_Others;
        private System.Windows.Forms.PictureBox pictureBox_Buzzer;
        private System.Windows.Forms.Panel panel_SupportFeatures;
        private System.Windows.Forms.PictureBox pictureBox_IgnoreRundown;
        private System.Windows.Forms.PictureBox pictureBox_DetectionDelay;
        private System.Windows.Forms.PictureBox pictureBox_RundownError;
        private System.Windows.Forms.PictureBox pictureBox_Retightening;
        private System.Windows.Forms.PictureBox pictureBox_CrossThreadReduction;
        private System.Windows.Forms.CheckBox checkBox_SupportCancelBeforeSnug;
        private System.Windows.Forms.Panel panel_StorageFull;
        private System.Windows.Forms.PictureBox pictureBox_StorageFull;
        private System.Windows.Forms.Panel panel_SnugPoint;
        private System.Windows.Forms.ComboBox comboBox_SnugPointDetectionLevel;
        private System.Windows.Forms.Label label_SnugPointDetectionLevel;
        private System.Windows.Forms.PictureBox pictureBox_SnugPoint;
        private System.Windows.Forms.Panel panel_RPM;
        private System.Windows.Forms.PictureBox pictureBox_NoLoadSpeed;
        private System.Windows.Forms.PictureBox pictureBox_VariableSpeed;
        private System.Windows.Forms.Panel panel_Angle;
        private System.Windows.Forms.CheckBox checkBox_AngleAfterSnugLower;
        private System.Windows.Forms.CheckBox checkBox_AngleAfterSnugUpper;
        private System.Windows.Forms.CheckBox checkBox_AngleNoLoadLower;
        private System.Windows.Forms.CheckBox checkBox_AngleNoLoadUpper;
        private System.Windows.Forms.PictureBox pictureBox_AngleError;
        private System.Windows.Forms.Panel panel_Torque;
        private System.Windows.Forms.CheckBox checkBox_LowerTorqueLimit;
        private System.Windows.Forms.CheckBox checkBox_UpperTorqueLimit;
        private System.Windows.Forms.PictureBox pictureBox_Offset;
        private System.Windows.Forms.Panel panel_Offset;
        private System.Windows.Forms.PictureBox pictureBox_DT;
        private System.Windows.Forms.PictureBox pictureBox_CT;
        private System.Windows.Forms.Label label_OffsetIntercept;
        private System.Windows.Forms.Button button_Default;
        private System.Windows.Forms.Label label_Offset;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Panel panel_Mode;
        private System.Windows.Forms.PictureBox pictureBox_Mode;
        private System.Windows.Forms.RadioButton radioButton_FMode;
        private System.Windows.Forms.Timer timer_Editing;
    }
}
