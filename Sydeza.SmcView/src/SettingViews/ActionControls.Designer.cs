namespace Sydeza.SmcView.SettingViews
{
    public class ActionControls
    {
        public System.Windows.Forms.PictureBox Indicator { get; set; }
        public System.Windows.Forms.Label Label { get; set; }
        public int Code { get; set; }
    }
}
