/*
 * Test gateway connections. Each configured gateway is matched to a file the harness writes as
 * host_port.txt, whose first line holds "user;password" and each further line one device.
 * Connected builds the common case: GATEWAY1 with two cameras after one connection pass and one
 * status tick. The tests then check published tags, log entries, tree nodes and connection states
 * as the files, the configuration or Central's state change.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VideoOS.Platform.SDK.Config;
using VideoOS.Platform.SDK.Proxy.Central;
using WtOPCsvr_Library;
using Xunit;

namespace OPC_Milestone.Tests
{
    public class GatewayTests
    {
        /// <summary>
        /// A device line holds an id, a name and a type. Tests append a status such as OK or
        /// ForwardLocked.
        /// </summary>
        internal const string CamA = "11111111-1111-1111-1111-111111111111;Cam A;Camera";
        internal const string CamB = "22222222-2222-2222-2222-222222222222;Cam B;Camera";

        /// <summary>
        /// Builds a configuration from a fixed OPC_PROTOCOL element, plus TCP_DETECTOR and SETTINGS
        /// attributes from the arguments, an entity maximum of 4, LOW log detail and the given
        /// GATEWAY elements. The defaults give a disabled detector, 10000 ms reconnection and 5000
        /// ms status.
        /// </summary>
        internal static string Configure(string gateways, int maxGateways = 1, string detector = "Enable=\"false\" ID=\"0\" Port=\"11800\"", string settings = "ReconnectionFrequency_ms=\"10000\" System_status_update_ms=\"5000\"")
        {
            return "<?xml version=\"1.0\"?><Configurator>"
                + "<OPC_PROTOCOL Delimiter=\".\" OPC_name=\"BRADATO.OPC-Milestone-Enterprise\" OPC_description=\"BRADATO OPC Server - Milestone Enterprise\" />"
                + "<TCP_DETECTOR " + detector + " />"
                + "<SETTINGS " + settings + " Maximum_number_Gateway=\"" + maxGateways + "\" Maximum_number_Entity_to_Gateway=\"4\" Level_Log_Detail=\"LOW\" />"
                + gateways + "</Configurator>";
        }

        internal const string Plant = "<GATEWAY ID=\"1\" Description=\"Plant\" IP=\"http://127.0.0.1:8081/\" User=\"op\" Password=\"secret\" />";

        /// <summary>GATEWAY1 connected to a stand-in gateway with two cameras.</summary>
        internal static Harness Connected()
        {
            // The caller owns the returned harness and disposes it.
            var h = new Harness(Configure(Plant));
            // The two device lines, in this order, become CAMERA1 and CAMERA2.
            h.Gateway("127.0.0.1", 8081, "op;secret", CamA + ";OK", CamB + ";OK");
            h.ConnectionPass();
            // The tick publishes what the pass read into the tags.
            h.Raise("GUI_Timer_Status_Tick");
            return h;
        }

        [Fact]
        public void GatewayConnectsCamerasBecomeTagsAndMotionFollowsTheirStatus()
        {
            Sta.Run(() =>
            {
                using (var h = Connected())
                {
                    Assert.True(h.Logged("ConnectedGATEWAY [1]:  [Connected to Central Server http://127.0.0.1:8081/]"));
                    Assert.Equal("Cam A", Harness.Read("GATEWAY1.CAMERA1.Name"));
                    Assert.Equal("Cam B", Harness.Read("GATEWAY1.CAMERA2.Name"));
                    // A camera whose status is OK shows Connection 1 and a MotionState of Stopped.
                    Assert.Equal((short)1, Harness.Read("GATEWAY1.Connection"));
                    Assert.Equal((short)enumEntityValueMotion.Stopped, Harness.Read("GATEWAY1.CAMERA1.MotionState"));
                    // Root 0 is SETTINGS and root 1 is GATEWAY1.
                    TreeNode gateway = h.Get<TreeView>("GUI_treeView").Nodes[1];
                    Assert.Contains("CAMERA2", gateway.Nodes.Cast<TreeNode>().Select(n => n.Text));

                    var central = h.OPC.listGateway[0].objCentral; // still connecting: the next pass leaves it to finish
                    // Reflection forces Central's ConnectionState to Connecting for one pass, then
                    // restores Connected once that pass has kept the same object.
                    typeof(Central).GetProperty("ConnectionState").SetValue(central, ConnectStates.Connecting);
                    h.ConnectionPass();
                    Assert.Same(central, h.OPC.listGateway[0].objCentral);
                    typeof(Central).GetProperty("ConnectionState").SetValue(central, ConnectStates.Connected);

                    // Rewriting the file with CAMERA1 ForwardLocked starts its motion. No pass or
                    // tick is called here, so the test pumps the message loop until the tag shows
                    // Started.
                    h.Gateway("127.0.0.1", 8081, "op;secret", CamA + ";ForwardLocked", CamB + ";OK");
                    Assert.True(Harness.Pump(() => (short)Harness.Read("GATEWAY1.CAMERA1.MotionState") == (short)enumEntityValueMotion.Started));
                    Assert.Equal((short)enumEntityValueState.StartMotionDetector, Harness.Read("GATEWAY1.CAMERA1.State"));
                }
            });
        }

        [Fact]
        public void ReloadReconnectsAChangedGatewayAndDropsARemovedOne()
        {
            Sta.Run(() =>
            {
                // Yard is GATEWAY2 on port 8082. A third file on 8083 is ready for the reload
                // below.
                string yard = "<GATEWAY ID=\"2\" Description=\"Yard\" IP=\"http://127.0.0.1:8082/\" User=\"op\" Password=\"secret\" />";
                using (var h = new Harness(Configure(Plant + yard, 2)))
                {
                    h.Gateway("127.0.0.1", 8081, "op;secret", CamA + ";OK");
                    h.Gateway("127.0.0.1", 8082, "op;secret", CamB + ";OK");
                    h.Gateway("127.0.0.1", 8083, "op;secret", CamB + ";OK");
                    h.ConnectionPass();
                    Assert.True(h.Logged("ConnectedGATEWAY [2]"));

                    // GATEWAY1 moves to 8083 and Yard is dropped. The maximum stays 2, so a
                    // GATEWAY2 slot remains.
                    File.WriteAllText(h.XmlPath, Configure(Plant.Replace("8081", "8083"), 2));
                    Harness.Modal(() => h.Raise("GUI_Button_StatusUpdate_Click"), Harness.Reply(DialogResult.Yes));
                    h.Raise("GUI_Timer_Status_Tick");
                    Assert.Equal(false, Harness.Read("GATEWAY2.Configured"));
                    // After the reload and tick, this pass connects GATEWAY1 to the new address,
                    // whose only device is Cam B, and leaves GATEWAY2 disconnected.
                    h.ConnectionPass();
                    Assert.True(h.Logged("ConnectedGATEWAY [1]:  [Connected to Central Server http://127.0.0.1:8083/]"));
                    Assert.Equal(enumGatewayValueConnection.Disconnected, h.OPC.listGateway[1].intConnectionState);
                    Assert.Equal("Cam B", Harness.Read("GATEWAY1.CAMERA1.Name"));
                }
            });
        }

        [Fact]
        public void WrongPasswordLeavesTheGatewayDisconnected()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness(Configure(Plant)))
                {
                    // The credentials line holds a different password from the configuration's, so
                    // the login is refused.
                    h.Gateway("127.0.0.1", 8081, "op;other", CamA + ";OK");
                    h.ConnectionPass();
                    Assert.True(h.Logged("GATEWAY[1]: PlantDisconnected"));
                    Assert.Equal(enumGatewayValueConnection.Disconnected, h.OPC.listGateway[0].intConnectionState);
                    // No entity is marked configured after a failed connection.
                    Assert.DoesNotContain(h.OPC.listGateway[0].listEntity, e => e.isConfigured);
                }
            });
        }

        [Fact]
        public void StatusUpdatePublishesBadQualityWhileDisconnectedAndGoodWhenConnected()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness(Configure(Plant)))
                {
                    // Before any pass the gateway is disconnected, so its tags carry bad quality
                    // and its tree node has image index 4.
                    h.Raise("GUI_Timer_Status_Tick");
                    Assert.Equal(WtOPCsvr_DLL.OPC_QUALITY_BAD, Harness.Quality("GATEWAY1.Description"));
                    Assert.Equal(4, h.Get<TreeView>("GUI_treeView").Nodes[1].ImageIndex); // red

                    h.Gateway("127.0.0.1", 8081, "op;secret", CamA + ";OK");
                    h.ConnectionPass();
                    // The tick follows only once the gateway's state reads Connected.
                    Harness.Pump(() => h.OPC.listGateway[0].intConnectionState == enumGatewayValueConnection.Connected);
                    h.Raise("GUI_Timer_Status_Tick");
                    Assert.Equal(WtOPCsvr_DLL.OPC_QUALITY_GOOD, Harness.Quality("GATEWAY1.Description"));
                    Assert.Equal("Plant", Harness.Read("GATEWAY1.Description"));
                    Assert.Equal(5, h.Get<TreeView>("GUI_treeView").Nodes[1].ImageIndex); // green
                }
            });
        }

        [Fact]
        public void ExampleGatewayIsNotConfiguredAndOnlyTheFirstIsTriedAnyway()
        {
            Sta.Run(() =>
            {
                // The description EXAMPLE marks this gateway as not configured from XML, even
                // though a matching file exists on 8082.
                string example = "<GATEWAY ID=\"2\" Description=\"EXAMPLE\" IP=\"http://127.0.0.1:8082/\" User=\"op\" Password=\"secret\" />";
                using (var h = new Harness(Configure(Plant + example, 2)))
                {
                    Assert.True(h.OPC.listGateway[0].boolIsConfiguredFromXML);
                    Assert.False(h.OPC.listGateway[1].boolIsConfiguredFromXML);
                    h.Gateway("127.0.0.1", 8082, "op;secret", CamA + ";OK");
                    // The pass never tries GATEWAY2: no log entry names it, and it stays
                    // disconnected.
                    h.ConnectionPass();
                    Assert.False(h.Logged("GATEWAY [2]"));
                    Assert.Equal(enumGatewayValueConnection.Disconnected, h.OPC.listGateway[1].intConnectionState);
                }
            });
        }
    }
}
