/*
 * Publishes the program's settings and its gateway and entity data as OPC tags through
 * WtOPCsvr_DLL, in two modes chosen by _isCreation. Creation sizes and fills OPCInterface.listTags
 * and the TagHandle array, creates one tag per slot and writes the totals to the GUI. Update
 * writes new values into the same slots through UpdateTag. Both modes walk one fixed order
 * (settings tags, then each gateway's own tags, then a block for every configured entity slot of
 * that gateway) and advance one shared index, so the handle stored at a position during creation
 * is the one every later update uses. Creation must therefore run before any update, and the walk
 * order must stay identical in both branches.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using WtOPCsvr_Library;

namespace OPC_Milestone
{
    public partial class Form1 : Form
    {

        //  METHODE MAKER (Tags)
        private void OPC_Tags_Maker(bool _isCreation, bool _isAllTagUpdate)
        //
        // 'isCreation'     = OPC_TAG Creation or Update.
        // 'isAllTagUpdate' = Force all TAG 'Gateway' to be updated (even if not used!).
        {
            // Shared cursor into listTags and TagHandle. Every tag block, in either mode, adds
            // exactly one to it, so its final value is the number of slots visited.
            Int32 index = 0;    // Index variable.

            // The prefix and name are built only during creation. In update mode they stay empty,
            // because updates address tags by handle and never rename them.
            String tagOPC_Prefix = "";
            String tagOPC_Name = "";

            // Number of 'gateway' & 'entity' to create.
            Int32 numberTagConfigGateway_MAX = OPCInterface.objSettings.intNumberGatewayMaxConfigured;
            // Both limits are Int16 settings widened to Int32. The entity limit is the number of
            // entity slots reserved per gateway, whether or not that many entities exist.
            Int32 numberTagConfigGatewayEntity_MAX_Per_Gateway = OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured;

            // Sizing and allocation happen only on creation. An update reuses the list and handles
            // built here and assumes they already exist.
            if (_isCreation)
            {
                // The total slot count is the settings tags plus, for every gateway slot, its own
                // tags and all its entity slots. The code below writes five settings tags, seven
                // per gateway and six per entity. If the Config constants hold those counts, 2
                // gateways with 3 entities each give 5 + 2 * (7 + 3 * 6) = 55 slots, and index
                // must finish exactly at that total.
                OPC_TagCount = Config._NUM_TAGs_SETTINGS +
                               (numberTagConfigGateway_MAX *
                                (Config._NUM_TAGs_GATEWAY + numberTagConfigGatewayEntity_MAX_Per_Gateway *
                                Config._NUM_TAGs_ENTITY)
                               );                             // Calculate number of TAG to be created!

                // Add to tags list all needed tags.
                for (int i_num = 0; i_num < OPC_TagCount; i_num++)
                {
                    // Indexing by i_num straight after Add assumes listTags was empty on entry. If
                    // it was not, these assignments would land on the earlier entries rather than
                    // on the ones just added.
                    OPCInterface.listTags.Add(new TagsProperty());      // Add a tag to the list.
                    OPCInterface.listTags[i_num].intIndexTags = i_num;  // Assign an index.
                }

                // Create OPC TAGs.
                OPC_TagHandleCount = OPC_TagCount;                      // Number of TAG created that can be used!
                // One handle per slot. It is filled in the same order as listTags, so a single
                // position addresses both the tag's handle and its properties.
                TagHandle = new uint[OPC_TagCount];

                if (TagHandle == null)
                {
                    MessageBox.Show("Memory Allocation Error", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // Write event log about tag creation.
                    if (LOGdetail != enumLOGdetail.Low)
                    {
                        // Logged only when the detail level is above Low. The count reported is
                        // the planned total, taken before any CreateTag call has run.
                        String strLog = String.Format("Created {0} OPC TAG(s) successfully.", OPC_TagHandleCount.ToString());
                        OPC_LOG(enumImageLOG.Info, "WTOPCSvr", strLog);
                    }
                }
            }

            // Create PREFIX.
            if (_isCreation)
            {
                // The delimiter is read once, at creation, and kept in OPC_Delimiter, so every
                // gateway and entity prefix built later uses the same separator. With '.' the
                // first tag becomes SETTINGS.ReconnectionFrequency_ms.
                OPC_Delimiter = OPCInterface.objOPC_Property.strDelimiter;
                tagOPC_Prefix = "SETTINGS" + OPC_Delimiter;
            }

            // STATUS:  'Reconnection frequency'?
            if (_isCreation)
            {
                // This marks the slot as the reconnection-frequency settings command, so a client
                // write to it can be told apart from others. A value of -1 in both index fields
                // ties the tag to no gateway and no entity.
                OPCInterface.listTags[index].enumIsWrite = TypeTAG.CommandSettingsReconnection;
                OPCInterface.listTags[index].indexGateway = -1;
                OPCInterface.listTags[index].indexEntity = -1;

                tagOPC_Name = tagOPC_Prefix + "ReconnectionFrequency_ms";
                // The value is boxed into an object here, but it is still the integer setting. The
                // update branch reads the same setting, so the tag keeps one value type.
                object intValue_ms = OPCInterface.objSettings.intReconnectionFrequency;

                // The last argument is true only for the tags whose enumIsWrite is a command type:
                // the two settings frequencies, MotionState and Command. Every NoCommandTag slot
                // passes false.
                TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intValue_ms, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                index++;
            }
            else
            {
                // On update the slot keeps its name and handle and only its value changes.
                // Settings tags are always published with good quality, whatever any gateway's
                // state.
                object intValue_ms = OPCInterface.objSettings.intReconnectionFrequency;
                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intValue_ms, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                index++;
            }

            // STATUS:  'System status'?
            if (_isCreation)
            {
                // Second settings slot, the status-update period. Like the reconnection frequency
                // it is a settings command tag, so it is also created with the final argument
                // true.
                OPCInterface.listTags[index].enumIsWrite = TypeTAG.CommandSettingsSystemStatus;
                OPCInterface.listTags[index].indexGateway = -1;
                OPCInterface.listTags[index].indexEntity = -1;

                tagOPC_Name = tagOPC_Prefix + "System_status_update_ms";
                Int32 intValue_ms = OPCInterface.objSettings.intStatusUpdate_ms;

                // Created with good quality, because the value comes straight from local settings
                // and does not depend on a gateway connection.
                TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intValue_ms, WtOPCsvr_DLL.OPC_QUALITY_GOOD, true);
                index++;
            }
            else
            {
                Int32 intValue_ms = OPCInterface.objSettings.intStatusUpdate_ms;
                // Each update branch must advance index exactly as its creation branch does. One
                // missing increment here would shift every later tag onto its neighbour's handle.
                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intValue_ms, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                index++;
            }

            // STATUS:  'Max number Gateway'?
            if (_isCreation)
            {
                // NoCommandTag marks a read-only slot. The two limits published next only report
                // configuration, and their creation passes false for the last argument.
                OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[index].indexGateway = -1;
                OPCInterface.listTags[index].indexEntity = -1;

                tagOPC_Name = tagOPC_Prefix + "Maximum_number_Gateway";
                // Passed as Int16, the same type the update branch passes, so the tag's value type
                // does not change between creation and update.
                Int16 intMaxConfGateway = OPCInterface.objSettings.intNumberGatewayMaxConfigured;

                TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intMaxConfGateway, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                index++;
            }
            else
            {
                Int16 intValueMaxConfGateway = OPCInterface.objSettings.intNumberGatewayMaxConfigured;
                // Reports the configured limit, not the number of gateways present. A client sees
                // the reserved slot count even when fewer gateways exist.
                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intValueMaxConfGateway, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                index++;
            }

            // STATUS:  'Max number Gateway Entity'?
            if (_isCreation)
            {
                OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[index].indexGateway = -1;
                OPCInterface.listTags[index].indexEntity = -1;

                tagOPC_Name = tagOPC_Prefix + "Maximum_number_Entity_to_Gateway";
                Int16 intMaxConfGatewayEntity = OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured;

                TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intMaxConfGatewayEntity, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                index++;
            }
            else
            {
                Int16 intValueMaxConfGatewayEntity = OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured;
                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intValueMaxConfGatewayEntity, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                index++;
            }

            // STATUS:  'Date of XML file uploaded'?
            if (_isCreation)
            {
                // Last settings slot. After it, index equals five, and the gateway blocks start at
                // that position in both modes.
                OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                OPCInterface.listTags[index].indexGateway = -1;
                OPCInterface.listTags[index].indexEntity = -1;

                tagOPC_Name = tagOPC_Prefix + "Date_XML_Upload";
                // The upload date is published as the text returned by ToString, in both branches,
                // so the tag is a string rather than a date value.
                String dateXMLuploaded = OPCInterface.dateXMLUploaded.ToString();

                TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, dateXMLuploaded, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                index++;
            }
            else
            {
                String dateXMLuploaded = OPCInterface.dateXMLUploaded.ToString();
                // Re-read on every update, so a new XML upload shows up here without recreating
                // the tag.
                WtOPCsvr_DLL.UpdateTag(TagHandle[index], dateXMLuploaded, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                index++;
            }

            //-----------------------------------------------------------------
            //  FILL GATEWAY AND CAMERA/INPUT/MICROPHONE/OUTPUT/SCREEN/]
            //  DIRECTOR/SERVER/SPEAKER INFORMATION
            //  *** FIRST FROM THE XML FILE ***
            /////////////////////////////////////////////////////////////////
            int maxGatewayToUpdate;

            // Creation and forced full updates cover every reserved gateway slot. A normal update
            // covers only the gateways present in OPCInterface.listGateway, capped at the
            // configured maximum so it cannot step past the reserved slots.
            if (_isCreation || _isAllTagUpdate)
            {
                maxGatewayToUpdate = OPCInterface.objSettings.intNumberGatewayMaxConfigured;
            }
            else
            {
                // Example: with 4 slots configured and 2 gateways present, a normal update uses 2.
                // With 6 gateways present it uses 4, the slot limit.
                if (OPCInterface.listGateway.Count <= numberTagConfigGateway_MAX)
                    maxGatewayToUpdate = OPCInterface.listGateway.Count;
                else
                    maxGatewayToUpdate = numberTagConfigGateway_MAX;
            }
            // This flag is reused at two levels. In the gateway section it says whether a gateway
            // exists at this slot. Inside the entity loop it is overwritten to say whether that
            // entity exists, and the next gateway pass resets it.
            bool isExistGateway = true; // If gateway exist store this value.

            // Calculate number of 'gateway' & 'entity' circle process.
            int loopProcessGateway;

            // The loop count is the smaller of maxGatewayToUpdate and the XML gateway count,
            // except in full mode. Example: 4 slots, 3 gateways present and 2 in the XML model
            // give a normal update 2 passes; a full update makes 4.
            if (_isCreation || _isAllTagUpdate)
            {
                loopProcessGateway = maxGatewayToUpdate;
            }
            else
            {
                // A normal update processes the gateways of the XML model, capped by
                // maxGatewayToUpdate, so it never runs past the tags that were created.
                if (XMLInterface.listGateway.Count <= maxGatewayToUpdate)
                    loopProcessGateway = XMLInterface.listGateway.Count;
                else
                    loopProcessGateway = maxGatewayToUpdate;
            }

            // GATEWAY
            for (int indexGateway = 0; indexGateway < loopProcessGateway; indexGateway++)
            {
                // Slots past the end of OPCInterface.listGateway are still written, using
                // placeholders (false, -1, Unknown, Disconnected) and bad quality. A full update
                // over 4 slots with 2 gateways present therefore blanks slots 3 and 4 rather than
                // leaving old values.
                if (indexGateway < OPCInterface.listGateway.Count)
                    isExistGateway = true;
                else
                    isExistGateway = false;

                // Create PREFIX.
                if (_isCreation)
                {
                    // Gateway numbering is 1-based and follows the slot position, so slot 0 is
                    // named GATEWAY1 whatever the gateway's own ID is.
                    tagOPC_Prefix = "GATEWAY" + (indexGateway + 1) + OPC_Delimiter;
                }

                // GATEWAY:  'Configured'?
                if (_isCreation)
                {
                    OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                    // indexGateway records which gateway slot owns this tag. An indexEntity of -1
                    // marks it as a gateway-level tag rather than an entity tag.
                    OPCInterface.listTags[index].indexGateway = indexGateway;
                    OPCInterface.listTags[index].indexEntity = -1;

                    tagOPC_Name = tagOPC_Prefix + "Configured";
                    Boolean isConfigured;
                    // For an empty slot the value is simply false. No gateway state is consulted.
                    if (isExistGateway)
                        isConfigured = OPCInterface.listGateway[indexGateway].boolIsConfiguredFromXML;
                    else
                        isConfigured = false;

                    // Configured is created with good quality, and its update below also always
                    // uses good quality. It is the only gateway tag whose quality does not follow
                    // the connection.
                    TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, isConfigured, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    index++;
                }
                else
                {
                    Boolean isConfigured;
                    if (isExistGateway)
                        isConfigured = OPCInterface.listGateway[indexGateway].boolIsConfiguredFromXML;
                    else
                        isConfigured = false;

                    // Unlike the tags that follow, Configured stays good even when the gateway is
                    // disconnected, so clients can read it at any time.
                    WtOPCsvr_DLL.UpdateTag(TagHandle[index], isConfigured, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                    index++;
                }

                // GATEWAY:  'ID'?
                if (_isCreation)
                {
                    OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[index].indexGateway = indexGateway;
                    OPCInterface.listTags[index].indexEntity = -1;

                    tagOPC_Name = tagOPC_Prefix + "ID";
                    Int16 intID;
                    if (isExistGateway)
                        intID = OPCInterface.listGateway[indexGateway].intID;
                    else
                        intID = -1;

                    // ID is created with good quality, and -1 marks an empty slot. On update, its
                    // quality switches to follow the gateway connection.
                    TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intID, WtOPCsvr_DLL.OPC_QUALITY_GOOD, false);
                    index++;
                }
                else
                {
                    Int16 intID;
                    if (isExistGateway)
                        intID = OPCInterface.listGateway[indexGateway].intID;
                    else
                        intID = -1;

                    // Every later gateway and entity update follows this rule: good quality only
                    // when the gateway exists and is Connected, otherwise bad. The value is still
                    // written, so clients see the last known data flagged as unreliable.
                    if (isExistGateway)
                    {
                        if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], intID, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], intID, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }
                    else
                        WtOPCsvr_DLL.UpdateTag(TagHandle[index], intID, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                    index++;
                }

                // GATEWAY:  'Description'?
                if (_isCreation)
                {
                    OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[index].indexGateway = indexGateway;
                    OPCInterface.listTags[index].indexEntity = -1;

                    tagOPC_Name = tagOPC_Prefix + "Description";
                    String strLastDescription;
                    if (isExistGateway)
                        strLastDescription = OPCInterface.listGateway[indexGateway].strDescription;
                    else
                        strLastDescription = "Unknown";

                    // From Description onward, tags start with bad quality. The first update made
                    // while the gateway is Connected is what raises them to good.
                    TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, strLastDescription, WtOPCsvr_DLL.OPC_QUALITY_BAD, false);
                    index++;
                }
                else
                {
                    String strLastDescription;
                    if (isExistGateway)
                        strLastDescription = OPCInterface.listGateway[indexGateway].strDescription;
                    else
                        strLastDescription = "Unknown";

                    // Missing gateways fall into the final else and get bad quality. Their value
                    // is the Unknown placeholder chosen just above.
                    if (isExistGateway)
                    {
                        if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastDescription, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastDescription, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }
                    else
                        WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastDescription, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                    index++;
                }

                // GATEWAY:  'IP'
                if (_isCreation)
                {
                    OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[index].indexGateway = indexGateway;
                    OPCInterface.listTags[index].indexEntity = -1;

                    tagOPC_Name = tagOPC_Prefix + "IP";
                    String strLastIP;
                    if (isExistGateway)
                        strLastIP = OPCInterface.listGateway[indexGateway].strIP;
                    else
                        strLastIP = "Unknown";

                    // IP follows the same create-bad, then update-by-connection pattern. Unknown
                    // is published for an empty slot.
                    TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, strLastIP, WtOPCsvr_DLL.OPC_QUALITY_BAD, false);
                    index++;
                }
                else
                {
                    String strLastIP;
                    if (isExistGateway)
                        strLastIP = OPCInterface.listGateway[indexGateway].strIP;
                    else
                        strLastIP = "Unknown";

                    if (isExistGateway)
                    {
                        if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastIP, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastIP, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }
                    else
                        WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastIP, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                    index++;
                }

                // GATEWAY:  'Username'?
                if (_isCreation)
                {
                    OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[index].indexGateway = indexGateway;
                    OPCInterface.listTags[index].indexEntity = -1;

                    tagOPC_Name = tagOPC_Prefix + "User";
                    String strLastUsername;
                    if (isExistGateway)
                        strLastUsername = OPCInterface.listGateway[indexGateway].strUserName;
                    else
                        strLastUsername = "Unknown";

                    // The tag name is User, while the value comes from the gateway's strUserName
                    // field.
                    TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, strLastUsername, WtOPCsvr_DLL.OPC_QUALITY_BAD, false);
                    index++;
                }
                else
                {
                    String strLastUsername;
                    if (isExistGateway)
                        strLastUsername = OPCInterface.listGateway[indexGateway].strUserName;
                    else
                        strLastUsername = "Unknown";

                    if (isExistGateway)
                    {
                        if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastUsername, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastUsername, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }
                    else
                        WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastUsername, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                    index++;
                }

                // GATEWAY:  'Connection'?
                if (_isCreation)
                {
                    OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[index].indexGateway = indexGateway;
                    OPCInterface.listTags[index].indexEntity = -1;

                    tagOPC_Name = tagOPC_Prefix + "Connection";
                    Int16 intLastConnectionState;
                    if (isExistGateway)
                        intLastConnectionState = Convert.ToInt16(OPCInterface.listGateway[indexGateway].intConnectionState);
                    else
                        intLastConnectionState = Convert.ToInt16(enumGatewayValueConnection.Disconnected);

                    // The tag holds the numeric connection state, so clients must read it against
                    // the values of enumGatewayValueConnection.
                    TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intLastConnectionState, WtOPCsvr_DLL.OPC_QUALITY_BAD, false);
                    index++;
                }
                else
                {
                    Int16 intLastConnectionState;
                    if (isExistGateway)
                        intLastConnectionState = Convert.ToInt16(OPCInterface.listGateway[indexGateway].intConnectionState);
                    else
                        intLastConnectionState = Convert.ToInt16(enumGatewayValueConnection.Disconnected);

                    if (isExistGateway)
                    {
                        if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], intLastConnectionState, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], intLastConnectionState, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }
                    else
                        WtOPCsvr_DLL.UpdateTag(TagHandle[index], intLastConnectionState, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                    index++;
                }

                // GATEWAY:  'LastUpdate'?
                if (_isCreation)
                {
                    OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                    OPCInterface.listTags[index].indexGateway = indexGateway;
                    OPCInterface.listTags[index].indexEntity = -1;

                    tagOPC_Name = tagOPC_Prefix + "LastUpdate";
                    String strLastUpdate;
                    if (isExistGateway)
                        strLastUpdate = OPCInterface.listGateway[indexGateway].dateLastUpdate.ToString();
                    else
                        strLastUpdate = "Unknown";

                    // LastUpdate is text from ToString, or Unknown for an empty slot. It is
                    // created with bad quality like the other gateway details.
                    TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, strLastUpdate, WtOPCsvr_DLL.OPC_QUALITY_BAD, false);
                    index++;
                }
                else
                {
                    string strLastUpdate;

                    // On update the same text conversion is used, so the tag's value type matches
                    // the one set at creation.
                    if (isExistGateway)
                        strLastUpdate = OPCInterface.listGateway[indexGateway].dateLastUpdate.ToString();
                    else
                        strLastUpdate = "Unknown";

                    if (isExistGateway)
                    {
                        if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastUpdate, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastUpdate, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                    }
                    else
                        WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastUpdate, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                    index++;
                }

                // Number of GATEWAY Entity to create process.
                int numberGatewayEntity = OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured;

                // GATEWAY ENTITY
                for (Int32 indexGatewayEntity = 0; indexGatewayEntity < numberGatewayEntity; indexGatewayEntity++)
                {
                    // The entity loop always runs the full configured slot count, even on a normal
                    // update, so index moves six slots per entity and the next gateway's tags stay
                    // aligned with the creation layout. The device prefix is filled only on
                    // creation.
                    string tagDevicePrefix = "";

                    // An entity exists only if its gateway exists and its position is within that
                    // gateway's listEntity. The outer check avoids reading listEntity of a gateway
                    // slot that has no gateway.
                    if (indexGateway < OPCInterface.listGateway.Count)
                    {
                        if (indexGatewayEntity < OPCInterface.listGateway[indexGateway].listEntity.Count)
                            isExistGateway = true;
                        else
                            isExistGateway = false;
                    }
                    else
                    {
                        isExistGateway = false;
                    }

                    // Create DEVICE PREFIX.
                    if (_isCreation && !isExistGateway)
                        tagDevicePrefix = tagOPC_Prefix + "ENTITY" + (indexGatewayEntity + 1) + OPC_Delimiter;
                    else if (_isCreation)
                    {
                        // Present entities are named after their type and their own intID, not
                        // their position. Example: on the second gateway, a Camera with intID 14
                        // gets GATEWAY2 + delimiter + CAMERA14 + delimiter. Types not listed, and
                        // empty slots, fall back to ENTITY plus the 1-based slot number. Names are
                        // fixed at creation, so a later change of type or ID does not rename the
                        // tag.
                        String strgatewayEntityNumber = OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intID.ToString();

                        if (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intType == enumEntityValueType.Camera)
                            tagDevicePrefix = tagOPC_Prefix + "CAMERA" + strgatewayEntityNumber + OPC_Delimiter;

                        else if (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intType == enumEntityValueType.Input)
                            tagDevicePrefix = tagOPC_Prefix + "INPUT" + strgatewayEntityNumber + OPC_Delimiter;

                        else if (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intType == enumEntityValueType.Microphone)
                            tagDevicePrefix = tagOPC_Prefix + "MICROPHONE" + strgatewayEntityNumber + OPC_Delimiter;

                        else if (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intType == enumEntityValueType.Output)
                            tagDevicePrefix = tagOPC_Prefix + "OUTPUT" + strgatewayEntityNumber + OPC_Delimiter;

                        else if (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intType == enumEntityValueType.Screen)
                            tagDevicePrefix = tagOPC_Prefix + "SCREEN" + strgatewayEntityNumber + OPC_Delimiter;

                        else if (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intType == enumEntityValueType.Server)
                            tagDevicePrefix = tagOPC_Prefix + "SERVER" + strgatewayEntityNumber + OPC_Delimiter;

                        else if (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intType == enumEntityValueType.Speaker)
                            tagDevicePrefix = tagOPC_Prefix + "SPEAKER" + strgatewayEntityNumber + OPC_Delimiter;

                        else
                            tagDevicePrefix = tagOPC_Prefix + "ENTITY" + (indexGatewayEntity + 1) + OPC_Delimiter;
                    }

                    // GATEWAY ENTITY:  'Name'?
                    if (_isCreation)
                    {
                        // Both index fields record this slot's position, so a tag can be traced
                        // back to the gateway slot and entity slot it belongs to.
                        OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[index].indexGateway = indexGateway;
                        OPCInterface.listTags[index].indexEntity = indexGatewayEntity;

                        tagOPC_Name = tagDevicePrefix + "Name";
                        String strLastName;
                        if (isExistGateway)
                            strLastName = OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].strName;
                        else
                            strLastName = "Unknown";

                        // Creation publishes the entity's real name without the license check that
                        // the update branch applies. Quality starts as bad.
                        TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, strLastName, WtOPCsvr_DLL.OPC_QUALITY_BAD, false);
                        index++;
                    }
                    else
                    {
                        String strLastName;
                        if (isExistGateway)
                        {
                            // Update applies a license gate. Real entity data is shown while the
                            // demo runs, or when the server is Licensed and this entity is marked
                            // isLicensed. Otherwise the Unknown placeholder is published, even for
                            // a connected gateway.
                            if (OPC_LicenseState == LicenseState.DEMOversionRunning ||
                                (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                strLastName = OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].strName;
                            else
                                strLastName = "Unknown";
                        }
                        else
                            strLastName = "Unknown";

                        if (isExistGateway)
                        {
                            // Quality follows the gateway's connection, not the entity's own
                            // intConnected value. A connected gateway therefore marks an
                            // unlicensed entity's Unknown placeholder as good.
                            if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastName, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            else
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastName, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], strLastName, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                        index++;
                    }

                    // GATEWAY ENTITY:  'Type'?
                    if (_isCreation)
                    {
                        OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[index].indexGateway = indexGateway;
                        OPCInterface.listTags[index].indexEntity = indexGatewayEntity;

                        tagOPC_Name = tagDevicePrefix + "Type";
                        Int16 intLastType;
                        // Type is published as the numeric value of enumEntityValueType. For an
                        // empty slot, that enum's Unknown value is used.
                        if (isExistGateway)
                            intLastType = Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intType);
                        else
                            intLastType = Convert.ToInt16(enumEntityValueType.Unknown);

                        TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intLastType, WtOPCsvr_DLL.OPC_QUALITY_BAD, false);
                        index++;
                    }
                    else
                    {
                        Int16 intLastType;
                        if (isExistGateway)
                        {
                            // The same license gate as for Name. A blocked entity reports the
                            // numeric value of enumEntityValueType.Unknown.
                            if (OPC_LicenseState == LicenseState.DEMOversionRunning ||
                                (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                intLastType = Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intType);
                            else
                                intLastType = Convert.ToInt16(enumEntityValueType.Unknown);
                        }
                        else
                            intLastType = Convert.ToInt16(enumEntityValueType.Unknown);

                        if (isExistGateway)
                        {
                            // If the gateway is Connected, the quality is good even when the value
                            // is only the placeholder from the license gate.
                            if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intLastType, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            else
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intLastType, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], intLastType, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                        index++;
                    }

                    // GATEWAY ENTITY:  'Connection'?
                    if (_isCreation)
                    {
                        OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[index].indexGateway = indexGateway;
                        OPCInterface.listTags[index].indexEntity = indexGatewayEntity;

                        tagOPC_Name = tagDevicePrefix + "Connection";
                        Int16 intConnected;
                        // The entity's own connection state is published as a number. Its value
                        // does not feed into any tag's quality.
                        if (isExistGateway)
                            intConnected = Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intConnected);
                        else
                            intConnected = Convert.ToInt16(enumEntityValueConnection.Unknown);

                        TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intConnected, WtOPCsvr_DLL.OPC_QUALITY_BAD, false);
                        index++;
                    }
                    else
                    {
                        Int16 intConnected;
                        if (isExistGateway)
                        {
                            // The license gate again. A blocked entity shows
                            // enumEntityValueConnection.Unknown, whatever its real connection
                            // state.
                            if (OPC_LicenseState == LicenseState.DEMOversionRunning ||
                                (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                intConnected = Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intConnected);
                            else
                                intConnected = Convert.ToInt16(enumEntityValueConnection.Unknown);
                        }
                        else
                            intConnected = Convert.ToInt16(enumEntityValueConnection.Unknown);

                        if (isExistGateway)
                        {
                            if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intConnected, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            else
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intConnected, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], intConnected, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                        index++;
                    }

                    // GATEWAY ENTITY:  'Motion'?
                    if (_isCreation)
                    {
                        // CommandResetMotionDetector marks MotionState as a writable slot. Its
                        // creation passes true for the last argument to match, unlike the other
                        // status tags.
                        OPCInterface.listTags[index].enumIsWrite = TypeTAG.CommandResetMotionDetector;
                        OPCInterface.listTags[index].indexGateway = indexGateway;
                        OPCInterface.listTags[index].indexEntity = indexGatewayEntity;
                        tagOPC_Name = tagDevicePrefix + "MotionState";
                        Int16 intMotionStarted;
                        if (isExistGateway)
                            intMotionStarted = Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intMotionStarted);
                        else
                            intMotionStarted = Convert.ToInt16(enumEntityValueMotion.Unknown);

                        // Created with bad quality like the other entity tags. Its value is the
                        // numeric motion state, or enumEntityValueMotion.Unknown for an empty
                        // slot.
                        TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intMotionStarted, WtOPCsvr_DLL.OPC_QUALITY_BAD, true);
                        index++;
                    }
                    else
                    {
                        Int16 intMotionStarted;
                        if (isExistGateway)
                        {
                            // The same license gate applies, so a blocked entity reports
                            // enumEntityValueMotion.Unknown instead of its real motion state.
                            if (OPC_LicenseState == LicenseState.DEMOversionRunning ||
                                (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                intMotionStarted = Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intMotionStarted);
                            else
                                intMotionStarted = Convert.ToInt16(enumEntityValueMotion.Unknown);
                        }
                        else
                            intMotionStarted = Convert.ToInt16(enumEntityValueMotion.Unknown);

                        if (isExistGateway)
                        {
                            if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intMotionStarted, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            else
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intMotionStarted, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], intMotionStarted, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                        index++;
                    }

                    // GATEWAY ENTITY:  'State'?
                    if (_isCreation)
                    {
                        OPCInterface.listTags[index].enumIsWrite = TypeTAG.NoCommandTag;
                        OPCInterface.listTags[index].indexGateway = indexGateway;
                        OPCInterface.listTags[index].indexEntity = indexGatewayEntity;

                        // State is read-only (NoCommandTag), and its creation passes false for the
                        // last argument.
                        tagOPC_Name = tagDevicePrefix + "State";
                        Int16 intState;
                        if (isExistGateway)
                            intState = Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intState);
                        else
                            intState = Convert.ToInt16(enumEntityValueState.Unknown);

                        TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intState, WtOPCsvr_DLL.OPC_QUALITY_BAD, false);
                        index++;
                    }
                    else
                    {
                        Int16 intState;
                        if (isExistGateway)
                        {
                            // The license gate and the connection-based quality work here exactly
                            // as for the other entity tags.
                            if (OPC_LicenseState == LicenseState.DEMOversionRunning ||
                                (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                intState = Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intState);
                            else
                                intState = Convert.ToInt16(enumEntityValueState.Unknown);
                        }
                        else
                            intState = Convert.ToInt16(enumEntityValueState.Unknown);

                        if (isExistGateway)
                        {
                            if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intState, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            else
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intState, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], intState, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                        index++;
                    }

                    // GATEWAY ENTITY:  'Command'?
                    if (_isCreation)
                    {
                        // CommandEntity marks the slot that carries an entity command. Command and
                        // MotionState are the only entity tags created with the last argument
                        // true.
                        OPCInterface.listTags[index].enumIsWrite = TypeTAG.CommandEntity;
                        OPCInterface.listTags[index].indexGateway = indexGateway;
                        OPCInterface.listTags[index].indexEntity = indexGatewayEntity;

                        tagOPC_Name = tagDevicePrefix + "Command";
                        Int16 intCommand;
                        if (isExistGateway)
                            intCommand = Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intCommand);
                        else
                            intCommand = Convert.ToInt16(enumEntityValueCommand.Unknown);

                        // The initial value is the entity's current intCommand, or
                        // enumEntityValueCommand.Unknown for an empty slot.
                        TagHandle[index] = WtOPCsvr_DLL.CreateTag(tagOPC_Name, intCommand, WtOPCsvr_DLL.OPC_QUALITY_BAD, true);
                        index++;
                    }
                    else
                    {
                        Int16 intCommand;
                        if (isExistGateway)
                        {
                            // Update overwrites the Command tag with the entity's current
                            // intCommand. A blocked entity gets enumEntityValueCommand.Unknown.
                            if (OPC_LicenseState == LicenseState.DEMOversionRunning ||
                                (OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                intCommand = Convert.ToInt16(OPCInterface.listGateway[indexGateway].listEntity[indexGatewayEntity].intCommand);
                            else
                                intCommand = Convert.ToInt16(enumEntityValueCommand.Unknown);
                        }
                        else
                            intCommand = Convert.ToInt16(enumEntityValueCommand.Unknown);

                        if (isExistGateway)
                        {
                            if (OPCInterface.listGateway[indexGateway].intConnectionState == enumGatewayValueConnection.Connected)
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intCommand, WtOPCsvr_DLL.OPC_QUALITY_GOOD);
                            else
                                WtOPCsvr_DLL.UpdateTag(TagHandle[index], intCommand, WtOPCsvr_DLL.OPC_QUALITY_BAD);
                        }
                        else
                            WtOPCsvr_DLL.UpdateTag(TagHandle[index], intCommand, WtOPCsvr_DLL.OPC_QUALITY_BAD);

                        index++;
                    }
                }   // GATEWAY ENTITY FOR LOOP END.
            }   //  GATEWAY FOR LOOP END.

            // Update and store number of Tag created or used.
            if (_isCreation)
            {
                // index now equals the number of tags actually created, which is the full layout
                // that every later update walks against.
                OPC_numberTag = index;
                // The start time is taken once, at creation. The GUI text is built from the raw
                // field values without zero padding, so a time of five past nine and three seconds
                // shows as 9:5:3.
                OPC_StartTime = DateTime.Now;
                // Write start time on GUI.
                GUI_dataGridViewStatistics.Rows[(Int32)enumGuiStatistics.startTIME].Cells[1].Value = OPC_StartTime.Year + "/" + OPC_StartTime.Month + "/" + OPC_StartTime.Day + " (" + OPC_StartTime.Hour + ":" + OPC_StartTime.Minute + ":" + OPC_StartTime.Second + ")";
                // Write event log.
                OPC_LOG(enumImageLOG.Info, "OPC Server", "OPC TAG(s) created successfully:" + "(" + OPC_numberTag + " tags)");
                // Write Server status on GUI.
                GUI_dataGridViewStatistics.Rows[(Int32)enumGuiStatistics.numberTag_Configured].Cells[1].Value = OPC_numberTag;
                // Update the TreeView.
                OPC_TreeView_Maker();
            }
            else
            {
                // On a normal update this counts only the slots of the gateways actually walked.
                // Example: with the 55-slot layout and one gateway walked, index stops at 5 + 25 =
                // 30. The status label is refreshed only while OPC_isIconTrayState is false.
                OPC_numberTagUsed = index;  // Store number of Tags used.

                // Update the status label.
                if (OPC_isIconTrayState == false)
                    GUI_toolStripStatusLabelTagUsed.Text = "Active tags: " + OPC_numberTagUsed + " of " + OPC_numberTag;
            }

        }   // OPC_Tag_Maker() END METHOD.
    }       // public partial class Form1 END.
}           // namespace END.
