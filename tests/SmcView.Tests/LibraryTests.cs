/*
 * Tests the packet and settings-file layers of the library. A status request is relabelled as a
 * reply and parsed back from its bytes. A copy with a corrupted last byte is refused and counted,
 * and two replies sent in one buffer stay separate. Settings holding one install field and one
 * decimal are written under both file extensions: a write to an unreachable path must leave no
 * location recorded, and a fresh object must read the values back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.Communication;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
using Xunit;

namespace SmcView.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void PacketParsesBackAndCorruptChecksumIsRefused()
        {
            var packet = PacketFunctions.PacketRequestStatus();
            packet.Header = 0xFD; // the controller answers a request with the same command under FD
            var stats = new PacketStatistics();

            // PacketListFromBytes takes the parsed bytes out of the list it is given, so the bytes
            // are copied into a new List that is then checked to be empty.
            var input = new List<byte>(packet.PBytes);
            var parsed = PacketFunctions.PacketListFromBytes(input, stats);
            Assert.Single(parsed);
            Assert.Equal(0xB1, parsed[0].Command);
            Assert.Empty(input);

            var bad = packet.PBytes;
            // XOR-flipping the last byte breaks the checksum, so no packet comes out and
            // FailedCheckSum on the shared stats object goes from 0 to exactly 1.
            bad[bad.Length - 1] ^= 0x5A;
            Assert.Empty(PacketFunctions.PacketListFromBytes(new List<byte>(bad), stats));
            Assert.Equal(1, stats.FailedCheckSum);

            // Two replies of one command in one read stay two packets, each with its own bytes.
            var twoAcks = new List<byte>();
            foreach (byte acked in new byte[] { 0xB1, 0xB3 })
            {
                // PBytes is replaced on each pass, so the packet object ends up holding only the
                // last reply; the parsed results must still carry their own bytes, 0xB1 then 0xB3
                // at index 6.
                packet.PBytes = new byte[] { 0xFD, 0, 0xE1, 3, 0, 0xFC, acked, 0 };
                twoAcks.AddRange(packet.PBytes);
            }
            var acks = PacketFunctions.PacketListFromBytes(twoAcks, stats);
            Assert.Equal(new byte[] { 0xB1, 0xB3 }, acks.Select(ack => ack.PBytes[6]).ToArray());
        }

        [Theory]
        [InlineData(".smc")]
        [InlineData(".smcz")]
        public void SettingsWrittenAndReadBackBySmcFileAccessWithZip(string extension)
        {
            var settings = new SMCSettings();
            settings.SetInstallInformation(InstallInformation.CustomerName, "Harbour Tower", UpdateReason.Gui);
            settings.setDecimal(KeyName.DemagTime, 7, UpdateReason.Gui);
            var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
            try
            {
                var access = new SMCFileAccessWithZip();
                // This path puts folders under a file that does not yet exist, so the write cannot
                // land; FileLocation staying empty shows nothing was recorded.
                access.WriteToLocation(settings, Path.Combine(file, "missing", "door.smc"));
                Assert.Empty(settings.FileLocation);
                access.WriteToLocation(settings, file);
                Assert.True(settings.isSaved);

                // A new SMCSettings reads the file, so the asserted values can only have come from
                // the file.
                var read = new SMCSettings();
                access.ReadFromLocation(read, file);
                Assert.Equal("Harbour Tower", read.GetInstallInformation(InstallInformation.CustomerName));
                Assert.Equal(7m, read.getDecimal(KeyName.DemagTime));
            }
            finally { File.Delete(file); }
        }
    }
}
