using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Threading;
using System.Timers;
using System.Media;
using SYNETIX.Properties;
using System.Management;

namespace SYNETIX
{
    public partial class Form_Main: Form
	{
		#region Form_MainのInitializeComponentメソッド
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.menuStrip_Main = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.compatibleToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.softwareVersionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.panel_ToolList = new System.Windows.Forms.Panel();
			this.tabControl_Main = new System.Windows.Forms.TabControl();
			this.tabPage_History = new System.Windows.Forms.TabPage();
			this.label_dgv = new System.Windows.Forms.Label();
			this.checkBox_HistoryAll = new System.Windows.Forms.CheckBox();
			this.textBox_HistoryComment = new System.Windows.Forms.TextBox();
			this.dataGridView_History = new System.Windows.Forms.DataGridView();
			this.label_HistoryComment = new System.Windows.Forms.Label();
			this.label_HistoryTitle = new System.Windows.Forms.Label();
			this.panel_HistoryList = new System.Windows.Forms.Panel();
			this.button_HistoryExport = new System.Windows.Forms.Button();
			this.button_HistoryComment = new System.Windows.Forms.Button();
			this.button_HistoryOther = new System.Windows.Forms.Button();
			this.tabPage_Parameter = new System.Windows.Forms.TabPage();
			this.button_ParameterComment = new System.Windows.Forms.Button();
			this.textBox_ParameterComment = new System.Windows.Forms.TextBox();
			this.button_ParameterSave = new System.Windows.Forms.Button();
			this.label_ParameterComment = new System.Windows.Forms.Label();
			this.label_ParameterTitle = new System.Windows.Forms.Label();
			this.button_ParameterApply = new System.Windows.Forms.Button();
			this.button_ParameterExport = new System.Windows.Forms.Button();
			this.button_ParameterAdd2Preset = new System.Windows.Forms.Button();
			this.button_ParameterOther = new System.Windows.Forms.Button();
			this.panel_Parameter = new System.Windows.Forms.Panel();
			this.panel_ParameterList = new System.Windows.Forms.Panel();
			this.label_SerialNumber = new System.Windows.Forms.Label();
			this.label_ModelNumber = new System.Windows.Forms.Label();
			this.button_MainAux = new System.Windows.Forms.Button();
			this.contextMenuStrip_Tool = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deviceOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.firmwareUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statisticsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.wirelessStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.debugLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_History = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenuStrip_Parameter = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItem_Parameter = new System.Windows.Forms.ToolStripMenuItem();
			this.timer_MenuStrip = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog_List = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog_History = new System.Windows.Forms.SaveFileDialog();
			this.toolTip_Main = new System.Windows.Forms.ToolTip(this.components);
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.openFileDialog_Folder = new System.Windows.Forms.OpenFileDialog();
			this.label_FWVersion = new System.Windows.Forms.Label();
			this.contextMenuStrip_Export = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.csvToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.sdtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backgroundWorker_UpdateWorkListInHistory = new System.ComponentModel.BackgroundWorker();
			this.menuStrip_Main.SuspendLayout();
			this.tabControl_Main.SuspendLayout();
			this.tabPage_History.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_History)).BeginInit();
			this.tabPage_Parameter.SuspendLayout();
			this.contextMenuStrip_Tool.SuspendLayout();
			this.contextMenuStrip_History.SuspendLayout();
			this.contextMenuStrip_Parameter.SuspendLayout();
			this.contextMenuStrip_Export.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip_Main
			// 
			this.menuStrip_Main.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.menuStrip_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuStrip_Main, "menuStrip_Main");
			this.menuStrip_Main.Name = "menuStrip_Main";
			this.menuStrip_Main.TabStop = true;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingFolderToolStripMenuItem,
            this.toolStripSeparator2,
            this.backupToolStripMenuItem,
            this.restoreToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			this.fileToolStripMenuItem.DropDownClosed += new System.EventHandler(this.ToolStripMenuItem_DropDownClosed);
			this.fileToolStripMenuItem.DropDownOpened += new System.EventHandler(this.ToolStripMenuItem_DropDownOpened);
			// 
			// settingFolderToolStripMenuItem
			// 
			this.settingFolderToolStripMenuItem.Name = "settingFolderToolStripMenuItem";
			resources.ApplyResources(this.settingFolderToolStripMenuItem, "settingFolderToolStripMenuItem");
			this.settingFolderToolStripMenuItem.Click += new System.EventHandler(this.SettingFolderToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// backupToolStripMenuItem
			// 
			this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
			resources.ApplyResources(this.backupToolStripMenuItem, "backupToolStripMenuItem");
			this.backupToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Backup_Click);
			// 
			// restoreToolStripMenuItem
			// 
			this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
			resources.ApplyResources(this.restoreToolStripMenuItem, "restoreToolStripMenuItem");
			this.restoreToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Restore_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
			// 
			// optionToolStripMenuItem
			// 
			this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
			resources.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
			this.optionToolStripMenuItem.Click += new System.EventHandler(this.optionToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.compatibleToolsToolStripMenuItem,
            this.toolStripSeparator4,
            this.softwareVersionToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.helpToolStripMenuItem.DropDownClosed += new System.EventHandler(this.ToolStripMenuItem_DropDownClosed);
			this.helpToolStripMenuItem.DropDownOpened += new System.EventHandler(this.ToolStripMenuItem_DropDownOpened);
			// 
			// compatibleToolsToolStripMenuItem
			// 
			this.compatibleToolsToolStripMenuItem.Name = "compatibleToolsToolStripMenuItem";
			resources.ApplyResources(this.compatibleToolsToolStripMenuItem, "compatibleToolsToolStripMenuItem");
			this.compatibleToolsToolStripMenuItem.Click += new System.EventHandler(this.CompatibleToolsToolStripMenuItem_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// softwareVersionToolStripMenuItem
			// 
			this.softwareVersionToolStripMenuItem.Name = "softwareVersionToolStripMenuItem";
			resources.ApplyResources(this.softwareVersionToolStripMenuItem, "softwareVersionToolStripMenuItem");
			this.softwareVersionToolStripMenuItem.Click += new System.EventHandler(this.SoftwereVersionToolStripMenuItem_Click);
			// 
			// userManualToolStripMenuItem
			// 
			this.userManualToolStripMenuItem.Name = "userManualToolStripMenuItem";
			resources.ApplyResources(this.userManualToolStripMenuItem, "userManualToolStripMenuItem");
			this.userManualToolStripMenuItem.Click += new System.EventHandler(this.UserManualToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// panel_ToolList
			// 
			resources.ApplyResources(this.panel_ToolList, "panel_ToolList");
			this.panel_ToolList.Name = "panel_ToolList";
			// 
			// tabControl_Main
			// 
			this.tabControl_Main.Controls.Add(this.tabPage_History);
			this.tabControl_Main.Controls.Add(this.tabPage_Parameter);
			resources.ApplyResources(this.tabControl_Main, "tabControl_Main");
			this.tabControl_Main.Name = "tabControl_Main";
			this.tabControl_Main.SelectedIndex = 0;
			this.tabControl_Main.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControl_Main.SelectedIndexChanged += new System.EventHandler(this.tabControl_Main_SelectedIndexChanged);
			this.tabControl_Main.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl_Main_Selected);
			// 
			// tabPage_History
			// 
			this.tabPage_History.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tabPage_History.Controls.Add(this.label_dgv);
			this.tabPage_History.Controls.Add(this.checkBox_HistoryAll);
			this.tabPage_History.Controls.Add(this.textBox_HistoryComment);
			this.tabPage_History.Controls.Add(this.dataGridView_History);
			this.tabPage_History.Controls.Add(this.label_HistoryComment);
			this.tabPage_History.Controls.Add(this.label_HistoryTitle);
			this.tabPage_History.Controls.Add(this.panel_HistoryList);
			this.tabPage_History.Controls.Add(this.button_HistoryExport);
			this.tabPage_History.Controls.Add(this.button_HistoryComment);
			this.tabPage_History.Controls.Add(this.button_HistoryOther);
			resources.ApplyResources(this.tabPage_History, "tabPage_History");
			this.tabPage_History.Name = "tabPage_History";
			// 
			// label_dgv
			// 
			resources.ApplyResources(this.label_dgv, "label_dgv");
			this.label_dgv.Name = "label_dgv";
			// 
			// checkBox_HistoryAll
			// 
			resources.ApplyResources(this.checkBox_HistoryAll, "checkBox_HistoryAll");
			this.checkBox_HistoryAll.BackColor = System.Drawing.SystemColors.Window;
			this.checkBox_HistoryAll.Name = "checkBox_HistoryAll";
			this.checkBox_HistoryAll.TabStop = false;
			this.checkBox_HistoryAll.UseVisualStyleBackColor = false;
			this.checkBox_HistoryAll.CheckedChanged += new System.EventHandler(this.checkBox_HistoryAll_CheckedChanged);
			this.checkBox_HistoryAll.Click += new System.EventHandler(this.checkBox_HistoryAll_Click);
			// 
			// textBox_HistoryComment
			// 
			resources.ApplyResources(this.textBox_HistoryComment, "textBox_HistoryComment");
			this.textBox_HistoryComment.Name = "textBox_HistoryComment";
			this.textBox_HistoryComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Comment_KeyDown);
			this.textBox_HistoryComment.Leave += new System.EventHandler(this.textBox_Comment_Leave);
			// 
			// dataGridView_History
			// 
			this.dataGridView_History.AllowUserToAddRows = false;
			this.dataGridView_History.AllowUserToDeleteRows = false;
			this.dataGridView_History.AllowUserToResizeColumns = false;
			this.dataGridView_History.AllowUserToResizeRows = false;
			this.dataGridView_History.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Nirmala UI", 9F);
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView_History.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView_History.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView_History.EnableHeadersVisualStyles = false;
			resources.ApplyResources(this.dataGridView_History, "dataGridView_History");
			this.dataGridView_History.Name = "dataGridView_History";
			this.dataGridView_History.ReadOnly = true;
			this.dataGridView_History.RowHeadersVisible = false;
			this.dataGridView_History.RowTemplate.Height = 21;
			this.dataGridView_History.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridView_History.TabStop = false;
			this.dataGridView_History.VirtualMode = true;
			this.dataGridView_History.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_History_CellClick);
			this.dataGridView_History.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_History_CellDoubleClick);
			this.dataGridView_History.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView_History_CellValueNeeded);
			this.dataGridView_History.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridView_History_Scroll);
			// 
			// label_HistoryComment
			// 
			resources.ApplyResources(this.label_HistoryComment, "label_HistoryComment");
			this.label_HistoryComment.Name = "label_HistoryComment";
			// 
			// label_HistoryTitle
			// 
			resources.ApplyResources(this.label_HistoryTitle, "label_HistoryTitle");
			this.label_HistoryTitle.Name = "label_HistoryTitle";
			// 
			// panel_HistoryList
			// 
			resources.ApplyResources(this.panel_HistoryList, "panel_HistoryList");
			this.panel_HistoryList.Name = "panel_HistoryList";
			// 
			// button_HistoryExport
			// 
			this.button_HistoryExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.button_HistoryExport, "button_HistoryExport");
			this.button_HistoryExport.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_HistoryExport.Name = "button_HistoryExport";
			this.button_HistoryExport.UseVisualStyleBackColor = false;
			this.button_HistoryExport.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
			// 
			// button_HistoryComment
			// 
			this.button_HistoryComment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.button_HistoryComment, "button_HistoryComment");
			this.button_HistoryComment.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_HistoryComment.Name = "button_HistoryComment";
			this.button_HistoryComment.UseVisualStyleBackColor = false;
			this.button_HistoryComment.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
			this.button_HistoryComment.Click += new System.EventHandler(this.button_HistoryComment_Click);
			// 
			// button_HistoryOther
			// 
			this.button_HistoryOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.button_HistoryOther, "button_HistoryOther");
			this.button_HistoryOther.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_HistoryOther.Name = "button_HistoryOther";
			this.button_HistoryOther.UseVisualStyleBackColor = false;
			this.button_HistoryOther.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
			// 
			// tabPage_Parameter
			// 
			this.tabPage_Parameter.BackColor = System.Drawing.Color.WhiteSmoke;
			this.tabPage_Parameter.Controls.Add(this.button_ParameterComment);
			this.tabPage_Parameter.Controls.Add(this.textBox_ParameterComment);
			this.tabPage_Parameter.Controls.Add(this.button_ParameterSave);
			this.tabPage_Parameter.Controls.Add(this.label_ParameterComment);
			this.tabPage_Parameter.Controls.Add(this.label_ParameterTitle);
			this.tabPage_Parameter.Controls.Add(this.button_ParameterApply);
			this.tabPage_Parameter.Controls.Add(this.button_ParameterExport);
			this.tabPage_Parameter.Controls.Add(this.button_ParameterAdd2Preset);
			this.tabPage_Parameter.Controls.Add(this.button_ParameterOther);
			this.tabPage_Parameter.Controls.Add(this.panel_Parameter);
			this.tabPage_Parameter.Controls.Add(this.panel_ParameterList);
			resources.ApplyResources(this.tabPage_Parameter, "tabPage_Parameter");
			this.tabPage_Parameter.Name = "tabPage_Parameter";
			// 
			// button_ParameterComment
			// 
			this.button_ParameterComment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.button_ParameterComment, "button_ParameterComment");
			this.button_ParameterComment.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_ParameterComment.Name = "button_ParameterComment";
			this.button_ParameterComment.UseVisualStyleBackColor = false;
			this.button_ParameterComment.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
			this.button_ParameterComment.Click += new System.EventHandler(this.button_ParameterComment_Click);
			// 
			// textBox_ParameterComment
			// 
			resources.ApplyResources(this.textBox_ParameterComment, "textBox_ParameterComment");
			this.textBox_ParameterComment.Name = "textBox_ParameterComment";
			this.textBox_ParameterComment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_Comment_KeyDown);
			this.textBox_ParameterComment.Leave += new System.EventHandler(this.textBox_Comment_Leave);
			// 
			// button_ParameterSave
			// 
			this.button_ParameterSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.button_ParameterSave, "button_ParameterSave");
			this.button_ParameterSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_ParameterSave.Name = "button_ParameterSave";
			this.button_ParameterSave.UseVisualStyleBackColor = false;
			this.button_ParameterSave.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
			this.button_ParameterSave.Click += new System.EventHandler(this.button_ParameterSave_Click);
			// 
			// label_ParameterComment
			// 
			resources.ApplyResources(this.label_ParameterComment, "label_ParameterComment");
			this.label_ParameterComment.Name = "label_ParameterComment";
			// 
			// label_ParameterTitle
			// 
			resources.ApplyResources(this.label_ParameterTitle, "label_ParameterTitle");
			this.label_ParameterTitle.Name = "label_ParameterTitle";
			// 
			// button_ParameterApply
			// 
			this.button_ParameterApply.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.button_ParameterApply, "button_ParameterApply");
			this.button_ParameterApply.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_ParameterApply.Name = "button_ParameterApply";
			this.button_ParameterApply.UseVisualStyleBackColor = false;
			this.button_ParameterApply.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
			this.button_ParameterApply.Click += new System.EventHandler(this.button_ParameterApply_Click);
			// 
			// button_ParameterExport
			// 
			this.button_ParameterExport.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.button_ParameterExport, "button_ParameterExport");
			this.button_ParameterExport.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_ParameterExport.Name = "button_ParameterExport";
			this.button_ParameterExport.UseVisualStyleBackColor = false;
			this.button_ParameterExport.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
			this.button_ParameterExport.Click += new System.EventHandler(this.button_ParameterExport_Click);
			// 
			// button_ParameterAdd2Preset
			// 
			this.button_ParameterAdd2Preset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.button_ParameterAdd2Preset, "button_ParameterAdd2Preset");
			this.button_ParameterAdd2Preset.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_ParameterAdd2Preset.Name = "button_ParameterAdd2Preset";
			this.button_ParameterAdd2Preset.UseVisualStyleBackColor = false;
			this.button_ParameterAdd2Preset.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
			this.button_ParameterAdd2Preset.Click += new System.EventHandler(this.button_ParameterAdd2Preset_Click);
			// 
			// button_ParameterOther
			// 
			this.button_ParameterOther.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(65)))), ((int)(((byte)(192)))));
			resources.ApplyResources(this.button_ParameterOther, "button_ParameterOther");
			this.button_ParameterOther.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.button_ParameterOther.Name = "button_ParameterOther";
			this.button_ParameterOther.UseVisualStyleBackColor = false;
			this.button_ParameterOther.EnabledChanged += new System.EventHandler(this.Button_EnabledChanged);
			// 
			// panel_Parameter
			// 
			resources.ApplyResources(this.panel_Parameter, "panel_Parameter");
			this.panel_Parameter.Name = "panel_Parameter";
			this.panel_Parameter.TabStop = true;
			// 
			// panel_ParameterList
			// 
			resources.ApplyResources(this.panel_ParameterList, "panel_ParameterList");
			this.panel_ParameterList.Name = "panel_ParameterList";
			// 
			// label_SerialNumber
			// 
			resources.ApplyResources(this.label_SerialNumber, "label_SerialNumber");
			this.label_SerialNumber.Name = "label_SerialNumber";
			// 
			// label_ModelNumber
			// 
			resources.ApplyResources(this.label_ModelNumber, "label_ModelNumber");
			this.label_ModelNumber.Name = "label_ModelNumber";
			// 
			// button_MainAux
			// 
			this.button_MainAux.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.button_MainAux, "button_MainAux");
			this.button_MainAux.FlatAppearance.BorderSize = 0;
			this.button_MainAux.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.button_MainAux.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.button_MainAux.ForeColor = System.Drawing.SystemColors.ControlText;
			this.button_MainAux.Image = global::SYNETIX.Properties.Resources.icon_settings_30;
			this.button_MainAux.Name = "button_MainAux";
			this.button_MainAux.UseVisualStyleBackColor = false;
			// 
			// contextMenuStrip_Tool
			// 
			this.contextMenuStrip_Tool.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip_Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingToolStripMenuItem,
            this.deviceOptionToolStripMenuItem,
            this.firmwareUpdateToolStripMenuItem,
            this.logToolStripMenuItem,
            this.statisticsToolStripMenuItem,
            this.wirelessStatusToolStripMenuItem,
            this.debugLogToolStripMenuItem});
			this.contextMenuStrip_Tool.Name = "contextMenuStrip_Tool";
			this.contextMenuStrip_Tool.ShowImageMargin = false;
			resources.ApplyResources(this.contextMenuStrip_Tool, "contextMenuStrip_Tool");
			this.contextMenuStrip_Tool.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.contextMenuStrip_PreviewKeyDown);
			// 
			// settingToolStripMenuItem
			// 
			this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
			resources.ApplyResources(this.settingToolStripMenuItem, "settingToolStripMenuItem");
			this.settingToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolStripMenuItem_Setting_MouseDown);
			// 
			// deviceOptionToolStripMenuItem
			// 
			this.deviceOptionToolStripMenuItem.Name = "deviceOptionToolStripMenuItem";
			resources.ApplyResources(this.deviceOptionToolStripMenuItem, "deviceOptionToolStripMenuItem");
			this.deviceOptionToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deviceOptionToolStripMenuItem_MouseDown);
			// 
			// firmwareUpdateToolStripMenuItem
			// 
			this.firmwareUpdateToolStripMenuItem.Name = "firmwareUpdateToolStripMenuItem";
			resources.ApplyResources(this.firmwareUpdateToolStripMenuItem, "firmwareUpdateToolStripMenuItem");
			this.firmwareUpdateToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.firmwareUpdateToolStripMenuItem_MouseDown);
			// 
			// logToolStripMenuItem
			// 
			this.logToolStripMenuItem.Name = "logToolStripMenuItem";
			resources.ApplyResources(this.logToolStripMenuItem, "logToolStripMenuItem");
			this.logToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.logToolStripMenuItem_MouseDown);
			// 
			// statisticsToolStripMenuItem
			// 
			this.statisticsToolStripMenuItem.Name = "statisticsToolStripMenuItem";
			resources.ApplyResources(this.statisticsToolStripMenuItem, "statisticsToolStripMenuItem");
			this.statisticsToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.statisticsToolStripMenuItem_MouseDown);
			// 
			// wirelessStatusToolStripMenuItem
			// 
			this.wirelessStatusToolStripMenuItem.Name = "wirelessStatusToolStripMenuItem";
			resources.ApplyResources(this.wirelessStatusToolStripMenuItem, "wirelessStatusToolStripMenuItem");
			this.wirelessStatusToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.wirelessStatusToolStripMenuItem_MouseDown);
			// 
			// debugLogToolStripMenuItem
			// 
			this.debugLogToolStripMenuItem.Name = "debugLogToolStripMenuItem";
			resources.ApplyResources(this.debugLogToolStripMenuItem, "debugLogToolStripMenuItem");
			this.debugLogToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.debugLogToolStripMenuItem_MouseDown);
			// 
			// contextMenuStrip_History
			// 
			this.contextMenuStrip_History.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip_History.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
			this.contextMenuStrip_History.Name = "contextMenuStrip_History";
			this.contextMenuStrip_History.ShowImageMargin = false;
			resources.ApplyResources(this.contextMenuStrip_History, "contextMenuStrip_History");
			this.contextMenuStrip_History.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.contextMenuStrip_PreviewKeyDown);
			// 
			// deleteToolStripMenuItem
			// 
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
			this.deleteToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.deleteToolStripMenuItem_MouseDown);
			// 
			// contextMenuStrip_Parameter
			// 
			this.contextMenuStrip_Parameter.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip_Parameter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_Parameter});
			this.contextMenuStrip_Parameter.Name = "contextMenuStrip_Parameter";
			this.contextMenuStrip_Parameter.ShowImageMargin = false;
			resources.ApplyResources(this.contextMenuStrip_Parameter, "contextMenuStrip_Parameter");
			this.contextMenuStrip_Parameter.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Parameter_Opening);
			this.contextMenuStrip_Parameter.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.contextMenuStrip_PreviewKeyDown);
			// 
			// ToolStripMenuItem_Parameter
			// 
			this.ToolStripMenuItem_Parameter.Name = "ToolStripMenuItem_Parameter";
			resources.ApplyResources(this.ToolStripMenuItem_Parameter, "ToolStripMenuItem_Parameter");
			this.ToolStripMenuItem_Parameter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolStripMenuItem_Parameter_MouseDown);
			// 
			// timer_MenuStrip
			// 
			this.timer_MenuStrip.Enabled = true;
			this.timer_MenuStrip.Interval = 50;
			this.timer_MenuStrip.Tick += new System.EventHandler(this.timer_MenuStrip_Tick);
			// 
			// saveFileDialog_History
			// 
			this.saveFileDialog_History.OverwritePrompt = false;
			// 
			// toolTip_Main
			// 
			this.toolTip_Main.IsBalloon = true;
			// 
			// openFileDialog_Folder
			// 
			this.openFileDialog_Folder.CheckFileExists = false;
			this.openFileDialog_Folder.FileName = "SelectFolder";
			resources.ApplyResources(this.openFileDialog_Folder, "openFileDialog_Folder");
			// 
			// label_FWVersion
			// 
			resources.ApplyResources(this.label_FWVersion, "label_FWVersion");
			this.label_FWVersion.Name = "label_FWVersion";
			this.label_FWVersion.MouseEnter += new System.EventHandler(this.label_FWVersion_MouseEnter);
			this.label_FWVersion.MouseLeave += new System.EventHandler(this.label_FWVersion_Leave);
			// 
			// contextMenuStrip_Export
			// 
			this.contextMenuStrip_Export.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip_Export.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.csvToolStripMenuItem,
            this.sdtToolStripMenuItem});
			this.contextMenuStrip_Export.Name = "contextMenuStrip_Export";
			this.contextMenuStrip_Export.ShowImageMargin = false;
			resources.ApplyResources(this.contextMenuStrip_Export, "contextMenuStrip_Export");
			this.contextMenuStrip_Export.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.contextMenuStrip_PreviewKeyDown);
			// 
			// csvToolStripMenuItem
			// 
			this.csvToolStripMenuItem.Name = "csvToolStripMenuItem";
			resources.ApplyResources(this.csvToolStripMenuItem, "csvToolStripMenuItem");
			this.csvToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolStripMenuItem_CSV_MouseDown);
			// 
			// sdtToolStripMenuItem
			// 
			this.sdtToolStripMenuItem.Name = "sdtToolStripMenuItem";
			resources.ApplyResources(this.sdtToolStripMenuItem, "sdtToolStripMenuItem");
			this.sdtToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ToolStripMenuItem_SDT_MouseDown);
			// 
			// Form_Main
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label_FWVersion);
			this.Controls.Add(this.button_MainAux);
			this.Controls.Add(this.label_SerialNumber);
			this.Controls.Add(this.label_ModelNumber);
			this.Controls.Add(this.tabControl_Main);
			this.Controls.Add(this.panel_ToolList);
			this.Controls.Add(this.menuStrip_Main);
			this.MainMenuStrip = this.menuStrip_Main;
			this.Name = "Form_Main";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
			this.Load += new System.EventHandler(this.Form_Main_Load);
			this.ResizeEnd += new System.EventHandler(this.Form_Main_ResizeEnd);
			this.SizeChanged += new System.EventHandler(this.Form_Main_SizeChanged);
			this.menuStrip_Main.ResumeLayout(false);
			this.menuStrip_Main.PerformLayout();
			this.tabControl_Main.ResumeLayout(false);
			this.tabPage_History.ResumeLayout(false);
			this.tabPage_History.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView_History)).EndInit();
			this.tabPage_Parameter.ResumeLayout(false);
			this.tabPage_Parameter.PerformLayout();
			this.contextMenuStrip_Tool.ResumeLayout(false);
			this.contextMenuStrip_History.ResumeLayout(false);
			this.contextMenuStrip_Parameter.ResumeLayout(false);
			this.contextMenuStrip_Export.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
