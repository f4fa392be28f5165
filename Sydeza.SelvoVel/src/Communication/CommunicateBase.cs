/*
 * Provides the shared state and event plumbing for a packet link: derived transports report
 * outgoing packets with OnSendPacket and incoming ones with OnReceivePacket. Every reported packet
 * is raised on AllPacketEvent, and incoming ones also on InwardPacketEvent. The constructor
 * subscribes to InwardPacketEvent, so each received packet stamps the receive time and moves the
 * status to Connected. Status changes are announced through RaiseCommsEvent and debug text through
 * EventDebugDisplay. Close only sets a flag that the derived class acts on.
 */
using System;

namespace Sydeza.SelvoVel.Communication
{
    using CommonUtils;
    using Sydeza.SelvoVel.PacketInformation;

	public abstract class CommunicateBase : ICommunicate, IDisposable
	{
		private CommsStatus status;

		/// <summary>
		/// Readable from outside only through PacketRetryTime; derived classes can still assign it.
		/// </summary>
		protected int _PacketRetryTime = 125; // ms before command is resent
		/// <summary>
		/// Set by Close and polled by the derived class, which does the actual shutdown on its own
		/// schedule.
		/// </summary>
		protected bool _DoClose=false;

		private int disconnectedTimeout = 10000; // ms before communications is called broken and error displayed
		private bool pingConnected = false;

		/// <summary>
		/// Starts at MinValue, so nothing counts as received until a packet arrives; the derived
		/// class compares it with timeOfLastPacketSent to detect a silent device.
		/// </summary>
		protected DateTime timeOfLastPacketRecieved = DateTime.MinValue;
		protected DateTime timeOfLastPacketSent = DateTime.Now;

		protected PacketStatistics statistics = new PacketStatistics();

        public CommunicateBase()
		{
			// Subscribed here, before any outside code can subscribe, so this handler runs first
			// and the receive time and Connected status are updated for every incoming packet.
			this.InwardPacketEvent += this.SerialCommunicator_RaisePacketEvent;
		}

		private void SerialCommunicator_RaisePacketEvent(object sender, PacketEventArgs e)
		{
			// only when all is good
			this.timeOfLastPacketRecieved = DateTime.Now;
			this.SetStatus(CommsStatus.Connected);
		}

		#region public methods

		/*
			* read un-allowed settings from code
			*/
		public int PacketRetryTime
		{
			get { return this._PacketRetryTime; }
		}

		#endregion public methods

		#region Events

		public event EventHandler<PacketEventArgs> AllPacketEvent;

		protected virtual void OnAllPacket(PacketEventArgs e)
		{
			// Copying the delegate to a local before the null test keeps a concurrent unsubscribe
			// from leaving a null between the test and the call.
			EventHandler<PacketEventArgs> handler = this.AllPacketEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Outgoing packets go only to AllPacketEvent; they change neither the receive time nor the
		/// status.
		/// </summary>
		protected virtual void OnSendPacket(PacketEventArgs e)
		{
			//make an event-eventhandler
			this.OnAllPacket(e);
		}

		public event EventHandler<PacketEventArgs> InwardPacketEvent;

		protected virtual void OnReceivePacket(PacketEventArgs e)
		{
			//make an event-eventhandler
			this.OnAllPacket(e);

			// AllPacketEvent has already fired at this point, so an all-packets listener sees the
			// packet before the status has been set to Connected.
			EventHandler<PacketEventArgs> handler = this.InwardPacketEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public event EventHandler<CommsEventArgs> RaiseCommsEvent;

		protected virtual void OnRaiseCommsEvent(CommsEventArgs e)
		{
			//make an event-eventhandler
			EventHandler<CommsEventArgs> handler = this.RaiseCommsEvent;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		public event EventHandler<CommsDisplayEventArgs> EventDebugDisplay;

		protected virtual void OnDebugDisplay(CommsDisplayEventArgs e)
		{
			EventHandler<CommsDisplayEventArgs> handler = this.EventDebugDisplay;
			if (handler != null)
			{
				handler(this, e);
			}
		}
		#endregion // Events

        #region status
        public CommsStatus Status
        {
            get { return this.status; }
        }

        internal void SetStatus(CommsStatus status)
        {
            this.SetStatus(status, string.Empty);
        }

        internal void SetStatus(CommsStatus stat, string txt)
        {
            // Only a real change raises RaiseCommsEvent, so Connected set again on every packet
            // produces a single event; the text of a repeated status is dropped.
            if (this.status != stat)
            {//change
                this.status = stat;
                this.OnRaiseCommsEvent(new CommsEventArgs(this.Status, txt));
            }
        }

        public int DisconnectedTimeout
        {
            get
            {
                return this.disconnectedTimeout;
            }

            set
            {
                this.disconnectedTimeout = value;
            }
        }

        /// <summary>
        /// if false device will listen for actions to take by user but will not ping when idle
        /// </summary>
        public bool PingConnected
        {
            get
            {
                return this.pingConnected;
            }

            set
            {
                this.pingConnected = value;
            }
        }
        #endregion status
		
		#region abstract methods

		public abstract bool SendPacket(Packet var);

		public abstract bool ShowConfigureGui();

		public abstract string Description { get; }

		public abstract void Dispose();

		protected abstract void Dispose(bool disposing);

		#endregion

		/// <summary>
		/// display debug data
		/// </summary>
		/// <param name="type"></param>
		/// <param name="msg"></param>
		protected void DisplayData(MessageType type, string msg, int count)
		{
			this.OnDebugDisplay(new CommsDisplayEventArgs(type, msg, count));
		}

		protected void DisplayData(MessageType type, string msg)
		{
			this.DisplayData(type, msg, 0);
		}

		/// <summary>
		/// Returns at once; the derived class closes the link on its next cycle.
		/// </summary>
		public void Close()
		{
			this._DoClose=true;
		}

        public IPacketStatistics Statistics { get { return this.statistics; } }
	}
}
