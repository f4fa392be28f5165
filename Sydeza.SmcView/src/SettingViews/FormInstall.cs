/*
 * Shows and edits installation notes for one settings object, then writes edits back to it.
 * FillControlValues fills the controls from two sources, getValue(...).Data and
 * settings.GetInstallInformation. Most editable fields push their text back through setValue or
 * SetInstallInformation when they lose focus. On Load the form builds a note repository, binds its
 * Notes list to the grid through a BindingSource, and writes the whole repository after each cell
 * edit. InitializeComponent places two table panels side by side in a fixed split container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Sydeza.CommonUtils.WinForms;
using Sydeza.GbxConfigurationUtility.Configuration;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.PacketInformation;
using Sydeza.SelvoVel.SMCCodes;
using CommonUtils;

namespace Sydeza.SmcView.SettingViews
{
	/// <summary>
	/// Settings page whose data lives in the settings object passed to the base constructor. The
	/// controls hold no state of their own beyond what each Leave handler has not yet pushed back.
	/// </summary>
	public class FormInstall : SmcSettingsForm
	{
		/// <summary>
		/// Created on Load, not in the constructor, so it is null until FormInstall_Load has run.
		/// </summary>
		private InstallNoteRepository notesRepo;
		/// <summary>
		/// Sits between notesRepo.Notes and dataGridView1, so grid edits reach the Notes list that
		/// Write later saves.
		/// </summary>
		private BindingSource notesBS = new BindingSource();
		/// <summary>
		/// Set up only in SetupInputValidation, with a one-second, always-blinking style.
		/// </summary>
		private ErrorProvider nameErrorProvider;
		private TableLayoutPanel tableLayoutPanelLeftBot;
		private TextBox textBoxDoorWidth;
		private TextBox textBoxDoorHeight;
		private Label label5;
		private Label label6;
		private Label label7;
		private TextBox textBoxCustomerName;
		private Label label1;
		private Label label2;
		private Label label3;
		private TableLayoutPanel tableLayoutPanel4;
		private TextBox textBox4;
		private Label label4;
		private TextBox textBoxDoorThickness;
		private TextBox textBoxDoorType;
		private TextBox textBoxDoorLocation;
		private TextBox textBoxGearBoxSN;
		private TextBox textBoxSMCUnique;
		private TextBox textBoxSMCSN;
		private TextBox textBoxSMCFirmware;
		private TextBox textBoxPSUSN;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label labelFirmware;
		private Label label17;
		private TableLayoutPanel tableLayoutPanelRightTop;
		private TextBox textBoxAddress1;
		private TextBox textBoxJobName;
		private Label label22;
		private Label label23;
		private TextBox textBoxSuburb;
		private TextBox textBoxCity;
		private TextBox textBoxCountry;
		private TextBox textBoxContactPerson;
		private TextBox textBoxContactPhone;
		private Label label25;
		private Label label26;
		private Label label27;
		private Label label28;
		private Label label29;
		private TextBox textBoxCommisionedBy;
		private Label label33;
		private Label label34;
		private Label label35;
		private DateTimePicker dateTimePickerCommisionedDate;
		private ComboBox comboBoxStudSize;
		private ComboBox comboBoxDoorHanding;
		private TextBox textBoxPSUFirmware;
		private TextBox textBoxConfigFilename;
		private Label label18;
		private Label label19;
		/// <summary>
		/// Editable combo rather than DropDownList, so a typed or stored gearbox type outside the
		/// four preset items can still be shown and saved.
		/// </summary>
		private ComboBox comboBoxGearBoxType;
		private Label label20;
		private Label label21;
		private Label label30;
		/// <summary>
		/// Read-only; its text is derived from the raw DoorSize value in FillControlsWithValues.
		/// </summary>
		private TextBox textBoxLearntWidth;
		private SplitContainer splitContainer1;
		private Label label31;
		private TextBox textBoxAddress;
		/// <summary>
		/// Owned by components and shows the firmware version message from SMCViewVersionErrors
		/// next to labelFirmware.
		/// </summary>
		private ErrorProvider errorProvider1;
		private MaskedTextBox maskedTextBoxSANumber;
		/// <summary>
		/// Read-only echo of the same SA number that fills the editable masked box.
		/// </summary>
		private TextBox textBoxSA;
		private DataGridView dataGridView1;
		private Label label16;
		private Label label24;
		private Label label32;
		private TextBox textBoxServicedBy;
		private DateTimePicker dateTimePickerServicedDate;
		private Button button1;

		private Dictionary<string, IMetadata> SMCDataChanges = new Dictionary<string, IMetadata>();

		/// <summary>
		/// Holds errorProvider1, so disposing it in Dispose also disposes that provider.
		/// </summary>
		private IContainer components = null;

		public FormInstall(ISMCSettings sett) : base(sett) { InitializeComponent(); }
		public override void FillControlStatus() {}
		public override void FillControlValues() { FillControlsWithValues(); }

		/// <summary>
		/// Sets up validation before the grid. The grid setup creates notesRepo, which the
		/// CellValueChanged handler needs before any edit arrives.
		/// </summary>
		private void FormInstall_Load(object sender, EventArgs e)
		{
			this.SetupInputValidation();
			this.SetupDataGridView();
		}

		private void SetupDataGridView()
		{
			this.notesRepo = new InstallNoteRepository(this.settings);

			// Add single blank line at end
			this.notesRepo.Notes.Add(new InstallNote());

			// The blank note is added before Read runs, so whether it survives depends on how Read
			// fills Notes.
			this.notesRepo.Read();
			this.notesBS.DataSource = this.notesRepo.Notes;

			// Setup columns
			var myCalendarColumn = new CalendarColumn { DataPropertyName = "Date" };
			// Inserted at index 0 so the date column comes first; the width set below targets
			// Columns[0] for that reason.
			this.dataGridView1.Columns.Insert(0, myCalendarColumn);

			var myTextCol = new DataGridViewTextBoxColumn { DataPropertyName = "Note" };
			this.dataGridView1.Columns.Add(myTextCol);
			this.dataGridView1.Columns[0].Width = 80;

			// The DataSource is assigned last, after both columns carry DataPropertyName "Date"
			// and "Note", so binding attaches them to those note properties.
			this.dataGridView1.DataSource = this.notesBS;
		}

		private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Writes the whole repository on every committed cell change, not only the edited
			// note.
			this.notesRepo.Write();
		}

		/// <summary>
		/// Casts such as (string) and (ushort) on Data require the boxed value to be exactly that
		/// type, or an InvalidCastException is thrown. A null Data cast to string simply gives
		/// empty text.
		/// </summary>
		private void FillControlsWithValues()
		{
			// Sales information
			this.maskedTextBoxSANumber.Text = this.settings.GetInstallInformation("InstNotesSANumber");
			this.textBoxSA.Text = this.settings.GetInstallInformation("InstNotesSANumber");
			this.textBoxCustomerName.Text = (string) this.getValue("InstNotesCustomerName").Data;

			// Door information
			this.textBoxDoorHeight.Text = (string) this.getValue("InstNotesDoorHeight").Data;
			this.textBoxDoorWidth.Text = (string) this.getValue("InstNotesDoorWidth").Data;
			this.textBoxDoorThickness.Text = (string) this.getValue("InstNotesDoorThickness").Data;

			var doorWidth = (ushort) this.getValue("DoorSize").Data;
			// The raw DoorSize count is scaled by 0.3406 and rounded to a whole number. For
			// example, 3000 * 0.3406 = 1021.8, which rounds to 1022 and displays as "1022mm".
			// Math.Round uses banker's rounding, so an exact .5 goes to the even neighbour.
			this.textBoxLearntWidth.Text = string.Format(CultureInfo.InvariantCulture, "{0}mm", Math.Round(doorWidth * 0.3406), 0);
			this.comboBoxStudSize.SelectedItem = this.settings.GetInstallInformation("InstNotesStudSize");
			this.comboBoxDoorHanding.SelectedItem = this.settings.GetInstallInformation("InstNotesDoorHanding");
			string txt = this.settings.GetInstallInformation("InstNotesGearBoxType");
			// The combo only selects an item that is in Items, so an unknown stored type is
			// appended first and then selected.
			if(!this.comboBoxGearBoxType.Items.Contains(txt)) this.comboBoxGearBoxType.Items.Add(txt);
			this.comboBoxGearBoxType.SelectedItem = txt;
			this.textBoxDoorType.Text = (string) this.getValue("InstNotesDoorType").Data;
			this.textBoxDoorLocation.Text = (string) this.getValue("InstNotesDoorLocation").Data;

			// Serial numbers
			this.textBoxGearBoxSN.Text = (string) this.getValue("InstNotesGearBoxSN").Data;
			this.textBoxSMCUnique.Text = this.settings.uid.ToString();
			this.textBoxSMCSN.Text = (string) this.getValue("InstNotesSMCSerialNumber").Data;

			int firmwareUpper = (byte) this.getValue("SMCFirmwareUpper").Data;
			int firmwareMiddle = (byte) this.getValue("SMCFirmwareMiddle").Data;
			int firmwareLower = (byte) this.getValue("SMCFirmwareLower").Data;
			int firmwareBuild = (ushort) this.getValue("SMCFirmwareBuild").Data;
			// A non-empty message shows the error icon beside labelFirmware; an empty one clears
			// it.
			this.errorProvider1.SetError(this.labelFirmware, SMCViewVersionErrors.VersionError(firmwareUpper, firmwareMiddle, firmwareLower, firmwareBuild));
			this.textBoxSMCFirmware.Text = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}.{3}", firmwareUpper, firmwareMiddle, firmwareLower, firmwareBuild);

			this.textBoxPSUSN.Text = (string) this.getValue("InstNotesPSUSerialNumber").Data;
			this.textBoxPSUFirmware.Text = (string) this.getValue("InstNotesPSUFirmware").Data;
			// Only the file name is shown; the directory part of FileLocation is dropped.
			this.textBoxConfigFilename.Text = Path.GetFileName(this.settings.FileLocation);

			// Site address
			this.textBoxJobName.Text = (string) this.getValue("InstNotesJobName").Data;
			this.textBoxAddress.Text = (string) this.getValue("InstNotesSiteAddress").Data;
			this.textBoxAddress1.Text = (string) this.getValue("InstNotesSiteAddress1").Data;
			this.textBoxSuburb.Text = (string) this.getValue("InstNotesSuburb").Data;
			this.textBoxCity.Text = (string) this.getValue("InstNotesCity").Data;
			this.textBoxCountry.Text = (string) this.getValue("InstNotesCountry").Data;
			this.textBoxContactPerson.Text = (string) this.getValue("InstNotesContactPerson").Data;
			this.textBoxContactPhone.Text = (string) this.getValue("InstNotesContactPhone").Data;

			this.textBoxCommisionedBy.Text = this.settings.GetInstallInformation("InstNotesCommisionedBy");
			string stringDate = this.settings.GetInstallInformation("InstNotesCommisionedDateTimeStr");
			this.SetPickerDateTimeFromString(this.dateTimePickerCommisionedDate, stringDate);

			this.textBoxServicedBy.Text = (string) this.getValue("InstNotesServicedBy").Data;
			string serviceDateString = (string) this.getValue("InstNotesServicedDate").Data;
			this.SetPickerDateTimeFromString(this.dateTimePickerServicedDate, serviceDateString);
		}

		/// <summary>
		/// Any string of 10 characters or fewer, such as a date with no time part, leaves the
		/// picker at MinDate. ComDateTime must not be null, because Length is read directly.
		/// </summary>
		private void SetPickerDateTimeFromString(DateTimePicker picker, string ComDateTime)
		{
			DateTime date = picker.MinDate;

			if(ComDateTime.Length > 10)
			{
				// RoundtripKind matches the "o" format written by
				// dateTimePickerCommisionedDate_Leave, so the stored DateTimeKind is kept. Only
				// FormatException is caught, so the value stays MinDate after it is logged.
				try { date = DateTime.Parse(ComDateTime, null, DateTimeStyles.RoundtripKind); }
				catch(FormatException ex)
				{
					ErrorLogging.Exception("Show install notes date parse", ex);
				}

				// Assigning a Value below MinDate throws ArgumentOutOfRangeException, so earlier
				// dates are clamped to MinDate first.
				if(date.Subtract(picker.MinDate).TotalDays < 0) date = picker.MinDate;
			}
			picker.Value = date;
		}

		/// <summary>
		/// Pushes every editable field in one pass. The SA number goes through
		/// SetInstallInformation, tagged PCUpdate, and the rest go through setValue as
		/// Metadata&lt;string&gt;. For combos it reads Text, so an empty selection stores an empty
		/// string.
		/// </summary>
		private void SetValuesFromControls()
		{
			// Sales information
			this.settings.SetInstallInformation("InstNotesSANumber", this.maskedTextBoxSANumber.Text, UpdateReason.PCUpdate);
			this.setValue("InstNotesCustomerName", new Metadata<string>(this.textBoxCustomerName.Text));
			this.setValue("InstNotesDoorHeight", new Metadata<string>(this.textBoxDoorHeight.Text));
			this.setValue("InstNotesDoorWidth", new Metadata<string>(this.textBoxDoorWidth.Text));
			this.setValue("InstNotesDoorThickness", new Metadata<string>(this.textBoxDoorThickness.Text));

			this.setValue("InstNotesStudSize", new Metadata<string>(this.comboBoxStudSize.Text));
			this.setValue("InstNotesDoorHanding", new Metadata<string>(this.comboBoxDoorHanding.Text));
			this.setValue("InstNotesDoorType", new Metadata<string>(this.textBoxDoorType.Text));
			this.setValue("InstNotesDoorLocation", new Metadata<string>(this.textBoxDoorLocation.Text));

			// Serial numbers
			this.setValue("InstNotesGearBoxType", new Metadata<string>(this.comboBoxGearBoxType.Text));
			this.setValue("InstNotesGearBoxSN", new Metadata<string>(this.textBoxGearBoxSN.Text));
			this.setValue("InstNotesSMCUniqueIDTxt", new Metadata<string>(this.textBoxSMCUnique.Text));
			this.setValue("InstNotesSMCSerialNumber", new Metadata<string>(this.textBoxSMCSN.Text));
			this.setValue("InstNotesPSUSerialNumber", new Metadata<string>(this.textBoxPSUSN.Text));
			this.setValue("InstNotesPSUFirmware", new Metadata<string>(this.textBoxPSUFirmware.Text));

			// Site address
			this.setValue("InstNotesJobName", new Metadata<string>(this.textBoxJobName.Text));
			this.setValue("InstNotesSiteAddress", new Metadata<string>(this.textBoxAddress.Text));
			this.setValue("InstNotesSiteAddress1", new Metadata<string>(this.textBoxAddress1.Text));
			this.setValue("InstNotesSuburb", new Metadata<string>(this.textBoxSuburb.Text));
			this.setValue("InstNotesCity", new Metadata<string>(this.textBoxCity.Text));
			this.setValue("InstNotesCountry", new Metadata<string>(this.textBoxCountry.Text));
			this.setValue("InstNotesContactPerson", new Metadata<string>(this.textBoxContactPerson.Text));
			this.setValue("InstNotesContactPhone", new Metadata<string>(this.textBoxContactPhone.Text));
		}

		private void NotifyValueChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// nameErrorProvider gets no ContainerControl here, unlike errorProvider1, which uses this
		/// form.
		/// </summary>
		private void SetupInputValidation()
		{
			this.nameErrorProvider = new ErrorProvider();
			this.nameErrorProvider.BlinkRate = 1000;
			this.nameErrorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
		}

		/// <summary>
		/// Each Leave handler saves one field as soon as focus moves away, so edits do not wait for
		/// a whole-form save.
		/// </summary>
		private void textBoxCustomerName_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesCustomerName", new Metadata<string>(this.textBoxCustomerName.Text));
		}

		private void maskedTextBoxSANumber_Leave(object sender, EventArgs e)
		{
			// Uses the masked Text as it stands; with the default TextMaskFormat, mask literals
			// and prompt characters are part of it.
			this.settings.SetInstallInformation("InstNotesSANumber", this.maskedTextBoxSANumber.Text, UpdateReason.PCUpdate);
		}

		private void textBoxDoorHeight_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesDoorHeight", new Metadata<string>(this.textBoxDoorHeight.Text));
		}

		private void textBoxDoorWidth_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesDoorWidth", new Metadata<string>(this.textBoxDoorWidth.Text));
		}

		private void textBoxDoorThickness_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesDoorThickness", new Metadata<string>(this.textBoxDoorThickness.Text));
		}

		private void comboBoxStudSize_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesStudSize", new Metadata<string>(this.comboBoxStudSize.Text));
		}

		private void comboBoxDoorHanding_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesDoorHanding", new Metadata<string>(this.comboBoxDoorHanding.Text));
		}

		private void textBoxDoorType_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesDoorType", new Metadata<string>(this.textBoxDoorType.Text));
		}

		private void textBoxDoorLocation_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesDoorLocation", new Metadata<string>(this.textBoxDoorLocation.Text));
		}

		/// <summary>
		/// Reads Text, not SelectedItem, so a type typed freely into the editable combo is stored
		/// as well.
		/// </summary>
		private void comboBoxGearBoxType_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesGearBoxType", new Metadata<string>(this.comboBoxGearBoxType.Text));
		}

		private void textBoxGearBoxSN_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesGearBoxSN", new Metadata<string>(this.textBoxGearBoxSN.Text));
		}

		private void textBoxSMCSN_Leave(object sender, EventArgs e)
		{
		}

		private void textBoxPSUSN_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesPSUSerialNumber", new Metadata<string>(this.textBoxPSUSN.Text));
		}

		private void textBoxPSUFirmware_Leave(object sender, EventArgs e)
		{
		}

		private void textBoxConfigFilename_Leave(object sender, EventArgs e)
		{
		}

		private void textBoxJobName_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesJobName", new Metadata<string>(this.textBoxJobName.Text));
		}

		private void textBoxAddress_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesSiteAddress", new Metadata<string>(this.textBoxAddress.Text));
		}

		private void textBoxAddress1_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesSiteAddress1", new Metadata<string>(this.textBoxAddress1.Text));
		}

		private void textBoxSuburb_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesSuburb", new Metadata<string>(this.textBoxSuburb.Text));
		}

		private void textBoxCity_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesCity", new Metadata<string>(this.textBoxCity.Text));
		}

		private void textBoxCountry_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesCountry", new Metadata<string>(this.textBoxCountry.Text));
		}

		private void textBoxContactPerson_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesContactPerson", new Metadata<string>(this.textBoxContactPerson.Text));
		}

		private void textBoxContactPhone_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesContactPhone", new Metadata<string>(this.textBoxContactPhone.Text));
		}

		private void textBoxCommisionedBy_Leave(object sender, EventArgs e)
		{
			this.setValue("InstNotesCommisionedBy", new Metadata<string>(this.textBoxCommisionedBy.Text));
		}

		private void dateTimePickerCommisionedDate_Leave(object sender, EventArgs e)
		{
			DateTime date = this.dateTimePickerCommisionedDate.Value;
			// The round-trip "o" format keeps the full precision and kind, which
			// SetPickerDateTimeFromString parses back with RoundtripKind.
			this.setValue("InstNotesCommisionedDateTimeStr", new Metadata<string>(string.Format(CultureInfo.InvariantCulture, "{0}", date.ToString("o"))));
		}

		private void richTextBoxNotes_Leave(object sender, EventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Only the settings are cleared; the values already in the controls stay until
			// FillControlValues runs again.
			settings.ClearInstallNotes();
		}

		protected override void Dispose(bool disposing)
		{
			// Control fields are disposed by base.Dispose through the Controls tree; components
			// covers non-control parts such as errorProvider1.
			if(disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout inside SuspendLayout and ResumeLayout pairs, with BeginInit and
		/// EndInit on the grid, split container and error provider, so layout runs once at the end.
		/// The left table has 22 rows and the right table 18; each control sits at its column and
		/// row given in Controls.Add.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle gridCellStyle = new DataGridViewCellStyle();
			this.textBoxCustomerName = new TextBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.tableLayoutPanelLeftBot = new TableLayoutPanel();
			this.textBoxDoorWidth = new TextBox();
			this.textBoxDoorHeight = new TextBox();
			this.label6 = new Label();
			this.label7 = new Label();
			this.textBoxDoorThickness = new TextBox();
			this.textBoxDoorType = new TextBox();
			this.textBoxDoorLocation = new TextBox();
			this.textBoxGearBoxSN = new TextBox();
			this.textBoxSMCUnique = new TextBox();
			this.textBoxSMCSN = new TextBox();
			this.textBoxSMCFirmware = new TextBox();
			this.textBoxPSUSN = new TextBox();
			this.textBoxPSUFirmware = new TextBox();
			this.textBoxConfigFilename = new TextBox();
			this.label8 = new Label();
			this.label9 = new Label();
			this.label10 = new Label();
			this.label11 = new Label();
			this.label12 = new Label();
			this.label13 = new Label();
			this.label14 = new Label();
			this.label15 = new Label();
			this.labelFirmware = new Label();
			this.label17 = new Label();
			this.label18 = new Label();
			this.label19 = new Label();
			this.comboBoxStudSize = new ComboBox();
			this.comboBoxDoorHanding = new ComboBox();
			this.label20 = new Label();
			this.comboBoxGearBoxType = new ComboBox();
			this.label30 = new Label();
			this.textBoxLearntWidth = new TextBox();
			this.label5 = new Label();
			this.maskedTextBoxSANumber = new MaskedTextBox();
			this.textBoxSA = new TextBox();
			this.button1 = new Button();
			this.label34 = new Label();
			this.textBoxCommisionedBy = new TextBox();
			this.label33 = new Label();
			this.label35 = new Label();
			this.dateTimePickerCommisionedDate = new DateTimePicker();
			this.tableLayoutPanelRightTop = new TableLayoutPanel();
			this.label21 = new Label();
			this.textBoxAddress1 = new TextBox();
			this.textBoxJobName = new TextBox();
			this.label22 = new Label();
			this.label23 = new Label();
			this.textBoxSuburb = new TextBox();
			this.textBoxCity = new TextBox();
			this.textBoxCountry = new TextBox();
			this.textBoxContactPerson = new TextBox();
			this.textBoxContactPhone = new TextBox();
			this.label25 = new Label();
			this.label26 = new Label();
			this.label27 = new Label();
			this.label28 = new Label();
			this.label29 = new Label();
			this.label31 = new Label();
			this.textBoxAddress = new TextBox();
			this.dataGridView1 = new DataGridView();
			this.label16 = new Label();
			this.label24 = new Label();
			this.label32 = new Label();
			this.textBoxServicedBy = new TextBox();
			this.dateTimePickerServicedDate = new DateTimePicker();
			this.tableLayoutPanel4 = new TableLayoutPanel();
			this.textBox4 = new TextBox();
			this.label4 = new Label();
			this.splitContainer1 = new SplitContainer();
			this.errorProvider1 = new ErrorProvider(this.components);
			this.tableLayoutPanelLeftBot.SuspendLayout();
			this.tableLayoutPanelRightTop.SuspendLayout();
			((ISupportInitialize) this.dataGridView1).BeginInit();
			this.tableLayoutPanel4.SuspendLayout();
			((ISupportInitialize) this.splitContainer1).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((ISupportInitialize) this.errorProvider1).BeginInit();
			this.SuspendLayout();
			// 
			// textBoxCustomerName
			// 
			this.textBoxCustomerName.Dock = DockStyle.Fill;
			this.textBoxCustomerName.Location = new Point(126, 56);
			this.textBoxCustomerName.Margin = new Padding(2);
			this.textBoxCustomerName.MaxLength = 32;
			this.textBoxCustomerName.Name = "textBoxCustomerName";
			this.textBoxCustomerName.Size = new Size(184, 20);
			this.textBoxCustomerName.TabIndex = 2;
			this.textBoxCustomerName.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxCustomerName.Leave += new EventHandler(this.textBoxCustomerName_Leave);
			// 
			// label1
			// 
			this.label1.Anchor = AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
			this.label1.Location = new Point(1, 8);
			this.label1.Margin = new Padding(1);
			this.label1.Name = "label1";
			this.label1.Size = new Size(105, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Sales Information";
			// 
			// label2
			// 
			this.label2.Anchor = AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(1, 35);
			this.label2.Margin = new Padding(1);
			this.label2.Name = "label2";
			this.label2.Size = new Size(61, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "SA Number";
			// 
			// label3
			// 
			this.label3.Anchor = AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new Point(1, 59);
			this.label3.Margin = new Padding(1);
			this.label3.Name = "label3";
			this.label3.Size = new Size(82, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Customer Name";
			// 
			// tableLayoutPanelLeftBot
			// 
			this.tableLayoutPanelLeftBot.ColumnCount = 2;
			this.tableLayoutPanelLeftBot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
			this.tableLayoutPanelLeftBot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxCustomerName, 1, 2);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxDoorWidth, 1, 6);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxDoorHeight, 1, 5);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label3, 0, 2);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label2, 0, 1);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label6, 0, 5);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label7, 0, 6);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label1, 0, 0);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxDoorThickness, 1, 7);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxDoorType, 1, 11);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxDoorLocation, 1, 12);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxGearBoxSN, 1, 14);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxSMCUnique, 1, 15);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxSMCSN, 1, 16);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxSMCFirmware, 1, 17);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxPSUSN, 1, 18);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxPSUFirmware, 1, 19);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxConfigFilename, 1, 20);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label8, 0, 7);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label9, 0, 9);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label10, 0, 10);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label11, 0, 11);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label12, 0, 12);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label13, 0, 14);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label14, 0, 15);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label15, 0, 16);
			this.tableLayoutPanelLeftBot.Controls.Add(this.labelFirmware, 0, 17);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label17, 0, 18);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label18, 0, 19);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label19, 0, 20);
			this.tableLayoutPanelLeftBot.Controls.Add(this.comboBoxStudSize, 1, 9);
			this.tableLayoutPanelLeftBot.Controls.Add(this.comboBoxDoorHanding, 1, 10);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label20, 0, 13);
			this.tableLayoutPanelLeftBot.Controls.Add(this.comboBoxGearBoxType, 1, 13);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label30, 0, 8);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxLearntWidth, 1, 8);
			this.tableLayoutPanelLeftBot.Controls.Add(this.label5, 0, 4);
			this.tableLayoutPanelLeftBot.Controls.Add(this.maskedTextBoxSANumber, 1, 1);
			this.tableLayoutPanelLeftBot.Controls.Add(this.textBoxSA, 1, 0);
			this.tableLayoutPanelLeftBot.Controls.Add(this.button1, 1, 4);
			this.tableLayoutPanelLeftBot.Dock = DockStyle.Fill;
			this.tableLayoutPanelLeftBot.Location = new Point(0, 0);
			this.tableLayoutPanelLeftBot.Margin = new Padding(1);
			this.tableLayoutPanelLeftBot.Name = "tableLayoutPanelLeftBot";
			this.tableLayoutPanelLeftBot.RowCount = 22;
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelLeftBot.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanelLeftBot.Size = new Size(312, 506);
			this.tableLayoutPanelLeftBot.TabIndex = 1;
			// 
			// textBoxDoorWidth
			// 
			this.textBoxDoorWidth.Dock = DockStyle.Fill;
			this.textBoxDoorWidth.Location = new Point(126, 134);
			this.textBoxDoorWidth.Margin = new Padding(2);
			this.textBoxDoorWidth.MaxLength = 32;
			this.textBoxDoorWidth.Name = "textBoxDoorWidth";
			this.textBoxDoorWidth.Size = new Size(184, 20);
			this.textBoxDoorWidth.TabIndex = 4;
			this.textBoxDoorWidth.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxDoorWidth.Leave += new EventHandler(this.textBoxDoorWidth_Leave);
			// 
			// textBoxDoorHeight
			// 
			this.textBoxDoorHeight.Dock = DockStyle.Fill;
			this.textBoxDoorHeight.Location = new Point(126, 110);
			this.textBoxDoorHeight.Margin = new Padding(2);
			this.textBoxDoorHeight.MaxLength = 32;
			this.textBoxDoorHeight.Name = "textBoxDoorHeight";
			this.textBoxDoorHeight.Size = new Size(184, 20);
			this.textBoxDoorHeight.TabIndex = 3;
			this.textBoxDoorHeight.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxDoorHeight.Leave += new EventHandler(this.textBoxDoorHeight_Leave);
			// 
			// label6
			// 
			this.label6.Anchor = AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new Point(1, 113);
			this.label6.Margin = new Padding(1);
			this.label6.Name = "label6";
			this.label6.Size = new Size(64, 13);
			this.label6.TabIndex = 1;
			this.label6.Text = "Door Height";
			// 
			// label7
			// 
			this.label7.Anchor = AnchorStyles.Left;
			this.label7.AutoSize = true;
			this.label7.Location = new Point(1, 137);
			this.label7.Margin = new Padding(1);
			this.label7.Name = "label7";
			this.label7.Size = new Size(61, 13);
			this.label7.TabIndex = 2;
			this.label7.Text = "Door Width";
			// 
			// textBoxDoorThickness
			// 
			this.textBoxDoorThickness.Dock = DockStyle.Fill;
			this.textBoxDoorThickness.Location = new Point(126, 158);
			this.textBoxDoorThickness.Margin = new Padding(2);
			this.textBoxDoorThickness.MaxLength = 32;
			this.textBoxDoorThickness.Name = "textBoxDoorThickness";
			this.textBoxDoorThickness.Size = new Size(184, 20);
			this.textBoxDoorThickness.TabIndex = 5;
			this.textBoxDoorThickness.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxDoorThickness.Leave += new EventHandler(this.textBoxDoorThickness_Leave);
			// 
			// textBoxDoorType
			// 
			this.textBoxDoorType.Dock = DockStyle.Fill;
			this.textBoxDoorType.Location = new Point(126, 256);
			this.textBoxDoorType.Margin = new Padding(2);
			this.textBoxDoorType.MaxLength = 32;
			this.textBoxDoorType.Name = "textBoxDoorType";
			this.textBoxDoorType.Size = new Size(184, 20);
			this.textBoxDoorType.TabIndex = 9;
			this.textBoxDoorType.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxDoorType.Leave += new EventHandler(this.textBoxDoorType_Leave);
			// 
			// textBoxDoorLocation
			// 
			this.textBoxDoorLocation.Dock = DockStyle.Fill;
			this.textBoxDoorLocation.Location = new Point(126, 280);
			this.textBoxDoorLocation.Margin = new Padding(2);
			this.textBoxDoorLocation.MaxLength = 32;
			this.textBoxDoorLocation.Name = "textBoxDoorLocation";
			this.textBoxDoorLocation.Size = new Size(184, 20);
			this.textBoxDoorLocation.TabIndex = 10;
			this.textBoxDoorLocation.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxDoorLocation.Leave += new EventHandler(this.textBoxDoorLocation_Leave);
			// 
			// textBoxGearBoxSN
			// 
			this.textBoxGearBoxSN.Dock = DockStyle.Fill;
			this.textBoxGearBoxSN.Location = new Point(126, 329);
			this.textBoxGearBoxSN.Margin = new Padding(2);
			this.textBoxGearBoxSN.MaxLength = 32;
			this.textBoxGearBoxSN.Name = "textBoxGearBoxSN";
			this.textBoxGearBoxSN.Size = new Size(184, 20);
			this.textBoxGearBoxSN.TabIndex = 12;
			this.textBoxGearBoxSN.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxGearBoxSN.Leave += new EventHandler(this.textBoxGearBoxSN_Leave);
			// 
			// textBoxSMCUnique
			// 
			this.textBoxSMCUnique.Dock = DockStyle.Fill;
			this.textBoxSMCUnique.Location = new Point(126, 353);
			this.textBoxSMCUnique.Margin = new Padding(2);
			this.textBoxSMCUnique.MaxLength = 32;
			this.textBoxSMCUnique.Name = "textBoxSMCUnique";
			this.textBoxSMCUnique.ReadOnly = true;
			this.textBoxSMCUnique.Size = new Size(184, 20);
			this.textBoxSMCUnique.TabIndex = 13;
			this.textBoxSMCUnique.TextChanged += new EventHandler(this.NotifyValueChanged);
			// 
			// textBoxSMCSN
			// 
			this.textBoxSMCSN.Dock = DockStyle.Fill;
			this.textBoxSMCSN.Location = new Point(126, 377);
			this.textBoxSMCSN.Margin = new Padding(2);
			this.textBoxSMCSN.MaxLength = 32;
			this.textBoxSMCSN.Name = "textBoxSMCSN";
			this.textBoxSMCSN.ReadOnly = true;
			this.textBoxSMCSN.Size = new Size(184, 20);
			this.textBoxSMCSN.TabIndex = 14;
			this.textBoxSMCSN.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxSMCSN.Leave += new EventHandler(this.textBoxSMCSN_Leave);
			// 
			// textBoxSMCFirmware
			// 
			this.textBoxSMCFirmware.Dock = DockStyle.Fill;
			this.textBoxSMCFirmware.Location = new Point(126, 401);
			this.textBoxSMCFirmware.Margin = new Padding(2);
			this.textBoxSMCFirmware.MaxLength = 32;
			this.textBoxSMCFirmware.Name = "textBoxSMCFirmware";
			this.textBoxSMCFirmware.ReadOnly = true;
			this.textBoxSMCFirmware.Size = new Size(184, 20);
			this.textBoxSMCFirmware.TabIndex = 15;
			this.textBoxSMCFirmware.TextChanged += new EventHandler(this.NotifyValueChanged);
			// 
			// textBoxPSUSN
			// 
			this.textBoxPSUSN.Dock = DockStyle.Fill;
			this.textBoxPSUSN.Location = new Point(126, 425);
			this.textBoxPSUSN.Margin = new Padding(2);
			this.textBoxPSUSN.MaxLength = 32;
			this.textBoxPSUSN.Name = "textBoxPSUSN";
			this.textBoxPSUSN.Size = new Size(184, 20);
			this.textBoxPSUSN.TabIndex = 16;
			this.textBoxPSUSN.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxPSUSN.Leave += new EventHandler(this.textBoxPSUSN_Leave);
			// 
			// textBoxPSUFirmware
			// 
			this.textBoxPSUFirmware.Dock = DockStyle.Fill;
			this.textBoxPSUFirmware.Location = new Point(126, 449);
			this.textBoxPSUFirmware.Margin = new Padding(2);
			this.textBoxPSUFirmware.MaxLength = 32;
			this.textBoxPSUFirmware.Name = "textBoxPSUFirmware";
			this.textBoxPSUFirmware.ReadOnly = true;
			this.textBoxPSUFirmware.Size = new Size(184, 20);
			this.textBoxPSUFirmware.TabIndex = 17;
			this.textBoxPSUFirmware.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxPSUFirmware.Leave += new EventHandler(this.textBoxPSUFirmware_Leave);
			// 
			// textBoxConfigFilename
			// 
			this.textBoxConfigFilename.Dock = DockStyle.Fill;
			this.textBoxConfigFilename.Location = new Point(126, 473);
			this.textBoxConfigFilename.Margin = new Padding(2);
			this.textBoxConfigFilename.MaxLength = 32;
			this.textBoxConfigFilename.Name = "textBoxConfigFilename";
			this.textBoxConfigFilename.Size = new Size(184, 20);
			this.textBoxConfigFilename.TabIndex = 18;
			this.textBoxConfigFilename.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxConfigFilename.Leave += new EventHandler(this.textBoxConfigFilename_Leave);
			// 
			// label8
			// 
			this.label8.Anchor = AnchorStyles.Left;
			this.label8.AutoSize = true;
			this.label8.Location = new Point(1, 161);
			this.label8.Margin = new Padding(1);
			this.label8.Name = "label8";
			this.label8.Size = new Size(82, 13);
			this.label8.TabIndex = 20;
			this.label8.Text = "Door Thickness";
			// 
			// label9
			// 
			this.label9.Anchor = AnchorStyles.Left;
			this.label9.AutoSize = true;
			this.label9.Location = new Point(1, 210);
			this.label9.Margin = new Padding(1);
			this.label9.Name = "label9";
			this.label9.Size = new Size(52, 13);
			this.label9.TabIndex = 21;
			this.label9.Text = "Stud Size";
			// 
			// label10
			// 
			this.label10.Anchor = AnchorStyles.Left;
			this.label10.AutoSize = true;
			this.label10.Location = new Point(1, 235);
			this.label10.Margin = new Padding(1);
			this.label10.Name = "label10";
			this.label10.Size = new Size(73, 13);
			this.label10.TabIndex = 22;
			this.label10.Text = "Door Handing";
			// 
			// label11
			// 
			this.label11.Anchor = AnchorStyles.Left;
			this.label11.AutoSize = true;
			this.label11.Location = new Point(1, 259);
			this.label11.Margin = new Padding(1);
			this.label11.Name = "label11";
			this.label11.Size = new Size(57, 13);
			this.label11.TabIndex = 23;
			this.label11.Text = "Door Type";
			// 
			// label12
			// 
			this.label12.Anchor = AnchorStyles.Left;
			this.label12.AutoSize = true;
			this.label12.Location = new Point(1, 283);
			this.label12.Margin = new Padding(1);
			this.label12.Name = "label12";
			this.label12.Size = new Size(74, 13);
			this.label12.TabIndex = 24;
			this.label12.Text = "Door Location";
			// 
			// label13
			// 
			this.label13.Anchor = AnchorStyles.Left;
			this.label13.AutoSize = true;
			this.label13.Location = new Point(1, 332);
			this.label13.Margin = new Padding(1);
			this.label13.Name = "label13";
			this.label13.Size = new Size(116, 13);
			this.label13.TabIndex = 25;
			this.label13.Text = "Gearbox Serial Number";
			// 
			// label14
			// 
			this.label14.Anchor = AnchorStyles.Left;
			this.label14.AutoSize = true;
			this.label14.Location = new Point(1, 356);
			this.label14.Margin = new Padding(1);
			this.label14.Name = "label14";
			this.label14.Size = new Size(81, 13);
			this.label14.TabIndex = 26;
			this.label14.Text = "SMC Unique ID";
			// 
			// label15
			// 
			this.label15.Anchor = AnchorStyles.Left;
			this.label15.AutoSize = true;
			this.label15.Location = new Point(1, 380);
			this.label15.Margin = new Padding(1);
			this.label15.Name = "label15";
			this.label15.Size = new Size(99, 13);
			this.label15.TabIndex = 27;
			this.label15.Text = "SMC Serial Number";
			// 
			// labelFirmware
			// 
			this.labelFirmware.Anchor = AnchorStyles.Left;
			this.labelFirmware.AutoSize = true;
			this.labelFirmware.Location = new Point(1, 404);
			this.labelFirmware.Margin = new Padding(1);
			this.labelFirmware.Name = "labelFirmware";
			this.labelFirmware.Size = new Size(75, 13);
			this.labelFirmware.TabIndex = 28;
			this.labelFirmware.Text = "SMC Firmware";
			// 
			// label17
			// 
			this.label17.Anchor = AnchorStyles.Left;
			this.label17.AutoSize = true;
			this.label17.Location = new Point(1, 428);
			this.label17.Margin = new Padding(1);
			this.label17.Name = "label17";
			this.label17.Size = new Size(98, 13);
			this.label17.TabIndex = 29;
			this.label17.Text = "PSU Serial Number";
			// 
			// label18
			// 
			this.label18.Anchor = AnchorStyles.Left;
			this.label18.AutoSize = true;
			this.label18.Location = new Point(1, 452);
			this.label18.Margin = new Padding(1);
			this.label18.Name = "label18";
			this.label18.Size = new Size(74, 13);
			this.label18.TabIndex = 30;
			this.label18.Text = "PSU Firmware";
			// 
			// label19
			// 
			this.label19.Anchor = AnchorStyles.Left;
			this.label19.AutoSize = true;
			this.label19.Location = new Point(1, 476);
			this.label19.Margin = new Padding(1);
			this.label19.Name = "label19";
			this.label19.Size = new Size(114, 13);
			this.label19.TabIndex = 31;
			this.label19.Text = "Configuration Filename";
			// 
			// comboBoxStudSize
			// 
			this.comboBoxStudSize.Dock = DockStyle.Fill;
			this.comboBoxStudSize.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxStudSize.FormattingEnabled = true;
			this.comboBoxStudSize.Items.AddRange(new object[] { "90mm", "120mm" });
			this.comboBoxStudSize.Location = new Point(126, 206);
			this.comboBoxStudSize.Margin = new Padding(2);
			this.comboBoxStudSize.Name = "comboBoxStudSize";
			this.comboBoxStudSize.Size = new Size(184, 21);
			this.comboBoxStudSize.TabIndex = 7;
			this.comboBoxStudSize.SelectedIndexChanged += new EventHandler(this.NotifyValueChanged);
			this.comboBoxStudSize.Leave += new EventHandler(this.comboBoxStudSize_Leave);
			// 
			// comboBoxDoorHanding
			// 
			this.comboBoxDoorHanding.Dock = DockStyle.Fill;
			this.comboBoxDoorHanding.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxDoorHanding.FormattingEnabled = true;
			this.comboBoxDoorHanding.Items.AddRange(new object[] { "Left", "Right" });
			this.comboBoxDoorHanding.Location = new Point(126, 231);
			this.comboBoxDoorHanding.Margin = new Padding(2);
			this.comboBoxDoorHanding.Name = "comboBoxDoorHanding";
			this.comboBoxDoorHanding.Size = new Size(184, 21);
			this.comboBoxDoorHanding.TabIndex = 8;
			this.comboBoxDoorHanding.SelectedIndexChanged += new EventHandler(this.NotifyValueChanged);
			this.comboBoxDoorHanding.Leave += new EventHandler(this.comboBoxDoorHanding_Leave);
			// 
			// label20
			// 
			this.label20.Anchor = AnchorStyles.Left;
			this.label20.AutoSize = true;
			this.label20.Location = new Point(1, 308);
			this.label20.Margin = new Padding(1);
			this.label20.Name = "label20";
			this.label20.Size = new Size(74, 13);
			this.label20.TabIndex = 36;
			this.label20.Text = "Gearbox Type";
			// 
			// comboBoxGearBoxType
			// 
			this.comboBoxGearBoxType.Dock = DockStyle.Fill;
			this.comboBoxGearBoxType.FormattingEnabled = true;
			this.comboBoxGearBoxType.Items.AddRange(new object[] { "19:1 Small", "19:1 Large", "7:1 Small", "7:1 Large" });
			this.comboBoxGearBoxType.Location = new Point(126, 304);
			this.comboBoxGearBoxType.Margin = new Padding(2);
			this.comboBoxGearBoxType.Name = "comboBoxGearBoxType";
			this.comboBoxGearBoxType.Size = new Size(184, 21);
			this.comboBoxGearBoxType.TabIndex = 11;
			this.comboBoxGearBoxType.SelectedIndexChanged += new EventHandler(this.NotifyValueChanged);
			this.comboBoxGearBoxType.Leave += new EventHandler(this.comboBoxGearBoxType_Leave);
			// 
			// label30
			// 
			this.label30.Anchor = AnchorStyles.Left;
			this.label30.AutoSize = true;
			this.label30.Location = new Point(1, 185);
			this.label30.Margin = new Padding(1);
			this.label30.Name = "label30";
			this.label30.Size = new Size(68, 13);
			this.label30.TabIndex = 38;
			this.label30.Text = "Learnt Width";
			// 
			// textBoxLearntWidth
			// 
			this.textBoxLearntWidth.Dock = DockStyle.Fill;
			this.textBoxLearntWidth.Location = new Point(126, 182);
			this.textBoxLearntWidth.Margin = new Padding(2);
			this.textBoxLearntWidth.MaxLength = 32;
			this.textBoxLearntWidth.Name = "textBoxLearntWidth";
			this.textBoxLearntWidth.ReadOnly = true;
			this.textBoxLearntWidth.Size = new Size(184, 20);
			this.textBoxLearntWidth.TabIndex = 6;
			this.textBoxLearntWidth.TextChanged += new EventHandler(this.NotifyValueChanged);
			// 
			// label5
			// 
			this.label5.Anchor = AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
			this.label5.Location = new Point(1, 86);
			this.label5.Margin = new Padding(1);
			this.label5.Name = "label5";
			this.label5.Size = new Size(105, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Sales Information";
			// 
			// maskedTextBoxSANumber
			// 
			this.maskedTextBoxSANumber.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.maskedTextBoxSANumber.Location = new Point(126, 32);
			this.maskedTextBoxSANumber.Margin = new Padding(2);
			this.maskedTextBoxSANumber.Mask = "S\\A000000 - 000";
			this.maskedTextBoxSANumber.Name = "maskedTextBoxSANumber";
			this.maskedTextBoxSANumber.Size = new Size(184, 20);
			this.maskedTextBoxSANumber.TabIndex = 1;
			this.maskedTextBoxSANumber.Leave += new EventHandler(this.maskedTextBoxSANumber_Leave);
			// 
			// textBoxSA
			// 
			this.textBoxSA.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.textBoxSA.ForeColor = SystemColors.GrayText;
			this.textBoxSA.Location = new Point(126, 2);
			this.textBoxSA.Margin = new Padding(2);
			this.textBoxSA.Name = "textBoxSA";
			this.textBoxSA.ReadOnly = true;
			this.textBoxSA.Size = new Size(184, 20);
			this.textBoxSA.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Anchor = AnchorStyles.Right;
			this.button1.Location = new Point(234, 81);
			this.button1.Name = "button1";
			this.button1.Size = new Size(75, 23);
			this.button1.TabIndex = 39;
			this.button1.Text = "Clear";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// label34
			// 
			this.label34.Anchor = AnchorStyles.Left;
			this.label34.AutoSize = true;
			this.label34.Location = new Point(1, 257);
			this.label34.Margin = new Padding(1);
			this.label34.Name = "label34";
			this.label34.Size = new Size(84, 13);
			this.label34.TabIndex = 1;
			this.label34.Text = "Commisioned By";
			// 
			// textBoxCommisionedBy
			// 
			this.textBoxCommisionedBy.Dock = DockStyle.Fill;
			this.textBoxCommisionedBy.Location = new Point(133, 254);
			this.textBoxCommisionedBy.Margin = new Padding(2);
			this.textBoxCommisionedBy.MaxLength = 32;
			this.textBoxCommisionedBy.Name = "textBoxCommisionedBy";
			this.textBoxCommisionedBy.ReadOnly = true;
			this.textBoxCommisionedBy.Size = new Size(194, 20);
			this.textBoxCommisionedBy.TabIndex = 28;
			this.textBoxCommisionedBy.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxCommisionedBy.Leave += new EventHandler(this.textBoxCommisionedBy_Leave);
			// 
			// label33
			// 
			this.label33.Anchor = AnchorStyles.Left;
			this.label33.AutoSize = true;
			this.label33.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
			this.label33.Location = new Point(1, 230);
			this.label33.Margin = new Padding(1);
			this.label33.Name = "label33";
			this.label33.Size = new Size(83, 13);
			this.label33.TabIndex = 0;
			this.label33.Text = "Commisioning";
			// 
			// label35
			// 
			this.label35.Anchor = AnchorStyles.Left;
			this.label35.AutoSize = true;
			this.label35.Location = new Point(1, 281);
			this.label35.Margin = new Padding(1);
			this.label35.Name = "label35";
			this.label35.Size = new Size(95, 13);
			this.label35.TabIndex = 2;
			this.label35.Text = "Commisioned Date";
			// 
			// dateTimePickerCommisionedDate
			// 
			this.dateTimePickerCommisionedDate.Dock = DockStyle.Fill;
			this.dateTimePickerCommisionedDate.Enabled = false;
			this.dateTimePickerCommisionedDate.Location = new Point(133, 278);
			this.dateTimePickerCommisionedDate.Margin = new Padding(2);
			this.dateTimePickerCommisionedDate.Name = "dateTimePickerCommisionedDate";
			this.dateTimePickerCommisionedDate.Size = new Size(194, 20);
			this.dateTimePickerCommisionedDate.TabIndex = 30;
			this.dateTimePickerCommisionedDate.ValueChanged += new EventHandler(this.NotifyValueChanged);
			this.dateTimePickerCommisionedDate.Leave += new EventHandler(this.dateTimePickerCommisionedDate_Leave);
			// 
			// tableLayoutPanelRightTop
			// 
			this.tableLayoutPanelRightTop.ColumnCount = 2;
			this.tableLayoutPanelRightTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
			this.tableLayoutPanelRightTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
			this.tableLayoutPanelRightTop.Controls.Add(this.label21, 0, 15);
			this.tableLayoutPanelRightTop.Controls.Add(this.textBoxAddress1, 1, 3);
			this.tableLayoutPanelRightTop.Controls.Add(this.textBoxJobName, 1, 1);
			this.tableLayoutPanelRightTop.Controls.Add(this.label22, 0, 0);
			this.tableLayoutPanelRightTop.Controls.Add(this.label23, 0, 1);
			this.tableLayoutPanelRightTop.Controls.Add(this.textBoxSuburb, 1, 4);
			this.tableLayoutPanelRightTop.Controls.Add(this.textBoxCity, 1, 5);
			this.tableLayoutPanelRightTop.Controls.Add(this.textBoxCountry, 1, 6);
			this.tableLayoutPanelRightTop.Controls.Add(this.textBoxContactPerson, 1, 7);
			this.tableLayoutPanelRightTop.Controls.Add(this.textBoxContactPhone, 1, 8);
			this.tableLayoutPanelRightTop.Controls.Add(this.label25, 0, 4);
			this.tableLayoutPanelRightTop.Controls.Add(this.label26, 0, 5);
			this.tableLayoutPanelRightTop.Controls.Add(this.label27, 0, 6);
			this.tableLayoutPanelRightTop.Controls.Add(this.label28, 0, 7);
			this.tableLayoutPanelRightTop.Controls.Add(this.label29, 0, 8);
			this.tableLayoutPanelRightTop.Controls.Add(this.label35, 0, 11);
			this.tableLayoutPanelRightTop.Controls.Add(this.label34, 0, 10);
			this.tableLayoutPanelRightTop.Controls.Add(this.label33, 0, 9);
			this.tableLayoutPanelRightTop.Controls.Add(this.dateTimePickerCommisionedDate, 1, 11);
			this.tableLayoutPanelRightTop.Controls.Add(this.textBoxCommisionedBy, 1, 10);
			this.tableLayoutPanelRightTop.Controls.Add(this.label31, 0, 2);
			this.tableLayoutPanelRightTop.Controls.Add(this.textBoxAddress, 1, 2);
			this.tableLayoutPanelRightTop.Controls.Add(this.dataGridView1, 0, 16);
			this.tableLayoutPanelRightTop.Controls.Add(this.label16, 0, 12);
			this.tableLayoutPanelRightTop.Controls.Add(this.label24, 0, 13);
			this.tableLayoutPanelRightTop.Controls.Add(this.label32, 0, 14);
			this.tableLayoutPanelRightTop.Controls.Add(this.textBoxServicedBy, 1, 13);
			this.tableLayoutPanelRightTop.Controls.Add(this.dateTimePickerServicedDate, 1, 14);
			this.tableLayoutPanelRightTop.Dock = DockStyle.Fill;
			this.tableLayoutPanelRightTop.Location = new Point(0, 0);
			this.tableLayoutPanelRightTop.Margin = new Padding(1);
			this.tableLayoutPanelRightTop.Name = "tableLayoutPanelRightTop";
			this.tableLayoutPanelRightTop.RowCount = 18;
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle());
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 90F));
			this.tableLayoutPanelRightTop.RowStyles.Add(new RowStyle(SizeType.Absolute, 5F));
			this.tableLayoutPanelRightTop.Size = new Size(329, 506);
			this.tableLayoutPanelRightTop.TabIndex = 2;
			// 
			// label21
			// 
			this.label21.Anchor = AnchorStyles.Left;
			this.label21.AutoSize = true;
			this.label21.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
			this.label21.Location = new Point(1, 386);
			this.label21.Margin = new Padding(1);
			this.label21.Name = "label21";
			this.label21.Size = new Size(78, 13);
			this.label21.TabIndex = 1;
			this.label21.Text = "Install Notes";
			// 
			// textBoxAddress1
			// 
			this.textBoxAddress1.Dock = DockStyle.Fill;
			this.textBoxAddress1.Location = new Point(133, 80);
			this.textBoxAddress1.Margin = new Padding(2);
			this.textBoxAddress1.MaxLength = 32;
			this.textBoxAddress1.Name = "textBoxAddress1";
			this.textBoxAddress1.Size = new Size(194, 20);
			this.textBoxAddress1.TabIndex = 22;
			this.textBoxAddress1.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxAddress1.Leave += new EventHandler(this.textBoxAddress1_Leave);
			// 
			// textBoxJobName
			// 
			this.textBoxJobName.Dock = DockStyle.Fill;
			this.textBoxJobName.Location = new Point(133, 32);
			this.textBoxJobName.Margin = new Padding(2);
			this.textBoxJobName.MaxLength = 32;
			this.textBoxJobName.Name = "textBoxJobName";
			this.textBoxJobName.Size = new Size(194, 20);
			this.textBoxJobName.TabIndex = 20;
			this.textBoxJobName.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxJobName.Leave += new EventHandler(this.textBoxJobName_Leave);
			// 
			// label22
			// 
			this.label22.Anchor = AnchorStyles.Left;
			this.label22.AutoSize = true;
			this.label22.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
			this.label22.Location = new Point(1, 8);
			this.label22.Margin = new Padding(1);
			this.label22.Name = "label22";
			this.label22.Size = new Size(96, 13);
			this.label22.TabIndex = 0;
			this.label22.Text = "Site Information";
			// 
			// label23
			// 
			this.label23.Anchor = AnchorStyles.Left;
			this.label23.AutoSize = true;
			this.label23.Location = new Point(1, 35);
			this.label23.Margin = new Padding(1);
			this.label23.Name = "label23";
			this.label23.Size = new Size(55, 13);
			this.label23.TabIndex = 1;
			this.label23.Text = "Job Name";
			// 
			// textBoxSuburb
			// 
			this.textBoxSuburb.Dock = DockStyle.Fill;
			this.textBoxSuburb.Location = new Point(133, 104);
			this.textBoxSuburb.Margin = new Padding(2);
			this.textBoxSuburb.MaxLength = 32;
			this.textBoxSuburb.Name = "textBoxSuburb";
			this.textBoxSuburb.Size = new Size(194, 20);
			this.textBoxSuburb.TabIndex = 23;
			this.textBoxSuburb.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxSuburb.Leave += new EventHandler(this.textBoxSuburb_Leave);
			// 
			// textBoxCity
			// 
			this.textBoxCity.Dock = DockStyle.Fill;
			this.textBoxCity.Location = new Point(133, 128);
			this.textBoxCity.Margin = new Padding(2);
			this.textBoxCity.MaxLength = 32;
			this.textBoxCity.Name = "textBoxCity";
			this.textBoxCity.Size = new Size(194, 20);
			this.textBoxCity.TabIndex = 24;
			this.textBoxCity.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxCity.Leave += new EventHandler(this.textBoxCity_Leave);
			// 
			// textBoxCountry
			// 
			this.textBoxCountry.Dock = DockStyle.Fill;
			this.textBoxCountry.Location = new Point(133, 152);
			this.textBoxCountry.Margin = new Padding(2);
			this.textBoxCountry.MaxLength = 32;
			this.textBoxCountry.Name = "textBoxCountry";
			this.textBoxCountry.Size = new Size(194, 20);
			this.textBoxCountry.TabIndex = 25;
			this.textBoxCountry.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxCountry.Leave += new EventHandler(this.textBoxCountry_Leave);
			// 
			// textBoxContactPerson
			// 
			this.textBoxContactPerson.Dock = DockStyle.Fill;
			this.textBoxContactPerson.Location = new Point(133, 176);
			this.textBoxContactPerson.Margin = new Padding(2);
			this.textBoxContactPerson.MaxLength = 32;
			this.textBoxContactPerson.Name = "textBoxContactPerson";
			this.textBoxContactPerson.Size = new Size(194, 20);
			this.textBoxContactPerson.TabIndex = 26;
			this.textBoxContactPerson.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxContactPerson.Leave += new EventHandler(this.textBoxContactPerson_Leave);
			// 
			// textBoxContactPhone
			// 
			this.textBoxContactPhone.Dock = DockStyle.Fill;
			this.textBoxContactPhone.Location = new Point(133, 200);
			this.textBoxContactPhone.Margin = new Padding(2);
			this.textBoxContactPhone.MaxLength = 32;
			this.textBoxContactPhone.Name = "textBoxContactPhone";
			this.textBoxContactPhone.Size = new Size(194, 20);
			this.textBoxContactPhone.TabIndex = 27;
			this.textBoxContactPhone.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxContactPhone.Leave += new EventHandler(this.textBoxContactPhone_Leave);
			// 
			// label25
			// 
			this.label25.Anchor = AnchorStyles.Left;
			this.label25.AutoSize = true;
			this.label25.Location = new Point(1, 107);
			this.label25.Margin = new Padding(1);
			this.label25.Name = "label25";
			this.label25.Size = new Size(41, 13);
			this.label25.TabIndex = 20;
			this.label25.Text = "Suburb";
			// 
			// label26
			// 
			this.label26.Anchor = AnchorStyles.Left;
			this.label26.AutoSize = true;
			this.label26.Location = new Point(1, 131);
			this.label26.Margin = new Padding(1);
			this.label26.Name = "label26";
			this.label26.Size = new Size(24, 13);
			this.label26.TabIndex = 21;
			this.label26.Text = "City";
			// 
			// label27
			// 
			this.label27.Anchor = AnchorStyles.Left;
			this.label27.AutoSize = true;
			this.label27.Location = new Point(1, 155);
			this.label27.Margin = new Padding(1);
			this.label27.Name = "label27";
			this.label27.Size = new Size(43, 13);
			this.label27.TabIndex = 22;
			this.label27.Text = "Country";
			// 
			// label28
			// 
			this.label28.Anchor = AnchorStyles.Left;
			this.label28.AutoSize = true;
			this.label28.Location = new Point(1, 179);
			this.label28.Margin = new Padding(1);
			this.label28.Name = "label28";
			this.label28.Size = new Size(80, 13);
			this.label28.TabIndex = 23;
			this.label28.Text = "Contact Person";
			// 
			// label29
			// 
			this.label29.Anchor = AnchorStyles.Left;
			this.label29.AutoSize = true;
			this.label29.Location = new Point(1, 203);
			this.label29.Margin = new Padding(1);
			this.label29.Name = "label29";
			this.label29.Size = new Size(78, 13);
			this.label29.TabIndex = 24;
			this.label29.Text = "Contact Phone";
			// 
			// label31
			// 
			this.label31.Anchor = AnchorStyles.Left;
			this.label31.AutoSize = true;
			this.label31.Location = new Point(1, 59);
			this.label31.Margin = new Padding(1);
			this.label31.Name = "label31";
			this.label31.Size = new Size(45, 13);
			this.label31.TabIndex = 31;
			this.label31.Text = "Address";
			// 
			// textBoxAddress
			// 
			this.textBoxAddress.Dock = DockStyle.Fill;
			this.textBoxAddress.Location = new Point(133, 56);
			this.textBoxAddress.Margin = new Padding(2);
			this.textBoxAddress.MaxLength = 32;
			this.textBoxAddress.Multiline = true;
			this.textBoxAddress.Name = "textBoxAddress";
			this.textBoxAddress.Size = new Size(194, 20);
			this.textBoxAddress.TabIndex = 21;
			this.textBoxAddress.TextChanged += new EventHandler(this.NotifyValueChanged);
			this.textBoxAddress.Leave += new EventHandler(this.textBoxAddress_Leave);
			// 
			// dataGridView1
			// 
			this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridView1.BackgroundColor = SystemColors.Control;
			this.dataGridView1.BorderStyle = BorderStyle.None;
			this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.ColumnHeadersVisible = false;
			this.tableLayoutPanelRightTop.SetColumnSpan(this.dataGridView1, 2);
			gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			gridCellStyle.BackColor = SystemColors.Window;
			gridCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			gridCellStyle.ForeColor = SystemColors.ControlText;
			gridCellStyle.SelectionBackColor = SystemColors.Highlight;
			gridCellStyle.SelectionForeColor = SystemColors.HighlightText;
			gridCellStyle.WrapMode = DataGridViewTriState.True;
			this.dataGridView1.DefaultCellStyle = gridCellStyle;
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.GridColor = SystemColors.Control;
			this.dataGridView1.Location = new Point(3, 411);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.Size = new Size(323, 84);
			this.dataGridView1.TabIndex = 32;
			this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
			// 
			// label16
			// 
			this.label16.Anchor = AnchorStyles.Left;
			this.label16.AutoSize = true;
			this.label16.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (0)));
			this.label16.Location = new Point(1, 308);
			this.label16.Margin = new Padding(1);
			this.label16.Name = "label16";
			this.label16.Size = new Size(60, 13);
			this.label16.TabIndex = 33;
			this.label16.Text = "Servicing";
			// 
			// label24
			// 
			this.label24.Anchor = AnchorStyles.Left;
			this.label24.AutoSize = true;
			this.label24.Location = new Point(1, 335);
			this.label24.Margin = new Padding(1);
			this.label24.Name = "label24";
			this.label24.Size = new Size(64, 13);
			this.label24.TabIndex = 34;
			this.label24.Text = "Serviced By";
			// 
			// label32
			// 
			this.label32.Anchor = AnchorStyles.Left;
			this.label32.AutoSize = true;
			this.label32.Location = new Point(1, 359);
			this.label32.Margin = new Padding(1);
			this.label32.Name = "label32";
			this.label32.Size = new Size(75, 13);
			this.label32.TabIndex = 35;
			this.label32.Text = "Serviced Date";
			// 
			// textBoxServicedBy
			// 
			this.textBoxServicedBy.Dock = DockStyle.Fill;
			this.textBoxServicedBy.Location = new Point(133, 332);
			this.textBoxServicedBy.Margin = new Padding(2);
			this.textBoxServicedBy.MaxLength = 32;
			this.textBoxServicedBy.Name = "textBoxServicedBy";
			this.textBoxServicedBy.ReadOnly = true;
			this.textBoxServicedBy.Size = new Size(194, 20);
			this.textBoxServicedBy.TabIndex = 36;
			// 
			// dateTimePickerServicedDate
			// 
			this.dateTimePickerServicedDate.Dock = DockStyle.Fill;
			this.dateTimePickerServicedDate.Enabled = false;
			this.dateTimePickerServicedDate.Location = new Point(133, 356);
			this.dateTimePickerServicedDate.Margin = new Padding(2);
			this.dateTimePickerServicedDate.Name = "dateTimePickerServicedDate";
			this.dateTimePickerServicedDate.Size = new Size(194, 20);
			this.dateTimePickerServicedDate.TabIndex = 37;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
			this.tableLayoutPanel4.Controls.Add(this.textBox4, 1, 1);
			this.tableLayoutPanel4.Location = new Point(0, 0);
			this.tableLayoutPanel4.Margin = new Padding(1);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 2;
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tableLayoutPanel4.Size = new Size(200, 100);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// textBox4
			// 
			this.textBox4.Location = new Point(101, 21);
			this.textBox4.Margin = new Padding(1);
			this.textBox4.Name = "textBox4";
			this.textBox4.Size = new Size(94, 20);
			this.textBox4.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(3, 0);
			this.label4.Margin = new Padding(1);
			this.label4.Name = "label4";
			this.label4.Size = new Size(59, 6);
			this.label4.TabIndex = 0;
			this.label4.Text = "Sales Information";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelLeftBot);
			this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelRightTop);
			this.splitContainer1.Size = new Size(642, 506);
			this.splitContainer1.SplitterDistance = 312;
			this.splitContainer1.SplitterWidth = 1;
			this.splitContainer1.TabIndex = 4;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// FormInstall
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(642, 506);
			this.Controls.Add(this.splitContainer1);
			this.Name = "FormInstall";
			this.Text = "Installation Notes";
			this.Load += new EventHandler(this.FormInstall_Load);
			this.tableLayoutPanelLeftBot.ResumeLayout(false);
			this.tableLayoutPanelLeftBot.PerformLayout();
			this.tableLayoutPanelRightTop.ResumeLayout(false);
			this.tableLayoutPanelRightTop.PerformLayout();
			((ISupportInitialize) this.dataGridView1).EndInit();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize) this.splitContainer1).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((ISupportInitialize) this.errorProvider1).EndInit();
			this.ResumeLayout(false);
		}
	}
}
