/*
 * Draws each tab's text centred in black, with a focus rectangle; this takes effect only when the
 * control's DrawMode is set to owner-draw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sydeza.CommonUtils.WinForms
{
  class CustomTabControl : TabControl
  {
    protected override void OnDrawItem(DrawItemEventArgs e)
    {
      TextFormatFlags sf = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
      // Draws in the control's own Font, so every tab shares one font.
      TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, Color.Black, sf);
      e.DrawFocusRectangle();

      base.OnDrawItem(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);
    }
  }
}
