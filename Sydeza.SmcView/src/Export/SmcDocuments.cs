/*
 * Opens the input-wiring, power-wiring or overview PDF drawing on a new thread. This keeps writing
 * the file and starting the viewer off the calling thread. Each call creates its own
 * ExportDrawings and its own thread.
 */
using System.Threading;
using System.Windows.Forms;

namespace Sydeza.SmcView.Export
{
  public class SmcDocuments
  {

    public void ShowInputWiring ()
    {
      var export = new ExportDrawings (DrawingFile.Wiring);
      var thr = new Thread (export.Show);
      thr.Start ();
    }

    public void ShowPowerWiring()
    {
      var export = new ExportDrawings(DrawingFile.Power);
      var thr = new Thread(export.Show);
      thr.Start();
    }

    public void ShowOverView()
    {
      var export = new ExportDrawings(DrawingFile.OverView);
      var thr = new Thread(export.Show);
      thr.Start();
    }
  }
}
