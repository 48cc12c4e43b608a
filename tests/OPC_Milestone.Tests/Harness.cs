using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using OPC_Milestone;
using WtOPCsvr_Library;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OPC_Milestone.Tests
{
    /// <summary>
    /// Builds the main window the way Form1's constructor does and goes on from behind the OPC
    /// toolkit's licence check (no key is accepted): the refused product licence leaves the
    /// program in its DEMO mode. Everything runs on one STA thread that pumps the message loop.
    /// </summary>
    public sealed class Harness : IDisposable
    {
        public Form1 Form;
        public readonly string Dir;
        static readonly BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public Harness(string configureXml = null)
        {
            Dir = Path.Combine(Path.GetTempPath(), "opc-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Environment.SetEnvironmentVariable("MILESTONE_STANDIN_DIR", Dir);
            if (configureXml != null) File.WriteAllText(XmlPath, configureXml);

            Form = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(Form, null);
            // The field initialisers of Form1.Window.cs.
            Set("GUID_BRADATO_OPC_MILESTONE", new Guid("45414541-4143-4230-2D39-4539382D3438"));
            Set("OPC_LicenseState", LicenseState.none);
            Set("OPC_FirstAccess", true);
            Set("OPC_isIconTrayState", true);
            Set("OPC_StartTime", DateTime.Now);
            Set("OPC_Delimiter", ".");
            Set("m_FormSystemConfiguration", new SystemConfiguration());
            Set("m_FormChangeValue", new ChangeValue());
            Set("m_FormViewLicense", new ProductActivation.Form_ViewLicense("39433436-4443-4230-2D41-3333332D3435", "45414541-4143-4230-2D39-4539382D3438", "OPC-Milestone-Enterprise"));
            Set("XMLInterface", new XML_Interface());
            Set("OPCInterface", new OPC_Interface());
            Set("m_Semaphore", new ManualResetEvent(false));
            Set("CRYInterface", new DataCrypter());
            Set("selectedEntity", new int[] { -2, -2 });
            Get<XML_Interface>("XMLInterface").strPathXMLFile = XmlPath;

            Call("InitializeComponent");
            Set("LOGfileNAME", Path.Combine(Dir, "log.txt"));
            Modal(() => Call("ManagerLicense"), Reply(DialogResult.OK)); // the DEMO notice
            // The constructor's branch behind WtOPCsvr_DLL.Deactivate30MinTimer.
            Form.OPC_LOG(enumImageLOG.Info, "WTOPCSvr", "Service started.");
            Call("OPC_Update_XMLdata_to_OPCdata", true);
            Set("WriteCallback", new WtOPCsvr_DLL.WriteNotificationDelegate(Form.MyWriteCallback));
            Form.Show(); // Form1_Load: OPC_Initialization
            Pump(() => !ConnectionThreadAlive);
        }

        public string XmlPath { get { return Path.Combine(Dir, "Configure.xml"); } }
        internal OPC_Interface OPC { get { return Get<OPC_Interface>("OPCInterface"); } }
        internal XML_Interface XML { get { return Get<XML_Interface>("XMLInterface"); } }
        public LicenseState State { get { return Get<LicenseState>("OPC_LicenseState"); } }
        bool ConnectionThreadAlive { get { var t = Get<Thread>("connectionThread"); return t != null && t.IsAlive; } }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, All).GetValue(Form);
        }

        public void Set(string name, object value)
        {
            typeof(Form1).GetField(name, All).SetValue(Form, value);
        }

        public object Call(string name, params object[] args)
        {
            MethodInfo m = typeof(Form1).GetMethods(All).First(x => x.Name == name && x.GetParameters().Length == args.Length);
            return m.Invoke(Form, args);
        }

        /// <summary>Runs a control's or timer's event handler as the designer wires it.</summary>
        public void Raise(string handler)
        {
            Call(handler, Form, EventArgs.Empty);
        }

        /// <summary>
        /// Runs an action; each modal dialog it opens (message boxes included) is handed, in the order
        /// they appear, to the next handler (the last one serves the rest), posted to the dialog's
        /// own message loop.
        /// </summary>
        public static void Modal(Action action, params Action<Form>[] handlers)
        {
            var seen = new System.Collections.Generic.List<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (!f.Modal || !f.Visible || seen.Contains(f)) continue;
                    Action<Form> handler = handlers[Math.Min(seen.Count, handlers.Length - 1)];
                    seen.Add(f);
                    f.BeginInvoke(handler, f);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        public static Action<Form> Reply(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        /// <summary>Answers a file dialog with a full path, typed in its file name box.</summary>
        public static Action<Form> Choose(string path)
        {
            return f =>
            {
                f.Controls.OfType<ComboBox>().First(c => c.Text == Path.GetFileName(path)).Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }

        /// <summary>Calls a private handler of a dialog, as its button would.</summary>
        public static void Press(Form dialog, string handler)
        {
            dialog.GetType().GetMethod(handler, All).Invoke(dialog, new object[] { dialog, EventArgs.Empty });
        }

        /// <summary>Pumps the message loop until the condition holds (or 10 s pass).</summary>
        public static bool Pump(Func<bool> condition, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
            return true;
        }

        public string[] LogEvents()
        {
            DataGridView log = Get<DataGridView>("GUI_dataGridView_LOG");
            return log.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[4].Value)).ToArray();
        }

        public bool Logged(string text)
        {
            return LogEvents().Any(e => e.Contains(text));
        }

        public static object Read(string tag)
        {
            object value; short quality;
            Assert.True(WtOPCsvr_DLL.ClientRead(tag, out value, out quality), "no tag " + tag);
            return value;
        }

        public static short Quality(string tag)
        {
            object value; short quality;
            Assert.True(WtOPCsvr_DLL.ClientRead(tag, out value, out quality), "no tag " + tag);
            return quality;
        }

        /// <summary>Writes a gateway file for the Milestone stand-in.</summary>
        public void Gateway(string host, int port, string credentials, params string[] devices)
        {
            File.WriteAllLines(Path.Combine(Dir, host + "_" + port + ".txt"), new[] { credentials }.Concat(devices).ToArray());
        }

        /// <summary>Runs the connection pass as the Connection timer starts it, and waits for it.</summary>
        public void ConnectionPass()
        {
            Pump(() => !ConnectionThreadAlive);
            Set("connectionThread", new Thread(() => Call("MILESTONE_StatusConnection")));
            Get<Thread>("connectionThread").Start();
            Pump(() => !ConnectionThreadAlive);
        }

        public void Dispose()
        {
            foreach (string t in new[] { "GUI_Timer_GUI", "GUI_Timer_Connection", "GUI_Timer_Status", "GUI_Timer_DEMO_Version" })
                Get<System.Windows.Forms.Timer>(t).Stop();
            if (!Form.IsDisposed)
            {
                Call("MILESTONE_DisconnectAll");
                var listener = Get<System.Net.Sockets.TcpListener>("BRADATO_Host_TCP_Listener");
                if (listener != null) listener.Stop();
                Form.Dispose();
            }
            WtOPCsvr_DLL.UninitWTOPCsvr();
            WtOPCsvr_DLL.RequestDisconnect();
            Application.DoEvents();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>Runs a test body on an STA thread, as the program's own UI thread runs.</summary>
    public static class Sta
    {
        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) throw new Exception(error.Message, error);
        }
    }
}
