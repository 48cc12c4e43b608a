/*
 * Starts the form through Harness with no configuration file present. It expects the DEMO licence
 * state, a default XML file written that contains EXAMPLE, the full OPC tag list with default
 * values, and only two top-level tree nodes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace OPC_Milestone.Tests
{
    public class StartTests
    {
        [Fact]
        public void MissingConfigurationIsWrittenWithDefaultsAndTagsAreCreated()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    Assert.Equal(LicenseState.DEMOversionRunning, h.State);
                    Assert.True(File.Exists(h.XmlPath));
                    Assert.Contains("EXAMPLE", File.ReadAllText(h.XmlPath));
                    // 5 + 1 gateway x (7 + 30 entities x 6)
                    Assert.Equal(5 + 1 * (7 + 30 * 6), h.OPC.listTags.Count);
                    // 5 + 1 × (7 + 180) = 192, the same total the log line must quote.
                    Assert.True(h.Logged("OPC TAG(s) created successfully:(192 tags)"));
                    // The default reconnection frequency is published as 10000 ms.
                    Assert.Equal(10000, Harness.Read("SETTINGS.ReconnectionFrequency_ms"));
                    Assert.Equal((short)1, Harness.Read("GATEWAY1.ID"));
                    // An unconfigured slot publishes the name Unknown, checked here on ENTITY30,
                    // the last of the 30 slots.
                    Assert.Equal("Unknown", Harness.Read("GATEWAY1.ENTITY30.Name"));
                    TreeView tree = h.Get<TreeView>("GUI_treeView");
                    // The tree's top level holds only SETTINGS and the one GATEWAY1 node, in that
                    // order.
                    Assert.Equal(new[] { "SETTINGS", "GATEWAY1" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                }
            });
        }
    }
}
