namespace SYNETIX
{
    partial class Form_Settings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.panel_SnugPointSelect = new System.Windows.Forms.Panel();
            this.comboBox_SnugPointDetectionLevel = new System.Windows.Forms.ComboBox();
            this.label_SungPointDetectionLevel = new System.Windows.Forms.Label();
            this.label_SnugDetectThreshold = new System.Windows.Forms.Label();
            this.label_UnitTorque14 = new System.Windows.Forms.Label();
            this.textBox_SnugPointTorque = new System.Windows.Forms.TextBox();
            this.radioButton_SnugPointTorque = new System.Windows.Forms.RadioButton();
            this.panel_SnugPointInput = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label_DetectStartAngle = new System.Windows.Forms.Label();
            this.label_DetectThreshold = new System.Windows.Forms.Label();
            this.button_SelectFromGraph = new System.Windows.Forms.Button();
            this.label_UnitTorqueSnug = new System.Windows.Forms.Label();
            this.textBox_SnugPointThreshold = new System.Windows.Forms.TextBox();
            this.textBox_SnugPointStartAngle = new System.Windows.Forms.TextBox();
            this.radioButton_SnugPulseStarts = new System.Windows.Forms.RadioButton();
            this.label_SnugPoint = new System.Windows.Forms.Label();
            this.radioButton_SnugInput = new System.Windows.Forms.RadioButton();
            this.label24 = new System.Windows.Forms.Label();
            this.label_UnitTorque13 = new System.Windows.Forms.Label();
            this.label_UnitTorque12 = new System.Windows.Forms.Label();
            this.textBox_TorqueMin = new System.Windows.Forms.TextBox();
            this.button_MoreParameter = new System.Windows.Forms.Button();
            this.label_UnitTorque11 = new System.Windows.Forms.Label();
            this.button_Apply = new System.Windows.Forms.Button();
            this.button_Simulate = new System.Windows.Forms.Button();
            this.label_OffsetSlope = new System.Windows.Forms.Label();
            this.label_Shutoff = new System.Windows.Forms.Label();
            this.textBox_OffsetDT = new System.Windows.Forms.TextBox();
            this.label_ItemTorque = new System.Windows.Forms.Label();
            this.textBox_OffsetCT = new System.Windows.Forms.TextBox();
            this.textBox_TargetValue = new System.Windows.Forms.TextBox();
            this.textBox_TorqueMax = new System.Windows.Forms.TextBox();
            this.label_OffsetIntercept = new System.Windows.Forms.Label();
            this.label_UnitDetectionDelay = new System.Windows.Forms.Label();
            this.label_SupportSnugTorqueDetection = new System.Windows.Forms.Label();
            this.textBox_SupportSnugTorqueDelay = new System.Windows.Forms.TextBox();
            this.panel_Offset = new System.Windows.Forms.Panel();
            this.checkBox_UpperTorqueLimit = new System.Windows.Forms.CheckBox();
            this.checkBox_LowerTorqueLimit = new System.Windows.Forms.CheckBox();
            this.panel_Torque = new System.Windows.Forms.Panel();
            this.panel_Support = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel_SnugPointSelect.SuspendLayout();
            this.panel_SnugPointInput.SuspendLayout();
            this.panel_Offset.SuspendLayout();
            this.panel_Torque.SuspendLayout();
            this.panel_Support.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 352);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(892, 48);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // button_Close
            // 
            this.button_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Close.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Close.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Close.Location = new System.Drawing.Point(761, 358);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(84, 37);
            this.button_Close.TabIndex = 100;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // panel_SnugPointSelect
            // 
            this.panel_SnugPointSelect.Controls.Add(this.comboBox_SnugPointDetectionLevel);
            this.panel_SnugPointSelect.Controls.Add(this.label_SungPointDetectionLevel);
            this.panel_SnugPointSelect.Controls.Add(this.label_SnugDetectThreshold);
            this.panel_SnugPointSelect.Controls.Add(this.label_UnitTorque14);
            this.panel_SnugPointSelect.Controls.Add(this.textBox_SnugPointTorque);
            this.panel_SnugPointSelect.Controls.Add(this.radioButton_SnugPointTorque);
            this.panel_SnugPointSelect.Controls.Add(this.panel_SnugPointInput);
            this.panel_SnugPointSelect.Controls.Add(this.radioButton_SnugPulseStarts);
            this.panel_SnugPointSelect.Controls.Add(this.label_SnugPoint);
            this.panel_SnugPointSelect.Controls.Add(this.radioButton_SnugInput);
            this.panel_SnugPointSelect.Location = new System.Drawing.Point(15, 82);
            this.panel_SnugPointSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel_SnugPointSelect.Name = "panel_SnugPointSelect";
            this.panel_SnugPointSelect.Size = new System.Drawing.Size(855, 194);
            this.panel_SnugPointSelect.TabIndex = 20;
            this.panel_SnugPointSelect.TabStop = true;
            // 
            // comboBox_SnugPointDetectionLevel
            // 
            this.comboBox_SnugPointDetectionLevel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_SnugPointDetectionLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SnugPointDetectionLevel.FormattingEnabled = true;
            this.comboBox_SnugPointDetectionLevel.ItemHeight = 14;
            this.comboBox_SnugPointDetectionLevel.Location = new System.Drawing.Point(464, 163);
            this.comboBox_SnugPointDetectionLevel.Name = "comboBox_SnugPointDetectionLevel";
            this.comboBox_SnugPointDetectionLevel.Size = new System.Drawing.Size(95, 20);
            this.comboBox_SnugPointDetectionLevel.TabIndex = 35;
            this.comboBox_SnugPointDetectionLevel.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_SnugLevel_DrawItem);
            this.comboBox_SnugPointDetectionLevel.SelectedIndexChanged += new System.EventHandler(this.comboBox_SnugLevel_SelectedIndexChanged);
            // 
            // label_SungPointDetectionLevel
            // 
            this.label_SungPointDetectionLevel.AutoSize = true;
            this.label_SungPointDetectionLevel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SungPointDetectionLevel.Location = new System.Drawing.Point(104, 163);
            this.label_SungPointDetectionLevel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SungPointDetectionLevel.Name = "label_SungPointDetectionLevel";
            this.label_SungPointDetectionLevel.Size = new System.Drawing.Size(206, 18);
            this.label_SungPointDetectionLevel.TabIndex = 203;
            this.label_SungPointDetectionLevel.Text = "Snug Point Detection Level";
            // 
            // label_SnugDetectThreshold
            // 
            this.label_SnugDetectThreshold.AutoSize = true;
            this.label_SnugDetectThreshold.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SnugDetectThreshold.Location = new System.Drawing.Point(272, 40);
            this.label_SnugDetectThreshold.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SnugDetectThreshold.Name = "label_SnugDetectThreshold";
            this.label_SnugDetectThreshold.Size = new System.Drawing.Size(161, 18);
            this.label_SnugDetectThreshold.TabIndex = 162;
            this.label_SnugDetectThreshold.Text = "Detection Threshold ";
            // 
            // label_UnitTorque14
            // 
            this.label_UnitTorque14.AutoSize = true;
            this.label_UnitTorque14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitTorque14.Location = new System.Drawing.Point(557, 41);
            this.label_UnitTorque14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitTorque14.Name = "label_UnitTorque14";
            this.label_UnitTorque14.Size = new System.Drawing.Size(34, 18);
            this.label_UnitTorque14.TabIndex = 161;
            this.label_UnitTorque14.Text = "Nm";
            // 
            // textBox_SnugPointTorque
            // 
            this.textBox_SnugPointTorque.AcceptsTab = true;
            this.textBox_SnugPointTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_SnugPointTorque.Location = new System.Drawing.Point(462, 35);
            this.textBox_SnugPointTorque.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SnugPointTorque.MaxLength = 6;
            this.textBox_SnugPointTorque.Multiline = true;
            this.textBox_SnugPointTorque.Name = "textBox_SnugPointTorque";
            this.textBox_SnugPointTorque.ShortcutsEnabled = false;
            this.textBox_SnugPointTorque.Size = new System.Drawing.Size(95, 22);
            this.textBox_SnugPointTorque.TabIndex = 24;
            this.textBox_SnugPointTorque.Tag = "2";
            this.textBox_SnugPointTorque.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_SnugPointTorque.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SnugPointTorque.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_SnugPointTorque.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // radioButton_SnugPointTorque
            // 
            this.radioButton_SnugPointTorque.AutoSize = true;
            this.radioButton_SnugPointTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SnugPointTorque.Location = new System.Drawing.Point(106, 36);
            this.radioButton_SnugPointTorque.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_SnugPointTorque.Name = "radioButton_SnugPointTorque";
            this.radioButton_SnugPointTorque.Size = new System.Drawing.Size(121, 22);
            this.radioButton_SnugPointTorque.TabIndex = 22;
            this.radioButton_SnugPointTorque.Tag = "2";
            this.radioButton_SnugPointTorque.Text = "Snug Torque";
            this.radioButton_SnugPointTorque.UseVisualStyleBackColor = true;
            this.radioButton_SnugPointTorque.CheckedChanged += new System.EventHandler(this.SnugMode_CheckedChanged);
            // 
            // panel_SnugPointInput
            // 
            this.panel_SnugPointInput.Controls.Add(this.label9);
            this.panel_SnugPointInput.Controls.Add(this.label_DetectStartAngle);
            this.panel_SnugPointInput.Controls.Add(this.label_DetectThreshold);
            this.panel_SnugPointInput.Controls.Add(this.button_SelectFromGraph);
            this.panel_SnugPointInput.Controls.Add(this.label_UnitTorqueSnug);
            this.panel_SnugPointInput.Controls.Add(this.textBox_SnugPointThreshold);
            this.panel_SnugPointInput.Controls.Add(this.textBox_SnugPointStartAngle);
            this.panel_SnugPointInput.Location = new System.Drawing.Point(260, 59);
            this.panel_SnugPointInput.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel_SnugPointInput.Name = "panel_SnugPointInput";
            this.panel_SnugPointInput.Size = new System.Drawing.Size(404, 90);
            this.panel_SnugPointInput.TabIndex = 30;
            this.panel_SnugPointInput.TabStop = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(298, 72);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(59, 18);
            this.label9.TabIndex = 155;
            this.label9.Text = "degree";
            // 
            // label_DetectStartAngle
            // 
            this.label_DetectStartAngle.AutoSize = true;
            this.label_DetectStartAngle.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DetectStartAngle.Location = new System.Drawing.Point(11, 72);
            this.label_DetectStartAngle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_DetectStartAngle.Name = "label_DetectStartAngle";
            this.label_DetectStartAngle.Size = new System.Drawing.Size(166, 18);
            this.label_DetectStartAngle.TabIndex = 3;
            this.label_DetectStartAngle.Text = "Detection Start Angle";
            // 
            // label_DetectThreshold
            // 
            this.label_DetectThreshold.AutoSize = true;
            this.label_DetectThreshold.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_DetectThreshold.Location = new System.Drawing.Point(11, 46);
            this.label_DetectThreshold.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_DetectThreshold.Name = "label_DetectThreshold";
            this.label_DetectThreshold.Size = new System.Drawing.Size(161, 18);
            this.label_DetectThreshold.TabIndex = 0;
            this.label_DetectThreshold.Text = "Detection Threshold ";
            // 
            // button_SelectFromGraph
            // 
            this.button_SelectFromGraph.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_SelectFromGraph.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_SelectFromGraph.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_SelectFromGraph.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_SelectFromGraph.Location = new System.Drawing.Point(7, 5);
            this.button_SelectFromGraph.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button_SelectFromGraph.Name = "button_SelectFromGraph";
            this.button_SelectFromGraph.Size = new System.Drawing.Size(135, 29);
            this.button_SelectFromGraph.TabIndex = 31;
            this.button_SelectFromGraph.Text = "Select Snug Point";
            this.button_SelectFromGraph.UseVisualStyleBackColor = false;
            this.button_SelectFromGraph.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_SelectFromGraph.Click += new System.EventHandler(this.button_SelectFromGraph_Click);
            // 
            // label_UnitTorqueSnug
            // 
            this.label_UnitTorqueSnug.AutoSize = true;
            this.label_UnitTorqueSnug.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitTorqueSnug.Location = new System.Drawing.Point(298, 45);
            this.label_UnitTorqueSnug.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitTorqueSnug.Name = "label_UnitTorqueSnug";
            this.label_UnitTorqueSnug.Size = new System.Drawing.Size(92, 18);
            this.label_UnitTorqueSnug.TabIndex = 153;
            this.label_UnitTorqueSnug.Text = "Nm/degree";
            // 
            // textBox_SnugPointThreshold
            // 
            this.textBox_SnugPointThreshold.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_SnugPointThreshold.Enabled = false;
            this.textBox_SnugPointThreshold.Location = new System.Drawing.Point(203, 41);
            this.textBox_SnugPointThreshold.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SnugPointThreshold.MaxLength = 6;
            this.textBox_SnugPointThreshold.Name = "textBox_SnugPointThreshold";
            this.textBox_SnugPointThreshold.ReadOnly = true;
            this.textBox_SnugPointThreshold.ShortcutsEnabled = false;
            this.textBox_SnugPointThreshold.Size = new System.Drawing.Size(95, 22);
            this.textBox_SnugPointThreshold.TabIndex = 32;
            this.textBox_SnugPointThreshold.TabStop = false;
            this.textBox_SnugPointThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBox_SnugPointStartAngle
            // 
            this.textBox_SnugPointStartAngle.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_SnugPointStartAngle.Enabled = false;
            this.textBox_SnugPointStartAngle.Location = new System.Drawing.Point(203, 68);
            this.textBox_SnugPointStartAngle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SnugPointStartAngle.MaxLength = 6;
            this.textBox_SnugPointStartAngle.Name = "textBox_SnugPointStartAngle";
            this.textBox_SnugPointStartAngle.ReadOnly = true;
            this.textBox_SnugPointStartAngle.ShortcutsEnabled = false;
            this.textBox_SnugPointStartAngle.Size = new System.Drawing.Size(95, 22);
            this.textBox_SnugPointStartAngle.TabIndex = 33;
            this.textBox_SnugPointStartAngle.TabStop = false;
            this.textBox_SnugPointStartAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // radioButton_SnugPulseStarts
            // 
            this.radioButton_SnugPulseStarts.AutoSize = true;
            this.radioButton_SnugPulseStarts.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SnugPulseStarts.Location = new System.Drawing.Point(106, 5);
            this.radioButton_SnugPulseStarts.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_SnugPulseStarts.Name = "radioButton_SnugPulseStarts";
            this.radioButton_SnugPulseStarts.Size = new System.Drawing.Size(176, 22);
            this.radioButton_SnugPulseStarts.TabIndex = 21;
            this.radioButton_SnugPulseStarts.TabStop = true;
            this.radioButton_SnugPulseStarts.Tag = "0";
            this.radioButton_SnugPulseStarts.Text = "When Pulsing Starts";
            this.radioButton_SnugPulseStarts.UseVisualStyleBackColor = true;
            this.radioButton_SnugPulseStarts.CheckedChanged += new System.EventHandler(this.SnugMode_CheckedChanged);
            // 
            // label_SnugPoint
            // 
            this.label_SnugPoint.AutoSize = true;
            this.label_SnugPoint.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SnugPoint.Location = new System.Drawing.Point(15, 7);
            this.label_SnugPoint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SnugPoint.Name = "label_SnugPoint";
            this.label_SnugPoint.Size = new System.Drawing.Size(87, 18);
            this.label_SnugPoint.TabIndex = 201;
            this.label_SnugPoint.Text = "Snug Point";
            // 
            // radioButton_SnugInput
            // 
            this.radioButton_SnugInput.AutoSize = true;
            this.radioButton_SnugInput.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_SnugInput.Location = new System.Drawing.Point(106, 67);
            this.radioButton_SnugInput.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.radioButton_SnugInput.Name = "radioButton_SnugInput";
            this.radioButton_SnugInput.Size = new System.Drawing.Size(165, 22);
            this.radioButton_SnugInput.TabIndex = 23;
            this.radioButton_SnugInput.TabStop = true;
            this.radioButton_SnugInput.Tag = "1";
            this.radioButton_SnugInput.Text = "Select from Graph";
            this.radioButton_SnugInput.UseVisualStyleBackColor = true;
            this.radioButton_SnugInput.CheckedChanged += new System.EventHandler(this.SnugMode_CheckedChanged);
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label24.Location = new System.Drawing.Point(15, 312);
            this.label24.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(847, 1);
            this.label24.TabIndex = 202;
            // 
            // label_UnitTorque13
            // 
            this.label_UnitTorque13.AutoSize = true;
            this.label_UnitTorque13.BackColor = System.Drawing.SystemColors.Control;
            this.label_UnitTorque13.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitTorque13.Location = new System.Drawing.Point(796, 14);
            this.label_UnitTorque13.Name = "label_UnitTorque13";
            this.label_UnitTorque13.Size = new System.Drawing.Size(34, 18);
            this.label_UnitTorque13.TabIndex = 209;
            this.label_UnitTorque13.Text = "Nm";
            // 
            // label_UnitTorque12
            // 
            this.label_UnitTorque12.AutoSize = true;
            this.label_UnitTorque12.BackColor = System.Drawing.SystemColors.Control;
            this.label_UnitTorque12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitTorque12.Location = new System.Drawing.Point(549, 14);
            this.label_UnitTorque12.Name = "label_UnitTorque12";
            this.label_UnitTorque12.Size = new System.Drawing.Size(34, 18);
            this.label_UnitTorque12.TabIndex = 210;
            this.label_UnitTorque12.Text = "Nm";
            // 
            // textBox_TorqueMin
            // 
            this.textBox_TorqueMin.AcceptsTab = true;
            this.textBox_TorqueMin.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TorqueMin.Location = new System.Drawing.Point(701, 10);
            this.textBox_TorqueMin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_TorqueMin.MaxLength = 6;
            this.textBox_TorqueMin.Multiline = true;
            this.textBox_TorqueMin.Name = "textBox_TorqueMin";
            this.textBox_TorqueMin.ShortcutsEnabled = false;
            this.textBox_TorqueMin.Size = new System.Drawing.Size(95, 19);
            this.textBox_TorqueMin.TabIndex = 5;
            this.textBox_TorqueMin.Tag = "2";
            this.textBox_TorqueMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TorqueMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_TorqueMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_TorqueMin.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // button_MoreParameter
            // 
            this.button_MoreParameter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_MoreParameter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_MoreParameter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_MoreParameter.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_MoreParameter.Location = new System.Drawing.Point(32, 318);
            this.button_MoreParameter.Name = "button_MoreParameter";
            this.button_MoreParameter.Size = new System.Drawing.Size(120, 29);
            this.button_MoreParameter.TabIndex = 50;
            this.button_MoreParameter.Text = "Parameters";
            this.button_MoreParameter.UseVisualStyleBackColor = false;
            this.button_MoreParameter.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_MoreParameter.Click += new System.EventHandler(this.button_MoreParameter_Click);
            // 
            // label_UnitTorque11
            // 
            this.label_UnitTorque11.AutoSize = true;
            this.label_UnitTorque11.BackColor = System.Drawing.SystemColors.Control;
            this.label_UnitTorque11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitTorque11.Location = new System.Drawing.Point(302, 14);
            this.label_UnitTorque11.Name = "label_UnitTorque11";
            this.label_UnitTorque11.Size = new System.Drawing.Size(34, 18);
            this.label_UnitTorque11.TabIndex = 208;
            this.label_UnitTorque11.Text = "Nm";
            // 
            // button_Apply
            // 
            this.button_Apply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Apply.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Apply.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Apply.Location = new System.Drawing.Point(725, 318);
            this.button_Apply.Name = "button_Apply";
            this.button_Apply.Size = new System.Drawing.Size(120, 29);
            this.button_Apply.TabIndex = 51;
            this.button_Apply.Text = "Write to Tool";
            this.button_Apply.UseVisualStyleBackColor = false;
            this.button_Apply.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Apply.Click += new System.EventHandler(this.button_Apply_Click);
            // 
            // button_Simulate
            // 
            this.button_Simulate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Simulate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Simulate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Simulate.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Simulate.Location = new System.Drawing.Point(107, 37);
            this.button_Simulate.Name = "button_Simulate";
            this.button_Simulate.Size = new System.Drawing.Size(150, 29);
            this.button_Simulate.TabIndex = 6;
            this.button_Simulate.Text = "Adjust Torque Offset";
            this.button_Simulate.UseVisualStyleBackColor = false;
            this.button_Simulate.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Simulate.Click += new System.EventHandler(this.button_Simulate_Click);
            // 
            // label_OffsetSlope
            // 
            this.label_OffsetSlope.AutoSize = true;
            this.label_OffsetSlope.BackColor = System.Drawing.SystemColors.Control;
            this.label_OffsetSlope.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OffsetSlope.Location = new System.Drawing.Point(11, 11);
            this.label_OffsetSlope.Name = "label_OffsetSlope";
            this.label_OffsetSlope.Size = new System.Drawing.Size(104, 18);
            this.label_OffsetSlope.TabIndex = 200;
            this.label_OffsetSlope.Text = "Offset_Slope";
            // 
            // label_Shutoff
            // 
            this.label_Shutoff.AutoSize = true;
            this.label_Shutoff.BackColor = System.Drawing.SystemColors.Control;
            this.label_Shutoff.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Shutoff.Location = new System.Drawing.Point(102, 14);
            this.label_Shutoff.Name = "label_Shutoff";
            this.label_Shutoff.Size = new System.Drawing.Size(124, 18);
            this.label_Shutoff.TabIndex = 205;
            this.label_Shutoff.Text = "Shut-off Torque";
            // 
            // textBox_OffsetDT
            // 
            this.textBox_OffsetDT.AcceptsTab = true;
            this.textBox_OffsetDT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_OffsetDT.Location = new System.Drawing.Point(336, 8);
            this.textBox_OffsetDT.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_OffsetDT.MaxLength = 8;
            this.textBox_OffsetDT.Multiline = true;
            this.textBox_OffsetDT.Name = "textBox_OffsetDT";
            this.textBox_OffsetDT.ShortcutsEnabled = false;
            this.textBox_OffsetDT.Size = new System.Drawing.Size(70, 19);
            this.textBox_OffsetDT.TabIndex = 12;
            this.textBox_OffsetDT.Tag = "4";
            this.textBox_OffsetDT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_OffsetDT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_OffsetDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_OffsetDT.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_ItemTorque
            // 
            this.label_ItemTorque.AutoSize = true;
            this.label_ItemTorque.BackColor = System.Drawing.SystemColors.Control;
            this.label_ItemTorque.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ItemTorque.Location = new System.Drawing.Point(15, 13);
            this.label_ItemTorque.Name = "label_ItemTorque";
            this.label_ItemTorque.Size = new System.Drawing.Size(58, 18);
            this.label_ItemTorque.TabIndex = 204;
            this.label_ItemTorque.Text = "Torque";
            // 
            // textBox_OffsetCT
            // 
            this.textBox_OffsetCT.AcceptsTab = true;
            this.textBox_OffsetCT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_OffsetCT.Location = new System.Drawing.Point(117, 8);
            this.textBox_OffsetCT.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_OffsetCT.MaxLength = 6;
            this.textBox_OffsetCT.Multiline = true;
            this.textBox_OffsetCT.Name = "textBox_OffsetCT";
            this.textBox_OffsetCT.ShortcutsEnabled = false;
            this.textBox_OffsetCT.Size = new System.Drawing.Size(70, 19);
            this.textBox_OffsetCT.TabIndex = 11;
            this.textBox_OffsetCT.Tag = "3";
            this.textBox_OffsetCT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_OffsetCT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_OffsetCT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_OffsetCT.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // textBox_TargetValue
            // 
            this.textBox_TargetValue.AcceptsTab = true;
            this.textBox_TargetValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TargetValue.Location = new System.Drawing.Point(207, 10);
            this.textBox_TargetValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_TargetValue.MaxLength = 6;
            this.textBox_TargetValue.Multiline = true;
            this.textBox_TargetValue.Name = "textBox_TargetValue";
            this.textBox_TargetValue.ShortcutsEnabled = false;
            this.textBox_TargetValue.Size = new System.Drawing.Size(95, 19);
            this.textBox_TargetValue.TabIndex = 1;
            this.textBox_TargetValue.Tag = "0";
            this.textBox_TargetValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TargetValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_TargetValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_TargetValue.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // textBox_TorqueMax
            // 
            this.textBox_TorqueMax.AcceptsTab = true;
            this.textBox_TorqueMax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_TorqueMax.Location = new System.Drawing.Point(454, 10);
            this.textBox_TorqueMax.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_TorqueMax.MaxLength = 6;
            this.textBox_TorqueMax.Multiline = true;
            this.textBox_TorqueMax.Name = "textBox_TorqueMax";
            this.textBox_TorqueMax.ShortcutsEnabled = false;
            this.textBox_TorqueMax.Size = new System.Drawing.Size(95, 19);
            this.textBox_TorqueMax.TabIndex = 3;
            this.textBox_TorqueMax.Tag = "1";
            this.textBox_TorqueMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_TorqueMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_TorqueMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_TorqueMax.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // label_OffsetIntercept
            // 
            this.label_OffsetIntercept.AutoSize = true;
            this.label_OffsetIntercept.BackColor = System.Drawing.SystemColors.Control;
            this.label_OffsetIntercept.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OffsetIntercept.Location = new System.Drawing.Point(215, 11);
            this.label_OffsetIntercept.Name = "label_OffsetIntercept";
            this.label_OffsetIntercept.Size = new System.Drawing.Size(130, 18);
            this.label_OffsetIntercept.TabIndex = 203;
            this.label_OffsetIntercept.Text = "Offset_Intercept";
            // 
            // label_UnitDetectionDelay
            // 
            this.label_UnitDetectionDelay.AutoSize = true;
            this.label_UnitDetectionDelay.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitDetectionDelay.Location = new System.Drawing.Point(315, 10);
            this.label_UnitDetectionDelay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_UnitDetectionDelay.Name = "label_UnitDetectionDelay";
            this.label_UnitDetectionDelay.Size = new System.Drawing.Size(16, 18);
            this.label_UnitDetectionDelay.TabIndex = 214;
            this.label_UnitDetectionDelay.Text = "s";
            // 
            // label_SupportSnugTorqueDetection
            // 
            this.label_SupportSnugTorqueDetection.AutoSize = true;
            this.label_SupportSnugTorqueDetection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SupportSnugTorqueDetection.Location = new System.Drawing.Point(15, 10);
            this.label_SupportSnugTorqueDetection.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_SupportSnugTorqueDetection.Name = "label_SupportSnugTorqueDetection";
            this.label_SupportSnugTorqueDetection.Size = new System.Drawing.Size(222, 18);
            this.label_SupportSnugTorqueDetection.TabIndex = 213;
            this.label_SupportSnugTorqueDetection.Text = "Snug Torque Detection Delay";
            // 
            // textBox_SupportSnugTorqueDelay
            // 
            this.textBox_SupportSnugTorqueDelay.AcceptsTab = true;
            this.textBox_SupportSnugTorqueDelay.Location = new System.Drawing.Point(220, 5);
            this.textBox_SupportSnugTorqueDelay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.textBox_SupportSnugTorqueDelay.MaxLength = 4;
            this.textBox_SupportSnugTorqueDelay.Multiline = true;
            this.textBox_SupportSnugTorqueDelay.Name = "textBox_SupportSnugTorqueDelay";
            this.textBox_SupportSnugTorqueDelay.ShortcutsEnabled = false;
            this.textBox_SupportSnugTorqueDelay.Size = new System.Drawing.Size(95, 22);
            this.textBox_SupportSnugTorqueDelay.TabIndex = 41;
            this.textBox_SupportSnugTorqueDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_SupportSnugTorqueDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            this.textBox_SupportSnugTorqueDelay.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditDouble_KeyPress);
            this.textBox_SupportSnugTorqueDelay.Leave += new System.EventHandler(this.TextBox_Leave);
            // 
            // panel_Offset
            // 
            this.panel_Offset.Controls.Add(this.textBox_OffsetCT);
            this.panel_Offset.Controls.Add(this.label_OffsetIntercept);
            this.panel_Offset.Controls.Add(this.textBox_OffsetDT);
            this.panel_Offset.Controls.Add(this.label_OffsetSlope);
            this.panel_Offset.Location = new System.Drawing.Point(270, 36);
            this.panel_Offset.Name = "panel_Offset";
            this.panel_Offset.Size = new System.Drawing.Size(423, 35);
            this.panel_Offset.TabIndex = 10;
            this.panel_Offset.TabStop = true;
            // 
            // checkBox_UpperTorqueLimit
            // 
            this.checkBox_UpperTorqueLimit.AutoSize = true;
            this.checkBox_UpperTorqueLimit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_UpperTorqueLimit.Location = new System.Drawing.Point(352, 12);
            this.checkBox_UpperTorqueLimit.Name = "checkBox_UpperTorqueLimit";
            this.checkBox_UpperTorqueLimit.Size = new System.Drawing.Size(114, 22);
            this.checkBox_UpperTorqueLimit.TabIndex = 2;
            this.checkBox_UpperTorqueLimit.Tag = "0";
            this.checkBox_UpperTorqueLimit.Text = "Upper Limit";
            this.checkBox_UpperTorqueLimit.UseVisualStyleBackColor = true;
            this.checkBox_UpperTorqueLimit.CheckedChanged += new System.EventHandler(this.CheckBox_Clicked);
            // 
            // checkBox_LowerTorqueLimit
            // 
            this.checkBox_LowerTorqueLimit.AutoSize = true;
            this.checkBox_LowerTorqueLimit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox_LowerTorqueLimit.Location = new System.Drawing.Point(601, 12);
            this.checkBox_LowerTorqueLimit.Name = "checkBox_LowerTorqueLimit";
            this.checkBox_LowerTorqueLimit.Size = new System.Drawing.Size(116, 22);
            this.checkBox_LowerTorqueLimit.TabIndex = 4;
            this.checkBox_LowerTorqueLimit.Tag = "1";
            this.checkBox_LowerTorqueLimit.Text = "Lower Limit";
            this.checkBox_LowerTorqueLimit.UseVisualStyleBackColor = true;
            this.checkBox_LowerTorqueLimit.CheckedChanged += new System.EventHandler(this.CheckBox_Clicked);
            // 
            // panel_Torque
            // 
            this.panel_Torque.Controls.Add(this.button_Simulate);
            this.panel_Torque.Controls.Add(this.checkBox_LowerTorqueLimit);
            this.panel_Torque.Controls.Add(this.textBox_TorqueMax);
            this.panel_Torque.Controls.Add(this.checkBox_UpperTorqueLimit);
            this.panel_Torque.Controls.Add(this.textBox_TargetValue);
            this.panel_Torque.Controls.Add(this.panel_Offset);
            this.panel_Torque.Controls.Add(this.label_Shutoff);
            this.panel_Torque.Controls.Add(this.label_UnitTorque11);
            this.panel_Torque.Controls.Add(this.textBox_TorqueMin);
            this.panel_Torque.Controls.Add(this.label_ItemTorque);
            this.panel_Torque.Controls.Add(this.label_UnitTorque12);
            this.panel_Torque.Controls.Add(this.label_UnitTorque13);
            this.panel_Torque.Location = new System.Drawing.Point(15, 5);
            this.panel_Torque.Name = "panel_Torque";
            this.panel_Torque.Size = new System.Drawing.Size(855, 75);
            this.panel_Torque.TabIndex = 0;
            this.panel_Torque.TabStop = true;
            // 
            // panel_Support
            // 
            this.panel_Support.Controls.Add(this.label_SupportSnugTorqueDetection);
            this.panel_Support.Controls.Add(this.textBox_SupportSnugTorqueDelay);
            this.panel_Support.Controls.Add(this.label_UnitDetectionDelay);
            this.panel_Support.Location = new System.Drawing.Point(15, 278);
            this.panel_Support.Name = "panel_Support";
            this.panel_Support.Size = new System.Drawing.Size(855, 32);
            this.panel_Support.TabIndex = 40;
            this.panel_Support.TabStop = true;
            // 
            // Form_Settings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(892, 400);
            this.ControlBox = false;
            this.Controls.Add(this.panel_Support);
            this.Controls.Add(this.panel_Torque);
            this.Controls.Add(this.panel_SnugPointSelect);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.button_MoreParameter);
            this.Controls.Add(this.button_Apply);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.pictureBox1);
            this.MaximizeBox = false;
            this.Name = "Form_Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tool Settings";
            this.Load += new System.EventHandler(this.Form_Settings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel_SnugPointSelect.ResumeLayout(false);
            this.panel_SnugPointSelect.PerformLayout();
            this.panel_SnugPointInput.ResumeLayout(false);
            this.panel_SnugPointInput.PerformLayout();
            this.panel_Offset.ResumeLayout(false);
            this.panel_Offset.PerformLayout();
            this.panel_Torque.ResumeLayout(false);
            this.panel_Torque.PerformLayout();
            this.panel_Support.ResumeLayout(false);
            this.panel_Support.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Panel panel_SnugPointSelect;
        private System.Windows.Forms.Panel panel_SnugPointInput;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_DetectStartAngle;
        private System.Windows.Forms.Label label_DetectThreshold;
        private System.Windows.Forms.Button button_SelectFromGraph;
        private System.Windows.Forms.Label label_UnitTorqueSnug;
        private System.Windows.Forms.TextBox textBox_SnugPointThreshold;
        private System.Windows.Forms.TextBox textBox_SnugPointStartAngle;
        private System.Windows.Forms.RadioButton radioButton_SnugPulseStarts;
        private System.Windows.Forms.RadioButton radioButton_SnugInput;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label_UnitTorque13;
        private System.Windows.Forms.Label label_UnitTorque12;
        private System.Windows.Forms.Label label_SnugPoint;
        private System.Windows.Forms.TextBox textBox_TorqueMin;
        private System.Windows.Forms.Button button_MoreParameter;
        private System.Windows.Forms.Label label_UnitTorque11;
        private System.Windows.Forms.Button button_Apply;
        private System.Windows.Forms.Button button_Simulate;
        private System.Windows.Forms.Label label_OffsetSlope;
        private System.Windows.Forms.Label label_Shutoff;
        private System.Windows.Forms.TextBox textBox_OffsetDT;
        private System.Windows.Forms.Label label_ItemTorque;
        private System.Windows.Forms.TextBox textBox_OffsetCT;
        private System.Windows.Forms.TextBox textBox_TargetValue;
        private System.Windows.Forms.TextBox textBox_TorqueMax;
        private System.Windows.Forms.Label label_OffsetIntercept;
        private System.Windows.Forms.Label label_UnitDetectionDelay;
        private System.Windows.Forms.Label label_SupportSnugTorqueDetection;
        private System.Windows.Forms.TextBox textBox_SupportSnugTorqueDelay;
        private System.Windows.Forms.TextBox textBox_SnugPointTorque;
        private System.Windows.Forms.Label label_UnitTorque14;
        private System.Windows.Forms.RadioButton radioButton_SnugPointTorque;
        private System.Windows.Forms.Panel panel_Offset;
        private System.Windows.Forms.CheckBox checkBox_UpperTorqueLimit;
        private System.Windows.Forms.CheckBox checkBox_LowerTorqueLimit;
        private System.Windows.Forms.Label label_SnugDetectThreshold;
        private System.Windows.Forms.Panel panel_Torque;
        private System.Windows.Forms.Panel panel_Support;
        private System.Windows.Forms.ComboBox comboBox_SnugPointDetectionLevel;
        private System.Windows.Forms.Label label_SungPointDetectionLevel;
    }
}
