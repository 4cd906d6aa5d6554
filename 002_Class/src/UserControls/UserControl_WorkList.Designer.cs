namespace SYNETIX
{
    partial class UserControl_WorkList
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
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel_WorkList = new System.Windows.Forms.TableLayoutPanel();
            this.timer_MenuStrip = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tableLayoutPanel_WorkList
            // 
            this.tableLayoutPanel_WorkList.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_WorkList.ColumnCount = 1;
            this.tableLayoutPanel_WorkList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_WorkList.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_WorkList.Name = "tableLayoutPanel_WorkList";
            this.tableLayoutPanel_WorkList.RowCount = 10;
            this.tableLayoutPanel_WorkList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_WorkList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_WorkList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_WorkList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_WorkList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_WorkList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_WorkList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_WorkList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_WorkList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_WorkList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_WorkList.Size = new System.Drawing.Size(784, 279);
            this.tableLayoutPanel_WorkList.TabIndex = 0;
            // 
            // timer_MenuStrip
            // 
            this.timer_MenuStrip.Interval = 50;
            this.timer_MenuStrip.Tick += new System.EventHandler(this.timer_MenuStrip_Tick);
            // 
            // UserControl_WorkList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel_WorkList);
            this.Name = "UserControl_WorkList";
            this.Size = new System.Drawing.Size(790, 286);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_WorkList;
        private System.Windows.Forms.Timer timer_MenuStrip;
    }
}
