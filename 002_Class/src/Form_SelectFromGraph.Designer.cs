namespace SYNETIX
{
    partial class Form_SelectFromGraph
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.button_Yes = new System.Windows.Forms.Button();
            this.button_No = new System.Windows.Forms.Button();
            this.comboBox_History = new System.Windows.Forms.ComboBox();
            this.button_Backward = new System.Windows.Forms.Button();
            this.button_Forward = new System.Windows.Forms.Button();
            this.chart_WorkEnlarge = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label_Thresh = new System.Windows.Forms.Label();
            this.textBox_Threshold = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label_StartAngle = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_Angle = new System.Windows.Forms.TextBox();
            this.chart_WorkWaveform = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.button_Acquire = new System.Windows.Forms.Button();
            this.label_Angle = new System.Windows.Forms.Label();
            this.label_Threshold = new System.Windows.Forms.Label();
            this.label_Xaxis = new System.Windows.Forms.Label();
            this.label_Xstart = new System.Windows.Forms.Label();
            this.label_Xend = new System.Windows.Forms.Label();
            this.textBox_Xstart = new System.Windows.Forms.TextBox();
            this.textBox_Xend = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_WorkEnlarge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_WorkWaveform)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 476);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1003, 48);
            this.pictureBox1.TabIndex = 49;
            this.pictureBox1.TabStop = false;
            // 
            // button_Yes
            // 
            this.button_Yes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Yes.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Yes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Yes.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Yes.Location = new System.Drawing.Point(817, 481);
            this.button_Yes.Name = "button_Yes";
            this.button_Yes.Size = new System.Drawing.Size(84, 37);
            this.button_Yes.TabIndex = 40;
            this.button_Yes.Text = "OK";
            this.button_Yes.UseVisualStyleBackColor = false;
            this.button_Yes.EnabledChanged += new System.EventHandler(this.button_EnabledChanged);
            // 
            // button_No
            // 
            this.button_No.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_No.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_No.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_No.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_No.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_No.Location = new System.Drawing.Point(907, 481);
            this.button_No.Name = "button_No";
            this.button_No.Size = new System.Drawing.Size(84, 37);
            this.button_No.TabIndex = 41;
            this.button_No.Text = "Cancel";
            this.button_No.UseVisualStyleBackColor = false;
            this.button_No.EnabledChanged += new System.EventHandler(this.button_EnabledChanged);
            // 
            // comboBox_History
            // 
            this.comboBox_History.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_History.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_History.Enabled = false;
            this.comboBox_History.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_History.FormattingEnabled = true;
            this.comboBox_History.Location = new System.Drawing.Point(350, 12);
            this.comboBox_History.Name = "comboBox_History";
            this.comboBox_History.Size = new System.Drawing.Size(186, 23);
            this.comboBox_History.TabIndex = 2;
            this.comboBox_History.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_History_DrawItem);
            this.comboBox_History.SelectionChangeCommitted += new System.EventHandler(this.comboBox_History_SelectionChangeCommitted);
            // 
            // button_Backward
            // 
            this.button_Backward.Enabled = false;
            this.button_Backward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Backward.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Backward.Location = new System.Drawing.Point(323, 12);
            this.button_Backward.Name = "button_Backward";
            this.button_Backward.Size = new System.Drawing.Size(22, 22);
            this.button_Backward.TabIndex = 1;
            this.button_Backward.Text = "<";
            this.button_Backward.UseVisualStyleBackColor = true;
            this.button_Backward.Click += new System.EventHandler(this.button_Backward_Click);
            // 
            // button_Forward
            // 
            this.button_Forward.Enabled = false;
            this.button_Forward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Forward.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_Forward.Location = new System.Drawing.Point(542, 12);
            this.button_Forward.Name = "button_Forward";
            this.button_Forward.Size = new System.Drawing.Size(22, 22);
            this.button_Forward.TabIndex = 3;
            this.button_Forward.Text = ">";
            this.button_Forward.UseVisualStyleBackColor = true;
            this.button_Forward.Click += new System.EventHandler(this.button_Forward_Click);
            // 
            // chart_WorkEnlarge
            // 
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            chartArea1.AxisX.LabelStyle.Format = "{0}";
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F);
            chartArea1.AxisY.LabelStyle.Format = "{0.0}";
            chartArea1.Name = "ChartArea1";
            this.chart_WorkEnlarge.ChartAreas.Add(chartArea1);
            this.chart_WorkEnlarge.Location = new System.Drawing.Point(588, 40);
            this.chart_WorkEnlarge.Name = "chart_WorkEnlarge";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            series1.Name = "Series_Impacts";
            this.chart_WorkEnlarge.Series.Add(series1);
            this.chart_WorkEnlarge.Size = new System.Drawing.Size(400, 350);
            this.chart_WorkEnlarge.TabIndex = 82;
            this.chart_WorkEnlarge.TabStop = false;
            this.chart_WorkEnlarge.Text = "chart1";
            this.chart_WorkEnlarge.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chart_WorkEnlarge_MouseClick);
            this.chart_WorkEnlarge.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_WorkEnlarge_MouseMove);
            // 
            // label_Thresh
            // 
            this.label_Thresh.AutoSize = true;
            this.label_Thresh.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Thresh.Location = new System.Drawing.Point(783, 411);
            this.label_Thresh.Name = "label_Thresh";
            this.label_Thresh.Size = new System.Drawing.Size(156, 18);
            this.label_Thresh.TabIndex = 84;
            this.label_Thresh.Text = "Detection Threshold";
            // 
            // textBox_Threshold
            // 
            this.textBox_Threshold.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Threshold.Location = new System.Drawing.Point(805, 11);
            this.textBox_Threshold.Name = "textBox_Threshold";
            this.textBox_Threshold.ReadOnly = true;
            this.textBox_Threshold.Size = new System.Drawing.Size(100, 23);
            this.textBox_Threshold.TabIndex = 85;
            this.textBox_Threshold.TabStop = false;
            this.textBox_Threshold.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(903, 442);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 14);
            this.label2.TabIndex = 86;
            this.label2.Text = "Nm/degree";
            // 
            // label_StartAngle
            // 
            this.label_StartAngle.AutoSize = true;
            this.label_StartAngle.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_StartAngle.Location = new System.Drawing.Point(597, 411);
            this.label_StartAngle.Name = "label_StartAngle";
            this.label_StartAngle.Size = new System.Drawing.Size(166, 18);
            this.label_StartAngle.TabIndex = 87;
            this.label_StartAngle.Text = "Detection Start Angle";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(717, 442);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 14);
            this.label4.TabIndex = 88;
            this.label4.Text = "degree";
            // 
            // textBox_Angle
            // 
            this.textBox_Angle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Angle.Location = new System.Drawing.Point(619, 11);
            this.textBox_Angle.Name = "textBox_Angle";
            this.textBox_Angle.ReadOnly = true;
            this.textBox_Angle.Size = new System.Drawing.Size(100, 23);
            this.textBox_Angle.TabIndex = 89;
            this.textBox_Angle.TabStop = false;
            this.textBox_Angle.Visible = false;
            // 
            // chart_WorkWaveform
            // 
            chartArea2.Name = "ChartArea1";
            this.chart_WorkWaveform.ChartAreas.Add(chartArea2);
            this.chart_WorkWaveform.Location = new System.Drawing.Point(13, 40);
            this.chart_WorkWaveform.Name = "chart_WorkWaveform";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Name = "Series_WorkWaveform";
            this.chart_WorkWaveform.Series.Add(series2);
            this.chart_WorkWaveform.Size = new System.Drawing.Size(551, 383);
            this.chart_WorkWaveform.TabIndex = 90;
            this.chart_WorkWaveform.TabStop = false;
            this.chart_WorkWaveform.Text = "chart1";
            this.chart_WorkWaveform.Paint += new System.Windows.Forms.PaintEventHandler(this.chart_WorkWaveform_Paint);
            this.chart_WorkWaveform.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chart_WorkWaveform_MouseDown);
            this.chart_WorkWaveform.MouseMove += new System.Windows.Forms.MouseEventHandler(this.chart_WorkWaveform_MouseMove);
            this.chart_WorkWaveform.MouseUp += new System.Windows.Forms.MouseEventHandler(this.chart_WorkWaveform_MouseUp);
            // 
            // button_Acquire
            // 
            this.button_Acquire.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Acquire.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Acquire.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Acquire.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Acquire.Location = new System.Drawing.Point(28, 435);
            this.button_Acquire.Name = "button_Acquire";
            this.button_Acquire.Size = new System.Drawing.Size(127, 29);
            this.button_Acquire.TabIndex = 20;
            this.button_Acquire.Text = "Acquire";
            this.button_Acquire.UseVisualStyleBackColor = false;
            this.button_Acquire.EnabledChanged += new System.EventHandler(this.button_EnabledChanged);
            this.button_Acquire.Click += new System.EventHandler(this.button_Acquire_Click);
            // 
            // label_Angle
            // 
            this.label_Angle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Angle.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Angle.Location = new System.Drawing.Point(614, 439);
            this.label_Angle.Name = "label_Angle";
            this.label_Angle.Size = new System.Drawing.Size(100, 23);
            this.label_Angle.TabIndex = 92;
            this.label_Angle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Threshold
            // 
            this.label_Threshold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Threshold.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Threshold.Location = new System.Drawing.Point(800, 439);
            this.label_Threshold.Name = "label_Threshold";
            this.label_Threshold.Size = new System.Drawing.Size(100, 23);
            this.label_Threshold.TabIndex = 93;
            this.label_Threshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Xaxis
            // 
            this.label_Xaxis.AutoSize = true;
            this.label_Xaxis.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Xaxis.Location = new System.Drawing.Point(211, 437);
            this.label_Xaxis.Name = "label_Xaxis";
            this.label_Xaxis.Size = new System.Drawing.Size(83, 13);
            this.label_Xaxis.TabIndex = 94;
            this.label_Xaxis.Text = "X-axis Range";
            // 
            // label_Xstart
            // 
            this.label_Xstart.AutoSize = true;
            this.label_Xstart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Xstart.Location = new System.Drawing.Point(306, 437);
            this.label_Xstart.Name = "label_Xstart";
            this.label_Xstart.Size = new System.Drawing.Size(35, 13);
            this.label_Xstart.TabIndex = 95;
            this.label_Xstart.Text = "Start";
            // 
            // label_Xend
            // 
            this.label_Xend.AutoSize = true;
            this.label_Xend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Xend.Location = new System.Drawing.Point(440, 437);
            this.label_Xend.Name = "label_Xend";
            this.label_Xend.Size = new System.Drawing.Size(28, 13);
            this.label_Xend.TabIndex = 96;
            this.label_Xend.Text = "End";
            // 
            // textBox_Xstart
            // 
            this.textBox_Xstart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Xstart.Location = new System.Drawing.Point(347, 433);
            this.textBox_Xstart.Name = "textBox_Xstart";
            this.textBox_Xstart.ShortcutsEnabled = false;
            this.textBox_Xstart.Size = new System.Drawing.Size(81, 21);
            this.textBox_Xstart.TabIndex = 31;
            this.textBox_Xstart.Tag = "0";
            this.textBox_Xstart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Xstart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_Xstart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.textBox_Xstart.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_Xstart_PreviewKeyDown);
            // 
            // textBox_Xend
            // 
            this.textBox_Xend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Xend.Location = new System.Drawing.Point(474, 433);
            this.textBox_Xend.Name = "textBox_Xend";
            this.textBox_Xend.ShortcutsEnabled = false;
            this.textBox_Xend.Size = new System.Drawing.Size(81, 21);
            this.textBox_Xend.TabIndex = 32;
            this.textBox_Xend.Tag = "1";
            this.textBox_Xend.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textBox_Xend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            this.textBox_Xend.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TextBox_MouseDown);
            this.textBox_Xend.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.textBox_Xend_PreviewKeyDown);
            // 
            // Form_SelectFromGraph
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1003, 524);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_Xend);
            this.Controls.Add(this.textBox_Xstart);
            this.Controls.Add(this.label_Xend);
            this.Controls.Add(this.label_Xstart);
            this.Controls.Add(this.label_Xaxis);
            this.Controls.Add(this.label_Threshold);
            this.Controls.Add(this.label_Angle);
            this.Controls.Add(this.button_Acquire);
            this.Controls.Add(this.chart_WorkWaveform);
            this.Controls.Add(this.textBox_Angle);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label_StartAngle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox_Threshold);
            this.Controls.Add(this.label_Thresh);
            this.Controls.Add(this.chart_WorkEnlarge);
            this.Controls.Add(this.button_Forward);
            this.Controls.Add(this.button_Backward);
            this.Controls.Add(this.comboBox_History);
            this.Controls.Add(this.button_Yes);
            this.Controls.Add(this.button_No);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_SelectFromGraph";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select from Graph";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_WorkEnlarge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart_WorkWaveform)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_Yes;
        private System.Windows.Forms.Button button_No;
        private System.Windows.Forms.ComboBox comboBox_History;
        private System.Windows.Forms.Button button_Backward;
        private System.Windows.Forms.Button button_Forward;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_WorkEnlarge;
        private System.Windows.Forms.Label label_Thresh;
        private System.Windows.Forms.TextBox textBox_Threshold;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_StartAngle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Angle;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart_WorkWaveform;
        private System.Windows.Forms.Button button_Acquire;
        private System.Windows.Forms.Label label_Angle;
        private System.Windows.Forms.Label label_Threshold;
        private System.Windows.Forms.Label label_Xaxis;
        private System.Windows.Forms.Label label_Xstart;
        private System.Windows.Forms.Label label_Xend;
        private System.Windows.Forms.TextBox textBox_Xstart;
        private System.Windows.Forms.TextBox textBox_Xend;
    }
}
