/*
 * Event data type carrying nothing beyond the base EventArgs.
 */
using System;
namespace Sydeza.SelvoVel {
    public class InputEventArgs : EventArgs {
        public InputEventArgs() {

        }
    }
}
