/*
 * Connects the form to one or more VideoOS Central servers and to a local TCP command port, and
 * keeps the per-gateway entity state in OPCInterface in step with both. A connection pass in
 * MILESTONE_StatusConnection opens a Central proxy for each gateway that is neither connected nor
 * connecting. It subscribes that proxy's events and seeds camera entities through
 * MILESTONE_InitEntity, which passes each device status to MILESTONE_EventManager. Central events
 * arrive on worker threads and are re-posted onto the UI thread with BeginInvoke before they read
 * or change the gateway lists. The command methods and MILESTONE_EventManager finish by refreshing
 * the OPC tags and the tree view.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

using VideoOS.Platform;
using VideoOS.Platform.SDK;
using VideoOS.Platform.SDK.Proxy.Central;



namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        #region Delegate

        /// <summary>
        /// Each delegate matches the signature of a handler, so that a call arriving on a worker
        /// thread can be queued onto the form's UI thread with BeginInvoke. The three Central event
        /// handlers below use theirs in this way.
        /// </summary>
        private delegate void ConnectionStateChangedDelegate(object sender, VideoOS.Platform.SDK.Config.ConnectionStateChangedEventArgs ex);
        private delegate void DeviceEventDelegate(object sender, VideoOS.Platform.SDK.Proxy.Central.Central.DeviceEventArgs ex);
        private delegate void SystemInfoUpdatedDelegate(object sender, VideoOS.Platform.SDK.Proxy.Central.Central.SystemStatusEventArgs ex);
        private delegate void DelegateOPC_LOGnormal(enumImageLOG type, string source, string messaggio);
        private delegate void DelegateOPC_LOG(DateTime dateTime, enumImageLOG type, string source, string messaggio);
        private delegate void DelegateOPC_TreeViewMaker();
        private delegate void DelegateOPC_TreeViewUpdate();


        #endregion

        #region GUI - OPC Tag Maker

        /// <summary>
        /// Refreshes the existing tags by calling OPC_Tags_Maker with false as its first argument.
        /// After a gateway connects, the rebuild instead deletes all tags and passes true. Every
        /// caller in this file passes true for _isAllTagUpdate.
        /// </summary>
        private void OPC_Tags_Update(bool _isAllTagUpdate)
        {

            OPC_Tags_Maker(false, _isAllTagUpdate);
        }

        #endregion

        #region OPC Command Interface

        /// <summary>
        /// Stops GUI_Timer_Connection and applies NewValue only when it lies within the inclusive
        /// range of the two Config constants. The timer is restarted on every path, so a rejected
        /// value leaves the previous interval running. For example, a value one above the maximum
        /// is logged as Attention, and neither the setting nor the timer changes. The tags and tree
        /// view are refreshed afterwards even when the value was rejected.
        /// </summary>
        public void OPC_CommandChangeReconnectionFrequency(int NewValue)
        {
            try
            {
                GUI_Timer_Connection.Stop();
                if ((NewValue >= Config._NUM_MIN_GATEWAY_NUM_RECONNECTION_ATTEMPTS) && (NewValue <= Config._NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS))
                {
                    OPC_LOG(enumImageLOG.Activity, "OPC Server", "COMMAND: Change Reconnection frequency from " + OPCInterface.objSettings.intReconnectionFrequency + "s to " + NewValue + "s.");
                    // The setting is stored first and the timer interval is read back from it, so
                    // the two hold the same value.
                    OPCInterface.objSettings.intReconnectionFrequency = NewValue;
                    GUI_Timer_Connection.Interval = OPCInterface.objSettings.intReconnectionFrequency;
                }
                else
                {
                    OPC_LOG(enumImageLOG.Attention, "OPC Server", "COMMAND failed: Reconnection frequency is without range. Value [" + NewValue + "] range [" + Config._NUM_MIN_GATEWAY_NUM_RECONNECTION_ATTEMPTS + " to " + Config._NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS + "].");
                }
            }
            catch (Exception)
            {
                // Any exception while changing the value is reported with the same out-of-range
                // message as a rejected value.
                OPC_LOG(enumImageLOG.Attention, "OPC Server", "COMMAND failed: Reconnection frequency is without range. Value [" + NewValue + "] range [" + Config._NUM_MIN_GATEWAY_NUM_RECONNECTION_ATTEMPTS + " to " + Config._NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS + "].");
            }
            // Restarted outside the try, so the timer runs again whether the value was applied,
            // rejected or threw.
            GUI_Timer_Connection.Start();

            OPC_Tags_Update(true);
            OPC_TreeView_Update();
        }

        /// <summary>
        /// Follows the same pattern as OPC_CommandChangeReconnectionFrequency, applied to
        /// GUI_Timer_Status and intStatusUpdate_ms with the status-update range constants. The
        /// timer is restarted on every path, and a rejected or failing value keeps the old
        /// interval.
        /// </summary>
        public void OPC_CommandChangeSystemUpdate(int NewValue)
        {
            try
            {
                GUI_Timer_Status.Stop();
                if ((NewValue >= Config._NUM_MIN_GATEWAY_SYSTEM_STATUS_UPDATE) && (NewValue <= Config._NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE))
                {
                    OPC_LOG(enumImageLOG.Activity, "OPC Server",  "COMMAND: Change Status Update from " + OPCInterface.objSettings.intStatusUpdate_ms + "s to " + NewValue + "s.");
                    OPCInterface.objSettings.intStatusUpdate_ms = NewValue;
                    GUI_Timer_Status.Interval = OPCInterface.objSettings.intStatusUpdate_ms;
                }
                else
                {
                    OPC_LOG(enumImageLOG.Attention, "OPC Server", "COMMAND failed: Status Update is without range. Value [" + NewValue + "] range [" + Config._NUM_MIN_GATEWAY_SYSTEM_STATUS_UPDATE + " to " + Config._NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE + "].");
                }
            }
            catch (Exception)
            {
                OPC_LOG(enumImageLOG.Attention, "OPC Server", "COMMAND failed: Status Update is without range. Value [" + NewValue + "] range [" + Config._NUM_MIN_GATEWAY_SYSTEM_STATUS_UPDATE + " to " + Config._NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE + "].");
            }
            GUI_Timer_Status.Start();
            OPC_Tags_Update(true);
            OPC_TreeView_Update();
        }

        /// <summary>
        /// Records ResetMotion on the entity. For a camera whose motion is Started, it also sets
        /// motion to Stopped and state to StopMotionDetector. Indices are zero-based and are not
        /// range-checked, so an out-of-range index throws to the caller. Log messages show them
        /// one-based: gateway index 0 and entity index 2 appear as GATEWAY [1] CAMERA [3].
        /// </summary>
        public void OPC_CommandResetMotion(int IndexGateway, int IndexEntity)
        {

            #region License

            // An expired demo or a suspended license ends the command before any field changes,
            // with no log entry and no view refresh.
            if (((OPC_LicenseState == LicenseState.DEMOversionExpired) || (OPC_LicenseState == LicenseState.Suspended)))
            {
                return;
            }

            #endregion

            // The command value is written before the type check, so a non-camera entity also
            // records ResetMotion while its state stays as it was.
            OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intCommand = enumEntityValueCommand.ResetMotion;

            if ((OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intType == enumEntityValueType.Camera))
            {
                if ((OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intMotionStarted == enumEntityValueMotion.Started))
                {
                    OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intMotionStarted = enumEntityValueMotion.Stopped;
                    OPCInterface.listGateway[IndexGateway].listEntity[IndexEntity].intState = enumEntityValueState.StopMotionDetector;
                    OPC_LOG(enumImageLOG.Activity, "OPC Server", "GATEWAY [" + (IndexGateway + 1) + "] CAMERA [" + (IndexEntity + 1) + "]. COMMAND: Reset Motion.");
                }
                else
                {
                    // Any camera whose motion is not Started, including Unknown, only gets a Debug
                    // entry.
                    OPC_LOG(enumImageLOG.Debug, "OPC Server", "GATEWAY [" + (IndexGateway + 1) + "] CAMERA [" + (IndexEntity + 1) + "]. COMMAND: Failed Reset Motion, the state is already stopped.");
                }
            }
            else
            {
                OPC_LOG(enumImageLOG.Debug, "OPC Server", "GATEWAY [" + (IndexGateway + 1) + "] ENTITY [" + (IndexEntity + 1) + "] is not a CAMERA. COMMAND: Failed Reset Motion.");
            }

            // The refresh runs on every path past the license check, including the failed ones.
            OPC_Tags_Update(true);
            OPC_TreeView_Update();
        }

        #endregion

        #region Milestone Connection

        /// <summary>
        /// Applies MILESTONE_Disconnected to every gateway in list order, whether or not it is
        /// configured from XML.
        /// </summary>
        private void MILESTONE_DisconnectAll()
        {
            for (int i = 0; i < OPCInterface.listGateway.Count; i++)
            {
                MILESTONE_Disconnected(OPCInterface.listGateway[i]);
            }
        }

        /// <summary>
        /// Closes the gateway's Central proxy when it is connected, and resets the gateway and
        /// every entity it holds to a disconnected runtime state. Identity fields such as GUID,
        /// name, type, intID and isLicensed are not touched, so a later reconnection can find the
        /// same entities by GUID.
        /// </summary>
        private void MILESTONE_Disconnected(OPC_Gateway _OPC_Gateway)
        {
            try
            {
                if (_OPC_Gateway.objCentral != null)
                {
                    // A proxy in any state other than Connected is not closed here. The object
                    // reference is kept until the connection pass replaces it.
                    if (_OPC_Gateway.objCentral.ConnectionState == VideoOS.Platform.SDK.Config.ConnectStates.Connected)
                    {
                        _OPC_Gateway.objCentral.Close();
                    }
                }

                _OPC_Gateway.boolIsLogged = false;
                _OPC_Gateway.intConnectionState = enumGatewayValueConnection.Disconnected;

                // Removes the subscribed event ids from the end backwards, which empties the list
                // without shifting the remaining items on each removal.
                for (int i = _OPC_Gateway.listSubscribeTheseEventIds.Count - 1; i >= 0; i--)
                {
                    _OPC_Gateway.listSubscribeTheseEventIds.RemoveAt(i);
                }

                // Only runtime fields are reset, so every entity of the gateway reads as
                // disconnected until a new device status arrives through MILESTONE_EventManager.
                for (int j = 0; j < _OPC_Gateway.listEntity.Count; j++)
                {
                    _OPC_Gateway.listEntity[j].intConnected = enumEntityValueConnection.Disconnected;
                    _OPC_Gateway.listEntity[j].intCommand = enumEntityValueCommand.Unknown;
                    _OPC_Gateway.listEntity[j].intMotionStarted = enumEntityValueMotion.Unknown;
                    _OPC_Gateway.listEntity[j].intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
                    _OPC_Gateway.listEntity[j].intRecordingStarted = enumEntityValueRecording.Unknown;
                    _OPC_Gateway.listEntity[j].intState = enumEntityValueState.Disconnected;
                }
            }
            catch
            {
                // Failures here are written to the log file only when LOGdetail is High; otherwise
                // they pass silently.
                if (LOGdetail == enumLOGdetail.High)
                {
                    OPC_LOGOnFile(enumImageLOG.Error, "OPC Server", "GATEWAY [" + _OPC_Gateway.strIP + "] : Failed Close.");
                }
            }
        }


        /// <summary>
        /// Runs one connection pass over the gateways, with lock_Connection as a re-entry flag: a
        /// call that finds it set skips straight to the final abort. Gateway 0 is always handled;
        /// the others only when boolIsConfiguredFromXML is true. A connected gateway is simply
        /// marked Connected. One that is neither connected nor connecting is reset and given a new
        /// Central proxy. If Open leaves that proxy connected, its cameras are loaded and all tags
        /// are rebuilt.
        /// </summary>
        private void MILESTONE_StatusConnection()
        {
            if (lock_Connection == false)
            {
                lock_Connection = true;
                try
                {
                    int numGateway = OPCInterface.listGateway.Count;
                    // The count is read once, so the loop covers the gateways present when the
                    // pass starts.
                    for (int h = 0; h < numGateway; h++)
                    {
                        if (OPCInterface.listGateway[h].boolIsConfiguredFromXML == true || h == 0)
                        {
                            // Null is tested before ConnectionState, so a gateway that never had a
                            // proxy goes to the reconnect branch without throwing.
                            if (OPCInterface.listGateway[h].objCentral != null && OPCInterface.listGateway[h].objCentral.ConnectionState == VideoOS.Platform.SDK.Config.ConnectStates.Connected)
                            {
                                OPCInterface.listGateway[h].intConnectionState = enumGatewayValueConnection.Connected;
                            }
                            else
                            {
                                // A gateway in Connecting state matches neither branch and is left
                                // alone, so an attempt already under way is not replaced by a new
                                // proxy.
                                if (OPCInterface.listGateway[h].objCentral == null ||
                                (OPCInterface.listGateway[h].objCentral.ConnectionState != VideoOS.Platform.SDK.Config.ConnectStates.Connecting &&
                                OPCInterface.listGateway[h].objCentral.ConnectionState != VideoOS.Platform.SDK.Config.ConnectStates.Connected))
                                {
                                    // Resets the gateway state and clears its subscriptions before
                                    // the old proxy reference is overwritten below.
                                    MILESTONE_Disconnected(OPCInterface.listGateway[h]);

                                    if (OPCInterface.listGateway[h].strIP.StartsWith("http://") != true)
                                    {
                                        OPCInterface.listGateway[h].strIP = "http://" + OPCInterface.listGateway[h].strIP;
                                    }

                                    string ipServer = OPCInterface.listGateway[h].strIP;
                                    string user = OPCInterface.listGateway[h].strUserName;
                                    string pass = OPCInterface.listGateway[h].strPassword;

                                    try
                                    {
                                        // Handlers are attached before Open is called, with
                                        // SystemInfoUpdateInterval held at 0 while they are added
                                        // and set to 1 afterwards.
                                        OPCInterface.listGateway[h].objCentral = new VideoOS.Platform.SDK.Proxy.Central.Central(ipServer, user, pass);
                                        OPCInterface.listGateway[h].objCentral.SystemInfoUpdateInterval = 0;
                                        OPCInterface.listGateway[h].objCentral.SystemStatusUpdated += new VideoOS.Platform.SDK.Proxy.Central.Central.SystemStatusEventHandler(Central_SystemInfoUpdated);
                                        OPCInterface.listGateway[h].objCentral.ConnectionStateChanged += new VideoOS.Platform.SDK.Config.ConnectionStateChangedEventHandler(Central_ConnectionStateChanged);
                                        OPCInterface.listGateway[h].objCentral.DeviceEvent += new VideoOS.Platform.SDK.Proxy.Central.Central.DeviceEventHandler(Central_DeviceEvent);
                                        OPCInterface.listGateway[h].objCentral.SystemInfoUpdateInterval = 1;

                                        OPCInterface.listGateway[h].objCentral.Open();

                                        OPC_LOG(enumImageLOG.Info, "Milestone", "Connection in progress GATEWAY [" + (h + 1) + "]: [Connection to Central Server " + ipServer + "]");

                                        // Devices are read here only when the state is Connected
                                        // right after Open. In any other state the pass moves on,
                                        // leaving the gateway to Central_ConnectionStateChanged
                                        // and later passes.
                                        if (OPCInterface.listGateway[h].objCentral.ConnectionState == VideoOS.Platform.SDK.Config.ConnectStates.Connected)
                                        {
                                            // The license counter restarts before this gateway's
                                            // cameras are counted by MILESTONE_InitEntity.
                                            cameraCounterTotalForAllGateway = 0;

                                            OPC_LOG(enumImageLOG.Info, "Milestone", "ConnectedGATEWAY [" + (h + 1) + "]:  [Connected to Central Server " + ipServer + "]");
                                            // id is passed unchanged as 0; MILESTONE_InitEntity
                                            // discards the value and looks the entity up by GUID
                                            // instead.
                                            int id = 0;
                                            foreach (VideoOS.Platform.SDK.Proxy.Central.Central.CentralDevice tmpDevice in
                                                OPCInterface.listGateway[h].objCentral.Devices)
                                            {
                                                OPC_LOG(enumImageLOG.Event, "Milestone", "GATEWAY [" + (h + 1) + "]: " + tmpDevice.Name + ": " + (tmpDevice.DeviceType).ToString() + ": " + (tmpDevice.DeviceStatus).ToString());

                                                // Only Camera devices become entities; other device
                                                // types are logged and skipped.
                                                if (tmpDevice.DeviceType == VideoOS.Platform.SDK.Proxy.Central.Central.DeviceType.Camera)
                                                {
                                                    // tmpDevice.guid is parsed into a Guid. A malformed
                                                    // value throws and lands in the catch below, which
                                                    // marks the gateway disconnected.
                                                    Guid guidTmp = new Guid(tmpDevice.guid);
                                                    MILESTONE_InitEntity(guidTmp, h, id, enumEntityValueType.Camera, tmpDevice.Name, tmpDevice.DeviceStatus);
                                                }
                                            }

                                            // Tags are deleted and rebuilt with true as the first
                                            // argument only after all cameras of this gateway are
                                            // in place.
                                            OPC_Tags_Delete();
                                            OPC_Tags_Maker(true, false);
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        // Any failure while creating, subscribing or opening the
                                        // proxy resets the gateway again and logs it at Debug
                                        // level, leaving it for the next pass.
                                        MILESTONE_Disconnected(OPCInterface.listGateway[h]);
                                        OPC_LOG(enumImageLOG.Debug, "Milestone", "GATEWAY" + "[" + (h + 1) + "]: " + OPCInterface.listGateway[h].strDescription + "Disconnected");
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {

                    // Errors outside the per-gateway try are logged to file only at High detail
                    // and otherwise ignored.
                    if (LOGdetail == enumLOGdetail.High)
                    {
                        OPC_LOGOnFile(enumImageLOG.Error, "OPC Server", "Connection Gateways Failed.");
                    }
                }
                // Cleared after the catch, so a failing pass does not block later passes.
                lock_Connection = false;
            }
            // connectionThread is aborted after every call, including one that skipped the pass
            // because lock_Connection was set.
            connectionThread.Abort();
        }

        #endregion

        #region Milestone Event

        /// <summary>
        /// Maps a proxy's state change onto its gateway. The handler first re-posts itself to the
        /// UI thread, so the gateway list is read and written there. The gateway is found by
        /// comparing sender with each objCentral by reference, under the same gateway filter as the
        /// connection pass. A sender matching no gateway, such as a proxy that has since been
        /// replaced, is ignored.
        /// </summary>
        private void Central_ConnectionStateChanged(object sender, VideoOS.Platform.SDK.Config.ConnectionStateChangedEventArgs e)
        {

            if (InvokeRequired == true)
            {
                // BeginInvoke queues the call and returns at once; the queued call finds
                // InvokeRequired false and runs the body.
                BeginInvoke(new ConnectionStateChangedDelegate(Central_ConnectionStateChanged), sender, e);
                return;
            }

            for (int h = 0; h < OPCInterface.listGateway.Count; h++)
            {
                if (OPCInterface.listGateway[h].boolIsConfiguredFromXML == true || h == 0)
                {
                    if (sender == OPCInterface.listGateway[h].objCentral)
                    {
                        OPC_LOG(enumImageLOG.Event, "Milestone", "GATEWAY[" + (h + 1) + "]: " + OPCInterface.listGateway[h].strDescription + " " + (e.ConnectionState).ToString());
                        // Connecting leaves intConnectionState as it was; any state other than
                        // Connected or Connecting sets Disconnected.
                        if (e.ConnectionState == VideoOS.Platform.SDK.Config.ConnectStates.Connected)
                        {
                            OPCInterface.listGateway[h].intConnectionState = enumGatewayValueConnection.Connected;
                        }
                        else if (e.ConnectionState == VideoOS.Platform.SDK.Config.ConnectStates.Connecting)
                        {
                        }
                        else
                        {
                            OPCInterface.listGateway[h].intConnectionState = enumGatewayValueConnection.Disconnected;
                        }
                        // Stops at the first gateway that owns the sender.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Updates one camera entity from a device event. After marshalling to the UI thread, the
        /// handler finds the gateway whose objCentral is the sender and logs the event with the
        /// event's own timestamp. For a Camera device it looks up the entity by GUID, sets
        /// isLicensed from the camera counter and the license maximum, then passes the status to
        /// MILESTONE_EventManager. A camera whose GUID is not in the gateway's list gives index -1.
        /// The exception this causes is swallowed by the empty catch, so that event updates no
        /// entity.
        /// </summary>
        private void Central_DeviceEvent(object sender, VideoOS.Platform.SDK.Proxy.Central.Central.DeviceEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new DeviceEventDelegate(Central_DeviceEvent), sender, e);
                return;
            }

            try
            {
                cameraCounterTotalForAllGateway = 0;
                for (int h = 0; h < OPCInterface.listGateway.Count; h++)
                {
                    if (OPCInterface.listGateway[h].boolIsConfiguredFromXML == true || h == 0)
                    {
                        if (sender == OPCInterface.listGateway[h].objCentral)
                        {

                            Guid guidTmp = new Guid(e.Device.guid);
                            OPC_LOG(e.Time, enumImageLOG.Event, "Milestone", "GATEWAY[" + (h + 1) + "]: " + e.Device.Name + ": " + (e.Device.DeviceType).ToString() + ": "
                                                        + (e.Device.DeviceStatus).ToString());

                            if (e.Device.DeviceType == VideoOS.Platform.SDK.Proxy.Central.Central.DeviceType.Camera)
                            {

                                int idIndex = OPCInterface.listGateway[h].getIndexListEntityByGuid(guidTmp);


                                #region License Check
                                // The license maximum is requested again on every event, so a
                                // change to it applies from the next event on.
                                int MaxCamere = m_FormViewLicense.getLicenseMaxCamere();


                                if (cameraCounterTotalForAllGateway <= MaxCamere)
                                {
                                    cameraCounterTotalForAllGateway++;
                                    OPCInterface.listGateway[h].listEntity[idIndex].isLicensed = true;
                                    if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                                    {
                                        string Message1 = String.Format("The camera {0} <{1}> is licensed by S4S.", (idIndex + 1), OPCInterface.listGateway[h].listEntity[idIndex].strName);
                                        OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", Message1);
                                    }
                                }
                                else
                                {
                                    OPCInterface.listGateway[h].listEntity[idIndex].isLicensed = false;
                                }
                                #endregion

                                // Called after isLicensed is set, so the views refreshed by
                                // MILESTONE_EventManager show the new license flag.
                                MILESTONE_EventManager(e.Device.DeviceStatus, h, idIndex);
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-posts itself onto the UI thread like the other handlers; once there it does no
        /// further work, so system status updates are received but not applied.
        /// </summary>
        private void Central_SystemInfoUpdated(object sender, VideoOS.Platform.SDK.Proxy.Central.Central.SystemStatusEventArgs e)
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new SystemInfoUpdatedDelegate(Central_SystemInfoUpdated), sender, e);
                return;
            }
        }

        #endregion

        #region Milestone Init Camera

        /// <summary>
        /// Creates or refreshes the entity for one camera of gateway iGateway, discarding the
        /// incoming iEntity in favour of a GUID lookup. A known GUID keeps its slot and intID and
        /// has its type, name and configured flag refreshed. An unknown GUID takes the first empty
        /// slot and the first free ID for its type. Every path sets isLicensed from
        /// cameraCounterTotalForAllGateway and the license maximum, then calls
        /// MILESTONE_EventManager with the device status.
        /// </summary>
        private void MILESTONE_InitEntity(Guid guid, int iGateway, int iEntity, enumEntityValueType type, String Name, VideoOS.Platform.SDK.Proxy.Central.Central.DeviceStatus DeviceStatus)
        {

            iEntity = OPCInterface.listGateway[iGateway].getIndexListEntityByGuid(guid);

            if (iEntity == -1)//Não existe na lista
            {

                // getFirstEmptyPosition returns -2 when the gateway has no free slot; the camera
                // is then only logged and gets no entity.
                int newIdIndex = OPCInterface.listGateway[iGateway].getFirstEmptyPosition();

                if (newIdIndex != -2)
                {
                    OPCInterface.listGateway[iGateway].listEntity[newIdIndex].intType = type;
                    // intID comes from getFirstIDFromTypeEntityNoInserted, which is called after
                    // intType is set on the slot but before the GUID and name are written.
                    OPCInterface.listGateway[iGateway].listEntity[newIdIndex].intID =
                        OPCInterface.listGateway[iGateway].getFirstIDFromTypeEntityNoInserted(type);
                    OPCInterface.listGateway[iGateway].listEntity[newIdIndex].isConfigured = true;
                    OPCInterface.listGateway[iGateway].listEntity[newIdIndex].GUID = guid;
                    OPCInterface.listGateway[iGateway].listEntity[newIdIndex].strName = Name;




                    #region License Check
                    int MaxCamere = m_FormViewLicense.getLicenseMaxCamere();


                    // With a maximum of 4 and 3 cameras already counted, this camera is licensed
                    // and the counter becomes 4. The next new camera finds 4 < 4 false and is
                    // marked unlicensed. The counter grows only when a camera is licensed.
                    if (cameraCounterTotalForAllGateway < MaxCamere)
                    {
                        cameraCounterTotalForAllGateway++;
                        OPCInterface.listGateway[iGateway].listEntity[newIdIndex].isLicensed = true;
                        if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                        {
                            string Message1 = String.Format("The camera {0} <{1}> is licensed by S4S.", (newIdIndex + 1), OPCInterface.listGateway[iGateway].listEntity[newIdIndex].strName);
                            OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", Message1);
                        }
                    }
                    else
                    {
                        OPCInterface.listGateway[iGateway].listEntity[newIdIndex].isLicensed = false;
                    }
                    #endregion

                    // The new slot index, not the discarded iEntity, is what
                    // MILESTONE_EventManager updates.
                    MILESTONE_EventManager(DeviceStatus, iGateway, newIdIndex);
                }
                else
                {
                    OPC_LOG(enumImageLOG.Attention, "Milestone", "" + Name + " no inserted into OPC and it is not considered!! Increase the number of entity for gateway.");
                }
            }
            else
            {
                OPCInterface.listGateway[iGateway].listEntity[iEntity].intType = type;
                OPCInterface.listGateway[iGateway].listEntity[iEntity].isConfigured = true;
                OPCInterface.listGateway[iGateway].listEntity[iEntity].GUID = guid;
                OPCInterface.listGateway[iGateway].listEntity[iEntity].strName = Name;


                #region License Check
                int MaxCamere = m_FormViewLicense.getLicenseMaxCamere();

                // An already known camera is counted and licensed while the counter is at most the
                // maximum.
                if (cameraCounterTotalForAllGateway <= MaxCamere)
                {
                    cameraCounterTotalForAllGateway++;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].isLicensed = true;
                    if ((LOGdetail == enumLOGdetail.Medium) || (LOGdetail == enumLOGdetail.High))
                    {
                        string Message1 = String.Format("The camera {0} <{1}> is licensed by S4S.", (iEntity + 1), OPCInterface.listGateway[iGateway].listEntity[iEntity].strName);
                        OPC_LOGOnFile(enumImageLOG.Info, "OPC Server", Message1);
                    }
                }
                else
                {
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].isLicensed = false;
                }
                #endregion

                MILESTONE_EventManager(DeviceStatus, iGateway, iEntity);
            }
        }

        #endregion

        #region Milestone Event Manager

        /// <summary>
        /// Translates a Central device status into the entity's connection, state and motion
        /// fields, then stamps the gateway's dateLastUpdate and refreshes all tags and the tree
        /// view. A negative index, such as -1 from a failed GUID lookup, skips the whole call.
        /// Unknown and Critical mean disconnected with unknown motion, OK and Warning mean
        /// connected with motion stopped, and ForwardLocked means connected with motion started.
        /// Any other status leaves the fields unchanged but still updates the timestamp and the
        /// views.
        /// </summary>
        private void MILESTONE_EventManager(VideoOS.Platform.SDK.Proxy.Central.Central.DeviceStatus DeviceStatus, int iGateway, int iEntity)
        {
            if (iGateway >= 0 && iEntity >= 0)
            {
                if (DeviceStatus == VideoOS.Platform.SDK.Proxy.Central.Central.DeviceStatus.Unknown)
                {
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intConnected = enumEntityValueConnection.Disconnected;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intState = enumEntityValueState.Disconnected;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intMotionStarted = enumEntityValueMotion.Unknown;
                }
                else if (DeviceStatus == VideoOS.Platform.SDK.Proxy.Central.Central.DeviceStatus.OK)
                {
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intConnected = enumEntityValueConnection.Connected;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intState = enumEntityValueState.Connected;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intMotionStarted = enumEntityValueMotion.Stopped;
                }
                else if (DeviceStatus == VideoOS.Platform.SDK.Proxy.Central.Central.DeviceStatus.Warning)
                {
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intConnected = enumEntityValueConnection.Connected;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intState = enumEntityValueState.Connected;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intMotionStarted = enumEntityValueMotion.Stopped;
                }
                else if (DeviceStatus == VideoOS.Platform.SDK.Proxy.Central.Central.DeviceStatus.Critical)
                {
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intConnected = enumEntityValueConnection.Disconnected;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intState = enumEntityValueState.Disconnected;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intMotionStarted = enumEntityValueMotion.Unknown;
                }
                else if (DeviceStatus == VideoOS.Platform.SDK.Proxy.Central.Central.DeviceStatus.ForwardLocked)
                {
                    // ForwardLocked is the only status here that sets motion to Started, which is
                    // the condition OPC_CommandResetMotion checks before it clears motion.
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intConnected = enumEntityValueConnection.Connected;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intMotionStarted = enumEntityValueMotion.Started;
                    OPCInterface.listGateway[iGateway].listEntity[iEntity].intState = enumEntityValueState.StartMotionDetector;
                }
                OPCInterface.listGateway[iGateway].dateLastUpdate = DateTime.Now;

                // During the initial device loop this runs once per camera, so tags and tree are
                // refreshed per camera before the full rebuild in MILESTONE_StatusConnection.
                OPC_Tags_Update(true);
                OPC_TreeView_Update();
            }
        }

        #endregion

        #region S4S TCP Connection

        /// <summary>
        /// Stops the command listener and aborts the listen thread and the most recently started
        /// client thread. BRADATO_Host_isConnected is cleared on both success and failure. Only the
        /// last accepted client's thread is held in BRADATO_Host_clientThread, so that thread is
        /// the one aborted here.
        /// </summary>
        public void BRADATO_Host_TCP_Server_Disconnect()
        {
            try
            {
                if (BRADATO_Host_TCP_Listener != null)
                {
                    // Stopping the listener first makes a blocked AcceptTcpClient in the listen
                    // thread throw, which ends that loop even before the abort.
                    BRADATO_Host_TCP_Listener.Stop();
                    if (BRADATO_Host_TCP_listenThread != null && BRADATO_Host_TCP_listenThread.IsAlive)
                    {
                        BRADATO_Host_TCP_listenThread.Abort();
                    }
                    if (BRADATO_Host_clientThread != null && BRADATO_Host_clientThread.IsAlive)
                    {
                        BRADATO_Host_clientThread.Abort();
                    }
                }
                BRADATO_Host_isConnected = false;
                // Logged as Attention even on a normal stop.
                OPC_LOG(enumImageLOG.Attention, "OPC Server", "Stop Detector Server - Port:" + OPCInterface.objTCPDetector.intPort);
            }
            catch (Exception)
            {
                BRADATO_Host_isConnected = false;
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Failed Stoping Detector Server - Port:" + OPCInterface.objTCPDetector.intPort);
            }
        }

        /// <summary>
        /// Starts, or restarts, the command listener on OPCInterface.objTCPDetector.intPort for all
        /// local interfaces. Any previous listener and its threads are stopped first, so calling
        /// this twice does not leave two listeners. The socket is bound inside the listen thread,
        /// so a busy port shows up there and not in this catch. BRADATO_Host_isConnected is set
        /// true here and is cleared by the thread if Start fails.
        /// </summary>
        public void BRADATO_Host_TCP_Server()
        {
            try
            {
                if (BRADATO_Host_TCP_Listener != null)
                {
                    BRADATO_Host_TCP_Listener.Stop();
                    if (BRADATO_Host_TCP_listenThread != null && BRADATO_Host_TCP_listenThread.IsAlive)
                    {
                        BRADATO_Host_TCP_listenThread.Abort();
                    }
                    if (BRADATO_Host_clientThread != null && BRADATO_Host_clientThread.IsAlive)
                    {
                        BRADATO_Host_clientThread.Abort();
                    }
                }
                BRADATO_Host_TCP_Listener = new TcpListener(IPAddress.Any, OPCInterface.objTCPDetector.intPort);
                BRADATO_Host_TCP_listenThread = new Thread(new ThreadStart(BRADATO_Host_TCP_ListenForClients));
                BRADATO_Host_TCP_listenThread.Start();
                BRADATO_Host_isConnected = true;
                OPC_LOG(enumImageLOG.Info, "OPC Server", "Start Detector Server - Port:" + OPCInterface.objTCPDetector.intPort);
            }
            catch (Exception)
            {

                BRADATO_Host_isConnected = false;
                OPC_LOG(enumImageLOG.Error, "OPC Server", "Failed Starting Detector Server - Port:" + OPCInterface.objTCPDetector.intPort);
            }
        }

        /// <summary>
        /// Runs on its own thread: binds the listener, then accepts clients in an endless loop,
        /// starting one thread per client with the TcpClient as its argument. An abort ends the
        /// thread quietly. Any other exception, including the one AcceptTcpClient raises after
        /// Stop, clears BRADATO_Host_isConnected.
        /// </summary>
        private void BRADATO_Host_TCP_ListenForClients()
        {
            try
            {
                if (BRADATO_Host_TCP_Listener != null)
                {
                    BRADATO_Host_TCP_Listener.Start();
                }
                BRADATO_Host_isConnected = true;
                while (true)
                {
                    TcpClient client = BRADATO_Host_TCP_Listener.AcceptTcpClient();

                    // Each new thread overwrites BRADATO_Host_clientThread; earlier client threads
                    // keep running but are no longer referenced here.
                    BRADATO_Host_clientThread = new Thread(new ParameterizedThreadStart(BRADATO_Host_TCP_HandleClientComm));
                    BRADATO_Host_clientThread.Start(client);
                }

            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception)
            {
                BRADATO_Host_isConnected = false;
            }
        }

        /// <summary>
        /// Serves one client: reads up to 4096 bytes at a time, treats each read as one command,
        /// and writes back one reply per read. Commands are ASCII text split on space, '-', '*' and
        /// '#'. The loop ends when a read fails or returns 0 bytes because the peer closed, and the
        /// finally block closes the client in every case.
        /// </summary>
        private void BRADATO_Host_TCP_HandleClientComm(object client)
        {
            try
            {
                TcpClient tcpClient = (TcpClient)client;
                NetworkStream clientStream = tcpClient.GetStream();
                byte[] message = new byte[4096];

                while (true)
                {
                    int bytesRead = 0;

                    try
                    {
                        // A command longer than the buffer, or split across packets, arrives in
                        // separate reads, and each piece is parsed on its own.
                        bytesRead = clientStream.Read(message, 0, 4096);
                    }
                    catch
                    {
                        break;
                    }

                    if (bytesRead == 0)
                    {
                        break;
                    }

                    // ASCII decoding turns any byte above 127 into '?'.
                    ASCIIEncoding encoder = new ASCIIEncoding();

                    string strMessageIN = encoder.GetString(message, 0, bytesRead);
                    string RESPONSE = "";
                    string[] TOKEN;
                    int counterTOKEN = 0;
                    // Examples with Detector_ID 7: -ID splits into an empty token and ID (case 1);
                    // -1;1;7*GET_IP into empty, 1;1;7 and GET_IP (case 2); -1;1;7*UPDATE_XML#1
                    // into four tokens (case 3). The leading '-' makes TOKEN[0] empty. Tokens must
                    // match exactly, so a trailing space or line ending changes the count or the
                    // last token, and the command produces no reply text.
                    TOKEN = strMessageIN.Split(' ', '-', '*', '#');
                    // The loop only counts the tokens, giving the same value as TOKEN.Length.
                    foreach (string tmp in TOKEN)
                    {
                        counterTOKEN++;
                    }
                    // Proccess CMD
                    switch (counterTOKEN - 1)
                    {
                        case 1:
                            if (TOKEN[1] == "ID")
                            {
                                // Answers an ID query with the prefix, for example -1;1;7*ID, that
                                // the client must use as the second token in every later command.
                                RESPONSE = TCP_DTC_MakerCommand_Level2("1;1;" + Detector_ID, "ID");
                            }
                            break;
                        case 2:
                            // The second token must equal 1;1; followed by Detector_ID; otherwise
                            // RESPONSE stays empty.
                            if (TOKEN[1] == ("1;1;" + Detector_ID))
                            {
                                switch (TOKEN[2])
                                {
                                    case "HELP":
                                        RESPONSE = TCP_DTC_MakerCommand_Level3("1;1;" + Detector_ID, "HELP", "OPC-MILESTONE");
                                        break;
                                    case "GET_PATH":
                                        RESPONSE = TCP_DTC_MakerCommand_Level3("1;1;" + Detector_ID, "GET_PATH", XMLInterface.strPathXMLFile);
                                        break;
                                    case "GET_IP":
                                        RESPONSE = TCP_DTC_MakerCommand_Level3("1;1;" + Detector_ID, "GET_IP", OPCInterface.HostIPaddress);
                                        break;
                                    case "GET_HOST_NAME":
                                        RESPONSE = TCP_DTC_MakerCommand_Level3("1;1;" + Detector_ID, "GET_HOST_NAME", OPCInterface.HostName);
                                        break;
                                }
                            }
                            break;
                        case 3:
                            if (TOKEN[1] == ("1;1;" + Detector_ID))
                            {
                                switch (TOKEN[2])
                                {
                                    case "UPDATE_XML":
                                        // 0 or false chooses the update without control, 1 or true
                                        // the update with control. The chosen method is queued on
                                        // the UI thread, and this client thread waits for
                                        // m_Semaphore before it reads ResultBackgroundUpdate.
                                        if (TOKEN[3] == "0" || TOKEN[3] == "false")
                                        {
                                            this.BeginInvoke(new MethodInvoker(OPC_Update_XMLdata_to_OPCdataWithOutControl));
                                        }
                                        else if (TOKEN[3] == "1" || TOKEN[3] == "true")
                                        {
                                            this.BeginInvoke(new MethodInvoker(OPC_Update_XMLdata_to_OPCdataWithControl));
                                        }
                                        else
                                        {
                                            break; // nothing was dispatched, so there is nothing to wait for
                                        }
                                        // WaitOne blocks this client thread with no timeout, and
                                        // Reset rearms the handle so that the next UPDATE_XML
                                        // waits for its own signal.
                                        m_Semaphore.WaitOne();
                                        m_Semaphore.Reset();
                                        if (ResultBackgroundUpdate)
                                        {
                                            RESPONSE = TCP_DTC_MakerCommand_Level3("1;1;" + Detector_ID, "UPDATE_XML", "ACK");
                                        }
                                        else
                                        {
                                            RESPONSE = TCP_DTC_MakerCommand_Level3("1;1;" + Detector_ID, "UPDATE_XML", "NACK");
                                        }
                                        break;
                                    case "SET_PATH":
                                        // Only a file inside the folder of the configuration in use is taken; a bare name is looked up there.
                                        string folderXML = System.IO.Path.GetFullPath(System.IO.Path.GetDirectoryName(XMLInterface.strPathXMLFile)) + System.IO.Path.DirectorySeparatorChar;
                                        // With the configuration in a folder F, other.xml resolves
                                        // to a file inside F and is accepted, while ..\x.xml
                                        // resolves outside F and gets NACK. The trailing separator
                                        // on folderXML stops a sibling folder whose name begins
                                        // with F's name from passing the prefix test. Because
                                        // commands are split on spaces and '-', the value cannot
                                        // contain those characters.
                                        string pathXML = System.IO.Path.GetFullPath(System.IO.Path.Combine(folderXML, TOKEN[3]));
                                        if (pathXML.StartsWith(folderXML, StringComparison.OrdinalIgnoreCase))
                                        {
                                            // Only the stored path is changed here; no file is
                                            // read.
                                            XMLInterface.strPathXMLFile = pathXML;
                                            RESPONSE = TCP_DTC_MakerCommand_Level3("1;1;" + Detector_ID, "SET_PATH", "ACK");
                                        }
                                        else
                                        {
                                            RESPONSE = TCP_DTC_MakerCommand_Level3("1;1;" + Detector_ID, "SET_PATH", "NACK");
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                    // An unmatched command leaves RESPONSE empty, so a zero-length write is made
                    // and the client receives no bytes for it.
                    byte[] bufferOut = encoder.GetBytes(RESPONSE);
                    clientStream.Write(bufferOut, 0, bufferOut.Length);
                    clientStream.Flush();
                }

            }
            catch (Exception)
            {
            }
            finally
            {
                ((TcpClient)client).Close();
            }
        }

        /// <summary>
        /// Builds a reply as '-' + ID + '*' + COMMAND, for example -1;1;7*ID, using the same
        /// separators the handler splits incoming commands on.
        /// </summary>
        private string TCP_DTC_MakerCommand_Level2(string ID, string COMMAND)
        {
            return "-" + ID + "*" + COMMAND;
        }

        /// <summary>
        /// Adds '#' and VALUE to the level-2 form, for example -1;1;7*SET_PATH#ACK. VALUE is not
        /// escaped, so a value containing separators, such as a path with '-', reaches the client
        /// as extra fields.
        /// </summary>
        private string TCP_DTC_MakerCommand_Level3(string ID, string COMMAND, string VALUE)
        {
            return "-" + ID + "*" + COMMAND + "#" + VALUE;
        }

        #endregion
    }
}
