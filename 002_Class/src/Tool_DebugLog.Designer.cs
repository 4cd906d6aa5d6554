using System.Drawing;
using System.Windows.Forms;

namespace SYNETIX
{
    partial class Form_DebugLog
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.button_Close = new Button();
            this.button_GetDebugLog = new Button();
            this.pictureBox1 = new PictureBox();
            this.label_InfoModel = new Label();
            this.label_InfoSerial = new Label();
            this.label_ModelNo = new Label();
            this.label_SerialNo = new Label();
            this.label23 = new Label();
            this.label_Message = new Label();
            this.label_Count = new Label();
            this.textBox_Count = new TextBox();
            this.label_Address = new Label();
            this.label_Hex = new Label();
            this.textBox_Address = new TextBox();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // button_Close
            // 
            this.button_Close.BackColor = Color.FromArgb(0, 65, 192);
            this.button_Close.FlatStyle = FlatStyle.Flat;
            this.button_Close.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_Close.ForeColor = SystemColors.ControlLightLight;
            this.button_Close.Location = new Point(390, 258);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(84, 37);
            this.button_Close.TabIndex = 30;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // button_GetDebugLog
            // 
            this.button_GetDebugLog.BackColor = Color.FromArgb(0, 65, 192);
            this.button_GetDebugLog.FlatStyle = FlatStyle.Flat;
            this.button_GetDebugLog.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_GetDebugLog.ForeColor = SystemColors.ControlLightLight;
            this.button_GetDebugLog.Location = new Point(314, 212);
            this.button_GetDebugLog.Name = "button_GetDebugLog";
            this.button_GetDebugLog.Size = new Size(160, 29);
            this.button_GetDebugLog.TabIndex = 20;
            this.button_GetDebugLog.Text = "Get Debug Log";
            this.button_GetDebugLog.UseVisualStyleBackColor = false;
            this.button_GetDebugLog.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_GetDebugLog.Click += new System.EventHandler(this.button_GetDebugLog_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SystemColors.ActiveBorder;
            this.pictureBox1.Dock = DockStyle.Bottom;
            this.pictureBox1.Location = new Point(0, 252);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(486, 48);
            this.pictureBox1.TabIndex = 48;
            this.pictureBox1.TabStop = false;
            // 
            // label_InfoModel
            // 
            this.label_InfoModel.AutoSize = true;
            this.label_InfoModel.Location = new Point(20, 18);
            this.label_InfoModel.Name = "label_InfoModel";
            this.label_InfoModel.Size = new Size(44, 14);
            this.label_InfoModel.TabIndex = 51;
            this.label_InfoModel.Text = "Model";
            // 
            // label_InfoSerial
            // 
            this.label_InfoSerial.AutoSize = true;
            this.label_InfoSerial.Location = new Point(20, 43);
            this.label_InfoSerial.Name = "label_InfoSerial";
            this.label_InfoSerial.Size = new Size(42, 14);
            this.label_InfoSerial.TabIndex = 52;
            this.label_InfoSerial.Text = "Serial";
            // 
            // label_ModelNo
            // 
            this.label_ModelNo.AutoSize = true;
            this.label_ModelNo.Location = new Point(220, 18);
            this.label_ModelNo.Name = "label_ModelNo";
            this.label_ModelNo.Size = new Size(87, 14);
            this.label_ModelNo.TabIndex = 54;
            this.label_ModelNo.Text = "<Model No.>";
            // 
            // label_SerialNo
            // 
            this.label_SerialNo.AutoSize = true;
            this.label_SerialNo.Location = new Point(220, 43);
            this.label_SerialNo.Name = "label_SerialNo";
            this.label_SerialNo.Size = new Size(85, 14);
            this.label_SerialNo.TabIndex = 55;
            this.label_SerialNo.Text = "<Serial No.>";
            // 
            // label23
            // 
            this.label23.BorderStyle = BorderStyle.FixedSingle;
            this.label23.Location = new Point(8, 70);
            this.label23.Margin = new Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(470, 1);
            this.label23.TabIndex = 109;
            // 
            // label_Message
            // 
            this.label_Message.Location = new Point(20, 83);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new Size(454, 60);
            this.label_Message.TabIndex = 57;
            this.label_Message.Text = "<Message>";
            // 
            // label_Count
            // 
            this.label_Count.AutoSize = true;
            this.label_Count.Location = new Point(20, 183);
            this.label_Count.Name = "label_Count";
            this.label_Count.Size = new Size(160, 14);
            this.label_Count.TabIndex = 58;
            this.label_Count.Text = "Number of Data";
            // 
            // textBox_Count
            // 
            this.textBox_Count.Location = new Point(242, 180);
            this.textBox_Count.MaxLength = 9;
            this.textBox_Count.Name = "textBox_Count";
            this.textBox_Count.ShortcutsEnabled = false;
            this.textBox_Count.Size = new Size(90, 22);
            this.textBox_Count.TabIndex = 11;
            this.textBox_Count.TextAlign = HorizontalAlignment.Right;
            this.textBox_Count.KeyPress += new KeyPressEventHandler(this.EditInteger_KeyPress);
            // 
            // label_Address
            // 
            this.label_Address.AutoSize = true;
            this.label_Address.Location = new Point(20, 153);
            this.label_Address.Name = "label_Address";
            this.label_Address.Size = new Size(100, 14);
            this.label_Address.TabIndex = 59;
            this.label_Address.Text = "Start Address";
            // 
            // label_Hex
            // 
            this.label_Hex.AutoSize = true;
            this.label_Hex.Location = new Point(220, 153);
            this.label_Hex.Name = "label_Hex";
            this.label_Hex.Size = new Size(20, 14);
            this.label_Hex.TabIndex = 60;
            this.label_Hex.Text = "0x";
            // 
            // textBox_Address
            // 
            this.textBox_Address.CharacterCasing = CharacterCasing.Upper;
            this.textBox_Address.Location = new Point(242, 150);
            this.textBox_Address.MaxLength = 8;
            this.textBox_Address.Name = "textBox_Address";
            this.textBox_Address.ShortcutsEnabled = false;
            this.textBox_Address.Size = new Size(90, 22);
            this.textBox_Address.TabIndex = 10;
            this.textBox_Address.TextAlign = HorizontalAlignment.Right;
            this.textBox_Address.KeyPress += new KeyPressEventHandler(this.EditHex_KeyPress);
            // 
            // Form_DebugLog
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(486, 300);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_Address);
            this.Controls.Add(this.label_Hex);
            this.Controls.Add(this.label_Address);
            this.Controls.Add(this.textBox_Count);
            this.Controls.Add(this.label_Count);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label_SerialNo);
            this.Controls.Add(this.label_ModelNo);
            this.Controls.Add(this.label_InfoSerial);
            this.Controls.Add(this.label_InfoModel);
            this.Controls.Add(this.button_GetDebugLog);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.pictureBox1);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "Form_DebugLog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Debug Log";
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button button_Close;
        private Button button_GetDebugLog;
        private PictureBox pictureBox1;
        private Label label_InfoModel;
        private Label label_InfoSerial;
        private Label label_ModelNo;
        private Label label_SerialNo;
        private Label label23;
        private Label label_Message;
        private Label label_Count;
        private TextBox textBox_Count;
        private Label label_Address;
        private Label label_Hex;
        private TextBox textBox_Address;
    }
}
