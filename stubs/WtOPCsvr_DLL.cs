// Stand-in for the OPC DA server toolkit (WTOPCSvr.dll and its wrapper class WtOPCsvr_DLL), a native
// Windows DLL that serves OPC clients over DCOM. This keeps the toolkit's tag table in memory and
// offers the client side (attach, read and write a tag by name) as plain calls. Its licence key
// check accepts no key.
using System;
using System.Collections.Generic;

namespace WtOPCsvr_Library
{
    public class WtOPCsvr_DLL
    {
        public const short OPC_QUALITY_BAD = 0x00;
        public const short OPC_QUALITY_GOOD = 0xC0;

        public delegate void WriteNotificationDelegate(uint hItem, ref object Value, ref uint ResultCode);

        class Tag
        {
            public string Name;
            public object Value;
            public short Quality;
            public bool Writable;
        }

        static readonly object sync = new object();
        static readonly Dictionary<uint, Tag> tags = new Dictionary<uint, Tag>();
        static readonly Dictionary<string, string> registrations = new Dictionary<string, string>();
        static uint lastHandle = 0;
        static int clients = 0;
        static WriteNotificationDelegate writeCallback;

        /// <summary>The toolkit's licence key check: no key is accepted here.</summary>
        public static bool Deactivate30MinTimer(string key)
        {
            return false;
        }

        public static bool InitWTOPCsvr(byte[] clsid, uint rate)
        {
            return true;
        }

        public static bool UninitWTOPCsvr()
        {
            lock (sync)
            {
                tags.Clear();
                writeCallback = null;
            }
            return true;
        }

        public static bool SetVendorInfo(string vendorInfo)
        {
            return true;
        }

        public static bool EnableWriteNotification(WriteNotificationDelegate callback, bool convertToNativeType)
        {
            writeCallback = callback;
            return true;
        }

        public static uint CreateTag(string name, object value, short quality, bool writable)
        {
            lock (sync)
            {
                tags[++lastHandle] = new Tag { Name = name, Value = value, Quality = quality, Writable = writable };
                return lastHandle;
            }
        }

        public static bool UpdateTag(uint handle, object value, short quality)
        {
            lock (sync)
            {
                Tag tag;
                if (!tags.TryGetValue(handle, out tag)) return false;
                tag.Value = value;
                tag.Quality = quality;
                return true;
            }
        }

        public static bool RemoveTag(uint handle)
        {
            lock (sync) return tags.Remove(handle);
        }

        /// <summary>Keeps the registration in place of the Windows registry.</summary>
        public static bool UpdateRegistry(byte[] clsid, string progId, string description, string exePath)
        {
            lock (sync) registrations[new Guid(clsid) + progId] = exePath;
            return true;
        }

        public static bool UnregisterServer(byte[] clsid, string progId)
        {
            lock (sync) return registrations.Remove(new Guid(clsid) + progId);
        }

        public static bool RequestDisconnect()
        {
            clients = 0;
            return true;
        }

        public static int NumbrClientConnections()
        {
            return clients;
        }

        // ---- The client side: what an OPC client does over DCOM, as plain calls. ----

        public static void ClientConnect()
        {
            clients++;
        }

        public static bool ClientRead(string name, out object value, out short quality)
        {
            lock (sync)
            {
                Tag tag;
                if (tags.TryGetValue(Find(name), out tag))
                {
                    value = tag.Value;
                    quality = tag.Quality;
                    return true;
                }
            }
            value = null;
            quality = OPC_QUALITY_BAD;
            return false;
        }

        /// <summary>
        /// Hands a client write to the registered callback with the tag's handle; a write to an
        /// unknown or read-only tag is refused.
        /// </summary>
        public static bool ClientWrite(string name, object value)
        {
            uint handle;
            lock (sync)
            {
                handle = Find(name);
                if (handle == 0 || !tags[handle].Writable) return false;
            }
            if (writeCallback == null) return false;
            uint resultCode = 0;
            writeCallback(handle, ref value, ref resultCode);
            return resultCode == 0;
        }

        /// <summary>The handle of the tag with this name, 0 when there is none.</summary>
        static uint Find(string name)
        {
            foreach (KeyValuePair<uint, Tag> tag in tags)
            {
                if (tag.Value.Name == name) return tag.Key;
            }
            return 0;
        }
    }
}
