namespace SYNETIX
{
    partial class UserControl_ToolList
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region // Definition of user control table //

        /// <summary>
        /// Maximum number of user controls placed outside the form//
        /// </summary>
        public const int MAXtoollist = 10;
        /// <summary>
        /// Tools List表示 keyInput 数//
        /// </summary>
        private int iToolNumber;
        /// <summary>
        /// toolList 上にいるタグ//
        /// </summary>
        private UserControl_ToolTag[] uctrTT = new UserControl_ToolTag[MAXtoollist];
        /// <summary>
        /// Information list on each displayed tool //
        /// </summary>
        private System.Collections.Generic.List<ToolInformation> lstToolInfor = new System.Collections.Generic.List<ToolInformation>();
        /// <summary>
        /// toolList be show menu//
        /// </summary>
        public bool CursorInMenu
        {
            get
            {
                return bCursorInMenu;
            }
        }
        /// <summary>
        /// チャンネル menu top/
        /// </summary>
        private int iNObfo = -1;
        #endregion
        #region // 選択tool//
        /// <summary>
        /// 選択toolナンバー//
        /// </summary>
        private int iSelectedNumber = -1;
        /// <summary>
        /// 選択tool前のナンバー//
        /// </summary>
        private int iSelectedNumberBfo = -1;
        #endregion
        #region // Constants for menu panel settings //

        /// <summary>
        /// Menu display delay //
        /// </summary>
        private const int TIMEshowdelay = 10;

        /// <summary>
        /// Amount of increase from the far left of the menu to start display //
        /// </summary>
        private const int OFSETshowmenuX = -2;
        #endregion

        /// <summary>
        /// Height of the visible panel (-Boundary line) //
        /// </summary>
        private int iHeightPanel;

        /// <summary>
        /// Menu on display //
        /// </summary>
        private int iMenuShowDelay;

        /// <summary>
        /// displayカーソル異常inのmenu//
        /// </summary>
        private bool bCursorInMenu;

        /// <summary>
        /// 測定表示menu indentation counter //
        /// </summary>
        private int iOfsetShowMenuX;


        /// <summary>
        /// 表示检查spacer時Y座标補正 //
        /// </summary>
        private const int OFSET_HLheight = 1;

        /// <summary>
        /// Main form is at the front //
        /// </summary>
        private bool bMainAtTheFront = true;

        /// <summary>
        /// Clean up all the resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region // Windows Form Designer Generated Code //

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel_ToolList = new System.Windows.Forms.TableLayoutPanel();
            this.timer_MenuStrip = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip_ToolList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wirelessStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_ToolListDC = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_ToolList.SuspendLayout();
            this.contextMenuStrip_ToolListDC.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_ToolList
            // 
            this.tableLayoutPanel_ToolList.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_ToolList.ColumnCount = 1;
            this.tableLayoutPanel_ToolList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_ToolList.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_ToolList.Name = "tableLayoutPanel_ToolList";
            this.tableLayoutPanel_ToolList.RowCount = 10;
            this.tableLayoutPanel_ToolList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ToolList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ToolList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ToolList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ToolList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ToolList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ToolList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ToolList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ToolList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ToolList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel_ToolList.Size = new System.Drawing.Size(260, 410);
            this.tableLayoutPanel_ToolList.TabIndex = 0;
            // 
            // timer_MenuStrip
            // 
            this.timer_MenuStrip.Enabled = true;
            this.timer_MenuStrip.Interval = 50;
            this.timer_MenuStrip.Tick += new System.EventHandler(this.timer_MenuStrip_Tick);
            // 
            // contextMenuStrip_ToolList
            // 
            this.contextMenuStrip_ToolList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingToolStripMenuItem,
            this.deviceOptionToolStripMenuItem,
            this.firmwareUpdateToolStripMenuItem,
            this.logToolStripMenuItem,
            this.statisticsToolStripMenuItem,
            this.wirelessStatusToolStripMenuItem,
            this.debugLogToolStripMenuItem});
            this.contextMenuStrip_ToolList.Name = "contextMenuStrip_ToolList";
            this.contextMenuStrip_ToolList.ShowImageMargin = false;
            this.contextMenuStrip_ToolList.Size = new System.Drawing.Size(125, 48);
            this.contextMenuStrip_ToolList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.contextMenuStrip_PreviewKeyDown);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.settingToolStripMenuItem.Text = "Setting";
            this.settingToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.settingToolStripMenuItem_MouseDown);
            // 
            // deviceOptionToolStripMenuItem
            // 
            this.deviceOptionToolStripMenuItem.Name = "deviceOptionToolStripMenuItem";
            this.deviceOptionToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.deviceOptionToolStripMenuItem.Text = "Device Option";
            this.deviceOptionToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deviceOptionToolStripMenuItem_MouseDown);
            // 
            // firmwareUpdateToolStripMenuItem
            // 
            this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
            this.firmwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.firmwareUpdateToolStripMenuItem.Text = "Firmware Update";
            this.firmwareUpdateToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.firmwareUpdateToolStripMenuItem_MouseDown);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.logToolStripMenuItem.Text = "log";
            this.logToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.LogToolStripMenuItem_MouseDown);
            // 
            // statisticsToolStripMenuItem
            // 
            this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
            this.statisticsToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.statisticsToolStripMenuItem.Text = "Statistics";
            this.statisticsToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statisticsToolStripMenuItem_MouseDown);
            // 
            // wirelessStatusToolStripMenuItem
            // 
            this.wirelessStatusToolStripMenuItem.Name = "wirelessStatusToolStripMenuItem";
            this.wirelessStatusToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.wirelessStatusToolStripMenuItem.Text = "Wireless Status";
            this.wirelessStatusToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.wirelessStatusToolStripMenuItem_MouseDown);
            // 
            // contextMenuStrip_ToolListDC
            // 
            this.contextMenuStrip_ToolListDC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hideToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip_ToolListDC.Name = "contextMenuStrip_ToolListDC";
            this.contextMenuStrip_ToolListDC.ShowImageMargin = false;
            this.contextMenuStrip_ToolListDC.Size = new System.Drawing.Size(156, 70);
            this.contextMenuStrip_ToolListDC.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.contextMenuStrip_PreviewKeyDown);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deleteToolStripMenuItem_MouseDown);
            // 
            // hideToolStripMenuItem
            // 
            this.hideToolStripMenuItem.Name = "hideToolStripMenuItem";
            this.hideToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.hideToolStripMenuItem.Text = "Hide";
            this.hideToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.hideToolStripMenuItem_MouseDown);
            // 
            // debugLogToolStripMenuItem
            // 
            this.debugLogToolStripMenuItem.Name = "debugLogToolStripMenuItem";
            this.debugLogToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
            this.debugLogToolStripMenuItem.Text = "Debug Log";
            this.debugLogToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.debugLogToolStripMenuItem_MouseDown);
            // 
            // UserControl_ToolList
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel_ToolList);
            this.Name = "UserControl_ToolList";
            this.Size = new System.Drawing.Size(266, 417);
            this.contextMenuStrip_ToolList.ResumeLayout(false);
            this.contextMenuStrip_ToolListDC.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ToolList;
        private System.Windows.Forms.Timer timer_MenuStrip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_ToolList;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceOptionToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_ToolListDC;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hideToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem firmwareUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem statisticsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wirelessStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugLogToolStripMenuItem;
    }
}
