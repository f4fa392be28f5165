/*
 * Notes repository contract: notes are added, a query carrying a uid string is submitted, and
 * ResultsAvaliable signals that Results can be read.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Principal;

namespace Sydeza.SmcView.GeneralNotes
{
    public interface IGeneralNotesRepository
    {
        void Add(GeneralNote note);
        void SubmitQuery(INoteQuery query);
        event EventHandler<EventArgs> ResultsAvaliable;
        IList<GeneralNote> Results { get; }
    }


    public interface INoteQuery
    {
        string uid { get; }
    }
}
