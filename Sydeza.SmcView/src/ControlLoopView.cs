/*
 * Builds an empty Windows Forms window with a 1084 by 642 client area and no controls or event
 * handlers; the constructor only runs the layout setup.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sydeza;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SmcView
{
    public class ControlLoopView : Form
    {
        private System.ComponentModel.IContainer components = null;

        public ControlLoopView()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and the base Form
            // does the disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControlLoopView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 642);
            this.Name = "ControlLoopView";
            this.Text = "ControlLoopView";
            this.ResumeLayout(false);
        }
    }
}
