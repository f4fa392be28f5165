using System;
using System.Drawing;
using System.Windows.Forms;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SmcView.GeneralNotes;

namespace Sydeza.SmcView.ChildViews
{
  /// <summary>
  /// Lists the general notes of the unit being looked at and adds new ones under the service name.
  /// The list is filled when the shared repository reports its query results.
  /// </summary>
  public class NotesView : Form
  {
    private IGeneralNotesRepository repo = GeneralNoteRepositoryFactory.Repository;
    private string uid = string.Empty;
    private ListView listViewNotes;
    private TextBox textBoxNote;

    public NotesView()
    {
      Text = "Notes";
      ClientSize = new Size(600, 400);
      listViewNotes = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
      listViewNotes.Columns.Add("Time", 130);
      listViewNotes.Columns.Add("User", 100);
      listViewNotes.Columns.Add("Note", 350);
      textBoxNote = new TextBox { Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };
      var buttonAdd = new Button { Text = "Add", Dock = DockStyle.Right };
      buttonAdd.Click += buttonAdd_Click;
      var panelAdd = new Panel { Dock = DockStyle.Bottom, Height = 60 };
      panelAdd.Controls.Add(textBoxNote);
      panelAdd.Controls.Add(buttonAdd);
      Controls.Add(listViewNotes);
      Controls.Add(panelAdd);
      repo.ResultsAvaliable += repo_ResultsAvaliable;
      FormClosed += (s, e) => repo.ResultsAvaliable -= repo_ResultsAvaliable;
    }

    /// <summary>
    /// Shows the notes of this unit once the query completes.
    /// </summary>
    public void LookingAt(SMCUniqueID smcUid)
    {
      uid = smcUid.ToString();
      Text = "Notes " + uid;
      repo.SubmitQuery(new NoteQuery(uid));
    }

    /// <summary>
    /// The note is stored at once; a new query then brings it into the list.
    /// </summary>
    private void buttonAdd_Click(object sender, EventArgs e)
    {
      ISmcViewSettings svrSettings = new SmcViewSettings();
      svrSettings.Load();
      repo.Add(new GeneralNote
      {
        SMCUid = uid,
        CreateUser = svrSettings.ServiceName,
        CreateTime = DateTime.Now,
        NoteText = textBoxNote.Text
      });
      textBoxNote.Clear();
      repo.SubmitQuery(new NoteQuery(uid));
    }

    private void repo_ResultsAvaliable(object sender, EventArgs e)
    {
      listViewNotes.BeginUpdate();
      listViewNotes.Items.Clear();
      foreach (var note in repo.Results)
        listViewNotes.Items.Add(new ListViewItem(new[] { note.CreateTime.ToString("g"), note.CreateUser, note.NoteText }));
      listViewNotes.EndUpdate();
    }
  }
}
