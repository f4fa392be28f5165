/*
 * Turns a button into a press-and-release control. EventButtonDown fires on mouse down or Space,
 * and EventButtonUp fires on click or when the pointer leaves while the button is held. The active
 * flag keeps the down event from repeating while the button is held.
 */
using System;
using System.Windows.Forms;

namespace Sydeza.CommonUtils.WinForms
{
  public class CustomButton : Button
  {
    private bool active = false;

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);
      active = false;
      // Fires the up event on every click, even a keyboard click that had no matching down.
      DoUpDownEvent();
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
      base.OnMouseDown(e);
      // Repeated mouse-down or Space while already active produce no second down event.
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

    protected override void OnKeyDown(KeyEventArgs kevent)
    {
      base.OnKeyDown(kevent);
      if (kevent.KeyCode == Keys.Space && !active)
      {
        active = true;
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

    #endregion
  }
}
