/*
 * Holds the state of the program's main window: its designer-made controls and timers, the
 * counters and handle array for the tags it publishes through the OPC server library, the settings
 * for writing a log file, busy flags for the timers and the connection pass, and the listener and
 * threads for a TCP host. The class is partial, so this file only declares the fields and releases
 * the designer container; the methods that use these fields are defined in other parts of Form1.
 * Apart from the fields set to null or zero, value fields start at their C# defaults: false for
 * the flags and zero for the counters.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Security.Permissions;
using System.IO;
using System.Net.Sockets;

using WtOPCsvr_Library;


using Mil = VideoOS.Platform;
namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        #region Controlli GUI
        /// <summary>
        /// Container that owns the components the designer creates for this form; Dispose below
        /// releases it together with everything it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip GUI_menuStrip;
        private System.Windows.Forms.ToolStripMenuItem GUI_fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_serverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_registerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_unRegisterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        /// <summary>
        /// Unlike the other controls, the Start and Stop items are public, so code outside this
        /// class can reach them through a Form1 reference.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem GUI_startToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem GUI_stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem GUI_updateConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem GUI_informationAboutOPCMilestoneToolStripMenuItem;
        /// <summary>
        /// System.Windows.Forms timers raise Tick on the UI thread, so their handlers can touch the
        /// controls directly but block the window while they run.
        /// </summary>
        private System.Windows.Forms.Timer GUI_Timer_GUI;
        private System.Windows.Forms.NotifyIcon GUI_notifyIcon;
        private System.Windows.Forms.ContextMenuStrip GUI_contextMenuStrip_NotifyIcon;
        private System.Windows.Forms.ToolStripMenuItem GUI_OPCServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem GUI_startServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_stopServerToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem GUI_OPCServerInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem OPC_closeToolStripMenuItem;
        private System.Windows.Forms.ImageList GUI_imageList_Tree_Icons;
        private System.Windows.Forms.ToolTip GUI_toolTip1;
        private System.Windows.Forms.ImageList GUI_imageList_LOG;
        private System.Windows.Forms.OpenFileDialog GUI_openFileDialog1;
        private System.Windows.Forms.StatusStrip GUI_statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatus_NumberClientsConnected;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatus_Data_Hour;
        private System.Windows.Forms.ToolStripStatusLabel GUI_toolStripStatusLabelTagUsed;
        private System.Windows.Forms.Panel GUI_panel_StatusPath;
        private System.Windows.Forms.PictureBox GUI_pictureBoxRefresh_LoadXML;
        private System.Windows.Forms.Label GUI_label_StatusPathConfiguration;
        private System.Windows.Forms.Label GUI_label_PathConfiguration;
        private System.Windows.Forms.TreeView GUI_treeView;
        private System.Windows.Forms.Panel GUI_panel_OPC_tool;
        private System.Windows.Forms.Button GUI_Button_StatusUpdate;
        private System.Windows.Forms.Button GUI_Button_Pause;
        private System.Windows.Forms.Label GUI_label1;
        private System.Windows.Forms.Button GUI_Button_Start;
        private System.Windows.Forms.DataGridView GUI_dataGridViewStatistics;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Panel GUI_panel;
        private System.Windows.Forms.Label GUI_label10;
        private System.Windows.Forms.Button GUI_button_empty_LOG;
        private System.Windows.Forms.DataGridView GUI_dataGridView_LOG;
        private System.Windows.Forms.DataGridViewImageColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Date;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn Source;
        private System.Windows.Forms.DataGridViewTextBoxColumn Event;
        private System.Windows.Forms.PictureBox GUI_pictureBoxRefresh_TreeView;
        /// <summary>
        /// Like the GUI timer, this timer and the status and demo timers below raise Tick on the UI
        /// thread.
        /// </summary>
        private System.Windows.Forms.Timer GUI_Timer_Connection;
        private System.Windows.Forms.Timer GUI_Timer_Status;
        private System.Windows.Forms.ContextMenuStrip GUI_contextMenuStrip_Item;
        private System.Windows.Forms.ToolStripMenuItem itemNoConnectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_SystemConfigurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_configurationSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GUI_exportConfigurationToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog GUI_saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem resetMotionDetectorToolStripMenuItem;
        private System.Windows.Forms.Timer GUI_Timer_DEMO_Version;
        private System.Windows.Forms.ComboBox GUI_comboBox_Detail_LOG;
        #endregion

        /// <summary>
        /// Starts at zero; it is the only counter named as a total over every gateway rather than
        /// over one.
        /// </summary>
        private int cameraCounterTotalForAllGateway = 0;

        #region Variabli OPC
        bool OPC_isStoppedUpdate;
        /// <summary>
        /// Evaluated on every read, so it always reflects the detector object OPCInterface holds at
        /// that moment; the form keeps no copy of the ID.
        /// </summary>
        public int Detector_ID { get { return OPCInterface.objTCPDetector.intID; } } // the ID configured for the detector

        bool ResultBackgroundUpdate = false; // outcome of the last update the detector asked for; true when it succeeded

        int OPC_TagCount = 0; // number of tags that the configured maximums call for
        int OPC_TagHandleCount = 0; // numero di TAG creati che si possono usare
        int OPC_numberTag = 0; // number of tags created
        int OPC_numberTagUsed = 0; // number of tags that the last update visited
        /// <summary>
        /// One handle a tag, at the tag's index in listTags, as the OPC server's CreateTag returned it.
        /// </summary>
        uint[] TagHandle;

        /// <summary>
        /// Logging starts off: there is no file name, no open writer, and the detail level is the
        /// disable value of enumLOGdetail.
        /// </summary>
        private string LOGfileNAME = null;
        private StreamWriter LOGfileStreamer = null;
        private enumLOGdetail LOGdetail = enumLOGdetail.LOG_V0_disable;

        /// <summary>
        /// Ordinary bool fields, all false at start; they do no locking of their own, so any
        /// guarding against re-entry depends on how the code tests and sets them.
        /// </summary>
        bool lock_Connection = false;
        bool lockTimerGUI = false;
        bool lockTimerUpdate = false;
        bool lockTimerConnection = false;
        bool lockTimerDEMOversion = false;
        #endregion

        #region About
        /// <summary>
        /// Null until an About window is created and stored here.
        /// </summary>
        private About m_FormAbout = null;
        #endregion

        #region Variabli BRADATO
        private TcpListener BRADATO_Host_TCP_Listener; // Server for TCP
        /// <summary>
        /// Thread fields hold no thread until one is created and assigned; BRADATO_Host_isConnected
        /// starts false.
        /// </summary>
        private Thread BRADATO_Host_TCP_listenThread;
        private Thread BRADATO_Host_clientThread;
        private bool BRADATO_Host_isConnected = false;
        #endregion

        private Thread connectionThread; // runs the connection pass to the Milestone gateways

        /// <summary>
        /// Kept in a field instead of a local variable, so the delegate stays reachable for as long
        /// as the form does.
        /// </summary>
        WtOPCsvr_DLL.WriteNotificationDelegate WriteCallback;

        #region Dispose
        /// <summary>
        /// Standard Windows Forms disposal: disposing is true when Dispose() is called directly and
        /// false when called from a finalizer, and managed components should only be released in
        /// the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components can still be null here, for example if the form is disposed before the
            // designer has assigned it, so it is checked before use.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form releases its own resources, including the window handle, after the
            // designer components are gone.
            base.Dispose(disposing);
        }
        #endregion
    }
}
