/*
 * Contracts for settings views: one holds a selected view and raises ViewChanged, the other fills
 * control values and control status separately.
 */
using System;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel;

namespace Sydeza.SmcView.SettingViews
{
    public interface ISMCSettingsView
    {
        SettingsViews SelectedView{get; set;}
        event EventHandler<EventArgs> ViewChanged;



    }


    /// <summary>
    /// Values are implicit, from io at 0 to awesome at 6.
    /// </summary>
    public enum CodeStatus
    {
        io,
        status,
        mode,
        all,
        none,
        cascade,
        awesome,
    }

    public interface ISmcSettingsForm
    {
        void FillControlValues();
        void FillControlStatus();
    }
}
