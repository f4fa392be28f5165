/*
 * Gives a tool-strip button press and release events, with a caller-set SpecialCode integer.
 * EventButtonDown fires on mouse down, and EventButtonUp fires on click or when the pointer leaves
 * while held. Unlike CustomButton, it does not respond to Space.
 */
using System;
using System.Windows.Forms;

namespace Sydeza.CommonUtils.WinForms
{
  public class CustomToolStripButton : ToolStripButton
  {
    public int SpecialCode = 0;

    private bool active = false;

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
      // Click always raises the up event, even if no down event came first.
      active = false;
      DoUpDownEvent();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      // The active flag keeps repeated mouse-down calls from raising a second down event before
      // the release.
      if (!active)
      {
        active = true;
        DoUpDownEvent();
      }
    }

    protected override void OnMouseLeave(EventArgs e)
    {
      base.OnMouseLeave(e);
      if (active)
      {
        active = false;
        DoUpDownEvent();
      }
    }

    #region Events

    public event EventHandler<EventArgs> EventButtonDown;

    protected virtual void OnButtonDown(EventArgs e)
    {
      EventHandler<EventArgs> eh = EventButtonDown;
      if (eh != null)
      {
        eh(this, e);
      }
    }

    public event EventHandler<EventArgs> EventButtonUp;

    protected virtual void OnButtonUp(EventArgs e)
    {
      EventHandler<EventArgs> eh = EventButtonUp;
      if (eh != null)
      {
        eh(this, e);
      }
    }

    private void DoUpDownEvent()
    {
      if (active)
      {
        OnButtonDown(new EventArgs());
      }
      else
      {
        OnButtonUp(new EventArgs());
      }
    }

    # endregion
  }
}
