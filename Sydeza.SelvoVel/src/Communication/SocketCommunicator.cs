/*
 * Talks to a device over a TCP client socket using asynchronous Begin/End calls, with a one-shot
 * timer acting as a status-driven loop. While the status is Unconfigured, a tick opens a fresh
 * socket and starts a connect. A successful connect starts a chain of receives: each callback
 * appends the bytes to incomingBytes, parses packets from them and starts the next read. Sends are
 * serialized by the sending flag: SendQueued starts one write, and its completion callback starts
 * the next. Socket errors reset the status to Unconfigured so a later tick reconnects, and
 * ChangeSettings or SocketSettings do the same with a new endpoint.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using System.IO;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SelvoVel.Communication
{
    public class SocketCommunicator : CommunicateBase
    {
        public int Port { get { return _Port; } }
        private IPAddress _Ipa;
        private int _Port;
        private Socket _Sock;
        
        private System.Threading.Timer mainProcessTimer;
        private TimerCallback processCB;
        private int pollTime = 100;
        private EndPoint _ipEndPoint;
        private System.DateTime LastPacketArrived = DateTime.MinValue;


        private Queue<Packet> packetSendQueue = new Queue<Packet>();

        /// <summary>
        /// The callbacks are built before the timer starts, because a tick can fire within 100 ms
        /// and reach TrySettings. ChangeSettings leaves the status Unconfigured, so the first tick
        /// connects to the default endpoint.
        /// </summary>
        public SocketCommunicator()
        {
            _Ipa = new IPAddress(new byte[] { 10, 0, 0, 110 });
            _Port = 23;
            ReceiveFrom_Callback = new AsyncCallback(ProcessCallBack);
            SendFrom_Callback = new AsyncCallback(SendToCallBack);
            Connect_Callback = new AsyncCallback(BeginConnectCallback);
            SetStatus(CommsStatus.Unconfigured);
            setupProcessTimer();
            ChangeSettings(_Ipa, _Port);
            _PacketRetryTime = 500;
        }

        private void setupProcessTimer()
        {
            // Milliseconds without a receive, while Connected, before the status drops to
            // Disconnected.
            DisconnectedTimeout = 3000;
            processCB = new TimerCallback(processSerialTimer);
            mainProcessTimer = new System.Threading.Timer(processCB, this, pollTime, Timeout.Infinite);
        }
        /// <summary>
        /// Chooses the next delay from the status, sends queued packets unless the status is
        /// Unconfigured, and stops the timer after closing the socket when a close is requested.
        /// </summary>
        private void processSerialTimer(object obj)
        {
            if (Thread.CurrentThread.Name == null)
            {
                Thread.CurrentThread.Name = "processSocketTimer";
            }

            switch (this.Status)
            {
                case CommsStatus.Unconfigured:
                    TrySettings();
                    // Replaces the 100 ms that a successful TrySettings stored through
                    // SetPollTime, so the next tick comes 4000 ms after a connect attempt.
                    pollTime = 4000;
                    break;
                case CommsStatus.Connected:
                    TimeSpan ts = DateTime.Now - timeOfLastPacketRecieved;
                    // For example, if the last receive was 3200 ms ago, 3200 > 3000 and the status
                    // becomes Disconnected; pings are still sent in that state through the default
                    // branch.
                    if (ts.TotalMilliseconds > DisconnectedTimeout)
                    {
                        SetStatus(CommsStatus.Disconnected);
                    }
                    if (System.DateTime.Now.Subtract(timeOfLastPacketSent).TotalMilliseconds > 1000)
                    {
                        DoPing();
                    }
                    pollTime = 100;
                    break;
                default:
                    if (System.DateTime.Now.Subtract(timeOfLastPacketSent).TotalMilliseconds > 1000)
                    {
                        DoPing();
                    }
                    pollTime = 500;
                    break;
            }
            // The status is not required to be Connected, so queued packets are also written while
            // Searching or Disconnected.
            if (Status != CommsStatus.Unconfigured && packetSendQueue.Count > 0)
            {
                SendQueued();
            }
            // Runs after the switch, so the final SetPollTime below passes Timeout.Infinite and
            // the timer stops.
            if (_DoClose)
            {
                pollTime = Timeout.Infinite;
                _Sock.Close();
            }
            SetPollTime(pollTime);
        }
        
        /// <summary>
        /// Goes through SendPacket, so a ping is queued like any other packet, raises OnSendPacket
        /// and sets the next tick to 1 ms; when called from a tick, the pollTime set afterwards
        /// replaces that delay.
        /// </summary>
        private void DoPing()
        {
            if (packetSendQueue.Count < 1 && PingConnected)
            {
                SendPacket(new PacketPingSend());
            }
        }
        /// <summary>
        /// Also stores the delay in pollTime, which processSerialTimer reads back when it re-arms
        /// at the end of a tick.
        /// </summary>
        private void SetPollTime(int pollTime)
        {
            this.pollTime = pollTime;
            mainProcessTimer.Change(pollTime, Timeout.Infinite);
        }        

        /// <summary>
        /// Like the two handlers below, drops the status to Unconfigured, so the next tick builds a
        /// new socket and connects again, and reports the exception message as an error.
        /// </summary>
        private void ShowSS(System.Net.Sockets.SocketException ex)
        {
            SetStatus(CommsStatus.Unconfigured);
            OnDebugDisplay(new CommsDisplayEventArgs(MessageType.Error, ex.Message, 0)); 
        }
        private void ShowInvalidOperation(System.InvalidOperationException ex)
        {
            SetStatus(CommsStatus.Unconfigured);
            OnDebugDisplay(new CommsDisplayEventArgs(MessageType.Error, ex.Message, 0)); 
        }
        private void ShowObjectDisposed(System.ObjectDisposedException ex)
        {
            SetStatus(CommsStatus.Unconfigured);
            OnDebugDisplay(new CommsDisplayEventArgs(MessageType.Error, ex.Message, 0)); 
        }

        #region Interface methods-Receive/ Transmit

        public override string Description
        {
            get { return "hola"; }
        }

        /// <summary>
        /// Queues the packet and pulls the next tick forward to 1 ms so SendQueued runs soon.
        /// Returns false without queuing once a close is requested.
        /// </summary>
        public override bool SendPacket(Packet packet)
        {
            if (_DoClose) return false;
            lock (packetSendQueue)
            {
                packetSendQueue.Enqueue(packet);
            }
            OnSendPacket(new PacketEventArgs("Packet Sent", packet));
            SetPollTime(1);
            return true;
        }

        /// <summary>
        /// Only stores the endpoint; setting Unconfigured makes the next tick close the current
        /// socket and connect to the new one.
        /// </summary>
        public void ChangeSettings(IPAddress address, int port)
        {
            _Ipa = address;
            _Port = port;
            SetStatus(CommsStatus.Unconfigured);
        }
        /// <summary>
        /// Closes any previous socket, starts a non-blocking connect on a new one and marks the
        /// status Searching. A failure raised by the setup itself returns the status to
        /// Unconfigured.
        /// </summary>
        private void TrySettings()
        {
            if (_Sock != null)
            {
                _Sock.Close();
            }
            // A write still pending on the old socket never calls back once it is closed.
            sending = false;
            try
            {
                _Sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                _ipEndPoint = new IPEndPoint(_Ipa, _Port);
                // A failed connect shows in BeginConnectCallback and starts the next attempt.
                _Sock.BeginConnect(_ipEndPoint, Connect_Callback, myObject);
                SetStatus(CommsStatus.Searching);
                SetPollTime(100);
            }
            catch (SocketException ex)
            {
                ShowSS(ex);
            }
            catch (InvalidOperationException ex)
            {
                ShowInvalidOperation(ex);
            }
        }

        private AsyncCallback ReceiveFrom_Callback;
        private AsyncCallback SendFrom_Callback;
        private AsyncCallback Connect_Callback;
        /// <summary>
        /// StartAsyncReceive wraps its write offset back to 0 once it passes BUFFER_SIZE - 10000,
        /// which is 90000.
        /// </summary>
        private const int BUFFER_SIZE = 100000;
        private byte[] buffer = new byte[BUFFER_SIZE];
        private List<byte> incomingBytes = new List<byte>();
        /// <summary>
        /// Position in buffer where the pending receive writes; ProcessCallBack copies from here.
        /// </summary>
        private int offset;
        /// <summary>
        /// Bytes requested by the pending receive: 0 for the first read after connecting, and
        /// afterwards the socket's Available count.
        /// </summary>
        private int sizeToRec;
        /// <summary>
        /// State object passed to BeginSendTo, as myObject is to BeginConnect; neither callback
        /// reads it.
        /// </summary>
        private int sendState = 0;
        /// <summary>
        /// True while a BeginSendTo is outstanding; SendQueued starts nothing while it is set.
        /// </summary>
        private bool sending = false;
        /// <summary>
        /// Bytes of the write in flight, shown by SendToCallBack once it completes, together with
        /// sendingPacket.
        /// </summary>
        private byte[] sendingData = null;
        private Packet sendingPacket = null;
        private int myObject = 0;
        List<Socket> dumpster = new List<Socket>();

        /// <summary>
        /// Completes the connect on the current socket. Success starts the receive chain; an error
        /// leaves the status Unconfigured so the next tick retries.
        /// </summary>
        private void BeginConnectCallback(IAsyncResult result)
        {
            try
            {
                _Sock.EndConnect(result);
            }
            catch (SocketException ex)
            {
                ShowSS(ex);
                return;
            }
            catch (InvalidOperationException ex)
            {
                ShowInvalidOperation(ex);
                return;
            }
            StartAsyncReceive();
        }



        /// <summary>
        /// Copies the bytes just received at offset, parses them, then sizes the next read from
        /// what the socket already holds. The receive is ended on the socket that began it.
        /// </summary>
        private void ProcessCallBack(IAsyncResult result)
        {
            int size;
            try
            {
                size = ((Socket)result.AsyncState).EndReceiveFrom(result, ref _ipEndPoint);
            }
            catch (SocketException ex)
            {
                ShowSS(ex);
                return;
            }
            catch (ObjectDisposedException ex)
            {
                ShowObjectDisposed(ex);
                return;
            }
            // The data landed at offset because StartAsyncReceive advanced offset before the read;
            // only size bytes are copied out, so parsing sees only the new data.
            byte[] tmpBytes = new Byte[size];
            Array.Copy(buffer, offset, tmpBytes, 0, size);
            DisplayData(MessageType.IncomingData, HexString.ByteArrayToHexString(tmpBytes), incomingBytes.Count);
            lock (incomingBytes)
            {
                incomingBytes.AddRange(tmpBytes);
                CheckIncomingForPackets();
            }
            try
            {
                sizeToRec = _Sock.Available;
                if (size == 0 && sizeToRec == 0)
                {
                    // A zero-byte receive that completes with nothing to read: the device closed
                    // the link, so start connecting again.
                    SetStatus(CommsStatus.Unconfigured);
                    return;
                }
            }
            catch (SocketException ex)
            {
                ShowSS(ex);
                return;
            }
            catch (ObjectDisposedException ex)
            {
                ShowObjectDisposed(ex);
                return;
            }
            // Continues the chain; each completed read starts exactly one new one.
            StartAsyncReceive();
        }
        /// <summary>
        /// Advances offset by the size about to be requested and reads exactly that many bytes
        /// there, passing the socket as state. After connect, offset 0 and size 0 start a
        /// zero-length read. If Available is then 12, the next read takes 12 bytes at offset 12; if
        /// Available is then 5, the following read goes to offset 17.
        /// </summary>
        private void StartAsyncReceive()
        {
            // Past 90000, offset restarts from 0 before the new size is added: offset 90012
            // followed by a 20-byte request gives offset 20.
            if (offset > BUFFER_SIZE - 10000) offset = 0;
            offset += sizeToRec;
            try
            {
                _Sock.BeginReceiveFrom(buffer,
                offset,
                sizeToRec,
                SocketFlags.None,
                ref _ipEndPoint,
                ReceiveFrom_Callback,
                _Sock);
            }
            catch (SocketException ex)
            {
                ShowSS(ex);
            }
            catch (InvalidOperationException ex)
            {
                ShowInvalidOperation(ex);
            }
        }


        /// <summary>
        /// Parses only once at least the smallest packet length has gathered, and raises a receive
        /// event for each non-null packet. ProcessCallBack calls it while holding the incomingBytes
        /// lock.
        /// </summary>
        private void CheckIncomingForPackets()
        {
            if (incomingBytes.Count < PacketFunctions.smallestPacketLength) return;
            List<Packet> packets = new List<Packet>();
            packets = PacketFunctions.PacketListFromBytes(incomingBytes, statistics);
            foreach (Packet p in packets)
            {
                if( p != null)
                {
                    this.DisplayData(MessageType.IncomingName, p.PacketDescription + "\r\n");
                    OnReceivePacket(new PacketEventArgs("Packet Received", p));
                }
            }
        }

        /// <summary>
        /// Starts an asynchronous write of the whole array to the connected endpoint. sending is
        /// set first so SendQueued cannot start a second write meanwhile, and it is cleared again
        /// if BeginSendTo throws.
        /// </summary>
        private void Write(byte[] data)
        {
            if (_Sock == null) return;
            try
            {
                sending = true;
                _Sock.BeginSendTo(data, 0, data.Length, SocketFlags.None,
                _ipEndPoint, SendFrom_Callback, sendState);
                sendingData = data;
            }
            catch (SocketException ex)
            {
                sending = false;
                ShowSS(ex);
            }
            catch (InvalidOperationException ex)
            {
                sending = false;
                ShowInvalidOperation(ex);
            }
        }
        private void SendToCallBack(IAsyncResult result)
        {
            // A write that failed (the device has gone) drops the link so it connects again.
            try
            {
                _Sock.EndSendTo(result);
            }
            catch (SocketException ex)
            {
                ShowSS(ex);
            }
            catch (InvalidOperationException ex)
            {
                ShowInvalidOperation(ex);
            }
            if (sendingData != null)
            {
                DisplayData(MessageType.OutgoingData, HexString.ByteArrayToHexString(sendingData));
            }
            if (sendingPacket != null)
            {
                DisplayData(MessageType.OutgoingName, sendingPacket.PacketDescription);
            }
            // Clearing sending before SendQueued lets that call start the next queued packet at
            // once, so the queue empties through a chain of callbacks without waiting for a tick.
            sending = false;
            SendQueued();
            // Stamped after the write completes; the ping checks in processSerialTimer compare
            // against it.
            timeOfLastPacketSent = System.DateTime.Now;
        }

        /// <summary>
        /// Starts at most one write. It returns if a write is in flight or the queue is empty;
        /// otherwise it dequeues one packet under the lock and writes it. sendingData is cleared
        /// first, and Write sets it to the new bytes.
        /// </summary>
        private void SendQueued()
        {
            if (sending) return;
            Packet packet = null;
            lock (packetSendQueue)
            {
                if (packetSendQueue.Count == 0) return;
                packet = packetSendQueue.Dequeue();
            }
            if (packet == null) return;
            sendingPacket = packet;
            sendingData = null;
            Write(packet.PBytes);
        }

        #endregion
        private SocketConfigure _gui;
        private bool _guiOpen = false;

        /// <summary>
        /// Keeps at most one settings window, bringing the existing one forward on a repeat call;
        /// gui_Disposed clears the flag so a new window can be built.
        /// </summary>
        public override bool ShowConfigureGui()
        {
            if (!_guiOpen)
            {
                _gui = new SocketConfigure(this);
                _gui.Show();
                _guiOpen = true;
                _gui.Disposed += new EventHandler(gui_Disposed);
            }
            else
            {
                _gui.BringToFront();
            }
            return true;
        }

        private void gui_Disposed(object sender, EventArgs e)
        {
            _guiOpen = false;
        }

        #region IDisposable Members
        private bool disposed = false;

        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing clears only the dumpster list; the finalizer path just marks the object
        /// disposed, and repeat calls do nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    dumpster.Clear();
                }
                disposed = true;
            }
        }

        ~SocketCommunicator()
        {
            Dispose(false);
        }
        #endregion

        /// <summary>
        /// Text form "address,port". The setter splits on commas and needs exactly two parts, an
        /// integer port and a parsable address. Any other value is ignored without error, while a
        /// valid one goes through ChangeSettings and causes a reconnect.
        /// </summary>
        public string SocketSettings
        {
            get
            {
                return this._Ipa.ToString() + "," + this._Port.ToString();
            }
            set
            {
                string[] str = value.Split(',');
                if (str.Length == 2)
                {
                    string ips = str[0];
                    string port = str[1];
                    IPAddress ipa = null;
                    int iPort;
                    if (int.TryParse(port, out iPort)
                    && IPAddress.TryParse(ips, out ipa))
                    {
                        ChangeSettings(ipa, iPort);
                    }
                }
            }
        }

        public System.Net.IPAddress Address
        {
            get { return this._Ipa; }
        }
    }
}
