/*
 * Check how configuration files reach the running server: reloading another file from the menu or
 * the status-update button, exporting the running settings, loading edge values, and the
 * log-detail combo. Menu flows run inside Harness.Modal, which answers each file dialog and
 * question in turn. Setting a dialog's FileName first lets Harness.Choose find the name box by
 * that text and type the full path. Tag counts follow 5 SETTINGS tags plus, per gateway, 7 tags
 * and 6 per entity slot. The loader test uses XML_Interface on its own, without a form.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WtOPCsvr_Library;
using Xunit;

namespace OPC_Milestone.Tests
{
    public class ConfigurationTests
    {
        [Fact]
        public void UpdateConfigurationLoadsAnotherFileAndRebuildsTagsForANewMaximum()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    // A 500 ms status interval lets the status timer tick while the file dialog
                    // and the question are open.
                    Assert.True(WtOPCsvr_DLL.ClientWrite("SETTINGS.System_status_update_ms", 500));
                    int tags = h.OPC.listTags.Count;
                    string other = Path.Combine(h.Dir, "Other.xml");
                    // a second gateway: a status tick while the question is open, or after a No, reads it against the old tags
                    string two = GatewayTests.Configure(GatewayTests.Plant + "<GATEWAY ID=\"2\" Description=\"EXAMPLE\" />", 2);
                    // declined with an entity maximum above the running 30: the tick's camera count must not read it
                    File.WriteAllText(other, two.Replace("Maximum_number_Entity_to_Gateway=\"4\"", "Maximum_number_Entity_to_Gateway=\"31\""));
                    // Choose looks for the name box whose text equals "Other.xml", so FileName
                    // must match the file written above.
                    h.Get<OpenFileDialog>("GUI_openFileDialog1").FileName = "Other.xml";
                    // The first modal is the open-file dialog and the second is the confirmation,
                    // answered No.
                    Harness.Modal(() => h.Raise("GUI_updateConfigurationToolStripMenuItem_Click"),
                        Harness.Choose(other), Harness.Reply(DialogResult.No));
                    Assert.Equal(tags, h.OPC.listTags.Count); // declined: the timers run on
                    Assert.True(h.Get<Timer>("GUI_Timer_Status").Enabled && h.Get<Timer>("GUI_Timer_Connection").Enabled);
                    // The running entity maximum stays at 30, so the 31 in the declined file was
                    // not taken in.
                    Assert.Equal("30", h.XML.objSettings.strNumberGatewayEntityMaxConfigured);
                    // A manual tick now runs against the unchanged tag list.
                    h.Raise("GUI_Timer_Status_Tick");

                    // and a fifth entity slot
                    File.WriteAllText(other, two.Replace("Maximum_number_Entity_to_Gateway=\"4\"", "Maximum_number_Entity_to_Gateway=\"5\""));
                    h.Get<OpenFileDialog>("GUI_openFileDialog1").FileName = "Other.xml";
                    // The question stays open for 1.5 s before the Yes, which covers about three
                    // status ticks at 500 ms.
                    Harness.Modal(() => h.Raise("GUI_updateConfigurationToolStripMenuItem_Click"),
                        Harness.Choose(other), f => { Harness.Pump(() => false, 1500); f.DialogResult = DialogResult.Yes; });
                    Assert.True(h.Logged("Update XML data - Completed. XML path:<" + other));
                    Assert.Equal(other, h.XML.strPathXMLFile);
                    Assert.Equal(2, h.OPC.objSettings.intNumberGatewayMaxConfigured);
                    // Two gateways, each with 7 own tags and 5 entity slots of 6 tags, plus 5
                    // SETTINGS tags give 5 + 2 * 37 = 79.
                    Assert.Equal(5 + 2 * (7 + 5 * 6), h.OPC.listTags.Count);
                    // GATEWAY2 carries the EXAMPLE description, so it is published as not
                    // configured.
                    Assert.Equal(false, Harness.Read("GATEWAY2.Configured"));
                    h.Raise("GUI_Timer_Status_Tick");
                    // The tree has one root node for SETTINGS and one per gateway.
                    Assert.Equal(3, h.Get<TreeView>("GUI_treeView").Nodes.Count);

                    // GATEWAY1 unchanged; the file no longer lists the empty GATEWAY2, which keeps 5 entities against a new maximum of 6
                    File.WriteAllText(other, GatewayTests.Configure(GatewayTests.Plant, 2).Replace("Maximum_number_Entity_to_Gateway=\"4\"", "Maximum_number_Entity_to_Gateway=\"6\""));
                    // The status-update button reloads the current path, which is now Other.xml,
                    // after a Yes.
                    Harness.Modal(() => h.Raise("GUI_Button_StatusUpdate_Click"), Harness.Reply(DialogResult.Yes));
                    // An entity maximum of 6 gives 5 + 2 * (7 + 36) = 91 tags. The sixth slot of
                    // GATEWAY2 exists with an Unknown type even though the file lists no second
                    // gateway.
                    Assert.Equal(5 + 2 * (7 + 6 * 6), h.OPC.listTags.Count);
                    Assert.Equal((short)enumEntityValueType.Unknown, Harness.Read("GATEWAY2.ENTITY6.Type"));
                    Assert.Equal(true, Harness.Read("GATEWAY1.Configured"));
                    h.Raise("GUI_Timer_Status_Tick");
                }
            });
        }

        [Fact]
        public void ExportWritesTheRunningSettingsToAFileThatLoadsBackTheSame()
        {
            Sta.Run(() =>
            {
                // The detector is disabled with ID 7 and port 12000, and the settings default to
                // 10000 ms and 5000 ms.
                using (var h = new Harness(GatewayTests.Configure(GatewayTests.Plant, 1, "Enable=\"false\" ID=\"7\" Port=\"12000\"")))
                {
                    // This value is changed on the running object only, so the export has to take
                    // it from there rather than from the file, which still says 10000.
                    h.OPC.objSettings.intReconnectionFrequency = 60000;
                    string export = Path.Combine(h.Dir, "Export.xml");
                    h.Get<SaveFileDialog>("GUI_saveFileDialog1").FileName = "Export.xml";
                    Harness.Modal(() => h.Raise("GUI_exportConfigurationToolStripMenuItem_Click"), Harness.Choose(export));
                    Assert.True(h.Logged("Export XML Configuration File Completed."));

                    // A fresh XML_Interface reads the export with no form, so every value below
                    // comes from the file.
                    var back = new XML_Interface { strPathXMLFile = export };
                    back.loadXML();
                    Assert.Equal("60000", back.objSettings.strReconnectionFrequency);
                    Assert.Equal("5000", back.objSettings.strStatusUpdate_ms);
                    Assert.Equal("4", back.objSettings.strNumberGatewayEntityMaxConfigured);
                    Assert.Equal("7", back.objTCPDetector.strID);
                    Assert.Equal("12000", back.objTCPDetector.strPort);
                    Assert.Equal("Plant", back.listGateway.Single().strDescription);
                }
            });
        }

        [Fact]
        public void LargeIntervalsAndPortsWithinTheirRangesLoad()
        {
            Sta.Run(() =>
            {
                string settings = "ReconnectionFrequency_ms=\"60000\" System_status_update_ms=\"90000\"";
                // 60000 ms reconnection, 90000 ms status, ID 9999999 and port 40000 are each
                // accepted, and the status timer takes the 90000 interval.
                using (var h = new Harness(GatewayTests.Configure(GatewayTests.Plant, 1, "Enable=\"false\" ID=\"9999999\" Port=\"40000\"", settings)))
                {
                    Assert.True(h.Logged("Update XML data - Completed."));
                    Assert.Equal(60000, h.OPC.objSettings.intReconnectionFrequency);
                    Assert.Equal(90000, h.Get<Timer>("GUI_Timer_Status").Interval);
                    Assert.Equal(40000, h.OPC.objTCPDetector.intPort);
                    Assert.Equal(9999999, h.OPC.objTCPDetector.intID);
                }
            });
        }

        [Fact]
        public void LoaderReplacesValuesOutOfRangeOrNotNumbers()
        {
            // This test runs without Sta or Harness: only the loader is exercised, in a temporary
            // directory of its own.
            string dir = Path.Combine(Path.GetTempPath(), "opc-xml-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var xml = new XML_Interface { strPathXMLFile = Path.Combine(dir, "c.xml") };
            // Every value here is out of range, not a number or missing: ON as the enable text, a
            // negative ID, port 80, reconnection 100, status "x", 70 gateways, 0 entities, gateway
            // IDs 0 and "x", and no IP.
            File.WriteAllText(xml.strPathXMLFile, "<Configurator><TCP_DETECTOR Enable=\"ON\" ID=\"-4\" Port=\"80\" />"
                + "<SETTINGS ReconnectionFrequency_ms=\"100\" System_status_update_ms=\"x\" Maximum_number_Gateway=\"70\" Maximum_number_Entity_to_Gateway=\"0\" Level_Log_Detail=\"HIGH\" />"
                + "<GATEWAY ID=\"0\" Description=\"A\" /><GATEWAY ID=\"x\" Description=\"B\" /></Configurator>");
            xml.loadXML();
            // The asserts show the replacements. ON reads as enabled and ID -4 becomes 0. The port
            // becomes 11800 and both intervals become 100000. Gateways become 50, entities 2000,
            // and HIGH maps to High. Gateway IDs are renumbered 1 and 2, and a missing IP becomes
            // the local address.
            Assert.True(xml.objTCPDetector.getEnable());
            Assert.Equal("0", xml.objTCPDetector.strID);
            Assert.Equal("11800", xml.objTCPDetector.strPort);
            Assert.Equal("100000", xml.objSettings.strReconnectionFrequency);
            Assert.Equal("100000", xml.objSettings.strStatusUpdate_ms);
            Assert.Equal("50", xml.objSettings.strNumberGatewayMaxConfigured);
            Assert.Equal("2000", xml.objSettings.strNumberGatewayEntityMaxConfigured);
            Assert.Equal(enumLOGdetail.High, xml.objSettings.enumLoGDetail);
            Assert.Equal(new[] { "1", "2" }, xml.listGateway.Select(g => g.strID).ToArray());
            Assert.Equal("http://127.0.0.1/", xml.listGateway[0].strIP);
            // fewer than 11 settings were read: the file is written again, complete
            Assert.Contains("OPC_name=", File.ReadAllText(xml.strPathXMLFile));

            // The second GATEWAY element lacks its closing "/>", so parsing fails there.
            string broken = "<Configurator><GATEWAY ID=\"1\" Description=\"A\" /><GATEWAY ID=\"2\" Description=\"B\" <GATEWAY ID=\"3\" Description=\"C\" />";
            File.WriteAllText(xml.strPathXMLFile, broken);
            xml.loadXML(); // a file that does not parse keeps what was read and is not written
            Assert.Equal("A", xml.listGateway.Single().strDescription);
            Assert.Equal(broken, File.ReadAllText(xml.strPathXMLFile));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void LogDetailComboSavesTheLevelWritesTheFileAtMediumAndTheGridIsBounded()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    // Choosing a level in the combo sets LOGdetail and writes the level to the
                    // configuration file at once.
                    ComboBox combo = h.Get<ComboBox>("GUI_comboBox_Detail_LOG");
                    combo.SelectedItem = "MEDIUM";
                    Assert.Equal(enumLOGdetail.Medium, h.Get<enumLOGdetail>("LOGdetail"));
                    Assert.Contains("Level_Log_Detail=\"MEDIUM\"", File.ReadAllText(h.XmlPath));
                    // At MEDIUM an Info entry reaches the log file as well as the grid.
                    h.Form.OPC_LOG(enumImageLOG.Info, "Test", "written to the file");
                    Assert.Contains("written to the file", File.ReadAllText(h.Get<string>("LOGfileNAME")));

                    combo.SelectedItem = "LOW";
                    // After 150 Debug entries at LOW, the grid keeps only about the latest 100
                    // rows with the newest last, and none of those entries reach the file.
                    for (int i = 0; i < 150; i++) h.Form.OPC_LOG(enumImageLOG.Debug, "Test", "line " + i);
                    Assert.InRange(h.LogEvents().Length, 100, 101);
                    Assert.Equal("line 149", h.LogEvents().Last());
                    Assert.DoesNotContain("line 149", File.ReadAllText(h.Get<string>("LOGfileNAME")));

                    // The empty-log button asks first, and a Yes clears the grid.
                    Harness.Modal(() => h.Raise("GUI_button_empty_LOG_Click"), Harness.Reply(DialogResult.Yes));
                    Assert.Empty(h.LogEvents());
                }
            });
        }
    }
}
