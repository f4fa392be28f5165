/*
 * Exports a sequence of continuous-data records to a CSV file chosen through a save dialog, writes
 * a PNG of the ZedGraph master pane beside it, and opens the CSV with its associated program.
 * DoExport drives the flow. The dialog picks the path, and CheapExport writes the CSV first and
 * tries the image only if the CSV step returned true. TryToShow then launches the file only when
 * CheapExport succeeds. The CSV starts with a block of SETTINGS rows read from the settings
 * object, then a state legend and a column header, followed by one row per record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;
using CommonUtils;
using ZedGraph;

namespace Sydeza.SmcView.Export
{
  internal class ContDataExport
  {
    ISMCSettings settings;
    MasterPane master;
    /// <summary>
    /// Records to export. The two-argument constructor turns settings.ContTwoData into a list at
    /// construction, so items added to that source later are not exported. The three-argument
    /// constructor keeps the caller's sequence and enumerates it at export time.
    /// </summary>
    IEnumerable<Cdt> enumerable;

    public ContDataExport (ISMCSettings settings, MasterPane master)
    {
      this.settings = settings;
      enumerable = settings.ContTwoData.ToList ();
      this.master = master;
    }

    public ContDataExport(ISMCSettings settings, IEnumerable<Cdt> enumerable,  MasterPane master)
    {
      this.settings = settings;
      this.enumerable = enumerable;
      this.master = master;
    }

    public void DoExport()
    {
      var saveFile = new SaveFileDialog();

      saveFile.DefaultExt = "csv";
      saveFile.Filter = "CSV file (*.csv)|*.csv";
      saveFile.AddExtension = true;
      saveFile.RestoreDirectory = true;
      saveFile.OverwritePrompt = true;
      // The default name is the uid's string form, a space, and the local time as yyMMdd HHmmss.
      // The dialog appends .csv because AddExtension is set.
      saveFile.FileName = "" + settings.uid + DateTime.Now.ToString(" yyMMdd HHmmss");

      if (saveFile.ShowDialog() == DialogResult.OK)
      {
        var FileLocation = saveFile.FileName;
        // The viewer is launched only when CheapExport returns true. CheapExport returns true once
        // the CSV is written, whatever the PNG save reports.
        if (CheapExport(FileLocation))
        {
          TryToShow (FileLocation);
        }
      }

    }

    /// <summary>
    /// Opens the file with the shell's associated application through Process.Start. A
    /// Win32Exception, such as when no application is associated, is logged and yields false
    /// instead of propagating.
    /// </summary>
    private bool TryToShow (string filename)
    {
      var worked = false;
      try
      {
        Process.Start (filename);
        worked = true;
      }
      catch (Win32Exception w32E)
      {
        ErrorLogging.Write ("View Last {0}", w32E);
      }
      return worked;
    }

    private string getKeyNameValuePair(string key)
    {
      var sg = settings;
      var value = sg.getValue (key);
      // If a value's Data converts to 250, this produces a row like SETTINGS,CasMvtOpenSpeed,250.
      // Convert.ToInt32 uses the invariant culture and throws if Data cannot become an Int32, and
      // that exception leaves the whole export.
      return String.Format (CultureInfo.InvariantCulture, "SETTINGS,{0},{1}", key, Convert.ToInt32(value.Data, CultureInfo.InvariantCulture));
    }

    bool CheapExport(string FileLocation)
    {
      if (ExportCsvData (FileLocation))
      {
        ExportPngImage (FileLocation);
      }
      else return false;

      return true;
    }

    bool ExportPngImage(string FileLocation)
    {
      var writtenOkay = false;

      Bitmap bitmap = master.GetImage();

      try
      {
        // Derives the image path from the CSV path by replacing ".csv" with ".png", so
        // C:\out\run.csv becomes C:\out\run.png.
        var filenameSuggestion = FileLocation.Replace(".csv", ".png");
        
        bitmap.Save (filenameSuggestion, ImageFormat.Png);
        writtenOkay = true;
      }
      catch (ExternalException e)
      {
        ErrorLogging.Write("Save graph image {0} failed", e);
      }
      return writtenOkay;
    }

    bool ExportCsvData (string FileLocation)
    {
      var success = false;
      var fileInfo = new FileInfo(FileLocation);
      // CreateText creates or truncates the file for UTF-8 text. Exceptions from opening or
      // writing are not caught here and propagate up through DoExport.
      using (StreamWriter file = fileInfo.CreateText())
      {
        file.WriteLine (getKeyNameValuePair ("CasMvtOpenAcceleration"));
        file.WriteLine (getKeyNameValuePair ("CasMvtOpenCreepDistance"));
        file.WriteLine (getKeyNameValuePair ("CasMvtOpenDeceleration"));
        file.WriteLine (getKeyNameValuePair ("CasMvtOpenSoftLimit"));
        file.WriteLine (getKeyNameValuePair ("CasMvtOpenSpeed"));
        file.WriteLine (getKeyNameValuePair ("CasMvtOpenTime"));
        file.WriteLine (getKeyNameValuePair ("CasMvtPercentageOpen"));
        file.WriteLine (getKeyNameValuePair ("CasMvtCloseAcceleration"));
        file.WriteLine (getKeyNameValuePair ("CasMvtCloseCreepDistance"));
        file.WriteLine (getKeyNameValuePair ("CasMvtCloseDeceleration"));
        file.WriteLine (getKeyNameValuePair ("CasMvtCloseSoftLimit"));
        file.WriteLine (getKeyNameValuePair ("CasMvtCloseSpeed"));
        file.WriteLine (getKeyNameValuePair ("CasMvtCrashCurrent"));
        file.WriteLine (getKeyNameValuePair ("CasMvtLearnForce"));
        file.WriteLine (getKeyNameValuePair ("CasMvtHighLimit"));
        file.WriteLine (getKeyNameValuePair ("CascadeMinimumPWM"));
        file.WriteLine (getKeyNameValuePair ("CascadeMinimumIref"));
        file.WriteLine (getKeyNameValuePair ("CascadeMaxSpeed"));
        file.WriteLine (getKeyNameValuePair ("CascadeMinSpeed"));
        file.WriteLine (getKeyNameValuePair ("CascadeMinimumIref"));
        // Legend row mapping the numeric values of the State column to their meanings.
        file.WriteLine ("State,0=Coast,1=Open,2=Close,3=Stopped,4=Locked");

        file.WriteLine (
          "Counter,Position,MotorSpeed,MotorImeas,MotorVoltage,MotorPWM,BrakePWM,CurrentPWM,State,BEMF,Obstacle");

        // Each record becomes one row in the same column order as the header above. The invariant
        // culture keeps decimal points as periods, so number formatting cannot add commas that
        // would split fields.
        foreach (var item in enumerable)
        {
          file.WriteLine (
            string.Format (CultureInfo.InvariantCulture,
              "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
              item.Counter, item.Position, item.MotorSpeed, item.MotorImeas, item.MotorVoltage,
              item.MotorPWM, item.BrakePWM, item.CurrentPWM, item.State,
              item.Bemf,
              item.Obstacle
            )
            );
        }
        // success is set only after every row has been written, so any exception in the loop skips
        // it.
        success = true;
      }
      return success;
    }
  }
}
