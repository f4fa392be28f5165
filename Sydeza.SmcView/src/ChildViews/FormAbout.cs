/*
 * A fixed dialog with one label showing the title and version read from a new VersionInfo.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sydeza.SmcView.ChildViews
{
  /// <summary>
  /// Shows the program name and version.
  /// </summary>
  public class FormAbout : Form
  {
    public FormAbout()
    {
      var info = new VersionInfo();
      Text = "About " + info.AssemblyTitle;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      ClientSize = new Size(300, 100);
      // The label fills the client area and centres both lines, title above version.
      Controls.Add(new Label
      {
        Dock = DockStyle.Fill,
        TextAlign = ContentAlignment.MiddleCenter,
        Text = info.AssemblyTitle + "\nVersion " + info.AssemblyVersion
      });
    }
  }
}
