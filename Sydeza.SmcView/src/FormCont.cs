/*
 * Receives continuous door-controller samples (Cdt), plots them live on three stacked ZedGraph
 * panes, keeps a record for CSV and PNG export, and sends door commands and debug settings back
 * through DoorControl. Samples travel in two stages: the ContTwoReceived handler only enqueues
 * into newData under a lock, and each timer1 tick drains that queue on the UI thread in
 * UpdateZedGraph. That method feeds the rolling point lists, the live labels and the Recorded
 * queue. SetupZedGraph must run in Load before the first drain, because it creates the rolling
 * lists and, through SetupLabels, the label tables that UpdateZedGraph relies on. Closing the form
 * turns off transmission and detaches both DoorControl handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using ZedGraph;
using Label = System.Windows.Forms.Label;
using CommonUtils;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.Communication;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SelvoVel.DoorController;

using System.Diagnostics;

namespace Sydeza.SmcView
{
    public partial class FormCont : Form
    {
        /// <summary>
        /// Source of the sample and status events, the settings store and every command this form
        /// sends.
        /// </summary>
        DoorControl doorControl;
        ICommunicate com;
        string exportLocation;

        /// <summary>
        /// Hand-off buffer between the receive handler and the timer; every Enqueue and Dequeue
        /// takes a lock on this queue.
        /// </summary>
        Queue<Cdt> newData = new Queue<Cdt>();

        /// <summary>
        /// Each list is created in SetupZedGraph with room for 5000 points; once it is full,
        /// ZedGraph's rolling list overwrites the oldest points, so the plot shows only the latest
        /// 5000 samples per curve.
        /// </summary>
        private RollingPointPairList rplistPosA1MotorSpeed;
        private RollingPointPairList rplistPosA2MotorPWM;
        private RollingPointPairList rplistPosA3Obstacle;
        private RollingPointPairList rplistPosA4;

        private RollingPointPairList rplistPosB1MotorVoltage;
        private RollingPointPairList rplistPosB2MotorImeas;
        private RollingPointPairList rplistPosB3State;
        private RollingPointPairList rplistPosB4MotorVoltageBemf;

        private RollingPointPairList rplistPosC1;
        private RollingPointPairList rplistPosC2;
        private RollingPointPairList rplistPosC3;
        private RollingPointPairList rplistPosC4;

        private GraphPane paneA;
        private GraphPane paneB;
        private GraphPane paneC;

        private MasterPane master;
        /// <summary>
        /// Flips on every tick that finds queued data, so the status bar alternates between "." and
        /// "o" while samples arrive.
        /// </summary>
        private bool blinky;

        /// <summary>
        /// The next three arrays are parallel: entry i of labels shows GetNumbers[i], averaged over
        /// a batch and formatted with formatStrings[i].
        /// </summary>
        Label[] labels;
        string[] formatStrings;
        Func<Cdt, decimal>[] GetNumbers;
        int tickStart = 0;
        string xAxisPositionTitle = "Position (Hall Count)";
        string xAxisTimeTitle = "Time (ms)";

        /// <summary>
        /// While false, UpdateZedGraph dequeues nothing, so incoming samples wait in newData until
        /// recording resumes.
        /// </summary>
        bool Recording = true;
        bool AutoStart = true;
        /// <summary>
        /// When false, samples whose MotorSpeed is zero are neither plotted nor recorded.
        /// </summary>
        bool RecordZeros = false;

        /// <summary>
        /// Every sample that passed the zero-speed filter, in arrival order. Unlike the rolling
        /// lists it has no size limit; only clearGraph empties it, and CheapExport writes its
        /// contents.
        /// </summary>
        Queue<Cdt> Recorded = new Queue<Cdt>();

        /// <summary>
        /// True plots against Position; false plots against Counter × 5, shown as milliseconds.
        /// </summary>
        private volatile bool TimeOrPos = true;

        /// <summary>
        /// The dependencies are stored before InitializeComponent, so they are already set when
        /// designer-raised events such as comboBoxTryRate's SelectedIndexChanged run.
        /// </summary>
        public FormCont(DoorControl control, ICommunicate com, string exportLocation)
        {
            this.doorControl = control;
            this.com = com;
            this.exportLocation = exportLocation;
            InitializeComponent();
            SetPictureBox(pictureBoxOpenObs, false);
            SetPictureBox(pictureBoxCloseObs, false);
            // Index 3 is "115200". Through baudIndex (3 + 1 = 4) it maps to rates[4] = 115200.
            // Setting it also raises SelectedIndexChanged, which enables the Try button.
            comboBoxTryRate.SelectedIndex = 3;
        }

        /// <summary>
        /// Builds the graph before subscribing to DoorControl, so the handlers never enqueue for
        /// the timer before the rolling lists exist.
        /// </summary>
        private void FormCont_Load(object sender, EventArgs e)
        {
            SetupZedGraph();

            // if the first event is supressed and data arrives before this handle registered the acquired data will be discarded.
            doorControl.ContTwoReceived += adc_ContTwoReceived;
            doorControl.EventSMCStatusUpdated += adc_EventSMCStatusUpdated;

            // copy what is already there.
            foreach (Cdt data in doorControl.SmcSettings.ContTwoData)
            {
                // Samples DoorControl already holds are queued the same way as live ones, so the
                // first tick plots them.
                lock (newData) newData.Enqueue(data);
            }
            
            // Copies the field defaults into the checkboxes; their CheckedChanged handlers write
            // the same values back.
            checkBoxAutoStart.Checked = AutoStart;
            checkBoxAutoStop.Checked = RecordZeros;
            label1.Text = "Not transmitting";
            label2.Text = string.Empty;
            label3.Text = string.Empty;
            label4.Text = string.Empty;
            label5.Text = string.Empty;
            label6.Text = string.Empty;
            label7.Text = string.Empty;
        }

        /// <summary>
        /// Touches no controls and only enqueues under the lock, so it needs no marshalling to the
        /// UI thread.
        /// </summary>
        void adc_ContTwoReceived(object sender, ContTwoEventArgs e)
        {
            foreach (Cdt data in e.DataList)
            {
                lock (newData) newData.Enqueue(data);
            }
        }

        /// <summary>
        /// The status event may come from a non-UI thread. In that case the update is posted with
        /// BeginInvoke, and an ObjectDisposedException from a form that is already gone is logged
        /// rather than thrown.
        /// </summary>
        void adc_EventSMCStatusUpdated(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.BeginInvoke(new EventHandler((a, b) => { StatusChanged(); }));
                }
                catch (ObjectDisposedException ex)
                {
                    ErrorLogging.Write("SettingsChanged FormFunction {0}", ex.Message);
                }
            }
            else
            {
                StatusChanged();
            }
        }

        /// <summary>
        /// Shows the ObstacleOpen and ObstacleClose status flags as the two indicator colours.
        /// </summary>
        private void StatusChanged()
        {
            SetPictureBox(pictureBoxOpenObs, doorControl.SmcSettings.GetStatusFlag(Flag324SMCStatus.ObstacleOpen));
            SetPictureBox(pictureBoxCloseObs, doorControl.SmcSettings.GetStatusFlag(Flag324SMCStatus.ObstacleClose));
        }

        /// <summary>
        /// Every plot and label refresh runs from here on the UI thread, at the interval set in
        /// SetupZedGraph or by numericUpDown1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            UpdateZedGraph();
        }

        /// <summary>
        /// Replaces the control's default pane with three panes laid out in a single column: A
        /// plots speed and PWM, B plots voltage and current, and C plots the PWM-limiting values.
        /// Each pane gets four curves bound to its own rolling lists.
        /// </summary>
        private void SetupZedGraph()
        {
            Console.WriteLine("Form Load");
            this.master = zedGraphControl1.MasterPane;
            this.master.PaneList.Clear();

            this.master.Title.IsVisible = true;
            this.master.Title.Text = "Live data";
            this.master.Margin.All = 1.0f;

            this.paneA = new GraphPane();
            this.paneB = new GraphPane();
            this.paneC = new GraphPane();

            this.master.Add(this.paneA);
            this.master.Add(this.paneB);
            this.master.Add(this.paneC);

            zedGraphControl1.AxisChange();

            using (Graphics graphics = CreateGraphics())
            {
                master.SetLayout(graphics, PaneLayout.SingleColumn);
            }

            int length = 5000;
            this.rplistPosA1MotorSpeed = new RollingPointPairList(length);
            this.rplistPosA2MotorPWM = new RollingPointPairList(length);
            this.rplistPosA3Obstacle = new RollingPointPairList(length);
            this.rplistPosA4 = new RollingPointPairList(length);

            this.paneA.Title.Text = "Speed/PWM";
            this.paneA.XAxis.Title.Text = xAxisPositionTitle;
            this.paneA.YAxis.Title.Text = "Speed (RPM)";
            this.paneA.Y2Axis.Title.Text = "PWM (count)";

            this.paneA.Y2Axis.IsVisible = true;

            // Speed uses the left Y axis and PWM uses the right Y2 axis, because their ranges
            // differ.
            LineItem curveSpeed = this.paneA.AddCurve("MotorSpeed", this.rplistPosA1MotorSpeed, Color.Blue, SymbolType.None);
            LineItem curvePwm = this.paneA.AddCurve("MotorPWM", this.rplistPosA2MotorPWM, Color.Green, SymbolType.None);
            curvePwm.IsY2Axis = true;
            LineItem curveObstacle = this.paneA.AddCurve("Obstacle", this.rplistPosA3Obstacle, Color.Red, SymbolType.None);
            LineItem curveA4 = this.paneA.AddCurve("", this.rplistPosA4, Color.Purple, SymbolType.None);

            this.rplistPosB1MotorVoltage = new RollingPointPairList(length);
            this.rplistPosB2MotorImeas = new RollingPointPairList(length);
            this.rplistPosB3State = new RollingPointPairList(length);
            this.rplistPosB4MotorVoltageBemf = new RollingPointPairList(length);

            this.paneB.Title.Text = "Voltage/Current";
            this.paneB.XAxis.Title.Text = xAxisPositionTitle;
            this.paneB.YAxis.Title.Text = "Voltage (Volts)";
            this.paneB.Y2Axis.Title.Text = "Current (Amps)";

            this.paneB.Y2Axis.IsVisible = true;

            LineItem curveVoltage = this.paneB.AddCurve("MotorVoltage", this.rplistPosB1MotorVoltage, Color.Blue, SymbolType.None);
            // Current goes on Y2 (Amps), and the other three curves share the voltage axis.
            LineItem curveCurrent = this.paneB.AddCurve("MotorImeas", this.rplistPosB2MotorImeas, Color.Red, SymbolType.None);
            curveCurrent.IsY2Axis = true;
            LineItem curveState = this.paneB.AddCurve("State", this.rplistPosB3State, Color.Green, SymbolType.None);
            LineItem curveBemf = this.paneB.AddCurve("MotorVoltageBEMF", this.rplistPosB4MotorVoltageBemf, Color.Purple, SymbolType.None);

            this.rplistPosC1 = new RollingPointPairList(length);
            this.rplistPosC2 = new RollingPointPairList(length);
            this.rplistPosC3 = new RollingPointPairList(length);
            this.rplistPosC4 = new RollingPointPairList(length);

            this.paneC.Title.Text = "Current and PWM limiting";
            this.paneC.XAxis.Title.Text = xAxisPositionTitle;
            this.paneC.YAxis.Title.Text = "PWM change (count)";

            LineItem curveC1 = this.paneC.AddCurve("currentPWM", this.rplistPosC1, Color.Blue, SymbolType.None);
            LineItem curveC2 = this.paneC.AddCurve("speedPWM", this.rplistPosC2, Color.Red, SymbolType.None);
            LineItem curveC3 = this.paneC.AddCurve("Other", this.rplistPosC3, Color.Green, SymbolType.None);
            LineItem curveC4 = this.paneC.AddCurve("Other", this.rplistPosC4, Color.Purple, SymbolType.None);

            // The timer starts at 50 ms; later changes come only from numericUpDown1_ValueChanged.
            this.timer1.Interval = 50;
            this.timer1.Enabled = true;
            this.timer1.Start();
            this.zedGraphControl1.AxisChange();
            this.tickStart = Environment.TickCount;
            // Must run before the first UpdateLabels, which indexes labels, formatStrings and
            // GetNumbers.
            SetupLabels();
        }

        /// <summary>
        /// Drains newData, converts each sample into plot values and appends them to the rolling
        /// lists. It then refreshes the labels and rescales the axes. It does nothing when the
        /// queue is empty or recording is off.
        /// </summary>
        private void UpdateZedGraph()
        {
            if (newData.Count > 0)
            {
                if (blinky)
                {
                    toolStripStatusLabel3.Text = ".";
                    blinky = false;
                }
                else
                {
                    toolStripStatusLabel3.Text = "o";
                    blinky = true;
                }

                Console.WriteLine("new data count {0}", newData.Count);
                if (Recording)
                {
                    List<Cdt> da = new List<Cdt>();
                    // The loop runs until the queue is empty, so samples enqueued during the drain
                    // are picked up in the same tick.
                    while (newData.Count > 0)
                    {
                        Cdt data;
                        lock (newData) data = newData.Dequeue();
                        // Null entries are dropped without being plotted, labelled or recorded.
                        if (data == null) continue;

                        da.Add(data);
                        // The count shown is taken before the current sample is added to Recorded.
                        toolStripStatusLabel2.Text = string.Format(CultureInfo.InvariantCulture, "Recorded {0}", Recorded.Count);
                        // In time mode, Counter 40 gives x = 200, plotted on the "Time (ms)" axis.
                        double x = TimeOrPos ? data.Position : (data.Counter * 5.0);
                        bool e = data.Bemf;
                        bool o = data.Obstacle;
                        double rpm = data.MotorSpeed;
                        double pwm = data.MotorPWM;
                        // The obstacle flag becomes a step of 0 or 1000, so it shows on the speed
                        // axis.
                        double y = o ? 1000.0 : 0.0; // obstacle
                        // The raw current reading is scaled by 0.02975; for example, 200 gives
                        // 5.95 on the Amps axis.
                        double I = data.MotorImeas * 0.02975;
                        double V = SmcConstants.MotorVoltage((int)data.MotorVoltage);
                        double s = data.State;
                        // The BEMF curve repeats the converted voltage only for samples flagged
                        // Bemf, and is 0 otherwise.
                        double bemf = e ? V : 0;
                        // Both PWM-limit values are divided by 100; for example, 350 gives 3.5 on
                        // pane C.
                        double bpwm = data.BrakePWM / 100.0;
                        double ieffect = data.CurrentPWM / 100.0;

                        // Samples with zero speed are skipped here but are still in da, so the
                        // label averages include them.
                        if (rpm != 0.0 || RecordZeros)
                        {
                            rplistPosA1MotorSpeed.Add(x, rpm);
                            rplistPosA2MotorPWM.Add(x, pwm);
                            rplistPosA3Obstacle.Add(x, y);

                            rplistPosB1MotorVoltage.Add(x, V);
                            rplistPosB2MotorImeas.Add(x, I);
                            rplistPosB3State.Add(x, s);
                            rplistPosB4MotorVoltageBemf.Add(x, bemf);

                            rplistPosC1.Add(x, bpwm);
                            rplistPosC2.Add(x, ieffect);

                            // Only samples that were plotted are recorded, so an export matches
                            // what the graph received.
                            Recorded.Enqueue(data);
                        }
                    }
                    // The check matters because LINQ Average and Last throw on an empty list,
                    // which happens when every dequeued entry was null.
                    if (da.Count > 0) UpdateLabels(da);

                    // AxisChange rescales the axes to the new data before the invalidated control
                    // repaints.
                    zedGraphControl1.Invalidate();
                    zedGraphControl1.AxisChange();
                }

            }
        }

        /// <summary>
        /// label7 is left out of these tables, because UpdateLabels fills it separately from the
        /// last sample.
        /// </summary>
        private void SetupLabels()
        {
            labels = new Label[]
            {
                label1,
                label2,
                label3,
                label4,
                label5,
                label6
            };

            // "{0:f}" gives fixed-point with two decimals under the invariant culture; for
            // example, 1234.5 becomes "1234.50rpm".
            formatStrings = new string[]
            {
                "{0:f}rpm",
                "{0:f}V",
                "{0:f}I",
                "{0:f}pwm",
                "{0:f}adc",
                "{0:f}adc"
            };

            // Entries 1 and 2 are converted the same way as on the graph, while entries 4 and 5
            // show the raw readings.
            GetNumbers = new Func<Cdt, decimal>[]
            {
                data => (decimal)(1.0 * data.MotorSpeed),
                data => (decimal)SmcConstants.MotorVoltage((int)data.MotorVoltage),
                data => (decimal)(0.02975 * data.MotorImeas),
                data => (decimal)(1.0 * data.MotorPWM),
                data => (decimal)(1.0 * data.MotorVoltage),
                data => (decimal)(1.0 * data.MotorImeas)
            };

            Debug.Assert(labels.Length == formatStrings.Length);
            Debug.Assert(GetNumbers.Length == formatStrings.Length);
        }

        /// <summary>
        /// Precondition: the list is not empty. For a batch with speeds 100, 110 and 120, label1
        /// shows "110.00rpm", and label7 shows the State of the final sample.
        /// </summary>
        private void UpdateLabels(List<Cdt> newData)
        {
            // Fixed at six, the length of the label tables built in SetupLabels.
            decimal[] averages = new decimal[6];
            for (int i = 0; i < labels.Length; i++)
            {
                averages[i] = newData.Average(GetNumbers[i]);
            }

            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Text = string.Format(CultureInfo.InvariantCulture, formatStrings[i], averages[i]);
            }

            Cdt last = newData.Last();
            label7.Text = string.Format(CultureInfo.InvariantCulture, "State {0}", last.State);
        }

        /// <summary>
        /// Clears the plotted points and the record, so a later export holds only samples that
        /// arrive afterwards. Samples still waiting in newData are kept and plotted on the next
        /// tick.
        /// </summary>
        public void clearGraph()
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

            zedGraphControl1.Invalidate();
            Recorded.Clear();

            // Resets the status bar count to the now-empty record.
            toolStripStatusLabel2.Text = string.Format(CultureInfo.InvariantCulture, "Recorded {0}", Recorded.Count);
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            clearGraph(); 
        }

        /// <summary>
        /// With AutoStart on, checking Record sets Recording through checkBoxRecord_CheckedChanged
        /// before the door is told to open.
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (AutoStart)
            {
                UpdateStatus("Automatic start, door open.");
                checkBoxRecord.Checked = true;
            }
            // Each command is sent as a press (true) followed at once by a release (false).
            doorControl.ActionInputFunction(Code3InputFunction.OpenOnly, true);
            doorControl.ActionInputFunction(Code3InputFunction.OpenOnly, false);
        }

        /// <summary>
        /// These flags record whether F8 or F9 is held, so auto-repeated KeyDown events send the
        /// true state only once and KeyUp sends false once.
        /// </summary>
        bool forwards = false;
        bool backwards = false;

        DateTime recordTime = DateTime.Now;

        /// <summary>
        /// Toggled by the Record button; this also stamps recordTime.
        /// </summary>
        private void checkBoxRecord_CheckedChanged(object sender, EventArgs e)
        {
            Recording = checkBoxRecord.Checked;
            recordTime = DateTime.Now;
        }

        private void checkBoxAutoStart_CheckedChanged(object sender, EventArgs e)
        {
            AutoStart = checkBoxAutoStart.Checked;
        }

        private void checkBoxAutoStop_CheckedChanged(object sender, EventArgs e)
        {
            RecordZeros = checkBoxAutoStop.Checked;
        }

        /// <summary>
        /// Builds one CSV header row of the form SETTINGS,key,value, with the value converted to an
        /// integer; for example, a value of 120 gives "SETTINGS,CasMvtOpenSpeed,120".
        /// </summary>
        private string getKeyNameValuePair(string key)
        {
            ISMCSettings settings = doorControl.SmcSettings;

            IMetadata data = settings.getValue(key);
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", "SETTINGS", key,
                Convert.ToInt32(data.Data, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Path of the last export without its extension; the View button opens this path with
        /// ".csv" appended.
        /// </summary>
        string _lastFileName = string.Empty;
        /// <summary>
        /// CheapExport
        /// </summary>
        private void CheapExport()
        {
            if (Recorded.Count < 0)
            {
                return;
            }
            // The name is "X", then the textbox text, then a space and the current time as yyMMdd
            // HHmmss. Two exports in the same second with the same text produce the same name.
            string fileName = "X" + textBox1.Text + " " + DateTime.Now.ToString("yyMMdd HHmmss");
            // If the export folder does not exist, the name stays relative and the files go to the
            // current working directory.
            if (Directory.Exists(exportLocation))
            {
                fileName = exportLocation + Path.DirectorySeparatorChar + fileName;
            }
            // FileInfo.CreateText creates the file or overwrites an existing one.
            FileInfo file = new FileInfo(fileName + ".csv");
            using (StreamWriter sw = file.CreateText())
            {
                // Settings rows come first, then a legend row for State codes and a column header
                // row, then one row per recorded sample.
                sw.WriteLine(getKeyNameValuePair("CasMvtOpenAcceleration"));
                sw.WriteLine(getKeyNameValuePair("CasMvtOpenCreepDistance"));
                sw.WriteLine(getKeyNameValuePair("CasMvtOpenDeceleration"));
                sw.WriteLine(getKeyNameValuePair("CasMvtOpenSoftLimit"));
                sw.WriteLine(getKeyNameValuePair("CasMvtOpenSpeed"));
                sw.WriteLine(getKeyNameValuePair("CasMvtOpenTime"));
                sw.WriteLine(getKeyNameValuePair("CasMvtPercentageOpen"));
                sw.WriteLine(getKeyNameValuePair("CasMvtCloseAcceleration"));
                sw.WriteLine(getKeyNameValuePair("CasMvtCloseCreepDistance"));
                sw.WriteLine(getKeyNameValuePair("CasMvtCloseDeceleration"));
                sw.WriteLine(getKeyNameValuePair("CasMvtCloseSoftLimit"));
                sw.WriteLine(getKeyNameValuePair("CasMvtCloseSpeed"));
                sw.WriteLine(getKeyNameValuePair("CasMvtCrashCurrent"));
                sw.WriteLine(getKeyNameValuePair("CascadeMinSpeed"));
                sw.WriteLine(getKeyNameValuePair("CascadeMaxSpeed"));
                sw.WriteLine(getKeyNameValuePair("Cascade_A6_18_u16"));
                sw.WriteLine(getKeyNameValuePair("Cascade_A6_20_u16"));
                sw.WriteLine(getKeyNameValuePair("CascadeMinimumPWM"));
                sw.WriteLine(getKeyNameValuePair("CascadeMinimumIref"));
                sw.WriteLine("State,0=Coast,1=Open,2=Close,3=Stopped,4=Locked");
                // This column order must match the argument order of the format string below.
                sw.WriteLine("Counter,Position,MotorSpeed,MotorImeas,MotorVoltage,MotorPWM,BrakePWM,CurrentPWM,State,BEMF,Obstacle");
                foreach (Cdt data in Recorded)
                {
                    // Bemf and Obstacle are written with bool formatting, as True or False.
                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10}",
                        data.Counter, data.Position, data.MotorSpeed, data.MotorImeas, data.MotorVoltage, data.MotorPWM, data.BrakePWM, data.CurrentPWM,
                        data.State, data.Bemf, data.Obstacle));
                }
            }
            UpdateStatus(string.Format(CultureInfo.InvariantCulture, "Wrote {0} points to file.", Recorded.Count));
            // Set only after the CSV has been written, so View never points at a file that was not
            // produced.
            _lastFileName = fileName;
            // An image of all three panes is saved next to the CSV; a GDI+ ExternalException is
            // logged and the CSV is kept.
            System.Drawing.Image img = master.GetImage();
            try
            {
                img.Save(fileName + ".png", System.Drawing.Imaging.ImageFormat.Png);
            }
            catch (System.Runtime.InteropServices.ExternalException e)
            {
                ErrorLogging.Write("Save graph image {0}", e);
            }
        }

        /// <summary>
        /// Opens the last exported CSV with the shell's associated application. A Win32Exception,
        /// such as no associated program, is logged; nothing happens before the first export.
        /// </summary>
        private void buttonView_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_lastFileName))
            {
                try
                {
                    System.Diagnostics.Process.Start(_lastFileName + ".csv");
                }
                catch (System.ComponentModel.Win32Exception ex)
                {
                    ErrorLogging.Write("View Last {0}", ex);
                }
            }
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            CheapExport();
        }

        private void UpdateStatus(string txt)
        {
            toolStripStatusLabel1.Text = string.Format(CultureInfo.InvariantCulture, "{0}", txt);
        }

        /// <summary>
        /// Sends the same press-and-release pulse as F5; the Learn Close button below matches F6.
        /// </summary>
        private void buttonLearnOpen_Click(object sender, EventArgs e)
        {
            doorControl.ActionInputFunction(Code3InputFunction.LearnOpen, true);
            doorControl.ActionInputFunction(Code3InputFunction.LearnOpen, false);
        }

        private void buttonLearnClose_Click(object sender, EventArgs e)
        {
            doorControl.ActionInputFunction(Code3InputFunction.LearnClosed, true);
            doorControl.ActionInputFunction(Code3InputFunction.LearnClosed, false);
        }

        /// <summary>
        /// "Open" button; sends the same pulse as F11, and "Close" below matches F12.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            doorControl.ActionInputFunction(Code3InputFunction.OpenOnly, true);
            doorControl.ActionInputFunction(Code3InputFunction.OpenOnly, false);
        }

        private void button7_Click(object sender, EventArgs e)
        {
            doorControl.ActionInputFunction(Code3InputFunction.CloseOnly, true);
            doorControl.ActionInputFunction(Code3InputFunction.CloseOnly, false);
        }

        /// <summary>
        /// Starts from no flags and ORs in one Flag9CascadeCtrl bit per checked box, then sends the
        /// result in a single PacketSetupCascadeDebug. The designer starts with b1, Brake Speed
        /// Control, Current Limit and Obstacle Detect checked.
        /// </summary>
        private void button5_Click_1(object sender, EventArgs e)
        {
            Flag9CascadeCtrl ctrl = (Flag9CascadeCtrl)0;
            ctrl |= checkBoxContData.Checked ? Flag9CascadeCtrl.Continuous : (Flag9CascadeCtrl)0;
            ctrl |= checkBoxSpeedControl.Checked ? Flag9CascadeCtrl.BrakeControl : (Flag9CascadeCtrl)0;
            ctrl |= checkBoxb2.Checked ? Flag9CascadeCtrl.CurrentLimitControl : (Flag9CascadeCtrl)0;
            ctrl |= checkBoxb3.Checked ? Flag9CascadeCtrl.PWMControl : (Flag9CascadeCtrl)0;
            ctrl |= checkBoxb4.Checked ? Flag9CascadeCtrl.Obstacle : (Flag9CascadeCtrl)0;
            ctrl |= checkBoxb5.Checked ? Flag9CascadeCtrl.b5 : (Flag9CascadeCtrl)0;
            ctrl |= checkBoxb6.Checked ? Flag9CascadeCtrl.b6 : (Flag9CascadeCtrl)0;
            ctrl |= checkBoxb7.Checked ? Flag9CascadeCtrl.b7 : (Flag9CascadeCtrl)0;
            doorControl.SendPacket(new PacketSetupCascadeDebug(ctrl));
        }

        /// <summary>
        /// Stores the five utility values in SmcSettings first and then calls SendCascadeUtil. Each
        /// box is limited to ±32000 in the designer, so the int cast keeps the value.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            doorControl.SmcSettings.setValue("CasUtility1", new Metadata<int>((int)numUtil1.Value), UpdateReason.FormEdit);
            doorControl.SmcSettings.setValue("CasUtility2", new Metadata<int>((int)numUtil2.Value), UpdateReason.FormEdit);
            doorControl.SmcSettings.setValue("CasUtility3", new Metadata<int>((int)numUtil3.Value), UpdateReason.FormEdit);
            doorControl.SmcSettings.setValue("CasUtility4", new Metadata<int>((int)numUtil4.Value), UpdateReason.FormEdit);
            doorControl.SmcSettings.setValue("CasUtility5", new Metadata<int>((int)numUtil5.Value), UpdateReason.FormEdit);
            doorControl.SendCascadeUtil();
        }

        private void button_Click(object sender, EventArgs e)
        {
            byte ctrl = 0;
            // The box keeps the default NumericUpDown range of 0–100 with no decimals, so the byte
            // cast keeps the value.
            ctrl = (byte)numericUpDownIref.Value;
            doorControl.SendPacket(new PacketSetupCascadeIref(ctrl));
        }

        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            // The designer limits this box to 100–1000 ms in steps of 50.
            timer1.Interval = (int)numericUpDown1.Value;
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these function keys work whichever control has
        /// focus. F5 and F6 learn, F10 stops, F11 and F12 open and close, F8 and F9 are held for
        /// manual movement, and F2 clears the graph.
        /// </summary>
        private void FormCont_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                doorControl.ActionInputFunction(Code3InputFunction.LearnOpen, true);
                doorControl.ActionInputFunction(Code3InputFunction.LearnOpen, false);
            }
            if (e.KeyCode == Keys.F6)
            {
                doorControl.ActionInputFunction(Code3InputFunction.LearnClosed, true);
                doorControl.ActionInputFunction(Code3InputFunction.LearnClosed, false);
            }

            if (e.KeyCode == Keys.F10)
            {
                doorControl.ActionInputFunction(Code3InputFunction.Stop, true);
                doorControl.ActionInputFunction(Code3InputFunction.Stop, false);
            }
            if (e.KeyCode == Keys.F11)
            {
                doorControl.ActionInputFunction(Code3InputFunction.OpenOnly, true);
                doorControl.ActionInputFunction(Code3InputFunction.OpenOnly, false);
            }
            if (e.KeyCode == Keys.F12)
            {
                doorControl.ActionInputFunction(Code3InputFunction.CloseOnly, true);
                doorControl.ActionInputFunction(Code3InputFunction.CloseOnly, false);
            }
            // Held keys send true only on the first press; the matching KeyUp sends false.
            if (e.KeyCode == Keys.F8 && !forwards)
            {
                forwards = true;
                doorControl.ActionInputFunction(Code3InputFunction.Forwards, true);
            }
            if (e.KeyCode == Keys.F9 && !backwards)
            {
                backwards = true;
                doorControl.ActionInputFunction(Code3InputFunction.Backwards, true);
            }
            if (e.KeyCode == Keys.F2)
            {
                clearGraph();
            }
        }

        private void FormCont_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F8 && forwards)
            {
                forwards = false;
                doorControl.ActionInputFunction(Code3InputFunction.Forwards, false);
            }
            if (e.KeyCode == Keys.F9 && backwards)
            {
                backwards = false;
                doorControl.ActionInputFunction(Code3InputFunction.Backwards, false);
            }
        }

        /// <summary>
        /// Wired to the "Enable ContData" toggle button; asks the SMC to start or stop continuous
        /// transmission.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            doorControl.SendTransContData(checkBoxTransmitData.Checked);
        }

        /// <summary>
        /// Checking "time" switches new points to the time axis and retitles all three panes.
        /// Points already plotted keep their old x values until the graph is cleared.
        /// </summary>
        private void checkBox1_CheckedChanged_1(object sender, EventArgs e)
        {
            TimeOrPos = !checkBoxTime.Checked;
            paneA.XAxis.Title.Text = TimeOrPos ? xAxisPositionTitle : xAxisTimeTitle;
            paneB.XAxis.Title.Text = TimeOrPos ? xAxisPositionTitle : xAxisTimeTitle;
            paneC.XAxis.Title.Text = TimeOrPos ? xAxisPositionTitle : xAxisTimeTitle;
        }

        /// <summary>
        /// Entry 0 is a placeholder, so combo index i maps to rates[i + 1]. For example, index 1
        /// ("56000") gives baudIndex 2, which selects 56000 and is the byte sent in the DataRate
        /// packet.
        /// </summary>
        private int[] rates = new int[] { 0, 100000, 56000, 57600, 115200 };
        private int selectedBaudRate { get { return rates[baudIndex]; } }
        private int baudIndex { get { return comboBoxTryRate.SelectedIndex + 1; } }

        /// <summary>
        /// The button stays disabled until a different rate is picked. Each communicator type asks
        /// the SMC to change rate, pauses one second and then changes its own rate; it skips when
        /// it is not that type or is already at the chosen rate.
        /// </summary>
        private void buttonTryFast_Click(object sender, EventArgs e)
        {
            buttonTryFast.Enabled = false;
            TryFtdiDevice();
            SerialCommunicator s = com as SerialCommunicator;
            if (s == null) return; // nothing to do here.
            if (s.BaudRate == selectedBaudRate) return; // already set.
            com.SendPacket(new PacketActionOne(CodeActionOne.DataRate,
                (byte)baudIndex));
            // Blocks the UI thread for one second between sending the rate request and changing
            // the local rate.
            System.Threading.Thread.Sleep(1000);
            s.BaudRate = selectedBaudRate;
        }

        private void TryFtdiDevice()
        {
            FTDICommunicator f = com as FTDICommunicator;
            if (f == null) return; // nothing to do here.
            if (f.BaudRate == selectedBaudRate) return; // already set.
            com.SendPacket(new PacketActionOne(CodeActionOne.DataRate,
                (byte)baudIndex));
            System.Threading.Thread.Sleep(1000);
            f.BaudRate = selectedBaudRate;
        }

        /// <summary>
        /// Fills zgc's GraphPane with a dual-Y chart of 36 points at x = 0 to 175 in steps of 5.
        /// For i = 5, x = 25, y = 16·sin(π/3) ≈ 13.86, and y2 = 13.5·y ≈ 187.1.
        /// </summary>
        public void CreateChart(ZedGraphControl zgc)
        {
            GraphPane myPane = zgc.GraphPane;

            // Set the title and axis labels
            myPane.Title.Text = "Demonstration of Dual Y Graph";
            myPane.XAxis.Title.Text = "Time, Days";
            myPane.YAxis.Title.Text = "Parameter A";
            myPane.Y2Axis.Title.Text = "Parameter B";

            PointPairList list1 = new PointPairList();
            PointPairList list2 = new PointPairList();

            for (int i = 0; i < 36; i++)
            {
                double x = (double)(i) * 5.0;
                double y = Math.Sin((double)i * Math.PI / 15.0) * 16.0;
                double y2 = y * 13.5;
                list1.Add(x, y);
                list2.Add(x, y2);
            }

            // Generate a red curve with diamond
            // symbols, and "Alpha" in the legend
            LineItem myCurve = myPane.AddCurve("Alpha",
                list1, Color.Red, SymbolType.Diamond);
            myCurve.Symbol.Fill = new Fill(Color.White);

            // Generate a blue curve with circle
            // symbols, and "Beta" in the legend
            myCurve = myPane.AddCurve("Beta",
                list2, Color.Blue, SymbolType.Circle);
            myCurve.Symbol.Fill = new Fill(Color.White);

            // Associate this curve with the Y2 axis
            myCurve.IsY2Axis = true;

            // Enable the X major grid
            myPane.XAxis.MajorGrid.IsVisible = true;

            // Make the Y axis scale red
            myPane.YAxis.Scale.FontSpec.FontColor = Color.Red;
            myPane.YAxis.Title.FontSpec.FontColor = Color.Red;
            // turn off the opposite tics so the Y tics don't show up on the Y2 axis
            myPane.YAxis.MajorTic.IsOpposite = false;
            myPane.YAxis.MinorTic.IsOpposite = false;
            // Don't display the Y zero line
            myPane.YAxis.MajorGrid.IsZeroLine = false;
            // Align the Y axis labels so they are flush to the axis
            myPane.YAxis.Scale.Align = AlignP.Inside;
            // Manually set the axis range
            myPane.YAxis.Scale.Min = -30;
            // The fixed −30 to 30 range covers the ±16 amplitude of list1, while Y2 scales
            // automatically in AxisChange.
            myPane.YAxis.Scale.Max = 30;

            // Enable the Y2 axis display
            myPane.Y2Axis.IsVisible = true;
            // Make the Y2 axis scale blue
            myPane.Y2Axis.Scale.FontSpec.FontColor = Color.Blue;
            myPane.Y2Axis.Title.FontSpec.FontColor = Color.Blue;
            // turn off the opposite tics so the Y2 tics don't show up on the Y axis
            myPane.Y2Axis.MajorTic.IsOpposite = false;
            myPane.Y2Axis.MinorTic.IsOpposite = false;
            // Display the Y2 axis grid lines
            myPane.Y2Axis.MajorGrid.IsVisible = true;
            // Align the Y2 axis labels so they are flush to the axis
            myPane.Y2Axis.Scale.Align = AlignP.Inside;

            // Fill the axis background with a gradient
            myPane.Chart.Fill = new Fill(Color.White, Color.LightGray, 45.0f);
            // Recalculates the axis scales so the new curves fit before drawing.
            zgc.AxisChange();
        }

        /// <summary>
        /// Removes the designer image so the back colour shows: green when the flag is set, dark
        /// green when it is clear.
        /// </summary>
        private void SetPictureBox(PictureBox control, bool isON)
        {
            control.Image = null;
            control.BackColor = isON ? Color.Green : Color.DarkGreen;
        }

        private void comboBoxTryRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-enables Try so the new rate can be applied.
            buttonTryFast.Enabled = true;
        }

        private void FormCont_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Turns off transmission before detaching, so the closed form no longer receives
            // samples or status updates.
            doorControl.SendTransContData(false);
            doorControl.ContTwoReceived -= adc_ContTwoReceived;
            doorControl.EventSMCStatusUpdated -= adc_EventSMCStatusUpdated;
        }
    }
}
