/*
 * Drive the server's command paths on an STA thread: OPC client writes through
 * WtOPCsvr_DLL.ClientWrite to SETTINGS and camera tags, Start/Pause and register handlers raised
 * by name, and the tree's right-click Change Value dialog. Each test builds its own Harness and
 * disposes it. Without a configuration file the settings start at 10000 ms reconnection, 5000 ms
 * status update and one gateway. Results are read back from the form's fields, its timers, the log
 * grid, the tree and ClientRead.
 */
using System.Linq;
using System.Windows.Forms;
using WtOPCsvr_Library;
using Xunit;

namespace OPC_Milestone.Tests
{
    public class CommandTests
    {
        [Fact]
        public void ClientWritesChangeSettingsTimersAndTags()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    h.Get<TreeView>("GUI_treeView").Nodes[0].Expand();
                    // Both writes go through the registered write callback, and true means the
                    // value was accepted. The asserts below show that one write updates the
                    // settings object, the matching timer and the published tag together.
                    Assert.True(WtOPCsvr_DLL.ClientWrite("SETTINGS.ReconnectionFrequency_ms", 60000));
                    Assert.True(WtOPCsvr_DLL.ClientWrite("SETTINGS.System_status_update_ms", 40000));
                    Assert.Equal(60000, h.OPC.objSettings.intReconnectionFrequency);
                    Assert.Equal(60000, h.Get<Timer>("GUI_Timer_Connection").Interval);
                    Assert.Equal(60000, Harness.Read("SETTINGS.ReconnectionFrequency_ms"));
                    Assert.Equal(40000, h.Get<Timer>("GUI_Timer_Status").Interval);
                    Assert.Equal(40000, Harness.Read("SETTINGS.System_status_update_ms"));
                    // Child text has the form "Name: <value>", so the number 60000 shows as
                    // <60000> in the first child of the SETTINGS root.
                    Assert.Equal("ReconnectionFrequency_ms: <60000>", h.Get<TreeView>("GUI_treeView").Nodes[0].Nodes[0].Text);
                }
            });
        }

        [Fact]
        public void WritesOutOfRangeNotANumberOrReadOnlyChangeNothing()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    // 1000 is below the accepted reconnection range. Only the log entry is checked
                    // here, not the returned flag.
                    WtOPCsvr_DLL.ClientWrite("SETTINGS.ReconnectionFrequency_ms", 1000);
                    Assert.True(h.Logged("COMMAND failed: Reconnection frequency is without range. Value [1000]"));
                    // A string that does not parse as a number is refused with a "no valid" log
                    // entry.
                    WtOPCsvr_DLL.ClientWrite("SETTINGS.System_status_update_ms", "abc");
                    Assert.True(h.Logged("COMMAND: no valid"));
                    // Maximum_number_Gateway is read-only to clients, so the write itself returns
                    // false.
                    Assert.False(WtOPCsvr_DLL.ClientWrite("SETTINGS.Maximum_number_Gateway", 3));
                    // All three settings still hold the values the harness starts with.
                    Assert.Equal(10000, h.OPC.objSettings.intReconnectionFrequency);
                    Assert.Equal(5000, h.OPC.objSettings.intStatusUpdate_ms);
                    Assert.Equal(1, h.OPC.objSettings.intNumberGatewayMaxConfigured);
                }
            });
        }

        [Fact]
        public void MotionStateTwoAndCommandZeroResetACameraInMotion()
        {
            Sta.Run(() =>
            {
                using (var h = GatewayTests.Connected())
                {
                    // The first entity of GATEWAY1 is CAMERA1 of the Connected harness. Its motion
                    // is forced to Started so that a reset can be seen.
                    OPC_Entity cam = h.OPC.listGateway[0].listEntity[0];
                    cam.intMotionStarted = enumEntityValueMotion.Started;
                    // Writing 1 to MotionState is not a reset, so the camera stays Started.
                    WtOPCsvr_DLL.ClientWrite("GATEWAY1.CAMERA1.MotionState", 1);
                    Assert.Equal(enumEntityValueMotion.Started, cam.intMotionStarted);
                    // Writing 2 resets motion: the entity, the published tag and the log all show
                    // Stopped.
                    WtOPCsvr_DLL.ClientWrite("GATEWAY1.CAMERA1.MotionState", 2);
                    Assert.Equal(enumEntityValueMotion.Stopped, cam.intMotionStarted);
                    Assert.Equal((short)enumEntityValueMotion.Stopped, Harness.Read("GATEWAY1.CAMERA1.MotionState"));
                    Assert.True(h.Logged("GATEWAY [1] CAMERA [1]. COMMAND: Reset Motion."));

                    cam.intMotionStarted = enumEntityValueMotion.Started;
                    // A Command value of 0 resets motion the same way and leaves ResetMotion as
                    // the entity's last command.
                    WtOPCsvr_DLL.ClientWrite("GATEWAY1.CAMERA1.Command", 0);
                    Assert.Equal(enumEntityValueMotion.Stopped, cam.intMotionStarted);
                    Assert.Equal(enumEntityValueCommand.ResetMotion, cam.intCommand);
                }
            });
        }

        [Fact]
        public void StartAndStopSwitchUpdatingAndControls()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    // Each button and its menu-item counterpart switch the same
                    // OPC_isStoppedUpdate flag, so the sequence alternates pause, start, stop and
                    // start, checking the flag after each step. Pausing also swaps which button
                    // and which menu item are visible.
                    h.Raise("GUI_Button_Pause_Click");
                    Assert.True(h.Get<bool>("OPC_isStoppedUpdate"));
                    Assert.True(h.Get<Button>("GUI_Button_Start").Visible);
                    Assert.False(h.Get<ToolStripMenuItem>("GUI_stopToolStripMenuItem").Visible);
                    h.Raise("GUI_startToolStripMenuItem_Click");
                    Assert.False(h.Get<bool>("OPC_isStoppedUpdate"));
                    Assert.True(h.Get<Button>("GUI_Button_Pause").Visible);
                    h.Raise("GUI_stopServerToolStripMenuItem_Click");
                    Assert.True(h.Get<bool>("OPC_isStoppedUpdate"));
                    h.Raise("GUI_Button_Start_Click");
                    Assert.False(h.Get<bool>("OPC_isStoppedUpdate"));
                }
            });
        }

        [Fact]
        public void RegisterThenUnregisterTwice()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    // The same unregister handler reports differently on its second run. The first
                    // run deletes the registration, and the second logs an un-registration of the
                    // OPC-prefixed name.
                    h.Raise("GUI_registerToolStripMenuItem_Click");
                    Assert.True(h.Logged("Registration: BRADATO.OPC-Milestone-Enterprise"));
                    h.Raise("GUI_unRegisterToolStripMenuItem_Click");
                    Assert.True(h.Logged("Delete registration: BRADATO.OPC-Milestone-Enterprise"));
                    h.Raise("GUI_unRegisterToolStripMenuItem_Click");
                    Assert.True(h.Logged("Un-Registration OPC.BRADATO.OPC-Milestone-Enterprise"));
                }
            });
        }

        /// <summary>
        /// Opens the Change Value dialog with a right click on the first tag's tree node, types a
        /// value into cell 4 of the first row and presses OK. Modal hands the first dialog to that
        /// handler and later dialogs to the extra handlers, the last of which serves the rest. With
        /// no extras, every later dialog would also reach the first handler.
        /// </summary>
        static void ChangeFromTree(Harness h, string reconnection, params System.Action<Form>[] more)
        {
            TreeView tree = h.Get<TreeView>("GUI_treeView");
            tree.SelectedNode = h.OPC.listTags[0].treeNode; // a SETTINGS node
            var handlers = new System.Collections.Generic.List<System.Action<Form>>();
            handlers.Add(f =>
            {
                var dialog = (ChangeValue)f;
                dialog.GUI_dataGridView_Property.Rows[0].Cells[4].Value = reconnection;
                Harness.Press(dialog, "GUI_Button_OK_Click");
            });
            handlers.AddRange(more);
            // The handler runs with the SETTINGS node already selected, and the event is a single
            // right-button click at (5, 5).
            Harness.Modal(() => h.Call("GUI_treeView_MouseClick", tree, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)), handlers.ToArray());
        }

        [Fact]
        public void ChangeValueFromTheTreeAppliesAWholeNumberInRangeAndRefusesOthers()
        {
            Sta.Run(() =>
            {
                using (var h = new Harness())
                {
                    // 30000 is a whole number inside the reconnection range, so it reaches both
                    // the settings object and the tag.
                    ChangeFromTree(h, "30000");
                    Assert.Equal(30000, h.OPC.objSettings.intReconnectionFrequency);
                    Assert.Equal(30000, Harness.Read("SETTINGS.ReconnectionFrequency_ms"));

                    bool refused = false;
                    // "abc" is refused with a second modal box. This handler records that the
                    // Change Value dialog is still open beneath the box and closes the box with
                    // OK. It then posts Cancel to the dialog so Cancel runs after the box has
                    // gone.
                    ChangeFromTree(h, "abc", box =>
                    {
                        ChangeValue dialog = System.Linq.Enumerable.OfType<ChangeValue>(Application.OpenForms).Single();
                        refused = dialog.Visible;
                        box.DialogResult = DialogResult.OK;
                        dialog.BeginInvoke((MethodInvoker)(() => Harness.Press(dialog, "GUI_Button_Cancel_Click")));
                    });
                    Assert.True(refused);
                    // The refused value left the earlier 30000 in place.
                    Assert.Equal(30000, h.OPC.objSettings.intReconnectionFrequency);
                }
            });
        }
    }
}
