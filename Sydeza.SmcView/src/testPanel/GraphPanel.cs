using System;

namespace testPanel
{
    /// <summary>
    /// Draws a trapezoid profile from fractions H, L and R of the panel size and lets the user drag
    /// its two top corners; dragging rewrites H, L and R and raises EventDataChanged.
    /// </summary>
    public class GraphPanel : System.Windows.Forms.Panel
    {
        // operate on drawn coordinates instead of the data since the user could move the points around
        private System.Drawing.Point left;
        private System.Drawing.Point right;
        private System.Drawing.Point bottomLeft;
        private System.Drawing.Point bottomRight;

        // corresponds to the original HLR button args
        private double h;
        /// <summary>
        /// L is the left top corner's distance from the left edge as a fraction of width, so 0.1 on
        /// a 201 pixel panel puts it at x = 20.
        /// </summary>
        private double l;
        /// <summary>
        /// R is measured in from the right edge, so 0.1 on a 201 pixel panel puts the right corner
        /// at x = (1 - 0.1) * 200 = 180.
        /// </summary>
        private double r;

        // the drawing is split into two parts, the offset region plus (x,y) of the top right corener plus the (width, height)
        private double x;
        private double y;
        private double width;
        private double height;

        public event EventHandler<EventArgs> EventDataChanged;
        protected virtual void OnDataChanged(EventArgs e)
        {
            var handler = this.EventDataChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Sets all three values with a single repaint instead of the three that separate property
        /// sets would cause.
        /// </summary>
        public void SetHLR(double inH, double inL, double inR)
        {
            h = inH;
            l = inL;
            r = inR;
            this.Refresh();
        }

        // basic HLR accessors to operate on the drawn points
        public double H
        {
            get { return h; }
            set { h = value; this.Refresh(); }
        }

        public double L
        {
            get { return l; }
            set { l = value; this.Refresh(); }
        }

        public double R
        {
            get { return r; }
            set { r = value; this.Refresh(); }
        }

        // track where we are clicking
        private bool dragLeft = false;
        private bool dragRight = false;

        public GraphPanel()
        {
            h = 0.4;
            l = 0.1;
            r = 0.1;
            // The panel size is not final in the constructor, so OnPaint recomputes the points
            // from the current size.
            panelGraphSetup();
        }

        private void panelGraphSetup()
        {
            // sizes that depend on the panel size
            x = 0;
            y = 0;
            // One pixel less than the panel so the frame's right and bottom lines stay inside the
            // drawable area.
            width = this.Width - 1;
            height = this.Height - 1;
            // basic point structure
            left = new System.Drawing.Point((int)(x + l*width), (int)(y + (1 - h)*height));
            right = new System.Drawing.Point((int)(x + (1-r)*width), (int)(y + (1 - h)*height));
            bottomLeft = new System.Drawing.Point((int)x, (int)(y + height));
            bottomRight = new System.Drawing.Point((int)(x + width), (int)(y + height));
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            // Points are rebuilt from H, L and R on every paint, so drawn positions that were not
            // written back into H, L and R are lost at the next repaint.
            panelGraphSetup();
            panelGraph_Paint(e);
        }

        private void panelGraph_Paint(System.Windows.Forms.PaintEventArgs e)
        {
            System.Drawing.Pen myPen = new System.Drawing.Pen(System.Drawing.Color.Red);
            System.Drawing.Graphics formGraphics = this.CreateGraphics();

            // draw the basic structure: line first, then a box at the end
            // no offset, straight down
            myPen.Color = System.Drawing.Color.Green;
            formGraphics.DrawLine(myPen, bottomLeft, left);
            // The 10 by 10 image is centred on the corner, matching the 5 pixel grab radius used
            // in mouse down.
            formGraphics.DrawImage(global::Sydeza.SmcView.Properties.Resources.led_light_off, left.X - 5, left.Y - 5, 10, 10);

            myPen.Color = System.Drawing.Color.Green;
            formGraphics.DrawLine(myPen, left, right);
            formGraphics.DrawImage(global::Sydeza.SmcView.Properties.Resources.led_light_off, right.X - 5, right.Y - 5, 10, 10);

            myPen.Color = System.Drawing.Color.Green;
            formGraphics.DrawLine(myPen, right, bottomRight);

            // rectangle for debugging, helps get the exact location of the caclulation so that bounce can be calculated correctly
            myPen.Color = System.Drawing.Color.Black;
            formGraphics.DrawRectangle(myPen, (int)x, (int)y, (int)width, (int)height);

            // draw lines on the left and right edge of the panel to help with spatial reference of H and bounce
            double[] mults = {0.2, 0.4, 0.6, 0.8};
            foreach (var m in mults)
            {
                myPen.Color = System.Drawing.Color.Black;
                // Tick marks sit at 20% steps measured from the top, so the tick at 0.2 marks H =
                // 0.8.
                formGraphics.DrawLine(myPen, 0, (int)(height * m), 2, (int)(height * m));
                formGraphics.DrawLine(myPen, (int)width, (int)(height * m), (int)(width - 2), (int)(height * m));
            }
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            panelGraph_MouseDown(e);
        }

        private void panelGraph_MouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            double disLeft = Math.Pow(e.X - left.X, 2) + Math.Pow(e.Y - left.Y, 2);
            double disRight = Math.Pow(e.X - right.X, 2) + Math.Pow(e.Y - right.Y, 2);
            // 5*5 getting distance squared so we grab within 5
            if (disLeft < 25)
                dragLeft = true;
            else if (disRight < 25)
                dragRight = true;
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            panelGraph_MouseMove(e);
        }

