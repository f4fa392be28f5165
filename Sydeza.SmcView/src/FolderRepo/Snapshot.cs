/*
 * Declares a public Snapshot class whose only member is an empty parameterless constructor.
 */
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SmcView.FolderRepo
{
  public class Snapshot
  {
    public Snapshot ()
    {
    }
  }
}
