using System;
using System.Collections.Generic;
using Sydeza.SelvoVel.PacketInformation;
namespace Sydeza.SelvoVel.Communication
{
	/// <summary>
	/// Connected is set when a packet arrives, which confirms the link.
	/// </summary>
	public enum CommsStatus { Unconfigured, Searching, Connected, Disconnected, None = Unconfigured, Confirmed = Connected, NotFound = Disconnected }
	/// <summary>
	/// A link is also disposable, and Close ends it for good.
	/// </summary>
	public interface ICommunicate : IDisposable
	{
		event EventHandler<PacketEventArgs> InwardPacketEvent;
		event EventHandler<PacketEventArgs> AllPacketEvent;
		event EventHandler<CommsEventArgs> RaiseCommsEvent;
		event EventHandler<CommsDisplayEventArgs> EventDebugDisplay;
		string Description { get; }
		CommsStatus Status { get; }
		int DisconnectedTimeout { get; set; } //!< Length of time before we give up on hardware and declare us disconnected
		bool SendPacket(Packet var);
		bool PingConnected { get; set; }
		bool ShowConfigureGui();
		IPacketStatistics Statistics { get; }
		int PacketRetryTime { get; }
		/// <summary>
		/// Close and tear down this connection for good
		/// </summary>
		void Close();
	}

	/// <summary>
	/// Incoming and outgoing traffic each have separate data and name entries.
	/// </summary>
	public enum MessageType { IncomingData, OutgoingData, IncomingName, OutgoingName, Normal, Warning, Error }

	public interface IPacketStatistics
	{
		int BytesTrashed { get; set; }
		int BytesProcessed { get; set; }
		int FailedCheckSum { get; set; }
		string Status { get; }
	}

	/// <summary>
	/// BaudRate is an int here, and SelectedSerial names the chosen port.
	/// </summary>
	public interface IFTDICommunicator
	{
		IList<string> PortList { get; }
		string SelectedSerial { get; set; }
		int BaudRate { get; set; }
		void RefreshPortList();
	}
}
