using System.IO;
using Sydeza.SmcView.Properties;

namespace Sydeza.SmcView.Export
{
  /// <summary>
  /// Hands the user the controller firmware that is built into the program.
  /// </summary>
  public class SmcSupportFiles
  {
    /// <summary>
    /// Writes the firmware file to the exports folder and opens that folder.
    /// </summary>
    public void ShowMot()
    {
      var folder = new SmcViewSettings().ExportsFolder;
      File.WriteAllBytes(Path.Combine(folder, "SMC_V2_2_15_514.mot"), Resources.SMC_V2_2_15_514);
      SystemRun.SafeStart(folder);
    }
  }
}
