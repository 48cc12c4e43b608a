/*
 * Runs the server side of the main form. The tree-view context menu and the settings dialog send
 * their changes through the OPC_Command methods. Start, pause, clear-log and reload buttons, and
 * four timers, each guarded by a bool lock flag, drive connection polling, tag and tree refresh,
 * the status bar and demo expiry. License handling marks each configured entity licensed or not by
 * counting cameras across gateways up to the licensed maximum. OPC_Initialization sets the startup
 * order: trim gateways, set up the WtOPCsvr session, enable write notification, build tags, start
 * the connection thread, enable the timers and call OPC_Start. OPC_LicenseState and
 * OPC_isStoppedUpdate are shared by all of these and decide whether a timer tick does any work.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using VideoOS.Platform;
using WtOPCsvr_Library;


namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        private void GUI_treeView_MouseClick(object sender, MouseEventArgs e)
        {
            // Only right clicks change the menu. Both items are hidden first, so a node that
            // matches no tag, or a tag whose indexes are out of range, leaves neither item
            // visible.
            if (e.Button == MouseButtons.Right)
            {
                GUI_contextMenuStrip_Item.Items[0].Visible = false;
                GUI_contextMenuStrip_Item.Items[1].Visible = false;
                // Every tag is scanned without breaking. If several tags point to the selected
                // node, the last match decides the item states.
                for (int i = 0; i < OPCInterface.listTags.Count; i++)
                {
                    if (OPCInterface.listTags[i].treeNode == GUI_treeView.SelectedNode)
                    {
                        // The gateway and entity indexes must fall inside the configured maxima
                        // before listGateway and listEntity are indexed. For example, with 4
                        // gateways configured, an indexGateway of 4 or -1 takes the else branch
                        // and hides item 1.
                        if ((OPCInterface.listTags[i].indexGateway >= 0 && OPCInterface.listTags[i].indexGateway < OPCInterface.objSettings.intNumberGatewayMaxConfigured)
                            && (OPCInterface.listTags[i].indexEntity >= 0 && OPCInterface.listTags[i].indexEntity < OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured))
                        {
                            //close motion detector item ON request for CAMERA type only
                            enumEntityValueType type = OPCInterface.listGateway[OPCInterface.listTags[i].indexGateway].listEntity[OPCInterface.listTags[i].indexEntity].intType;
                            if (type == enumEntityValueType.Camera)
                            {
                                // A disconnected camera shows item 0, the one tied to motion
                                // state, while item 1 stays hidden. Item 0 is enabled only while
                                // intMotionStarted is Started, so a motion flag still set after
                                // the disconnect can be cleared.
                                if ((OPCInterface.listGateway[OPCInterface.listTags[i].indexGateway].listEntity[OPCInterface.listTags[i].indexEntity].intConnected == enumEntityValueConnection.Disconnected))
                                {
                                    //not connected
                                    GUI_contextMenuStrip_Item.Items[0].Visible = true;

                                    //reset motion detector - OFF
                                    if (OPCInterface.listGateway[OPCInterface.listTags[i].indexGateway].listEntity[OPCInterface.listTags[i].indexEntity].intMotionStarted == enumEntityValueMotion.Started)
                                    {
                                        GUI_contextMenuStrip_Item.Items[0].Enabled = true;
                                    }
                                    else
                                    {
                                        GUI_contextMenuStrip_Item.Items[0].Enabled = false;
                                    }
                                    GUI_contextMenuStrip_Item.Items[1].Visible = false;

                                }
                                else
                                {
                                    //is connected
                                    GUI_contextMenuStrip_Item.Items[1].Visible = true;
                                }
                            }
                            else
                            {
                                //for not a camera type 

                                //not connected
                                if ((OPCInterface.listGateway[OPCInterface.listTags[i].indexGateway].listEntity[OPCInterface.listTags[i].indexEntity].intConnected == enumEntityValueConnection.Disconnected))
                                {
                                    GUI_contextMenuStrip_Item.Items[1].Visible = false;
                                }
                                else
                                {
                                    GUI_contextMenuStrip_Item.Items[1].Visible = true;
                                }
                            }
                        }
                        else
                        {
                            //if isn't gateway or entity item
                            GUI_contextMenuStrip_Item.Items[1].Visible = false;
                        }
                    }
                }

                //open change value item ON request
                if ((selectedEntity[0] == -1) && (selectedEntity[1] == -1))
                {
                    //add new information
                    m_FormChangeValue.m_New_ReconnectionAttempts= OPCInterface.objSettings.intReconnectionFrequency.ToString();
                    m_FormChangeValue.m_New_SystemUpdate = OPCInterface.objSettings.intStatusUpdate_ms.ToString();

                    m_FormChangeValue.GUI_dataGridView_Property.Rows.Clear();
                    // Each grid row holds the property name, the minimum and maximum from Config
                    // constants, then the old and new values.
                    m_FormChangeValue.GUI_dataGridView_Property.Rows.Add("ReconnectionFrequency_ms", Config._NUM_MIN_GATEWAY_NUM_RECONNECTION_ATTEMPTS, Config._NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS, m_FormChangeValue.m_Old_ReconnectionAttempts, m_FormChangeValue.m_New_ReconnectionAttempts);
                    m_FormChangeValue.GUI_dataGridView_Property.Rows.Add("System_status_update_ms", Config._NUM_MIN_GATEWAY_SYSTEM_STATUS_UPDATE, Config._NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE, m_FormChangeValue.m_Old_SystemUpdate, m_FormChangeValue.m_New_SystemUpdate);

                    // On OK, each new value is converted with Convert.ToInt32, which throws on
                    // non-numeric text or on values outside Int32. A command is sent only when the
                    // value differs from the current setting; for example, an unchanged frequency
                    // sends nothing.
                    if (m_FormChangeValue.ShowDialog() == DialogResult.OK)
                    {

                        if (OPCInterface.objSettings.intReconnectionFrequency != Convert.ToInt32(m_FormChangeValue.m_New_ReconnectionAttempts))
                        {
                            OPC_CommandChangeReconnectionFrequency(Convert.ToInt32(m_FormChangeValue.m_New_ReconnectionAttempts));
                        }

                        if (OPCInterface.objSettings.intStatusUpdate_ms != Convert.ToInt32(m_FormChangeValue.m_New_SystemUpdate))
                        {
                            OPC_CommandChangeSystemUpdate(Convert.ToInt32(m_FormChangeValue.m_New_SystemUpdate));
                        }
                    }
                }
            }

        }

        private void resetMotionDetectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The reset targets gateway selectedEntity[0] and entity selectedEntity[1], as left by
            // the last selection.
            OPC_CommandResetMotion(selectedEntity[0], selectedEntity[1]);
        }

        private void GUI_button_empty_LOG_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to clear all application's Log?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // This removes only the rows of the on-screen log grid.
                GUI_dataGridView_LOG.Rows.Clear();
            }
        }

        private void GUI_Button_StatusUpdate_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want reload xml file?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The confirmation mentions reloading the XML file; the reload itself is done by
                // OPC_StatusUpdate.
                OPC_StatusUpdate();
            }
        }

        private void GUI_Button_Pause_Click(object sender, EventArgs e)
        {
            OPC_Stop();
        }
        private void GUI_Button_Start_Click(object sender, EventArgs e)
        {
            OPC_Start();
        }


        /// <summary>
        /// OPC Timer to the system GUI, visualize the status connection between OPC-Milestone-Enterprise and Milestone GATEWAY.
        /// </summary>
        private void GUI_Timer_Connection_Tick(object sender, EventArgs e)
        {
            // WinForms timer ticks run on the UI thread, so they can re-enter only while a handler
            // pumps messages, as a modal dialog does. The flag makes such a nested tick do
            // nothing.
            if (lockTimerConnection == false)
            {
                lockTimerConnection = true; //lock timer

                // No polling happens before licensing has started or after the demo has expired.
                // The flag is released before the early return so later ticks can still run.
                if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.Start)
                {
                    lockTimerConnection = false;
                    return;
                }

                //refresh OPC data 
                if (OPC_isStoppedUpdate == false)//if is no client application works with xml file
                {
                    // A Thread object cannot be restarted, so a new one is created only once the
                    // previous thread has finished. While connectionThread is still null, before
                    // OPC_Initialization has run, nothing is started here.
                    if (connectionThread != null && connectionThread.IsAlive == false)
                    {
                        connectionThread = new Thread(MILESTONE_StatusConnection);
                        connectionThread.Start();
                    }
                }

                lockTimerConnection = false;//release timer
            }
        }

        /// <summary>
        ///    OPC Timer to the system status update
        /// </summary>
        private void GUI_Timer_Status_Tick(object sender, EventArgs e)
        {
            // Re-entry is a real case here: ManagerLicense can open a modal Message dialog in demo
            // mode, and that dialog pumps timer messages.
            if (lockTimerUpdate == false)
            {
                lockTimerUpdate = true; //lock timer

                if (OPC_LicenseState == LicenseState.DEMOversionExpired || OPC_LicenseState == LicenseState.Start)
                {
                    lockTimerUpdate = false;
                    return;
                }

                //refresh OPC data 
                if (OPC_isStoppedUpdate == false)//if is no client application works with xml file
                {
                    //refresh license
                    ManagerLicense();

                    // ManagerLicense runs on every tick, so a change in the licensed camera count
                    // is applied while running. Tags are then updated before the tree view redraws
                    // them.
                    OPC_Tags_Update(true);
                    OPC_TreeView_Update();
                    // A full garbage collection is forced on every status tick.
                    System.GC.Collect();//clear memory
                }

                lockTimerUpdate = false;//release timer
            }
        }

        /// <summary>
        ///     OPC Timer to the system GUI, visualize the system status.
        /// </summary>
        private void GUI_Timer_Tick(object sender, EventArgs e)
        {
            if (lockTimerGUI == false)
            {
                lockTimerGUI = true; //lock timer

                //refresh OPC title form
                if (OPC_isIconTrayState == false)
                {
                    // The clock and the connected-client count are refreshed only while the window
                    // is not in tray state.
                    GUI_toolStripStatus_Data_Hour.Text = DateTime.Now.ToString();

                    GUI_toolStripStatus_NumberClientsConnected.Text = WtOPCsvr_Library.WtOPCsvr_DLL.NumbrClientConnections().ToString();
                }

                //update server settings
                if (OPC_isStoppedUpdate == false)//if is no client application works with xml file
                {
                    if (OPC_isIconTrayState == false)
                    {
                        //refresh time server 
                        TimeSpan _Time = DateTime.Now.Subtract(OPC_StartTime);
                        // Uptime is shown without zero padding; for example, 1 day, 3 h, 5 min and
                        // 9 s appears as "1 Days (3:5:9)".
                        GUI_dataGridViewStatistics.Rows[2].Cells[1].Value = _Time.Days + " Days (" + _Time.Hours + ":" + _Time.Minutes + ":" + _Time.Seconds + ")";
                    }
                }
                else
                {
                    //refresh start date
                    DateTime NowDate = DateTime.Now;
                    // While stopped, the start time moves to now on every tick. Uptime therefore
                    // counts from the moment the server is started again, and the cell shows
                    // year/month/day (h:m:s) without padding.
                    OPC_StartTime = DateTime.Now;
                    GUI_dataGridViewStatistics.Rows[(Int32)enumGuiStatistics.startTIME].Cells[1].Value = NowDate.Year + "/" + NowDate.Month + "/" + NowDate.Day + " (" + NowDate.Hour + ":" + NowDate.Minute + ":" + NowDate.Second + ")";
                }

                lockTimerGUI = false;//release timer
            }
        }

        /// <summary>
        ///     OPC Timer to the verify the system demo version
        /// </summary>
        private void GUI_Timer_DEMO_Version_Tick(object sender, EventArgs e)
        {
            if (lockTimerDEMOversion == false)
            {
                lockTimerDEMOversion = true; //lock timer

                // The state is set to expired first, so the connection and status timers skip
                // their work and isStateLicense returns false from here on.
                OPC_LicenseState = LicenseState.DEMOversionExpired;

                //close all panels
                if (m_FormViewLicense != null)
                {
                    // The license form is closed, disposed and replaced by a new instance. That
                    // new instance is the one passed to the expiry Message below.
                    m_FormViewLicense.Close();
                    m_FormViewLicense.Dispose();
                    m_FormViewLicense = new ProductActivation.Form_ViewLicense("39433436-4443-4230-2D41-3333332D3435", "45414541-4143-4230-2D39-4539382D3438", "OPC-Milestone-Enterprise");
                }

                if (m_FormAbout != null)
                {
                    m_FormAbout.Close();
                    m_FormAbout.Dispose();
                }

                //close opc panels
                m_FormChangeValue.Close();
                m_FormSystemConfiguration.Close();

                // Stopping the timer makes expiry run once. OPC_Stop sets OPC_isStoppedUpdate, so
                // the other timers stay idle while the dialog is open.
                GUI_Timer_DEMO_Version.Stop();
                OPC_Stop();
                OPC_HideForm();
                OPC_LOG(enumImageLOG.Error, "OPC Server", "DEMO version timeout has expired.");
                Message message = new Message(false, m_FormViewLicense);
                message.setLayout_DEMOversionExpired();
                message.ShowDialog();
                message.Dispose();

                // If the license still reports zero cameras after the dialog, the main form
                // closes. Otherwise ManagerLicense moves to Licensed, and OPC_Start then succeeds
                // because isStateLicense accepts that state.
                if (m_FormViewLicense.getLicenseMaxCamere() == 0)
                {
                    Close();
                }
                else
                {
                    ManagerLicense();
                    OPC_Start();
                }

                lockTimerDEMOversion = false;//release timer
            }
        }


        /// <summary>
        ///     Check the status license
        /// </summary>
        private void ManagerLicense()
        {
            // Zero licensed cameras selects demo mode; any other count selects licensed mode.
            if (m_FormViewLicense.getLicenseMaxCamere() == 0)
                OPC_StartVersionDemo();
            else
                OPC_StartVersionLicensed();
        }

        /// <summary>
        ///     Verify the software started
        /// </summary>
        /// <returns></returns>
        private Boolean isStateLicense()
        {
            // Only Licensed and DEMOversionRunning let OPC_Start proceed; Start,
            // DEMOversionStarting and DEMOversionExpired do not.
            if (OPC_LicenseState == LicenseState.Licensed || OPC_LicenseState == LicenseState.DEMOversionRunning)
                return true;
            else
                return false;
        }

        private void OPC_StartVersionDemo()
        {
            // The title, log entry, dialog and timer start happen only when first entering demo
            // mode. Repeated calls from the status timer go straight to the camera recount.
            if (OPC_LicenseState != LicenseState.DEMOversionRunning)
            {
                this.Text = "OPC-SERVER Milestone - Enterprise <DEMO version>";
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Some required OPC-Milestone-Enterprise licenses are not installed. OPC-Server will run in DEMO version for 2 hours.");

                // DEMOversionStarting covers the time the modal dialog is open; the state becomes
                // DEMOversionRunning only after the dialog is dismissed.
                OPC_LicenseState = LicenseState.DEMOversionStarting;
                Message message = new Message(true, m_FormViewLicense);
                message.setLayout_DEMOversionStart();
                message.ShowDialog();
                message.Dispose();
                OPC_LicenseState = LicenseState.DEMOversionRunning; //demo version 

                // 1000 × 60 × 120 = 7,200,000 ms, so the expiry handler fires 120 minutes after
                // this start.
                GUI_Timer_DEMO_Version.Interval = 1000 * 60 * 120;//2 hours demo time  
                GUI_Timer_DEMO_Version.Start();
            }

            // When reached through ManagerLicense, the licensed maximum is 0. The first configured
            // entity then gives 1 <= 0, which is false, so every entity ends with isLicensed set
            // to false.
            cameraCounterTotalForAllGateway = 0;
            int numberGateway = Convert.ToInt16(OPCInterface.listGateway.Count);
            //multi-gateways
            for (int k = 0; k < numberGateway; k++)
            {
                // Gateway 0 is always examined; the others only when they were configured from
                // XML.
                if (OPCInterface.listGateway[k].boolIsConfiguredFromXML || k == 0)
                {
                    // The entity count is parsed from the XML settings string with
                    // Convert.ToInt16, which throws on text that is not a number or on values
                    // above 32767. Each listEntity must hold at least that many entries.
                    int numberentity = Convert.ToInt16(XMLInterface.objSettings.strNumberGatewayEntityMaxConfigured);
                    //multi-entitys
                    for (int n = 0; n < numberentity; n++)
                    {
                        if (OPCInterface.listGateway[k].listEntity[n].isConfigured)//entity is configured
                        {
                            /*The number of cameras added to the counter of cameras*/
                            cameraCounterTotalForAllGateway++;
                            //Check the number cameras cannot be greater than those licensed
                            int maxcamere = m_FormViewLicense.getLicenseMaxCamere();
                            // Licenses go to configured entities in gateway order, then entity
                            // order, with one counter for all gateways. For example, with a
                            // maximum of 3, entities 0, 2 and 5 of gateway 0 get licenses, and
                            // entity 1 of gateway 1 is the fourth and gets none.
                            if (cameraCounterTotalForAllGateway <= maxcamere)
                            {
                                OPCInterface.listGateway[k].listEntity[n].isLicensed = true;
                                if (LOGdetail == enumLOGdetail.Medium || LOGdetail == enumLOGdetail.High)
                                {
                                    // The camera number in the log is the 1-based entity index
                                    // within its own gateway.
                                    string msg = string.Format("The camera {0} <{1}> is licensed by BRADATO.", n + 1, OPCInterface.listGateway[k].listEntity[n].strName);
                                    OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", msg);
                                }
                            }
                            else
                            {
                                OPCInterface.listGateway[k].listEntity[n].isLicensed = false;
                            }
                        }
                        else//entity isn't configured
                        {
                            OPCInterface.listGateway[k].listEntity[n].isLicensed = false;
                        }
                    }
                }
            }
        }

        private void OPC_StartVersionLicensed()
        {
            // Title, log entry and demo-timer stop happen only on the switch into Licensed state.
            // Stopping the timer cancels a pending demo expiry.
            if (OPC_LicenseState != LicenseState.Licensed)
            {
                this.Text = "OPC-SERVER Milestone - Enterprise";
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Product Licenses are installed correctly. Product Licensed by BRADATO.");
                OPC_LicenseState = LicenseState.Licensed;
                GUI_Timer_DEMO_Version.Stop();
            }

            // The recount matches the demo version. Here the maximum is above zero, so for example
            // with a maximum of 10 the first ten configured entities are licensed and any later
            // ones are not.
            cameraCounterTotalForAllGateway = 0;
            int numberGateway = Convert.ToInt16(OPCInterface.listGateway.Count);
            //multi-gateways
            for (int k = 0; k < numberGateway; k++)
            {
                if (OPCInterface.listGateway[k].boolIsConfiguredFromXML || k == 0)
                {
                    int numberentity = Convert.ToInt16(XMLInterface.objSettings.strNumberGatewayEntityMaxConfigured);
                    //multi-entitys
                    for (int n = 0; n < numberentity; n++)
                    {
                        if (OPCInterface.listGateway[k].listEntity[n].isConfigured)//entity is configured
                        {
                            /*The number of cameras added to the counter of cameras*/
                            cameraCounterTotalForAllGateway++;
                            //Check the number cameras cannot be greater than those licensed
                            int maxcamere = m_FormViewLicense.getLicenseMaxCamere();
                            if (cameraCounterTotalForAllGateway <= maxcamere)
                            {
                                OPCInterface.listGateway[k].listEntity[n].isLicensed = true;
                                if (LOGdetail == enumLOGdetail.Medium || LOGdetail == enumLOGdetail.High)
                                {
                                    string msg = string.Format("The camera {0} <{1}> is licensed by BRADATO.", n + 1, OPCInterface.listGateway[k].listEntity[n].strName);
                                    OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", msg);
                                }
                            }
                            else
                            {
                                OPCInterface.listGateway[k].listEntity[n].isLicensed = false;
                            }
                        }
                        else//entity isn't configured
                        {
                            OPCInterface.listGateway[k].listEntity[n].isLicensed = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     Registers the OPC-Milestone-Enterprise with Windows and OPC +  information update
        /// </summary>
        private void OPC_Register()
        {
            try
            {
                // The registered executable path is the startup folder plus a fixed file name.
                string execPath = Application.StartupPath + "\\OPC-Milestone-Enterprise.exe";
                // A false return and a thrown exception are both logged as errors; the exception
                // detail is not recorded.
                if (WtOPCsvr_Library.WtOPCsvr_DLL.UpdateRegistry(GUID_BRADATO_OPC_MILESTONE.ToByteArray(), OPCInterface.objOPC_Property.strOPC_name, OPCInterface.objOPC_Property.strOPC_description, execPath))
                {
                    OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Registration: " + OPCInterface.objOPC_Property.strOPC_name);
                }
                else
                {
                    OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Registration OPC." + OPCInterface.objOPC_Property.strOPC_name);
                }

            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Registration OPC.");
            }
        }

        /// <summary>
        ///     UnRegisters the OPC-Milestone-Enterprise with Windows and OPC.
        /// </summary>
        private void OPC_UnRegister()
        {
            try
            {
                // Unregistration uses the same GUID and server name as registration. A false
                // return and an exception are logged separately.
                if (WtOPCsvr_Library.WtOPCsvr_DLL.UnregisterServer(GUID_BRADATO_OPC_MILESTONE.ToByteArray(), OPCInterface.objOPC_Property.strOPC_name))
                {
                    OPC_LOG(enumImageLOG.Attention, "WTOPCSvr", "Delete registration: " + OPCInterface.objOPC_Property.strOPC_name);
                }
                else
                {
                    OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Un-Registration OPC." + OPCInterface.objOPC_Property.strOPC_name);
                }
            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Un-Registration OPC.");
            }
        }

        /// <summary>
        ///     Disconnected all OPC users
        /// </summary>
        private void OPC_Disconnect()
        {
            GUI_setIconTrayState(enumIconTrayState.waitDisconnectionClient);
            OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Server Application to request that all Clients gracefully disconnect.");
            //SHUTTING DOWN
            //Tell any clients that the server is shutting down

            try
            {
                // After asking clients to disconnect, the calling thread is blocked for 3 seconds
                // to give them time. When this is called from the form, that thread is the UI
                // thread.
                WtOPCsvr_Library.WtOPCsvr_DLL.RequestDisconnect();
                System.Threading.Thread.Sleep(3000);//delay 3 seconds
            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Event, "WTOPCSvr", "Server Application to request that all Clients gracefully disconnect, no completed.");
            }
        }

        /// <summary>
        ///     Closed the OPC-Milestone-Enterprise
        /// </summary>
        private void OPC_Close()
        {
            // Close() only starts the form's closing; any shutdown work belongs to the form's
            // closing handlers.
            if (MessageBox.Show("Are you sure you want to close the application?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Close();// Close all windows
            }
        }

        /// <summary>
        ///     Put OPC server in start mode.
        /// </summary>
        private void OPC_Start()
        {
            // Nothing happens unless the license is valid or a demo is running. When it runs, the
            // start controls are hidden and the stop controls shown.
            if (isStateLicense())
            {
                GUI_setIconTrayState(enumIconTrayState.play);
                OPC_isStoppedUpdate = false;
                GUI_Button_Start.Visible = false;
                GUI_Button_Pause.Visible = true;
                GUI_startServerToolStripMenuItem.Visible = false;
                GUI_stopServerToolStripMenuItem.Visible = true;
                GUI_startToolStripMenuItem.Visible = false;
                GUI_stopToolStripMenuItem.Visible = true;
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Started... OPC server starts to update the status of MILESTONE GATEWAY and OPC TAGs");
            }
        }

        /// <summary>
        ///     Put OPC server in stop mode.
        /// </summary>
        private void OPC_Stop()
        {
            // Stopping works in any license state. The timers keep ticking but skip their updates
            // while OPC_isStoppedUpdate is true.
            GUI_setIconTrayState(enumIconTrayState.stop);
            OPC_isStoppedUpdate = true;
            GUI_Button_Start.Visible = true;
            GUI_Button_Pause.Visible = false;
            GUI_startServerToolStripMenuItem.Visible = true;
            GUI_stopServerToolStripMenuItem.Visible = false;
            GUI_startToolStripMenuItem.Visible = true;
            GUI_stopToolStripMenuItem.Visible = false;
            OPC_LOG(enumImageLOG.Attention, "OPC Server", "Stopped... OPC server stops to update the status of MILESTONE GATEWAY and OPC TAGs");
        }

        /// <summary>
        ///     The OPC Tags deleted
        /// </summary>
        private void OPC_Tags_Delete()
        {
            // The count is taken once, so RemoveRange removes exactly the tags that were passed to
            // RemoveTag. TagHandle is indexed in step with listTags.
            int numberTags = OPCInterface.listTags.Count;
            //multi-Tags
            for (int i = 0; i < numberTags; i++)
            {
                //delete Tag from OPC group
                try
                {
                    // A failure on one tag is logged and the loop goes on with the next tag.
                    WtOPCsvr_Library.WtOPCsvr_DLL.RemoveTag(TagHandle[i]);
                }
                catch (Exception)
                {
                    OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Deleted all OPC TAG(s) no completed.");
                }
            }

            //clear Tag from OPC list from OPC-Milestone-Enterprise
            try
            {
                OPCInterface.listTags.RemoveRange(0, numberTags);
            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Error, "WTOPCSvr", "Deleted all OPC TAG(s) no completed.");
            }
            // The summary is logged at Medium and High detail.
            if (LOGdetail != enumLOGdetail.Low)
            {
                string msg = string.Format("Deleted {0} OPC TAG(s) successfully.", numberTags);
                OPC_LOG(enumImageLOG.Info, "WTOPCSvr", msg);
            }
        }

        /// <summary>
        /// Initializes the OPC server session, creates the OPC TAGs and starts the updates
        /// </summary>
        private void OPC_Initialization()
        {
            OPC_LOG(enumImageLOG.Info, "OPC Server", "OPC Server Session Initialization");
            // The configured count comes from the XML gateway list; the maximum is parsed from the
            // XML settings string.
            int numberGatewayConfigured = XMLInterface.listGateway.Count;
            int numberGateway = Convert.ToInt16(XMLInterface.objSettings.strNumberGatewayMaxConfigured);
            string msg;

            if (LOGdetail == enumLOGdetail.High)
            {
                msg = string.Format("Number Gateway Configured = {0}, Max. Number Gateway = {1}.", numberGatewayConfigured, numberGateway);
                OPC_LOG(enumImageLOG.Info, "OPC Server", msg);
            }

            // Surplus gateways are removed one by one at position numberGateway. For example, with
            // 5 configured and a maximum of 3, k = 3 and k = 4 each remove index 3, which leaves 3
            // gateways.
            if (numberGatewayConfigured > numberGateway)
            {
                for (int k = 0; k < numberGatewayConfigured; k++)
                {
                    if (k >= numberGateway)
                    {
                        OPCInterface.listGateway.RemoveAt(numberGateway);
                        msg = string.Format("Delete GATEWAY {0}, is possible to manage only {1} GATEWAY(s).", k + 1, numberGateway);
                        OPC_LOG(enumImageLOG.Attention, "OPC Server", msg);
                    }
                }
                numberGatewayConfigured = OPCInterface.listGateway.Count;
                msg = string.Format("Managed {0} GATEWAY(s).", numberGatewayConfigured);
                OPC_LOG(enumImageLOG.Attention, "OPC Server", msg);
            }

            OPC_FirstAccess = false;//Clears all variables ON OPC Server allow configurations change

            WtOPCsvr_Library.WtOPCsvr_DLL.SetVendorInfo("BRADATO OPC Server - Milestone Enterprise");

            #region InitSession_OPC_Milestone

            //InitWTOPCsvr called to initialize the structures associated with the server session
            //and lets you configure some specific information about your server.
            //This function must be called ON order to effiecently use the WTOPCsvr... utility fucntions
            // The session has to be initialized here, before write notification is enabled and
            // tags are created below.
            WtOPCsvr_Library.WtOPCsvr_DLL.InitWTOPCsvr(GUID_BRADATO_OPC_MILESTONE.ToByteArray(), 250);
            #endregion InitSession_OPC_Milestone

            if (LOGdetail == enumLOGdetail.High)
            {
                OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Initiating OPC comunication.");
            }

            //you pass a calback routine that will be called every time a write is performed
            WtOPCsvr_Library.WtOPCsvr_DLL.EnableWriteNotification(WriteCallback, true);

            // Tags are built after the session is set up and write notification is enabled, and
            // before the connection thread reads from the gateways.
            OPC_Tags_Maker(true, false);
            OPC_LOG(enumImageLOG.Info, "OPC Server", "Starting Update System Status");

            // Start MILESTONE reading
            connectionThread = new Thread(MILESTONE_StatusConnection);
            // Assigning connectionThread here is what later lets the connection timer start a
            // replacement thread once this one ends.
            connectionThread.Start();

            // Enable timers
            GUI_Timer_Connection.Enabled = true;
            GUI_Timer_GUI.Enabled = true;
            GUI_Timer_Status.Enabled = true;

            // Start OPC
            OPC_Start();
        }

        /// <summary>
        ///     OPC Update XML data to OPC DATA without control
        /// </summary>
        public void OPC_Update_XMLdata_to_OPCdataWithOutControl()
        {
            try
            {
                // This version passes false to the update, the other passes true. The result is
                // stored before m_Semaphore is signalled, so the waiting thread reads the final
                // value.
                ResultBackgroundUpdate = OPC_Update_XMLdata_to_OPCdata(false);
            }
            catch (Exception)
            {
                ResultBackgroundUpdate = false;
            }
            // The semaphore is set whether or not the update threw, so the waiting thread never
            // blocks; the outcome is in ResultBackgroundUpdate.
            m_Semaphore.Set();
        }

        /// <summary>
        ///     OPC Update XML data to OPC DATA with control
        /// </summary>
        public void OPC_Update_XMLdata_to_OPCdataWithControl()
        {
            try
            {
                ResultBackgroundUpdate = OPC_Update_XMLdata_to_OPCdata(true);
            }
            catch (Exception)
            {
                ResultBackgroundUpdate = false;
            }
            // As above: always signal, and report success or failure through ResultBackgroundUpdate.
            m_Semaphore.Set();
        }

        /// <summary>
        ///     Insert each Gateway into list
        /// </summary>
        /// <param name="i">The index of gateway</param>
        private void OPC_InsertNewGateway(int i)
        {
            //insert a Gateway new
            bool normalgateway = true;
            // A gateway whose description is exactly "EXAMPLE" (case-sensitive) is built with
            // normalgateway set to false.
            if (XMLInterface.listGateway[i].strDescription == "EXAMPLE")
            {
                normalgateway = false;
            }

            OPC_Gateway o = new OPC_Gateway(normalgateway, XMLInterface.listGateway[i].strID, XMLInterface.listGateway[i].strDescription, XMLInterface.listGateway[i].strIP, XMLInterface.listGateway[i].strUserName, XMLInterface.listGateway[i].strPassword);
            // The following listGateway[i] lookups assume the list held exactly i gateways before
            // this Add, so the new gateway lands at index i.
            OPCInterface.listGateway.Add(o);
            // The entity slot count comes from the OPC settings, not from the XML settings used by
            // the license recount.
            int numberEntity = OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured;

            //insert a Entity new
            for (int j = 0; j < numberEntity; j++)
            {
                OPCInterface.listGateway[i].listEntity.Add(new OPC_Entity());
            }
            OPCInterface.listGateway[i].dateLastUpdate = DateTime.Now;

            if (LOGdetail == enumLOGdetail.High)
            {
                string msg = string.Format("Loaded and initialized: GATEWAY[{0}] with max. {1} ENTITY(s), successfully.", i + 1, numberEntity);
                OPC_LOG(enumImageLOG.Info, "OPC Server", msg);
            }
            else if (LOGdetail == enumLOGdetail.Medium)
            {
                // At Medium detail, i + 1 is reported as the number of gateways loaded so far.
                string msg = string.Format("Save XML Configuration into OPC Memory successfully - Configured: {0} GATEWAY(s).", (i + 1).ToString());
                OPC_LOG(enumImageLOG.Info, "OPC Server", msg);
            }
        }
    }
}
