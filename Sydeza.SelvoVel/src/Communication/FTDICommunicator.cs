/*
 * Drives a device attached through an FTDI USB serial chip, using the FTD2XX_NET driver and one
 * self-rearming thread timer. Each tick of processFTDITimer does one of three things, in priority
 * order: it closes the device once a close is requested, opens and configures it while
 * portConfigured is false, or writes the queued packets and then reads whatever has arrived. Read
 * bytes are parsed into packets, which are raised as receive events. SendPacket only enqueues, so
 * packets reach the wire on a later tick, and giving SelectedSerial or BaudRate a new value clears
 * portConfigured to force a reopen. ConfigurePort picks from the device list built by
 * RefreshPortList, which the constructor runs before the timer starts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FTD2XX_NET;
using System.Threading;
using System.Collections;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
using CommonUtils;

namespace Sydeza.SelvoVel.Communication
{
    public class FTDICommunicator : CommunicateBase, IFTDICommunicator
    {
        /// <summary>
        /// Fires once per arming because its period is Timeout.Infinite; the tick handler re-arms
        /// it through SetPoll, so the delay to the next tick depends on which branch ran, and
        /// SetPoll(Timeout.Infinite) stops it.
        /// </summary>
        private System.Threading.Timer mainFTDITimer;
        private TimerCallback ftdiCB;
        /// <summary>
        /// Count reported by the last RefreshPortList; ConfigurePort treats a value below 1 as no
        /// device and retries later.
        /// </summary>
        private uint ftdiDeviceCount = 0;
        private FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
        private FTDI myFtdiDevice = new FTDI();
        /// <summary>
        /// Filled by RefreshPortList with one node per counted device; PortList reads serial
        /// numbers from it and ConfigurePort falls back to its first entry.
        /// </summary>
        public FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[0];
        /// <summary>
        /// Initial delay in ms, passed when the timer is created; the constructor overrides it at
        /// once with SetPoll(100).
        /// </summary>
        private int pollTime = 50;
        /// <summary>
        /// Largest gap in ms allowed between the last packet sent and the last packet received
        /// before a tick reports Disconnected.
        /// </summary>
        private int NoResponseTimeOut = 3000;


        public string SerialNumber { get; set; }

        private FTDIConfigure _gui;

        /// <summary>
        /// RefreshPortList runs before the timer is created, so the first ConfigurePort tick
        /// already sees the attached devices.
        /// </summary>
        public FTDICommunicator()
        {
            this.SerialNumber = String.Empty;
            this.RefreshPortList();
            setupMainSerialTimer();
        }


        #region Sending and Receiving

        /// <summary>
        /// Frames a payload whose first two bytes hold a little-endian length: six fixed header
        /// bytes, then the input copied from offset 6, then InsertCheckSum over the whole array,
        /// then a blocking write. Inputs of two bytes or fewer are ignored without error, and a
        /// non-OK write status throws.
        /// </summary>
        private void SendData(byte[] dataBytes)
        {
            if(dataBytes.Length > 2)
            {
                // For input {3, 0, x, y, z}: length is 3, outBytes is 12 bytes, the input fills
                // indices 6 to 10, and index 11 stays zero until InsertCheckSum runs.
                int length = dataBytes[0] + (dataBytes[1]<<8);
                byte[] outBytes = new byte[length+9];
                outBytes[0] = 0xFF;
                outBytes[1] = 0x00;
                outBytes[2] = 0x01;
                outBytes[3] = 0xC0;
                outBytes[4] = 0x12;
                outBytes[5] = 0x34;
                Array.Copy(dataBytes,0,outBytes,6,dataBytes.Length);
                PacketFunctions.InsertCheckSum(outBytes);
                uint bytesWritten = 0;
                ftStatus = myFtdiDevice.Write(
                    outBytes,
                    outBytes.Length,
                    ref bytesWritten);
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    throw new Exception("Send (error " + ftStatus.ToString() + ")");
                }
                // Blocks the calling thread for 100 ms after every successful write.
                System.Threading.Thread.Sleep(100);
            }

        }
        /// <summary>
        /// Reads everything the driver holds in one call and, if it contains a complete frame,
        /// returns the two length bytes plus the payload starting at offset 6. A non-OK status from
        /// either driver call throws.
        /// </summary>
        private byte[] ReadData() 
        {
            uint numBytesAvailable = 0;
            
            ftStatus = myFtdiDevice.GetRxBytesAvailable(ref numBytesAvailable);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
                throw new Exception("Failed to get number of bytes available to read error (" + ftStatus.ToString() + ")");


            byte[] readBytes = new byte[numBytesAvailable];
            uint numBytesRead = 0;
            ftStatus = myFtdiDevice.Read(
                readBytes, // pointer to the device driver buffer
                numBytesAvailable, // number of bytes to read
                ref numBytesRead); // number of bytes that were read
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
                throw new Exception("Failed to get number of bytes available to read error (" + ftStatus.ToString() + ")");
            if (readBytes.Length >= 9)
            {
                // The length is little-endian at offsets 6 and 7. With 12 bytes read and bytes 6
                // and 7 equal to 3 and 0, length is 3, 12 >= 9 + 3 holds, and the 5 bytes from
                // index 6 are returned.
                int length = readBytes[6] + (readBytes[7] << 8);
                if (readBytes.Length >= 9 + length)
                {
                    byte[] dataBytes = new byte[length + 2];
                    Array.Copy(readBytes, 6, dataBytes, 0, (length + 2));
                    return dataBytes;
                }
            }
            // Fewer than 9 bytes, or fewer than 9 plus the declared length, yields this fixed
            // two-byte array instead of null.
            return new byte[] { 0xFE, 0xEE };
        }
        

        private void setupMainSerialTimer()
        {

            ftdiCB = new TimerCallback(processFTDITimer);

            // Created to fire once after pollTime (50 ms) with this as its state; SetPoll(100)
            // below immediately reschedules the first tick to 100 ms.
            mainFTDITimer = new System.Threading.Timer(ftdiCB, this, pollTime, Timeout.Infinite);
            SetStatus(CommsStatus.Unconfigured);
            SetPoll(100);
        }

        private void SetPoll(int ms)
        {
            mainFTDITimer.Change(ms, Timeout.Infinite);
        }

        /// <summary>
        /// Runs on a thread-pool thread. The branch order matters: a pending close wins over
        /// configuring, and packets are only exchanged once the port is configured and reported
        /// open.
        /// </summary>
        private void processFTDITimer(object obj)
        {
            // Sets the name only while none is set, so a reused pool thread keeps its first name.
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "processFTDITimer";
            }
            if (_DoClose)
            {
                // The timer is stopped before the device is closed, so no later tick runs against
                // the closed handle.
                SetPoll(Timeout.Infinite);
                SetStatus(CommsStatus.Disconnected);
                myFtdiDevice.Close();
            }
            else if (portConfigured == false)
            {
                ConfigurePort();
            }
            else if (myFtdiDevice.IsOpen)
            {
                PortSendData();
                PortReadData();
                // Compares the two timestamps with each other, not with now. If the last packet
                // was sent at 10.0 s and the last was received at 6.5 s, the gap is 3500 ms, above
                // 3000, so the status becomes Disconnected. If nothing more is sent, the gap stays
                // fixed.
                if (timeOfLastPacketSent.Subtract(timeOfLastPacketRecieved).TotalMilliseconds > NoResponseTimeOut)
                {
                    SetStatus(CommsStatus.Disconnected);
                }
                SetPoll(25);
            }
            else
            {
                // Configured but not open: the tick reports Disconnected and looks again in 125
                // ms.
                SetStatus(CommsStatus.Disconnected);
                SetPoll(125);
            }
        }
        #endregion

        #region Port setups
        /// <summary>
        /// Serial numbers of the devices found by the last RefreshPortList, in list order; the list
        /// is rebuilt on every get. A null ftdiDeviceList ends in the catch below and yields an
        /// empty list.
        /// </summary>
        public IList<string> PortList
        {
            get
            {
                List<String> portNames = new List<string>();
                try
                {
                    foreach (FTDI.FT_DEVICE_INFO_NODE ftdiDeviceInfo in ftdiDeviceList)
                    {
                        portNames.Add(ftdiDeviceInfo.SerialNumber);
                    }
                }
                catch (NullReferenceException)
                {
                    // object not set do nothing
                }
                return portNames;

            }
        }

        private string selectedSerial = string.Empty;
        public string SelectedSerial
        {
            get
            {
                return selectedSerial;
            }
            set
            {
                // Only a different value clears portConfigured, so the next tick closes the open
                // device and reopens it by the new serial; assigning the same serial again does
                // nothing. An empty string makes ConfigurePort pick the first listed device.
                if (value != selectedSerial)
                {
                    portConfigured = false;
                    selectedSerial = value;
                }

            }
        }

        private int baudRate = 38400;
        public int BaudRate
        {
            get { return baudRate; }
            // Same rule as SelectedSerial: a new rate clears portConfigured, and the next tick
            // reopens the device with it. The value is not range-checked here.
            set { if( value != baudRate) portConfigured = false; baudRate = value; }
        }

        /// <summary>
        /// Asks the driver for the device count, sizes ftdiDeviceList to it and fills it. A failed
        /// list query is only logged. Devices attached later appear only after this is called
        /// again.
        /// </summary>
        public void RefreshPortList()
        {
            ftStatus = myFtdiDevice.GetNumberOfDevices(ref ftdiDeviceCount);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                ftdiDeviceCount = 0; // if no devices were found max number will be 4 billion
            }
            ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[ftdiDeviceCount];

            if (ftdiDeviceCount > 0)
            {
                ftStatus = myFtdiDevice.GetDeviceList(ftdiDeviceList);
                if (ftStatus != FTDI.FT_STATUS.FT_OK)
                {
                    ErrorLogging.Write("Failed to get device list error ({0} " + ftStatus.ToString() + ")");

                }
            }
        }

        /// <summary>
        /// Closes any open handle, then opens the selected device with 8 data bits, one stop bit,
        /// no parity and no flow control at baudRate. Each failure path leaves portConfigured false
        /// and re-arms the timer for 1000 ms, so the next tick tries again. Success sets
        /// portConfigured true and polls again in 100 ms.
        /// </summary>
        private void ConfigurePort()
        {
            if (myFtdiDevice.IsOpen)
            {
                try
                {
                    ftStatus = myFtdiDevice.Close();
                }
                catch (System.Runtime.InteropServices.SEHException ex)
                {
                    ErrorLogging.Write("FTDI.Close() {0} ", ex);
                }
            }
            
            portConfigured = false;
            // ftdiDeviceCount only changes in RefreshPortList, so with no devices this retries
            // every second until that method is called again.
            if (ftdiDeviceCount < 1)
            {
                SetPoll(1000);
                return;
            }
            // If no serial number is supplied then just take the first device
            if (selectedSerial.Length < 1)
            {
                // The serial is stored back into selectedSerial, so later reopens target the same
                // device even if the list order changes.
                selectedSerial = ftdiDeviceList[0].SerialNumber;
            }
            ftStatus = myFtdiDevice.OpenBySerialNumber(selectedSerial);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                ErrorLogging.Write("Failed to open device error (" + ftStatus.ToString() + ")");
                this.DisplayData(MessageType.Error, "Failed to open device");
                SetPoll(1000);
                return;
            }
            // Each of these calls overwrites ftStatus, so the check below sees only the
            // SetTimeouts result.
            ftStatus = myFtdiDevice.SetBaudRate((uint)baudRate);
            ftStatus = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8,
                                                           FTDI.FT_STOP_BITS.FT_STOP_BITS_1,
                                                           FTDI.FT_PARITY.FT_PARITY_NONE);
            ftStatus = myFtdiDevice.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_NONE,
                                                    17, 19);
            // Read timeout of 500 ms and write timeout of 0.
            ftStatus = myFtdiDevice.SetTimeouts(500, 0);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                ErrorLogging.Write("(error " + ftStatus.ToString() + ")");
                this.DisplayData(MessageType.Error, "Failed to configure device");
                SetPoll(1000);
                return;
            }
            // The only place portConfigured becomes true; failed writes and reads during a tick
            // clear it again.
            portConfigured = true;
            SetPoll(100);
        }

        private bool portConfigured = false;
        #endregion
        #region List<byte> data processing
        /// <summary>
        /// Receive buffer that persists across ticks; each PortReadData call appends to it and
        /// hands it to PacketListFromBytes.
        /// </summary>
        List<byte> incomingBytes = new List<byte>();
        #endregion
        /// <summary>
        /// Shared by SendPacket callers and the timer thread; enqueue, dequeue and the ping check
        /// all run while holding its lock.
        /// </summary>
        private Queue<Packet> packetSendQueue = new Queue<Packet>();

        #region Port Send and receive functions
        /// <summary>
        /// Adds a ping when the link is idle, then writes the queued packets raw, exactly as built
        /// in packet.PBytes, with no extra framing. Each successful write updates
        /// timeOfLastPacketSent and shows the bytes and the description.
        /// </summary>
        private void PortSendData()
        {
            // The lock covers only the following if statement, not the drain loop below.
            lock (packetSendQueue)
            if (packetSendQueue.Count < 1 && PingConnected)
            {
                // Pings only when the queue is empty, PingConnected is set and nothing was sent
                // for over 2500 ms. With 25 ms ticks, that gives roughly one ping per 2.5 s of
                // silence.
                if (System.DateTime.Now.Subtract(timeOfLastPacketSent).TotalMilliseconds > 2500)
                {
                    packetSendQueue.Enqueue(new PacketPingSend());
                }

            }
            // Drains the queue in one tick, stopping at a failed write, which clears portConfigured so
            // the next tick reopens the port.
            while (packetSendQueue.Count > 0)
            {
                bool sent = false;
                Packet packet = null;
                lock (packetSendQueue)
                {
                    // The packet leaves the queue before it is written, so a packet whose write
                    // fails is not retried.
                    packet = packetSendQueue.Dequeue();
                }
                if (packet != null)
                {
                    int destLength;
                    byte[] outBytes = null;
                    destLength = packet.PBytes.Length;
                    outBytes = packet.PBytes;
                    uint bytesWritten = 0;
                    ftStatus = myFtdiDevice.Write(
                        outBytes,
                        destLength,
                        ref bytesWritten);
                    if (ftStatus != FTDI.FT_STATUS.FT_OK)
                    {

                        ErrorLogging.Write("Send (error " + ftStatus.ToString() + ")");
                        // make sure we try and re-open
                        portConfigured = false;
                        break;
                    }
                    sent = true;
                    // Read by the ping check above and by the sent-versus-received timeout in
                    // processFTDITimer.
                    timeOfLastPacketSent = System.DateTime.Now;
                    if (sent)
                    {
                        DisplayData(MessageType.OutgoingData, HexString.ByteArrayToHexString(outBytes));
                        DisplayData(MessageType.OutgoingName, packet.PacketDescription);
                    }

                }
            }
        }


        /// <summary>
        /// Reads every byte the driver holds and appends it to incomingBytes. Once enough bytes
        /// have gathered for the smallest packet, it raises OnReceivePacket for each non-null
        /// packet parsed. A failed driver call clears portConfigured, so the next tick reopens the
        /// port.
        /// </summary>
        private void PortReadData()
        {
            uint numBytesAvailable = 0;

            ftStatus = myFtdiDevice.GetRxBytesAvailable(ref numBytesAvailable);
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                ErrorLogging.Write("Failed to get number of bytes available to read (error "
                    + ftStatus.ToString() + ")");
                // make sure we try and re-open
                portConfigured = false;
                return;
            }


            byte[] readBytes = new byte[numBytesAvailable];
            uint numBytesRead = 0;
            ftStatus = myFtdiDevice.Read(
                readBytes, // pointer to the device driver buffer
                numBytesAvailable, // number of bytes to read
                ref numBytesRead); // number of bytes that were read
            if (ftStatus != FTDI.FT_STATUS.FT_OK)
            {
                ErrorLogging.Write("Failed to get number of bytes available to read (error "
                    + ftStatus.ToString() + ")");
                // make sure we try and re-open
                portConfigured = false;
                return;
            }
            // Only the bytes actually read are appended.
            if (numBytesRead < readBytes.Length) Array.Resize(ref readBytes, (int)numBytesRead);
            incomingBytes.AddRange(readBytes);
            // Runs on every tick, including ticks where nothing arrived, and passes the running
            // buffer size as the count.
            DisplayData(MessageType.IncomingData, HexString.ByteArrayToHexString(readBytes), incomingBytes.Count);
            if (incomingBytes.Count >= PacketFunctions.smallestPacketLength)
            {
                List<Packet> packets = new List<Packet>();
                packets = PacketFunctions.PacketListFromBytes(incomingBytes, statistics);
                foreach (Packet p in packets)
                {
                    if (p != null)
                    {
                        this.DisplayData(MessageType.IncomingName, p.PacketDescription + "\r\n");
                        OnReceivePacket(new PacketEventArgs("Packet Received", p));
                    }
                }

            }
        }

        #endregion
        #region Interface functions

        /// <summary>
        /// Never touches the device: the packet is queued and written on a later open tick. Returns
        /// false without queuing once a close has been requested.
        /// </summary>
        public override bool SendPacket(Packet var)
        {
            if (_DoClose) return false;
            lock (packetSendQueue)
            {
                packetSendQueue.Enqueue(var);
            }
            // Raised when the packet is queued, before the write, so it fires even if that write
            // later fails.
            OnSendPacket(new PacketEventArgs("Packet Sent", var));
            return true;
        }


        public override string Description
        {
            get
            {
                StringBuilder status = new StringBuilder(100);
                status.Append("FTDI Port:");
                return status.ToString();
            }
        }

        /// <summary>
        /// Keeps at most one configuration window; a second call brings the existing one forward.
        /// _guiOpen is cleared when the window is disposed, so the next call builds a new one.
        /// </summary>
        public override bool ShowConfigureGui()
        {
            if (!_guiOpen)
            {
                _gui = new FTDIConfigure(this);
                _gui.Show();
                _guiOpen = true;
                _gui.Disposed += new EventHandler(_gui_Disposed);
            }
            else
            {
                _gui.BringToFront();
            }
            return true;
        }

        private bool _guiOpen = false;

        void _gui_Disposed(object sender, EventArgs e)
        {
            _guiOpen = false;
        }

        #endregion

        /// <summary>
        /// Passes the requested line state straight to the driver, as SetDTR below does for DTR.
        /// </summary>
        internal void SetRTS(bool p)
        {
            myFtdiDevice.SetRTS(p);
        }

        internal void SetDTR(bool p)
        {
            myFtdiDevice.SetDTR(p);
        }

        #region IDisposable

        private bool disposed = false;

        public override void Dispose()
        {
            
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Managed cleanup of the timer, the device handle and any open window runs only from
        /// Dispose(); the finalizer path only marks the object disposed. Repeat calls do nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (mainFTDITimer != null) mainFTDITimer.Dispose();
                    myFtdiDevice.Close();
                    if (_guiOpen) _gui.Dispose();
                }
                disposed = true;
            }
        }


        ~FTDICommunicator()
        {
            Dispose(false);
        }
        #endregion
    }
}
