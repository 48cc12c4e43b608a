/*
 * Reloads the running server state from an XML configuration file, and writes the running settings
 * back out to a chosen file. OPC_Update_XMLdata_to_OPCdata does the reload. It pauses the
 * connection work and the GUI timers, loads the file through XMLInterface and copies its settings
 * into OPCInterface. It then resizes or rebuilds the gateway list and restarts or stops the TCP
 * listener. When the static tag limits change or the gateway list is resized, it recreates the OPC
 * tags, and at the end it restarts the timers. OPC_FirstAccess chooses between a full rebuild and
 * an in-place update that keeps existing gateway objects. OPC_LoadConfiguration and
 * OPC_StatusUpdate both end in this reload, and OPC_ExportConfiguration copies OPCInterface values
 * into XMLInterface before saving.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Returns false only when an exception reaches the outer catch. It returns true after a
        /// full reload, after the user declines a change of static limits, and when isStateLicense
        /// fails, because returnValue starts true and nothing else runs. With withControl false, a
        /// change of static limits is accepted without asking.
        /// </summary>
        private bool OPC_Update_XMLdata_to_OPCdata(bool withControl = true)
        {
            bool returnValue = true;
            // Set when the static limits change or the gateway list is resized. It later triggers
            // the full disconnect, tag delete and tag rebuild sequence.
            bool isChangedStaticTagRequest = false;
            if (isStateLicense())
            {
                try
                {
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "Update XML data - Started. XML path:<" + XMLInterface.strPathXMLFile + ">");
                    // Waits at most 10 × 100 ms, about one second, for the connection pass to
                    // release lock_Connection before the configuration is changed under it.
                    int countWhile = 0;
                    while (lock_Connection == true && countWhile < 10)
                    {
                        Thread.Sleep(100);
                        countWhile++;
                    }
                    // If the lock cleared, only the connection timer is stopped. Otherwise a
                    // still-running connection thread is aborted and the lock is cleared by hand.
                    if (lock_Connection == false)
                    {
                        GUI_Timer_Connection.Stop();
                    }
                    else
                    {
                        if (connectionThread != null)
                        {
                            if (connectionThread.IsAlive == true)
                            {
                                lock_Connection = false;
                                connectionThread.Abort();
                            }
                        }
                    }
                    countWhile = 0;
                    GUI_Timer_GUI.Stop();
                    GUI_Timer_Status.Stop();

                    // get data from XML
                    XMLInterface.loadXML();

                    // On a first access there is no running configuration to compare against, so
                    // the check is skipped. The new limits are parsed with Convert.ToInt16, so a
                    // non-numeric value or one above 32767 throws and ends in the outer catch with
                    // a false result.
                    if (OPC_FirstAccess == false)
                    {
                        if (Convert.ToInt16(XMLInterface.objSettings.strNumberGatewayMaxConfigured) != OPCInterface.objSettings.intNumberGatewayMaxConfigured || Convert.ToInt16(XMLInterface.objSettings.strNumberGatewayEntityMaxConfigured) != OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured)
                        {
                            // For example, if the running maximum is 10 gateways and the file says
                            // 12, the limits differ. With withControl true the user is asked, and
                            // with false the change is taken as accepted.
                            if (withControl == true)
                            {
                                if (System.Windows.Forms.MessageBox.Show("ATTENTION! The new configuration includes the change of parameters needed to create the static number of opc tags. If you load the new configuration, the system will stop the server and recreate the tags, then re-enable the functionality. Are you sure you want to change the configuration?", "Question", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                                {
                                    // Declining keeps the running configuration and still reports
                                    // success: the two static limits, already loaded from the new
                                    // file, are set back to the running ones, as the export does.
                                    XMLInterface.objSettings.strNumberGatewayEntityMaxConfigured = OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured.ToString();
                                    XMLInterface.objSettings.strNumberGatewayMaxConfigured = OPCInterface.objSettings.intNumberGatewayMaxConfigured.ToString();
                                    GUI_Timer_GUI.Start();
                                    GUI_Timer_Connection.Start();
                                    GUI_Timer_Status.Start();
                                    return true;
                                }
                                else
                                {
                                    // Accepted, so the tags must be rebuilt once the new limits
                                    // are in place.
                                    isChangedStaticTagRequest = true;
                                }
                            }
                            else
                            {
                                isChangedStaticTagRequest = true;
                            }
                        }
                    }
                    // The combo box text and log line follow the loaded detail level. High gets a
                    // second log line confirming the settings were loaded.
                    LOGdetail = XMLInterface.objSettings.enumLoGDetail;
                    if (LOGdetail == enumLOGdetail.Low)
                    {
                        GUI_comboBox_Detail_LOG.Text = "LOW";
                        OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: LOW detail.");
                    }
                    else if (LOGdetail == enumLOGdetail.Medium)
                    {
                        GUI_comboBox_Detail_LOG.Text = "MEDIUM";
                        OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: MEDIUM detail.");
                    }

                    if (LOGdetail == enumLOGdetail.High)
                    {
                        GUI_comboBox_Detail_LOG.Text = "HIGH";
                        OPC_LOG(enumImageLOG.Info, "Milestone", "Changed the level of detail of the Log: HIGH detail.");
                    }

                    if (LOGdetail == enumLOGdetail.High)
                    {
                        OPC_LOG(enumImageLOG.Info, "Milestone", "Loaded and initialized: SETTINGS, successfully.");
                    }

                    //-----------------------------------------------------------
                    OPCInterface.dateXMLUploaded = XMLInterface.dateXMLUploaded;
                    // Copies the upload date and path so the OPC side reports the file it is now
                    // running from.
                    OPCInterface.strPathXMLFile = XMLInterface.strPathXMLFile;

                    //find the local IPv4 address
                    OPCInterface.HostName = Dns.GetHostName();
                    // Resolves the local host's addresses by name; the foreach below picks the
                    // address to publish.
                    OPCInterface.HostIP = Dns.GetHostAddresses(Dns.GetHostName());
                    foreach (IPAddress ip in OPCInterface.HostIP)
                    {
                        // The first IPv4 address found is used, and HostIPaddress keeps its earlier
                        // value when none exists.
                        if (ip.AddressFamily == AddressFamily.InterNetwork)
                        {
                            OPCInterface.HostIPaddress = ip.ToString();
                            break;
                        }
                    }

                    // From here OPCInterface.objSettings holds the new file's values. Timer
                    // intervals, the tag rebuild and the padding loops below all use these new
                    // limits.
                    OPCInterface.objSettings = new OPC_Settings(XMLInterface.objSettings.strReconnectionFrequency, XMLInterface.objSettings.strStatusUpdate_ms, XMLInterface.objSettings.strNumberGatewayMaxConfigured, XMLInterface.objSettings.strNumberGatewayEntityMaxConfigured);
                    OPCInterface.objOPC_Property = new OPC_Property(XMLInterface.objOPC_Property.strDelimiter, XMLInterface.objOPC_Property.strOPC_name, XMLInterface.objOPC_Property.strOPC_description);

                    int lengthStaticTag = OPCInterface.objSettings.intNumberGatewayMaxConfigured;
                    // The entity count each gateway slot is filled to, for example 20 entities per
                    // gateway if the file sets 20.
                    int lengthStaticSubTag = OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured;
                    {
                        // On later loads the existing gateway objects are kept and updated in
                        // place. On a first access the list is rebuilt from scratch in the else
                        // branch.
                        if (OPC_FirstAccess == false)
                        {
                            // New gateway maximum from the file, used to trim or pad the running
                            // list before the per-index update.
                            int valueMax = Convert.ToInt32(XMLInterface.objSettings.strNumberGatewayMaxConfigured);
                            if (OPCInterface.listGateway.Count > valueMax)
                            {
                                int MaxListSize = OPCInterface.listGateway.Count;
                                isChangedStaticTagRequest = true;
                                try
                                {
                                    int Range = MaxListSize - valueMax;
                                    // Trims the tail. With 12 running gateways and a new maximum
                                    // of 8, Range is 4 and indices 8 to 11 are removed.
                                    OPCInterface.listGateway.RemoveRange(valueMax, Range);
                                }
                                catch (Exception exp)
                                {
                                    OPC_LOG(enumImageLOG.Error, "Milestone", exp.Message);
                                }
                            }
                            else
                            {
                                // Pads up to the new maximum. With 5 running gateways and a
                                // maximum of 8, indices 5, 6 and 7 are added as empty gateways,
                                // each with lengthStaticSubTag entities.
                                for (int countGW = 0; countGW < valueMax; countGW++)
                                {

                                    if (countGW >= OPCInterface.listGateway.Count)
                                    {
                                        isChangedStaticTagRequest = true;
                                        OPCInterface.listGateway.Add(new OPC_Gateway());
                                        for (int countSubTag = 0; countSubTag < lengthStaticSubTag; countSubTag++)
                                        {
                                            OPCInterface.listGateway[countGW].listEntity.Add(new OPC_Entity());
                                        }
                                    }
                                }
                            }

                            // Pairs each file entry with the running slot at the same index. The
                            // list was sized to the maximum above, so the indexing depends on the
                            // file not listing more gateways than its own maximum. An out-of-range
                            // index is not caught by the inner try and ends the reload in the
                            // outer catch.
                            for (int count = 0; count < XMLInterface.listGateway.Count; count++)
                            {
                                //update data in existing list
                                if (XMLInterface.listGateway[count].strIP != OPCInterface.listGateway[count].strIP
                                        || XMLInterface.listGateway[count].strUserName != OPCInterface.listGateway[count].strUserName
                                            || XMLInterface.listGateway[count].strPassword != OPCInterface.listGateway[count].strPassword)
                                {
                                    try
                                    {
                                        bool isConfigChanged = true;
                                        // A description of "EXAMPLE" marks a placeholder entry,
                                        // which is passed to UpdateInit as not configured.
                                        if (XMLInterface.listGateway[count].strDescription == "EXAMPLE")
                                        {
                                            isConfigChanged = false;
                                        }

                                        // The old connection is closed, so the next pass logs in with the new details.
                                        MILESTONE_Disconnected(OPCInterface.listGateway[count]);
                                        OPCInterface.listGateway[count].UpdateInit(isConfigChanged, XMLInterface.listGateway[count].strID, XMLInterface.listGateway[count].strDescription, XMLInterface.listGateway[count].strIP, XMLInterface.listGateway[count].strUserName, XMLInterface.listGateway[count].strPassword);
                                        // Gives the reinitialised gateway lengthStaticSubTag more
                                        // entities in its list.
                                        for (int countSubTag = 0; countSubTag < lengthStaticSubTag; countSubTag++)
                                        {
                                            OPCInterface.listGateway[count].listEntity.Add(new OPC_Entity());
                                        }
                                        // Stamps the slot so the time of its last configuration
                                        // change is recorded.
                                        OPCInterface.listGateway[count].dateLastUpdate = DateTime.Now;
                                    }
                                    catch (Exception exp)
                                    {
                                        OPC_LOG(enumImageLOG.Error, "Milestone", exp.Message);
                                    }
                                }
                                else
                                {
                                    // The gateway keeps its configured state; it turns false when
                                    // the XML entry becomes "EXAMPLE", and true when it stops being one.
                                    bool newStateToConfigured = OPCInterface.listGateway[count].boolIsConfiguredFromXML;
                                    // For example, a slot running as "Cam A" whose file entry now
                                    // reads "EXAMPLE" turns unconfigured. Changing between two
                                    // non-placeholder descriptions keeps the current state.
                                    if (XMLInterface.listGateway[count].strDescription == "EXAMPLE" && OPCInterface.listGateway[count].strDescription != "EXAMPLE")
                                    {
                                        newStateToConfigured = false;
                                    }
                                    else if (XMLInterface.listGateway[count].strDescription != "EXAMPLE" && OPCInterface.listGateway[count].strDescription == "EXAMPLE")
                                    {
                                        newStateToConfigured = true;
                                    }
                                    // Convert.ToInt16 throws on a non-numeric ID, which ends the
                                    // reload in the outer catch.
                                    OPCInterface.listGateway[count].intID = Convert.ToInt16(XMLInterface.listGateway[count].strID);
                                    OPCInterface.listGateway[count].boolIsConfiguredFromXML = newStateToConfigured;
                                    OPCInterface.listGateway[count].strDescription = XMLInterface.listGateway[count].strDescription;
                                    // A larger entity maximum gives the kept gateway its new slots.
                                    while (OPCInterface.listGateway[count].listEntity.Count < lengthStaticSubTag)
                                    {
                                        OPCInterface.listGateway[count].listEntity.Add(new OPC_Entity());
                                    }

                                    OPCInterface.listGateway[count].dateLastUpdate = DateTime.Now;
                                }
                            }

                            // A configured gateway that the file no longer lists becomes an empty slot again.
                            for (int count = XMLInterface.listGateway.Count; count < OPCInterface.listGateway.Count; count++)
                            {
                                // Only configured slots are reset. Trailing slots that are already
                                // empty or placeholders are left as they are.
                                if (OPCInterface.listGateway[count].boolIsConfiguredFromXML)
                                {
                                    MILESTONE_Disconnected(OPCInterface.listGateway[count]);
                                    // The old gateway is disconnected first, then replaced by a
                                    // new empty object so no old connection state carries over.
                                    OPCInterface.listGateway[count] = new OPC_Gateway();
                                    for (int countSubTag = 0; countSubTag < lengthStaticSubTag; countSubTag++)
                                    {
                                        OPCInterface.listGateway[count].listEntity.Add(new OPC_Entity());
                                    }
                                }
                            }
                        }
                        else
                        {
                            // First access: one gateway is inserted per file entry through
                            // OPC_InsertNewGateway, in file order.
                            OPCInterface.listGateway.Clear();
                            for (int count = 0; count < XMLInterface.listGateway.Count; count++)
                            {
                                //add new element
                                OPC_InsertNewGateway(count);
                            }

                            // Pads with empty gateways up to the maximum. With 3 gateways in the
                            // file and a maximum of 10, indices 3 to 9 are added, each with
                            // lengthStaticSubTag entities.
                            for (int count = OPCInterface.listGateway.Count; count < OPCInterface.objSettings.intNumberGatewayMaxConfigured; count++)
                            {
                                OPCInterface.listGateway.Add(new OPC_Gateway());
                                for (int countSubTag = 0; countSubTag < lengthStaticSubTag; countSubTag++)
                                {
                                    OPCInterface.listGateway[count].listEntity.Add(new OPC_Entity());
                                }
                            }
                        }

                        {
                            // These two flags record whether the listener's enable state or port
                            // differs from the file. Only then is a running listener restarted.
                            bool isChangedEnableState = false;
                            bool isChangedPortState = false;
                            if (OPCInterface.objTCPDetector != null)
                            {
                                if (OPCInterface.objTCPDetector.isEnable == XMLInterface.objTCPDetector.getEnable())
                                {
                                    isChangedEnableState = false;
                                }
                                else
                                {
                                    OPCInterface.objTCPDetector.isEnable = XMLInterface.objTCPDetector.getEnable();
                                    isChangedEnableState = true;
                                }

                                if (OPCInterface.objTCPDetector.intPort == Convert.ToInt32(XMLInterface.objTCPDetector.strPort))
                                {
                                    isChangedPortState = false;
                                }
                                else
                                {
                                    OPCInterface.objTCPDetector.intPort = Convert.ToInt32(XMLInterface.objTCPDetector.strPort);
                                    isChangedPortState = true;
                                }
                            }
                            else
                            {
                                // With no detector yet, both count as changed, so the listener
                                // logic below treats this as a first start.
                                isChangedEnableState = true;
                                isChangedPortState = true;
                            }

                            // The detector is always replaced with a new object built from the
                            // file. The flags above are the only record of what changed.
                            OPCInterface.objTCPDetector = new OPC_TCPDetector(XMLInterface.objTCPDetector.getEnable(), XMLInterface.objTCPDetector.strID, XMLInterface.objTCPDetector.strPort);

                            // Given the path of the file that was just loaded.
                            CRYInterface.SetPath(XMLInterface.strPathXMLFile);
                            if (OPCInterface.objTCPDetector.isEnable == true)
                            {
                                // A listener that was never created is started directly. An
                                // existing one is restarted only if the port or enable state
                                // changed, so an unchanged reload leaves open connections alone.
                                if (BRADATO_Host_TCP_Listener == null)
                                {
                                    BRADATO_Host_TCP_Server();
                                }
                                else
                                {
                                    if (isChangedPortState || isChangedEnableState)
                                    {
                                        //close connection
                                        //=================================================
                                        if (BRADATO_Host_TCP_listenThread != null)
                                        {
                                            if (BRADATO_Host_TCP_listenThread.IsAlive == true)
                                            {
                                                // The listen thread is aborted before the listener
                                                // is stopped, and a new server is then started with
                                                // the new settings.
                                                BRADATO_Host_TCP_listenThread.Abort();
                                            }
                                        }

                                        BRADATO_Host_TCP_Listener.Stop();

                                        //=================================================
                                        BRADATO_Host_TCP_Server();
                                    }
                                }
                            }
                            else
                            {
                                // Disabled in the file: the listen thread and the client thread
                                // are aborted if alive, and the listener is stopped if one exists.
                                if (BRADATO_Host_TCP_listenThread != null)
                                {
                                    if (BRADATO_Host_TCP_listenThread.IsAlive == true)
                                    {
                                        BRADATO_Host_TCP_listenThread.Abort();
                                    }
                                }
                                if (BRADATO_Host_clientThread != null)
                                {
                                    if (BRADATO_Host_clientThread.IsAlive == true)
                                    {
                                        BRADATO_Host_clientThread.Abort();
                                    }
                                }
                                if (BRADATO_Host_TCP_Listener != null)
                                {
                                    BRADATO_Host_TCP_Listener.Stop();
                                }
                            }
                            //-----------------------------------------------------------

                            GUI_Timer_GUI.Interval = 1000;
                            GUI_Timer_Connection.Interval = OPCInterface.objSettings.intReconnectionFrequency;
                            GUI_Timer_Status.Interval = OPCInterface.objSettings.intStatusUpdate_ms;
                            if (isChangedStaticTagRequest == true)
                            {
                                // The order matters. Gateways are disconnected and the OPC side is
                                // disconnected before the tags are deleted. Tags are then remade
                                // to the new static sizes, and the tray icon is set back to play.
                                MILESTONE_DisconnectAll();
                                OPC_Disconnect();
                                OPC_Tags_Delete();
                                OPC_Tags_Maker(true, false);
                                GUI_setIconTrayState(enumIconTrayState.play);
                            }
                            if (OPC_FirstAccess == false)
                            {
                                // The tree view is rebuilt only on later loads.
                                OPC_TreeView_Maker();
                            }
                            GUI_label_StatusPathConfiguration.ForeColor = System.Drawing.Color.Chartreuse;
                            GUI_label_StatusPathConfiguration.Text = "Loaded";
                            string pathXML = XMLInterface.strPathXMLFile;
                            // Shows only the file name. For "C:\cfg\site.xml" the label reads
                            // "site.xml". With no backslash LastIndexOf gives -1, so Substring(0)
                            // shows the whole path, and an index of 0 also shows the whole path.
                            int lastindex_PathSeparator = pathXML.LastIndexOf("\\");
                            if (lastindex_PathSeparator != 0)
                            {
                                GUI_label_PathConfiguration.Text = pathXML.Substring(lastindex_PathSeparator + 1);
                            }
                            else
                            {
                                GUI_label_PathConfiguration.Text = pathXML;
                            }
                            // The tooltip keeps the full path, since the label may show only the
                            // file name.
                            GUI_toolTip1.SetToolTip(GUI_label_PathConfiguration, pathXML);
                            GUI_Timer_GUI.Start();
                            GUI_Timer_Connection.Start();
                            GUI_Timer_Status.Start();
                            OPC_LOG(enumImageLOG.Load, "OPC Server", "Update XML data - Completed. XML path:<" + XMLInterface.strPathXMLFile + ">");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Timers are restarted so the server keeps running. Any state already changed
                    // before the exception stays as it is.
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "Update XML data - Failed. XML path:<" + XMLInterface.strPathXMLFile + ">. " + ex.Message);
                    GUI_Timer_GUI.Start();
                    GUI_Timer_Connection.Start();
                    GUI_Timer_Status.Start();
                    returnValue = false;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Reloads from the current XMLInterface path with the default withControl true, so a
        /// change of static limits can still prompt the user. The tree view is refreshed
        /// afterwards.
        /// </summary>
        private void OPC_StatusUpdate()
        {
            if (isStateLicense())
            {
                OPC_Update_XMLdata_to_OPCdata();
                OPC_TreeView_Update();
            }
        }

        private void OPC_LoadConfiguration()
        {
            if (isStateLicense())
            {
                // The chosen path is stored before the reload, so loadXML reads the new file.
                // Cancelling the dialog changes nothing. The reload result is not checked;
                // failures appear only in the log.
                this.GUI_openFileDialog1.InitialDirectory = Application.StartupPath;
                if (this.GUI_openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string FilePathNew = this.GUI_openFileDialog1.FileName;
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "Update XML Configuration File - File Path Selected :" + FilePathNew);
                    XMLInterface.strPathXMLFile = FilePathNew;
                    OPC_Update_XMLdata_to_OPCdata(true);
                }
            }
        }

        /// <summary>
        /// Runs without the license check. The running settings, TCP detector and OPC properties
        /// are copied into XMLInterface, overwriting what the last load put there, and saveXML then
        /// writes to the chosen file.
        /// </summary>
        private void OPC_ExportConfiguration()
        {
            this.GUI_saveFileDialog1.InitialDirectory = Application.StartupPath;
            if (this.GUI_saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string FilePathNew = this.GUI_saveFileDialog1.FileName;
                try
                {
                    // The export path becomes the current configuration path. Later reloads
                    // through OPC_StatusUpdate read this file, even if the save fails.
                    XMLInterface.strPathXMLFile = FilePathNew;
                    // Booleans and integers are written as their ToString text, such as "True" or
                    // "5000", for the file to parse on the next load.
                    XMLInterface.objTCPDetector.strEnable = OPCInterface.objTCPDetector.isEnable.ToString();
                    XMLInterface.objTCPDetector.strID = OPCInterface.objTCPDetector.intID.ToString();
                    XMLInterface.objTCPDetector.strPort = OPCInterface.objTCPDetector.intPort.ToString();
                    XMLInterface.objSettings.strReconnectionFrequency = OPCInterface.objSettings.intReconnectionFrequency.ToString();
                    XMLInterface.objSettings.strStatusUpdate_ms = OPCInterface.objSettings.intStatusUpdate_ms.ToString();
                    XMLInterface.objSettings.strNumberGatewayEntityMaxConfigured = OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured.ToString();
                    XMLInterface.objSettings.strNumberGatewayMaxConfigured = OPCInterface.objSettings.intNumberGatewayMaxConfigured.ToString();
                    XMLInterface.objOPC_Property.strDelimiter = OPCInterface.objOPC_Property.strDelimiter;
                    XMLInterface.objOPC_Property.strOPC_description = OPCInterface.objOPC_Property.strOPC_description;
                    XMLInterface.objOPC_Property.strOPC_name = OPCInterface.objOPC_Property.strOPC_name;

                    XMLInterface.saveXML();
                    OPC_LOG(enumImageLOG.Save, "OPC Server", "Export XML Configuration File Completed. File Path Selected :" + FilePathNew);
                }
                catch (Exception)
                {
                    // A failed export is only logged. No exception leaves the method, and the path
                    // change above is kept.
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "Export XML Configuration File - Failed. File Path Selected :" + FilePathNew);
                }
            }
        }
    }
}
