/*
 * Decodes received packets by pairing three fixed numbers, passed to the Packet base constructor,
 * with an overridden PBytes setter that stores the raw bytes and then parses the data that follows
 * a 4-byte header. Some classes size their parsing from the length in header byte 3, and others
 * check the total array length instead. Results land in one of three places: a public list or data
 * object built from record types such as ContData, Cdt, AwesomeData, FunctionTaskData or
 * InterSMCData; named values passed to the inherited Add method; or entries in the inherited
 * Settings collection. Nothing is decoded until PBytes is assigned, so those results are only
 * meaningful after that assignment. Multi-byte fields are read with BitConverter in the machine's
 * byte order.
 */
using System;
using System.Collections.Generic;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.PacketInformation
{
    /// <summary>
    /// Splits the data into back-to-back 17-byte continuous records and turns each one into a
    /// ContData entry.
    /// </summary>
    class PacketCont : Packet
    {
        /// <summary>
        /// Holds the records from the most recent PBytes assignment in packet order, and each
        /// entry's Index gives its record number in the packet.
        /// </summary>
        public List<ContData> dataList = new List<ContData>();
        public PacketCont()
            : base(253, 241, 0)
        {
            Description = "Information Continuous.";
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;
                // Byte 3 of the header holds the data length, and it drives how many records are
                // decoded.
                int len = (int)PacketBytes[3];

                SetPDataFromHeader();

                // The list is cleared so that reassigning the bytes does not pile up records from
                // earlier packets.
                dataList.Clear();
                // Each continuous record is 17 bytes, so a length of 34 gives two records and any
                // remainder is ignored.
                int n = len / 17;

                for (int i = 0; i < n; i++)
                {
                    if (len < 5 + i * 17)
                        continue;

                    // Record i starts at 4 + i * 17. With a length of 34, record 0 spans offsets
                    // 4..20 and record 1 spans 21..37, and the last byte read is always j + 16.
                    int j = 4 + i * 17;

                    // Record layout: set speed, current speed and signed position as 2 bytes each,
                    // then two 4-byte floats, then three single bytes.
                    var cd = new ContData() { SetSpeed = BitConverter.ToUInt16(PacketBytes, j),
                        CurrentSpeed = BitConverter.ToUInt16(PacketBytes, j + 2),
                        Position = BitConverter.ToInt16(PacketBytes, j + 4),
                        Iref = BitConverter.ToSingle(PacketBytes, j + 6),
                        Imeas = BitConverter.ToSingle(PacketBytes, j + 10),
                        Pwm = PacketBytes[j + 14], 
                        DeltaPwm = PacketBytes[j + 15], 
                        Last = PacketBytes[j + 16] ,
                        Index = i
                    };

                    // The byte array must hold at least 4 + n * 17 bytes. If it is shorter,
                    // BitConverter or the indexer throws partway through, and the records already
                    // added stay in the list.
                    dataList.Add(cd);
                }
            }
        }
    }
    /// <summary>
    /// Decodes a run of Cdt records whose size comes from Cdt.Length and keeps only those Cdt marks
    /// as good.
    /// </summary>
    class PacketContTwo : Packet
    {
        public List<Cdt> dataList = new List<Cdt>();
        public PacketContTwo() : base(253, 242, 0) 
        {
            Description = "Information Continuous TWO!";
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;
                int len = (int)PacketBytes[3];

                SetPDataFromHeader();

                // The record count comes from the data length divided by the Cdt record size;
                // unlike the first continuous packet, the list is not cleared here.
                int n = len / Cdt.Length;

                for (int i = 0; i < n; i++)
                {
                    if (len < 5 + i * Cdt.Length)
                        continue;

                    // Record i starts at 4 + i * Cdt.Length, so for a record size L, record 2
                    // begins at 4 + 2L. Cdt receives the whole array plus this start and reads its
                    // own fields relative to j.
                    int j = 4 + i * Cdt.Length;

                    var cd = new Cdt(PacketBytes, j);

                    // Records that Cdt reports as not good are dropped, so list positions do not
                    // match the record numbers in the packet.
                    if(cd.Good)
                        dataList.Add(cd);
                }


                
            }
        }
    }

    /// <summary>
    /// Decodes one AwesomeData value from the data after the header.
    /// </summary>
    class PacketAwesome : Packet
    {
        /// <summary>
        /// A new AwesomeData replaces this on every PBytes assignment.
        /// </summary>
        public AwesomeData data;
        public PacketAwesome()
            : base(253, 230, 0)
        {
            Description = "Information Awesome.";
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;
                // Decoding starts at offset 4, just after the header.
                data = new AwesomeData(PacketBytes, 4);
            }
        }
    }

    /// <summary>
    /// Decodes FunctionTaskData and copies each of its key/value pairs into the packet's named
    /// values.
    /// </summary>
    class PacketReceiveFunctionTaskData : Packet
    {
        public FunctionTaskData data;
        public PacketReceiveFunctionTaskData()
            : base(253, 200, 0)
        {
            Description = string.Format("Information FunctionTaskData.");
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;
                // data has to be built first because the loop below walks its KeyValuePairs.
                data = new FunctionTaskData(PacketBytes, 4);
                // Each decoded field is stored under the key prefixed with FunctionTaskData.
                foreach (var x in data.KeyValuePairs)
                {
                    // For example, a pair keyed State is added as FunctionTaskDataState with its
                    // value unchanged.
                    Add("FunctionTaskData" + x.Key, x.Value);
                }
                int start = 4;
                int len = Math.Max(0, PacketBytes.Length - start);
                byte[] array = new byte[len];
                Array.Copy(PacketBytes, start, array, 0, len);
            }
        }
    }

    /// <summary>
    /// Decodes motion task states, flags, learnt positions, obstacle data and counters into named
    /// values passed to Add.
    /// </summary>
    class PacketReceivedMotionTask : Packet
    {
        public PacketReceivedMotionTask()
            : base(253, 201, 0)
        {
            Description = string.Format("Motion Task. ");
            MergeSettings = true;
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set {
                PacketBytes = value;
//
// Motion Task Info 
//*******************************************
//
// 0..1       DoorMotionState  
// 2..3       LastOpenedMotionState  
// 4..5       MotionCtrlState  
//
// 6..6      Opened Obstacle flag  
// 6..6      Closed Obstacle flag  
// 6..6      Forced AutoOpen Flag  
// 6..6      Forced AutoClose Flag  
// 6..6      Learnt Min  
// 6..6      Learnt Max  
// 6..6      Spare Flag  
// 6..6      Spare Flag  
//
// 8..11      Learnt Min Position  
// 12..15      Learnt Max Position  
// 16..19     Learn Min Stopped Time  
// 20..23     Learn Max Stopped Time  
// 24..27     Opening Obstacle Position  
// 28..31     Closing Obstacle Position  
// 32..32      Op Obstacle Flag & Notified  
// 32..32      Cl Obstacle Flag & Notified  
// 32..32      unused  
// 33..36      Opened Partial Position  
// 37..37      LearnOffset  
// 38..39      Pressure Ctrl State Changes Cnt  
// 40..40      Opening Obstacle time cnt  
// 41..41      Closing Obstacle time cnt  
// 42..42      Detect Tolerance  
// 43..43      Measured Tolerance  

                if (PacketBytes.Length < 49)
                    return;

                // The layout list above counts from the start of the data, while the reads add the
                // 4-byte header, so layout bytes 0..1 are read at 4..5 and layout byte 6 at 10. A
                // packet under 49 bytes returns before any value is added. Casting to the enum and
                // calling ToString gives the member name, or the number as digits when the value
                // has no named member.
                Add("MotionTaskDoorMotionState", ((Door_Motion_State)BitConverter.ToUInt16(PacketBytes, 4)).ToString());
                Add("MotionTaskLastOpenedMotionState", ((Door_Motion_State)BitConverter.ToUInt16(PacketBytes, 6)).ToString());
                Add("MotionTaskMotionCtrlState", ((Motion_Ctrl_State)BitConverter.ToUInt16(PacketBytes, 8)).ToString());
                // Byte 10 is passed eight times with positions 0 through 7, one call for each flag
                // listed under layout byte 6 and in the listed order.
                Add("MotionTaskOpenedObstacleFlag1", PacketBytes[10], 0);
                Add("MotionTaskClosedObstacleFlag1", PacketBytes[10], 1);
                Add("MotionTaskForcedAutoOpenFlag1", PacketBytes[10], 2);
                Add("MotionTaskForcedAutoCloseFlag", PacketBytes[10], 3);
                Add("MotionTaskLearntMin", PacketBytes[10], 4);
                Add("MotionTaskLearntMax", PacketBytes[10], 5);
                Add("MotionTaskSpareFlag1", PacketBytes[10], 6);
                Add("MotionTaskSpareFlag2", PacketBytes[10], 7);

                // Six 32-bit values run back to back from offset 12 (layout 8) to offset 35, from
                // the learnt min position at 12..15 to the closing obstacle position at 32..35.
                Add("MotionTaskLearntMinPosition", BitConverter.ToInt32(PacketBytes, 12));
                Add("MotionTaskLearntMaxPosition", BitConverter.ToInt32(PacketBytes, 16));
                Add("MotionTaskLearnMinStoppedTime", BitConverter.ToInt32(PacketBytes, 20));
                Add("MotionTaskLearnMaxStoppedTime", BitConverter.ToInt32(PacketBytes, 24));
                Add("MotionTaskOpeningObstaclePosition", BitConverter.ToInt32(PacketBytes, 28));
                Add("MotionTaskClosingObstaclePosition", BitConverter.ToInt32(PacketBytes, 32));
                // Byte 36 (layout 32) is passed with positions 0 to 3, which gives the opening
                // obstacle and then the closing obstacle its flag and its notified bit in turn.
                Add("MotionTaskOpeningObstacleFlag", PacketBytes[36], 0);
                Add("MotionTaskOpeningObstacleNotified", PacketBytes[36], 1);
                Add("MotionTaskClosingObstacleFlag", PacketBytes[36], 2);
                Add("MotionTaskClosingObstacleNotified", PacketBytes[36], 3);

                // The whole obstacle byte is also stored as a raw value next to its separate bits.
                Add("MotionTaskobsunused", PacketBytes[36]);
                // This 32-bit value starts at the odd offset 37, straight after the single
                // obstacle byte, and takes 37..40 (layout 33..36). BitConverter reads at any
                // offset, so the missing alignment does not matter.
                Add("MotionTaskOpenedPartialPosition", BitConverter.ToInt32(PacketBytes, 37));
                // The byte is read as signed, so 0xFF gives -1.
                Add("MotionTasklearnOffset", (short)((sbyte)PacketBytes[41]));
                // Offsets 42..43 hold a signed 16-bit count. Four single-byte values follow at
                // 44..47, and offset 47 is the last byte read.
                Add("MotionTaskPresCtrlStateChanges", BitConverter.ToInt16(PacketBytes, 42));
                Add("MotionTaskOpeningObstacleCnt", PacketBytes[44]);
                Add("MotionTaskClosingObstacleCnt", PacketBytes[45]);
                Add("MotionTaskDetectTolerance", PacketBytes[46]);
                Add("MotionTaskMeasuredTolerance", PacketBytes[47]);

            }
        }
    }
    /// <summary>
    /// Decodes control loop task flags, the present control state and five positions into named
    /// values.
    /// </summary>
    class PacketReceivedControlLoopTask : Packet
    {
        public PacketReceivedControlLoopTask()
            : base(253, 202, 0)
        {
            Description = string.Format("Control Loop Task. ");
            MergeSettings = true;
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;
                //
                // Control Loop Task Info 
                //*********************************
                //0..0       slowEnoughToStopFlag  
                //0..0       stopPositionSetFlag  
                //0..0        clOpenObstacleDetected  
                //0..0        clCloseObstacleDetected  
                //0..0        doorLockForced  
                //0..0        isDoorStopped  
                //0..0        doorAtDestinationMinFlag  
                //0..0        doorAtDestinationMaxFlag 
                //
                //1..1        clConstantPushFlag  
                //
                //2..3        presentControlState  
                //4..7        Closed Obstacle position  
                //8..11       Door Lock position  
                //12..15      stopped position  
                //16..19      destination Min position  
                //20..23      destination Max position  
                if (PacketBytes.Length < 29)
                    return;

                // As with the motion task, layout byte 0 is read at offset 4, and its eight flags
                // take positions 0 through 7 in listed order. A packet under 29 bytes adds
                // nothing, and the highest offset read is 27.
                Add("CLTaskSlowEnoughToStop", PacketBytes[4], 0);
                Add("CLTaskStopPositionSet", PacketBytes[4], 1);
                Add("CLTaskCLOpenObstacleDetected", PacketBytes[4], 2);
                Add("CLTaskCLCloseObstacleDetected", PacketBytes[4], 3);
                Add("CLTaskDoorLockForced", PacketBytes[4], 4);
                Add("CLTaskisStopped", PacketBytes[4], 5);
                Add("CLTaskZeroSpeedAtDestMin", PacketBytes[4], 6);
                Add("CLTaskZeroSpeedAtDestMax", PacketBytes[4], 7);
                // Byte 5 holds a single flag in bit 0, and the full byte is stored raw as well.
                Add("CLTaskCLConstantPush", PacketBytes[5], 0);
                Add("CLTaskunused", PacketBytes[5]);
                // Layout bytes 2..3 are read at 6..7 and cast to Control_State. A value with no
                // named member prints as its number.
                Add("CLTaskPresentControlState", ((Control_State)BitConverter.ToUInt16(PacketBytes, 6)).ToString());
                // Five 32-bit positions follow back to back from offset 8 to 27, matching layout
                // bytes 4..23 in the same order.
                Add("CLTaskCLObstaclePosition", BitConverter.ToInt32(PacketBytes, 8));
                Add("CLTaskDoorLockPosition", BitConverter.ToInt32(PacketBytes, 12));
                Add("CLTaskStoppedPosition", BitConverter.ToInt32(PacketBytes, 16));
                Add("CLTaskDestMinPosition", BitConverter.ToInt32(PacketBytes, 20));
                Add("CLTaskDestMaxPosition", BitConverter.ToInt32(PacketBytes, 24));
            }
        }
    }
    /// <summary>
    /// Decodes motor RPM, direction, cycle count, hall input fault, present PWM and hall changes
    /// into named values.
    /// </summary>
    class PacketReceivedMotorStatus : Packet
    {
        public PacketReceivedMotorStatus()
            : base(253, 203, 0)
        {
            Description = string.Format("MotorStatus. ");
            MergeSettings = true;
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;

                // The highest byte read is offset 13, so at least 14 bytes are required.
                if (PacketBytes.Length < 14)
                    return;

                // Offsets 4..5 hold a signed 16-bit RPM, so wire bytes 0xFE 0xFF read as -2 on a
                // little-endian machine.
                Add("MotorTaskCalculatedRPM", BitConverter.ToInt16(PacketBytes, 4));
                // Direction is a signed byte widened to short, so 0xFF reads as -1.
                Add("MotorTaskCalculatedDirection", (short)((sbyte)PacketBytes[6]));
                // The raw count is read from offsets 7..8; bytes 9 and 10 are skipped.
                Add("MotorTaskMotorCycleRawCnt", BitConverter.ToInt16(PacketBytes, 7));
                // Three single bytes follow at 11..13. The fault and PWM bytes are stored
                // unsigned, while hall changes is widened from a signed byte like direction, so
                // 0x80 reads as -128.
                Add("MotorTaskHallEffectInputFault", PacketBytes[11]);
                Add("MotorTaskPresentPWM", PacketBytes[12]);
                Add("MotorTaskHallChanges", (short)((sbyte)PacketBytes[13]));
            }
        }
    }
    /// <summary>
    /// Decodes a single input status byte.
    /// </summary>
    class PacketReceivedInputStatus : Packet
    {
        public PacketReceivedInputStatus()
            : base(253, 206, 0)
        {
            Description = string.Format("Input Status. ");
            MergeSettings = true;
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;

                // The one value sits at offset 4, so five bytes are needed. A shorter packet adds
                // nothing.
                if(PacketBytes.Length<5)
                    return;
                Add("CurrentInputStatus", PacketBytes[4]);
            }
        }
    }
    /// <summary>
    /// Hands the data to a factory, which picks and decodes the InterSMCData variant.
    /// </summary>
    class PacketInterSMC : Packet
    {
        public InterSMCData data;
        /// <summary>
        /// Each packet instance owns one factory and reuses it on every assignment.
        /// </summary>
        InterSMCDataFactory factory = new InterSMCDataFactory();

        public PacketInterSMC()
            : base(253, 233, 0)
        {
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;
                // The factory chooses the data type from the bytes starting at offset 4.
                data = factory.GetDataForBytes(PacketBytes, 4);
            }
        }
    }
    
    /// <summary>
    /// Decodes function settings in three blocks, each gated by the header's data length, so a
    /// longer length fills more Settings keys.
    /// </summary>
    class PacketReceivedFunction : Packet
    {       
        public PacketReceivedFunction()
            : base(253, 161, 33)
        {
            Description = "Information Function.";
            MergeSettings = true;
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;

                SetPDataFromHeader();
                // dataLen comes from header byte 3, not from the array length, so each block
                // relies on it. An array shorter than 4 + dataLen throws as soon as a read passes
                // its end.
                byte dataLen = PacketBytes[3];

                // The first block needs 33 data bytes, which covers offsets 4..36.
                if (dataLen >= 33)
                {
                    Settings["StpFuncOpenHoldTimer"] = new Metadata<byte>(PacketBytes[4]);
                    Settings["DemagTime"] = new Metadata<byte>(PacketBytes[5]);
                    Settings["DisabledDoorUseTime"] = new Metadata<byte>(PacketBytes[6]);
                    Settings["FireTime"] = new Metadata<byte>(PacketBytes[7]);
                    // Four byte settings take offsets 4..7. Seven 32-bit values then run from 8 to
                    // 35 with no gap, and PartialMode ends the block at 36.
                    Settings["BitFlagsGlobalConfig"] = new Metadata<UInt32>(BitConverter.ToUInt32(PacketBytes, 8));
                    Settings["HoldAuxEnableRelease"] = new Metadata<UInt32>(BitConverter.ToUInt32(PacketBytes, 12));
                    Settings["HoldEntryEnableRelease"] = new Metadata<UInt32>(BitConverter.ToUInt32(PacketBytes, 16));
                    Settings["HoldExitEnableRelease"] = new Metadata<UInt32>(BitConverter.ToUInt32(PacketBytes, 20));                    
                    Settings["LockMode1"] = new Metadata<UInt32>(BitConverter.ToUInt32(PacketBytes, 24));                    
                    Settings["LockMode2"] = new Metadata<UInt32>(BitConverter.ToUInt32(PacketBytes, 28));
                    Settings["LockMode3"] = new Metadata<UInt32>(BitConverter.ToUInt32(PacketBytes, 32));
                    Settings["PartialMode"] = new Metadata<byte>(PacketBytes[36]);
                }
                else
                {
                    // The note is appended with no space, giving "Information Function.too short".
                    // The later blocks need even longer data, so a length under 33 also fails
                    // their checks and stores nothing.
                    Description += "too short";
                }
                
                if (dataLen >= 37)
                {
                    // This reads offsets 37..40, which needs 37 data bytes.
                    Settings["FixedLearnSize"] = new Metadata<int>(BitConverter.ToInt32(PacketBytes, 37));
                }
                
                if (dataLen >= 39)
                {
                        // These read offsets 41 and 42, which lie beyond the 39 data bytes checked
                        // here.
                        Settings["OpenCloseTolerenceA"] = new Metadata<int>(Convert.ToInt32(PacketBytes[41]));
                        Settings["OpenCloseTolerenceB"] = new Metadata<int>(Convert.ToInt32(PacketBytes[42]));
                }
            }
        }
    }

	/// <summary>
	/// Decodes thirteen one-byte movement settings.
	/// </summary>
	class PacketReceivedMovement : Packet
    {
        public PacketReceivedMovement()
            : base(253, 162, 0)
        {
            Description = "Information Movement.";
            MergeSettings = true;
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;

                SetPDataFromHeader();

                // A data length of 12, for example, stores nothing and changes the description to
                // "Information Movement.too short".
                int dataLen = PacketBytes[3];
                // The 13 single-byte settings fill offsets 4..16.
                if (dataLen >= 13)
                {
                    // Each key's offset is 4 plus its position in this list, so OpenForce, the
                    // tenth key, is read from offset 13.
                    Settings["CloseAcceleration"] = new Metadata<byte>(PacketBytes[4]);
                    Settings["CloseDeceleration"] = new Metadata<byte>(PacketBytes[5]);
                    Settings["CloseForce"] = new Metadata<byte>(PacketBytes[6]);
                    Settings["CloseSpeed"] = new Metadata<byte>(PacketBytes[7]);
                    Settings["CreepDistanceClose"] = new Metadata<byte>(PacketBytes[8]);
                    Settings["CreepDistanceOpen"] = new Metadata<byte>(PacketBytes[9]);
                    Settings["LearnForce"] = new Metadata<byte>(PacketBytes[10]);
                    Settings["OpenAcceleration"] = new Metadata<byte>(PacketBytes[11]);
                    Settings["OpenDeceleration"] = new Metadata<byte>(PacketBytes[12]);
                    Settings["OpenForce"] = new Metadata<byte>(PacketBytes[13]);
                    Settings["OpenSpeed"] = new Metadata<byte>(PacketBytes[14]);
                    Settings["OpenTime"] = new Metadata<byte>(PacketBytes[15]);
                    Settings["PercentageOpen"] = new Metadata<byte>(PacketBytes[16]);
                }
                else
                {
                    Description += "too short";
                }
            }
        }
    }

    /// <summary>
    /// Decodes cascade control gains, minimums and speed limits in three blocks gated by the
    /// header's data length.
    /// </summary>
    class PacketReceivedCascadeCtrl : Packet
    {
        public PacketReceivedCascadeCtrl()
            : base(253, 166, 0)
        {
            Description = "Information Cascade Control.";
            MergeSettings = true;
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;

                // The blocks are checked independently and each adds its own keys. A data length
                // of 18 fills the first two blocks, ten keys in all, and skips the third.
                int dataLen = PacketBytes[3];
                // The ten bytes checked here cover offsets 4..13.
                if (dataLen >= 10)
                {
                    // Four 16-bit gains fill offsets 4..11, followed by two single-byte minimums
                    // at 12 and 13.
                    Settings["CascadeSpeedKi"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 4));
                    Settings["CascadeSpeedKp"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 6));
                    Settings["CascadeCurrentKi"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 8));
                    Settings["CascadeCurrentKp"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 10));
                    Settings["CascadeMinimumPWM"] = new Metadata<byte>(PacketBytes[12]);
                    Settings["CascadeMinimumIref"] = new Metadata<byte>(PacketBytes[13]);
                }
                if (dataLen >= 18)
                {
                    Settings["CascadeMaxSpeed"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 14));
                    Settings["CascadeMinSpeed"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 16));
                    // The number in these key names is the byte offset the value is read from, so
                    // Cascade_A6_18_u16 comes from 18..19 and the last, Cascade_A6_32_u16, from
                    // 32..33.
                    Settings["Cascade_A6_18_u16"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 18));
                    Settings["Cascade_A6_20_u16"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 20));
                }
                // Only this last length check leads to the too-short note, so a packet with 18..29
                // data bytes is marked short even though it has been partly decoded.
                if (dataLen >= 30)
                {
                    Settings["Cascade_A6_22_u16"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 22));
                    Settings["Cascade_A6_24_u16"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 24));
                    Settings["Cascade_A6_26_u16"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 26));
                    Settings["Cascade_A6_28_u16"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 28));
                    Settings["Cascade_A6_30_u16"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 30));
                    Settings["Cascade_A6_32_u16"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 32));
                }
                else
                {
                    Description += "too short";
                }
            }
        }
    }
    /// <summary>
    /// Decodes cascade movement speeds, ramps, limits and timing, with two optional trailing bytes
    /// controlled by the data length.
    /// </summary>
    class PacketReceivedCascadeMvt : Packet
    {
        public PacketReceivedCascadeMvt()
            : base(253, 167, 0)
        {
            Description = "Information Cascade Movement.";
            MergeSettings = true;
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;

                SetPDataFromHeader();

                int dataLen = PacketBytes[3];
                // The 26 data bytes checked here cover offsets 4..29; offset 30 is read only when
                // a 27th data byte is present.
                if (dataLen >= 26)
                {
                    // Eight 16-bit values fill offsets 4..19. OpenTime is a single byte at 20,
                    // which pushes the three 16-bit limits to the odd offsets 21, 23 and 25, and
                    // three single bytes follow at 27..29.
                    Settings["CasMvtOpenSpeed"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 4));
                    Settings["CasMvtOpenAcceleration"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 6));
                    Settings["CasMvtOpenDeceleration"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 8));
                    Settings["CasMvtOpenCreepDistance"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 10));
                    Settings["CasMvtCloseSpeed"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 12));
                    Settings["CasMvtCloseAcceleration"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 14));
                    Settings["CasMvtCloseDeceleration"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 16));
                    Settings["CasMvtCloseCreepDistance"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 18));
                    Settings["CasMvtOpenTime"] = new Metadata<byte>(PacketBytes[20]);
                    Settings["CasMvtHighLimit"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 21));
                    Settings["CasMvtOpenSoftLimit"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 23));
                    Settings["CasMvtCloseSoftLimit"] = new Metadata<UInt16>(BitConverter.ToUInt16(PacketBytes, 25));
                    Settings["CasMvtCrashCurrent"] = new Metadata<byte>(PacketBytes[27]);
                    Settings["CasMvtLoopDelay"] = new Metadata<byte>(PacketBytes[28]);
                    Settings["CasMvtPercentageOpen"] = new Metadata<byte>(PacketBytes[29]);
                    // A data length of exactly 26 leaves CasMvtLearnForce unset while the rest of
                    // the block is stored.
                    if (dataLen >= 27)
                        Settings["CasMvtLearnForce"] = new Metadata<byte>(PacketBytes[30]);
                }
                else
                {
                    Description += "too short";
                }
                // The extra open time at offset 31 needs 28 data bytes.
                if (dataLen >= 28)
                {
                    Settings["CasMvtEOpenTime"] = new Metadata<byte>(PacketBytes[31]);
                    // The marker is appended with a leading space. Any length of 28 or more also
                    // passes the first check, so the two notes never appear together, and the
                    // result reads "Information Cascade Movement. +EOTime".
                    Description += " +EOTime";
                }
            }
        }
    }

    /// <summary>
    /// Decodes three byte settings from a fixed-size movement block.
    /// </summary>
    class PacketReceivedNxtMovement : Packet
    {
        public PacketReceivedNxtMovement()
            : base(253, 172, 0)
        {
            Description = "Information NxtMovement.";
            MergeSettings = true;
        }
        public override byte[] PBytes
        {
            get
            {
                return PacketBytes;
            }
            set
            {
                PacketBytes = value;

                SetPDataFromHeader();

                // The whole packet length is checked here, not the header's length byte, and
                // offset 102 is the last one read.
                if (PacketBytes.Length >= 103)
                {
                    // Only three bytes are stored. The first two sit at offsets 4 and 5, where the
                    // index in each key is the offset less four.
                    Settings["NxtMovement_A8_0_u8"] = new Metadata<byte>(PacketBytes[4]);
                    Settings["NxtMovement_A8_1_u8"] = new Metadata<byte>(PacketBytes[5]);
                    // The setting name's index 99 maps to offset 102 on the wire, because of the
                    // 4-byte header but with a 1-byte difference.
                    Settings["NxtMovement_A8_99_u8"] = new Metadata<byte>(PacketBytes[102]);
                }
                else
                {
                    Description += "too short";
                }
            }
        }
    }
}
