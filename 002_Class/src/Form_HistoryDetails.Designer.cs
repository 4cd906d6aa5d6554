namespace SYNETIX
{
    partial class Form_HistoryDetails
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_HistoryDetails));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.button_Export = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label_OK_NOK = new System.Windows.Forms.Label();
            this.label_TorqueValue = new System.Windows.Forms.Label();
            this.label_TorqueResult = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_PercentVStarget = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_AxisX = new System.Windows.Forms.Label();
            this.comboBox_Xaxis = new System.Windows.Forms.ComboBox();
            this.comboBox_Yaxis = new System.Windows.Forms.ComboBox();
            this.comboBox_Scale = new System.Windows.Forms.ComboBox();
            this.label_Comment = new System.Windows.Forms.Label();
            this.comboBox_History = new System.Windows.Forms.ComboBox();
            this.button_Forward = new System.Windows.Forms.Button();
            this.button_Backward = new System.Windows.Forms.Button();
            this.dataGridView_History = new System.Windows.Forms.DataGridView();
            this.Column_Impacts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RundownTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_TorqueValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_AngleNoLoad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_AngleAfterSnug = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_RPM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_Settings = new System.Windows.Forms.Button();
            this.label_UnitTorque14 = new System.Windows.Forms.Label();
            this.saveFileDialog_HistoryDetails = new System.Windows.Forms.SaveFileDialog();
            this.label_AxisY = new System.Windows.Forms.Label();
            this.label_Scale = new System.Windows.Forms.Label();
            this.label_TargetValue = new System.Windows.Forms.Label();
            this.chart_WorkWaveform = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timer_Settings = new System.Windows.Forms.Timer(this.components);
            this.label_CommentText = new System.Windows.Forms.Label();
            this.openFileDialog_Folder = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_History)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_WorkWaveform)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 419);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(909, 48);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // button_Close
            // 
            this.button_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Close.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Close.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Close.Location = new System.Drawing.Point(794, 425);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(84, 37);
            this.button_Close.TabIndex = 10;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // button_Export
            // 
            this.button_Export.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Export.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Export.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Export.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Export.Location = new System.Drawing.Point(751, 8);
            this.button_Export.Name = "button_Export";
            this.button_Export.Size = new System.Drawing.Size(127, 29);
            this.button_Export.TabIndex = 4;
            this.button_Export.Text = "Export";
            this.button_Export.UseVisualStyleBackColor = false;
            this.button_Export.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Export.Click += new System.EventHandler(this.button_Export_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.pictureBox2.Location = new System.Drawing.Point(31, 43);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(847, 32);
            this.pictureBox2.TabIndex = 46;
            this.pictureBox2.TabStop = false;
            // 
            // label_OK_NOK
            // 
            this.label_OK_NOK.AutoSize = true;
            this.label_OK_NOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.label_OK_NOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_OK_NOK.Location = new System.Drawing.Point(45, 52);
            this.label_OK_NOK.Name = "label_OK_NOK";
            this.label_OK_NOK.Size = new System.Drawing.Size(49, 14);
            this.label_OK_NOK.TabIndex = 47;
            this.label_OK_NOK.Text = "   OK   ";
            // 
            // label_TorqueValue
            // 
            this.label_TorqueValue.AutoSize = true;
            this.label_TorqueValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_TorqueValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TorqueValue.Location = new System.Drawing.Point(111, 52);
            this.label_TorqueValue.Name = "label_TorqueValue";
            this.label_TorqueValue.Size = new System.Drawing.Size(93, 14);
            this.label_TorqueValue.TabIndex = 48;
            this.label_TorqueValue.Text = "Torque value:";
            // 
            // label_TorqueResult
            // 
            this.label_TorqueResult.AutoSize = true;
            this.label_TorqueResult.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_TorqueResult.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TorqueResult.Location = new System.Drawing.Point(210, 52);
            this.label_TorqueResult.Name = "label_TorqueResult";
            this.label_TorqueResult.Size = new System.Drawing.Size(31, 14);
            this.label_TorqueResult.TabIndex = 49;
            this.label_TorqueResult.Text = "100";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(312, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 14);
            this.label2.TabIndex = 50;
            this.label2.Text = "vs.";
            // 
            // label_PercentVStarget
            // 
            this.label_PercentVStarget.AutoSize = true;
            this.label_PercentVStarget.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_PercentVStarget.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_PercentVStarget.Location = new System.Drawing.Point(434, 52);
            this.label_PercentVStarget.Name = "label_PercentVStarget";
            this.label_PercentVStarget.Size = new System.Drawing.Size(23, 14);
            this.label_PercentVStarget.TabIndex = 51;
            this.label_PercentVStarget.Text = "50";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(476, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 14);
            this.label3.TabIndex = 52;
            this.label3.Text = "%";
            // 
            // label_AxisX
            // 
            this.label_AxisX.AutoSize = true;
            this.label_AxisX.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AxisX.Location = new System.Drawing.Point(34, 357);
            this.label_AxisX.Name = "label_AxisX";
            this.label_AxisX.Size = new System.Drawing.Size(45, 14);
            this.label_AxisX.TabIndex = 67;
            this.label_AxisX.Text = "X-axis";
            // 
            // comboBox_Xaxis
            // 
            this.comboBox_Xaxis.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Xaxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Xaxis.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Xaxis.FormattingEnabled = true;
            this.comboBox_Xaxis.Location = new System.Drawing.Point(80, 354);
            this.comboBox_Xaxis.Name = "comboBox_Xaxis";
            this.comboBox_Xaxis.Size = new System.Drawing.Size(80, 23);
            this.comboBox_Xaxis.TabIndex = 5;
            this.comboBox_Xaxis.Tag = "";
            this.comboBox_Xaxis.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_Xaxis.SelectionChangeCommitted += new System.EventHandler(this.comboBox_Axis_SelectionChangeCommitted);
            // 
            // comboBox_Yaxis
            // 
            this.comboBox_Yaxis.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Yaxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Yaxis.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Yaxis.FormattingEnabled = true;
            this.comboBox_Yaxis.Location = new System.Drawing.Point(213, 354);
            this.comboBox_Yaxis.Name = "comboBox_Yaxis";
            this.comboBox_Yaxis.Size = new System.Drawing.Size(80, 23);
            this.comboBox_Yaxis.TabIndex = 6;
            this.comboBox_Yaxis.Tag = "";
            this.comboBox_Yaxis.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_Yaxis.SelectionChangeCommitted += new System.EventHandler(this.comboBox_Axis_SelectionChangeCommitted);
            // 
            // comboBox_Scale
            // 
            this.comboBox_Scale.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Scale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_Scale.FormattingEnabled = true;
            this.comboBox_Scale.Items.AddRange(new object[] {
            "100%",
            "125%",
            "150%",
            "175%",
            "200%"});
            this.comboBox_Scale.Location = new System.Drawing.Point(350, 354);
            this.comboBox_Scale.Name = "comboBox_Scale";
            this.comboBox_Scale.Size = new System.Drawing.Size(76, 23);
            this.comboBox_Scale.TabIndex = 7;
            this.comboBox_Scale.Tag = "";
            this.comboBox_Scale.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_Scale.SelectionChangeCommitted += new System.EventHandler(this.comboBox_Scale_SelectionChangeCommitted);
            // 
            // label_Comment
            // 
            this.label_Comment.AutoSize = true;
            this.label_Comment.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Comment.Location = new System.Drawing.Point(34, 391);
            this.label_Comment.Name = "label_Comment";
            this.label_Comment.Size = new System.Drawing.Size(67, 14);
            this.label_Comment.TabIndex = 72;
            this.label_Comment.Text = "Comment";
            // 
            // comboBox_History
            // 
            this.comboBox_History.BackColor = System.Drawing.SystemColors.Window;
            this.comboBox_History.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_History.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_History.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_History.FormattingEnabled = true;
            this.comboBox_History.Location = new System.Drawing.Point(350, 12);
            this.comboBox_History.Name = "comboBox_History";
            this.comboBox_History.Size = new System.Drawing.Size(186, 23);
            this.comboBox_History.TabIndex = 1;
            this.comboBox_History.Tag = "";
            this.comboBox_History.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_DrawItem);
            this.comboBox_History.SelectionChangeCommitted += new System.EventHandler(this.comboBox_History_SelectionChangeCommitted);
            // 
            // button_Forward
            // 
            this.button_Forward.BackColor = System.Drawing.SystemColors.Window;
            this.button_Forward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Forward.Font = new System.Drawing.Font("BIZ UDPゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Forward.Location = new System.Drawing.Point(542, 12);
            this.button_Forward.Name = "button_Forward";
            this.button_Forward.Size = new System.Drawing.Size(22, 22);
            this.button_Forward.TabIndex = 2;
            this.button_Forward.Text = ">";
            this.button_Forward.UseVisualStyleBackColor = false;
            this.button_Forward.Click += new System.EventHandler(this.button_Forward_Click);
            // 
            // button_Backward
            // 
            this.button_Backward.BackColor = System.Drawing.SystemColors.Window;
            this.button_Backward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Backward.Font = new System.Drawing.Font("BIZ UDPゴシック", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Backward.Location = new System.Drawing.Point(323, 12);
            this.button_Backward.Name = "button_Backward";
            this.button_Backward.Size = new System.Drawing.Size(22, 22);
            this.button_Backward.TabIndex = 0;
            this.button_Backward.Text = "<";
            this.button_Backward.UseVisualStyleBackColor = false;
            this.button_Backward.Click += new System.EventHandler(this.button_Backward_Click);
            // 
            // dataGridView_History
            // 
            this.dataGridView_History.AllowUserToAddRows = false;
            this.dataGridView_History.AllowUserToDeleteRows = false;
            this.dataGridView_History.AllowUserToResizeColumns = false;
            this.dataGridView_History.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_History.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_History.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_History.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Impacts,
            this.Column_RundownTime,
            this.Column_TorqueValue,
            this.Column_AngleNoLoad,
            this.Column_AngleAfterSnug,
            this.Column_RPM});
            this.dataGridView_History.EnableHeadersVisualStyles = false;
            this.dataGridView_History.Location = new System.Drawing.Point(448, 82);
            this.dataGridView_History.Name = "dataGridView_History";
            this.dataGridView_History.ReadOnly = true;
            this.dataGridView_History.RowHeadersVisible = false;
            this.dataGridView_History.RowTemplate.Height = 21;
            this.dataGridView_History.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_History.Size = new System.Drawing.Size(430, 328);
            this.dataGridView_History.TabIndex = 77;
            this.dataGridView_History.TabStop = false;
            this.dataGridView_History.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DataGridView_Confirm_RowPrePaint);
            this.dataGridView_History.SelectionChanged += new System.EventHandler(this.DataGridView_Confirm_SelectionChanged);
            // 
            // Column_Impacts
            // 
            this.Column_Impacts.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_Impacts.HeaderText = "Impacts";
            this.Column_Impacts.Name = "Column_Impacts";
            this.Column_Impacts.ReadOnly = true;
            this.Column_Impacts.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_Impacts.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_Impacts.Width = 60;
            // 
            // Column_RundownTime
            // 
            this.Column_RundownTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_RundownTime.HeaderText = "Rundown Time [ms]";
            this.Column_RundownTime.Name = "Column_RundownTime";
            this.Column_RundownTime.ReadOnly = true;
            this.Column_RundownTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_RundownTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_RundownTime.Width = 70;
            // 
            // Column_TorqueValue
            // 
            this.Column_TorqueValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_TorqueValue.HeaderText = "Torque Value";
            this.Column_TorqueValue.Name = "Column_TorqueValue";
            this.Column_TorqueValue.ReadOnly = true;
            this.Column_TorqueValue.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_TorqueValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_TorqueValue.Width = 70;
            // 
            // Column_AngleNoLoad
            // 
            this.Column_AngleNoLoad.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_AngleNoLoad.HeaderText = "Angle [No Load]";
            this.Column_AngleNoLoad.Name = "Column_AngleNoLoad";
            this.Column_AngleNoLoad.ReadOnly = true;
            this.Column_AngleNoLoad.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_AngleNoLoad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_AngleNoLoad.Width = 75;
            // 
            // Column_AngleAfterSnug
            // 
            this.Column_AngleAfterSnug.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_AngleAfterSnug.HeaderText = "Angle [After Snug]";
            this.Column_AngleAfterSnug.Name = "Column_AngleAfterSnug";
            this.Column_AngleAfterSnug.ReadOnly = true;
            this.Column_AngleAfterSnug.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_AngleAfterSnug.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_AngleAfterSnug.Width = 75;
            // 
            // Column_RPM
            // 
            this.Column_RPM.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Column_RPM.HeaderText = "RPM";
            this.Column_RPM.Name = "Column_RPM";
            this.Column_RPM.ReadOnly = true;
            this.Column_RPM.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column_RPM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column_RPM.Width = 60;
            // 
            // button_Settings
            // 
            this.button_Settings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Settings.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Settings.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Settings.Location = new System.Drawing.Point(618, 8);
            this.button_Settings.Name = "button_Settings";
            this.button_Settings.Size = new System.Drawing.Size(127, 29);
            this.button_Settings.TabIndex = 3;
            this.button_Settings.Text = "Settings";
            this.button_Settings.UseVisualStyleBackColor = false;
            this.button_Settings.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Settings.Click += new System.EventHandler(this.button_Settings_Click);
            // 
            // label_UnitTorque14
            // 
            this.label_UnitTorque14.AutoSize = true;
            this.label_UnitTorque14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_UnitTorque14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_UnitTorque14.Location = new System.Drawing.Point(262, 52);
            this.label_UnitTorque14.Name = "label_UnitTorque14";
            this.label_UnitTorque14.Size = new System.Drawing.Size(27, 14);
            this.label_UnitTorque14.TabIndex = 193;
            this.label_UnitTorque14.Text = "Nm";
            // 
            // saveFileDialog_HistoryDetails
            // 
            this.saveFileDialog_HistoryDetails.OverwritePrompt = false;
            // 
            // label_AxisY
            // 
            this.label_AxisY.AutoSize = true;
            this.label_AxisY.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_AxisY.Location = new System.Drawing.Point(167, 357);
            this.label_AxisY.Name = "label_AxisY";
            this.label_AxisY.Size = new System.Drawing.Size(43, 14);
            this.label_AxisY.TabIndex = 194;
            this.label_AxisY.Text = "Y-axis";
            // 
            // label_Scale
            // 
            this.label_Scale.AutoSize = true;
            this.label_Scale.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Scale.Location = new System.Drawing.Point(308, 357);
            this.label_Scale.Name = "label_Scale";
            this.label_Scale.Size = new System.Drawing.Size(40, 14);
            this.label_Scale.TabIndex = 195;
            this.label_Scale.Text = "Scale";
            // 
            // label_TargetValue
            // 
            this.label_TargetValue.AutoSize = true;
            this.label_TargetValue.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.label_TargetValue.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TargetValue.Location = new System.Drawing.Point(338, 52);
            this.label_TargetValue.Name = "label_TargetValue";
            this.label_TargetValue.Size = new System.Drawing.Size(89, 14);
            this.label_TargetValue.TabIndex = 196;
            this.label_TargetValue.Text = "target value:";
            // 
            // chart_WorkWaveform
            // 
            chartArea1.Name = "ChartArea1";
            this.chart_WorkWaveform.ChartAreas.Add(chartArea1);
            this.chart_WorkWaveform.Location = new System.Drawing.Point(31, 81);
            this.chart_WorkWaveform.Name = "chart_WorkWaveform";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Name = "Series_WorkWaveform";
            this.chart_WorkWaveform.Series.Add(series1);
            this.chart_WorkWaveform.Size = new System.Drawing.Size(395, 257);
            this.chart_WorkWaveform.TabIndex = 197;
            this.chart_WorkWaveform.TabStop = false;
            this.chart_WorkWaveform.Text = "chart1";
            this.chart_WorkWaveform.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_WorkWaveform_MouseDown);
            this.chart_WorkWaveform.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_WorkWaveform_MouseMove);
            this.chart_WorkWaveform.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_WorkWaveform_MouseUp);
            // 
            // timer_Settings
            // 
            this.timer_Settings.Interval = 10;
            this.timer_Settings.Tick += new System.EventHandler(this.Timer_Settings_Elapsed);
            // 
            // label_CommentText
            // 
            this.label_CommentText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_CommentText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CommentText.Location = new System.Drawing.Point(107, 388);
            this.label_CommentText.Name = "label_CommentText";
            this.label_CommentText.Size = new System.Drawing.Size(320, 22);
            this.label_CommentText.TabIndex = 198;
            this.label_CommentText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialog_Folder
            // 
            this.openFileDialog_Folder.CheckFileExists = false;
            this.openFileDialog_Folder.FileName = "SelectFolder";
            this.openFileDialog_Folder.Filter = "Folder|.";
            // 
            // Form_HistoryDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(909, 467);
            this.Controls.Add(this.label_CommentText);
            this.Controls.Add(this.button_Settings);
            this.Controls.Add(this.chart_WorkWaveform);
            this.Controls.Add(this.label_TargetValue);
            this.Controls.Add(this.label_Scale);
            this.Controls.Add(this.label_AxisY);
            this.Controls.Add(this.label_PercentVStarget);
            this.Controls.Add(this.label_UnitTorque14);
            this.Controls.Add(this.dataGridView_History);
            this.Controls.Add(this.button_Backward);
            this.Controls.Add(this.button_Forward);
            this.Controls.Add(this.comboBox_History);
            this.Controls.Add(this.label_Comment);
            this.Controls.Add(this.comboBox_Scale);
            this.Controls.Add(this.comboBox_Yaxis);
            this.Controls.Add(this.comboBox_Xaxis);
            this.Controls.Add(this.label_AxisX);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label_TorqueResult);
            this.Controls.Add(this.label_TorqueValue);
            this.Controls.Add(this.label_OK_NOK);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.button_Export);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(925, 506);
            this.Name = "Form_HistoryDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "History Details";
            this.Load += new System.EventHandler(this.Form_HistoryDetails_Load);
            this.ResizeEnd += new System.EventHandler(this.Form_HistoryDetails_Resize);
            this.SizeChanged += new System.EventHandler(this.Form_HistoryDetails_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_History)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_WorkWaveform)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.Button button_Export;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label_OK_NOK;
        private System.Windows.Forms.Label label_TorqueValue;
        private System.Windows.Forms.Label label_TorqueResult;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_PercentVStarget;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label_AxisX;
        private System.Windows.Forms.ComboBox comboBox_Xaxis;
        private System.Windows.Forms.ComboBox comboBox_Yaxis;
        private System.Windows.Forms.ComboBox comboBox_Scale;
        private System.Windows.Forms.Label label_Comment;
        private System.Windows.Forms.ComboBox comboBox_History;
        private System.Windows.Forms.Button button_Forward;
        private System.Windows.Forms.Button button_Backward;
        private System.Windows.Forms.DataGridView dataGridView_History;
        private System.Windows.Forms.Button button_Settings;
        private System.Windows.Forms.Label label_UnitTorque14;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_HistoryDetails;
        private System.Windows.Forms.Label label_AxisY;
        private System.Windows.Forms.Label label_Scale;
        private System.Windows.Forms.Label label_TargetValue;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_WorkWaveform;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Impacts;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RundownTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_TorqueValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_AngleNoLoad;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_AngleAfterSnug;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_RPM;
        private System.Windows.Forms.Timer timer_Settings;
        private System.Windows.Forms.Label label_CommentText;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Folder;
    }
}
