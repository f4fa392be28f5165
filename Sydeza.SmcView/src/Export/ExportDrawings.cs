/*
 * Writes one of several PDF drawings, embedded as resources, to a file beside the running
 * executable and opens it with the associated viewer. The constructor picks the resource bytes and
 * the file name from the DrawingFile value. Show calls SaveFileToExePath and starts the viewer
 * only when that write returned true.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using Sydeza.SmcView.Properties;
using CommonUtils;

namespace Sydeza.SmcView.Export
{
  public class ExportDrawings
  {
    byte[] FileData;
    String FileName;
        
    public ExportDrawings(DrawingFile value)
    {   
      // These defaults are used when value matches none of the cases below.
      var data = Resources.SMC_Assem_wiring;
      var name = "SMCIO.pdf";

      switch (value)
      {
        case DrawingFile.Wiring:
          data = Resources.SMC_Input_wiring;
          name = "SMC Input Wiring.pdf";
          break;
        case DrawingFile.Power:
          data = Resources.SMC_Power_wiring;
          name = "SMC Power Wiring.pdf";
          break;
        case DrawingFile.OverView:
          data = Resources.SMC_Assem_wiring;
          name = "SMC OverView.pdf";
          break;
      }

      // The target path is the executable's directory plus the chosen name, so each Show for the
      // same drawing rewrites the same file.
      var dir = Path.GetDirectoryName (Assembly.GetExecutingAssembly ().Location);
      FileName = dir + Path.DirectorySeparatorChar + name;
      FileData = data;
    }

    [PermissionSet (SecurityAction.LinkDemand, Name = "FullTrust")]
    public void Show()
    {
      if (SaveFileToExePath ())
      {
        try
        {
          // Process.Start opens the PDF with whatever application the shell associates with .pdf
          // files.
          Process.Start(FileName);
        }
        catch (Exception exception)
        {
          // A viewer that cannot be started (Win32Exception) is logged; other SystemException
          // types are rethrown.
          if (exception is SystemException && !(exception is System.ComponentModel.Win32Exception)) throw;
          ErrorLogging.Exception ("Failed to start " + FileName, exception);
        }
      }
    }

    private Boolean SaveFileToExePath ()
    {
      var result = false;

      byte[] data = FileData;
      String path = FileName;

      // Asserts write permission for just this path, so the write passes code access security
      // checks even when callers further up the stack lack that permission.
      var perm = new FileIOPermission (FileIOPermissionAccess.Write, path);
      perm.Assert ();

      try
      {
        File.WriteAllBytes (path, data);
        result = true;
      }
      catch (Exception exception)
      {
        // The listed I/O, argument and security failures are logged and leave result false, so
        // Show skips the viewer. Any other exception is rethrown.
        if (exception
            is ArgumentException || exception
            is ArgumentNullException || exception
            is PathTooLongException || exception
            is DirectoryNotFoundException || exception
            is IOException || exception
            is UnauthorizedAccessException || exception
            is FileNotFoundException || exception
            is NotSupportedException || exception
            is System.Security.SecurityException)
          ErrorLogging.Exception ("Export writing template {0}", exception);
        else
        {
          throw;
        }
      }
      return result;
    }

  }
}
