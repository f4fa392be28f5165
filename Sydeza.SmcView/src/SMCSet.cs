/*
 * Holds one settings object together with the tab page and settings view that show it; all three
 * are supplied at construction and can be replaced through their setters.
 */
using Sydeza.SelvoVel;
using Sydeza.SmcView.SettingViews;
using System.Windows.Forms;

namespace Sydeza.SmcView
{
    public class SMCSet
    {
        public SMCSet(ISMCSettings x, TabPage newPage, SMCSettingsView nv)
        {
            Settings = x;
            Tab = newPage;
            View = nv;
        }

        public ISMCSettings Settings { get; set; }
        public TabPage Tab { get; set; }
        public SMCSettingsView View { get; set; }
    }
}
