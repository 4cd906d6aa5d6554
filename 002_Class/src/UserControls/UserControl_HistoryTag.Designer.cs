namespace SYNETIX
{
    partial class UserControl_HistoryTag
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
            this.label_TagTitle = new System.Windows.Forms.Label();
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // label_TagTitle
            // 
            this.label_TagTitle.AutoSize = true;
            this.label_TagTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_TagTitle.Location = new System.Drawing.Point(29, 5);
            this.label_TagTitle.Name = "label_TagTitle";
            this.label_TagTitle.Size = new System.Drawing.Size(159, 13);
            this.label_TagTitle.TabIndex = 2;
            this.label_TagTitle.Text = "September/29/2020 13:30";
            this.label_TagTitle.MouseClick += new System.Windows.Forms.MouseEventHandler(this.eventMouseClick);
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.Location = new System.Drawing.Point(3, 2);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_Icon.TabIndex = 8;
            this.pictureBox_Icon.TabStop = false;
            this.pictureBox_Icon.Visible = false;
            this.pictureBox_Icon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.eventMouseClick);
            // 
            // textBox_Name
            // 
            this.textBox_Name.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Name.Location = new System.Drawing.Point(159, 2);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(16, 22);
            this.textBox_Name.TabIndex = 9;
            this.textBox_Name.Visible = false;
            this.textBox_Name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Name_KeyDown);
            this.textBox_Name.Leave += new System.EventHandler(this.textBox_Name_Leave);
            // 
            // UserControl_HistoryTag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.pictureBox_Icon);
            this.Controls.Add(this.label_TagTitle);
            this.Name = "UserControl_HistoryTag";
            this.Size = new System.Drawing.Size(193, 25);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.eventMouseClick);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.UserControl_HistoryTag_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_TagTitle;
        private System.Windows.Forms.PictureBox pictureBox_Icon;
        private System.Windows.Forms.TextBox textBox_Name;
    }
}
