#if DEBUG
namespace Sydeza.SmcView.GeneralNotes
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Query for general notes by uid
    /// </summary>
    public class NoteQuery : INoteQuery
    {
        public NoteQuery(string uid) { this.uid = uid; }
        public string uid { get; set; }
    }

    public class GeneralNoteRepositoryTest : IGeneralNotesRepository
    {
        private List<GeneralNote> notes = new List<GeneralNote>();

        public void Add(GeneralNote note)
        {
            notes.Add(note);
        }

        public void SubmitQuery(INoteQuery query)
        {
            OnResultsAvaliable(new EventArgs());
        }

        public event EventHandler<EventArgs> ResultsAvaliable;

        protected virtual void OnResultsAvaliable(EventArgs e)
        {
            EventHandler<EventArgs> handler = ResultsAvaliable;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public IList<GeneralNote> Results { get { return notes; } }
    }

    public class ReturnEventArgs<T> : EventArgs
    {
        private T val;
        public T result { get { return this.val; } }

        public ReturnEventArgs(T val)
        {
            this.val = val;
        }
    } 
}
#endif
