/*
 * Starts the program: it sets the Windows Forms rendering defaults, builds a serial communicator,
 * a door control that uses it and a communication watcher, then runs a message loop that has no
 * main form.
 */
using System;
using System.Linq;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel.Communication;

namespace Sydeza.SelvoVel
{
    internal static class Program
    {
        /// <summary>
        /// STAThread gives the main thread the single-threaded apartment that Windows Forms needs
        /// for the clipboard, drag-and-drop and the common dialogs.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            PreMain();
        }

        private static void PreMain()
        {
            // These calls repeat what Main has already done. SetCompatibleTextRenderingDefault
            // must run before the first window is created, or it throws InvalidOperationException.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Create a communicator
            ICommunicate comms = new SerialCommunicator();
            comms.PingConnected = true;
        // Create the door control. When the DoorControl is created it Requests Port activity
            //from the communicator
            DoorControl doornControl = new DoorControl();
            doornControl.comms = comms;

            // Create Reconnector
            CommunicationWatcher reconnector = new CommunicationWatcher();

            // Run with no form keeps the message loop going until Application.Exit is called, so
            // closing a window does not end the program by itself.
            System.Windows.Forms.Application.Run();
        }

        private static void localtest()
        {
            ushort x = Convert.ToUInt16("14", 10);
            byte[] Num = new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 1, 2, 3, 4, 5 };
            byte[] bits = new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 0, 1, 2, 3, 4, 5 };
            bool temp = codeTrueFalse(bits[0]);
            temp = ((x & (1 << 0)) == 0) ? temp : !temp;
            for (byte i = 0; i < Num[0]; i++)
            {
                bool tempint = codeTrueFalse(bits[i]);
                tempint = ((x & (1 << i)) == 0) ? tempint : !tempint;
                switch (Num[i])
                {
                    case 1:       // OR
                        temp |= tempint;
                        break;

                    case 2:       // AND
                        temp &= tempint;
                        break;

                    case 3:       // X-OR
                        temp ^= tempint;
                        break;

                    case 4:       // NAND
                        temp = !(temp & tempint);
                        break;
                }
            }
        }

        private static bool codeTrueFalse(byte x)
        {
            return true;
        }

    }
}
