/*
 * View side of the main controller: its four Handle methods take the standard sender and
 * event-argument pair, so they can be attached as handlers to the controller's events, and Watch
 * receives the IMainCont to observe.
 */
using System;
using Sydeza.SelvoVel.Communication;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel;
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView.SettingViews;
using Sydeza.SmcView.Export;

namespace Sydeza.SmcView
{
    public interface IMainContView
  	{
        void HandleSMCStatusUpdated(object sender, EventArgs e);
        void HandlePacketBundleTransfer(object sender, TransferBundleEventArgs e);
        void HandlePacketSent(object sender, PacketSentEventArgs e);
        void HandleCommsEvent(object sender, CommsEventArgs e);


        void Watch(IMainCont mainControl);
        TabControl SettingsView { get; }
        
    }


    /// <summary>
    /// Values rise from Fast to Slow, and None is 0, the default.
    /// </summary>
    public enum StatusSpeed
    {
        None = 0,
        Fast = 100,
        Medium = 500,
        Slow = 2000,
    }
}
