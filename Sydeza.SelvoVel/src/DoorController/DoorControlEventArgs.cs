/*
 * Event argument types that carry what DoorControl reports: bundle transfer progress with clamped
 * counts, the outcome of one sent packet, continuous data lists, a computer-versus-SMC clock
 * mismatch, and a changed SMC unique id with its factory-reset flag and setup count. Each one is a
 * plain holder filled by its constructor.
 */
using System;
using System.Collections.Generic;

using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.DoorController {
    public class TransferBundleEventArgs : EventArgs {
        public TransferType BundleType { get; set; }
        public TransferProgress BundleProgress { get; set; }
        public int Completed { get; set; }
        public int Total { get; set; }
        public string Message { get; set; }

        public TransferBundleEventArgs(TransferType type, TransferProgress prog, int done, int total, string message) {
            BundleType = type;
            BundleProgress = prog;
            // Total is clamped first because Completed is bounded by it. With done 12 and total
            // 10, Completed becomes 10. A negative total gives Total 0 and Completed 0.
            Total = Math.Max(0, total);
            Completed = Math.Min(Math.Max(0, done), Total);
            Message = message;
        }
    }

    public class PacketSentEventArgs : EventArgs {
        public PacketSentStatus Status { get; set; }
        public Packet SentPacket { get; set; }

        public PacketSentEventArgs(PacketSentStatus status, Packet sentPacket) {
            Status = status;
            SentPacket = sentPacket;
        }
    }

    // EventArgs for the receiving of cont packets
    public class ContPacketEvent : EventArgs {
        public ICollection<ContData> DataList {
            get { return dataList; }
        }

        private List<ContData> dataList = new List<ContData>();

        /// <summary>
        /// Keeps the caller's list itself, so changes made to that list after the event is raised
        /// show through DataList.
        /// </summary>
        public ContPacketEvent(List<ContData> data) {
            dataList = data;
        }

    }

    public class ClockWrongEventArgs : EventArgs {
        public DateTime System { get; set; } // computer's date and time
        public DateTime Smc { get; set; } // SMC's date and time

        public ClockWrongEventArgs(DateTime system, DateTime smc) {
            this.System = system;
            this.Smc = smc;
        }
    }

    public class SmcUidChangedEventArgs : EventArgs {
        public SMCUniqueID Uid { get; set; } // SMC's Unique ID
        public int SetupCount { get; set; } // Number of Setups possible
        public bool FactoryReset { get; set; } // Whether there was a factory reset

        public SmcUidChangedEventArgs(bool reset, SMCUniqueID uid, int setupCount) {
            FactoryReset = reset;
            Uid = uid;
            SetupCount = setupCount;
        }
    }
}
