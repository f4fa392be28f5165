using System;
using System.Collections.Generic;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SelvoVel.SMCCodes
{
  /// <summary>
  /// storage of 1 install note 
  /// </summary>
  public class InstallNote
  {
    #region Constructors
    /// <summary>
    /// time will be Now, note will be a placeholder text
    /// </summary>
    public InstallNote()
    {
      this.Date = DateTime.Now;
      this.Note = "Type note here";
    }

    /// <summary>
    /// simple setting of backing variables
    /// </summary>
    /// <param name="dateTime"></param>
    /// <param name="p"></param>
    public InstallNote(DateTime dateTime, string p)
    {
      this.Date = dateTime;
      this.Note = p;
    }
    #endregion

    #region Properties
    /// <summary>
    /// date this note was written
    /// </summary>
    public DateTime Date { get; set; }

    /// <summary>
    /// this notes text
    /// </summary>
    public string Note { get; set; }
    #endregion
  }

  /// <summary>
  /// the complete and read/writeable set of installation notes
  /// </summary>
  public class InstallNoteRepository
  {
    /// <summary>
    /// key holding the number of notes
    /// </summary>
    public const string CountKey = "GeneralNotesCount";

    /// <summary>
    /// key of the legacy single note
    /// </summary>
    const string oldInstNotesKey = "InstNotesGeneralNotes";

    /// <summary>
    /// to base dynamic keys on
    /// </summary>
    /// <param name="n"></param>
    /// <returns></returns>
    public static string DateKey(int n)
    {
      // The invariant culture keeps the index digits the same on every machine. For example,
      // DateKey(3) is always "GeneralNotesDate3".
      return string.Format(System.Globalization.CultureInfo.InvariantCulture, "GeneralNotesDate{0}", n);
    }

    /// <summary>
    /// to base dynamic keys on
    /// </summary>
    /// <param name="n"></param>
    /// <returns></returns>
    public static string NoteKey(int n)
    {
      return string.Format(System.Globalization.CultureInfo.InvariantCulture, "GeneralNotesNote{0}", n);
    }

    #region Properties
    /// <summary>
    /// the notes held
    /// </summary>
    public IList<InstallNote> Notes
    {
      get
      {
        return notes;
      }
    }
    #endregion
    #region Construction

    public InstallNoteRepository(ISMCSettings sets)
    {
      // The repository writes straight into the caller's settings object and never disposes of it.
      this.settings = sets; // just keep a reference - don't take ownership
      this.notes = new List<InstallNote>();
    }
    #endregion

    #region IO

    public void Read()
    {
      // Read replaces the list. Any unsaved edits, and any list reference taken earlier through
      // Notes, are dropped.
      notes = new List<InstallNote>();

      // legacy note - reshape
      if (settings.DataContainsKey(oldInstNotesKey))
      {
        // The legacy value holds free text. When it parses as a date, that date is used. Otherwise
        // the note gets the current time, and the text is kept either way.
        var dummyNote = (string)settings.getValue(oldInstNotesKey).Data;
        // An empty legacy value means there is no note, which is also what Write leaves behind.
        if (dummyNote.Length > 0)
        {
          DateTime dateTimeOut = DateTime.Now;
          if (!DateTime.TryParse(dummyNote, out dateTimeOut))
          {
            dateTimeOut = DateTime.Now;
          }
          notes.Add(new InstallNote(dateTimeOut, dummyNote));
        }
      }

      //  number of notes undefined on old setups, so "0";
      int numNotes = (int)settings.getValue(InstallNoteRepository.CountKey).Data;

      for (int iNote = 0; iNote < numNotes; iNote++)
      {
        // An index is skipped unless both its date and its note are present. Because of this, the
        // list can end up shorter than the stored count.
        if (settings.DataContainsKey(InstallNoteRepository.DateKey(iNote)) && settings.DataContainsKey(InstallNoteRepository.NoteKey(iNote)))
        {
          var dateTimeOut = (DateTime)settings.getValue(InstallNoteRepository.DateKey(iNote)).Data;
          var noteOut = (string)settings.getValue(InstallNoteRepository.NoteKey(iNote)).Data;
          notes.Add(new InstallNote(dateTimeOut, noteOut));
        }
      }
    }

    public void Write()
    {
      // Notes are written to indexes 0 to Count-1. Keys at higher indexes from a longer earlier
      // list are not removed, but the new count stops Read from reaching them.
      for (int iNote = 0; iNote < this.notes.Count; iNote++)
      {
        settings.setValue(InstallNoteRepository.DateKey(iNote), new Metadata<DateTime>(this.notes[iNote].Date), localReason);
        settings.setValue(InstallNoteRepository.NoteKey(iNote), new Metadata<string>(this.notes[iNote].Note), localReason);
      }

      // The count is written after the notes, so every index below it has just been set.
      settings.setValue(InstallNoteRepository.CountKey, new Metadata<int>(this.notes.Count), localReason);

      // need to delete the old version because the new version is found.
      settings.setValue(InstallNoteRepository.oldInstNotesKey, new Metadata<string>(string.Empty), localReason);
    }
    #endregion // IO

    #region Data Members
    private List<InstallNote> notes;
    private ISMCSettings settings;

    private UpdateReason localReason = UpdateReason.Gui;
    #endregion
  }
}
