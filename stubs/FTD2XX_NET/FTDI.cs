// Stand-in for the FTDI USB driver wrapper FTD2XX_NET (a device driver, not available here).
// It has only the members the programs call, and it tunnels the device's bytes over TCP to the
// SMC controller simulator. The environment variable FTD2XX_SIM gives the simulator as
// "127.0.0.1:PORT" (loopback only); then one device, serial number "FTSIM001", is reported.
// Without the variable, or with an address that is not loopback, no device is reported.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS
        {
            FT_OK,
            FT_INVALID_HANDLE,
            FT_DEVICE_NOT_FOUND,
            FT_DEVICE_NOT_OPENED,
            FT_IO_ERROR,
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
        }

        public class FT_DATA_BITS
        {
            public const byte FT_BITS_8 = 8;
        }

        public class FT_STOP_BITS
        {
            public const byte FT_STOP_BITS_1 = 0;
        }

        public class FT_PARITY
        {
            public const byte FT_PARITY_NONE = 0;
        }

        public class FT_FLOW_CONTROL
        {
            public const ushort FT_FLOW_NONE = 0;
        }

        private const string SimSerialNumber = "FTSIM001";
        private TcpClient client;

        private static IPEndPoint SimEndPoint
        {
            get
            {
                string sim = Environment.GetEnvironmentVariable("FTD2XX_SIM");
                if (string.IsNullOrEmpty(sim))
                    return null;
                string[] parts = sim.Split(':');
                IPAddress address;
                int port;
                if (parts.Length != 2 || !IPAddress.TryParse(parts[0], out address) || !IPAddress.IsLoopback(address)
                    || !int.TryParse(parts[1], out port) || port < 1 || port > 65535)
                    return null;
                return new IPEndPoint(address, port);
            }
        }

        public bool IsOpen
        {
            get { return client != null && client.Connected; }
        }

        public FT_STATUS GetNumberOfDevices(ref uint devcount)
        {
            devcount = SimEndPoint == null ? 0u : 1u;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            if (SimEndPoint == null)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            if (devicelist.Length > 0)
                devicelist[0] = new FT_DEVICE_INFO_NODE() { SerialNumber = SimSerialNumber };
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            IPEndPoint endPoint = SimEndPoint;
            if (endPoint == null || serialnumber != SimSerialNumber)
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            Close();
            try
            {
                client = new TcpClient();
                client.Connect(endPoint);
            }
            catch (SocketException)
            {
                Close();
                return FT_STATUS.FT_DEVICE_NOT_OPENED;
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// The settings of the serial line have no meaning over TCP: they only need an open device.
        /// </summary>
        public FT_STATUS SetBaudRate(uint BaudRate)
        {
            return OpenStatus;
        }

        public FT_STATUS SetDataCharacteristics(byte DataBits, byte StopBits, byte Parity)
        {
            return OpenStatus;
        }

        public FT_STATUS SetFlowControl(ushort FlowControl, byte Xon, byte Xoff)
        {
            return OpenStatus;
        }

        public FT_STATUS SetRTS(bool Enable)
        {
            return OpenStatus;
        }

        public FT_STATUS SetDTR(bool Enable)
        {
            return OpenStatus;
        }

        public FT_STATUS SetTimeouts(uint ReadTimeout, uint WriteTimeout)
        {
            if (!IsOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            client.ReceiveTimeout = (int)ReadTimeout;
            client.SendTimeout = (int)WriteTimeout;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS Write(byte[] dataBuffer, int numBytesToWrite, ref uint numBytesWritten)
        {
            numBytesWritten = 0;
            if (!IsOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            try
            {
                client.GetStream().Write(dataBuffer, 0, numBytesToWrite);
            }
            catch (IOException)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
            numBytesWritten = (uint)numBytesToWrite;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// A connection closed by the simulator reads as an I/O error, like an unplugged device.
        /// </summary>
        public FT_STATUS GetRxBytesAvailable(ref uint RxQueue)
        {
            RxQueue = 0;
            if (!IsOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            try
            {
                Socket socket = client.Client;
                if (socket.Poll(0, SelectMode.SelectRead) && socket.Available == 0)
                    return FT_STATUS.FT_IO_ERROR;
                RxQueue = (uint)socket.Available;
            }
            catch (SocketException)
            {
                return FT_STATUS.FT_IO_ERROR;
            }
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// Reads numBytesToRead bytes, or fewer when the read timeout passes first.
        /// </summary>
        public FT_STATUS Read(byte[] dataBuffer, uint numBytesToRead, ref uint numBytesRead)
        {
            numBytesRead = 0;
            if (!IsOpen)
                return FT_STATUS.FT_INVALID_HANDLE;
            try
            {
                while (numBytesRead < numBytesToRead)
                {
                    int n = client.GetStream().Read(dataBuffer, (int)numBytesRead, (int)(numBytesToRead - numBytesRead));
                    if (n == 0)
                        return FT_STATUS.FT_IO_ERROR;
                    numBytesRead += (uint)n;
                }
            }
            catch (IOException)
            {
                // The read timeout ends the read with the bytes received so far.
            }
            return FT_STATUS.FT_OK;
        }

        private FT_STATUS OpenStatus
        {
            get { return IsOpen ? FT_STATUS.FT_OK : FT_STATUS.FT_INVALID_HANDLE; }
        }
    }
}
