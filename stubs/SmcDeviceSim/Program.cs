// SmcDeviceSim: a simulator standing in for the SMC door controller hardware. It is no part of the
// product. It listens on 127.0.0.1 and answers the SMC packet protocol the way the library
// Sydeza.SelvoVel writes and parses it, so SMC View and the tests can run without a controller.
//
//   mono SmcDeviceSim.exe PORT      (PORT 0 picks a free port)
//
// The first line of stdout is "listening 127.0.0.1:PORT". One client at a time; when it disconnects
// the next one is accepted. To drop the link, kill the process and start it again on the same port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmcDeviceSim
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 0;
            var listener = new TcpListener(IPAddress.Loopback, port);
            // Lets a restarted simulator listen on the port again while the old connection is in TIME_WAIT.
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            Console.WriteLine("listening 127.0.0.1:{0}", ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();
            var device = new Device();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    device.Serve(client.GetStream());
                }
            }
        }
    }

    /// <summary>
    /// The controller: answer bytes per request code (in the layout the library's PacketReceive*
    /// classes read), the fault log, the clock and the counters.
    /// </summary>
    class Device
    {
        // Frame: header, address, command, N, N data bytes, checksum (all bytes sum to 0 mod 256).
        // The host sends action, setup and request frames; the device answers with FD frames only.
        const byte Action = 0xF9, Setup = 0xFA, Request = 0xFC, Answer = 0xFD, Ack = 0xE1;

        readonly object writeLock = new object();
        Stream client;
        Timer streamTimer;
        bool streaming;
        ushort streamCounter;

        Dictionary<int, byte[]> blocks;
        List<byte[]> faults;
        TimeSpan clockOffset;
        uint setupCounter;
        byte factoryResetState;
        byte expiryMode;
        ushort expiryHours;
        byte[] expiryCode;
        ushort cyclesSinceService;
        uint cyclesSinceInstall, powerOnTime, distance;
        DateTime faultsReset, lastService;
        byte interSmcState;
        ushort interSmcCounter;

        public Device()
        {
            FirstData();
            streamTimer = new Timer(SendContData, null, 250, 250);
        }

        static int Key(byte cmd, int index)
        {
            return (cmd << 16) | index;
        }

        DateTime Clock
        {
            get { return DateTime.Now + clockOffset; }
        }

        void FirstData()
        {
            blocks = FirstBlocks();
            faults = new List<byte[]>();
            DateTime now = DateTime.Now;
            faults.Add(FaultRecord(0, now.AddDays(-41).AddHours(3), 0x01, 19, 27));       // failed close
            faults.Add(FaultRecord(1, now.AddDays(-12).AddHours(-5), 0x0B, 21, 30));      // force applied
            faults.Add(FaultRecord(2, now.AddDays(-2).AddMinutes(-17), 0x07, 24, 58));    // over temperature
            clockOffset = TimeSpan.Zero;
            setupCounter = 0;
            factoryResetState = 0;
            expiryMode = 0;
            expiryHours = 0;
            expiryCode = new byte[10];
            cyclesSinceService = 1843;
            cyclesSinceInstall = 25310;
            powerOnTime = 7731;
            distance = 40211;
            faultsReset = now.AddDays(-200);
            lastService = now.AddDays(-90);
            interSmcState = 0;
            streaming = false;
        }

        /// <summary>
        /// The first data, as raw bytes per request code and index.
        /// </summary>
        static Dictionary<int, byte[]> FirstBlocks()
        {
            var b = new Dictionary<int, byte[]>();
            // B3: fitted hardware, SMC firmware 1.4.2 build 512, LCD 1.1.0 build 120, expansion
            // 0.0.0 build 0, unique id, address.
            b[Key(0xB3, 0)] = new Out().B(0x01).B(1).B(4).B(2).U16(512).B(1).B(1).B(0).U16(120)
                .B(0).B(0).B(0).U16(0).B(0x53, 0x4D, 0x43, 0x10, 0x2A, 0x17).B(1).ToArray();
            // A1 function: open hold, demag, disabled use and fire times, global flags, three hold
            // releases, three lock modes, partial mode, fixed learn size, tolerances A and B.
            b[Key(0xA1, 0)] = new Out().B(20).B(20).B(10).B(0).U32(0x00000003).U32(0x10F).U32(0x10F)
                .U32(0x10F).U32(0x00000011).U32(0x00000021).U32(0x00000071).B(0).U32(1000).B(25).B(50).ToArray();
            // A2 movement: close acc/dec/force/speed, creep close/open, learn force, open
            // acc/dec/force/speed, open time, percentage open.
            b[Key(0xA2, 0)] = new Out().B(10, 15, 120, 60, 20, 20, 100, 15, 20, 140, 90, 5, 50).ToArray();
            // A6 cascade control: speed Ki/Kp, current Ki/Kp, min PWM, min Iref, max/min speed,
            // parameter A, then seven spare words.
            b[Key(0xA6, 0)] = new Out().U16(50).U16(0).U16(200).U16(0).B(24).B(3).U16(6000).U16(250)
                .U16(500).U16(0).U16(0).U16(0).U16(0).U16(0).U16(0).U16(0).ToArray();
            // A7 cascade movement: open speed/acc/dec/creep, close speed/acc/dec/creep, open time,
            // high limit, open/close soft limits, crash current, loop delay, percentage open,
            // learn force, extra open time.
            b[Key(0xA7, 0)] = new Out().U16(4000).U16(500).U16(587).U16(146).U16(2000).U16(70).U16(587)
                .U16(146).B(30).U16(250).U16(85).U16(50).B(20).B(1).B(100).B(125).B(0).ToArray();
            // AC and AD: 100-byte tuning blocks.
            b[Key(0xAC, 0)] = new Out().B(1, 2).Zeros(97).B(3).ToArray();
            b[Key(0xAD, 0)] = new Out().B(1).U16(0x0005).B(2).U16(50).U16(0).U16(200).U16(0).B(24).B(230)
                .U16(500).U16(0).Zeros(82).ToArray();
            // C8 function task data (read only).
            b[Key(0xC8, 0)] = new Out().B(1).Zeros(69).ToArray();

            // A3 inputs 1 to 8: number, options (id << 2 | normally open 2 | enabled 1), function, name.
            string[] inNames = { "Lock Door", "Disable Sensors", "Proxy Card", "Inside Sensor",
                                 "Outside Sensor", "Fire", "Safety Beam", "Push Button" };
            byte[] inFuncs = { 0x0B, 0x0A, 0x04, 0x03, 0x02, 0x0D, 0x08, 0x02 };
            for (int n = 1; n <= 8; n++)
            {
                b[Key(0xA3, n)] = new Out().B((byte)n).B((byte)(n < 7 ? 3 : 1)).B(inFuncs[n - 1])
                    .Text(inNames[n - 1], 20).ToArray();
            }
            // A4 outputs 1 to 12: number, options, function, name, functions 1 to 4, displays 0 to 4.
            string[] outNames = { "Door Open", "Door Closed", "Under Temperature", "Door Fault",
                                  "Door Locked", "Automatic Mode" };
            byte[] outFuncs = { 0x00, 0x01, 0x12, 0x0D, 0x0C, 0x04 };
            for (int n = 1; n <= 12; n++)
            {
                b[Key(0xA4, n)] = new Out().B((byte)n).B(3).B(n <= 6 ? outFuncs[n - 1] : (byte)0)
                    .Text(n <= 6 ? outNames[n - 1] : "Door Open", 20).Zeros(4).Zeros(5).ToArray();
            }
            // AA custom output codes and AB custom flashes 0 to 15.
            for (int n = 0; n < 16; n++)
            {
                b[Key(0xAA, n)] = new Out().B((byte)n).U16(0).B(1).B(0xFF).Zeros(14).Zeros(16)
                    .Text("Custom " + n, 20).ToArray();
                b[Key(0xAB, n)] = new Out().B((byte)n).B(5).B(5).Text("Flash " + n, 20).ToArray();
            }
            // E5 install notes 0 to 63: index, 32 bytes of text.
            var notes = new Dictionary<int, string>
            {
                { 1, "Harbour View Hotel" }, { 8, "Sliding single" }, { 9, "Main entrance" },
                { 12, "SMC-0042-1187" }, { 61, "Lock Mode 1" }, { 62, "Lock Mode 2" }, { 63, "Lock Mode 3" },
            };
            for (int n = 0; n < 64; n++)
            {
                b[Key(0xE5, n)] = new Out().U16((ushort)n).Text(notes.ContainsKey(n) ? notes[n] : "", 32).ToArray();
            }
            return b;
        }

        /// <summary>
        /// Four-byte RTC value (sent little-endian) as RTCDateTime reads it: bits 0-5 seconds, 6-11
        /// minutes, 12-16 hours, 17-21 day, 22-25 month, 26-31 years since 2000.
        /// </summary>
        static uint Rtc4(DateTime t)
        {
            return (uint)(t.Second | t.Minute << 6 | t.Hour << 12 | t.Day << 17 | t.Month << 22 | (t.Year - 2000) << 26);
        }

        /// <summary>
        /// The set-clock data, as RTCDateTime.bytes5() writes it: the four RTC bytes, then the day of
        /// the week.
        /// </summary>
        static DateTime FromRtc5(byte[] d)
        {
            uint v = BitConverter.ToUInt32(d, 0);
            return new DateTime(2000 + (int)(v >> 26), (int)(v >> 22) & 0x0F, (int)(v >> 17) & 0x1F,
                (int)(v >> 12) & 0x1F, (int)(v >> 6) & 0x3F, (int)v & 0x3F);
        }

        /// <summary>
        /// A fault record in the 9-byte form SMCFaultRecordN reads: index, fault code, ambient and
        /// case temperature, RTC.
        /// </summary>
        static byte[] FaultRecord(ushort index, DateTime t, byte code, byte ambient, byte caseTemp)
        {
            return new Out().U16(index).B(code).B(ambient).B(caseTemp).U32(Rtc4(t)).ToArray();
        }

        public void Serve(Stream stream)
        {
            lock (writeLock)
            {
                client = stream;
            }
            var pending = new List<byte>();
            var buffer = new byte[4096];
            try
            {
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        pending.Add(buffer[i]);
                    }
                    Parse(pending);
                }
            }
            catch (IOException)
            {
            }
            lock (writeLock)
            {
                client = null;
            }
        }

        void Parse(List<byte> pending)
        {
            while (pending.Count >= 5)
            {
                byte head = pending[0];
                if (head != Action && head != Setup && head != Request)
                {
                    pending.RemoveAt(0);
                    continue;
                }
                int total = pending[3] + 5;
                if (pending.Count < total)
                {
                    return;
                }
                byte[] frame = pending.GetRange(0, total).ToArray();
                int sum = 0;
                foreach (byte x in frame)
                {
                    sum += x;
                }
                if ((sum & 0xFF) != 0)
                {
                    pending.RemoveAt(0);
                    continue;
                }
                pending.RemoveRange(0, total);
                Handle(frame);
            }
        }

        void Handle(byte[] frame)
        {
            byte head = frame[0], cmd = frame[2];
            var data = new byte[frame[3]];
            Array.Copy(frame, 4, data, 0, data.Length);
            lock (this)
            {
                if (head == Request)
                {
                    byte[] answer = AnswerFor(cmd, data);
                    if (answer != null)
                    {
                        Send(cmd, answer);
                    }
                    return;
                }
                if (head == Setup)
                {
                    setupCounter++;
                    factoryResetState = 0;
                    Store(cmd, data);
                }
                else
                {
                    DoAction(cmd, data);
                }
            }
            // Acknowledge: code, then the header and command acknowledged.
            Send(Ack, new byte[] { 0x00, head, cmd });
        }

        byte[] AnswerFor(byte cmd, byte[] data)
        {
            byte[] block;
            int index = 0;
            switch (cmd)
            {
                case 0xC1:
                    // Ping: unique id, setup packet counter, factory reset state, spare.
                    return new Out().B(UniqueId()).U32(setupCounter).B(factoryResetState).B(0).ToArray();
                case 0xB1:
                    return Status();
                case 0xB2:
                    // Service record.
                    return new Out().U16((ushort)faults.Count).U32(Rtc4(faultsReset)).U16(cyclesSinceService)
                        .U32(cyclesSinceInstall).U32(Rtc4(lastService)).U32(powerOnTime).U32(distance).ToArray();
                case 0xB4:
                    index = data.Length >= 2 ? BitConverter.ToUInt16(data, 0) : 0;
                    return index < faults.Count ? faults[index] : null;
                case 0xA3:
                case 0xA4:
                case 0xAA:
                case 0xAB:
                    index = data.Length >= 1 ? data[0] : 0;
                    break;
                case 0xE5:
                    index = data.Length >= 2 ? BitConverter.ToUInt16(data, 0) : 0;
                    break;
                case 0xE9:
                    // Inter-SMC data (InterSMCDataFactory layout): state, motor states and PWM
                    // values, change and function counts, link bytes, the last command received
                    // from the other controller (none here: no other controller), counter.
                    interSmcCounter++;
                    return new Out().B(interSmcState).Zeros(27).U16(interSmcCounter).ToArray();
            }
            return blocks.TryGetValue(Key(cmd, index), out block) ? block : null;
        }

        byte[] UniqueId()
        {
            var id = new byte[6];
            Array.Copy(blocks[Key(0xB3, 0)], 16, id, 0, 6);
            return id;
        }

        byte[] Status()
        {
            return new Out()
                .B(0x00)                        // current fault status
                .B(0x00)                        // input status
                .B(0x02)                        // output status: door closed output on
                .U32(0x00604002)                // SMC status: closed, normal, learnt open and close
                .U16(0)                         // door position
                .B(22).B(31).B(27)              // ambient, case, gearbox temperature
                .U16(1000)                      // door size
                .U32(Rtc4(Clock))               // clock
                .B(0).B(0).B(0)                 // safety beam state, beam 0 and 1 signal
                .U16((ushort)faults.Count)      // total number of faults
                .U16(240).U16(136).B(29).B(0x13) // PSU main and battery voltage, temperature, status
                .U32(0x02).U32(0).U32(0)        // output states, input actions, faults active
                .U32(0).U32(1000)               // motor position, learnt size
                .U16(0).U16(0).B(0)             // motor speed, current, PWM
                .B(0).B(0).B(3)                 // present action, motion control and control loop state
                .B(expiryMode).U16(expiryHours) // expiry mode and time
                .B(128)                         // dip switches
                .U16(610)                       // motor voltage
                .B(0)                           // fake outputs status
                .ToArray();
        }

        void Store(byte cmd, byte[] data)
        {
            int at;
            switch (cmd)
            {
                case 0xA3:
                case 0xA4:
                case 0xAA:
                case 0xAB:
                    Put(Key(cmd, data[0]), data);
                    break;
                case 0xE5:
                    Put(Key(cmd, BitConverter.ToUInt16(data, 0)), data);
                    break;
                case 0xA1:
                case 0xA6:
                case 0xA7:
                case 0xAC:
                case 0xAD:
                    Put(Key(cmd, 0), data);
                    break;
                case 0xD1:
                    // New address.
                    blocks[Key(0xB3, 0)][22] = data[0];
                    break;
                case 0xD2:
                    // New unique id.
                    Array.Copy(data, 0, blocks[Key(0xB3, 0)], 16, 6);
                    break;
                case 0xD3:
                    try
                    {
                        clockOffset = FromRtc5(data) - DateTime.Now;
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // Not a real date (RTCDateTime sends 0 for dates it cannot pack): clock unchanged.
                    }
                    break;
                case 0xE1:
                    expiryMode = data[0];
                    expiryHours = BitConverter.ToUInt16(data, 1);
                    break;
                case 0xE2:
                    expiryCode = data;
                    break;
                default:
                    // One-value changes (change code, value) to the A2 movement bytes.
                    at = MovementIndex(cmd);
                    if (at >= 0 && data.Length == 2)
                    {
                        byte[] mv = blocks[Key(0xA2, 0)];
                        mv[at] = (byte)(data[0] == 1 ? mv[at] + data[1] : data[0] == 2 ? mv[at] - data[1] : data[1]);
                    }
                    break;
            }
        }

        /// <summary>
        /// Setup-one command to its byte in the A2 movement answer, or -1.
        /// </summary>
        static int MovementIndex(byte cmd)
        {
            switch (cmd)
            {
                case 0xB7: return 0;    // close acceleration
                case 0xB8: return 1;    // close deceleration
                case 0xBB: return 2;    // close force
                case 0xB6: return 3;    // close speed
                case 0xB9: return 4;    // close creep
                case 0xB4: return 5;    // open creep
                case 0xB2: return 7;    // open acceleration
                case 0xB3: return 8;    // open deceleration
                case 0xBA: return 9;    // open force
                case 0xB1: return 10;   // open speed
                case 0xC3: return 11;   // open time
                case 0xC4: return 12;   // percentage open
                default: return -1;
            }
        }

        /// <summary>
        /// Writes setup data over the start of the stored answer; a longer setup replaces it.
        /// </summary>
        void Put(int key, byte[] data)
        {
            byte[] old;
            if (blocks.TryGetValue(key, out old) && old.Length > data.Length)
            {
                Array.Copy(data, old, data.Length);
            }
            else
            {
                blocks[key] = data;
            }
        }

        void DoAction(byte cmd, byte[] data)
        {
            Dictionary<int, byte[]> first;
            switch (cmd)
            {
                case 0xE1:
                    // Reset installation: install notes back to the first data.
                    first = FirstBlocks();
                    for (int n = 0; n < 64; n++)
                    {
                        blocks[Key(0xE5, n)] = first[Key(0xE5, n)];
                    }
                    cyclesSinceInstall = 0;
                    break;
                case 0xE2:
                    faults.Clear();
                    faultsReset = Clock;
                    break;
                case 0xE3:
                    powerOnTime = 0;
                    break;
                case 0xE4:
                    cyclesSinceService = 0;
                    lastService = Clock;
                    break;
                case 0xE5:
                    // Reset to defaults: configuration back to the first data; id, notes, faults
                    // and counters stay.
                    first = FirstBlocks();
                    foreach (var kv in first)
                    {
                        int c = kv.Key >> 16;
                        if (c != 0xB3 && c != 0xE5)
                        {
                            blocks[kv.Key] = kv.Value;
                        }
                    }
                    break;
                case 0xE6:
                    streaming = false;
                    break;
                case 0xE9:
                    // Inter-SMC state: none, slave or master.
                    interSmcState = data[0];
                    break;
                case 0xEF:
                    FirstData();
                    factoryResetState = 1;
                    break;
                case 0xF2:
                    streaming = data.Length > 0 && data[0] == 1;
                    break;
            }
        }

        /// <summary>
        /// While streaming, sends an FD F2 packet of three continuous-data records (Cdt layout).
        /// </summary>
        void SendContData(object state)
        {
            if (!streaming)
            {
                return;
            }
            var o = new Out();
            for (int i = 0; i < 3; i++)
            {
                streamCounter++;
                double t = streamCounter / 20.0;
                double s = Math.Abs(Math.Sin(t));
                byte pwm = (byte)(40 + 60 * s);
                o.B((byte)(Math.Sin(t) >= 0 ? 1 : 2))          // state
                    .U32((uint)(500 - 500 * Math.Cos(t)))       // position
                    .B(pwm)                                     // motor PWM
                    .U16((ushort)(3000 * s))                    // motor speed
                    .U16((ushort)(150 + 250 * s))               // motor current
                    .U16((ushort)(600 + 20 * s))                // motor voltage
                    .U16(0)                                     // brake PWM
                    .U16(pwm)                                   // current PWM
                    .U16(streamCounter);                        // counter
            }
            Send(0xF2, o.ToArray());
        }

        void Send(byte cmd, byte[] data)
        {
            var frame = new byte[data.Length + 5];
            frame[0] = Answer;
            frame[1] = blocks[Key(0xB3, 0)][22];
            frame[2] = cmd;
            frame[3] = (byte)data.Length;
            data.CopyTo(frame, 4);
            int sum = 0;
            for (int i = 0; i < frame.Length - 1; i++)
            {
                sum += frame[i];
            }
            frame[frame.Length - 1] = (byte)(0x100 - (sum & 0xFF));
            lock (writeLock)
            {
                if (client == null)
                {
                    return;
                }
                try
                {
                    client.Write(frame, 0, frame.Length);
                }
                catch (IOException)
                {
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }
    }

    /// <summary>
    /// Little-endian byte builder.
    /// </summary>
    class Out
    {
        readonly List<byte> bytes = new List<byte>();

        public Out B(params byte[] b)
        {
            bytes.AddRange(b);
            return this;
        }

        public Out U16(ushort v)
        {
            return B(BitConverter.GetBytes(v));
        }

        public Out U32(uint v)
        {
            return B(BitConverter.GetBytes(v));
        }

        public Out Zeros(int n)
        {
            return B(new byte[n]);
        }

        /// <summary>
        /// ASCII text, cut or zero-padded to len bytes.
        /// </summary>
        public Out Text(string s, int len)
        {
            var b = new byte[len];
            Encoding.ASCII.GetBytes(s, 0, Math.Min(s.Length, len), b, 0);
            return B(b);
        }

        public byte[] ToArray()
        {
            return bytes.ToArray();
        }
    }
}
