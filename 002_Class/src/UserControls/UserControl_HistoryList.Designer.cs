namespace SYNETIX
{
    partial class UserControl_HistoryList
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel_HistoryList = new System.Windows.Forms.TableLayoutPanel();
            this.timer_MenuStrip = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip_History = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItemH = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_Parameter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.renameToolStripMenuItemP = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItemP = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_History.SuspendLayout();
            this.contextMenuStrip_Parameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_HistoryList
            // 
            this.tableLayoutPanel_HistoryList.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_HistoryList.ColumnCount = 1;
            this.tableLayoutPanel_HistoryList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_HistoryList.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_HistoryList.Name = "tableLayoutPanel_HistoryList";
            this.tableLayoutPanel_HistoryList.RowCount = 28;
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel_HistoryList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel_HistoryList.Size = new System.Drawing.Size(182, 868);
            this.tableLayoutPanel_HistoryList.TabIndex = 0;
            // 
            // timer_MenuStrip
            // 
            this.timer_MenuStrip.Interval = 50;
            this.timer_MenuStrip.Tick += new System.EventHandler(this.timer_MenuStrip_Tick);
            // 
            // contextMenuStrip_History
            // 
            this.contextMenuStrip_History.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItemH});
            this.contextMenuStrip_History.Name = "contextMenuStrip_History";
            this.contextMenuStrip_History.ShowImageMargin = false;
            this.contextMenuStrip_History.Size = new System.Drawing.Size(83, 26);
            this.contextMenuStrip_History.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.contextMenuStrip_PreviewKeyDown);
            // 
            // deleteToolStripMenuItemH
            // 
            this.deleteToolStripMenuItemH.Name = "deleteToolStripMenuItemH";
            this.deleteToolStripMenuItemH.Size = new System.Drawing.Size(82, 22);
            this.deleteToolStripMenuItemH.Text = "Delete";
            this.deleteToolStripMenuItemH.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deleteHToolStripMenuItem_MouseDown);
            // 
            // contextMenuStrip_Parameter
            // 
            this.contextMenuStrip_Parameter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.renameToolStripMenuItemP,
            this.deleteToolStripMenuItemP});
            this.contextMenuStrip_Parameter.Name = "contextMenuStrip_Parameter";
            this.contextMenuStrip_Parameter.ShowImageMargin = false;
            this.contextMenuStrip_Parameter.Size = new System.Drawing.Size(156, 70);
            this.contextMenuStrip_Parameter.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.contextMenuStrip_PreviewKeyDown);
            // 
            // renameToolStripMenuItemP
            // 
            this.renameToolStripMenuItemP.Name = "renameToolStripMenuItemP";
            this.renameToolStripMenuItemP.Size = new System.Drawing.Size(155, 22);
            this.renameToolStripMenuItemP.Text = "Rename";
            this.renameToolStripMenuItemP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.renamePToolStripMenuItem_MouseDown);
            // 
            // deleteToolStripMenuItemP
            // 
            this.deleteToolStripMenuItemP.Name = "deleteToolStripMenuItemP";
            this.deleteToolStripMenuItemP.Size = new System.Drawing.Size(155, 22);
            this.deleteToolStripMenuItemP.Text = "Delete";
            this.deleteToolStripMenuItemP.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deletePToolStripMenuItem1_MouseDown);
            // 
            // UserControl_HistoryList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel_HistoryList);
            this.Name = "UserControl_HistoryList";
            this.Size = new System.Drawing.Size(188, 875);
            this.contextMenuStrip_History.ResumeLayout(false);
            this.contextMenuStrip_Parameter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_HistoryList;
        private System.Windows.Forms.Timer timer_MenuStrip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_History;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItemH;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_Parameter;
        private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItemP;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItemP;
    }
}
