// Stand-in for the Milestone MIP SDK (VideoOS.Platform): the Central proxy and the few types the
// program names. No XProtect server can be had here, so each gateway is a plain text file in the
// folder named by the environment variable MILESTONE_STANDIN_DIR: the gateway at http://HOST:PORT/
// reads HOST_PORT.txt (port 80 when the URL has none). First line "user;password", then one device
// a line, "guid;name;type;status", type and status by their enum names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace VideoOS.Platform
{
    public class ServerId
    {
        public Guid Id;
    }

    public class FQID
    {
        public ServerId ServerId;
    }

    public class Item
    {
        public FQID FQID;
        public string Name;
    }
}

namespace VideoOS.Platform.SDK
{
    public static class Environment
    {
        public static void RemoveServer(Guid serverId)
        {
        }
    }
}

namespace VideoOS.Platform.SDK.Config
{
    public enum ConnectStates { Disconnected, Connecting, Connected }

    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectStates ConnectionState;

        public ConnectionStateChangedEventArgs(ConnectStates state)
        {
            ConnectionState = state;
        }
    }

    public delegate void ConnectionStateChangedEventHandler(object sender, ConnectionStateChangedEventArgs e);
}

namespace VideoOS.Platform.SDK.Proxy.Central
{
    using VideoOS.Platform.SDK.Config;

    public class Central
    {
        public enum DeviceType { Camera, Microphone, Speaker, Input, Output }

        public enum DeviceStatus { Unknown, OK, Warning, Critical, ForwardLocked }

        public class CentralDevice
        {
            public string guid;
            public string Name;
            public DeviceType DeviceType;
            public DeviceStatus DeviceStatus;
        }

        public class DeviceEventArgs : EventArgs
        {
            public CentralDevice Device;
            public DateTime Time;
        }

        public class SystemStatusEventArgs : EventArgs
        {
        }

        public delegate void DeviceEventHandler(object sender, DeviceEventArgs e);
        public delegate void SystemStatusEventHandler(object sender, SystemStatusEventArgs e);

        public event ConnectionStateChangedEventHandler ConnectionStateChanged;
        public event DeviceEventHandler DeviceEvent;
        public event SystemStatusEventHandler SystemStatusUpdated;

        /// <summary>Seconds between two reads of the gateway's file while open.</summary>
        public int SystemInfoUpdateInterval;

        public ConnectStates ConnectionState { get; private set; }

        public CentralDevice[] Devices { get; private set; }

        private readonly string user;
        private readonly string password;
        private readonly string file;
        private Timer poll;

        public Central(string url, string user, string password)
        {
            this.user = user;
            this.password = password;
            Uri uri = new Uri(url);
            file = Path.Combine(System.Environment.GetEnvironmentVariable("MILESTONE_STANDIN_DIR") ?? ".", uri.Host + "_" + uri.Port + ".txt");
            Devices = new CentralDevice[0];
        }

        /// <summary>Logs in; an unreachable gateway or refused credentials throw and leave it Disconnected.</summary>
        public void Open()
        {
            string[] lines = File.ReadAllLines(file);
            if (lines.Length == 0 || lines[0] != user + ";" + password)
            {
                throw new UnauthorizedAccessException("Login refused by " + file);
            }
            Devices = ReadDevices(lines).ToArray();
            SetState(ConnectStates.Connected);
            if (SystemInfoUpdateInterval > 0)
            {
                poll = new Timer(Poll, null, SystemInfoUpdateInterval * 1000, SystemInfoUpdateInterval * 1000);
            }
        }

        public void Close()
        {
            if (poll != null) poll.Dispose();
            poll = null;
            SetState(ConnectStates.Disconnected);
        }

        private void SetState(ConnectStates state)
        {
            ConnectionState = state;
            if (ConnectionStateChanged != null) ConnectionStateChanged(this, new ConnectionStateChangedEventArgs(state));
        }

        private static List<CentralDevice> ReadDevices(string[] lines)
        {
            List<CentralDevice> devices = new List<CentralDevice>();
            for (int i = 1; i < lines.Length; i++)
            {
                string[] field = lines[i].Split(';');
                if (field.Length < 4) continue;
                devices.Add(new CentralDevice
                {
                    guid = field[0].Trim(),
                    Name = field[1].Trim(),
                    DeviceType = (DeviceType)Enum.Parse(typeof(DeviceType), field[2].Trim()),
                    DeviceStatus = (DeviceStatus)Enum.Parse(typeof(DeviceStatus), field[3].Trim())
                });
            }
            return devices;
        }

        /// <summary>Reads the file again: a device that is new or changed its status raises DeviceEvent.</summary>
        private void Poll(object state)
        {
            if (ConnectionState != ConnectStates.Connected) return;
            if (!File.Exists(file))
            {
                Close();
                return;
            }
            List<CentralDevice> now;
            try
            {
                now = ReadDevices(File.ReadAllLines(file));
            }
            catch (Exception)
            {
                return; // the file is being written: read it on the next pass
            }
            CentralDevice[] before = Devices;
            Devices = now.ToArray();
            foreach (CentralDevice device in now)
            {
                CentralDevice old = Array.Find(before, d => d.guid == device.guid);
                if ((old == null || old.DeviceStatus != device.DeviceStatus) && DeviceEvent != null)
                {
                    DeviceEvent(this, new DeviceEventArgs { Device = device, Time = DateTime.Now });
                }
            }
            if (SystemStatusUpdated != null) SystemStatusUpdated(this, new SystemStatusEventArgs());
        }
    }
}
