namespace SYNETIX
{
    partial class Form_ComInProcess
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
            this.pictureBox_Spinner = new System.Windows.Forms.PictureBox();
            this.label_Message = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Spinner)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_Spinner
            // 
            this.pictureBox_Spinner.Location = new System.Drawing.Point(20, 35);
            this.pictureBox_Spinner.Name = "pictureBox_Spinner";
            this.pictureBox_Spinner.Size = new System.Drawing.Size(30, 30);
            this.pictureBox_Spinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Spinner.TabIndex = 0;
            this.pictureBox_Spinner.TabStop = false;
            // 
            // label_Message
            // 
            this.label_Message.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Message.Location = new System.Drawing.Point(60, 10);
            this.label_Message.Name = "label_Message";
            this.label_Message.Size = new System.Drawing.Size(280, 80);
            this.label_Message.TabIndex = 1;
            this.label_Message.Text = "<処理中メッセージ>";
            this.label_Message.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form_ComInProcess
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 100);
            this.ControlBox = false;
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.pictureBox_Spinner);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ComInProcess";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.VisibleChanged += new System.EventHandler(this.Form_ComInProcess_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Spinner)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_Spinner;
        private System.Windows.Forms.Label label_Message;
    }
}
