/*
 * Feeds controller motion packets into two ZedGraph controls. SetupZedGraph must run first,
 * because it builds every pane and rolling point list that the other methods write to. The first
 * control holds three panes plotted against position or time: speed/PWM, voltage/current and PWM
 * limiting. The second holds PWM-versus-speed and current-versus-speed scatter plots, each with a
 * black reference line that only ClearPoints fills from controller settings. Both UpdateWith
 * overloads convert a packet's raw fields to plotted values the same way, add them to the lists
 * and redraw both controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using ZedGraph;
using PacketInformation = Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SmcView.CommonUtils
{
    internal class PlottingTools
    {
        private string xAxisPositionTitle = "Position (Hall Count)";
        private string xAxisTimeTitle = "Time (ms)";
        /// <summary>
        /// Assigned in SetupZedGraph; UpdateWith and ClearPoints dereference these or the lists
        /// created there, so calling either before SetupZedGraph throws NullReferenceException.
        /// </summary>
        private ZedGraphControl _Z1;
        private ZedGraphControl _Z2;

        //Motor Speed Plot
        private RollingPointPairList rplistPosA1MotorSpeed;
        private RollingPointPairList rplistPosA2MotorPWM;
        private RollingPointPairList rplistPosA3Obstacle;
        private RollingPointPairList rplistPosA4;

        //Motor Voltage Plot
        private RollingPointPairList rplistPosB1MotorVoltage;
        private RollingPointPairList rplistPosB2MotorImeas;
        private RollingPointPairList rplistPosB3State;
        private RollingPointPairList rplistPosB4MotorVoltageBemf;

        //Other Plot
        private RollingPointPairList rplistPosC1;
        private RollingPointPairList rplistPosC2;
        private RollingPointPairList rplistPosC3;
        private RollingPointPairList rplistPosC4;

        private GraphPane paneA;
        private GraphPane paneB;
        private GraphPane paneC;
        private MasterPane master;

        /// <summary>
        /// Master pane of the second control; its two panes use motor speed as x, whatever x-axis
        /// mode the motion panes use.
        /// </summary>
        private MasterPane spdpwmMaster;
        private GraphPane spdpwmPane;
        private GraphPane pwmSpdPane;
        private RollingPointPairList spdpwmPairList;

        /// <summary>
        /// pwmfspdPairList and curfspdPairList hold only the reference points that ClearPoints
        /// computes, while the two scatter lists get one point per plotted packet.
        /// </summary>
        private RollingPointPairList pwmfspdPairList;

        private RollingPointPairList spdcurPairList;
        private RollingPointPairList curfspdPairList;

        internal void SetupZedGraph(ZedGraphControl zedGraphControlsip, ZedGraphControl zedGraphControlps)
        {
            _Z1 = zedGraphControlsip;
            _Z2 = zedGraphControlps;
            // Every rolling list keeps at most 5000 points; once full, each new point displaces
            // the oldest, so a long capture shows only its latest window.
            int maxLines = 5000;
            System.Console.WriteLine("Form Load");

            spdpwmMaster = zedGraphControlps.MasterPane;
            spdpwmMaster.PaneList.Clear();
            spdpwmMaster.PaneList.Clear();

            spdpwmMaster.Title.IsVisible = true;
            spdpwmMaster.Margin.All = 1;

            //SpeedPlot
            spdpwmPane = new GraphPane();
            spdpwmPairList = new RollingPointPairList(maxLines);

            curfspdPairList = new RollingPointPairList(maxLines);

            pwmfspdPairList = new RollingPointPairList(maxLines);
            spdcurPairList = new RollingPointPairList(maxLines);

            spdpwmPane.Title.Text = "PWM for speed";
            spdpwmPane.XAxis.Title.Text = "Speed (RPM)";
            spdpwmPane.YAxis.Title.Text = "PWM";

            // Plus markers with the line hidden turn the speed/PWM pairs into a scatter plot; the
            // black curve without markers added next is the reference line drawn over it.
            LineItem motorSpdPWMSinglePlot = spdpwmPane.AddCurve("MotorSpeed", spdpwmPairList, Color.Blue, SymbolType.Plus);
            motorSpdPWMSinglePlot.Line.IsVisible = false;

            LineItem pwmAsTightLine = spdpwmPane.AddCurve("MotorSpeed", pwmfspdPairList, Color.Black, SymbolType.None);

            spdpwmMaster.Add(spdpwmPane);

            pwmSpdPane = new GraphPane();
            pwmSpdPane.Title.Text = "Imeas for speed";
            pwmSpdPane.XAxis.Title.Text = "Speed (RPM)";
            pwmSpdPane.YAxis.Title.Text = "Imeas";

            LineItem curSpdSinglePlot = pwmSpdPane.AddCurve("MotorSpeed", spdcurPairList, Color.Red, SymbolType.Plus);
            curSpdSinglePlot.Line.IsVisible = false;

            LineItem curAsTightLine = pwmSpdPane.AddCurve("MotorSpeed", curfspdPairList, Color.Black, SymbolType.None);

            spdpwmMaster.Add(pwmSpdPane);

            // The first control's pane list is cleared and new lists are assigned, so calling
            // SetupZedGraph again discards earlier panes and points.
            master = zedGraphControlsip.MasterPane;
            master.PaneList.Clear();

            master.Title.IsVisible = true;
            master.Title.Text = "Motion data";
            master.Margin.All = 1;

            paneA = new GraphPane();
            paneB = new GraphPane();
            paneC = new GraphPane();

            master.Add(paneA);
            master.Add(paneB);
            master.Add(paneC);

            //Position Plot
            rplistPosA1MotorSpeed = new RollingPointPairList(maxLines);
            rplistPosA2MotorPWM = new RollingPointPairList(maxLines);
            rplistPosA3Obstacle = new RollingPointPairList(maxLines);
            rplistPosA4 = new RollingPointPairList(maxLines);

            paneA.Title.Text = "Speed/PWM";
            paneA.XAxis.Title.Text = xAxisPositionTitle;
            paneA.YAxis.Title.Text = "Speed (RPM)";
            paneA.Y2Axis.Title.Text = "PWM (count)";
            paneA.Y2Axis.IsVisible = true;

            LineItem fSpd = paneA.AddCurve("MotorSpeed", rplistPosA1MotorSpeed, Color.Blue, SymbolType.None);
            LineItem fMvt = paneA.AddCurve("MotorPWM", rplistPosA2MotorPWM, Color.Green, SymbolType.None);
            // Only MotorPWM uses the right-hand axis titled PWM (count); the other curves share
            // the left speed axis, so the obstacle flag at 1000 is read on the RPM scale.
            fMvt.IsY2Axis = true;
            LineItem fObs = paneA.AddCurve("Obstacle", rplistPosA3Obstacle, Color.Red, SymbolType.None);
            LineItem fBemf = paneA.AddCurve("", rplistPosA4, Color.Purple, SymbolType.None);


            rplistPosB1MotorVoltage = new RollingPointPairList(maxLines);
            rplistPosB2MotorImeas = new RollingPointPairList(maxLines);
            rplistPosB3State = new RollingPointPairList(maxLines);
            rplistPosB4MotorVoltageBemf = new RollingPointPairList(maxLines);

            paneB.Title.Text = "Voltage/Current";
            paneB.XAxis.Title.Text = xAxisPositionTitle;
            paneB.YAxis.Title.Text = "Voltage (Volts)";
            paneB.Y2Axis.Title.Text = "Current (Amps)";
            paneB.Y2Axis.IsVisible = true;

            LineItem fStafPositive = paneB.AddCurve("MotorVoltage", rplistPosB1MotorVoltage, Color.Blue, SymbolType.None);
            LineItem fStafNegative = paneB.AddCurve("MotorImeas", rplistPosB2MotorImeas, Color.Red, SymbolType.None);
            fStafNegative.IsY2Axis = true;
            LineItem fStaf = paneB.AddCurve("State", rplistPosB3State, Color.Green, SymbolType.None);
            LineItem fStafM = paneB.AddCurve("MotorVoltageBEMF", rplistPosB4MotorVoltageBemf, Color.Purple, SymbolType.None);

            //Current Data
            rplistPosC1 = new RollingPointPairList(maxLines);
            rplistPosC2 = new RollingPointPairList(maxLines);
            rplistPosC3 = new RollingPointPairList(maxLines);
            rplistPosC4 = new RollingPointPairList(maxLines);

            paneC.Title.Text = "Current and PWM limiting";
            paneC.XAxis.Title.Text = xAxisPositionTitle;
            paneC.YAxis.Title.Text = "PWM change (count)";
            paneC.Y2Axis.Title.Text = "speed limit";
            paneC.Y2Axis.IsVisible = true;

            LineItem PosOpenLim = paneC.AddCurve("currentPWM", rplistPosC1, Color.Blue, SymbolType.None);
            LineItem PosCloseLim = paneC.AddCurve("speedPWM", rplistPosC2, Color.Red, SymbolType.None);
            PosCloseLim.IsY2Axis = true;
            LineItem Pos0 = paneC.AddCurve("Other", rplistPosC3, Color.Green, SymbolType.None);
            LineItem PosOn = paneC.AddCurve("Other", rplistPosC4, Color.Purple, SymbolType.None);

            // Recomputes axis ranges for the still-empty lists before the first paint.
            zedGraphControlsip.AxisChange();
            zedGraphControlps.AxisChange();
            zedGraphControlsip.Invalidate();
            zedGraphControlps.Invalidate();

        }

        /// <summary>
        /// Plots a list of packets without consuming or recording them. In position mode every
        /// non-null packet is plotted. In time mode only states 1 and 2 are plotted, plus state 3
        /// while the time is below 5000 ms, so state 3 with Counter 1200 (6000 ms) is dropped.
        /// </summary>
        internal void UpdateWith(bool p, bool XAxisPosition, List<PacketInformation.Cdt> newData, Queue<PacketInformation.Cdt> Recorded)
        {
            foreach (PacketInformation.Cdt data in newData)
            {
                if (data == null)
                    continue;

                // Time mode converts the packet counter to milliseconds at 5 ms per count, e.g.
                // Counter 200 gives x = 1000.
                double xaxis = XAxisPosition ? data.Position : data.Counter * 5d;
                int state = data.State;
                bool validData;
                if (XAxisPosition)
                    validData = true;
                else
                    validData = state == 1 || state == 2 || (state == 3 && xaxis < 5000);

                bool BemfOn = data.Bemf;
                bool ObstacleOn = data.Obstacle;

                double spdOut = data.MotorSpeed;
                double pwmOut = data.MotorPWM;
                double fOut = ObstacleOn ? 1000 : 0;

                // Scales the raw current by 0.02975 for the Amps axis, e.g. a MotorImeas of 100
                // plots as 2.975.
                double currOut = data.MotorImeas * 0.02975;
                double voltOut = SmcConstants.MotorVoltage((int)data.MotorVoltage);

                // The BEMF curve repeats the motor voltage while the Bemf flag is set and drops to
                // 0 otherwise, marking those intervals on the voltage scale.
                double bemfOut = BemfOn ? voltOut : 0;

                // Both PWM limit values are divided by 100, e.g. a raw 2550 plots as 25.5.
                double TimerOC3B_BLimt = data.BrakePWM / 100d;
                double pwmUsed = data.CurrentPWM / 100d;

                if (validData)
                {

                    // The scatter lists take speed as x whatever x-axis mode is chosen.
                    spdpwmPairList.Add(spdOut, pwmOut);
                    spdcurPairList.Add(spdOut, currOut);

                    rplistPosA1MotorSpeed.Add(xaxis, spdOut);
                    rplistPosA2MotorPWM.Add(xaxis, pwmOut);
                    rplistPosA3Obstacle.Add(xaxis, fOut);
                    rplistPosB1MotorVoltage.Add(xaxis, voltOut);
                    rplistPosB2MotorImeas.Add(xaxis, currOut);
                    rplistPosB3State.Add(xaxis, state);
                    rplistPosB4MotorVoltageBemf.Add(xaxis, bemfOut);
                    rplistPosC1.Add(xaxis, TimerOC3B_BLimt);
                    rplistPosC2.Add(xaxis, pwmUsed);
                }

            }
            _Z1.Invalidate();
            _Z2.Invalidate();
            _Z1.AxisChange();
            _Z2.AxisChange();
        }



        /// <summary>
        /// Drains newData completely, leaving it empty. Every non-null packet is returned in
        /// processed. Only packets with non-zero speed, or all packets when RecordZeros is set, are
        /// plotted, and only those are copied into Recorded when it is not null. TimeOrPos true
        /// selects position as x and false selects time, and all three pane titles are reset to
        /// match.
        /// </summary>
        internal List<PacketInformation.Cdt> UpdateWith(bool RecordZeros, bool TimeOrPos, Queue<PacketInformation.Cdt> newData, Queue<PacketInformation.Cdt> Recorded)
        {
            paneA.XAxis.Title.Text = TimeOrPos ? xAxisPositionTitle : xAxisTimeTitle;
            paneB.XAxis.Title.Text = TimeOrPos ? xAxisPositionTitle : xAxisTimeTitle;
            paneC.XAxis.Title.Text = TimeOrPos ? xAxisPositionTitle : xAxisTimeTitle;
            var processed = new List<PacketInformation.Cdt>();

            while (newData.Count > 0)
            {
                PacketInformation.Cdt data = newData.Dequeue();
                // Null entries are dequeued and discarded; they appear neither in the returned
                // list nor in Recorded.
                if (data == null)
                    continue;
                processed.Add(data);

                double xaxis = TimeOrPos ? data.Position : data.Counter * 5d;
                bool BemfOn = data.Bemf;
                bool ObstacleOn = data.Obstacle;

                double spdOut = data.MotorSpeed;
                double pwmOut = data.MotorPWM;
                double fOut = ObstacleOn ? 1000 : 0;

                double currOut = data.MotorImeas * 0.02975;
                double voltOut = SmcConstants.MotorVoltage((int)data.MotorVoltage);
                double staOut = data.State;
                double bemfOut = BemfOn ? voltOut : 0;

                double TimerOC3B_BLimt = data.BrakePWM / 100d;
                double pwmUsed = data.CurrentPWM / 100d;

                // The same test gates recording, so Recorded receives only packets that were also
                // plotted.
                if (spdOut != 0 || RecordZeros)
                {
                    spdpwmPairList.Add(spdOut, pwmOut);
                    spdcurPairList.Add(spdOut, currOut);

                    rplistPosA1MotorSpeed.Add(xaxis, spdOut);
                    rplistPosA2MotorPWM.Add(xaxis, pwmOut);
                    rplistPosA3Obstacle.Add(xaxis, fOut);
                    rplistPosB1MotorVoltage.Add(xaxis, voltOut);
                    rplistPosB2MotorImeas.Add(xaxis, currOut);
                    rplistPosB3State.Add(xaxis, staOut);
                    rplistPosB4MotorVoltageBemf.Add(xaxis, bemfOut);
                    rplistPosC1.Add(xaxis, TimerOC3B_BLimt);
                    rplistPosC2.Add(xaxis, pwmUsed);

                    if (Recorded != null)
                        Recorded.Enqueue(data);
                }
            }
            _Z1.Invalidate();
            _Z2.Invalidate();
            _Z1.AxisChange();
            _Z2.AxisChange();

            return processed;
        }

        /// <summary>
        /// Empties the data lists, then rebuilds both reference lines from the cascade settings;
        /// until this runs, those lines stay empty.
        /// </summary>
        internal void ClearPoints(ISMCSettings settings)
        {
            rplistPosA1MotorSpeed.Clear();
            rplistPosA2MotorPWM.Clear();
            rplistPosA3Obstacle.Clear();
            rplistPosA4.Clear();
            rplistPosB1MotorVoltage.Clear();
            rplistPosB2MotorImeas.Clear();
            rplistPosB3State.Clear();
            rplistPosB4MotorVoltageBemf.Clear();
            rplistPosC1.Clear();
            rplistPosC2.Clear();
            rplistPosC1.Clear();
            rplistPosC2.Clear();

            spdpwmPairList.Clear();
            curfspdPairList.Clear();
            pwmfspdPairList.Clear();
            spdcurPairList.Clear();

            double minSpeed = Convert.ToDouble(settings.getValue("CascadeMinSpeed").Data);
            double maxSpeed = Convert.ToDouble(settings.getValue("CascadeMaxSpeed").Data);
            // The soft limits are divided by 1000 and multiplied by speed to give current. For
            // example, a limit of 20 gives 0.02, and at maxSpeed 3000 the line ends at 0.02 × 3000
            // × 0.02975 ≈ 1.785 A.
            double openPoint = Convert.ToDouble(settings.getValue("CasMvtOpenSoftLimit").Data) / 1000;
            double closePoint = Convert.ToDouble(settings.getValue("CasMvtCloseSoftLimit").Data) / 1000;
            double minPWM = Convert.ToDouble(settings.getValue("CascadeMinimumPWM").Data);
            double minRef = Convert.ToDouble(settings.getValue("CascadeMinimumIref").Data);
            // One curve holds two rays from the same start. It runs from (0, scaled minRef) out to
            // the close-limit point, back to the start, then out to the open-limit point.
            curfspdPairList.Add(0, minRef * 0.02975);
            curfspdPairList.Add(maxSpeed, closePoint * maxSpeed * 0.02975);
            curfspdPairList.Add(0, minRef * 0.02975);
            curfspdPairList.Add(maxSpeed, openPoint * maxSpeed * 0.02975);

            // The PWM reference runs straight from minPWM at zero speed to 255 at maxSpeed.
            pwmfspdPairList.Add(0, minPWM);
            pwmfspdPairList.Add(maxSpeed, 255);

            _Z1.Invalidate();
            _Z2.Invalidate();
        }
    }

}
