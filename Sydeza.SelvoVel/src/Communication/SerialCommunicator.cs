/*
 * Drives a serial link from one one-shot timer whose callback advances the port one step per tick
 * and then re-arms itself with the delay that step chose. In order, the steps create a SerialPort,
 * configure its name and 8-N-1 framing at the chosen baud, and open it and queue a ping. Each
 * later tick then writes the queued packets, reads the buffered bytes and turns whole packets into
 * receive events. A failed step clears a flag or nulls the port, so the machine falls back and
 * retries after a longer delay. SendPacket only enqueues under a lock, so outside threads never
 * touch the port.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SerialPortFix;
using Sydeza.SelvoVel.SMCCodes;
using CommonUtils;

namespace Sydeza.SelvoVel.Communication
{
	public class SerialCommunicator : CommunicateBase
	{
		private SerialPort _comPort = null;
		private System.Threading.Timer mainSerialTimer;
		private TimerCallback serialCB;

		/// <summary>
		/// Largest gap, in ms, allowed between the last send and the last receive before the status
		/// becomes Disconnected; last sent at 10.0 s and last received at 7.0 s gives 3000 &gt;
		/// 2500.
		/// </summary>
		private const int NoResponseTimeOut = 2500;

		private int _baudRate = 38400;
		private string _portName=string.Empty;
		
		/// <summary>
		/// Holds the BytesToRead count from the latest read attempt, set to zero when that query
		/// fails.
		/// </summary>
		private int bytes = 0;

		/// <summary>
		/// Refilled from the system port list only when empty, so successive calls to
		/// getNextPortName hand out each port in turn and then start a fresh pass.
		/// </summary>
		private Queue<string> serialPortNameQueue = new Queue<string>();

		/// <summary>
		/// Delay in ms before the next tick; each state step overwrites it.
		/// </summary>
		private int pollTime = 50;
		private bool serialPortCreated = false;
		/// <summary>
		/// Cleared when the port name or baud changes or a port call fails, which sends the next
		/// tick through serialPortReConfigure.
		/// </summary>
		private bool serialPortConfigured = false;

		private StringBuilder _inBound = new StringBuilder();
		/// <summary>
		/// Accumulates raw received bytes across ticks, since a packet can arrive split over
		/// several reads.
		/// </summary>
		private List<byte> incomingBytes = new List<byte>();

		/// <summary>
		/// Shared between callers of SendPacket and the timer thread; each enqueue and dequeue
		/// locks the queue itself.
		/// </summary>
		private Queue<Packet> packetSendQueue = new Queue<Packet>();

		private FormSerialConf _gui;
		/// <summary>
		/// Cleared by the form's Disposed event, which allows a new form to be built.
		/// </summary>
		private bool _guiOpen=false;

		#region Constructors

		/// <summary>
		/// Default Communicator constructor
		/// </summary>
        public SerialCommunicator() : this(string.Empty)
		{
		}

		/// <summary>
		/// Constructs communicator class with defined port name
		/// </summary>
		/// <param name="portName"></param>
        public SerialCommunicator(string portName)
		{
            this.PortName = portName;
			// Only starts the timer; the port is created, configured and opened by later ticks.
			this.Setup();
        }
		#endregion Constructors

		/// <summary>
		/// gets the next port name from the list of ports present on the system
		/// </summary>
		private string getNextPortName()
		{
			string portName = string.Empty;
			// A refill re-reads the system list, so ports added since the last pass are picked up,
			// and the list is reported through DisplayData.
			if (this.serialPortNameQueue.Count < 1)
			{
				StringBuilder listOfPorts = new StringBuilder(100);
				listOfPorts.Append("Port list:");
				foreach (string s in SerialPort.GetPortNames())
				{
					this.serialPortNameQueue.Enqueue(s);
					listOfPorts.Append(s + ",");
				}
				listOfPorts.Append(" begin search...\n");
				this.DisplayData(MessageType.Normal, listOfPorts.ToString());
			}

			// With no ports at all the empty string is returned; assigning it as the port name
			// then fails in serialPortReConfigure, which retries after 1000 ms.
			if (this.serialPortNameQueue.Count < 1)
			{
				string nothing = "No COM ports detected!\n";
				this.SetStatus(CommsStatus.Unconfigured, nothing);
				this.DisplayData(MessageType.Warning, nothing);
			}
			else
			{
				portName = this.serialPortNameQueue.Dequeue();
			}

			return portName;
		}

		public int BaudRate
		{
			get { return this._baudRate; }
			set
			{
				if (this._baudRate != value)
				{
					this._baudRate = value;
					// Forces a reconfigure on the next tick; assigning the same value leaves the
					// port alone.
					this.serialPortConfigured = false;
				}
			}
		}

		public string Baud
		{
			get
			{
				return string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}", this._baudRate);
			}
			set
			{
				int baud;
				// Text that does not parse as an integer is ignored and the baud rate stays as it
				// was.
				if (Int32.TryParse(value, out baud))
				{
					this.BaudRate = baud;
				}
			}
		}

		public string PortName
		{
			get
			{
				string s = this._portName;
				// Once a port object exists its own name is reported, which can differ from a
				// newly set _portName until the next reconfigure applies it.
				if (this._comPort != null) s = this._comPort.PortName;
				return s;
			}
			set
			{
				// Only a name found in the current system port list is accepted, compared
				// case-sensitively; anything else is silently ignored.
				foreach (string s in SerialPort.GetPortNames())
				{
					if (string.Equals(s, value))
					{
						if (!string.Equals(this._portName, value))
						{
							this._portName = value;
							this.serialPortConfigured = false;
						}
					}
				}
			}
		}

		private void Setup()
		{
			this.setupMainSerialTimer();
		}

		/// <summary>
		/// setup timer for main operation
		/// </summary>
		private void setupMainSerialTimer()
		{
            serialCB = new TimerCallback(processSerialTimer);
			// A due time with an infinite period fires only once, so every tick must re-arm the
			// timer through serialPortSetPollTime or polling stops.
			mainSerialTimer = new System.Threading.Timer(serialCB, this, this.pollTime, Timeout.Infinite);
			SetStatus(CommsStatus.Unconfigured);
		}

		private void serialPortSetPollTime(int x)
		{
			pollTime = x; //process timer interval
			// Passing Timeout.Infinite stops the timer, which is how Close ends polling.
			mainSerialTimer.Change(pollTime, Timeout.Infinite);
		}

		/// <summary>
		/// What to do on mainSerialTimer timer callback
		/// </summary>
		/// <param name="obj"></param>
		private void processSerialTimer(object obj)
		{
			// Timer callbacks run on pool threads; a thread that already has a name keeps it.
			if (Thread.CurrentThread.Name == null)
			{
				Thread.CurrentThread.Name = "processSerialTimer";
			}

			if (this._DoClose)
			{
                this.serialPortClose();
                // Closing re-arms the timer at 250 ms, so the infinite delay must be set
                // afterwards to stop further ticks.
                this.serialPortSetPollTime(Timeout.Infinite);
                return;
            }

			// Recomputed every tick, so a port nulled by any failed step leads back to creation.
			this.serialPortCreated = (this._comPort != null);
			if (this.serialPortCreated)
			{
				if (this.serialPortConfigured)
				{//if port looks ok
					if (this.serialPortCheckOpen())
					{
						this.serialPortSendData();
						this.serialPortReadData();
						// Checked after this tick's reads, so a reply just read has already
						// refreshed the receive time through the base-class handler.
						if (this.timeOfLastPacketSent.Subtract(this.timeOfLastPacketRecieved).TotalMilliseconds > NoResponseTimeOut)
						{
							this.SetStatus(CommsStatus.Disconnected);
							this.serialPortSetPollTime(1000);
						}
                        this.serialPortSetPollTime(25);
					}
					else
					{//port open needed
						// On success this queues a ping; the next tick writes it, and a reply sets
						// Connected.
						this.serialPortOpen();
					}
				}
				else
				{//port configure needed
					this.serialPortReConfigure();
				}
			}
			else
			{// not yet created
				this.serialPortCreateNew();
			}
		}

		//Create new serial port
		private void serialPortCreateNew()
		{
			try
			{
				// A new SerialPort is not yet configured, so the next tick, 50 ms later, goes to
				// serialPortReConfigure.
				this._comPort = new SerialPort();
			}
			catch (Exception ex)
			{
				this._comPort = null;
				this.DisplayData(MessageType.Error, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Error Creating Serial Object {0}", ex.Message));

				throw;
			}

			if (this._comPort == null)
			{
				this.SetStatus(CommsStatus.Unconfigured);
				this.serialPortSetPollTime(1000);
			}
			else
			{//succeeded in creating
				this.SetStatus(CommsStatus.Unconfigured);
				this.serialPortSetPollTime(50);
			}
		}

		//reconfigure
		//setup all serial port compatible settings
		private void serialPortReConfigure()
		{
			if (this.serialPortCheckOpen())
			{//reconfigure while open is a bad thing.
				// Closing nulls the port, so the following ticks create a new one and configure
				// that instead of changing settings on an open port.
				this.serialPortClose();
			}
			else
			{//configure
				// A name is taken from the system list only when none is set; once set it is kept,
				// so a failed open retries the same port.
				if (this._portName.Length == 0)
				{
					this._portName = this.getNextPortName();
				}

				try
				{
					this._comPort.PortName = this._portName;
					this._comPort.BaudRate = this._baudRate;
					this._comPort.Parity = Parity.None;
					this._comPort.DataBits = 8;
					this._comPort.StopBits = StopBits.One;
					// Resetting the receive time keeps the send/receive gap check from reporting
					// Disconnected from an old timestamp before the new port has had a chance to
					// answer.
					this.timeOfLastPacketRecieved = DateTime.Now;
					this.SetStatus(CommsStatus.Searching);
					this.serialPortConfigured = true;
				}
				catch (Exception ex)
				{
					if (ex is ArgumentException
						|| ex is ArgumentNullException
						|| ex is InvalidOperationException)
					{//if port isn't present  or already open this will throw
						// Dropping the port object sends the next tick back to creating a new one.
						this._comPort = null;
						this.DisplayData(MessageType.Error, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Configuring Port {0}. ", ex.Message));
						this.serialPortConfigured = false;
					}
					else
						throw;
				}

				if (this.serialPortConfigured)
				{
					this.serialPortSetPollTime(50);
					this.SetStatus(CommsStatus.Unconfigured);
				}
				else
				{
					this.serialPortSetPollTime(1000);
					this.SetStatus(CommsStatus.Unconfigured);
				}
			}
		}

		//check if serial port is open
		private bool serialPortCheckOpen()
		{
			bool tempOpen = false;

			try
			{
				// Argument errors mark the port for reconfiguring and slow the next tick to 250
				// ms; any other exception is rethrown.
				tempOpen = this._comPort.IsOpen;
			}
			catch (Exception ex)
			{
				if (ex is ArgumentException
					|| ex is ArgumentNullException)
				{
					this.serialPortConfigured = false;
					tempOpen = false;
					this.DisplayData(MessageType.Error, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Error testing port Open {0}", ex.Message));
					this.serialPortSetPollTime(250);
				}
				else
					throw;
			}

			return tempOpen;
		}

		//Open serial port
		private bool serialPortOpen()
		{
			bool success = false;
			// With no name the port is sent back to configuration, which picks one from the system
			// list.
			if (this._portName.Length == 0)
			{
				this.DisplayData(MessageType.Warning, string.Format(System.Globalization.CultureInfo.InvariantCulture, " No Port Configured"));
				this.serialPortConfigured = false;
				this.SetStatus(CommsStatus.Unconfigured);
				this.serialPortSetPollTime(250);
				return success;
			}

			try
			{
                SerialPortFixer.Execute(this._portName);
                this._comPort.Open();
				// The ping goes through SendPacket, so it is queued and reported on AllPacketEvent
				// like any caller's packet and is written on the next tick.
				this.SendPacket(new PacketPingSend());
				this.SetStatus(CommsStatus.Searching);
				this.serialPortSetPollTime(50);
				success = true;
			}
			catch (Exception ex)
			{
				if (ex is IOException
					|| ex is UnauthorizedAccessException
					|| ex is ArgumentException)
				{// if port isn't present  or already open this will throw
					this.DisplayData(MessageType.Error, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Error Opening Port {0}", ex.Message));
					// The port object is kept, so the next tick reconfigures it with the same name
					// and tries again 250 ms later.
					this.serialPortConfigured = false;
					this.SetStatus(CommsStatus.Unconfigured);
					this.serialPortSetPollTime(250);
				}
				else
					throw;
			}

			return success;
		}

		// close port
		private bool serialPortClose()
		{
			bool success = false;

			try
			{
				if (this._comPort != null)
                {
					this._comPort.Close();
					this._comPort.Dispose();
				}
                this._comPort = null;
				success = true;
			}
			catch (Exception ex)
			{
				// IOException, and any exception that is not a SystemException, is reported and
				// the port is dropped; other system exceptions propagate.
				if (ex is SystemException && !(ex is IOException))
					throw;

				this.DisplayData(MessageType.Error, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Error Closing Port {0}", ex.Message));
				
				this.serialPortConfigured = false;
				
				this._comPort = null;
			}
			// Every close re-arms at 250 ms; a caller that wants polling to stop must change the
			// delay afterwards.
			this.serialPortSetPollTime(250); //poll time after close

			return success;
		}

		//send data on serial port
		private void serialPortSendData()
		{
			lock (this.packetSendQueue)
			if (this.packetSendQueue.Count < 1 && this.PingConnected)
			{
                int DisconnectedAfterPeriod = 2500;

                if (DateTime.Now.Subtract(this.timeOfLastPacketSent).TotalMilliseconds > DisconnectedAfterPeriod)
                { // if sent packets that have no response, we are disconnected until otherwise
                    this.packetSendQueue.Enqueue(new PacketPingSend());
                }
			}

            // Drains the whole queue in one tick, including packets other threads enqueue while it
            // runs.
            while (this.packetSendQueue.Count > 0)
            {
                bool sentok = false; Packet pack;
                lock (this.packetSendQueue)
                {
                    pack = this.packetSendQueue.Dequeue();
                }
                if (pack != null)
                {
                    int length;
                    byte[] data = null;
                    try
                    {
                        length = pack.PBytes.Length;
                        data = pack.PBytes;
                        // A packet whose write fails with one of the listed exceptions is reported
                        // and dropped, not requeued; any other exception is rethrown.
                        this._comPort.Write(data, 0, length);
                        sentok = true;
                        // Only a completed write moves the send time, which drives both the
                        // keepalive interval and the no-response check.
                        this.timeOfLastPacketSent = DateTime.Now;
                    }
                    catch (Exception ex)
                    {
                        if (ex is ArgumentNullException
                            || ex is InvalidOperationException
                            || ex is ArgumentOutOfRangeException
                            || ex is ArgumentException
                            || ex is TimeoutException
                            || ex is IOException
                            || ex is UnauthorizedAccessException)
                        {
                            this.DisplayData(MessageType.Error, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Write {0}", ex.Message));
                        }
                        else
                        {
                            throw;
                        }
                    }

                    if (sentok)
                    {
                        this.DisplayData(MessageType.OutgoingData, HexString.ByteArrayToHexString(data));
                        this.DisplayData(MessageType.OutgoingName, pack.PacketDescription);
                    }
                }
            }
		}
		
		//read data from serial port
		private bool serialPortReadData()
		{
			try
			{
                // Reads only what is already buffered, so the timer thread does not wait for data.
                this.bytes = this._comPort.BytesToRead;
			}
			catch (Exception ex)
			{
				this.bytes = 0;
				if (ex is IOException
					|| ex is InvalidOperationException
					|| ex is UnauthorizedAccessException)
				{
					this.DisplayData(MessageType.Error, string.Format(System.Globalization.CultureInfo.InvariantCulture, "BytesToRead {0}", ex.Message));
				}
				else
					throw;
			}

			if (this.bytes > 0)
			{

				byte[] buffer = new byte[this.bytes];
				int read = 0;
				try
				{
                    // If Read fails, read stays 0 and the resize below empties the buffer, so no
                    // unfilled bytes are appended.
                    read = this._comPort.Read(buffer, 0, this.bytes);
				}
				catch (Exception ex)
				{
					if (ex is InvalidOperationException || ex is TimeoutException)
					{
						this.DisplayData(MessageType.Error, string.Format(System.Globalization.CultureInfo.InvariantCulture, "Read com port error {0}", ex.Message));
					}
					else
						throw;
				}

				// Read can return fewer bytes than requested; trimming keeps unfilled slots out of
				// incomingBytes.
				Array.Resize(ref buffer, read);
				this.incomingBytes.AddRange(buffer);

				// The counter passed is the total bytes buffered so far, not the count from this
				// read.
				this.DisplayData(MessageType.IncomingData, HexString.ByteArrayToHexString(buffer), this.incomingBytes.Count);
			}

			// Parsing waits until at least the smallest possible packet's worth of bytes is
			// buffered; the parser gets the whole accumulated list and the statistics object.
			if (this.incomingBytes.Count >= PacketFunctions.smallestPacketLength)
			{
				List<Packet> incomingPackets = new List<Packet>();
				incomingPackets = PacketFunctions.PacketListFromBytes(this.incomingBytes, this.statistics);
				foreach (Packet pkt in incomingPackets)
				{
					if (pkt != null)
					{
						this.DisplayData(MessageType.IncomingName, pkt.PacketDescription + "\r\n");
						// OnReceivePacket fires AllPacketEvent and then InwardPacketEvent, whose
						// base-class handler stamps the receive time and sets Connected.
						this.OnReceivePacket(new PacketEventArgs("Packet Recieved", pkt));
					}
				}
			}

			// Once the text buffer reaches 265 characters the oldest 10 are removed per call, so
			// it shrinks gradually rather than all at once.
			if (this._inBound.Length >= 265)
			{
				this._inBound.Remove(0, 10);
				this.DisplayData(MessageType.Warning, "Buffer cleared.");
			}

			return true;
		}

		public override bool SendPacket(Packet var)
		{
			// After Close nothing more is queued and no send event is raised; false tells the
			// caller the packet was refused.
			if (this._DoClose) { return false; }

			lock (this.packetSendQueue)
			{
				this.packetSendQueue.Enqueue(var);
			}

			// True means only queued: the write happens on a later tick, and a failed write is
			// reported only through the debug display.
			this.OnSendPacket(new PacketEventArgs("Packet Sent", var));

			return true;
		}

		public override string Description
		{
			get
			{
				StringBuilder retString = new StringBuilder(100);
				retString.Append("Serial Port:");
				retString.Append(this._portName);
				return retString.ToString();
			}
		}

		public override bool ShowConfigureGui()
		{
			// Only one configuration form exists at a time; a second call brings the open one to
			// the front.
			if (!this._guiOpen)
			{
				this._gui = new FormSerialConf(this);
				this._gui.Show();
				this._guiOpen = true;

				// The Disposed handler clears the open flag so a later call builds a new form.
				this._gui.Disposed += new EventHandler(this.gui_Disposed);
			}
			else
			{
				this._gui.BringToFront();
			}

			return true;
		}

		private void gui_Disposed(object sender, EventArgs e)
		{
			this._guiOpen = false;
		}

		#region cleanup
		private bool disposed;
		public override void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Managed members are released only when called from Dispose, not from the finalizer, and
		/// the disposed flag turns repeat calls into no-ops.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!this.disposed)
			{
				if (disposing)
				{
					// Free any other managed objects here.
					if (this._comPort != null)
					{
						this._comPort.Dispose();
						this._comPort = null;
					}

					if (this.mainSerialTimer != null)
					{
						this.mainSerialTimer.Dispose();
						this.mainSerialTimer = null;
					}

					if (this._gui != null)
					{
						this._gui.Dispose();
						this._gui = null;
					}
				}

				this.disposed = true;
			}
		}

		~SerialCommunicator()
		{
			Dispose(false);
		}

		#endregion
	}
	#region --EventArgs Classes --
	/// <summary>
	/// Carries one debug line for EventDebugDisplay: its kind, text, a counter (total buffered
	/// bytes for incoming data, 0 from the two-argument DisplayData) and a command byte defaulting
	/// to 0.
	/// </summary>
	public class CommsDisplayEventArgs : EventArgs
	{
		public MessageType MsgType { get; set; }

		public string Message { get; set; }

		public int Counter { get; set; }

		public byte Command { get; set; }

		public CommsDisplayEventArgs(MessageType type, string msg, int cnt)
		{
			this.MsgType = type;
			this.Message = msg;
			this.Counter = cnt;
			this.Command = 0;
		}

		public CommsDisplayEventArgs(MessageType messageType, string msg, int cnt, byte command)
			: this(messageType, msg, cnt)
		{
			this.Command = command;
		}
	}

	/// <summary>
	/// Status is fixed at construction; Message stays an empty string when only a status is given.
	/// </summary>
	public class CommsEventArgs : EventArgs
	{
		private CommsStatus _status;
		public CommsStatus Status
		{
			get { return this._status; }
		}

		public string Message
		{
			get { return this._message; }
			set { this._message = value; }
		}
		private string _message = string.Empty;

		public CommsEventArgs(CommsStatus x)
		{
			this._status = x;
		}

		public CommsEventArgs(CommsStatus x, string s)
		{
			this._status = x;
			this._message = s;
		}
	}

	/// <summary>
	/// RecPacket is null when only a message is given; the callers here pass a packet for both sent
	/// and received packets.
	/// </summary>
	public class PacketEventArgs : EventArgs
	{
		private string _message;
		private Packet _pkt;

		public PacketEventArgs(string s)
		{
			this._message = s;
			this._pkt = null;
		}

		public PacketEventArgs(string s, Packet ip)
		{
			this._message = s;
			this._pkt = ip;
		}

		public string Message
		{
			get { return this._message; }
			set { this._message = value; }
		}

		public Packet RecPacket
		{
			get { return this._pkt; }
		}
	}
	#endregion // EventArgs Classes
}
