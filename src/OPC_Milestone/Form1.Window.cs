/*
 * Hosts the main window of an OPC server process. The constructor builds a timestamped log file
 * name, runs ManagerLicense and starts the WtOPCsvr library, and it calls
 * OPC_Update_XMLdata_to_OPCdata only when the library reports a successful start. Client writes
 * arrive through MyWriteCallback, which finds the matching tag and runs a reset or settings
 * command. Every menu handler except the plain close item checks OPC_LicenseState first. OPC_LOG
 * moves messages onto the UI thread, adds them to a bounded grid and passes them to OPC_LOGOnFile,
 * which writes to disk only at Medium or High detail.
 */
using System;
using VideoOS.Platform;
using System.Net.Sockets;
using System.Drawing;
using System.Windows.Forms;
using WtOPCsvr_Library;
using System.IO;
using System.Runtime.Versioning;
using System.Threading;


namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Fixed identifier held as a Guid; the same text is passed as the second argument of the
        /// license view built below.
        /// </summary>
        private Guid GUID_BRADATO_OPC_MILESTONE = new Guid("45414541-4143-4230-2D39-4539382D3438");
        /// <summary>
        /// Starts as none; the guards below treat DEMOversionExpired and default(LicenseState) as
        /// locked states in which the window and most menu actions do nothing.
        /// </summary>
        private LicenseState OPC_LicenseState = LicenseState.none;
        /// <summary>
        /// Read by Form1_Load, which returns at once when this is false.
        /// </summary>
        private bool OPC_FirstAccess = true;
        /// <summary>
        /// Set true whenever the window is minimised or hidden, and false when it is restored.
        /// </summary>
        private bool OPC_isIconTrayState = true;
        /// <summary>
        /// Captured when the form object is created, because field initializers run before the
        /// constructor body.
        /// </summary>
        private DateTime OPC_StartTime = System.DateTime.Now;
        private string OPC_Delimiter = ".";
        /// <summary>
        /// One instance is reused every time the system configuration dialog opens, so
        /// OPC_Form_ConfigurationSystem refills its controls from OPCInterface before each
        /// ShowDialog.
        /// </summary>
        private SystemConfiguration m_FormSystemConfiguration = new SystemConfiguration(); 
        private ChangeValue m_FormChangeValue = new ChangeValue();
        /// <summary>
        /// Built once and shared: the constructor asks it for getLicenseMaxCamere to choose the
        /// startup license message, and each About dialog receives it.
        /// </summary>
        private ProductActivation.Form_ViewLicense m_FormViewLicense = new ProductActivation.Form_ViewLicense("39433436-4443-4230-2D41-3333332D3435", "45414541-4143-4230-2D39-4539382D3438", "OPC-Milestone-Enterprise");
        private XML_Interface XMLInterface = new XML_Interface();
        private OPC_Interface OPCInterface = new OPC_Interface();
        private System.Threading.ManualResetEvent m_Semaphore = new System.Threading.ManualResetEvent(false);
        private DataCrypter CRYInterface = new DataCrypter();
        private int[] selectedEntity = new int[] { -2, -2 };


 
        public Form1()
        {
            // InitializeComponent must run first so the log grid, tray icon and timers exist
            // before any OPC_LOG call below. The log file name built next includes the time down
            // to milliseconds, each part zero padded (month 3 becomes 03, millisecond 7 becomes
            // 007), so each launch normally writes its own file.
            InitializeComponent();

            //File log ===========================================================
            //--File log
            LOGfileNAME = String.Format("{0}{1:D4}_{2:D2}_{3:D2}-{4:D2}_{5:D2}_{6:D2}_{7:D3}.txt", "C://OPC-Milestone//LOG//OPC_Milestone_Enterprise_LOG_", System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second, System.DateTime.Now.Millisecond);

            //END File Log =======================================================


            //Start Application ===================================================
            ManagerLicense();
            
            //Start OPC-Server
            try
            {
                bool isStarted;
                // The boolean returned by the library decides below whether the service counts as
                // started. An exception from this call, such as one caused by a missing DLL, goes
                // to the catch, which exits.
                isStarted = WtOPCsvr_DLL.Deactivate30MinTimer("YOUR-WTOPCSVR-LICENSE-KEY");
                // Licensing status is written only to the file, and only at Medium or High detail,
                // the same levels at which OPC_LOGOnFile writes at all.
                if (LOGdetail == enumLOGdetail.Medium || LOGdetail == enumLOGdetail.High)
                {
                    // A camera allowance of zero is read as no license installed and produces the
                    // demo message.
                    if (m_FormViewLicense.getLicenseMaxCamere() == 0)
                    {
                        OPC_LOGOnFile(enumImageLOG.Error, "OPC Server", "Some required OPC-Milestone-Enterprise licenses are not installed. OPC-Server will run in DEMO version for 2 hours.");
                    }
                    else
                    {
                        OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", "Product Licenses are installed correctly. Product Licensed by BRADATO.");
                    }
                }
                
                

                // Configuration is copied into OPC data only after the library has started; the
                // log line that follows then reports which XML path was read.
                if (isStarted == true)
                {
                    OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Service started.");
                    OPC_Update_XMLdata_to_OPCdata(true);
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "Loading XML Configuration: <" + XMLInterface.strPathXMLFile + ">");
                }
                else 
                {
                    // If the service fails to start, the process ends once the user dismisses the
                    // message box, so the rest of the constructor never runs.
                    OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Service no started.");
                    MessageBox.Show("Service no started.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Environment.Exit(0);
                }
                //===
                WriteCallback = new WtOPCsvr_DLL.WriteNotificationDelegate(this.MyWriteCallback);
                //===
            }
            catch (Exception ex)
            {
                // Reached by any exception thrown in the try block. The write callback delegate
                // above is then left unassigned and the process exits after the message box.
                OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Error dll loading. Check file presence: WTOPCSvr.dll, BRADATO_OPC_Library.dll, into the folder where the application runs. ");
                MessageBox.Show("Error dll loading. Check file presence: WTOPCSvr.dll, BRADATO_OPC_Library.dll, into the folder where the application runs. ", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.Exit(0);
            }
            //END Start Application ===============================================

        }


        /// <summary>
        /// Called by the OPC library when a client writes a tag. The handle is matched against
        /// TagHandle for each configured tag. Once one tag has handled the write (or failed),
        /// isAddressTag stops the scan on the next loop pass. A handle that matches no tag returns
        /// without logging anything; ResultCode is set only when the write fails with an exception.
        /// </summary>
        public void MyWriteCallback(uint hItem, ref object Value, ref uint ResultCode)
        {
            // Set by whichever branch handles the matched tag and checked at the top of the next
            // pass. The scan therefore ends one iteration after a match, or ends naturally if the
            // match was the last tag.
            bool isAddressTag = false;
            // Find Tag Index
            for (int i = 0; i < OPCInterface.listTags.Count; i++)
            {
                if (isAddressTag) 
                {
                    return;
                }

                // The handle lookup is inside the try, so an out-of-range index into TagHandle
                // also lands in the catch and sets E_FAIL.
                try
                {
                    // TagHandle is indexed by the tag's own intIndexTags, not by its position i in
                    // listTags.
                    if (hItem == TagHandle[OPCInterface.listTags[i].intIndexTags])
                    {
                        // enumIsWrite selects the command for the write. Every case sets
                        // isAddressTag except a motion-reset tag whose entity is not a camera.
                        switch (OPCInterface.listTags[i].enumIsWrite)
                        {
                            case TypeTAG.CommandSettingsReconnection:
                                // Convert.ToInt32 accepts numeric values and numeric strings. A
                                // value that cannot be converted throws and is reported to the
                                // client as E_FAIL by the catch.
                                OPC_CommandChangeReconnectionFrequency(Convert.ToInt32(Value));
                                isAddressTag = true;
                                break;
                            case TypeTAG.CommandSettingsSystemStatus:
                                OPC_CommandChangeSystemUpdate(Convert.ToInt32(Value));
                                isAddressTag = true;
                                break;
                            case TypeTAG.CommandResetMotionDetector:
                                // Only camera entities take this command. For any other entity
                                // type isAddressTag stays false and the scan moves on to later
                                // tags.
                                if (OPCInterface.listGateway[OPCInterface.listTags[i].indexGateway].listEntity[OPCInterface.listTags[i].indexEntity].intType == enumEntityValueType.Camera) 
                                {
                                    //Only Camera Values
                                    short tmpShortValue;
                                    tmpShortValue = Convert.ToInt16(Value);
                                    // Only the value 2 triggers a reset. A write of 1, for
                                    // example, logs an invalid command but still counts as
                                    // handled.
                                    if (tmpShortValue == 2)
                                    {
                                        int tmpGateway = OPCInterface.listTags[i].indexGateway;
                                        int tmpEntity = OPCInterface.listTags[i].indexEntity;
                                        // The reset is allowed for any camera while the demo is
                                        // running. Under a full license it is allowed only for
                                        // cameras whose entity is marked isLicensed.
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || (OPCInterface.listGateway[tmpGateway].listEntity[tmpEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                        {
                                            OPC_CommandResetMotion(OPCInterface.listTags[i].indexGateway, OPCInterface.listTags[i].indexEntity);
                                        }
                                        else
                                        {
                                            OPC_LOG(enumImageLOG.Error, "OPC Server", "COMMAND: no valid - Camera is not licensed by BRADATO.");
                                        }
                                    }
                                    else
                                    {
                                        // The gateway index is shown one-based, so indexGateway 0
                                        // prints as GATEWAY[1].
                                        OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY[" + (OPCInterface.listTags[i].indexGateway + 1) + "]: " + "COMMAND: no valid");
                                    }
                                    isAddressTag = true;
                                }
                                break;
                            case TypeTAG.CommandEntity:
                                short tmpShortVal;
                                // Convert.ToInt16 throws OverflowException outside -32768..32767.
                                // A write of 40000, for example, goes to the catch and the client
                                // receives E_FAIL.
                                tmpShortVal = Convert.ToInt16(Value);
                                // Unlike the motion-detector tag, a write of 0 triggers the reset
                                // here and the entity type is not checked.
                                if (tmpShortVal == 0)
                                {
                                    OPC_CommandResetMotion(OPCInterface.listTags[i].indexGateway, OPCInterface.listTags[i].indexEntity);
                                }
                                else
                                {
                                    OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY[" + (OPCInterface.listTags[i].indexGateway + 1) + "]: " + "COMMAND: no valid");
                                }
                                isAddressTag = true;
                                break;

                            // Any other tag type is logged as an invalid command and ResultCode is
                            // left as it was passed in.
                            default:
                                OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY[" + (OPCInterface.listTags[i].indexGateway + 1) + "]: " + "COMMAND: no valid");
                                isAddressTag = true;
                                break;
                        }
                    }

                }
                catch (Exception ex)
                {
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "GATEWAY[" + (OPCInterface.listTags[i].indexGateway + 1) + "]: " + "COMMAND: no valid");
                    ResultCode = 0x80004005; // E_FAIL: the client is told that the write was not done
                    isAddressTag = true;
                }
            }
        }


        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.GC.Collect();

            // Teardown order: the tray icon shows the closing state, the three timers stop, the
            // window hides, and then the connections and the OPC side are closed.
            GUI_setIconTrayState(enumIconTrayState.closing);
            GUI_Timer_Connection.Stop();
            GUI_Timer_GUI.Stop();
            GUI_Timer_Status.Stop();
            OPC_HideForm();
            MILESTONE_DisconnectAll();
            OPC_Disconnect();

            // Tags are deleted while the library is still initialised; UninitWTOPCsvr is called
            // only afterwards.
            OPC_Tags_Delete();
            try
            {
                // A failure here is only logged, so the thread and listener shutdown below still
                // runs.
                WtOPCsvr_DLL.UninitWTOPCsvr();
            }
            catch (Exception ex)
            {
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Un-Initiating OPC comunication.");
            }

            // Each worker thread is checked for null and IsAlive before Abort, because it may
            // never have been created or may already have finished.
            if (connectionThread != null)
            {
                if (connectionThread.IsAlive)
                {
                    connectionThread.Abort();
                }
            }

            OPC_LOG(enumImageLOG.Info, "OPC Server", "Close Application.");

            if (this.BRADATO_Host_TCP_listenThread != null)
            {
                if (this.BRADATO_Host_TCP_listenThread.IsAlive)
                {
                    this.BRADATO_Host_TCP_listenThread.Abort();
                }
            }

            if (this.BRADATO_Host_clientThread != null)
            {
                if (this.BRADATO_Host_clientThread.IsAlive)
                {
                    this.BRADATO_Host_clientThread.Abort();
                }
            }

            // The listener is stopped last, after both host threads have been dealt with.
            if (this.BRADATO_Host_TCP_Listener != null)
            {
                this.BRADATO_Host_TCP_Listener.Stop();
            }

        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Mono raises Load again when ShowInTaskbar recreates the window; .NET raises it once.
            if (OPC_FirstAccess == false) { return; }
            // Adds the three statistics rows in a fixed order with empty values, then runs
            // OPC_Initialization.
            GUI_dataGridViewStatistics.Rows.Add("Number of Tags", "");
            GUI_dataGridViewStatistics.Rows.Add("Start Time", "");
            GUI_dataGridViewStatistics.Rows.Add("Execution Duration", "");
            OPC_Initialization();
            

        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Minimising removes the taskbar entry, so only the tray icon remains. Any other
            // window state brings the entry back and refreshes the tree view.
            if (WindowState == FormWindowState.Minimized)
            {
                OPC_isIconTrayState = true;
                this.ShowInTaskbar = false;
            }
            else 
            {
                OPC_isIconTrayState = false;
                this.ShowInTaskbar = true;
                OPC_TreeView_Update();
            }
        }

        private void GUI_notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OPC_ShowForm();
        }




        private void OPC_ShowForm()
        {
            // Does nothing while the license is expired or unset, so the window stays hidden.
            // Otherwise, setting Normal raises Resize, which restores the taskbar entry and
            // updates the tree.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_isIconTrayState = false;
            this.WindowState = FormWindowState.Normal;
        }

        private void OPC_HideForm()
        {
            OPC_isIconTrayState = true;    
            // Setting Minimized raises Resize, which removes the taskbar entry.
            this.WindowState = FormWindowState.Minimized;
      }

        public void GUI_setIconTrayState(enumIconTrayState state)
        {
            Icon newIcon;
            string newText;
            // closing and waitDisconnectionClient share one icon and differ only in tooltip text.
            // Any state not listed falls back to the normal icon and text.
            switch (state)
            {
                case enumIconTrayState.normal: { newIcon = OPC_Server.Properties.Resources.OPCServer; newText = "BRADATO.OPC-Milestone-Enterprise"; break; }
                case enumIconTrayState.play: { newIcon = OPC_Server.Properties.Resources.OPCServerPLAY; newText = "BRADATO.OPC-Milestone-Enterprise Started"; break; }
                case enumIconTrayState.stop: { newIcon = OPC_Server.Properties.Resources.OPCServerSTOP; newText = "BRADATO.OPC-Milestone-Enterprise Stopped"; break; }
                case enumIconTrayState.closing: { newIcon = OPC_Server.Properties.Resources.OPCServerCLOSING; newText = "BRADATO.OPC-Milestone-Enterprise Closing..."; break; }
                case enumIconTrayState.waitDisconnectionClient: { newIcon = OPC_Server.Properties.Resources.OPCServerCLOSING; newText = "BRADATO.OPC-Milestone-Enterprise Waiting Client Disconnection"; break; }
                default:{ newIcon = OPC_Server.Properties.Resources.OPCServer; newText = "BRADATO.OPC-Milestone-Enterprise"; break; }
            }

            GUI_notifyIcon.Icon = newIcon;
            GUI_notifyIcon.Text = newText;
        }



        private void GUI_comboBox_Detail_LOG_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unrecognised text leaves LOGdetail unchanged, but the value is still written to the
            // settings and saved below.
            if (GUI_comboBox_Detail_LOG.Text == "LOW")
            {
                LOGdetail = enumLOGdetail.Low;
                // The new level is set before logging. Switching to LOW therefore shows the
                // message in the grid, but OPC_LOGOnFile skips the file.
                OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: LOW detail.");
            }
            else if (GUI_comboBox_Detail_LOG.Text == "MEDIUM")
            {
                LOGdetail = enumLOGdetail.Medium;
                OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: MEDIUM detail.");
            }

            if (GUI_comboBox_Detail_LOG.Text == "HIGH")
            {
                LOGdetail = enumLOGdetail.High;
                OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: HIGH detail.");
            }

            // Every change is saved to the XML settings at once through saveXML.
            XMLInterface.objSettings.enumLoGDetail = LOGdetail;
            XMLInterface.saveXML();

        }


        /// ///// LOG //////////////////////////////////////////////////
        public void OPC_LOG(enumImageLOG type, string source, string messaggio)
        {
            // Calls from other threads are passed to the UI thread with Invoke, which waits for
            // them to finish; the branch below runs only on the UI thread.
            if (this.GUI_dataGridView_LOG.InvokeRequired)
            {
                this.GUI_dataGridView_LOG.Invoke(new DelegateOPC_LOGnormal(this.OPC_LOG), new object[] { type, source, messaggio });
            }
            else
            {
                try
                {
                    DateTime tmpNow;
                    tmpNow = System.DateTime.Now;
                    String tmpDate;
                    String tmpTime;
                    tmpDate = String.Format("{0:D4}/{1:D2}/{2:D2}", tmpNow.Year, tmpNow.Month, tmpNow.Day);
                    tmpTime = String.Format("{0:D2}:{1:D2}:{2:D2}", tmpNow.Hour, tmpNow.Minute, tmpNow.Second);
                    // The file copy is written before the grid is touched, so a grid error
                    // absorbed by the empty catch does not lose the file entry.
                    OPC_LOGOnFile(type, source, messaggio);
                    //LOG Max 100
                    if (GUI_dataGridView_LOG.RowCount > Config._NUM_MAX_ROWs_LOG) { GUI_dataGridView_LOG.Rows.RemoveAt(0); }
                    // Once RowCount exceeds Config._NUM_MAX_ROWs_LOG, the oldest row is dropped
                    // before each add, so the count settles one above the limit: with a limit of
                    // 100, 101 rows become 100 and the add brings them back to 101. The icon is
                    // chosen by casting type to int, so each enumImageLOG value needs a matching
                    // index in GUI_imageList_LOG.
                    GUI_dataGridView_LOG.Rows.Add(
                        GUI_imageList_LOG.Images[(int)type],
                        tmpDate,
                        tmpTime,
                        source,
                        messaggio);
                    // With at least two rows, the grid scrolls to the newest entry and moves the
                    // selection from the previous row to it; this check keeps the Count - 2 index
                    // from going negative.
                    if (GUI_dataGridView_LOG.Rows.Count > 1)
                    {
                        GUI_dataGridView_LOG.FirstDisplayedScrollingRowIndex = this.GUI_dataGridView_LOG.Rows.Count - 1;
                        GUI_dataGridView_LOG.Rows[GUI_dataGridView_LOG.Rows.Count - 2].Selected = false;
                        GUI_dataGridView_LOG.Rows[GUI_dataGridView_LOG.Rows.Count - 1].Selected = true;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Shows the caller's dateTime in the grid, but OPC_LOGOnFile still stamps the file line
        /// with the current time.
        /// </summary>
        public void OPC_LOG(DateTime dateTime, enumImageLOG type, string source, string messaggio)
        {
            if (this.GUI_dataGridView_LOG.InvokeRequired)
            {
                this.GUI_dataGridView_LOG.Invoke(new DelegateOPC_LOG(this.OPC_LOG), new object[] { dateTime, type, source, messaggio });
            }
            else
            {
                try
                {
                    String tmpDate;
                    String tmpTime;
                    tmpDate = String.Format("{0:D4}/{1:D2}/{2:D2}", dateTime.Year, dateTime.Month, dateTime.Day);
                    tmpTime = String.Format("{0:D2}:{1:D2}:{2:D2}", dateTime.Hour, dateTime.Minute, dateTime.Second);
                    OPC_LOGOnFile(type, source, messaggio);
                    //LOG Max 100
                    if (GUI_dataGridView_LOG.RowCount > Config._NUM_MAX_ROWs_LOG) { GUI_dataGridView_LOG.Rows.RemoveAt(0); }

                    GUI_dataGridView_LOG.Rows.Add(
                        GUI_imageList_LOG.Images[(int)type],
                        tmpDate,
                        tmpTime,
                        source,
                        messaggio);
                    if (GUI_dataGridView_LOG.Rows.Count > 1)
                    {
                        GUI_dataGridView_LOG.FirstDisplayedScrollingRowIndex = this.GUI_dataGridView_LOG.Rows.Count - 1;
                        GUI_dataGridView_LOG.Rows[GUI_dataGridView_LOG.Rows.Count - 2].Selected = false;
                        GUI_dataGridView_LOG.Rows[GUI_dataGridView_LOG.Rows.Count - 1].Selected = true;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// Writes only at Medium or High detail. Every failure inside is caught, so the method
        /// never throws to its caller.
        /// </summary>
        public void OPC_LOGOnFile(enumImageLOG type, string source, string messaggio)
        {
            try
            {
                DateTime tmpNow;
                tmpNow = System.DateTime.Now;
                String tmpDate;
                String tmpTime;
                tmpDate = String.Format("{0:D4}/{1:D2}/{2:D2}", tmpNow.Year, tmpNow.Month, tmpNow.Day);
                tmpTime = String.Format("{0:D2}:{1:D2}:{2:D2}", tmpNow.Hour, tmpNow.Minute, tmpNow.Second);
                if (LOGdetail == enumLOGdetail.Medium || LOGdetail == enumLOGdetail.High)
                {
                    bool isDir;
                    // Whether the directory exists is read once here and reused below to add a
                    // note line when the directory had to be created.
                    isDir = System.IO.Directory.Exists("C://OPC-Milestone//LOG");
                    // Create dir. File Log
                    try
                    {
                        // Determine whether the directory exists.
                        if (isDir == false)
                        {
                            // Create the directory it does not exist.
                            System.IO.Directory.CreateDirectory("C://OPC-Milestone//LOG");
                        }
                        //Clear file log
                        System.IO.FileInfo file = new System.IO.FileInfo(this.LOGfileNAME);
                        System.IO.FileAttributes attrib = file.Attributes;
                        // Reading Length of a file that does not exist yet throws
                        // FileNotFoundException. The empty catch absorbs it, so the first message
                        // of a run skips the size check and the append below creates the file.
                        if (Convert.ToInt32(file.Length) > Config._MAX_BYTE_LOG_FILE)//Max size: 2048kB(byte)
                        {
                            // FileMode.Create truncates the existing file, so everything logged so
                            // far is discarded and replaced by one line that records the old size
                            // and the limit.
                            System.IO.FileStream LOG_File_Stream = new System.IO.FileStream(this.LOGfileNAME, System.IO.FileMode.Create); //Create svuota
                            LOGfileStreamer = new System.IO.StreamWriter(LOG_File_Stream);
                            LOGfileStreamer.WriteLine(String.Format("{0}{1}{2:D2}{3}{4}{5}{6}{7}", tmpDate, " ", tmpTime, " : Clear File Log. The file space occupied was ", file.Length, " byte Max space is ", Config._MAX_BYTE_LOG_FILE, " byte."));
                            LOGfileStreamer.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    // write log
                    try
                    {
                        // AppendText creates the file if it is missing. The writer is opened and
                        // closed for each message, so no file handle stays open between calls.
                        LOGfileStreamer = System.IO.File.AppendText(LOGfileNAME);
                        if (isDir == false)
                        {
                            LOGfileStreamer.WriteLine(String.Format("{0}{1}{2:D2}{3}", tmpDate, " ", tmpTime, " : Creation Directory: C://OPC-Milestone//LOG"));
                        }
                        LOGfileStreamer.WriteLine(String.Format("{0}{1}{2:D2}{3}{4}", tmpDate, " ", tmpTime, " : ", messaggio));
                        LOGfileStreamer.Close();
                    }
                    catch (Exception ex)
                    {
                        // An append failure shows this message box every time it happens.
                        MessageBox.Show("Creation directory log.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        LOGfileStreamer.Close();
                    }
                }
            }

            catch (Exception ex)
            {
            }

        }

        private void GUI_closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike the other menu handlers, this one has no license check, so OPC_Close can be
            // reached in every license state.
            OPC_Close();
        }

        private void GUI_registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The same guard as the other handlers: nothing happens while the license is expired
            // or unset.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_Register();
        }

        private void GUI_unRegisterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_UnRegister();
        }

        private void GUI_startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_Start();
        }

        private void GUI_stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_Stop();
        }

        private void GUI_updateConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_LoadConfiguration();
        }

        private void GUI_exportConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_ExportConfiguration();
        }

        private void GUI_informationAboutOPCMilestoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_Form_About_Open();
        }

        private void GUI_SystemConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_Form_ConfigurationSystem();
        }

        private void OPC_Form_About_Open()
        {
            // Repeats the caller's license guard, so the check holds whichever handler opens the
            // dialog.
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            // Create a new instance of the form.
            m_FormAbout = new About(m_FormViewLicense);
            //Update Form
            m_FormAbout.OPC_GUI_textBox_NAME.Text = XMLInterface.objOPC_Property.strOPC_name;
            // The About dialog shows the name and description from XMLInterface, while the system
            // configuration dialog reads them from OPCInterface.
            m_FormAbout.OPC_GUI_textBox_DESCRIPTION.Text = XMLInterface.objOPC_Property.strOPC_description;
            // Show dialog as a modal dialog.
            m_FormAbout.ShowDialog();
            // Dispose of the dialog if it is no longer needed.
            m_FormAbout.Dispose();
            // A new About instance is built for each opening and disposed after the modal dialog
            // closes. ManagerLicense then runs again, because the dialog was handed
            // m_FormViewLicense.
            ManagerLicense();
        }

        private void OPC_Form_ConfigurationSystem()
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }

            //Update Form
            m_FormSystemConfiguration.OPC_GUI_textBox_PathName.Text = System.Windows.Forms.Application.StartupPath;
            m_FormSystemConfiguration.OPC_GUI_textBox_NAME.Text = OPCInterface.objOPC_Property.strOPC_name;
            m_FormSystemConfiguration.OPC_GUI_textBox_DESCRIPTION.Text = OPCInterface.objOPC_Property.strOPC_description;

            m_FormSystemConfiguration.OPC_GUI_textBox_HOST_NAME.Text = OPCInterface.HostName;
            m_FormSystemConfiguration.OPC_GUI_textBox_IP_ADDRESS.Text = OPCInterface.HostIPaddress;
            m_FormSystemConfiguration.OPC_GUI_numericUpDownID_DETECTOR.Value = OPCInterface.objTCPDetector.intID;
            // The port is shown through Text here but read back through Value after OK.
            m_FormSystemConfiguration.OPC_GUI_numericUpDown_Port.Text = OPCInterface.objTCPDetector.intPort.ToString();
            // Both the detector controls and the two status pictures follow the current host
            // connection flag, and exactly one of the two pictures is visible.
            if (BRADATO_Host_isConnected)
            {
                m_FormSystemConfiguration.setEnableServerDetector();
            }
            else
            {
                m_FormSystemConfiguration.setDisableServerDetector();
            }

            if (BRADATO_Host_isConnected)
            {
                m_FormSystemConfiguration.GUI_pictureBox_Status_Connection_Host_Server.Visible = true;
                m_FormSystemConfiguration.GUI_pictureBox_Status_Disonnection_Host_Server.Visible = false;
            }
            else
            {
                m_FormSystemConfiguration.GUI_pictureBox_Status_Connection_Host_Server.Visible = false;
                m_FormSystemConfiguration.GUI_pictureBox_Status_Disonnection_Host_Server.Visible = true;
            }

            // Settings are copied back only on OK; any other result leaves
            // OPCInterface.objTCPDetector as it was.
            if (m_FormSystemConfiguration.ShowDialog() == DialogResult.OK)
            {
                OPCInterface.objTCPDetector.isEnable = m_FormSystemConfiguration.isActiveServerDetection;
                OPCInterface.objTCPDetector.intID = Convert.ToInt32(m_FormSystemConfiguration.OPC_GUI_numericUpDownID_DETECTOR.Value);
                OPCInterface.objTCPDetector.intPort = Convert.ToInt32(m_FormSystemConfiguration.OPC_GUI_numericUpDown_Port.Value);
                // With detection enabled, any running listener thread is aborted and the listener
                // is stopped before the TCP server is started again. Otherwise the server
                // disconnect method runs.
                if (m_FormSystemConfiguration.isActiveServerDetection == true)
                {
                    // CLOSE CONNECTION
                    if (this.BRADATO_Host_TCP_listenThread != null)
                    {
                        if (this.BRADATO_Host_TCP_listenThread.IsAlive)
                        {
                            this.BRADATO_Host_TCP_listenThread.Abort();
                        }
                    }

                    if (this.BRADATO_Host_TCP_Listener != null)
                    {
                        this.BRADATO_Host_TCP_Listener.Stop();
                    }
                    // END CLOSE CONNECTION
                    BRADATO_Host_TCP_Server();
                }
                else
                {
                  BRADATO_Host_TCP_Server_Disconnect();
                }

            }
        }

        private void GUI_OPCServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_ShowForm();
        }

        private void GUI_startServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_Start();
        }

        private void GUI_stopServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_Stop();
        }

        private void GUI_configurationSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_Form_ConfigurationSystem();
        }

        private void GUI_OPCServerInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            OPC_Form_About_Open();
        }

        private void OPC_closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == default(LicenseState)) { return; }
            // Close raises FormClosing, which runs the full teardown in Form1_FormClosing.
            Close();
        }

    }
}
