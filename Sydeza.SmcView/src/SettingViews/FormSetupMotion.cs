/*
 * Plots the speed, PWM and current of each settings motion point against its position, with PWM on
 * the right-hand Y2 axis. A button builds a MotionPointExport, exports and shows it. The pane
 * titles are set once in the constructor, and FillControlValues rebuilds the three point lists and
 * curves on each fill.
 */
using System.Drawing;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using ZedGraph;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Graph of the motion points held in the settings against door position, with export to CSV.
    /// </summary>
    public class FormSetupMotion : SmcSettingsForm
    {
        private readonly ZedGraphControl graph = new ZedGraphControl { Dock = DockStyle.Fill };

        public FormSetupMotion(ISMCSettings settings) : base(settings)
        {
            Text = "Movement View";
            Button export = new Button { Text = "Export CSV", Dock = DockStyle.Bottom };
            export.Click += delegate
            {
                MotionPointExport mpe = new MotionPointExport(this.settings);
                mpe.Export();
                mpe.Show();
            };
            Controls.Add(graph);
            // The Bottom button is added after the Fill graph, so it takes its edge first and the
            // graph fills the rest.
            Controls.Add(export);

            GraphPane pane = graph.GraphPane;
            pane.Title.Text = "Motion points";
            pane.XAxis.Title.Text = "Position (Hall Count)";
            pane.YAxis.Title.Text = "Speed (RPM), Current (adc)";
            pane.Y2Axis.Title.Text = "PWM (count)";
            pane.Y2Axis.IsVisible = true;
        }

        public override void FillControlValues()
        {
            PointPairList speed = new PointPairList();
            PointPairList pwm = new PointPairList();
            PointPairList current = new PointPairList();
            foreach (MotionPoint mp in settings.MotionData)
            {
                speed.Add(mp.Position, mp.SpeedRpm);
                pwm.Add(mp.Position, mp.Pwm);
                current.Add(mp.Position, mp.IMeasured);
            }
            GraphPane pane = graph.GraphPane;
            // Old curves are dropped so that a refill replaces them rather than adding a second
            // set.
            pane.CurveList.Clear();
            pane.AddCurve("Speed", speed, Color.Blue, SymbolType.None);
            pane.AddCurve("PWM", pwm, Color.Green, SymbolType.None).IsY2Axis = true;
            pane.AddCurve("Current", current, Color.Red, SymbolType.None);
            // AxisChange rescales the axes to the new points and Invalidate redraws the control.
            graph.AxisChange();
            graph.Invalidate();
        }
    }
}
