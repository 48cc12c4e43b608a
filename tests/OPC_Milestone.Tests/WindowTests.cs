/*
 * Drives the form's menu items, timers and window properties through Harness, each test inside
 * Sta.Run with its harness disposed at the end. It covers the modal chain About, then the licence
 * view, then product activation. It also covers DEMO expiry shutting the form, minimising to the
 * tray and restoring, and closing, which must remove the OPC tags, drop client connections and
 * release the configured listening port.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using WtOPCsvr_Library;
using Xunit;

namespace OPC_Milestone.Tests
{
    public class WindowTests
    {
        [Fact]
        public void AboutLicenceAndProductActivationOpenWithTheirContent()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    // These are filled inside the dialog handlers and asserted only after
                    // Harness.Modal returns.
                    string name = null, licence = null, guids = null;
                    // Handlers are listed in the order the dialogs open: About, the licence view
                    // from its button, then activation from the view; each handler closes its own
                    // dialog.
                    Harness.Modal(() => h.Raise("GUI_informationAboutOPCMilestoneToolStripMenuItem_Click"),
                        about =>
                        {
                            name = ((About)about).OPC_GUI_textBox_NAME.Text;
                            Harness.Press(about, "GUI_button_ViewLicense_Click");
                            Harness.Press(about, "GUI_Button_Close_Click");
                        },
                        view =>
                        {
                            var grid = view.Controls.OfType<DataGridView>().Single();
                            // Joins the third column of every licence row with a pipe; three rows
                            // are expected below.
                            licence = string.Join("|", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                            Harness.Press(view, "button_ProductActivation_Click");
                            Harness.Press(view, "button_Close_Click");
                        },
                        activation =>
                        {
                            // Every text box of the activation dialog, in control order and joined
                            // with a pipe; two values are expected.
                            guids = string.Join("|", activation.Controls.OfType<TextBox>().Select(t => t.Text));
                            Harness.Press(activation, "button_Close_Click");
                        });
                    Assert.Equal("BRADATO.OPC-Milestone-Enterprise", name);
                    Assert.Equal("This product is currently running in DEMO version (30 seconds).|This product is currently in DEMO version.|This product is currently in DEMO version.", licence);
                    Assert.Equal("39433436-4443-4230-2D41-3333332D3435|45414541-4143-4230-2D39-4539382D3438", guids);
                }
            });
        }

        [Fact]
        public void DemoExpiryStopsUpdatingAndClosesWithoutALicence()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    // One DEMO timer tick raises a message box, answered with OK through
                    // Harness.Reply.
                    Harness.Modal(() => h.Raise("GUI_Timer_DEMO_Version_Tick"), Harness.Reply(DialogResult.OK));
                    Assert.Equal(LicenseState.DEMOversionExpired, h.State);
                    Assert.True(h.Get<bool>("OPC_isStoppedUpdate"), "stopped");
                    Assert.True(h.Form.IsDisposed, "closed");
                    h.Raise("GUI_OPCServerToolStripMenuItem_Click"); // refused once expired
                }
            });
        }

        [Fact]
        public void MinimisingHidesFromTheTaskbarAndTheTrayItemShowsTheWindow()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    // The tag count is saved so the reload caused by the next line can be shown
                    // not to add tags.
                    int tags = h.OPC.listTags.Count;
                    h.Form.ShowInTaskbar = true; // as Form1_Resize does; Mono recreates the window and raises Load again
                    Assert.Equal(tags, h.OPC.listTags.Count);
                    // The statistics grid is expected to hold three rows after the reload.
                    Assert.Equal(3, h.Get<DataGridView>("GUI_dataGridViewStatistics").Rows.Count);
                    h.Form.WindowState = FormWindowState.Minimized; // needs a window manager (README)
                    // Minimising must lead the resize handling to hide the window from the taskbar
                    // within the 5000 limit given to Pump.
                    Assert.True(Harness.Pump(() => !h.Form.ShowInTaskbar, 5000));
                    Assert.True(h.Get<bool>("OPC_isIconTrayState"));
                    // The tray menu item must bring the window back to Normal.
                    h.Raise("GUI_OPCServerToolStripMenuItem_Click");
                    Assert.True(Harness.Pump(() => h.Form.WindowState == FormWindowState.Normal, 5000));
                }
            });
        }

        [Fact]
        public void CloseRemovesTheTagsAndFreesTheDetectorPort()
        {
            Sta.Run(() =>
            {
                // One gateway, enabled with ID 5 and listening port 11801, the port checked after
                // closing.
                using (var h = new Harness(GatewayTests.Configure(GatewayTests.Plant, 1, "Enable=\"true\" ID=\"5\" Port=\"11801\"")))
                {
                    // A client is connected first, so closing must bring the connection count back
                    // to 0.
                    WtOPCsvr_DLL.ClientConnect();
                    h.Raise("OPC_closeToolStripMenuItem_Click");
                    Assert.True(h.Form.IsDisposed);
                    object value; short quality;
                    // Reading a settings tag fails once closing has removed the tags.
                    Assert.False(WtOPCsvr_DLL.ClientRead("SETTINGS.ReconnectionFrequency_ms", out value, out quality));
                    Assert.Equal(0, WtOPCsvr_DLL.NumbrClientConnections());
                    // Binding port 11801 here would throw if the closed form still held it.
                    var listener = new TcpListener(IPAddress.Any, 11801);
                    listener.Start(); // the port is free again
                    listener.Stop();
                }
            });
        }
    }
}
