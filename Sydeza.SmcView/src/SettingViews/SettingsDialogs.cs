using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using CommonUtils;
using SMCCodes = Sydeza.SelvoVel.SMCCodes;

namespace Sydeza.SmcView.SettingViews
{
    /// <summary>
    /// Class for off/on statuses.
    /// </summary>
    public class StatusControls
    {
        /// <summary>
        /// This will be updated depending on status.
        /// </summary>
        private readonly ListViewItem item;

        /// <summary>
        /// The flag value.
        /// </summary>
        private readonly int flag;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusControls"/> class.
        /// </summary>
        /// <param name="lvi">ListViewItem to update.</param>
        /// <param name="flag">set or not.</param>
        public StatusControls(ListViewItem lvi, int flag)
        {
            item = lvi;
            // Stored as given and only handed back through Flag; the class itself never compares
            // it with any status.
            this.flag = flag;
        }

        /// <summary>
        /// Gets Item.
        /// </summary>
        public ListViewItem Item
        {
            get { return item; }
        }

        /// <summary>
        /// Gets or sets  a value indicating whether
        /// true for on, false for off.
        /// </summary>
        public bool Indicator
        {
            get
            {
                // Reads the state from the image shown, so the image list must keep the "on" image
                // at index 1 and the "off" image at index 0.
                return Item.ImageIndex == 1;
            }

            set
            {
                Item.ImageIndex = value ? 1 : 0;
            }
        }

        /// <summary>
        /// Gets Flag.
        /// </summary>
        public int Flag
        {
            get
            {
                return flag;
            }
        }
    }

    /// <summary>
    ///  Base form class for other forms.
    /// </summary>
    public class SmcSettingsForm : Form, ISmcSettingsForm
    {
        /// <summary>
        /// Instance of setting data.
        /// </summary>
        protected ISMCSettings settings = null;

        /// <summary>
        /// Fill all the controls in the view.
        /// </summary>
        public virtual void FillControlValues()
        {  
        }

        /// <summary>
        /// Fill all the status type controls in this view.
        /// </summary>
        public virtual void FillControlStatus()
        {          
        }

        /// <summary>
        /// true when we are changing controls NOT based on a settings change
        /// set this to suppress the updating based on events.
        /// used to cycle status  changes.
        /// </summary>
        protected bool selfChange = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="SmcSettingsForm"/> class.
        /// Default constructor for designer.
        /// </summary>
        public SmcSettingsForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SmcSettingsForm"/> class.
        /// Default constructor for views.
        /// </summary>
        /// <param name="settings">instance of settings.</param>
        public SmcSettingsForm(ISMCSettings settings) : this()
        {
            this.settings = settings;            
        }

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.Load += new System.EventHandler(this.SMCSettingsForm_Load);
            this.FormClosed += new FormClosedEventHandler(SMCSettingsForm_FormClosed);
            // A page disposed with its tab or window is never closed, so it unsubscribes here too.
            this.Disposed += (sender, e) => SMCSettingsForm_FormClosed(sender, null);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Event the settings object process for update object on Form Load.
        /// </summary>
        /// <param name="sender">The object sender.</param>
        /// <param name="e">The EventArgs e.</param>
        private void SMCSettingsForm_Load(object sender, EventArgs e)
        {
            // selfChange is raised while filling the controls, so handlers in derived forms can
            // tell the fill apart from user input and skip writing values back.
            selfChange = true;
            this.FillControlValues();
            this.FillControlStatus();
            selfChange = false;

            // The form subscribes only after the first fill, so no change event is handled before
            // the controls hold values; a null settings leaves the form static.
            if (settings != null)
                this.settings.EventSMCSettingsChanged +=
                    new EventHandler<SettingsChangedEventArgs>(settings_EventSMCSettingsChanged);
        }

        /// <summary>
        /// Event the settings object process for update object on Form Closed.
        /// </summary>
        /// <param name="sender">The object sender.</param>
        /// <param name="e">The FormEventArgs e.</param>
        private void SMCSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribing with a new delegate works because delegate equality goes by target and
            // method; without it the settings object would keep the closed form alive and keep
            // calling it.
            if (settings != null)
                this.settings.EventSMCSettingsChanged -=
                    new EventHandler<SettingsChangedEventArgs>(settings_EventSMCSettingsChanged);
        }

        /// <summary>
        /// Handle a settings Event that something changed and update Form.
        /// </summary>
        /// <param name="sender">the object sendng the event.</param>
        /// <param name="e">EventArgs with reason.</param>
        void settings_EventSMCSettingsChanged(object sender, SettingsChangedEventArgs e)
        {
          // Settings events may be raised on a non-UI thread; the controls may only be touched on
          // the thread that created the form.
          if (this.InvokeRequired)
            {
                try 
                {
                  // BeginInvoke queues the update and returns at once, so the settings thread
                  // never waits on the UI thread.
                  this.BeginInvoke((EventHandler)delegate { SettingsChanged(e.Reason); }); 
                }
                catch (InvalidOperationException ode)
                {
                   // Raised when the form's handle is gone (disposed) between the event firing and
                   // the call; the update is dropped and only logged.
                   ErrorLogging.Write("SettingsChanged FormFunction {0}", ode.Message);
                }
            }
          else
          {
              this.SettingsChanged(e.Reason);
          }
        }

