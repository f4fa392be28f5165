/*
 * Row type for the cache of SMC settings files: one record per file, holding the device uid, setup
 * counter, modification time, location and install details. Create fills a record from a loaded
 * settings object. A null argument yields the default record, with zero ids and an empty location.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Sydeza.SelvoVel;
using Sydeza.SmcView.Extensions;

namespace Sydeza.SmcView.FindSettings
{
  class CachedSmcFileInfo
  {
    /// <summary>
    /// Database key. Create leaves it 0; when a changed file is rebuilt, the refresh copies the
    /// existing row's Uid onto the new record.
    /// </summary>
    [Key]
    public long Uid { get; set; }
    public long SmcUid { get; set; }

    public int SetupCount { get; set; }
    public DateTime Modified { get; set; }
    public string FileLocation { get; set; }

    public string SANumber { get; set; }
    public string SerialNumber { get; set; }
    public DateTime LastConnectedTime { get; set; }
    public bool LastestConfiguration { get; set; }

    public CachedSmcFileInfo()
    {
      Uid = 0;
      SmcUid = 0;
      SetupCount = 0;
      Modified = DateTime.MinValue;
      FileLocation = String.Empty;
    }


    public static CachedSmcFileInfo Create(ISMCSettings sets)
    {
      if (sets == null) return new CachedSmcFileInfo();

      var fileInfo = new CachedSmcFileInfo();
      fileInfo.SmcUid = sets.uid.Value64;
      fileInfo.SetupCount = (int)sets.getValue("SetupPacketCounter").Data;
      fileInfo.Modified = sets.FileModified;
      fileInfo.FileLocation = sets.FileLocation;
      fileInfo.SANumber = sets.SerialNumber;
      fileInfo.SANumber = sets.GetInstallInformation("InstNotesSANumber");
      // These casts throw if the stored Data is not of the expected type. The date is raised to at
      // least the SQL Server minimum through AtLeastMin.
      var dt = (DateTime)sets.getValue("LastConnectedDateTime").Data;
      fileInfo.LastConnectedTime = dt.AtLeastMin ();
      fileInfo.SerialNumber = (string)sets.getValue("InstNotesSMCSerialNumber").Data;
      fileInfo.LastestConfiguration = false;

      fileInfo.SetupCount = (int)sets.getValue("SetupPacketCounter").Data;

      return fileInfo;
    }
  }
}
