/*
 * Pairs a one-byte expiry mode with an unsigned 16-bit expiry time, 0 to 65535.
 */
using System;
using Sydeza.SelvoVel.Communication;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SelvoVel.DoorController;
namespace Sydeza.SelvoVel
{
    public struct ExpiryModeStruct
    {
        public Byte ExpiryMode;
        public UInt16 ExpiryTime;
    }
}