        private void panelGraph_MouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            bool updateHLRState = false;

            // clip the drag to the (1-x5%)*size region to minimize the logic.
            // 0.05 to clip the left/right to have a little range between points
            // 0.9 for the height so that the L/R region can handle reflections
            int clippedX = e.X;
            int clippedY = e.Y;
            // Keeps the corners between 5% and 95% of the width; with width 200 the range is 10 to
            // 190.
            clippedX = (int)Math.Min(Math.Max(clippedX, width*0.05), width*0.95);
            // The top is capped at 90% of the height, so H can never drop below 0.1 by dragging.
            clippedY = (int)Math.Min(Math.Max(clippedY, 0), height*0.9);

            if (dragLeft)
            {
                // move left and right level with mouse
                left.X = clippedX;
                left.Y = clippedY;
                // Both corners always share one height, since a single H describes them.
                right.Y = clippedY;
                // shouldn't let them go past right
                if (left.X > right.X)
                    right.X = left.X;
                // The event fires before H, L and R are updated below, so handlers reading H, L or
                // R see the previous values.
                OnDataChanged(new EventArgs());
                updateHLRState = true;
            }

            if (dragRight)
            {
                // move left and right level with mouse
                right.X = clippedX;
                right.Y = clippedY;
                left.Y = clippedY;
                // shouldn't let them go past left
                if (right.X < left.X)
                    left.X = right.X;
                OnDataChanged(new EventArgs());
                updateHLRState = true;
            }

            if (updateHLRState)
            {
                // normalize coordinates back to H,L,R representation
                h = 1.0f - (double)left.Y/height;
                l = (double)left.X/width;
                r = 1.0f - (double)right.X/width;
                // redraw
                this.Refresh();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            panelGraph_MouseLeave(e);
        }

        private void panelGraph_MouseLeave(EventArgs e)
        {
            // exiting the region, so reset the dragging state
            dragLeft = false;
            dragRight = false;
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            panelGraph_MouseUp(e);
        }

        private void panelGraph_MouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            // done dragging, reset the state
            dragLeft = false;
            dragRight = false;
        }

    }
}
