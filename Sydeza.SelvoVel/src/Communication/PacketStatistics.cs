/*
 * Holds counts of bytes used, bytes discarded and failed checksums, which Status formats into one
 * summary line.
 */
using System;

namespace Sydeza.SelvoVel.Communication
{
    public class PacketStatistics : IPacketStatistics
    {
        public int BytesProcessed { get; set; }
        public int BytesTrashed { get; set; }
        public int FailedCheckSum { get; set; }
        public String Status { get { return String.Format("Used {0}, Discarded {1}, Failed {2}", BytesProcessed, BytesTrashed, FailedCheckSum); } }

    }
}
