/*
 * Copies a packet's bytes from offset onward and, when at least 69 of them are present, decodes
 * them at fixed positions into timers, IDs, function and motion-state enums, flag bytes and a
 * 13-byte status block. After decoding, the constructor always builds an ordered list of
 * label/text pairs from the properties, which callers read through KeyValuePairs. The properties
 * stay settable, but the list is filled only once in the constructor, so later changes to them do
 * not appear in it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SelvoVel.Tools;

namespace Sydeza.SelvoVel.PacketInformation {
    public class FunctionTaskData {
        /// <summary>
        /// raw data
        /// </summary>
        public byte[] Data { get; set; }
        /// <summary>
        /// Filled once by AddKeys in constructor order; a List keeps that order and allows repeated
        /// labels.
        /// </summary>
        private List<KeyValuePair<string, string>> keyValuePairs = new List<KeyValuePair<string, string>>();

        public FunctionTaskData(byte[] pktData, int offset) {
            // An offset equal to pktData.Length gives an empty Data, and Math.Max keeps the array
            // size from going negative.
            int length = pktData.Length - offset;
            int size = Math.Max(0, length);
            Data = new byte[size];
            Array.Copy(pktData, offset, Data, 0, size);
            // The highest byte index read below is 66, the end of LockModeStatus. With shorter
            // data every decoded property keeps its default: LockModeStatus stays null and the
            // enums stay at value 0.
            if (size >= 69){
                Version = Data[0];
                EnableServiceMode = Data[1];
                glLockStatusMemoryBuffer = Data[2];

                // Two-byte values come from BitConverter, so they are read in the machine's byte
                // order; the five timers fill bytes 3 to 12.
                LockExpireTimer = BitConverter.ToUInt16(Data,3);
                OpenCycleHoldTimer = BitConverter.ToUInt16(Data, 5);
                glHeldActiveTimer = BitConverter.ToUInt16(Data, 7);
                FireAlarmTimer = BitConverter.ToUInt16(Data, 9);
                OpenCycleTimer = BitConverter.ToUInt16(Data, 11);
                // These three timers are single bytes widened to int.
                ClosingObstacleTimer = Data[13];
                OpeningObstacleTimer = Data[14];
                DemagTimer = Data[15];


                OpenCycleHoldIdBuf = Data[16];
                OpenCycleHoldId = Data[17];
                OpenCycleId = Data[18];
                PrevHoldOpenId  = Data[19];
                HoldOpenId = Data[20];
                // Each UInt16 is cast straight to SMC_Func; a number with no named member is kept
                // as is and later prints as the number.
                SmcFunc = (SMC_Func)BitConverter.ToUInt16(Data, 21);
                PrevFuncBuffer = (SMC_Func)BitConverter.ToUInt16(Data, 23);
                FuncBuffer = (SMC_Func)BitConverter.ToUInt16(Data, 25);
                FireActionBuffer = (SMC_Func)BitConverter.ToUInt16(Data, 27);
                DefaultAction = BitConverter.ToUInt16(Data, 29);

                // Bytes 31 to 40 hold three more UInt16 actions and two motion states.
                PresentInputAction = BitConverter.ToUInt16(Data, 31);
                PreviousInputAction = BitConverter.ToUInt16(Data, 33);
                PrevHoldOpenAction = BitConverter.ToUInt16(Data, 35);
                SafetyBeamFuncMotionBuf = (Door_Motion_State)BitConverter.ToUInt16(Data, 37);
                PrevDoorMotionState = (Door_Motion_State)BitConverter.ToUInt16(Data, 39);
                // This reads only byte 41. ObstacleFlags below is byte 42.
                DoorStateBuffer = (Door_Motion_State)Data[41];

                // Bytes 42 to 51 hold one flag byte each.
                ObstacleFlags = Data[42];
                AccessModeFlags = Data[43];
                OpenCycleFlags = Data[44];
                PartialModeFlags = Data[45];
                NormalModeFlags = Data[46];
                ExUnlockFlags = Data[47];
                FireModeFlags = Data[48];
                DemagModeFlags = Data[49];
                glContinuous = Data[50];
                SafetyBeamModeFlags = Data[51];

                // Bytes 52 and 53 are read as a signed 16-bit value.
                FunctionFlag = BitConverter.ToInt16(Data, 52);

                // Byte 55 gets no property of its own and is seen only inside LockModeStatus;
                // ParallelAccessBuffer comes from byte 56.
                AccessModeId = Data[54];
                ParallelAccessBuffer = Data[56];

                // Copies bytes 54 to 66, so LockModeStatus also contains the bytes behind
                // AccessModeId and ParallelAccessBuffer.
                LockModeStatus = new byte[13];
                Array.Copy(Data, 54, LockModeStatus, 0, 13);


            }
            // Runs for any size, so short data still yields the full list, built from default
            // values.
            AddKeys();

        }


        /// <summary>
        /// Formats with the invariant culture so numbers do not change with the user's locale, then
        /// appends the pair.
        /// </summary>
        void ta(List<KeyValuePair<string, string>> sb, string key, string format, params object[] argsRest ){
            sb.Add(new KeyValuePair<string, string>(key, string.Format(CultureInfo.InvariantCulture, format, argsRest)));
        }
        void AddKeys(){
            // Alignment -10 left-aligns the first value in at least ten characters before the
            // comma. Version 3 with an empty second part gives "3", then nine spaces and a comma.
            // Values longer than ten characters are not cut.
            string format = "{0,-10},{1}";
            ta(keyValuePairs, "Version", format, Version, "");
            ta(keyValuePairs, "EnableServiceMode", format, EnableServiceMode, Handy.flagthis(EnableServiceMode));
            ta(keyValuePairs, "LockMemoryBuf", format, glLockStatusMemoryBuffer, Handy.flagthis(glLockStatusMemoryBuffer));

            ta(keyValuePairs, "LockExpireTimer", format, LockExpireTimer, "");
            ta(keyValuePairs, "OpenCycleHoldTimer", format, OpenCycleHoldTimer, "");
            ta(keyValuePairs, "glHeldActiveTimer", format, glHeldActiveTimer, "");
            ta(keyValuePairs, "FireAlarmTimer", format, FireAlarmTimer, "");
            ta(keyValuePairs, "OpenCycleTimer", format, OpenCycleTimer, "");
            ta(keyValuePairs, "ClosingObstacleTimer", format, ClosingObstacleTimer, "");
            ta(keyValuePairs, "OpeningObstacleTimer", format, OpeningObstacleTimer, "");
            ta(keyValuePairs, "DemagTimer", format, DemagTimer, "");

            ta(keyValuePairs, "OpenCycleHoldIdBuf", format, OpenCycleHoldIdBuf, "");
            ta(keyValuePairs, "OpenCycleHoldId", format, OpenCycleHoldId, "");
            ta(keyValuePairs, "OpenCycleId", format, OpenCycleId, "");
            ta(keyValuePairs, "PrevHoldOpenId", format, PrevHoldOpenId, "");
            ta(keyValuePairs, "HoldOpenId", format, HoldOpenId, "");
            // Enum values format through their ToString, giving the member name, or the number
            // when no member matches.
            ta(keyValuePairs, "SmcFunc", format, SmcFunc, "");
            ta(keyValuePairs, "PrevFuncBuffer", format, PrevFuncBuffer, "");
            ta(keyValuePairs, "FuncBuffer", format, FuncBuffer, "");
            ta(keyValuePairs, "FireActionBuffer", format, FireActionBuffer, "");
            ta(keyValuePairs, "DefaultAction", format, DefaultAction, "");

            ta(keyValuePairs, "PresentInputAction", format, PresentInputAction, "");
            ta(keyValuePairs, "PreviousInputAction", format, PreviousInputAction, "");
            ta(keyValuePairs, "PrevHoldOpenAction", format, PrevHoldOpenAction, "");
            ta(keyValuePairs, "SafetyBeamFuncMotionBuf", format, SafetyBeamFuncMotionBuf, "");
            ta(keyValuePairs, "PrevDoorMotionState", format, PrevDoorMotionState, "");
            ta(keyValuePairs, "DoorStateBuffer", format, DoorStateBuffer, "");

            // Flag bytes put the raw number in the first column and the Handy.flagthis output in
            // the second.
            ta(keyValuePairs, "ObstacleFlags", format, ObstacleFlags, Handy.flagthis(ObstacleFlags));
            ta(keyValuePairs, "AccessModeFlags", format, AccessModeFlags, Handy.flagthis(AccessModeFlags));
            ta(keyValuePairs, "OpenCycleFlags", format, OpenCycleFlags, Handy.flagthis(OpenCycleFlags));
            ta(keyValuePairs, "PartialModeFlags", format, PartialModeFlags, Handy.flagthis(PartialModeFlags));
            ta(keyValuePairs, "NormalModeFlags", format, NormalModeFlags, Handy.flagthis(NormalModeFlags));
            ta(keyValuePairs, "ExUnlockFlags", format, ExUnlockFlags, Handy.flagthis(ExUnlockFlags));
            ta(keyValuePairs, "FireModeFlags", format, FireModeFlags, Handy.flagthis(FireModeFlags));
            ta(keyValuePairs, "DemagModeFlags", format, DemagModeFlags, Handy.flagthis(DemagModeFlags));
            ta(keyValuePairs, "glContinuous", format, glContinuous, "");
            ta(keyValuePairs, "SafetyBeamFlags", format, SafetyBeamModeFlags, Handy.flagthis(SafetyBeamModeFlags));
            // FunctionFlag and LockModeStatus put 0 in the first column and show their value only
            // in the second: as flagthis text and as a hex string.
            ta(keyValuePairs, "FunctionFlag", format, 0, Handy.flagthis(FunctionFlag));
            ta(keyValuePairs, "LodeModeStatus", format, 0, Sydeza.SelvoVel.SMCCodes.HexString.ByteArrayToHexString(LockModeStatus));

            ta(keyValuePairs, "ParallelAccessBuffer", format, ParallelAccessBuffer, Handy.flagthis(ParallelAccessBuffer));
            ta(keyValuePairs, "AccessModeId", format, AccessModeId, "");
        }


        /// <summary>
        /// Exposes the same list, so callers see the entries in the order AddKeys added them.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> KeyValuePairs { get { return keyValuePairs; } }

        public byte Version { get; set; }
        public byte EnableServiceMode { get; set; }
        public int DefaultAction { get; set; }
        public byte[] LockModeStatus { get; set; }
        public int LockExpireTimer { get; set; }
        public int OpenCycleHoldTimer { get; set; }
        public int glHeldActiveTimer { get; set; }
        public int FireAlarmTimer { get; set; }
        public int OpenCycleTimer { get; set; }
        public int ParallelAccessBuffer { get; set; }
        public int AccessModeId { get; set; }
        public int ClosingObstacleTimer { get; set; }
        public int OpeningObstacleTimer { get; set; }
        public int DemagTimer { get; set; }
        public int OpenCycleHoldIdBuf { get; set; }
        public int OpenCycleHoldId { get; set; }
        public int OpenCycleId { get; set; }
        public int PrevHoldOpenId { get; set; }
        public int HoldOpenId { get; set; }
        public SMC_Func SmcFunc { get; set; }
        public byte PrevAccessModeId { get; set; }
        public byte HoldOpenMomentaryFlag { get; set; }
        public SMC_Func PrevFuncBuffer { get; set; }
        public SMC_Func FuncBuffer { get; set; }
        public SMC_Func FireActionBuffer { get; set; }
        public byte glLockStatusMemoryBuffer { get; set; }
        public int PreviousInputAction { get; set; }
        public int PrevHoldOpenAction { get; set; }
        public Door_Motion_State SafetyBeamFuncMotionBuf { get; set; }
        public Door_Motion_State PrevDoorMotionState { get; set; }
        public Door_Motion_State DoorStateBuffer { get; set; }
        public byte ObstacleFlags { get; set; }
        public byte AccessModeFlags { get; set; }
        public byte OpenCycleFlags { get; set; }
        public byte PartialModeFlags { get; set; }
        public byte NormalModeFlags { get; set; }
        public byte ExUnlockFlags { get; set; }
        public byte FireModeFlags { get; set; }
        public byte DemagModeFlags { get; set; }
        public byte glContinuous { get; set; }
        public byte SafetyBeamModeFlags { get; set; }
        public int PresentInputAction { get; set; }
        public int FunctionFlag { get; set; }

    }
}
