/*
 * Exports an SMC's fault records to a CSV file the user chooses, then opens the result. ExportFrom
 * asks for a filename with the uid as the default and checks the path with CheckWriteToFilename.
 * It then writes a header and one row per fault record, and calls Show to launch the file.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using CommonUtils;

namespace Sydeza.SmcView.Export
{
  class ExportFaults
  {
    public void ExportFrom(ISMCSettings settings)
    {
      // The export runs only when FaultCount is greater than 1. With zero or one fault nothing
      // happens and no dialog appears.
      if (settings.FaultCount > 1)
      {
        var uid = "" + settings.uid;
        var filename = AskForFilename(uid);
        // AskForFilename returns an empty string when the dialog is not confirmed with OK.
        if (filename.Length<1) return;
        
        if (!CheckWriteToFilename (filename)) return;

        var fileInfo = new FileInfo(filename);
        using (var file = fileInfo.CreateText())
        {
          file.WriteLine ("Date Time,Fault,Case Temp,Ambient Temperature");

          foreach (var record in settings.FaultRecords)
          {
            // Each row holds the timestamp in round-trip "o" format, the fault code's string form,
            // and the two temperatures formatted with the invariant culture.
            file.WriteLine (string.Format (CultureInfo.InvariantCulture,
              "{0},{1},{2},{3}",
              record.DateTime.ToString ("o"),
              record.FaultCode.ToString (), 
              record.CaseTemp,
              record.AmbTemp));
          }
          
        }

       Show(filename);

      }
    }

    private string AskForFilename(string defaultFilename)
    {
      var saveFile = new SaveFileDialog();

      saveFile.DefaultExt = "csv";
      saveFile.Filter = "CSV file (*.csv)|*.csv";
      saveFile.AddExtension = true;
      saveFile.RestoreDirectory = true;
      saveFile.OverwritePrompt = true;
      saveFile.FileName = defaultFilename;

      // ExportsFolder becomes the dialog's starting folder only if it exists; otherwise the dialog
      // keeps its default location.
      var sv = new SmcViewSettings();
      if (Directory.Exists(sv.ExportsFolder))
      {
        saveFile.InitialDirectory = sv.ExportsFolder;
      }

      if (saveFile.ShowDialog() == DialogResult.OK)
      {
        return saveFile.FileName;
      }
      return String.Empty;
    }

    bool CheckWriteToFilename(string filename)
    {
      bool usable;
      
      try
      {
        // Constructing a FileInfo checks the path string without opening the file. Only the
        // access-denied and too-long-path cases are caught and turned into false; other exceptions
        // propagate.
        var outputfile = new FileInfo(filename);
        usable = true;
      }
      catch (UnauthorizedAccessException e)
      {
        ErrorLogging.Write("Faults export {0}", e);
        usable = false;
      }
      catch (PathTooLongException pe)
      {
        ErrorLogging.Write("Faults export {0}", pe);
        usable = false;
      }
      return usable;
    }

    /// <summary>
    /// Launches the file with its associated application. The three caught exception types are
    /// logged and swallowed, so a failed launch leaves the written CSV in place.
    /// </summary>
    internal void Show(string filename)
    {
      try
      {
        Process.Start(filename);
      }
      catch (FileNotFoundException fnfe)
      {
        ErrorLogging.Exception("fault export start {0} {1}" + filename, fnfe);
      }
      catch (ObjectDisposedException ode)
      {
        ErrorLogging.Exception("fault export start {0} {1}" + filename, ode);
      }
      catch (Win32Exception w3e)
      {
        ErrorLogging.Exception("fault export start {0} {1}" + filename, w3e);
      }
    }
  }
}
