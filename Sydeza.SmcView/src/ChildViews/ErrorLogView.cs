using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonUtils;

namespace Sydeza.SmcView.ChildViews
{
  /// <summary>
  /// Shows the entries ErrorLogging has collected in this session, oldest first, as they stood
  /// when the window opened.
  /// </summary>
  public class ErrorLogView : Form
  {
    public ErrorLogView()
    {
      Text = "Error Log";
      ClientSize = new Size(700, 400);
      Controls.Add(new TextBox
      {
        Dock = DockStyle.Fill,
        Multiline = true,
        ReadOnly = true,
        WordWrap = false,
        ScrollBars = ScrollBars.Both,
        Lines = ErrorLogging.Log.ToArray().Select(item => item.Time + "  " + item.Text).ToArray()
      });
    }
  }
}
