namespace Sydeza.SmcView.FolderRepo
{
    /// <summary>
    /// The open dialog of Sydeza.SelvoVel.FolderRepositoryOpenView over the entries of a
    /// FolderSearch.
    /// </summary>
    public class FolderRepositoryOpenView : Sydeza.SelvoVel.FolderRepositoryOpenView
    {
        public FolderRepositoryOpenView(FolderSearch search)
            : base(search.RepositoryTable, search.colRepoId, search.RefreshRepository, search.GetPreviewForRepoID)
        {
        }
    }
}
