/*
 * Settings whose SMCData starts empty, can drop per-device fields, and exposes SMCData itself for
 * direct editing.
 */
using System.Collections.Generic;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel
{
    public class SMCSettingsTemplate : SMCSettingsBase
    {
        public SMCSettingsTemplate()
        {
            SMCData.Clear();
        }

        /// <summary>
        /// Absent keys are skipped, so repeated calls change nothing further.
        /// </summary>
        public void RemoveUnique()
        {
            string[] uniqueFields = { "UniqueID", "InstNotesSMCSerialNumber" };
            foreach (string uf in uniqueFields)
            {
                if (SMCData.ContainsKey(uf))
                {
                    SMCData.Remove(uf);
                }
            }
        }

        public Dictionary<string, IMetadata> SmcData { get { return SMCData; } }
    }
}
