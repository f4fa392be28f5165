/*
 * Creates one shared GeneralNoteRepositoryDB on the first read of Repository and returns that same
 * instance on every later read.
 */
using Sydeza.SmcView.Properties;


namespace Sydeza.SmcView.GeneralNotes
{
    public class GeneralNoteRepositoryFactory
    {
        static IGeneralNotesRepository repo;
        public static IGeneralNotesRepository Repository
        {
            get 
            {


                    if (repo == null) repo = new GeneralNoteRepositoryDB();
                    return repo;
            }
        }
    }
}
