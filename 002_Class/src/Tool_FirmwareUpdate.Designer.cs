using System.Drawing;
using System.Windows.Forms;

namespace SYNETIX
{
    partial class Form_FirmwareUpdate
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
            this.button_Update = new Button();
            this.button_Browse = new Button();
            this.pictureBox1 = new PictureBox();
            this.label_InfoModel = new Label();
            this.label_InfoSerial = new Label();
            this.label_InfoFWVersion = new Label();
            this.label_ModelNo = new Label();
            this.label_SerialNo = new Label();
            this.label_FWVersion = new Label();
            this.label23 = new Label();
            this.label_Message = new Label();
            this.label_SelectFile = new Label();
            this.textBox_FilePath = new TextBox();
            this.openFileDialog_Firmware = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.SuspendLayout();
            // 
            // button_Close
            // 
            this.button_Close.BackColor = Color.FromArgb(0, 65, 192);
            this.button_Close.FlatStyle = FlatStyle.Flat;
            this.button_Close.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_Close.ForeColor = SystemColors.ControlLightLight;
            this.button_Close.Location = new Point(390, 238);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new Size(84, 37);
            this.button_Close.TabIndex = 30;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = false;
            this.button_Close.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // button_Update
            // 
            this.button_Update.BackColor = Color.FromArgb(0, 65, 192);
            this.button_Update.FlatStyle = FlatStyle.Flat;
            this.button_Update.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_Update.ForeColor = SystemColors.ControlLightLight;
            this.button_Update.Location = new Point(296, 238);
            this.button_Update.Name = "button_Update";
            this.button_Update.Size = new Size(84, 37);
            this.button_Update.TabIndex = 20;
            this.button_Update.Text = "Update";
            this.button_Update.UseVisualStyleBackColor = false;
            this.button_Update.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Update.Click += new System.EventHandler(this.button_Update_Click);
            // 
            // button_Browse
            // 
            this.button_Browse.BackColor = Color.FromArgb(0, 65, 192);
            this.button_Browse.FlatStyle = FlatStyle.Flat;
            this.button_Browse.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_Browse.ForeColor = SystemColors.ControlLightLight;
            this.button_Browse.Location = new Point(390, 179);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new Size(84, 29);
            this.button_Browse.TabIndex = 10;
            this.button_Browse.Text = "Browse";
            this.button_Browse.UseVisualStyleBackColor = false;
            this.button_Browse.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = SystemColors.ActiveBorder;
            this.pictureBox1.Dock = DockStyle.Bottom;
            this.pictureBox1.Location = new Point(0, 232);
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
            // label_InfoFWVersion
            // 
            this.label_InfoFWVersion.AutoSize = true;
            this.label_InfoFWVersion.Location = new Point(20, 68);
            this.label_InfoFWVersion.Name = "label_InfoFWVersion";
            this.label_InfoFWVersion.Size = new Size(160, 14);
            this.label_InfoFWVersion.TabIndex = 53;
            this.label_InfoFWVersion.Text = "Current Firmware Version";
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
            // label_FWVersion
            // 
            this.label_FWVersion.AutoSize = true;
            this.label_FWVersion.Location = new Point(220, 68);
            this.label_FWVersion.Name = "label_FWVersion";
            this.label_FWVersion.Size = new Size(85, 14);
            this.label_FWVersion.TabIndex = 56;
            this.label_FWVersion.Text = "<FW Ver.>";
            // 
            // label23
            // 
            this.label23.BorderStyle = BorderStyle.FixedSingle;
            this.label23.Location = new Point(8, 95);
            this.label23.Margin = new Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new Size(470, 1);
            this.label23.TabIndex = 109;
            // 
            // label_Message
            // 
            this.label_Message.Location = new Point(20, 108);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new Size(454, 44);
            this.label_Message.TabIndex = 57;
            this.label_Message.Text = "<Message>";
            // 
            // label_SelectFile
            // 
            this.label_SelectFile.AutoSize = true;
            this.label_SelectFile.Location = new Point(20, 160);
            this.label_SelectFile.Name = "label_SelectFile";
            this.label_SelectFile.Size = new Size(70, 14);
            this.label_SelectFile.TabIndex = 58;
            this.label_SelectFile.Text = "Select File";
            // 
            // textBox_FilePath
            // 
            this.textBox_FilePath.Location = new Point(20, 183);
            this.textBox_FilePath.Name = "textBox_FilePath";
            this.textBox_FilePath.ReadOnly = true;
            this.textBox_FilePath.Size = new Size(360, 22);
            this.textBox_FilePath.TabIndex = 5;
            this.textBox_FilePath.TabStop = false;
            // 
            // Form_FirmwareUpdate
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(486, 280);
            this.ControlBox = false;
            this.Controls.Add(this.textBox_FilePath);
            this.Controls.Add(this.label_SelectFile);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label_FWVersion);
            this.Controls.Add(this.label_SerialNo);
            this.Controls.Add(this.label_ModelNo);
            this.Controls.Add(this.label_InfoFWVersion);
            this.Controls.Add(this.label_InfoSerial);
            this.Controls.Add(this.label_InfoModel);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.button_Update);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.pictureBox1);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Margin = new Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.Name = "Form_FirmwareUpdate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "FW Update";
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Button button_Close;
        private Button button_Update;
        private Button button_Browse;
        private PictureBox pictureBox1;
        private Label label_InfoModel;
        private Label label_InfoSerial;
        private Label label_InfoFWVersion;
        private Label label_ModelNo;
        private Label label_SerialNo;
        private Label label_FWVersion;
        private Label label23;
        private Label label_Message;
        private Label label_SelectFile;
        private TextBox textBox_FilePath;
        private OpenFileDialog openFileDialog_Firmware;
    }
}
