/*
 * Form contract bound to one ISMCSettings, with separate fill and update steps and a SelfChange
 * flag.
 */
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.Communication;
using Sydeza.SmcView.SettingViews;

namespace Sydeza.SmcView
{
    interface ISMCSettingsForm
    {
        void FillControls();
        void UpdateControls();

        void MyClose();


        ISMCSettings Settings { get; }
        bool SelfChange { get; }

    }
}
