/*
 * Pairs an ICommunicate instance with a name, holding no logic itself.
 */
using Sydeza.SelvoVel.Communication;
using Newtonsoft.Json;


namespace Sydeza.SmcView
{
    public class CommsDevice
    {
        public ICommunicate comms;
        public string Name;

        

    }
}
