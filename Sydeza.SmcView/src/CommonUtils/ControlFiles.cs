/*
 * Two plain value structs: one holds a pair of ArrayLists, one for captions and one for commands,
 * and the other holds a file type's command list, extension, names, content type and icon.
 */
using System;
using Sydeza.SelvoVel.DoorController;
using Sydeza.SelvoVel.SMCCodes;



namespace CommonUtils
{
    internal struct CommandList
    {
        public System.Collections.ArrayList Captions;
        public System.Collections.ArrayList Commands;
    }


    internal struct FileType
    {
        public CommandList Commands;
        public String Extension;
        public String ProperName;
        public String FullName;
        public String ContentType;
        public String IconPath;
        public short IconIndex;
    }
}
