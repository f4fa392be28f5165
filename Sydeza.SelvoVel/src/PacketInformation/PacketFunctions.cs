/*
 * Builds outgoing packets for a device protocol and turns an incoming byte buffer into typed reply
 * packets. Request packets carry no data and are made from a header byte and a command byte. Setup
 * packets copy named values from ISMCSettings into fixed data offsets, and action packets carry
 * one or two state bytes. PacketListFromBytes scans a buffer owned by the caller for frames that
 * start with 0xFD, carry a command listed in InfoPackets and pass VerifyCheckSum, then creates a
 * new reply object of the matching type for each frame. CheckSum, VerifyCheckSum and
 * InsertCheckSum share one rule: the final byte makes the frame's bytes sum to zero modulo 256.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SelvoVel.Communication;

namespace Sydeza.SelvoVel.PacketInformation
{
    /// <summary>
    /// Static factory and codec helpers; it holds no per-instance state, and its only shared state
    /// is the InfoPackets table, which no method here modifies.
    /// </summary>
    public class PacketFunctions
    {
        /// <summary>
        /// Equals the five framing bytes around the data: header, the second byte, command, length
        /// and checksum. The parser compares against the literal 5, so changing this field alone
        /// does not change parsing.
        /// </summary>
        public static int smallestPacketLength = 5;

        /// <summary>
        /// Reply packets are keyed by the command byte at offset 2. Each entry gives the packet
        /// type, and every reply gets a new instance of that type to hold its PBytes.
        /// </summary>
        static Dictionary<byte, Packet> InfoPackets = new Dictionary<byte, Packet>()
        {
            {0xA1, new PacketReceivedFunction()},
            {0xA2, new PacketReceivedMovement()},
            {0xA3, new PacketReceivedInputConfig()},
            {0xA4, new PacketReceivedOutputConfig()},
            {0xA6, new PacketReceivedCascadeCtrl()},
            {0xA7, new PacketReceivedCascadeMvt()},
            {0xAA, new PacketReceivedCustomOutputCode()},
            {0xAB, new PacketReceivedCustomFlash()},
            {0xAC, new PacketReceivedNxtMovement() },
            {0xAD, new PacketReceivedNxtControl() },
            {0xB1, new PacketReceivedStatus()},
            {0xB2, new PacketReceivedServiceRecord()},
            {0xB3, new PacketReceivedIDFirmware()},
            {0xB4, new PacketReceivedFaultRecords()},
            {0xC1, new PacketReceivePing()}, 
            {0xE1, new PacketReceiveAcknowledge()},
            {0xF1,   new PacketCont()},
            {0xF2,   new PacketContTwo()},
            {0xE5, new PacketReceivedInstNotes()},
            {0xE6, new PacketAwesome()},
            {0xC8, new PacketReceiveFunctionTaskData()},
            {0xC9, new PacketReceivedMotionTask()},
            {0xCA, new PacketReceivedControlLoopTask()},
            {0xCB, new PacketReceivedMotorStatus()},
            {0xCE, new PacketReceivedInputStatus()},
            {0xE9, new PacketInterSMC()},
            {0xC6, new PacketReceivedLogCounters()}
        };

        /// <summary>
        /// DateTime.Now is read when this is called, so the packet carries the local time at build
        /// time rather than at send time. Build it just before it is sent.
        /// </summary>
        public static Packet SetupRTCToCurrentTime()
        {
            return new PacketSetupRTCDateTime(0, new RTCDateTime(DateTime.Now));
        }

        public static Packet PacketRequestLogCounter()
        {
            // Only characters 0 and 2 of the string are used, as header and command; the middle
            // character is ignored and the data length is zero.
            return new PacketZeroData("\u00FC\0\u00C6", "Request Log Counter");
        }

        /// <summary>
        /// 0xA6 is also the InfoPackets key for PacketReceivedCascadeCtrl, so a reply carrying that
        /// command byte is accepted by the parser.
        /// </summary>
        public static Packet PacketRequestCascadeCtrl()
        {
            return new PacketZeroData("\u00FC\0\u00A6", "Request Cascade Ctrl");   
        }

        public static Packet PacketRequestCascadeMvt()
        {
            return new PacketZeroData("\u00FC\0\u00A7", "Request Cascade Mvt");
        }

        /// <summary>
        /// Uses the same command bytes as PacketRequestNxtMovement, so its reply decodes through
        /// the 0xAC entry.
        /// </summary>
        public static Packet PacketRequestCascadeCtrlSecondary()
        {
            return new PacketZeroData("\u00FC\0\u00AC", "Request Cascade Ctrl Secondary");
        }

        /// <summary>
        /// Uses the same command bytes as PacketRequestNxtControl, so its reply decodes through the
        /// 0xAD entry.
        /// </summary>
        public static Packet PacketRequestCascadeMvtSecondary()
        {
            return new PacketZeroData("\u00FC\0\u00AD", "Request Cascade Mvt Secondary");
        }

        public static Packet PacketRequestFunction()
        {
            return new PacketZeroData("\u00FC\0\u00A1", "Request Function");
        }

        public static Packet PacketRequestMovement()
        {
            return new PacketZeroData("\u00FC\0\u00A2", "Request Movement");
        }

        public static Packet PacketRequestEvents()
        {
            // 0xA5 has no InfoPackets entry, so an inbound frame with that command would be
            // discarded one byte at a time by PacketListFromBytes.
            return new PacketZeroData("\u00FC\0\u00A5", "Request Events");
        }

        /// <summary>
        /// Internal because only ListOfSendPackets uses it here. The public
        /// PacketRequestCascadeMvtSecondary builds the same bytes.
        /// </summary>
        static internal Packet PacketRequestNxtControl()
        {
            return new PacketZeroData("\u00FC\0\u00AD", "Request NxtControl");
        }

        static internal Packet PacketRequestNxtMovement()
        {
            return new PacketZeroData("\u00FC\0\u00AC", "Request NxtMovment");
        }

        public static Packet PacketRequestStatus()
        {
            return new PacketZeroData("\u00FC\0\u00B1", "Request Status");
        }

        public static Packet PacketRequestServiceRecord()
        {
            return new PacketZeroData("\u00FC\0\u00B2", "Request Service Record");
        }

        public static Packet PacketRequestIDFirmware()
        {
            return new PacketZeroData("\u00FC\0\u00B3", "Request ID Firmware");
        }

        /// <summary>
        /// 0xE6 maps to PacketAwesome in InfoPackets. Outbound, the same byte appears as the
        /// command of PacketResetSMC under header 0xF9.
        /// </summary>
        public static Packet PacketRequestAwesome()
        {
            return new PacketZeroData("\u00FC\0\u00E6", "Request ID Awesome");
        }

        /// <summary>
        /// 0xE9 maps to PacketInterSMC in InfoPackets and is also the command used by
        /// PacketInterSMCAction under header 0xF9.
        /// </summary>
        public static Packet PacketRequestInterSMC()
        {
            return new PacketZeroData("\u00FC\0\u00E9", "Request InterSMC");
        }

        /// <summary>
        /// Each read builds a new packet, so callers never share one request instance.
        /// </summary>
        public static Packet PacketRequestFtd
        {
            get
            {
                return new PacketZeroData("\u00FC\0\u00C8", "Request Function Task Data");
            }
        }

        /// <summary>
        /// Like PacketRequestFtd, this is a property that builds a new packet on every read. Its
        /// reply key 0xC9 maps to PacketReceivedMotionTask.
        /// </summary>
        public static Packet PacketRequestMotionTask
        {
            get
            {
                return new PacketZeroData("\u00FC\0\u00C9", "Request MotionTask Data");
            }
        }

        /// <summary>
        /// 0xCA maps to PacketReceivedControlLoopTask and, in the next property, 0xCB maps to
        /// PacketReceivedMotorStatus.
        /// </summary>
        public static Packet PacketRequestControlLoopTask
        {
            get
            {
                return new PacketZeroData("\u00FC\0\u00CA", "Request Control Loop Data");
            }
        }

        public static Packet PacketRequestMotorStatus
        {
            get
            {
                return new PacketZeroData("\u00FC\0\u00CB", "Request Motor Status Data");
            }
        }

        /// <summary>
        /// Only some of the keys in InfoPackets appear here.
        /// </summary>
        public static IEnumerable<Packet> ListOfRecievePackets()
        {
            // Each call builds new, unshared instances that are not linked to any received bytes,
            // so they are only useful as type examples, not as decoded replies.
            var list = new List<Packet>();
            list.Add(new PacketReceivedFunction());
            list.Add(new PacketReceivedMovement());
            list.Add(new PacketReceivedInputConfig());
            list.Add(new PacketReceivedOutputConfig());
            list.Add(new PacketReceivedStatus());
            list.Add(new PacketReceivedServiceRecord());
            list.Add(new PacketReceivedIDFirmware());
            list.Add(new PacketReceivedFaultRecords());
            list.Add(new PacketReceivePing());

            return list;
        }

        /// <summary>
        /// Builds a fixed catalogue of sample outgoing packets, with new instances on every call.
        /// Several zero-data requests are written inline here rather than through the factory
        /// methods above, so changing a factory does not change this list.
        /// </summary>
        public static List<Packet> ListOfSendPackets()
        {
            var list = new List<Packet>();
            list.Add(PacketRequestNxtControl());
            list.Add(new PacketActionOne(CodeActionOne.Learn, true));
            list.Add(new PacketActionOne(CodeActionOne.LearnSafetyBeam, true));
            list.Add(new PacketActionOne(CodeActionOne.TestCycle, true));
            list.Add(new PacketActionOne(CodeActionOne.ContinuousCycle, true));

            // Each input function appears twice, once to activate and once to deactivate, so both
            // state bytes 1 and 0 are represented.
            list.Add(new PacketActionFunction(Code3InputFunction.OpenCycleEntry, true));
            list.Add(new PacketActionFunction(Code3InputFunction.OpenCycleEntry, false));
            list.Add(new PacketActionFunction(Code3InputFunction.HoldOpenEntry, true));
            list.Add(new PacketActionFunction(Code3InputFunction.HoldOpenEntry, false));

            // Each value is a fixed literal paired with CodeSetupOneChange.set. These are sample
            // settings, not values read from ISMCSettings.
            list.Add(new PacketSetOneValue(CodeSetupOneCmd.OpenSpeed, CodeSetupOneChange.set, 90));
            list.Add(new PacketSetOneValue(CodeSetupOneCmd.OpenAcceleration, CodeSetupOneChange.set, 15));
            list.Add(new PacketSetOneValue(CodeSetupOneCmd.OpenDecceleration, CodeSetupOneChange.set, 20));
            list.Add(new PacketSetOneValue(CodeSetupOneCmd.CloseSpeed, CodeSetupOneChange.set, 60));
            list.Add(new PacketSetOneValue(CodeSetupOneCmd.CloseAcceleration, CodeSetupOneChange.set, 10));
            list.Add(new PacketSetOneValue(CodeSetupOneCmd.CloseDecceleration, CodeSetupOneChange.set, 15));
            list.Add(new PacketSetOneValue(CodeSetupOneCmd.OpenForce, CodeSetupOneChange.set, 140));
            list.Add(new PacketSetOneValue(CodeSetupOneCmd.CloseForce, CodeSetupOneChange.set, 120));

            // Targets 0xFF, whereas SetupRTCToCurrentTime targets 0.
            list.Add(new PacketSetupRTCDateTime(0xFF, new RTCDateTime(DateTime.Now)));

            // Same bytes as PacketRequestFunction and PacketRequestMovement, but built directly.
            list.Add(new PacketZeroData("\u00FC\0\u00A1", "Request Function"));
            list.Add(new PacketZeroData("\u00FC\0\u00A2", "Request Movement"));

            // Input 1 and output1 are the only channels requested in this catalogue.
            list.Add(new PacketRequestInputConfig(1));
            list.Add(new PacketRequestOutputConfig(CodeOutput.output1));

            list.Add(new PacketZeroData("\u00FC\0\u00A5", "Request Events"));
            list.Add(new PacketZeroData("\u00FC\0\u00B1", "Request Status"));
            list.Add(new PacketZeroData("\u00FC\0\u00B2", "Request Service Record"));
            list.Add(new PacketZeroData("\u00FC\0\u00B3", "Request ID Firmware"));
            // 0xB4 maps to PacketReceivedFaultRecords in InfoPackets. The 0xD2, 0xE7 and 0xC7
            // requests below have no InfoPackets key, so inbound frames with those commands would
            // be discarded.
            list.Add(new PacketZeroData("\u00FC\0\u00B4", "Request Fault Records"));
            list.Add(new PacketZeroData("\u00FC\0\u00E6", "Request Awesome"));
            list.Add(new PacketZeroData("\u00FC\0\u00D2", "Request Onkyo"));
            list.Add(new PacketZeroData("\u00FC\0\u00E7", "Request TaskData"));
            list.Add(new PacketZeroData("\u00FC\0\u00C7", "Request Security"));
            list.Add(new PacketPingSend());
            return list;
            
        }

        /// <summary>
        /// The stored instance is only a template for its type. Activator.CreateInstance with
        /// nonPublic true calls the parameterless constructor even if it is not public, so each
        /// decoded frame gets its own object and PBytes is never shared. It returns null for
        /// unknown commands, but PacketListFromBytes calls it only after ValidCommand succeeds.
        /// </summary>
        private static Packet InformationPacketForCommand(byte cmd)
        {
            if (InfoPackets.ContainsKey(cmd))
            {
                return (Packet)Activator.CreateInstance(InfoPackets[cmd].GetType(), true);
            }
            return null;
        }

        /// <summary>
        /// Uses the same key set as InfoPackets, so adding an entry there is enough to make the
        /// parser accept that command.
        /// </summary>
        private static bool ValidCommand(byte cmd)
        {
            return InfoPackets.ContainsKey(cmd);
        }

        /// <summary>
        /// Only 0xFD is accepted on input, while outgoing packets here use 0xFC, 0xF9 and 0xFA. A
        /// frame built by this code would therefore not be parsed back by it.
        /// </summary>
        private static bool ValidHeader(byte header)
        {
            switch (header)
            {
                case 0xFD: return true;   
                default: return false;
            }
        }

        /// <summary>
        /// Extracts every complete, checksum-valid frame from the front of the buffer and counts
        /// processed and discarded bytes in statistics. For example, 00 FD 00 B1 02 d1 d2 cs: 00 is
        /// not a header and is dropped; FD with command B1 and length 2 gives a 7-byte frame; if cs
        /// checks, one PacketReceivedStatus is returned and the buffer ends empty.
        /// </summary>
        public static List<Packet> PacketListFromBytes(List<byte> inputBytes, IPacketStatistics statistics)
        {
            var packetsOut = new List<Packet>();
            // A packet needs at least 5 bytes, which is the overhead counted in the length at
            // offset 3. Shorter input is left in the buffer for the next call.
            bool somethingGoing = (inputBytes.Count >= 5);
            while (somethingGoing)
            {
                // Every branch either removes bytes or stops, so the loop always ends. Consumed
                // bytes are removed from inputBytes, and the caller's list is changed in place.
                if (ValidHeader(inputBytes[0]))
                {
                    // Offsets 2 and 3 exist because the loop runs only while at least 5 bytes
                    // remain.
                    byte cmd = inputBytes[2];
                    if (ValidCommand(cmd))
                    {
                        byte len = inputBytes[3];
                        // Frame layout: header, one byte, command, length, the data bytes, then
                        // checksum. A length of 3 gives an 8-byte frame.
                        UInt16 dataLen = (UInt16)(len + 5);
                        if (inputBytes.Count >= dataLen)
                        {
                            // The whole buffer is copied to an array, and only the range 0 to
                            // dataLen is checked. Its last byte, at dataLen - 1, is the received
                            // checksum.
                            bool valid = VerifyCheckSum(inputBytes.ToArray(), 0, dataLen);
                            if (valid)
                            {
                                // The copied frame includes header, command, length and checksum,
                                // not only the data bytes.
                                var packetBytes = new byte[len + 5];
                                Array.Copy(inputBytes.ToArray(), 0, packetBytes, 0, dataLen);
                                inputBytes.RemoveRange(0, dataLen);
                                statistics.BytesProcessed += dataLen;
                                // The reply object receives its bytes after construction, so any
                                // decoding happens through the PBytes assignment or later reads.
                                var packet = InformationPacketForCommand(cmd);
                                packet.PBytes = packetBytes;
                                packetsOut.Add(packet);
                            }
                            else
                            {
                                // The whole claimed frame is dropped on a bad checksum. A
                                // corrupted length byte can therefore discard the start of later
                                // good packets.
                                inputBytes.RemoveRange(0, dataLen);
                                statistics.FailedCheckSum++;
                                statistics.BytesTrashed += dataLen;
                            }

                        }
                        else
                        {
                            // The frame is incomplete. The bytes stay in the buffer until more
                            // arrive.
                            somethingGoing = false;
                        }
                    }
                    else
                    {
                        // An unknown command means this header is not trusted, and the scan moves
                        // on by one byte to look for the next 0xFD.
                        inputBytes.RemoveRange(0, 1);
                        statistics.BytesTrashed++;
                    }
                }
                else
                {
                    // Bytes before a header are dropped one at a time and each is counted as
                    // trashed.
                    inputBytes.RemoveRange(0, 1);
                    statistics.BytesTrashed++;
                }
                // Checked after every step so the header, command and length reads at the top of
                // the loop never run on fewer than 5 bytes.
                if (inputBytes.Count < 5)
                    somethingGoing = false;
            }

            return packetsOut;
        }

        /// <summary>
        /// The range is treated as a complete frame whose final byte is the checksum. Any other
        /// error gives false, not an exception.
        /// </summary>
        public static bool VerifyCheckSum(byte[] inputByte, int startIndex, int length)
        {
            bool valid = false;
            // Returns false instead of throwing when the range runs past the array.
            if (!((inputByte.Length <= startIndex) || (startIndex + length > inputByte.Length)))
            {
                // Copying the range gives CheckSum an array whose last element is the checksum
                // slot, matching the layout InsertCheckSum writes.
                var take = new byte[length];
                Array.Copy(inputByte, startIndex, take, 0, length);
                // The last byte of the range is compared with the checksum of the bytes before it.
                if (PacketFunctions.CheckSum(take) == take[take.Length - 1])
                    valid = true;
            }
            return valid;
        }

        /// <summary>
        /// Sums every byte except the last, which is the checksum slot. For example, the zero-data
        /// frame FD 00 A1 00 sums to 0x19E; the low byte 0x9E gives 0xFF - 0x9E + 1 = 0x62, and
        /// FD+00+A1+00+62 = 0x200, which is zero mod 256. A one-byte or empty array gives 0.
        /// </summary>
        public static byte CheckSum(byte[] inByte)
        {
            int total = 0;
            for (int index = 0; index < inByte.Length - 1; index++)
            {
                total += inByte[index];
            }
            // This is the two's complement of the low byte of the sum, so all bytes including the
            // checksum add up to 0 mod 256. For example, a sum of 0x105 gives 0x100 - 0x05 = 0xFB.
            // A sum of 0 gives 0x100, which becomes 0 when cast to a byte.
            total = 0xFF - (0xFF & total) + 1;
            return (byte)total;
        }

        /// <summary>
        /// Writes into the given array in place. PacketSetupNxtMovement calls it on PacketBytes
        /// after its last data write, because any later write would leave the checksum stale.
        /// </summary>
        internal static void InsertCheckSum(byte[] outp)
        {
            // The buffer's final byte is reserved for the checksum; everything before it must
            // already be filled in.
            outp[outp.Length - 1] = PacketFunctions.CheckSum(outp);
        }

        /// <summary>
        /// Truncates or space-pads so the result is always len bytes. Non-ASCII characters become
        /// '?' under ASCIIEncoding.
        /// </summary>
        public static byte[] EnsureLength(string text, int len)
        {
            // With ASCII each character becomes one byte. For example, ("AB", 4) gives 41 42 20
            // 20, and ("ABCDEF", 4) gives the bytes of "ABCD". A null text throws on text.Length.
            var encoding = new ASCIIEncoding();
            if (text.Length >= len)
            { 
                return encoding.GetBytes(text.Substring(0, len));
            }
            else
            {
                return encoding.GetBytes(text.PadRight(len, ' '));
            }
        }
    }

    /// <summary>
    /// Header 0xF9 with command 0xE6 and no data bytes. The same command under header 0xFC is the
    /// Awesome request.
    /// </summary>
    class PacketResetSMC : Packet
    {
        public PacketResetSMC() : base(0xF9, 0xE6, 0x00)
        {
            this.Description = "Reset SMC";
        }
    }

    class PacketZeroData : Packet
    {
        public PacketZeroData(string head, string Descrip)
            : base((byte)head[0], (byte)head[2], (byte)0x00)
        {
            this.Description = Descrip.ToString();
        }
    }

    /// <summary>
    /// Offset 4 is the single data byte, after header, second byte, command and length.
    /// </summary>
    class PacketBoolData : Packet
    {
        public PacketBoolData(string head, bool active, string Descrip)
            : base((byte)head[0], (byte)head[2], (byte)0x01)
        {
            // This sends 0 for active and 1 for inactive, the reverse of PacketActionOne.
            this.InsertData(4, (byte)(active ? 0 : 1));
            this.Description = Descrip.ToString();
        }
    }

    /// <summary>
    /// Header 0xF9 action with one data byte at offset 4.
    /// </summary>
    public class PacketActionOne : Packet
    {
        /// <summary>
        /// The command byte passed to base is a placeholder; the action code overwrites it.
        /// </summary>
        public PacketActionOne(CodeActionOne actionCode, bool active)
            : base(0xF9, 0x00, 0x01)
        {
            this.Command = (byte)actionCode;
            this.InsertData(4, (byte)(active ? 1 : 0));
            this.Description = "Action1 " + Enum.GetName(typeof(CodeActionOne), actionCode) + ((active) ? " Activate " : " Deactivate ");
        }

        /// <summary>
        /// Takes a raw byte instead of a bool, so callers can send state values other than 0 and 1.
        /// </summary>
        public PacketActionOne(CodeActionOne actionCode, byte data)
            : base(0xF9, 0x00, 0x01)
        {
            this.Command = (byte)actionCode;
            this.InsertData(4, data);
            this.Description = string.Format("Action1 {0},{1}", Enum.GetName(typeof(CodeActionOne), actionCode), data); 
        }
    }

    /// <summary>
    /// Header 0xF9 with command 0xB1 and two data bytes: the input function code at offset 4 and
    /// its state at offset 5. Under header 0xFC the same command byte is the Status request, so the
    /// header is what tells them apart.
    /// </summary>
    public class PacketActionFunction : Packet
    {
        public PacketActionFunction(Code3InputFunction actionCode, bool active)
            : base(0xF9, 0xB1, 0x02)
        {
            this.InsertData(4, (byte)actionCode);
            this.InsertData(5, (byte)(active ? 1 : 0));
            this.Description = "Action " + InputFunctionLabelMaster.DescriptionForCode(actionCode) + (active? ",Activate " : ",Deactivate ");
        }

        /// <summary>
        /// The action enum value is sent as-is in the state byte in place of 1 or 0.
        /// </summary>
        public PacketActionFunction(Code3InputFunction actionCode, Code3InputFunctionAction action)
            : base(0xF9, 0xB1, 0x02)
        {
            this.InsertData(4, (byte)actionCode);
            this.InsertData(5, (byte)action);
            this.Description = "Action " + InputFunctionLabelMaster.DescriptionForCode(actionCode) + " " + action ;
        }
    }

    /// <summary>
    /// The action code is the command byte itself, and there are no data bytes.
    /// </summary>
    public class PacketActionZero : Packet
    {
        public PacketActionZero(CodeActionZero actionCode)
            : base(0xF9, 0x00, 0x00)
        {
            this.Command = (byte)actionCode;
            this.Description = "Action " + Enum.GetName(typeof(CodeActionZero), actionCode);
        }
    }


    /// <summary>
    /// Header 0xF9 with command 0xE9 and one state byte at offset 4.
    /// </summary>
    class PacketInterSMCAction : Packet
    {
        Code12InterSMCState state;
        
        public PacketInterSMCAction(Code12InterSMCState state)
            : base(0xF9, 0xE9, 0x01)
        {
            this.InsertData(4, (byte)state);
            this.state = state;
            this.Description = string.Format("Set to state {0}", state);
        }
    }

    /// <summary>
    /// Header 0xFA with 0x27 = 39 data bytes, filling offsets 4 to 42: four single bytes at 4 to 7,
    /// seven UInt32 values at 8 to 35, one byte at 36, an Int32 at 37 to 40 and bytes at 41 and 42.
    /// Each value is looked up by name in ISMCSettings, and the byte order comes from getBytes.
    /// </summary>
    class PacketSetupFunction : Packet
    {
        public PacketSetupFunction(ISMCSettings dc)
            : base(0xFA, 0xA1, 0x27)
        {
            this.Description = string.Format("Setup Function");
            this.InsertData(4, dc.getByte("StpFuncOpenHoldTimer"));
            this.InsertData(5, dc.getByte("DemagTime"));
            this.InsertData(6, dc.getByte("DisabledDoorUseTime"));
            this.InsertData(7, dc.getByte("FireTime"));
            this.InsertData(8, dc.getBytes("BitFlagsGlobalConfig", TypeCode.UInt32));
            this.InsertData(12, dc.getBytes("HoldAuxEnableRelease", TypeCode.UInt32));
            this.InsertData(16, dc.getBytes("HoldEntryEnableRelease", TypeCode.UInt32));
            this.InsertData(20, dc.getBytes("HoldExitEnableRelease", TypeCode.UInt32));
            this.InsertData(24, dc.getBytes("LockMode1", TypeCode.UInt32));
            this.InsertData(28, dc.getBytes("LockMode2", TypeCode.UInt32));
            this.InsertData(32, dc.getBytes("LockMode3", TypeCode.UInt32));
            this.InsertData(36, dc.getByte("PartialMode"));
            this.InsertData(37, dc.getBytes("FixedLearnSize", TypeCode.Int32));
            this.InsertData(41, dc.getByte("OpenCloseTolerenceA"));
            this.InsertData(42, dc.getByte("OpenCloseTolerenceB"));
        }
    }

    /// <summary>
    /// 0x17 = 23 matches the 23-byte data array, which fills offsets 4 to 26: input number,
    /// options, function and then the name.
    /// </summary>
    class PacketSetupInput : Packet
    {
        public PacketSetupInput(ISMCSettings dc, CodeInput n)
            : base(0xFA, 0xA3, 0x17)
        {
            var inputConfig = dc.GetInputConfig(n);
            var data = new byte[23];
            data[0] = (byte)n;
            data[1] = (byte)inputConfig.Options;
            data[2] = (byte)inputConfig.InputFunction;
            // The name bytes go in at data offset 3. The 23-byte array leaves room for 20 name
            // bytes, and a longer name throws.
            inputConfig.GetInputName().CopyTo(data, 3);
            this.InsertData(4, data);
            this.Description = string.Format("Setup Input {0} {1}", (byte)n, inputConfig.Name);
        }
    }

    class PacketSetupOutput : Packet
    {
        public PacketSetupOutput(ISMCSettings dc, CodeOutput n)
            : base(0xFA, 0xA4, 0x20)
        {
            // Uses the same 23-byte block layout as PacketSetupInput: output number, options,
            // function and name at data offset 3.
            var data = new byte[23];
            var outputConfig = dc.getOutputConfig(n);
            data[0] = (byte)n;
            data[1] = (byte)outputConfig.OutputOptions;
            data[2] = (byte)outputConfig.OutputFunction;
            outputConfig.GetOutputName().CopyTo(data, 3);
            this.InsertData(4, data);
            var function = new byte[4];
            var display = new byte[5];
            for (int i = 0; i < 4; i++ )
            {
                // Functions is read from index 1 to 4, skipping index 0, while Displays is read
                // from 0 to 4.
                function[i] = (byte)outputConfig.Functions[i + 1];
                display[i] = (byte)outputConfig.Displays[i];
            }
            // Displays[4] is written outside the loop because display has five entries and the
            // loop covers only four.
            display[4] = (byte)outputConfig.Displays[4];
            // Bytes 27 to 35 follow the 23-byte block at 4 to 26, so this fills data up to offset
            // 35 of the declared 0x20.
            this.InsertData(27, function);
            this.InsertData(31, display);
            this.Description = string.Format("Setup Output {0} {1}", (byte)n, outputConfig.Name);
        }
    }

    /// <summary>
    /// 0x1E = 30 data bytes at offsets 4 to 33: four UInt16 gains, two single bytes at 12 and 13,
    /// then ten UInt16 values from 14 to 33.
    /// </summary>
    class PacketSetupCascadeCtrl : Packet
    {
        public PacketSetupCascadeCtrl(ISMCSettings dc)
            : base(0xFA, 0xA6, 0x1e)
        {
            this.Description = string.Format("Setup Cascade Control");
            this.InsertData(4, dc.getBytes("CascadeSpeedKi", TypeCode.UInt16));
            this.InsertData(6, dc.getBytes("CascadeSpeedKp", TypeCode.UInt16));
            this.InsertData(8, dc.getBytes("CascadeCurrentKi", TypeCode.UInt16));
            this.InsertData(10, dc.getBytes("CascadeCurrentKp", TypeCode.UInt16));
            this.InsertData(12, dc.getByte("CascadeMinimumPWM"));
            this.InsertData(13, dc.getByte("CascadeMinimumIref"));
            this.InsertData(14, dc.getBytes("CascadeMaxSpeed", TypeCode.UInt16));
            this.InsertData(16, dc.getBytes("CascadeMinSpeed", TypeCode.UInt16));
            this.InsertData(18, dc.getBytes("CascadeParameterA", TypeCode.UInt16));
            this.InsertData(20, dc.getBytes("Cascade_A6_20_u16", TypeCode.UInt16));
            this.InsertData(22, dc.getBytes("Cascade_A6_22_u16", TypeCode.UInt16));
            this.InsertData(24, dc.getBytes("Cascade_A6_24_u16", TypeCode.UInt16));
            this.InsertData(26, dc.getBytes("Cascade_A6_26_u16", TypeCode.UInt16));
            this.InsertData(28, dc.getBytes("Cascade_A6_28_u16", TypeCode.UInt16));
            this.InsertData(30, dc.getBytes("Cascade_A6_30_u16", TypeCode.UInt16));
            this.InsertData(32, dc.getBytes("Cascade_A6_32_u16", TypeCode.UInt16));
        }
    }

    /// <summary>
    /// 0x64 = 100 data bytes, from offset 4 through 103. Command 0xAC is also used by
    /// PacketSetupCascadeCtrlSecondary under the same 0xFA header.
    /// </summary>
    class PacketSetupNxtMovement : Packet
    {
        public PacketSetupNxtMovement(ISMCSettings dc)
            : base(0xFA, 0xAC, 0x64) 
        {
            this.Description = string.Format("Setup Nxt Movement");
            this.InsertData(4, dc.getByte("NxtMovement_A8_0_u8"));
            this.InsertData(5, dc.getByte("NxtMovement_A8_1_u8"));
            // Data offset 103 is the last of 100 data bytes starting at 4; the bytes in between
            // stay zero.
            this.InsertData(103, dc.getByte("NxtMovement_A8_99_u8"));
            // The checksum is computed here over the bytes that are set at this point.
            PacketFunctions.InsertCheckSum(PacketBytes);
        }
    }

    /// <summary>
    /// Same 100-byte span as PacketSetupNxtMovement; only the first byte at 4 and the last at 103
    /// are written here. Command 0xAD is shared with PacketSetupCascadeMvtSecondary.
    /// </summary>
    class PacketSetupNxtControl : Packet
    {
        public PacketSetupNxtControl(ISMCSettings dc)
            : base(0xFA, 0xAD, 0x64)
        {
            this.Description = string.Format("Setup Nxt Control");
            this.InsertData(4, dc.getByte("FrankensteinStart"));
            this.InsertData(103, dc.getByte("FrankensteinEnd"));
        }
    }

    /// <summary>
    /// 0x1C = 28 data bytes at offsets 4 to 31. Values are packed without alignment, so the UInt16
    /// values at 21, 23 and 25 sit at odd offsets after the single byte at 20.
    /// </summary>
    class PacketSetupCascadeMvt : Packet
    {
        public PacketSetupCascadeMvt(ISMCSettings dc)
            : base(0xFA, 0xA7, 0x1C)
        {
            this.Description = string.Format("Setup Cascade Movement");
            this.InsertData(4, dc.getBytes("CasMvtOpenSpeed", TypeCode.UInt16));
            this.InsertData(6, dc.getBytes("CasMvtOpenAcceleration", TypeCode.UInt16));
            this.InsertData(8, dc.getBytes("CasMvtOpenDeceleration", TypeCode.UInt16));
            this.InsertData(10, dc.getBytes("CasMvtOpenCreepDistance", TypeCode.UInt16));
            this.InsertData(12, dc.getBytes("CasMvtCloseSpeed", TypeCode.UInt16));
            this.InsertData(14, dc.getBytes("CasMvtCloseAcceleration", TypeCode.UInt16));
            this.InsertData(16, dc.getBytes("CasMvtCloseDeceleration", TypeCode.UInt16));
            this.InsertData(18, dc.getBytes("CasMvtCloseCreepDistance", TypeCode.UInt16));
            this.InsertData(20, dc.getByte("CasMvtOpenTime"));
            this.InsertData(21, dc.getBytes("CasMvtHighLimit", TypeCode.UInt16));
            this.InsertData(23, dc.getBytes("CasMvtOpenSoftLimit", TypeCode.UInt16));
            this.InsertData(25, dc.getBytes("CasMvtCloseSoftLimit", TypeCode.UInt16));
            this.InsertData(27, dc.getByte("CasMvtCrashCurrent"));
            this.InsertData(28, dc.getByte("CasMvtLoopDelay"));
            this.InsertData(29, dc.getByte("CasMvtPercentageOpen"));
            this.InsertData(30, dc.getByte("CasMvtLearnForce"));
            this.InsertData(31, dc.getByte("CasMvtEOpenTime"));
        }
    }

    #region Secondary Cascade
    /// <summary>
    /// 0x12 = 18 data bytes at offsets 4 to 21. The layout matches the first 18 bytes of
    /// PacketSetupCascadeCtrl, with Secondary keys and a final UInt16 at 20.
    /// </summary>
    class PacketSetupCascadeCtrlSecondary : Packet
    {
        public PacketSetupCascadeCtrlSecondary(ISMCSettings dc)
            : base(0xFA, 0xAC, 0x12)
        {
            this.Description = string.Format("Setup Cascade Control Secondary");
            this.InsertData(4, dc.getBytes("CascadeSpeedKiSecondary", TypeCode.UInt16));
            this.InsertData(6, dc.getBytes("CascadeSpeedKpSecondary", TypeCode.UInt16));
            this.InsertData(8, dc.getBytes("CascadeCurrentKiSecondary", TypeCode.UInt16));
            this.InsertData(10, dc.getBytes("CascadeCurrentKpSecondary", TypeCode.UInt16));
            this.InsertData(12, dc.getByte("CascadeMinimumPWMSecondary"));
            this.InsertData(13, dc.getByte("CascadeMinimumIrefSecondary"));
            this.InsertData(14, dc.getBytes("CascadeMaxSpeedSecondary", TypeCode.UInt16));
            this.InsertData(16, dc.getBytes("CascadeMinSpeedSecondary", TypeCode.UInt16));
            this.InsertData(18, dc.getBytes("CascadeParameterASecondary", TypeCode.UInt16));
            this.InsertData(20, dc.getBytes("CascadeParameterBSecondary", TypeCode.UInt16));
        }
    }

    /// <summary>
    /// Same 28-byte layout as PacketSetupCascadeMvt, reading the Secondary-suffixed settings.
    /// </summary>
    class PacketSetupCascadeMvtSecondary : Packet
    {
        public PacketSetupCascadeMvtSecondary(ISMCSettings dc)
            : base(0xFA, 0xAD, 0x1C)
        {
            this.Description = string.Format("Setup Cascade Movement Secondary");
            this.InsertData(4, dc.getBytes("CasMvtOpenSpeedSecondary", TypeCode.UInt16));
            this.InsertData(6, dc.getBytes("CasMvtOpenAccelerationSecondary", TypeCode.UInt16));
            this.InsertData(8, dc.getBytes("CasMvtOpenDecelerationSecondary", TypeCode.UInt16));
            this.InsertData(10, dc.getBytes("CasMvtOpenCreepDistanceSecondary", TypeCode.UInt16));
            this.InsertData(12, dc.getBytes("CasMvtCloseSpeedSecondary", TypeCode.UInt16));
            this.InsertData(14, dc.getBytes("CasMvtCloseAccelerationSecondary", TypeCode.UInt16));
            this.InsertData(16, dc.getBytes("CasMvtCloseDecelerationSecondary", TypeCode.UInt16));
            this.InsertData(18, dc.getBytes("CasMvtCloseCreepDistanceSecondary", TypeCode.UInt16));                           
            this.InsertData(20, dc.getByte("CasMvtOpenTimeSecondary"));
            this.InsertData(21, dc.getBytes("CasMvtHighLimitSecondary", TypeCode.UInt16));
            this.InsertData(23, dc.getBytes("CasMvtOpenSoftLimitSecondary", TypeCode.UInt16));
            this.InsertData(25, dc.getBytes("CasMvtCloseSoftLimitSecondary", TypeCode.UInt16));
            this.InsertData(27, dc.getByte("CasMvtCrashCurrentSecondary"));
            this.InsertData(28, dc.getByte("CasMvtLoopDelaySecondary"));
            this.InsertData(29, dc.getByte("CasMvtPercentageOpenSecondary"));
            this.InsertData(30, dc.getByte("CasMvtLearnForceSecondary"));
            this.InsertData(31, dc.getByte("CasMvtEOpenTimeSecondary"));
        }
    }

    /// <summary>
    /// Command 0xA8 with one byte: the flags value is cast to byte, so only its low 8 bits are
    /// sent.
    /// </summary>
    public class PacketSetupCascadeDebug : Packet
    {
        public PacketSetupCascadeDebug(Flag9CascadeCtrl flg)
            : base(0xFA, 0xA8, 0x01)
        {
            this.Description = string.Format("Setup Cascade Debug Output");
            this.InsertData(4, (byte)flg);
        }
    }
    #endregion

    /// <summary>
    /// The five UInt16 utility values fill data offsets 4 to 13.
    /// </summary>
    class PacketSetupCascadeUtil : Packet
    {
        public PacketSetupCascadeUtil(ISMCSettings sets)
            : base(0xFA, 0xA9, 0x14)
        {
            this.Description = string.Format("Setup Cascade Util");
            this.InsertData(4, sets.getBytes("CasUtility1", TypeCode.UInt16));
            this.InsertData(6, sets.getBytes("CasUtility2", TypeCode.UInt16));
            this.InsertData(8, sets.getBytes("CasUtility3", TypeCode.UInt16));
            this.InsertData(10, sets.getBytes("CasUtility4", TypeCode.UInt16));
            this.InsertData(12, sets.getBytes("CasUtility5", TypeCode.UInt16));
        }
    }

    /// <summary>
    /// Command 0xF2 under header 0xFA with one byte at offset 4. Inbound, 0xF2 is the InfoPackets
    /// key for PacketContTwo.
    /// </summary>
    public class PacketSetupCascadeIref : Packet
    {
        public PacketSetupCascadeIref(byte iref)
            : base(0xFA, 0xF2, 0x01)
        {
            this.Description = string.Format("Setup Cascade Debug Output");
            this.InsertData(4, iref);
        }
    }
}
