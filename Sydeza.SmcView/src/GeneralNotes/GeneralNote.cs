/*
 * Entity for one stored note. Uid is the key and SMCUid ties the note to a settings record's uid
 * as text. The constructor sets every string to empty and both times to the current local time.
 */
using System;
using System.Data.Entity;
using System.ComponentModel.DataAnnotations;

namespace Sydeza.SmcView.GeneralNotes
{
    public class GeneralNote
    {
        [Key]
        public long Uid { get; set; }
        public string SMCUid { get; set; }
        public string CreateUser { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime ModifiedTime { get; set; }
        public string ModifiedUser { get; set; }
        public string NoteText { get; set; }
        public GeneralNote()
        {
            SMCUid = string.Empty;
            CreateUser = string.Empty;
            CreateTime = DateTime.Now;
            ModifiedTime = DateTime.Now;
            ModifiedUser = string.Empty;
            NoteText = string.Empty;
        }
    }
}
