/*
 * Builds and refreshes a tree view of the server's settings, its gateways and each gateway's
 * entities, and records which camera or output the user has selected. The builder clears the tree,
 * then creates one settings root and one root per gateway, storing each value node into the shared
 * OPCInterface.listTags list in a fixed order so that tag positions and tree positions line up.
 * The updater walks the same layout by position instead of through listTags. It rewrites only
 * labels under expanded nodes whose text differs, and it shows placeholders for entity values
 * unless the license state allows the real ones. Both methods move themselves onto the tree view's
 * thread with Invoke, and the updater expects the tree to have been built from the same gateway
 * and entity counts. Selecting a node finds it by reference in listTags and fills selectedEntity.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VideoOS.Platform;


namespace OPC_Milestone
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds the whole tree from OPCInterface data and binds each value node to its tag.
        /// Tags are taken from listTags strictly in order: five settings tags, then seven per
        /// gateway, then six slots per entity, whether or not a node is made for a slot. For
        /// example, two gateways with three entities each use 5 + 2*7 + 2*3*6 = 55 tags. listTags
        /// must hold at least that many entries, or the indexer throws and the catch below logs the
        /// failure with the tree only partly built.
        /// </summary>
        void OPC_TreeView_Maker()
        {
            // When called from a thread other than the tree's, the method re-enters itself through
            // Invoke, which blocks the caller until the rebuild has run on the UI thread.
            if (GUI_treeView.InvokeRequired)
            {
                GUI_treeView.Invoke(new DelegateOPC_TreeViewMaker(OPC_TreeView_Maker));
            }
            else
            {
                try
                {
                    // Clearing first drops every old node, so each listTags entry reassigned below
                    // points at a fresh node, and any expansion or selection the user had is lost.
                    GUI_treeView.Nodes.Clear();
                    // All ImageIndex values in this file are positions in
                    // GUI_imageList_Tree_Icons, taken from the Config._ICON_ constants, so this
                    // list is attached before nodes are added.
                    GUI_treeView.ImageList = GUI_imageList_Tree_Icons;

                    // Level 0 holds the current root (settings or a gateway) and Level 1 the
                    // current entity node; tag nodes are hung under whichever is current.
                    TreeNode treeNode_Level0 = null;
                    TreeNode treeNode_Level1 = null;
                    
                    // Running position in OPCInterface.listTags. It advances once per tag slot,
                    // including the slots for which no node is created, so it stays aligned with
                    // the tag list's fixed layout.
                    int intTagIndex = 0;

                    //------------------------------------------------------------------------
                    // SETTINGS

                    // Creating tree node Level 0
                    treeNode_Level0 = new TreeNode();
                    // The settings root is added first, so it always sits at Nodes[0], the
                    // position OPC_TreeView_Update reads it from.
                    treeNode_Level0.Text = "SETTINGS";
                    GUI_treeView.Nodes.Add(treeNode_Level0);
                    treeNode_Level0.ImageIndex = Config._ICON_SETTINGS;

                    // ReconnectionFrequency
                    OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                    // Labels built here have no colon after the name. OPC_TreeView_Update compares
                    // against labels that include a colon, so the first update of an expanded node
                    // rewrites each label once, and later updates change it only when the value
                    // changes.
                    OPCInterface.listTags[intTagIndex].treeNode.Text = "ReconnectionFrequency_ms <" + OPCInterface.objSettings.intReconnectionFrequency.ToString() + ">";
                    // The first two settings get the write icon and the three that follow get the
                    // plain tag icon.
                    OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_WRITE;
                    treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                    intTagIndex++;

                    // StatusUpdate
                    OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                    OPCInterface.listTags[intTagIndex].treeNode.Text = "System_status_update_ms <" + OPCInterface.objSettings.intStatusUpdate_ms.ToString() + ">";
                    OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_WRITE;
                    treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                    intTagIndex++;

                    // Number of gateways
                    OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                    OPCInterface.listTags[intTagIndex].treeNode.Text = "Maximum_number_Gateway <" + OPCInterface.objSettings.intNumberGatewayMaxConfigured.ToString() + ">";
                    OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                    treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                    intTagIndex++;

                    // Number of entities for gateway
                    OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                    OPCInterface.listTags[intTagIndex].treeNode.Text = "Maximum_number_Entity_to_Gateway <" + OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured.ToString() + ">";
                    OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                    treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                    intTagIndex++;

                    // Date XML UPLOAD
                    OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                    OPCInterface.listTags[intTagIndex].treeNode.Text = "Date_XML_Upload <" + OPCInterface.dateXMLUploaded.ToString() + ">";
                    OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                    treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                    intTagIndex++;

                    //------------------------------------------------------------------------
                    // GATEWAY

                    for (int numberGateway = OPCInterface.listGateway.Count, i = 0; i < numberGateway; i++)
                    {
                        // Creating tree node Level 0
                        treeNode_Level0 = new TreeNode();
                        // Gateway roots are numbered from 1 by list position, not by the gateway's
                        // ID. Gateway i ends up at Nodes[1 + i] because the settings root occupies
                        // Nodes[0].
                        treeNode_Level0.Text = "GATEWAY" + (i + 1).ToString();
                        GUI_treeView.Nodes.Add(treeNode_Level0);
                        // Only Disconnected gets the red image; every other connection state shows
                        // the green one.
                        if(OPCInterface.listGateway[i].intConnectionState == enumGatewayValueConnection.Disconnected)
                        {
                            treeNode_Level0.ImageIndex = Config._ICON_RED;
                        }
                        else
                        {
                            treeNode_Level0.ImageIndex = Config._ICON_GREEN;
                        }

                        // IsConfigurationFromXML_Valid
                        OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                        // These seven gateway tags are always created in this order.
                        // OPC_TreeView_Update walks the same seven child positions, 0 to 6, before
                        // it reaches the entity nodes at position 7 onward.
                        OPCInterface.listTags[intTagIndex].treeNode.Text = "Configured <" + OPCInterface.listGateway[i].boolIsConfiguredFromXML + ">";
                        OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                        treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                        intTagIndex++;

                        // Gateway
                        OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                        OPCInterface.listTags[intTagIndex].treeNode.Text = "ID <" + OPCInterface.listGateway[i].intID + ">";
                        OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                        treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                        intTagIndex++;

                        // Description
                        OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                        OPCInterface.listTags[intTagIndex].treeNode.Text = "Description <" + OPCInterface.listGateway[i].strDescription + ">";
                        OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                        treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                        intTagIndex++;

                        // IP
                        OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                        OPCInterface.listTags[intTagIndex].treeNode.Text = "IP <" + OPCInterface.listGateway[i].strIP + ">";
                        OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                        treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                        intTagIndex++;

                        // User
                        OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                        OPCInterface.listTags[intTagIndex].treeNode.Text = "User <" + OPCInterface.listGateway[i].strUserName + ">";
                        OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                        treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                        intTagIndex++;

                        // Connection_State_Value
                        OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                        // The label shows the enum as its Int16 number followed by its name.
                        // Convert.ToInt16 throws OverflowException for an enum value outside the
                        // Int16 range, and that exception would end in the catch below.
                        OPCInterface.listTags[intTagIndex].treeNode.Text = "Connection <" + Convert.ToInt16(OPCInterface.listGateway[i].intConnectionState) + " " + OPCInterface.listGateway[i].intConnectionState + ">";
                        OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                        treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                        intTagIndex++;

                        // Last_Update
                        OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                        OPCInterface.listTags[intTagIndex].treeNode.Text = "LastUpdate <" + OPCInterface.listGateway[i].dateLastUpdate.ToString() + ">";
                        OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                        treeNode_Level0.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                        intTagIndex++;

                        //------------------------------------------------------------------------
                        // ENTITY

                        for (int iCount = OPCInterface.listGateway[i].listEntity.Count, j = 0; j < iCount; j++)
                        {
                            // Creating tree node Level 1
                            treeNode_Level1 = new TreeNode();
                            // The type word is followed by the entity's own ID, not its list
                            // position, so entities under different gateways can carry identical
                            // labels.
                            string strID = OPCInterface.listGateway[i].listEntity[j].intID.ToString();
                            // The entity type decides both this label's prefix and, further down,
                            // which optional tag nodes the entity receives.
                            if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Camera)
                            {
                                treeNode_Level1.Text = "CAMERA" + strID;
                            }
                            else if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Input)
                            {
                                treeNode_Level1.Text = "INPUT" + strID;
                            }
                            else if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Microphone)
                            {
                                treeNode_Level1.Text = "MICROPHONE" + strID;
                            }
                            else if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Output)
                            {
                                treeNode_Level1.Text = "OUTPUT" + strID;
                            }
                            else if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Screen)
                            {
                                treeNode_Level1.Text = "SCREEN" + strID;
                            }
                            else if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Server)
                            {
                                treeNode_Level1.Text = "SERVER" + strID;
                            }
                            else if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Speaker)
                            {
                                treeNode_Level1.Text = "SPEAKER" + strID;
                            }
                            else
                            {
                                // An entity whose type matches none of the listed values falls
                                // back to its 1-based position, so the third entity in the list
                                // shows ENTITY3.
                                treeNode_Level1.Text = "ENTITY" + (j + 1).ToString();
                            }
                            treeNode_Level0.Nodes.Add(treeNode_Level1);
                            // Every entity starts with the no-device image. OPC_TreeView_Update
                            // replaces it with a type image only while the parent gateway is
                            // expanded, and Screen and Server entities keep it even then.
                            treeNode_Level1.ImageIndex = Config._ICON_NO_DEVICE;

                            // Name
                            OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                            OPCInterface.listTags[intTagIndex].treeNode.Text = "Name <" + OPCInterface.listGateway[i].listEntity[j].strName + ">";
                            OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                            treeNode_Level1.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                            intTagIndex++;

                            // Type
                            OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                            OPCInterface.listTags[intTagIndex].treeNode.Text = "Type <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intType) + " " + OPCInterface.listGateway[i].listEntity[j].intType + ">";
                            OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                            treeNode_Level1.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                            intTagIndex++;

                            // Connection
                            OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                            OPCInterface.listTags[intTagIndex].treeNode.Text = "Connection <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intConnected) + " " + OPCInterface.listGateway[i].listEntity[j].intConnected + ">";                            
                            OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                            treeNode_Level1.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                            intTagIndex++;

                            // Only cameras get a motion node, but the slot is used either way,
                            // which keeps the six-slots-per-entity layout.
                            if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Camera)
                            {
                                // Motion_Started_Bool
                                OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                                OPCInterface.listTags[intTagIndex].treeNode.Text = "MotionState <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intMotionStarted) + " " + OPCInterface.listGateway[i].listEntity[j].intMotionStarted + ">";                                
                                OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                                treeNode_Level1.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                                intTagIndex++;
                            }
                            else
                            {
                                // The skipped slot's treeNode is not assigned, so it keeps
                                // whatever it held before this rebuild.
                                intTagIndex++;
                            }                            

                            // Value_Input_Set1 - Value_Output1
                            OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                            // State is created for every entity type. Its position among the
                            // entity's children is 3 for non-cameras and 4 for cameras, because of
                            // the motion node above.
                            OPCInterface.listTags[intTagIndex].treeNode.Text = "State <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intState) + " " + OPCInterface.listGateway[i].listEntity[j].intState + ">";
                            OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_TAG;
                            treeNode_Level1.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                            intTagIndex++;

                            // Value_Input_Set2 - Value_Output2
                            if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Camera || OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Output)
                            {
                                // Command exists only for cameras and outputs, and it is the one
                                // entity value given the write icon.
                                OPCInterface.listTags[intTagIndex].treeNode = new TreeNode();
                                OPCInterface.listTags[intTagIndex].treeNode.Text = "Command <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intCommand) + " " + OPCInterface.listGateway[i].listEntity[j].intCommand + ">";                                
                                OPCInterface.listTags[intTagIndex].treeNode.ImageIndex = Config._ICON_WRITE;
                                treeNode_Level1.Nodes.Add(OPCInterface.listTags[intTagIndex].treeNode);
                                intTagIndex++;
                            }
                            else
                            {
                                // As with the motion slot, the index moves past the Command slot
                                // without creating a node for other types.
                                intTagIndex++;
                            }

                        } // for j
                    } // for i

                    // This line is reached only when every node was built without an exception.
                    OPC_LOG(enumImageLOG.Info, "OPC Server", "OPC GUI - Tree View created successfully");
                }
                catch (Exception ex)
                {
                    // The exception is discarded and only a fixed message is logged. The tree
                    // keeps the nodes added before the failure, and listTags keeps the bindings
                    // made up to that point.
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "OPC GUI - Tree View no created");
                }
            }
        }
        /// <summary>
        /// Update tree view
        /// </summary>
        void OPC_TreeView_Update()
        {
            // Refreshes labels and icons in place instead of rebuilding, so expansion and
            // selection survive. Nodes are addressed purely by position: Nodes[0] for settings,
            // Nodes[1 + i] for gateway i, and then the entity nodes after the seven gateway value
            // nodes. The tree must therefore have been built by OPC_TreeView_Maker from the same
            // gateway and entity counts; a mismatch throws an index exception, which the catch
            // logs.
            if (GUI_treeView.InvokeRequired)
            {
                // Like the builder, the method marshals itself onto the UI thread and blocks the
                // caller until the refresh finishes.
                GUI_treeView.Invoke(new DelegateOPC_TreeViewUpdate(OPC_TreeView_Update));
            }
            else
            {
                // Nothing is refreshed while the window is minimized, so the labels stay as they
                // are until a later call made while the window is not minimized.
                if (WindowState == FormWindowState.Minimized)
                {
                    return;
                }

                try
                {
                    // The refresh image is shown and painted at once with Update, because the rest
                    // of this method runs on the UI thread and no normal paint would happen until
                    // it returns.
                    GUI_pictureBoxRefresh_TreeView.Visible = true;
                    this.Invalidate(GUI_pictureBoxRefresh_TreeView.Bounds); // its Region is null, which Mono refuses
                    GUI_pictureBoxRefresh_TreeView.Update();

                    bool boolExpand = false;
                    int intTagIndex = 0;
                    // This is the child position under the current gateway root: 0 to 6 are the
                    // gateway values and 7 + j is entity j.
                    int intTagNameIndex = 0;

                    //------------------------------------------------------------------------
                    // SETTINGS

                    boolExpand = GUI_treeView.Nodes[0].IsExpanded;
                    // Collapsed sections are skipped entirely. Their labels can lag until the node
                    // is expanded, which fires AfterExpand and calls this method again.
                    if (boolExpand)
                    {
                        // intTagIndex is used here only as the child position under the settings
                        // root, not as a listTags index.
                        intTagIndex = 0;

                        // ReconnectionFrequency
                        if (GUI_treeView.Nodes[0].Nodes[intTagIndex].Text != "ReconnectionFrequency_ms: <" + (OPCInterface.objSettings.intReconnectionFrequency) + ">")
                        {
                            // Each label is written only when its text differs, so unchanged nodes
                            // are not reassigned.
                            GUI_treeView.Nodes[0].Nodes[intTagIndex].Text = "ReconnectionFrequency_ms: <" + (OPCInterface.objSettings.intReconnectionFrequency) + ">";
                        }
                        intTagIndex++;

                        // StatusUpdate
                        if (GUI_treeView.Nodes[0].Nodes[intTagIndex].Text != "System_status_update_ms: <" + (OPCInterface.objSettings.intStatusUpdate_ms) + ">")
                        {
                            GUI_treeView.Nodes[0].Nodes[intTagIndex].Text = "System_status_update_ms: <" + (OPCInterface.objSettings.intStatusUpdate_ms) + ">";
                        }
                        intTagIndex++;

                        // Number of Gateway
                        if (GUI_treeView.Nodes[0].Nodes[intTagIndex].Text != "Maximum_number_Gateway: <" + (OPCInterface.objSettings.intNumberGatewayMaxConfigured) + ">")
                        {
                            GUI_treeView.Nodes[0].Nodes[intTagIndex].Text = "Maximum_number_Gateway: <" + (OPCInterface.objSettings.intNumberGatewayMaxConfigured) + ">";
                        }
                        intTagIndex++;

                        // Number of entities for gateway
                        if (GUI_treeView.Nodes[0].Nodes[intTagIndex].Text != "Maximum_number_Entity_to_Gateway: <" + (OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured) + ">")
                        {
                            GUI_treeView.Nodes[0].Nodes[intTagIndex].Text = "Maximum_number_Entity_to_Gateway: <" + (OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured) + ">";
                        }
                        intTagIndex++;

                        // Date XML UPLOAD
                        if (GUI_treeView.Nodes[0].Nodes[intTagIndex].Text != "Date_XML_Upload: <" + OPCInterface.dateXMLUploaded.ToString() + ">")
                        {
                            GUI_treeView.Nodes[0].Nodes[intTagIndex].Text = "Date_XML_Upload: <" + OPCInterface.dateXMLUploaded.ToString() + ">";
                        }
                        intTagIndex++;
                    }

                    //------------------------------------------------------------------------
                    // GATEWAY

                    for (int numberGateway = OPCInterface.listGateway.Count, i = 0; i < numberGateway; i++)
                    {
                        // Only if properly configurated
                        if (OPCInterface.listGateway[i].boolIsConfiguredFromXML || i == 0)
                        {
                            // Gateway 0 is refreshed even when it was not configured from XML,
                            // while any other unconfigured gateway keeps its built labels and
                            // icon. The child position restarts at 0 for each gateway.
                            intTagNameIndex = 0;

                            // Expansion is read first. The icon below is updated even for a
                            // collapsed gateway, but the value and entity nodes are touched only
                            // when the gateway is expanded.
                            boolExpand = GUI_treeView.Nodes[(1 + i)].IsExpanded;
                            // Same images as the build code: red while Disconnected, green otherwise.
                            if (OPCInterface.listGateway[i].intConnectionState == enumGatewayValueConnection.Disconnected)
                            {
                                GUI_treeView.Nodes[(1 + i)].ImageIndex = Config._ICON_RED;
                            }
                            else
                            {
                                GUI_treeView.Nodes[(1 + i)].ImageIndex = Config._ICON_GREEN;
                            }
                            // Everything inside this block, including the entity loop and the
                            // entity type images, runs only for an expanded gateway.
                            if (boolExpand)
                            {
                                // IsConfigurationFromXML_Valid
                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text != "Configured: <" + OPCInterface.listGateway[i].boolIsConfiguredFromXML + ">")
                                {
                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text = "Configured: <" + OPCInterface.listGateway[i].boolIsConfiguredFromXML + ">";
                                }
                                intTagNameIndex++;

                                // Gateway
                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text != "ID: <" + OPCInterface.listGateway[i].intID + ">")
                                {
                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text = "ID: <" + OPCInterface.listGateway[i].intID + ">";
                                }
                                intTagNameIndex++;

                                // Description
                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text != "Description: <" + OPCInterface.listGateway[i].strDescription + ">")
                                {
                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text = "Description: <" + OPCInterface.listGateway[i].strDescription + ">";
                                }
                                intTagNameIndex++;

                                // IP
                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text != "IP: <" + OPCInterface.listGateway[i].strIP + ">")
                                {
                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text = "IP: <" + OPCInterface.listGateway[i].strIP + ">";
                                }
                                intTagNameIndex++;

                                // User
                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text != "User: <" + OPCInterface.listGateway[i].strUserName + ">")
                                {
                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text = "User: <" + OPCInterface.listGateway[i].strUserName + ">";
                                }
                                intTagNameIndex++;

                                // Connection State Value
                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text != "Connection: <" + Convert.ToInt16(OPCInterface.listGateway[i].intConnectionState) + " " + OPCInterface.listGateway[i].intConnectionState + ">")
                                {
                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text = "Connection: <" + Convert.ToInt16(OPCInterface.listGateway[i].intConnectionState) + " " + OPCInterface.listGateway[i].intConnectionState + ">";
                                }
                                intTagNameIndex++;

                                // Last_Update
                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text != "LastUpdate: <" + OPCInterface.listGateway[i].dateLastUpdate + ">")
                                {
                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Text = "LastUpdate: <" + OPCInterface.listGateway[i].dateLastUpdate.ToString() + ">";
                                }
                                intTagNameIndex++;

                                //------------------------------------------------------------------------
                                // ENTITY

                                for (int ic = OPCInterface.listGateway[i].listEntity.Count, j = 0; j < ic; j++)
                                {
                                    // This is the child position under the entity node, and it
                                    // advances only past nodes the builder created for this entity
                                    // type. For a camera the positions are name 0, type 1,
                                    // connection 2, motion 3, state 4 and command 5; for an
                                    // output, state is 3 and command 4.
                                    int intTagTypeIndex = 0;

                                    // At this point intTagNameIndex equals 7 + j, the node for
                                    // entity j.
                                    boolExpand = GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].IsExpanded;

                                    // Type image
                                    if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Camera)
                                    {
                                        // The type image is set whether or not the entity node is
                                        // expanded, as long as its gateway is expanded.
                                        GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].ImageIndex = Config._ICON_CAMERA;
                                    }
                                    else if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Microphone)
                                    {
                                        GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].ImageIndex = Config._ICON_MICROPHONE;
                                    }
                                    else if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Input)
                                    {
                                        GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].ImageIndex = Config._ICON_INPUT;
                                    }
                                    else if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Output)
                                    {
                                        GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].ImageIndex = Config._ICON_OUTPUT;
                                    }
                                    else if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Speaker)
                                    {
                                        // Screen, Server and any other type get no image here and
                                        // keep the no-device image from the build.
                                        GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].ImageIndex = Config._ICON_SPEAKER;
                                    }

                                    // Entity values are refreshed only when the entity node itself
                                    // is expanded, in addition to the gateway check above.
                                    if (boolExpand)
                                    {
                                        // Name
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || (OPCInterface.listGateway[i].listEntity[j].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                        {
                                            // Real values are shown in the demo state, or when the
                                            // program is Licensed and this entity is licensed. Any
                                            // other combination, such as Licensed with an
                                            // unlicensed entity, shows a placeholder. The builder
                                            // applies no such check.
                                            if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "Name: <" + OPCInterface.listGateway[i].listEntity[j].strName + ">")
                                            {
                                                GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "Name: <" + OPCInterface.listGateway[i].listEntity[j].strName + ">";
                                            }
                                        }
                                        else
                                        {
                                            // The name placeholder is Unknown, while each numeric
                                            // value shows -1 instead.
                                            if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "Name: <Unknown>")
                                            {
                                                GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "Name: <Unknown>";
                                            }
                                        }
                                        intTagTypeIndex++;

                                        // Type 
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || (OPCInterface.listGateway[i].listEntity[j].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                        {
                                            if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "Type: <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intType) + " " + OPCInterface.listGateway[i].listEntity[j].intType + ">")
                                            {
                                                GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "Type: <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intType) + " " + OPCInterface.listGateway[i].listEntity[j].intType + ">";
                                            }
                                        }
                                        else
                                        {
                                            if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "Type: <-1>")
                                            {
                                                GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "Type: <-1>";
                                            }
                                        }
                                        intTagTypeIndex++;

                                        // Connection State
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || (OPCInterface.listGateway[i].listEntity[j].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                        {
                                            if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "Connection: <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intConnected) + " " + OPCInterface.listGateway[i].listEntity[j].intConnected + ">")
                                            {
                                                GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "Connection: <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intConnected) + " " + OPCInterface.listGateway[i].listEntity[j].intConnected + ">";
                                            }
                                        }
                                        else
                                        {
                                            if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "Connection: <-1>")
                                            {
                                                GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "Connection: <-1>";
                                            }
                                        }
                                        intTagTypeIndex++;

                                        // Motion Started Bool (only Cameras)
                                        if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Camera)
                                        {
                                            // The motion position is visited only for cameras,
                                            // matching the builder, which created that node for
                                            // cameras alone. intTagTypeIndex advances inside this
                                            // block, so State lands at position 3 for non-cameras.
                                            if (OPC_LicenseState == LicenseState.DEMOversionRunning || (OPCInterface.listGateway[i].listEntity[j].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                            {
                                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "MotionState: <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intMotionStarted) + " " + OPCInterface.listGateway[i].listEntity[j].intMotionStarted + ">")
                                                {
                                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "MotionState: <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intMotionStarted) + " " + OPCInterface.listGateway[i].listEntity[j].intMotionStarted + ">";
                                                }
                                            }
                                            else
                                            {
                                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "MotionState: <-1>")
                                                {
                                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "MotionState: <-1>";
                                                }
                                            }
                                            // This increment is what shifts State and Command one
                                            // position later for cameras.
                                            intTagTypeIndex++;
                                        }

                                        // State
                                        if (OPC_LicenseState == LicenseState.DEMOversionRunning || (OPCInterface.listGateway[i].listEntity[j].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                        {
                                            if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "State: <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intState) + " " + OPCInterface.listGateway[i].listEntity[j].intState + ">")
                                            {
                                                GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "State: <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intState) + " " + OPCInterface.listGateway[i].listEntity[j].intState + ">";
                                            }
                                        }
                                        else
                                        {
                                            if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "State: <-1>")
                                            {
                                                GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "State: <-1>";
                                            }
                                        }
                                        intTagTypeIndex++;

                                        // Command (only Camera and Output)
                                        if (OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Camera || OPCInterface.listGateway[i].listEntity[j].intType == enumEntityValueType.Output)
                                        {
                                            // Like the motion node, Command exists only for
                                            // cameras and outputs, so its position is advanced
                                            // only inside this branch.
                                            if (OPC_LicenseState == LicenseState.DEMOversionRunning || (OPCInterface.listGateway[i].listEntity[j].isLicensed && OPC_LicenseState == LicenseState.Licensed))
                                            {
                                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "Command: <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intCommand) + " " + OPCInterface.listGateway[i].listEntity[j].intCommand + ">")
                                                {
                                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "Command: <" + Convert.ToInt16(OPCInterface.listGateway[i].listEntity[j].intCommand) + " " + OPCInterface.listGateway[i].listEntity[j].intCommand + ">";
                                                }
                                            }
                                            else
                                            {
                                                if (GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text != "Command: <-1>")
                                                {
                                                    GUI_treeView.Nodes[(1 + i)].Nodes[intTagNameIndex].Nodes[intTagTypeIndex].Text = "Command: <-1>";
                                                }
                                            }
                                            intTagTypeIndex++;
                                        }
                                    }
                                    // The index moves to the next entity node even when this
                                    // entity was collapsed, which keeps 7 + j aligned.
                                    intTagNameIndex++;

                                } // for j

                            }
                        } // if configuration ok
                    } // for i
                    // This line is reached only when the whole pass succeeds; after an exception
                    // the refresh image stays as it was.
                    GUI_pictureBoxRefresh_TreeView.Visible = false;
                }
                catch (Exception ex)
                {
                    // Only a fixed message is logged, and labels already rewritten before the
                    // failure keep their new text.
                    OPC_LOG(enumImageLOG.Error, "OPC Server", "OPC GUI - Tree View no updated");
                }
            }
        }
        /// <summary>
        /// Refreshes right after a node opens, so the labels it reveals are current at once; it
        /// fires for any node, including entity nodes.
        /// </summary>
        private void GUI_treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            OPC_TreeView_Update();
        }


        /// <summary>
        /// Records the selected camera or output as a gateway index and an entity index in
        /// selectedEntity, matching the selected node by reference against each tag's treeNode. The
        /// result is -2,-2 when nothing matches or the type is not selectable, -1,-1 for a tag with
        /// neither index, and otherwise the tag's two indexes.
        /// </summary>
        private void GUI_treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Any exception is swallowed by the empty catch, and selectedEntity keeps whatever
            // values were written before it.
            try
            {
                // Both slots start at -2. That stays the result when the selection is a settings,
                // gateway or entity root, because those nodes are never stored in listTags.
                selectedEntity[0] = -2;
                selectedEntity[1] = -2;
                // The loop does not stop at the first match, so if several tags reference the same
                // node, the last matching one decides.
                for (int i = 0; i < OPCInterface.listTags.Count; i++)
                {
                    if (OPCInterface.listTags[i].treeNode == this.GUI_treeView.SelectedNode)
                    {
                        // A tag with both indexes at -1 is not tied to any gateway or entity, and
                        // the selection becomes -1,-1.
                        if (OPCInterface.listTags[i].indexGateway == -1 && OPCInterface.listTags[i].indexEntity == -1)
                        {
                            selectedEntity[0] = -1;
                            selectedEntity[1] = -1;
                        }

                        // Indexes are accepted from 0 up to one less than the configured maximum
                        // gateway and entity counts. With a maximum of 4 gateways, index 3 passes
                        // and 4 is rejected. A gateway-level tag has an entity index below 0, so
                        // it fails here and leaves -2,-2.
                        if (OPCInterface.listTags[i].indexGateway >= 0 && OPCInterface.listTags[i].indexGateway < OPCInterface.objSettings.intNumberGatewayMaxConfigured &&
                            OPCInterface.listTags[i].indexEntity >= 0 && OPCInterface.listTags[i].indexEntity < OPCInterface.objSettings.intNumberGatewayEntityMaxConfigured)
                        {
                            // Only Camera and Output entities set the selection, using the tag's
                            // indexes to find the entity in listGateway.
                            switch (OPCInterface.listGateway[OPCInterface.listTags[i].indexGateway].listEntity[OPCInterface.listTags[i].indexEntity].intType)
                            {
                                case enumEntityValueType.Camera:
                                    selectedEntity[0] = OPCInterface.listTags[i].indexGateway;
                                    selectedEntity[1] = OPCInterface.listTags[i].indexEntity;
                                    break;

                                case enumEntityValueType.Output:
                                    selectedEntity[0] = OPCInterface.listTags[i].indexGateway;
                                    selectedEntity[1] = OPCInterface.listTags[i].indexEntity;
                                    break;

                                // Every other type leaves the -2 values set at the start.
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    } // class
} // namespace
