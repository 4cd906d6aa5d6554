namespace SYNETIX
{
    partial class Form_ToolInitialConnection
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
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_Pairing = new System.Windows.Forms.Button();
            this.label_Model = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_Serial = new System.Windows.Forms.Label();
            this.label_ErrMessage = new System.Windows.Forms.Label();
            this.label_MobelNO = new System.Windows.Forms.Label();
            this.label_SerialNO = new System.Windows.Forms.Label();
            this.label_COMno = new System.Windows.Forms.Label();
            this.label_Message = new System.Windows.Forms.Label();
            this.textBox_SerialNO = new System.Windows.Forms.TextBox();
            this.comboBox_ModelType = new System.Windows.Forms.ComboBox();
            this.pictureBox_MsgIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MsgIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Cancel.Enabled = false;
            this.button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Cancel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Cancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Cancel.Location = new System.Drawing.Point(385, 189);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(84, 37);
            this.button_Cancel.TabIndex = 51;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = false;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // button_Pairing
            // 
            this.button_Pairing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Pairing.Enabled = false;
            this.button_Pairing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Pairing.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Pairing.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Pairing.Location = new System.Drawing.Point(295, 189);
            this.button_Pairing.Name = "button_Pairing";
            this.button_Pairing.Size = new System.Drawing.Size(84, 37);
            this.button_Pairing.TabIndex = 50;
            this.button_Pairing.Text = "Pair Tool";
            this.button_Pairing.UseVisualStyleBackColor = false;
            this.button_Pairing.Click += new System.EventHandler(this.button_Pairing_Click);
            // 
            // label_Model
            // 
            this.label_Model.AutoSize = true;
            this.label_Model.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Model.Location = new System.Drawing.Point(77, 70);
            this.label_Model.Name = "label_Model";
            this.label_Model.Size = new System.Drawing.Size(52, 18);
            this.label_Model.TabIndex = 49;
            this.label_Model.Text = "Model";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 183);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(486, 48);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label_Serial
            // 
            this.label_Serial.AutoSize = true;
            this.label_Serial.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Serial.Location = new System.Drawing.Point(77, 113);
            this.label_Serial.Name = "label_Serial";
            this.label_Serial.Size = new System.Drawing.Size(48, 18);
            this.label_Serial.TabIndex = 50;
            this.label_Serial.Text = "Serial";
            // 
            // label_ErrMessage
            // 
            this.label_ErrMessage.AutoSize = true;
            this.label_ErrMessage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ErrMessage.ForeColor = System.Drawing.Color.Red;
            this.label_ErrMessage.Location = new System.Drawing.Point(78, 148);
            this.label_ErrMessage.Name = "label_ErrMessage";
            this.label_ErrMessage.Size = new System.Drawing.Size(97, 14);
            this.label_ErrMessage.TabIndex = 53;
            this.label_ErrMessage.Text = "<エラーメッセージ>";
            // 
            // label_MobelNO
            // 
            this.label_MobelNO.AutoSize = true;
            this.label_MobelNO.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MobelNO.Location = new System.Drawing.Point(135, 70);
            this.label_MobelNO.Name = "label_MobelNO";
            this.label_MobelNO.Size = new System.Drawing.Size(23, 18);
            this.label_MobelNO.TabIndex = 54;
            this.label_MobelNO.Text = "...";
            // 
            // label_SerialNO
            // 
            this.label_SerialNO.AutoSize = true;
            this.label_SerialNO.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SerialNO.Location = new System.Drawing.Point(135, 113);
            this.label_SerialNO.Name = "label_SerialNO";
            this.label_SerialNO.Size = new System.Drawing.Size(23, 18);
            this.label_SerialNO.TabIndex = 55;
            this.label_SerialNO.Text = "...";
            // 
            // label_COMno
            // 
            this.label_COMno.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label_COMno.Location = new System.Drawing.Point(12, 9);
            this.label_COMno.Name = "label_COMno";
            this.label_COMno.Size = new System.Drawing.Size(300, 18);
            this.label_COMno.TabIndex = 56;
            this.label_COMno.Text = "COMx";
            // 
            // label_Message
            // 
            this.label_Message.AutoSize = true;
            this.label_Message.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Message.Location = new System.Drawing.Point(77, 25);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(70, 14);
            this.label_Message.TabIndex = 57;
            this.label_Message.Text = "<メッセージ>";
            this.label_Message.Visible = false;
            // 
            // textBox_SerialNO
            // 
            this.textBox_SerialNO.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_SerialNO.Location = new System.Drawing.Point(195, 109);
            this.textBox_SerialNO.Name = "textBox_SerialNO";
            this.textBox_SerialNO.ShortcutsEnabled = false;
            this.textBox_SerialNO.Size = new System.Drawing.Size(158, 26);
            this.textBox_SerialNO.TabIndex = 11;
            this.textBox_SerialNO.Visible = false;
            this.textBox_SerialNO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.EditInteger_KeyPress);
            // 
            // comboBox_ModelType
            // 
            this.comboBox_ModelType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBox_ModelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ModelType.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox_ModelType.FormattingEnabled = true;
            this.comboBox_ModelType.Location = new System.Drawing.Point(274, 70);
            this.comboBox_ModelType.Name = "comboBox_ModelType";
            this.comboBox_ModelType.Size = new System.Drawing.Size(125, 27);
            this.comboBox_ModelType.TabIndex = 10;
            this.comboBox_ModelType.Visible = false;
            this.comboBox_ModelType.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBox_ModelType_DrawItem);
            this.comboBox_ModelType.SelectedIndexChanged += new System.EventHandler(this.comboBox_ModelType_SelectionChangeCommitted);
            // 
            // pictureBox_MsgIcon
            // 
            this.pictureBox_MsgIcon.Location = new System.Drawing.Point(15, 145);
            this.pictureBox_MsgIcon.Name = "pictureBox_MsgIcon";
            this.pictureBox_MsgIcon.Size = new System.Drawing.Size(25, 25);
            this.pictureBox_MsgIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_MsgIcon.TabIndex = 60;
            this.pictureBox_MsgIcon.TabStop = false;
            // 
            // Form_ToolInitialConnection
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(486, 231);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox_MsgIcon);
            this.Controls.Add(this.comboBox_ModelType);
            this.Controls.Add(this.textBox_SerialNO);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.label_COMno);
            this.Controls.Add(this.label_SerialNO);
            this.Controls.Add(this.label_MobelNO);
            this.Controls.Add(this.label_ErrMessage);
            this.Controls.Add(this.label_Serial);
            this.Controls.Add(this.label_Model);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Pairing);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form_ToolInitialConnection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pair Tool";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MsgIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_Pairing;
        private System.Windows.Forms.Label label_Model;
        private System.Windows.Forms.Label label_Serial;
        private System.Windows.Forms.Label label_ErrMessage;
        private System.Windows.Forms.Label label_MobelNO;
        private System.Windows.Forms.Label label_SerialNO;
        private System.Windows.Forms.Label label_COMno;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.TextBox textBox_SerialNO;
        private System.Windows.Forms.ComboBox comboBox_ModelType;
        private System.Windows.Forms.PictureBox pictureBox_MsgIcon;
    }
}
