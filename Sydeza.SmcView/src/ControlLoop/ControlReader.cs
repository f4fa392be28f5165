/*
 * Polls an FTDI USB-serial device from a one-shot System.Threading.Timer, which each tick must
 * re-arm through SetPoll. A tick either configures the port or, once the port is configured and
 * open, drains the receive buffer. Configuring closes any open handle, opens the first listed
 * device by serial number and sets 200000 baud, 8 data bits, 1 stop bit, no parity and no flow
 * control. A failed read clears portConfigured, so a later tick configures again, and a failed
 * configure retries after a second. The portConfigured flag and ftStatus are shared between the
 * timer callback and these helpers.
 */
using Sydeza.SelvoVel.SMCCodes;
using CommonUtils;
using FTD2XX_NET;
using System;
using System.Threading;
namespace Sydeza.SmcView.ControlLoop
{
  public partial class ControlLoopReader : IDisposable
  {

    /// <summary>
    /// Created with period Timeout.Infinite, so it fires once per arming and ticks again only when
    /// SetPoll re-arms it.
    /// </summary>
    private Timer mainFTDITimer;

    private TimerCallback ftdiCB;
    /// <summary>
    /// Chooses what a tick does: configure when false, read when true. ConfigurePort sets it and a
    /// failed read clears it.
    /// </summary>
    bool portConfigured;
    
    /// <summary>
    /// While this is below 1, ConfigurePort opens nothing and retries after 1000 ms.
    /// </summary>
    private uint ftdiDeviceCount = 0;
    /// <summary>
    /// Status of the latest driver call; each call overwrites it, so it always reflects the last
    /// step only.
    /// </summary>
    private FTDI.FT_STATUS ftStatus = FTDI.FT_STATUS.FT_OK;
    FTDI myFtdiDevice = new FTDI();
    /// <summary>
    /// Holds the list of ftdi devices.
    /// </summary>
    public FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[0];
    int pollTime = 50;
    private bool disposed = false;
    #region Constructor/Destructor/Dispose Pattern
    /// <summary>
    /// Creates an instance of the control reader.
    /// </summary>
    public ControlLoopReader()
    {
      portConfigured = false;

    }

    private void setupMainSerialTimer()
    {

      ftdiCB = new TimerCallback(processFTDITimer);
      // The timer is first due after pollTime (50 ms), but the SetPoll(100) below re-arms it at
      // once, so the first tick comes about 100 ms after setup.
      mainFTDITimer = new Timer(ftdiCB, this, pollTime, Timeout.Infinite);
      SetPoll(100);
    }

    private void SetPoll(int ms)
    {
      try
      {
        // The null-conditional skips a timer that Dispose has already released and nulled; the
        // catch covers a timer disposed by another thread after the field was read.
        mainFTDITimer?.Change(ms, Timeout.Infinite);
      }
      catch (ObjectDisposedException)
      {
      }
    }

    private void processFTDITimer(Object obj)
    {


      // Pool threads are reused, so the name is set only while the thread has none.
      if (Thread.CurrentThread.Name == null)
      {
        Thread.CurrentThread.Name = "controlLoopReader";
      }

      // A configured port whose handle is not open gets neither branch, and then no SetPoll runs
      // to re-arm the timer.
      if (!portConfigured)
      {


        ConfigurePort();

      }
      else if(myFtdiDevice.IsOpen)
      {
        PortReadData();
        // Runs even after a failed read, so the reconfigure that the failure asks for starts about
        // 25 ms later.
        SetPoll(25);
      }
    }

    /// <summary>
    /// Takes every byte waiting in the device's receive buffer; nothing in this class decodes
    /// them yet. A failed call makes the next tick configure the port again.
    /// </summary>
    private void PortReadData()
    {
      uint numBytesAvailable = 0;
      ftStatus = myFtdiDevice.GetRxBytesAvailable(ref numBytesAvailable);
      if (ftStatus == FTDI.FT_STATUS.FT_OK)
      {
        // Sized to the count the driver reported; bytes that arrive after that count are left for
        // the next tick.
        byte[] readBytes = new byte[numBytesAvailable];
        uint numBytesRead = 0;
        ftStatus = myFtdiDevice.Read(readBytes, numBytesAvailable, ref numBytesRead);
      }
      // Catches a failure from either call: a failed GetRxBytesAvailable skips the read and falls
      // straight through to here.
      if (ftStatus != FTDI.FT_STATUS.FT_OK)
      {
        ErrorLogging.Write("(error " + ftStatus.ToString() + ")");
        portConfigured = false;
      }
    }



    private void ConfigurePort()
    {


      // Closing first means a reconfigure after a read error reopens the device from a fresh
      // handle.
      if (myFtdiDevice.IsOpen)
      {
        ftStatus = myFtdiDevice.Close();
      }

      portConfigured = false;
      if (ftdiDeviceCount < 1)
      {
        SetPoll(1000);
      }
      else
      {


        // Takes the first listed device.
        var mydevice = ftdiDeviceList[0];
        ftStatus = myFtdiDevice.OpenBySerialNumber(mydevice.SerialNumber);



        if (ftStatus != FTDI.FT_STATUS.FT_OK)
        {
          SetPoll(1000);
        }
        else
        {

          ftStatus = myFtdiDevice.SetBaudRate(200000);
          ftStatus = myFtdiDevice.SetDataCharacteristics(FTDI.FT_DATA_BITS.FT_BITS_8, FTDI.FT_STOP_BITS.FT_STOP_BITS_1, FTDI.FT_PARITY.FT_PARITY_NONE);

          ftStatus = myFtdiDevice.SetFlowControl(FTDI.FT_FLOW_CONTROL.FT_FLOW_NONE, 0x11, 0x13);
          ftStatus = myFtdiDevice.SetTimeouts(500, 0);

          // Only the SetTimeouts status decides here, because each earlier setup call's status was
          // overwritten before this test.
          if (ftStatus != FTDI.FT_STATUS.FT_OK)
          {
            ErrorLogging.Write("(error " + ftStatus.ToString() + ")");
            SetPoll(1000);
          }
          else
          {
            portConfigured = true;
            // A successful configure leads to the first read 100 ms later, and then to reads every
            // 25 ms.
            SetPoll(100);
          }
        }
      }

    }

    #region dispose

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only the timer is released. The FTDI handle is left open; a callback already running finds
    /// the timer gone in SetPoll and stops.
    /// </summary>
    protected void Dispose(bool disposing)
    {
      if (!disposed)
      {
        if (disposing)
        {
          if (mainFTDITimer != null)
          {
            mainFTDITimer.Dispose();
            mainFTDITimer = null;

          }


        }
      }
      // This is set outside the test, so a finalizer call, which releases nothing, still makes any
      // later Dispose() a no-op.
      disposed = true;
    }
    #endregion

    ~ControlLoopReader()
    {
      Dispose(false);
    }

    #endregion
  }

  /// <summary>
  /// Mutable record of motion readings with no logic of its own; every property starts at zero.
  /// </summary>
  public class CLMotionData
  {

    public byte State { get; set; }
    public int Position { get; set; }
    public byte MotorPWM { get; set; }

    public ushort MotorSpeed { get; set; }

    public ushort MotorImeas { get; set; }

    public ushort MotorVoltage { get; set; }

    public byte Count { get; set; }

    public float BrakePWM { get; set; }

    public float CurrentPWM { get; set; }

    public CLMotionData()
    {
    }
  }
}
