/*
 * Delegate type for sending one setup command with its change kind and a single byte value.
 */
using System;
using Sydeza.SelvoVel.Communication;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel.SMCCodes;

using Sydeza.SelvoVel;
using System.Windows.Forms;

namespace Sydeza.SmcView
{
    delegate void SendSetOneValue(CodeSetupOneCmd cmd, CodeSetupOneChange chg, Byte val);
}
