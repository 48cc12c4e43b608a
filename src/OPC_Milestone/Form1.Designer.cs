using System;
using System.Drawing;
using System.Windows.Forms;


namespace OPC_Milestone
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.GUI_imageList_Tree_Icons = new System.Windows.Forms.ImageList(this.components);
            this.GUI_treeView = new System.Windows.Forms.TreeView();
            this.Type = new System.Windows.Forms.DataGridViewImageColumn();
            this.GUI_pictureBoxRefresh_TreeView = new System.Windows.Forms.PictureBox();
            this.GUI_menuStrip = new System.Windows.Forms.MenuStrip();
            this.GUI_fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_serverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_unRegisterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.GUI_startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.GUI_updateConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_exportConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_SystemConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_Timer_GUI = new System.Windows.Forms.Timer(this.components);
            this.GUI_Timer_Connection = new System.Windows.Forms.Timer(this.components);
            this.GUI_Timer_Status = new System.Windows.Forms.Timer(this.components);
            this.GUI_Timer_DEMO_Version = new System.Windows.Forms.Timer(this.components);
            this.GUI_notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.GUI_contextMenuStrip_NotifyIcon = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GUI_OPCServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.GUI_startServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_stopServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.GUI_configurationSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_OPCServerInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.OPC_closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_contextMenuStrip_Item = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetMotionDetectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemNoConnectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GUI_toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.GUI_imageList_LOG = new System.Windows.Forms.ImageList(this.components);
            this.GUI_openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.GUI_saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.GUI_statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.GUI_toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.GUI_toolStripStatus_NumberClientsConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.GUI_toolStripStatus_Data_Hour = new System.Windows.Forms.ToolStripStatusLabel();
            this.GUI_toolStripStatusLabelTagUsed = new System.Windows.Forms.ToolStripStatusLabel();
            this.GUI_panel_StatusPath = new System.Windows.Forms.Panel();
            this.GUI_pictureBoxRefresh_LoadXML = new System.Windows.Forms.PictureBox();
            this.GUI_label_StatusPathConfiguration = new System.Windows.Forms.Label();
            this.GUI_label_PathConfiguration = new System.Windows.Forms.Label();
            this.GUI_panel_OPC_tool = new System.Windows.Forms.Panel();
            this.GUI_Button_StatusUpdate = new System.Windows.Forms.Button();
            this.GUI_Button_Pause = new System.Windows.Forms.Button();
            this.GUI_label1 = new System.Windows.Forms.Label();
            this.GUI_Button_Start = new System.Windows.Forms.Button();
            this.GUI_dataGridViewStatistics = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GUI_panel = new System.Windows.Forms.Panel();
            this.GUI_label10 = new System.Windows.Forms.Label();
            this.GUI_comboBox_Detail_LOG = new System.Windows.Forms.ComboBox();
            this.GUI_button_empty_LOG = new System.Windows.Forms.Button();
            this.GUI_dataGridView_LOG = new System.Windows.Forms.DataGridView();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Source = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Event = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBoxRefresh_LoadXML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_dataGridViewStatistics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_dataGridView_LOG)).BeginInit();
            this.GUI_menuStrip.SuspendLayout();
            this.GUI_contextMenuStrip_NotifyIcon.SuspendLayout();
            this.GUI_contextMenuStrip_Item.SuspendLayout();
            this.GUI_statusStrip1.SuspendLayout();
            this.GUI_panel_StatusPath.SuspendLayout();
            this.GUI_panel_OPC_tool.SuspendLayout();
            this.GUI_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBoxRefresh_TreeView)).BeginInit();
            this.SuspendLayout();
            // 
            // GUI_imageList_Tree_Icons
            // 
            this.GUI_imageList_Tree_Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GUI_imageList_Tree_Icons.ImageStream")));
            this.GUI_imageList_Tree_Icons.TransparentColor = System.Drawing.Color.Transparent;
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(0, "microphone-16.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(1, "speaker-16.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(2, "server-16.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(3, "light_connected.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(4, "datacustompanelvzct.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(5, "32px-Gnome-emblem-important.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(6, "Ok_32x32.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(7, "camera-video-16.png");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(8, "Lock_Closed.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(9, "Lock_Open.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(10, "Ok_Red_32x32.ico");
            this.GUI_imageList_Tree_Icons.Images.SetKeyName(11, "box-16.png");
            // 
            // GUI_treeView
            // 
            this.GUI_treeView.BackColor = System.Drawing.Color.White;
            this.GUI_treeView.Location = new System.Drawing.Point(2, 130);
            this.GUI_treeView.Name = "GUI_treeView";
            this.GUI_treeView.Size = new System.Drawing.Size(271, 764);
            this.GUI_treeView.TabIndex = 11;
            this.GUI_treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.GUI_treeView_AfterSelect);
            this.GUI_treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.GUI_treeView_AfterExpand);
            this.GUI_treeView.ContextMenuStrip = this.GUI_contextMenuStrip_Item;
            this.GUI_treeView.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GUI_treeView_MouseClick);
            // 
            // Type
            // 
            this.Type.Name = "Type";
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // GUI_pictureBoxRefresh_TreeView
            // 
            this.GUI_pictureBoxRefresh_TreeView.BackColor = System.Drawing.Color.White;
            this.GUI_pictureBoxRefresh_TreeView.Image = ((System.Drawing.Image)(resources.GetObject("GUI_pictureBoxRefresh_TreeView.Image")));
            this.GUI_pictureBoxRefresh_TreeView.InitialImage = ((System.Drawing.Image)(resources.GetObject("GUI_pictureBoxRefresh_TreeView.InitialImage")));
            this.GUI_pictureBoxRefresh_TreeView.Location = new System.Drawing.Point(103, 345);
            this.GUI_pictureBoxRefresh_TreeView.Name = "GUI_pictureBoxRefresh_TreeView";
            this.GUI_pictureBoxRefresh_TreeView.Size = new System.Drawing.Size(64, 64);
            this.GUI_pictureBoxRefresh_TreeView.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.GUI_pictureBoxRefresh_TreeView.TabIndex = 12;
            this.GUI_pictureBoxRefresh_TreeView.TabStop = false;
            // 
            // GUI_menuStrip
            // 
            this.GUI_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_fileToolStripMenuItem,
            this.GUI_serverToolStripMenuItem,
            this.GUI_SystemConfigurationToolStripMenuItem,
            this.GUI_toolStripMenuItem1});
            this.GUI_menuStrip.Location = new System.Drawing.Point(0, 0);
            this.GUI_menuStrip.Name = "GUI_menuStrip";
            this.GUI_menuStrip.Size = new System.Drawing.Size(1000, 24);
            this.GUI_menuStrip.TabIndex = 0;
            // 
            // GUI_fileToolStripMenuItem
            // 
            this.GUI_fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_closeToolStripMenuItem});
            this.GUI_fileToolStripMenuItem.Name = "GUI_fileToolStripMenuItem";
            this.GUI_fileToolStripMenuItem.Text = "File";
            this.GUI_closeToolStripMenuItem.Name = "GUI_closeToolStripMenuItem";
            this.GUI_closeToolStripMenuItem.Text = "Close";
            this.GUI_closeToolStripMenuItem.Click += new System.EventHandler(this.GUI_closeToolStripMenuItem_Click);
            // 
            // GUI_serverToolStripMenuItem
            // 
            this.GUI_serverToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_registerToolStripMenuItem,
            this.GUI_unRegisterToolStripMenuItem,
            this.toolStripMenuItem2,
            this.GUI_startToolStripMenuItem,
            this.GUI_stopToolStripMenuItem,
            this.toolStripMenuItem6,
            this.GUI_updateConfigurationToolStripMenuItem,
            this.GUI_exportConfigurationToolStripMenuItem});
            this.GUI_serverToolStripMenuItem.Name = "GUI_serverToolStripMenuItem";
            this.GUI_serverToolStripMenuItem.Text = "Server";
            this.GUI_registerToolStripMenuItem.Name = "GUI_registerToolStripMenuItem";
            this.GUI_registerToolStripMenuItem.Text = "Register";
            this.GUI_registerToolStripMenuItem.Click += new System.EventHandler(this.GUI_registerToolStripMenuItem_Click);
            this.GUI_unRegisterToolStripMenuItem.Name = "GUI_unRegisterToolStripMenuItem";
            this.GUI_unRegisterToolStripMenuItem.Text = "Unregister";
            this.GUI_unRegisterToolStripMenuItem.Click += new System.EventHandler(this.GUI_unRegisterToolStripMenuItem_Click);
            this.GUI_startToolStripMenuItem.Name = "GUI_startToolStripMenuItem";
            this.GUI_startToolStripMenuItem.Text = "Start";
            this.GUI_startToolStripMenuItem.Click += new System.EventHandler(this.GUI_startToolStripMenuItem_Click);
            this.GUI_stopToolStripMenuItem.Name = "GUI_stopToolStripMenuItem";
            this.GUI_stopToolStripMenuItem.Text = "Stop";
            this.GUI_stopToolStripMenuItem.Click += new System.EventHandler(this.GUI_stopToolStripMenuItem_Click);
            this.GUI_updateConfigurationToolStripMenuItem.Name = "GUI_updateConfigurationToolStripMenuItem";
            this.GUI_updateConfigurationToolStripMenuItem.Text = "Update configuration";
            this.GUI_updateConfigurationToolStripMenuItem.Click += new System.EventHandler(this.GUI_updateConfigurationToolStripMenuItem_Click);
            this.GUI_exportConfigurationToolStripMenuItem.Name = "GUI_exportConfigurationToolStripMenuItem";
            this.GUI_exportConfigurationToolStripMenuItem.Text = "Export configuration";
            this.GUI_exportConfigurationToolStripMenuItem.Click += new System.EventHandler(this.GUI_exportConfigurationToolStripMenuItem_Click);
            // 
            // GUI_SystemConfigurationToolStripMenuItem
            // 
            this.GUI_SystemConfigurationToolStripMenuItem.Name = "GUI_SystemConfigurationToolStripMenuItem";
            this.GUI_SystemConfigurationToolStripMenuItem.Text = "System configuration";
            this.GUI_SystemConfigurationToolStripMenuItem.Click += new System.EventHandler(this.GUI_SystemConfigurationToolStripMenuItem_Click);
            // 
            // GUI_toolStripMenuItem1
            // 
            this.GUI_toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem});
            this.GUI_toolStripMenuItem1.Name = "GUI_toolStripMenuItem1";
            this.GUI_toolStripMenuItem1.Text = "?";
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem.Name = "GUI_informationAboutOPCMilestoneToolStripMenuItem";
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem.Text = "Information about OPC-Milestone";
            this.GUI_informationAboutOPCMilestoneToolStripMenuItem.Click += new System.EventHandler(this.GUI_informationAboutOPCMilestoneToolStripMenuItem_Click);
            // 
            // Timers
            // 
            this.GUI_Timer_GUI.Interval = 1000;
            this.GUI_Timer_GUI.Tick += new System.EventHandler(this.GUI_Timer_Tick);
            this.GUI_Timer_Connection.Interval = 10000;
            this.GUI_Timer_Connection.Tick += new System.EventHandler(this.GUI_Timer_Connection_Tick);
            this.GUI_Timer_Status.Interval = 5000;
            this.GUI_Timer_Status.Tick += new System.EventHandler(this.GUI_Timer_Status_Tick);
            this.GUI_Timer_DEMO_Version.Tick += new System.EventHandler(this.GUI_Timer_DEMO_Version_Tick);
            // 
            // GUI_notifyIcon
            // 
            this.GUI_notifyIcon.ContextMenuStrip = this.GUI_contextMenuStrip_NotifyIcon;
            this.GUI_notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("GUI_notifyIcon.Icon")));
            this.GUI_notifyIcon.Text = "BRADATO.OPC-Milestone-Enterprise";
            this.GUI_notifyIcon.Visible = true;
            this.GUI_notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GUI_notifyIcon_MouseDoubleClick);
            // 
            // GUI_contextMenuStrip_NotifyIcon
            // 
            this.GUI_contextMenuStrip_NotifyIcon.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_OPCServerToolStripMenuItem,
            this.toolStripMenuItem1,
            this.GUI_startServerToolStripMenuItem,
            this.GUI_stopServerToolStripMenuItem,
            this.toolStripMenuItem3,
            this.GUI_configurationSystemToolStripMenuItem,
            this.GUI_OPCServerInfoToolStripMenuItem,
            this.toolStripMenuItem4,
            this.OPC_closeToolStripMenuItem});
            this.GUI_contextMenuStrip_NotifyIcon.Name = "GUI_contextMenuStrip_NotifyIcon";
            this.GUI_OPCServerToolStripMenuItem.Name = "GUI_OPCServerToolStripMenuItem";
            this.GUI_OPCServerToolStripMenuItem.Text = "OPC Server";
            this.GUI_OPCServerToolStripMenuItem.Click += new System.EventHandler(this.GUI_OPCServerToolStripMenuItem_Click);
            this.GUI_startServerToolStripMenuItem.Name = "GUI_startServerToolStripMenuItem";
            this.GUI_startServerToolStripMenuItem.Text = "Start";
            this.GUI_startServerToolStripMenuItem.Click += new System.EventHandler(this.GUI_startServerToolStripMenuItem_Click);
            this.GUI_stopServerToolStripMenuItem.Name = "GUI_stopServerToolStripMenuItem";
            this.GUI_stopServerToolStripMenuItem.Text = "Stop";
            this.GUI_stopServerToolStripMenuItem.Click += new System.EventHandler(this.GUI_stopServerToolStripMenuItem_Click);
            this.GUI_configurationSystemToolStripMenuItem.Name = "GUI_configurationSystemToolStripMenuItem";
            this.GUI_configurationSystemToolStripMenuItem.Text = "System configuration";
            this.GUI_configurationSystemToolStripMenuItem.Click += new System.EventHandler(this.GUI_configurationSystemToolStripMenuItem_Click);
            this.GUI_OPCServerInfoToolStripMenuItem.Name = "GUI_OPCServerInfoToolStripMenuItem";
            this.GUI_OPCServerInfoToolStripMenuItem.Text = "OPC Server info";
            this.GUI_OPCServerInfoToolStripMenuItem.Click += new System.EventHandler(this.GUI_OPCServerInfoToolStripMenuItem_Click);
            this.OPC_closeToolStripMenuItem.Name = "OPC_closeToolStripMenuItem";
            this.OPC_closeToolStripMenuItem.Text = "Close";
            this.OPC_closeToolStripMenuItem.Click += new System.EventHandler(this.OPC_closeToolStripMenuItem_Click);
            // 
            // GUI_contextMenuStrip_Item
            // 
            this.GUI_contextMenuStrip_Item.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetMotionDetectorToolStripMenuItem,
            this.itemNoConnectedToolStripMenuItem});
            this.GUI_contextMenuStrip_Item.Name = "GUI_contextMenuStrip_Item";
            this.resetMotionDetectorToolStripMenuItem.Name = "resetMotionDetectorToolStripMenuItem";
            this.resetMotionDetectorToolStripMenuItem.Text = "Reset motion detector";
            this.resetMotionDetectorToolStripMenuItem.Click += new System.EventHandler(this.resetMotionDetectorToolStripMenuItem_Click);
            this.itemNoConnectedToolStripMenuItem.Name = "itemNoConnectedToolStripMenuItem";
            this.itemNoConnectedToolStripMenuItem.Text = "Item no connected";
            // 
            // GUI_imageList_LOG
            // 
            this.GUI_imageList_LOG.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("GUI_imageList_LOG.ImageStream")));
            this.GUI_imageList_LOG.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // GUI_openFileDialog1, GUI_saveFileDialog1
            // 
            this.GUI_openFileDialog1.Filter = "XML files (*.xml)|*.xml";
            this.GUI_saveFileDialog1.DefaultExt = "xml";
            this.GUI_saveFileDialog1.Filter = "XML files (*.xml)|*.xml";
            // 
            // GUI_statusStrip1
            // 
            this.GUI_statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GUI_toolStripStatusLabel1,
            this.GUI_toolStripStatus_NumberClientsConnected,
            this.GUI_toolStripStatus_Data_Hour,
            this.GUI_toolStripStatusLabelTagUsed});
            this.GUI_statusStrip1.Name = "GUI_statusStrip1";
            this.GUI_statusStrip1.TabIndex = 20;
            this.GUI_toolStripStatusLabel1.Text = "OPC clients connected:";
            this.GUI_toolStripStatus_NumberClientsConnected.Text = "0";
            this.GUI_toolStripStatus_Data_Hour.Text = "";
            this.GUI_toolStripStatusLabelTagUsed.Text = "Active tags:";
            // 
            // GUI_panel_StatusPath
            // 
            this.GUI_panel_StatusPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GUI_panel_StatusPath.Controls.Add(this.GUI_pictureBoxRefresh_LoadXML);
            this.GUI_panel_StatusPath.Controls.Add(this.GUI_label_StatusPathConfiguration);
            this.GUI_panel_StatusPath.Controls.Add(this.GUI_label_PathConfiguration);
            this.GUI_panel_StatusPath.Location = new System.Drawing.Point(2, 27);
            this.GUI_panel_StatusPath.Name = "GUI_panel_StatusPath";
            this.GUI_panel_StatusPath.Size = new System.Drawing.Size(271, 100);
            this.GUI_panel_StatusPath.TabIndex = 1;
            this.GUI_pictureBoxRefresh_LoadXML.Location = new System.Drawing.Point(4, 4);
            this.GUI_pictureBoxRefresh_LoadXML.Name = "GUI_pictureBoxRefresh_LoadXML";
            this.GUI_pictureBoxRefresh_LoadXML.Size = new System.Drawing.Size(16, 16);
            this.GUI_pictureBoxRefresh_LoadXML.TabStop = false;
            this.GUI_label_StatusPathConfiguration.Location = new System.Drawing.Point(24, 4);
            this.GUI_label_StatusPathConfiguration.Name = "GUI_label_StatusPathConfiguration";
            this.GUI_label_StatusPathConfiguration.Size = new System.Drawing.Size(240, 16);
            this.GUI_label_StatusPathConfiguration.Text = "Not loaded";
            this.GUI_label_PathConfiguration.Location = new System.Drawing.Point(4, 28);
            this.GUI_label_PathConfiguration.Name = "GUI_label_PathConfiguration";
            this.GUI_label_PathConfiguration.Size = new System.Drawing.Size(260, 64);
            this.GUI_label_PathConfiguration.Text = "Configure.xml";
            // 
            // GUI_panel_OPC_tool
            // 
            this.GUI_panel_OPC_tool.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GUI_panel_OPC_tool.Controls.Add(this.GUI_label1);
            this.GUI_panel_OPC_tool.Controls.Add(this.GUI_Button_Start);
            this.GUI_panel_OPC_tool.Controls.Add(this.GUI_Button_Pause);
            this.GUI_panel_OPC_tool.Controls.Add(this.GUI_Button_StatusUpdate);
            this.GUI_panel_OPC_tool.Controls.Add(this.GUI_dataGridViewStatistics);
            this.GUI_panel_OPC_tool.Location = new System.Drawing.Point(276, 27);
            this.GUI_panel_OPC_tool.Name = "GUI_panel_OPC_tool";
            this.GUI_panel_OPC_tool.Size = new System.Drawing.Size(720, 100);
            this.GUI_panel_OPC_tool.TabIndex = 2;
            this.GUI_label1.Location = new System.Drawing.Point(4, 4);
            this.GUI_label1.Name = "GUI_label1";
            this.GUI_label1.Size = new System.Drawing.Size(100, 16);
            this.GUI_label1.Text = "OPC Server";
            this.GUI_Button_Start.Location = new System.Drawing.Point(4, 26);
            this.GUI_Button_Start.Name = "GUI_Button_Start";
            this.GUI_Button_Start.Size = new System.Drawing.Size(100, 30);
            this.GUI_Button_Start.Text = "Start";
            this.GUI_Button_Start.Click += new System.EventHandler(this.GUI_Button_Start_Click);
            this.GUI_Button_Pause.Location = new System.Drawing.Point(4, 26);
            this.GUI_Button_Pause.Name = "GUI_Button_Pause";
            this.GUI_Button_Pause.Size = new System.Drawing.Size(100, 30);
            this.GUI_Button_Pause.Text = "Pause";
            this.GUI_Button_Pause.Click += new System.EventHandler(this.GUI_Button_Pause_Click);
            this.GUI_Button_StatusUpdate.Location = new System.Drawing.Point(4, 62);
            this.GUI_Button_StatusUpdate.Name = "GUI_Button_StatusUpdate";
            this.GUI_Button_StatusUpdate.Size = new System.Drawing.Size(100, 30);
            this.GUI_Button_StatusUpdate.Text = "Status Update";
            this.GUI_Button_StatusUpdate.Click += new System.EventHandler(this.GUI_Button_StatusUpdate_Click);
            // 
            // GUI_dataGridViewStatistics
            // 
            this.GUI_dataGridViewStatistics.AllowUserToAddRows = false;
            this.GUI_dataGridViewStatistics.AllowUserToDeleteRows = false;
            this.GUI_dataGridViewStatistics.ColumnHeadersVisible = false;
            this.GUI_dataGridViewStatistics.RowHeadersVisible = false;
            this.GUI_dataGridViewStatistics.ReadOnly = true;
            this.GUI_dataGridViewStatistics.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.GUI_dataGridViewStatistics.Location = new System.Drawing.Point(110, 4);
            this.GUI_dataGridViewStatistics.Name = "GUI_dataGridViewStatistics";
            this.GUI_dataGridViewStatistics.Size = new System.Drawing.Size(600, 90);
            this.Column1.Name = "Column1";
            this.Column1.Width = 200;
            this.Column2.Name = "Column2";
            this.Column2.Width = 380;
            // 
            // GUI_panel
            // 
            this.GUI_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GUI_panel.Controls.Add(this.GUI_label10);
            this.GUI_panel.Controls.Add(this.GUI_comboBox_Detail_LOG);
            this.GUI_panel.Controls.Add(this.GUI_button_empty_LOG);
            this.GUI_panel.Controls.Add(this.GUI_dataGridView_LOG);
            this.GUI_panel.Location = new System.Drawing.Point(276, 130);
            this.GUI_panel.Name = "GUI_panel";
            this.GUI_panel.Size = new System.Drawing.Size(720, 764);
            this.GUI_panel.TabIndex = 3;
            this.GUI_label10.Location = new System.Drawing.Point(4, 8);
            this.GUI_label10.Name = "GUI_label10";
            this.GUI_label10.Size = new System.Drawing.Size(100, 16);
            this.GUI_label10.Text = "Log detail";
            this.GUI_comboBox_Detail_LOG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GUI_comboBox_Detail_LOG.Items.AddRange(new object[] {
            "LOW",
            "MEDIUM",
            "HIGH"});
            this.GUI_comboBox_Detail_LOG.Location = new System.Drawing.Point(110, 4);
            this.GUI_comboBox_Detail_LOG.Name = "GUI_comboBox_Detail_LOG";
            this.GUI_comboBox_Detail_LOG.Size = new System.Drawing.Size(120, 21);
            this.GUI_comboBox_Detail_LOG.SelectedIndexChanged += new System.EventHandler(this.GUI_comboBox_Detail_LOG_SelectedIndexChanged);
            this.GUI_button_empty_LOG.Location = new System.Drawing.Point(610, 2);
            this.GUI_button_empty_LOG.Name = "GUI_button_empty_LOG";
            this.GUI_button_empty_LOG.Size = new System.Drawing.Size(100, 25);
            this.GUI_button_empty_LOG.Text = "Clear Log";
            this.GUI_button_empty_LOG.Click += new System.EventHandler(this.GUI_button_empty_LOG_Click);
            // 
            // GUI_dataGridView_LOG
            // 
            this.GUI_dataGridView_LOG.AllowUserToAddRows = false;
            this.GUI_dataGridView_LOG.AllowUserToDeleteRows = false;
            this.GUI_dataGridView_LOG.ReadOnly = true;
            this.GUI_dataGridView_LOG.RowHeadersVisible = false;
            this.GUI_dataGridView_LOG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.Date,
            this.Time,
            this.Source,
            this.Event});
            this.GUI_dataGridView_LOG.Location = new System.Drawing.Point(4, 32);
            this.GUI_dataGridView_LOG.Name = "GUI_dataGridView_LOG";
            this.GUI_dataGridView_LOG.Size = new System.Drawing.Size(710, 726);
            this.Type.HeaderText = "Type";
            this.Type.Width = 40;
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.Width = 80;
            this.Time.HeaderText = "Time";
            this.Time.Name = "Time";
            this.Time.Width = 70;
            this.Source.HeaderText = "Source";
            this.Source.Name = "Source";
            this.Source.Width = 90;
            this.Event.HeaderText = "Event";
            this.Event.Name = "Event";
            this.Event.Width = 410;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1000, 918);
            this.Controls.Add(this.GUI_panel);
            this.Controls.Add(this.GUI_panel_OPC_tool);
            this.Controls.Add(this.GUI_panel_StatusPath);
            this.Controls.Add(this.GUI_statusStrip1);
            this.Controls.Add(this.GUI_menuStrip);
            this.Controls.Add(this.GUI_pictureBoxRefresh_TreeView);
            this.Controls.Add(this.GUI_treeView);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Milestone OPC Server";
            this.MainMenuStrip = this.GUI_menuStrip;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBoxRefresh_TreeView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_pictureBoxRefresh_LoadXML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_dataGridViewStatistics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GUI_dataGridView_LOG)).EndInit();
            this.GUI_menuStrip.ResumeLayout(false);
            this.GUI_contextMenuStrip_NotifyIcon.ResumeLayout(false);
            this.GUI_contextMenuStrip_Item.ResumeLayout(false);
            this.GUI_statusStrip1.ResumeLayout(false);
            this.GUI_panel_StatusPath.ResumeLayout(false);
            this.GUI_panel_OPC_tool.ResumeLayout(false);
            this.GUI_panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
