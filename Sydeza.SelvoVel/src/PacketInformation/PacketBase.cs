using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Sydeza.SelvoVel.PacketInformation {
    /// <summary>
    /// Wraps a typed value. The IMetadata view returns it boxed, and DataType reports the static
    /// type argument.
    /// </summary>
    public class Metadata<TData> : IMetadata<TData>, IMetadata {
        public Type DataType { get { return typeof(TData); } }
        public Metadata(TData data) {
            Data = data;
        }
        object IMetadata.Data { get { return Data; } }
        public TData Data { get; private set; }
    }
    public abstract class Packet {
        /// <summary>
        /// used when settings are accumulated by various packets.  Only seen when viewing in the detail listview
        /// </summary>
        public bool MergeSettings { get; set; }
        public string Description { get; set; }
        protected byte[] PacketBytes { get; set; }
        /// <summary>
        /// Should only be queried, not set
        /// </summary>
        public Dictionary<string, IMetadata> Settings { get { return settings; } set { settings = value; } }
        private Dictionary<string, IMetadata> settings = new Dictionary<string, IMetadata>();

        /// <summary>
        /// The buffer holds dataLength plus 5 bytes: header, address, command and length, the data,
        /// and one trailing byte. Address is left at 0.
        /// </summary>
        protected Packet(byte header, byte command, byte dataLength) {
            // Description stays null with this constructor, so ToString returns null.
            PacketBytes = new byte[dataLength + 5];
            PacketBytes[0] = header;
            PacketBytes[2] = command;
            PacketBytes[3] = dataLength;
        }
        /// <summary>
        /// The int arguments are truncated to bytes. A dataLength above 255 still sizes the buffer
        /// correctly, but the length byte wraps, so 300 is stored as 44.
        /// </summary>
        protected Packet(int header, int command, int dataLength) {
            Description = "No Description Set";
            PacketBytes = new byte[dataLength + 5];
            Header = (byte)header;
            Command = (byte)command;
            PacketBytes[3] = (byte)dataLength;
        }
        public override string ToString() { return Description; }
        public string PacketDescription { get { return Description; } }

        /// <summary>
        /// copy a byte array into PacketBytes.  Copies pos to lastByte = pos+value.Length.  Makes sure that it doesn't
        /// overwrite the packet header or checksum/EOL, i.e asserts that pos >= 4 && pos+value.Length < DataLength+5
        /// </summary>
        protected void InsertData(int pos, byte[] value) {
            // The check applies only in debug builds. In release builds, an out-of-range pos
            // throws from CopyTo instead.
            Debug.Assert(pos >= 4 && pos + value.Length < DataLength + 5);
            value.CopyTo(PacketBytes, pos);
        }
        /// <summary>
        /// copy a byte into PacketBytes.  Copies at pos.
        /// </summary>

        protected void InsertData(int pos, byte value) {
            PacketBytes[pos] = value;
        }
        public virtual byte[] PBytes {
            get {
                // The checksum is recomputed on every read, so any data inserted earlier is
                // reflected in it. The same array is returned, not a copy.
                PacketFunctions.InsertCheckSum(PacketBytes);
                return PacketBytes;
            }
            set { PacketBytes = value; }
        }
        public byte Header { get { return PacketBytes[0]; } set { PacketBytes[0] = value; } }
        public byte Address { get { return PacketBytes[1]; } set { PacketBytes[1] = value; } }
        public byte Command { get { return PacketBytes[2]; } set { PacketBytes[2] = value; } }
        /// <summary>
        /// This reads the stored length byte, which can differ from the real buffer size once
        /// PBytes is replaced.
        /// </summary>
        public byte DataLength { get { return PacketBytes[3]; } }
        public uint TotalLength { get { return (uint)PacketBytes.Length; } }
        //All (or should be) published packets begin the same way
        protected void SetPDataFromHeader() {
            //Start fresh
            Settings.Clear();
            // These entries are rebuilt from the current buffer, so they should be called after
            // the header fields are set.
            Settings["Header"] = new Metadata<byte>(PacketBytes[0]);
            Settings["Address"] = new Metadata<byte>(PacketBytes[1]);
            Settings["Command"] = new Metadata<byte>(PacketBytes[2]);
            Settings["Length"] = new Metadata<byte>(PacketBytes[3]);
        }

        protected void Add(string p, string p_2) {
            settings[p] = new Metadata<string>(p_2);
        }
        protected void Add(string p, ushort p_2) {
            settings[p] = new Metadata<ushort>(p_2);
        }
        protected void Add(string p, short p_2) {
            settings[p] = new Metadata<short>(p_2);
        }
        protected void Add(string p, int p_2) {
            settings[p] = new Metadata<int>(p_2);
        }

        protected void Add(string p, byte p_2) {
            settings[p] = new Metadata<byte>(p_2);
        }

        protected void Add(string p, byte b, int ind) {
            // Stores "True" or "False" for bit ind of b. For example, b=0x05 and ind=2 gives True.
            // ind must be 0..7 to address a bit of a byte.
            settings[p] = new Metadata<string>(string.Format("{0}", ((b & (1 << ind)) > 0)));
        }

    }
}
