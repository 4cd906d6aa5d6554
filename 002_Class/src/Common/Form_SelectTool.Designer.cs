namespace SYNETIX
{
    partial class Form_SelectTool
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dataGridView_Display = new System.Windows.Forms.DataGridView();
            this.dataGridView_Display_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_Display_Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_Display_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_Hide = new System.Windows.Forms.DataGridView();
            this.dataGridView_Hide_Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_Hide_Serial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView_Hide_Status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label_Display = new System.Windows.Forms.Label();
            this.label_Hide = new System.Windows.Forms.Label();
            this.button_Hide = new System.Windows.Forms.Button();
            this.button_Display = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Display)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Hide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_Display
            // 
            this.dataGridView_Display.AllowUserToAddRows = false;
            this.dataGridView_Display.AllowUserToDeleteRows = false;
            this.dataGridView_Display.AllowUserToResizeRows = false;
            this.dataGridView_Display.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Display.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Display.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView_Display_Model,
            this.dataGridView_Display_Serial,
            this.dataGridView_Display_Status});
            this.dataGridView_Display.Location = new System.Drawing.Point(12, 35);
            this.dataGridView_Display.MultiSelect = false;
            this.dataGridView_Display.Name = "dataGridView_Display";
            this.dataGridView_Display.ReadOnly = true;
            this.dataGridView_Display.RowHeadersVisible = false;
            this.dataGridView_Display.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Display.Size = new System.Drawing.Size(320, 300);
            this.dataGridView_Display.TabIndex = 0;
            this.dataGridView_Display.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            // 
            // dataGridView_Display_Model
            // 
            this.dataGridView_Display_Model.HeaderText = "Model";
            this.dataGridView_Display_Model.Name = "dataGridView_Display_Model";
            this.dataGridView_Display_Model.ReadOnly = true;
            this.dataGridView_Display_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridView_Display_Model.Width = 100;
            // 
            // dataGridView_Display_Serial
            // 
            this.dataGridView_Display_Serial.HeaderText = "Serial";
            this.dataGridView_Display_Serial.Name = "dataGridView_Display_Serial";
            this.dataGridView_Display_Serial.ReadOnly = true;
            this.dataGridView_Display_Serial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridView_Display_Serial.Width = 125;
            // 
            // dataGridView_Display_Status
            // 
            this.dataGridView_Display_Status.HeaderText = "";
            this.dataGridView_Display_Status.Name = "dataGridView_Display_Status";
            this.dataGridView_Display_Status.ReadOnly = true;
            this.dataGridView_Display_Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridView_Display_Status.Width = 90;
            // 
            // dataGridView_Hide
            // 
            this.dataGridView_Hide.AllowUserToAddRows = false;
            this.dataGridView_Hide.AllowUserToDeleteRows = false;
            this.dataGridView_Hide.AllowUserToResizeRows = false;
            this.dataGridView_Hide.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView_Hide.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_Hide.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridView_Hide_Model,
            this.dataGridView_Hide_Serial,
            this.dataGridView_Hide_Status});
            this.dataGridView_Hide.Location = new System.Drawing.Point(448, 35);
            this.dataGridView_Hide.MultiSelect = false;
            this.dataGridView_Hide.Name = "dataGridView_Hide";
            this.dataGridView_Hide.ReadOnly = true;
            this.dataGridView_Hide.RowHeadersVisible = false;
            this.dataGridView_Hide.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_Hide.Size = new System.Drawing.Size(320, 300);
            this.dataGridView_Hide.TabIndex = 3;
            this.dataGridView_Hide.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            // 
            // dataGridView_Hide_Model
            // 
            this.dataGridView_Hide_Model.HeaderText = "Model";
            this.dataGridView_Hide_Model.Name = "dataGridView_Hide_Model";
            this.dataGridView_Hide_Model.ReadOnly = true;
            this.dataGridView_Hide_Model.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridView_Hide_Model.Width = 100;
            // 
            // dataGridView_Hide_Serial
            // 
            this.dataGridView_Hide_Serial.HeaderText = "Serial";
            this.dataGridView_Hide_Serial.Name = "dataGridView_Hide_Serial";
            this.dataGridView_Hide_Serial.ReadOnly = true;
            this.dataGridView_Hide_Serial.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridView_Hide_Serial.Width = 125;
            // 
            // dataGridView_Hide_Status
            // 
            this.dataGridView_Hide_Status.HeaderText = "";
            this.dataGridView_Hide_Status.Name = "dataGridView_Hide_Status";
            this.dataGridView_Hide_Status.ReadOnly = true;
            this.dataGridView_Hide_Status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridView_Hide_Status.Width = 90;
            // 
            // label_Display
            // 
            this.label_Display.AutoSize = true;
            this.label_Display.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Display.Location = new System.Drawing.Point(12, 14);
            this.label_Display.Name = "label_Display";
            this.label_Display.Size = new System.Drawing.Size(60, 14);
            this.label_Display.TabIndex = 10;
            this.label_Display.Text = "Display";
            // 
            // label_Hide
            // 
            this.label_Hide.AutoSize = true;
            this.label_Hide.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Hide.Location = new System.Drawing.Point(448, 14);
            this.label_Hide.Name = "label_Hide";
            this.label_Hide.Size = new System.Drawing.Size(60, 14);
            this.label_Hide.TabIndex = 11;
            this.label_Hide.Text = "Hide";
            // 
            // button_Hide
            // 
            this.button_Hide.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Hide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Hide.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Hide.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Hide.Location = new System.Drawing.Point(342, 140);
            this.button_Hide.Name = "button_Hide";
            this.button_Hide.Size = new System.Drawing.Size(96, 37);
            this.button_Hide.TabIndex = 1;
            this.button_Hide.Text = "Hide >";
            this.button_Hide.UseVisualStyleBackColor = false;
            this.button_Hide.Click += new System.EventHandler(this.button_Hide_Click);
            // 
            // button_Display
            // 
            this.button_Display.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Display.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Display.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Display.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Display.Location = new System.Drawing.Point(342, 190);
            this.button_Display.Name = "button_Display";
            this.button_Display.Size = new System.Drawing.Size(96, 37);
            this.button_Display.TabIndex = 2;
            this.button_Display.Text = "< Display";
            this.button_Display.UseVisualStyleBackColor = false;
            this.button_Display.Click += new System.EventHandler(this.button_Display_Click);
            // 
            // button_OK
            // 
            this.button_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_OK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_OK.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_OK.Location = new System.Drawing.Point(600, 355);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(84, 37);
            this.button_OK.TabIndex = 4;
            this.button_OK.Text = "OK";
            this.button_OK.UseVisualStyleBackColor = false;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Cancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Cancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Cancel.Location = new System.Drawing.Point(690, 355);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(84, 37);
            this.button_Cancel.TabIndex = 5;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 350);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(780, 48);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // Form_SelectTool
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(780, 398);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Display);
            this.Controls.Add(this.button_Hide);
            this.Controls.Add(this.label_Hide);
            this.Controls.Add(this.label_Display);
            this.Controls.Add(this.dataGridView_Hide);
            this.Controls.Add(this.dataGridView_Display);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SelectTool";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Open Tool";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Display)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Hide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_Display;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView_Display_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView_Display_Serial;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView_Display_Status;
        private System.Windows.Forms.DataGridView dataGridView_Hide;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView_Hide_Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView_Hide_Serial;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridView_Hide_Status;
        private System.Windows.Forms.Label label_Display;
        private System.Windows.Forms.Label label_Hide;
        private System.Windows.Forms.Button button_Hide;
        private System.Windows.Forms.Button button_Display;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
