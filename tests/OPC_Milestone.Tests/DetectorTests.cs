/*
 * Exercise the TCP detector, a listener the form starts when the configuration or the System
 * Configuration dialog enables it. Each test picks a free loopback port and connects with retries,
 * pumping the STA message loop between tries. It then sends ASCII commands and waits for each
 * answer. Answers repeat the request with the prefix "-1;1;<ID>*" and add "#value" after the
 * command name.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace OPC_Milestone.Tests
{
    public class DetectorTests
    {
        /// <summary>
        /// Binds port 0 so the system assigns a free loopback port, then releases it for the
        /// detector to take.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Connects once the listener's thread has started it.</summary>
        static TcpClient Connect(int port)
        {
            TcpClient client = null;
            Harness.Pump(() =>
            {
                // Each refused try returns false so Pump tries again. After 5 s without success,
                // client stays null.
                try { client = new TcpClient("127.0.0.1", port); return true; }
                catch (SocketException) { return false; }
            }, 5000);
            return client;
        }

        /// <summary>Sends one command and pumps the UI until the answer comes (null when none does).</summary>
        static string Ask(NetworkStream stream, string command, int ms = 10000)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(command);
            stream.Write(bytes, 0, bytes.Length);
            if (!Harness.Pump(() => stream.DataAvailable, ms)) return null;
            byte[] buffer = new byte[4096];
            // Only one Read is made, so the answer is whatever that call returns, at most 4096
            // bytes.
            return Encoding.ASCII.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
        }

        [Fact]
        public void DetectorAnswersItsConfiguredId()
        {
            Sta.Run(() =>
            {
                int port = FreePort();
                using (var h = new Harness(GatewayTests.Configure(GatewayTests.Plant, 1, "Enable=\"true\" ID=\"5\" Port=\"" + port + "\"")))
                using (var client = Connect(port))
                {
                    NetworkStream s = client.GetStream();
                    // -ID needs no prefix. Its answer carries the configured ID 5, and that prefix
                    // is used for every later command.
                    Assert.Equal("-1;1;5*ID", Ask(s, "-ID"));
                    Assert.Equal("-1;1;5*HELP#OPC-MILESTONE", Ask(s, "-1;1;5*HELP"));
                    Assert.Equal("-1;1;5*GET_PATH#" + h.XmlPath, Ask(s, "-1;1;5*GET_PATH"));
                    Assert.Equal("-1;1;5*GET_IP#" + h.OPC.HostIPaddress, Ask(s, "-1;1;5*GET_IP"));
                    Assert.Equal("-1;1;5*GET_HOST_NAME#" + Dns.GetHostName(), Ask(s, "-1;1;5*GET_HOST_NAME"));
                    // A prefix with another ID, 9, gets no answer, so Ask gives up after 500 ms
                    // and returns null.
                    Assert.Null(Ask(s, "-1;1;9*HELP", 500));
                    // UPDATE_XML#0 is acknowledged, and UPDATE_XML#2 gets no answer, yet the
                    // connection stays usable.
                    Assert.Equal("-1;1;5*UPDATE_XML#ACK", Ask(s, "-1;1;5*UPDATE_XML#0"));
                    Assert.Null(Ask(s, "-1;1;5*UPDATE_XML#2", 500));
                    Assert.Equal("-1;1;5*ID", Ask(s, "-ID")); // the client is still served
                    // A bare file name is placed in the configuration's directory and
                    // acknowledged. A full path to another directory is refused with NACK, and the
                    // path stays as it was.
                    Assert.Equal("-1;1;5*SET_PATH#ACK", Ask(s, "-1;1;5*SET_PATH#Other.xml"));
                    Assert.Equal(Path.Combine(h.Dir, "Other.xml"), h.XML.strPathXMLFile);
                    Assert.Equal("-1;1;5*SET_PATH#NACK", Ask(s, "-1;1;5*SET_PATH#" + Path.Combine(Path.GetTempPath(), "opcother.xml")));
                    Assert.Equal(Path.Combine(h.Dir, "Other.xml"), h.XML.strPathXMLFile);
                }
            });
        }

        [Fact]
        public void SystemConfigurationOkAppliesEnablePortAndIdAndRestartsTheListener()
        {
            Sta.Run(() =>
            {
                int port = FreePort();
                using (var h = new Harness())
                {
                    // The dialog first shows the disconnected picture. Enabling the detector with
                    // the new port and ID 7 and closing with OK starts the listener on that port.
                    Harness.Modal(() => h.Raise("GUI_SystemConfigurationToolStripMenuItem_Click"), f =>
                    {
                        var dialog = (SystemConfiguration)f;
                        Assert.True(dialog.GUI_pictureBox_Status_Disonnection_Host_Server.Visible);
                        dialog.setEnableServerDetector();
                        dialog.OPC_GUI_numericUpDown_Port.Value = port;
                        dialog.OPC_GUI_numericUpDownID_DETECTOR.Value = 7;
                        dialog.DialogResult = DialogResult.OK;
                    });
                    Assert.True(h.OPC.objTCPDetector.isEnable);
                    Assert.Equal(port, h.OPC.objTCPDetector.intPort);
                    Assert.True(h.Get<bool>("BRADATO_Host_isConnected"));
                    using (var client = Connect(port))
                        Assert.Equal("-1;1;7*ID", Ask(client.GetStream(), "-ID"));

                    bool shownRunning = false;
                    // A second menu item opens the same dialog, which now shows the running state.
                    // Disabling the detector and pressing OK stops the listener, so a new
                    // connection to the port is refused.
                    Harness.Modal(() => h.Raise("GUI_configurationSystemToolStripMenuItem_Click"), f =>
                    {
                        var dialog = (SystemConfiguration)f;
                        shownRunning = dialog.GUI_pictureBox_Status_Connection_Host_Server.Visible;
                        dialog.setDisableServerDetector();
                        dialog.DialogResult = DialogResult.OK;
                    });
                    Assert.True(shownRunning);
                    Assert.False(h.Get<bool>("BRADATO_Host_isConnected"));
                    Assert.Throws<SocketException>(() => new TcpClient("127.0.0.1", port));
                }
            });
        }
    }
}
