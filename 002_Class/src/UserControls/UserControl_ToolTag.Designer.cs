namespace SYNETIX
{
    partial class UserControl_ToolTag
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label_SerialNumber = new System.Windows.Forms.Label();
            this.label_ModelNumber = new System.Windows.Forms.Label();
            this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
            this.label_Disconnected = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
            this.SuspendLayout();
            // 
            // label_SerialNumber
            // 
            this.label_SerialNumber.AutoSize = true;
            this.label_SerialNumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_SerialNumber.Location = new System.Drawing.Point(31, 20);
            this.label_SerialNumber.Name = "label_SerialNumber";
            this.label_SerialNumber.Size = new System.Drawing.Size(54, 13);
            this.label_SerialNumber.TabIndex = 6;
            this.label_SerialNumber.Text = "ABCDEF";
            this.label_SerialNumber.MouseClick += new System.Windows.Forms.MouseEventHandler(this.eventMouseClick);
            // 
            // label_ModelNumber
            // 
            this.label_ModelNumber.AutoSize = true;
            this.label_ModelNumber.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ModelNumber.Location = new System.Drawing.Point(31, 3);
            this.label_ModelNumber.Name = "label_ModelNumber";
            this.label_ModelNumber.Size = new System.Drawing.Size(68, 18);
            this.label_ModelNumber.TabIndex = 5;
            this.label_ModelNumber.Text = "ABCDEF";
            this.label_ModelNumber.MouseClick += new System.Windows.Forms.MouseEventHandler(this.eventMouseClick);
            // 
            // pictureBox_Icon
            // 
            this.pictureBox_Icon.ErrorImage = null;
            this.pictureBox_Icon.Image = global::SYNETIX.Properties.Resources.target_20_VVork;
            this.pictureBox_Icon.InitialImage = null;
            this.pictureBox_Icon.Location = new System.Drawing.Point(5, 7);
            this.pictureBox_Icon.Name = "pictureBox_Icon";
            this.pictureBox_Icon.Size = new System.Drawing.Size(20, 20);
            this.pictureBox_Icon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Icon.TabIndex = 7;
            this.pictureBox_Icon.TabStop = false;
            this.pictureBox_Icon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.eventMouseClick);
            // 
            // label_Disconnected
            // 
            this.label_Disconnected.AutoSize = true;
            this.label_Disconnected.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Disconnected.Location = new System.Drawing.Point(168, 19);
            this.label_Disconnected.Name = "label_Disconnected";
            this.label_Disconnected.Size = new System.Drawing.Size(81, 13);
            this.label_Disconnected.TabIndex = 8;
            this.label_Disconnected.Text = "disconnected";
            this.label_Disconnected.MouseClick += new System.Windows.Forms.MouseEventHandler(this.eventMouseClick);
            // 
            // UserControl_ToolTag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.label_Disconnected);
            this.Controls.Add(this.pictureBox_Icon);
            this.Controls.Add(this.label_SerialNumber);
            this.Controls.Add(this.label_ModelNumber);
            this.Name = "UserControl_ToolTag";
            this.Size = new System.Drawing.Size(254, 35);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.eventMouseClick);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_SerialNumber;
        private System.Windows.Forms.Label label_ModelNumber;
        private System.Windows.Forms.PictureBox pictureBox_Icon;
        private System.Windows.Forms.Label label_Disconnected;
    }
}
