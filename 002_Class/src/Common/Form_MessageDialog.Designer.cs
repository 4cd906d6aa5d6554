namespace SYNETIX
{
    partial class Form_MessageDialog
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
            this.button_Yes = new System.Windows.Forms.Button();
            this.button_No = new System.Windows.Forms.Button();
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            this.label_Message = new System.Windows.Forms.Label();
            this.label_Item = new System.Windows.Forms.Label();
            this.label_Note = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Yes
            // 
            this.button_Yes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_Yes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Yes.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_Yes.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_Yes.Location = new System.Drawing.Point(386, 114);
            this.button_Yes.Name = "button_Yes";
            this.button_Yes.Size = new System.Drawing.Size(84, 37);
            this.button_Yes.TabIndex = 1;
            this.button_Yes.Text = "OK";
            this.button_Yes.UseVisualStyleBackColor = false;
            this.button_Yes.Click += new System.EventHandler(this.button_Yes_Click);
            // 
            // button_No
            // 
            this.button_No.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
            this.button_No.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_No.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_No.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.button_No.Location = new System.Drawing.Point(296, 114);
            this.button_No.Name = "button_No";
            this.button_No.Size = new System.Drawing.Size(84, 37);
            this.button_No.TabIndex = 0;
            this.button_No.Text = "Cancel";
            this.button_No.UseVisualStyleBackColor = false;
            this.button_No.Click += new System.EventHandler(this.button_No_Click);
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.Location = new System.Drawing.Point(20, 20);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(32, 32);
            this.pictureBox_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Icon.TabIndex = 10;
            this.pictureBox_Icon.TabStop = false;
            this.pictureBox_Icon.Visible = false;
            // 
            // label_Message
            // 
            this.label_Message.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Message.Location = new System.Drawing.Point(20, 20);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(446, 18);
            this.label_Message.TabIndex = 11;
            this.label_Message.Text = "<メッセージ>";
            // 
            // label_Item
            // 
            this.label_Item.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label_Item.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Item.Location = new System.Drawing.Point(20, 48);
            this.label_Item.Name = "label_Item";
            this.label_Item.Padding = new System.Windows.Forms.Padding(6);
            this.label_Item.Size = new System.Drawing.Size(446, 18);
            this.label_Item.TabIndex = 12;
            this.label_Item.Text = "<項目>";
            // 
            // label_Note
            // 
            this.label_Note.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Note.ForeColor = System.Drawing.Color.Red;
            this.label_Note.Location = new System.Drawing.Point(20, 76);
            this.label_Note.Name = "label_Note";
            this.label_Note.Size = new System.Drawing.Size(446, 18);
            this.label_Note.TabIndex = 13;
            this.label_Note.Text = "<注意書き>";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pictureBox1.Location = new System.Drawing.Point(0, 108);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(486, 48);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // Form_MessageDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(486, 156);
            this.ControlBox = false;
            this.Controls.Add(this.button_Yes);
            this.Controls.Add(this.button_No);
            this.Controls.Add(this.label_Note);
            this.Controls.Add(this.label_Item);
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.pictureBox_Icon);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_MessageDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Message";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button_Yes;
        private System.Windows.Forms.Button button_No;
        private System.Windows.Forms.PictureBox pictureBox_Icon;
        private System.Windows.Forms.Label label_Message;
        private System.Windows.Forms.Label label_Item;
        private System.Windows.Forms.Label label_Note;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
