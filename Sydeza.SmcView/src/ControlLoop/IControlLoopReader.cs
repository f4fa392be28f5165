/*
 * Interface made only of two events, one for received data and one for port status changes.
 */
using System;
using System.IO.Ports;





namespace Sydeza.SmcView.ControlLoop
{
    public interface IControlLoopReader
    {

        event EventHandler<EventArgs> DataReceived;
        event EventHandler<EventArgs> PortStatusChanged;
    }

}