        /// <summary>
        /// Handle settings update.
        /// </summary>
        /// <param name="x">trigger that caused the update.</param>
        private void SettingsChanged(UpdateReason x)
        {
            // Guards the fill against echo: control change handlers see selfChange and do not send
            // the refreshed values back as user input.
            selfChange = true;

            switch (x)
            {
                // all things and configuration, but no data.
                case UpdateReason.Update:
                    FillControlValues();
                    break;

                //updating connected new information.
                case UpdateReason.Connected:
                    FillControlStatus();
                    break;

                // changes made by the user in this view.
                case UpdateReason.UserInput:
                    // Changes made through this form are already shown, so refilling would only
                    // repeat them.
                    break;

                // updating masterViewed
                case UpdateReason.MasterViewed:
                    FillControlValues();
                    break;
                
                // updating uid
                case UpdateReason.Uid:
                    break;

                // updating data i.e. new data arrived. 
                case UpdateReason.Data:
                    break;

                // send new MetaDataKeys
                case UpdateReason.MetaDataKeys:
                    FillControlValues();
                    break;
            }

            // Any reason not listed in the switch falls through with no refresh, and the flag is
            // still cleared here.
            selfChange = false;
        }

        /// <summary>
        /// Fill in the numeric up down with the value passed and bind to the max and min.
        /// </summary>
        /// <param name="val">value we wish to set.</param>
        /// <param name="numericUpDown">control to set.</param>
        /// <returns>The value set.</returns>
        protected decimal SetNumericUpDown(decimal val, NumericUpDown numericUpDown)
        {
            // Clamping first keeps the assignment below from throwing, since NumericUpDown.Value
            // rejects values outside Minimum..Maximum; for example 150 with a range of 0..100 sets
            // 100.
            val = Math.Max(numericUpDown.Minimum, val);

            val = Math.Min(numericUpDown.Maximum, val);

            numericUpDown.Value = val;

            // The clamped value is returned, so a caller can tell when the device value did not
            // fit the control.
            return val;
        }

        /// <summary>
        /// Fill in the tracker with the value passed and bind to the max and min.
        /// </summary>
        /// <param name="val">value we wish to set.</param>
        /// <param name="trackBar">control to set.</param>
        /// <returns>The value set.</returns>
        protected decimal SetTrackBar(decimal val, TrackBar trackBar)
        {
            // Same clamping as above, because TrackBar.Value throws outside Minimum..Maximum.
            val = Math.Max(trackBar.Minimum, val);

            val = Math.Min(trackBar.Maximum, val);

            // Convert.ToInt32 rounds to the nearest even integer, so 2.5 shows as 2 while the
            // returned value stays 2.5.
            trackBar.Value = Convert.ToInt32(val);
            return val;
        }

        /// <summary>
        /// Gets the boolean value for the global config flags. 
        /// </summary>
        /// <param name="flag">the flag to look for.</param>
        /// <returns> the value. </returns>
        protected bool gf(SMCCodes.Flag323GlobalConfiguration flag)
        {
            return settings.GetGlobalConfigurationFlag(flag);
        }

        /// <summary>
        /// Gets value for key.
        /// </summary>
        /// <param name="key">key to lookup value for.</param>
        /// <returns>returns the value for the key.</returns>
        protected decimal gd(string key)
        {
            return settings.getDecimal(key);
        }

        /// <summary>
        /// Sets a value for a key.
        /// </summary>
        /// <param name="key">key to look up value for.</param>
        /// <param name="value">value to store.</param>
        protected void setDecimal(string key, Decimal value)
        {
            // Every write from a form is tagged UserInput, which SettingsChanged ignores, so a
            // form does not refill itself from its own edits.
            settings.setDecimal(key, value, UpdateReason.UserInput);
        }

        /// <summary>
        /// Sets the value of the flag.
        /// </summary>
        /// <param name="flag">the flag to set.</param>
        /// <param name="value">the value to store it as.</param>
        protected void setGlobalConfigurationFlag(SMCCodes.Flag323GlobalConfiguration flag, bool value)
        {
            settings.SetGlobalConfigurationFlag(flag, value, UpdateReason.UserInput);
        }

        /// <summary>
        /// Set the enable flag value.
        /// </summary>
        /// <param name="control">the control.</param>
        /// <param name="enabled">value.</param>
        protected void SetEnabled(Control control, bool enabled)
        {
            control.Enabled = enabled;          
        }

        /// <summary>
        /// gets metadata for a key.
        /// </summary>
        /// <param name="key">lookup and return key.</param>
        ///  <returns>the metadata</returns>
        protected Sydeza.SelvoVel.PacketInformation.IMetadata getValue(string key)
        {
            return settings.getValue(key);
        }

        /// <summary>
        /// Set metadata for a key.
        /// </summary>
        /// <param name="key">look up key.</param>
        /// <param name="val"> IMetadata.</param>
        protected void setValue(string key, Sydeza.SelvoVel.PacketInformation.IMetadata val)
        {
            settings.setValue(key, val, UpdateReason.UserInput);
        }

        /// <summary>
        /// gets metadata for a key as a string.
        /// </summary>
        /// <param name="key">key to look for.</param>
        /// <returns>the value as string.</returns>
        protected string getStringForKey(string key)
        {
            // Convert.ToString turns a null Data into an empty string; a key with no metadata
            // object is not caught here.
            return Convert.ToString(this.settings.getValue(key).Data);
        }

        /// <summary>
        /// Stores metadata for a key as a string.
        /// </summary>
        /// <param name="key">key to search on.</param>
        /// <param name="value"> Value to set.</param>
        protected void setKeyToString(string key, string value)
        {
            // The text is stored as string metadata, whatever type the key held before.
            Sydeza.SelvoVel.PacketInformation.IMetadata<string> md = 
                new Sydeza.SelvoVel.PacketInformation.Metadata<string>(value);
            settings.setValue(key, md, UpdateReason.UserInput);
        }
    }
}
