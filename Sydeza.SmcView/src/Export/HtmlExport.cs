/*
 * Builds an HTML report of a controller's settings, read through an ISMCSettings instance, and
 * writes it to one file path. Export first calls FillHtmlOutput, which appends the head with an
 * embedded stylesheet resource, then the body sections through FillMainDiv, then the closing tags,
 * and then writes the whole buffer with writeToFile. All writers append to the one shared
 * htmlOutput builder, so document order is the order of calls. Each Start or opening helper must
 * be paired with its matching End helper. Values come from getValue(key).Data, cast or converted
 * per key, or from flag and config getters that SMCHelperFunctions turns into labels. The builder
 * is never cleared, so a second Export on the same instance writes the first report again,
 * followed by the new one.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using CommonUtils;
using Sydeza.SmcView.Properties;

namespace Sydeza.SmcView.Export
{
	class HtmlExport
	{
		/// <summary>
		/// Source of every value in the report. It is read during Export, so the report shows the
		/// settings at that moment.
		/// </summary>
		private Sydeza.SelvoVel.ISMCSettings doorControl;
		/// <summary>
		/// Accumulates the whole document; writeToFile writes it out only after every section has
		/// been appended.
		/// </summary>
		private StringBuilder htmlOutput = new StringBuilder();
		private String FileLocation;


		public HtmlExport(Sydeza.SelvoVel.ISMCSettings adc, String fileLocation)
		{
			doorControl = adc;
			FileLocation = fileLocation;
		}

		/// <summary>
		/// Returns true whenever it returns, including when writeToFile has caught an invalid path.
		/// Other I/O exceptions, such as a missing directory or denied access, propagate to the
		/// caller.
		/// </summary>
		public bool Export()
		{
			FillHtmlOutput();
			writeToFile();

			return true;

		}

		private void writeToFile()
		{
			try
			{

				// StreamWriter replaces any existing file at this path rather than appending to
				// it.
				TextWriter stream = new StreamWriter(FileLocation);
				stream.WriteLine(htmlOutput);

				stream.Close();
			}//End try
			catch (ArgumentException aex)
			{
				// A null or empty path lands here: ArgumentNullException derives from
				// ArgumentException. Nothing is written, and the failure is only logged.
				ErrorLogging.Exception("Invalid " + FileLocation, aex);
			}//End catch
			finally
			{
			}//End finally
		}

		void FillHtmlOutput()
		{
			String head = "";
			String tail = "";

			head += "<html>";
			head += "<head>";
			head += "<title>Export</title>";
			head += "<style type=\"text/css\">";

			// The stylesheet text is placed between the style tags as is.
			head += Resources.HtmlExportStyle;

			head += "</style>";
			head += "</head>";
			head += "<body><div id=\"content\">";

			htmlOutput.Append(head);


			// Section content goes between the opening of the content div and the closing tags
			// appended below.
			FillMainDiv();

			tail += "</div>";
			tail += "</body></html>";
			htmlOutput.Append(tail);

		}

		/// <summary>
		/// Opens a div that only EndSection closes; the heading is inserted without HTML encoding.
		/// </summary>
		void StartSection(String heading)
		{
			htmlOutput.Append("<div id=\"section\">\n");
			htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<div id=\"sectionheading\">{0}</div>", heading));
		}

		void EndSection()
		{
			htmlOutput.Append("<br></div>\n");
		}

		/// <summary>
		/// Opens a div, a table and a tbody, all closed by EndTable. The styleclass becomes the
		/// table's class attribute, for example "glob" gives class="glob".
		/// </summary>
		void StartTable(String caption, String styleclass)
		{
			htmlOutput.Append("<div class=\"tablearea\">\n");
			htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "\n<TABLE class=\"{0}\">\n", styleclass));
			htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<CAPTION>{0}</CAPTION>", caption) + "\n");
			htmlOutput.Append("<TBODY>\n");
		}

		void WriteLabelValue(String label, String value)
		{
			// Row and cell end tags are left out and implied by HTML's parsing rules. Label and
			// value go in verbatim, so any markup inside them is rendered.
			String row = String.Format(CultureInfo.InvariantCulture, "<TR> <TD class=\"col1\" >{0} <TD>{1}&nbsp", label, value);

			htmlOutput.Append(row + "\n");
		}


		void WriteLabelKeyWithStringValue(String label, String key)
		{
			// Data must be a string or null, otherwise the cast throws InvalidCastException. A
			// null value formats as an empty cell.
			WriteLabelValue(label, (String)doorControl.getValue(key).Data);
		}



		void EndTable()
		{
			htmlOutput.Append("</TBODY>\n");
			htmlOutput.Append("</TABLE>\n");
			htmlOutput.Append("</div>");
		}

		void FillSpacer()
		{
			htmlOutput.Append("<DIV><BR>&nbsp</DIV>\n");
		}

		/// <summary>
		/// Section order fixes the report order: install notes, global settings, then inputs
		/// (inputs, holds, lock modes) and outputs (digital, then relay).
		/// </summary>
		void FillMainDiv()
		{

			FillInstallNotes();
			FillSpacer();

			FillGlobalSettings();
			FillSpacer();

			StartSection("Input Configuration");
			WriteInputsTableAlt();
			WriteHoldsTable();
			WriteLockModes();
				EndSection();
			FillSpacer();

			StartSection("Output Configuration");
			WriteDigitalOutputs();
			WriteRelayOutputs();
			EndSection();
			FillSpacer();

			// This EndSection has no StartSection of its own in this method, so it appends one
			// more closing div after the output section.
			EndSection();


		}

		void FillInstallNotes()
		{
			StartSection("Installation Notes");

			StartTable("Sales Information", "sales");
			WriteLabelKeyWithStringValue("SA Number", "InstNotesSANumber");
			WriteLabelKeyWithStringValue("Customer Name", "InstNotesCustomerName");
			EndTable();

			StartTable("Site Information", "site");
			WriteLabelKeyWithStringValue("Job Name", "InstNotesJobName");
			WriteLabelKeyWithStringValue("Site address", "InstNotesSiteAddress");
			WriteLabelKeyWithStringValue("Site Suburb", "InstNotesSuburb");
			WriteLabelKeyWithStringValue("Site City", "InstNotesCity");
			WriteLabelKeyWithStringValue("Site Country", "InstNotesCountry");
			WriteLabelKeyWithStringValue("Site Contact Person", "InstNotesContactPerson");
			WriteLabelKeyWithStringValue("Contact Phone", "InstNotesContactPhone");
			EndTable();

			StartTable("Door Information", "door");
			WriteLabelKeyWithStringValue("Door Height", "InstNotesDoorHeight");
			WriteLabelKeyWithStringValue("Door Width", "InstNotesDoorWidth");
			WriteLabelKeyWithStringValue("Door Size", "InstNotesDoorThickness");
			WriteLabelKeyWithStringValue("Learnt Size", "InstNotesDoorLearntSize");
			WriteLabelKeyWithStringValue("Stud Size", "InstNotesStudSize");
			WriteLabelKeyWithStringValue("Door Handing", "InstNotesDoorHanding");
			WriteLabelKeyWithStringValue("Door Type", "InstNotesDoorType");
			WriteLabelKeyWithStringValue("Door Location", "InstNotesDoorLocation");
			WriteLabelKeyWithStringValue("Gearbox Type", "InstNotesGearBoxType");
			WriteLabelKeyWithStringValue("Gearbox Number", "InstNotesGearBoxSN");
			WriteLabelKeyWithStringValue("PSU Number", "InstNotesPSUSerialNumber");
			WriteLabelKeyWithStringValue("PSU Firmware", "InstNotesPSUFirmware");
			WriteLabelKeyWithStringValue("Configuration Name", "InstNotesConfigFileName");
			EndTable();

			StartTable("Commissioning", "commiss");
			WriteLabelKeyWithStringValue("Commissioned By", "InstNotesCommisionedBy");
			WriteLabelKeyWithStringValue("Install Notes", "InstNotesGeneralNotes");
			EndTable();

			EndSection();
		}

		/// <summary>
		/// Maps a global configuration flag to "Enabled" or "Disabled" for the settings table.
		/// </summary>
		String EnabledStringForFlag323GC(Sydeza.SelvoVel.SMCCodes.Flag323GlobalConfiguration x)
		{
			String EnabledString = doorControl.GetGlobalConfigurationFlag(x) ? "Enabled" : "Disabled";
			return EnabledString;
		}

		void FillGlobalSettings()
		{
			StartSection("SMC Settings");
			StartTable("Global Settings", "glob");

			String EnabledString;

			// Door Mode uses its own wording instead of Enabled or Disabled: a set DisabledDoor
			// flag shows "Disabled Door", a clear one "Standard Door".
			EnabledString = doorControl.GetGlobalConfigurationFlag(Sydeza.SelvoVel.SMCCodes.Flag323GlobalConfiguration.DisabledDoor) ? "Disabled Door" : "Standard Door";
			WriteLabelValue("Door Mode", EnabledString);



			EnabledString = EnabledStringForFlag323GC(Sydeza.SelvoVel.SMCCodes.Flag323GlobalConfiguration.CreepModeClose);
			WriteLabelValue("Creep Mode", EnabledString);

			EnabledString = EnabledStringForFlag323GC(Sydeza.SelvoVel.SMCCodes.Flag323GlobalConfiguration.CreepModeOpen);
			WriteLabelValue("Creep Mode Open", EnabledString);

			EnabledString = EnabledStringForFlag323GC(Sydeza.SelvoVel.SMCCodes.Flag323GlobalConfiguration.ConstantPushClose);
			WriteLabelValue("Continuous Push", EnabledString);

			EnabledString = EnabledStringForFlag323GC(Sydeza.SelvoVel.SMCCodes.Flag323GlobalConfiguration.ForcedAutoOpen);
			WriteLabelValue("Forced Auto Open", EnabledString);

			EnabledString = EnabledStringForFlag323GC(Sydeza.SelvoVel.SMCCodes.Flag323GlobalConfiguration.HoldPosition);
			WriteLabelValue("Hold Lock", EnabledString);

			EnabledString = EnabledStringForFlag323GC(Sydeza.SelvoVel.SMCCodes.Flag323GlobalConfiguration.SafetyBeamFunction);
			WriteLabelValue("Safety Beam Function", EnabledString);

			// This is an unboxing cast, so Data must be a boxed byte exactly. A boxed int, for
			// example, throws InvalidCastException instead of converting.
			EnabledString = ((byte)doorControl.getValue("DisabledDoorUseTime").Data).ToString(CultureInfo.InvariantCulture);
			WriteLabelValue("Disable Door Use Time", EnabledString);

			EnabledString = EnabledStringForFlag323GC(Sydeza.SelvoVel.SMCCodes.Flag323GlobalConfiguration.ManualLearn);
			WriteLabelValue("Manual Learn", EnabledString);

			EnabledString = EnabledStringForFlag323GC(Sydeza.SelvoVel.SMCCodes.Flag323GlobalConfiguration.UpdateLearnPosition);
			WriteLabelValue("Learn Update", EnabledString);

			EnabledString = ((byte)doorControl.getValue("FireTime").Data).ToString(CultureInfo.InvariantCulture);
			WriteLabelValue("Fire Door Delay", EnabledString);


			EndTable();

			StartTable("Open Settings", "open");
			// Maps each row label to a settings key, and each key's value is formatted by
			// GetStringForKey. The same keys appear again in OpenCloseSettings, there laid out
			// side by side.
			Dictionary<String, String> openEntries = new Dictionary<string, string> 
			{ {"Open Speed", "CasMvtOpenSpeed"} ,
			{"Open Force", "CasMvtOpenSoftLimit"},
			{"Open Acceleration", "CasMvtOpenAcceleration"},
			{"Open Deceleration", "CasMvtOpenDeceleration"},
			{"Open Time", "CasMvtOpenTime"},
			{"Creep Distance Open", "CasMvtOpenCreepDistance"},
			};

			foreach (KeyValuePair<String, String> entry in openEntries)
			{
				WriteLabelValue(entry.Key, GetStringForKey(entry.Value));
			}
			EndTable();


			StartTable("Close Settings", "close");

			// Has no Close Time row: the device values used here have a time value for opening
			// only.
			Dictionary<String, String> closeEntries = new Dictionary<string, string> 
			{ {"Close Speed", "CasMvtCloseSpeed"} ,
			{"Close Force", "CasMvtCloseSoftLimit"},
			{"Close Acceleration", "CasMvtCloseAcceleration"},
			{"Close Deceleration", "CasMvtCloseDeceleration"},
			{"Creep Distance Close", "CasMvtCloseCreepDistance"},
			};

			foreach (KeyValuePair<String, String> entry in closeEntries)
			{
				WriteLabelValue(entry.Key, GetStringForKey(entry.Value));
			}

			EndTable();

			OpenCloseSettings();


			EndSection();

		}

		/// <summary>
		/// Convert.ToInt32 accepts any numeric Data. A null gives "0", a fraction is rounded to
		/// even (2.5 becomes "2"), and a value beyond the int range throws OverflowException.
		/// </summary>
		String GetStringForKey(String key)
		{
			return Convert.ToInt32(doorControl.getValue(key).Data).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Appends a three-cell row; the first cell carries the col12 class used for row labels,
		/// and end tags are implied.
		/// </summary>
		void Add3Row(String row0, String row1, String row2)
		{
			htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TR>\n<TD class=\"col12\"> {0} <TD> {1} <TD> {2} \n", row0, row1, row2));
		}


		/// <summary>
		/// Movement table: one row per quantity, with Open and Close columns.
		/// </summary>
		void OpenCloseSettings()
		{

			htmlOutput.Append("<div class=\"tablearea\">\n");

			htmlOutput.Append("<TABLE>\n");
			htmlOutput.Append("<CAPTION>Movement Settings</CAPTION>\n");
			htmlOutput.Append("<THEAD>\n");

			htmlOutput.Append("<TR>\n<TH class=\"col12\"> &nbsp <TH> Open <TH> Close\n");

			htmlOutput.Append("</THEAD>\n");
			htmlOutput.Append("<TBODY>\n");


			Add3Row("Speed", GetStringForKey("CasMvtOpenSpeed"), GetStringForKey("CasMvtCloseSpeed"));
			Add3Row("Acceleration", GetStringForKey("CasMvtOpenAcceleration"), GetStringForKey("CasMvtCloseAcceleration"));
			Add3Row("Deceleration", GetStringForKey("CasMvtOpenDeceleration"), GetStringForKey("CasMvtCloseDeceleration"));
			Add3Row("Force", GetStringForKey("CasMvtOpenSoftLimit"), GetStringForKey("CasMvtCloseSoftLimit"));
			Add3Row("Creep Distance", GetStringForKey("CasMvtOpenCreepDistance"), GetStringForKey("CasMvtCloseCreepDistance"));
			// Settings that exist for opening only get a non-breaking space in the Close column,
			// so every row keeps three cells.
			Add3Row("Open Time", GetStringForKey("CasMvtOpenTime"), "&nbsp");
			Add3Row("Percentage Open", GetStringForKey("CasMvtPercentageOpen"), "&nbsp");

			htmlOutput.Append("</TBODY>\n");
			htmlOutput.Append("</TABLE>\n");

			htmlOutput.Append("</div>\n");

		}

		void WriteRelayOutputs()
		{
			List<Sydeza.SelvoVel.SMCCodes.OutputConfig> outputList = new List<Sydeza.SelvoVel.SMCCodes.OutputConfig>();

			// Outputs 1 and 2 are reported as relays and show in the table as Relay 1 and Relay 2.
			outputList.Add(doorControl.getOutputConfig(Sydeza.SelvoVel.SMCCodes.CodeOutput.output1));
			outputList.Add(doorControl.getOutputConfig(Sydeza.SelvoVel.SMCCodes.CodeOutput.output2));

			WriteOutputs(outputList, "Relay");
		}


		void WriteDigitalOutputs()
		{
			List<Sydeza.SelvoVel.SMCCodes.OutputConfig> outputList = new List<Sydeza.SelvoVel.SMCCodes.OutputConfig>();

			// Outputs 3 to 6 are reported as digital outputs and show as Digital 1 to Digital 4,
			// because header numbers come from list position.
			outputList.Add(doorControl.getOutputConfig(Sydeza.SelvoVel.SMCCodes.CodeOutput.output3));
			outputList.Add(doorControl.getOutputConfig(Sydeza.SelvoVel.SMCCodes.CodeOutput.output4));
			outputList.Add(doorControl.getOutputConfig(Sydeza.SelvoVel.SMCCodes.CodeOutput.output5));
			outputList.Add(doorControl.getOutputConfig(Sydeza.SelvoVel.SMCCodes.CodeOutput.output6));

			WriteOutputs(outputList, "Digital");
		}


		/// <summary>
		/// Lays the table out transposed: one column per output and one row per property, so every
		/// row loop must walk the list in the same order as the header.
		/// </summary>
		void WriteOutputs(List<Sydeza.SelvoVel.SMCCodes.OutputConfig> outputList, string captionLabel)
		{

			htmlOutput.Append("<div class=\"tablearea\">\n");

			htmlOutput.Append("<TABLE>\n");
			htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<CAPTION>{0} Output Configuration</CAPTION>\n", captionLabel));
			htmlOutput.Append("<THEAD>\n");

			htmlOutput.Append("<TR>\n<TH class=\"col12\"> &nbsp \n");
			// Numbers the headers 1 to Count from list position, not from the output code. Four
			// digital outputs give the headers "Digital 1" to "Digital 4".
			for (int i = 1; i < outputList.Count+1; i++)
			{
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TH> {0} {1} \n", captionLabel, i));
			}

			htmlOutput.Append("</THEAD>\n");
			htmlOutput.Append("<TBODY>\n");

			htmlOutput.Append("<TR>\n<TD class=\"col12\"> Output Name\n");
			foreach (Sydeza.SelvoVel.SMCCodes.OutputConfig row in outputList)
			{
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", row.Name));
			}

			htmlOutput.Append("<TR>\n<TD class=\"col12\"> Enable\n");
			foreach (Sydeza.SelvoVel.SMCCodes.OutputConfig row in outputList)
			{
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", row.Enabled ? "Enabled" : "Disabled"));
			}

			htmlOutput.Append("<TR>\n<TD class=\"col12\"> Function\n");
			foreach (Sydeza.SelvoVel.SMCCodes.OutputConfig row in outputList)
			{
				// Function codes get their display text from the shared helper, so the wording
				// matches the rest of the program.
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", Sydeza.SelvoVel.SMCCodes.SMCHelperFunctions.OutputFunctionString(row.OutputFunction)));
			}

			htmlOutput.Append("<TR>\n<TD class=\"col12\"> Action\n");
			foreach (Sydeza.SelvoVel.SMCCodes.OutputConfig row in outputList)
			{
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", row.NormallyOpen ? "Normally Open" : "Normally Closed"));
			}

			htmlOutput.Append("<TR>\n<TD class=\"col12\"> Toggle\n");
			foreach (Sydeza.SelvoVel.SMCCodes.OutputConfig row in outputList)
			{
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", row.Toggle ? "Toggle 1Hz" : "Continuous"));
			}
			htmlOutput.Append("</TBODY>\n");
			htmlOutput.Append("</TABLE>\n");

			htmlOutput.Append("</div>\n");

		}

		/// <summary>
		/// The test (x &amp; config) == x is true only when every bit of x is set in config; a
		/// zero-valued member would always count as set.
		/// </summary>
		String LockModeStringForFlagXFromConfig(Sydeza.SelvoVel.SMCCodes.Flag322LockModeConfiguration x, Sydeza.SelvoVel.SMCCodes.Flag322LockModeConfiguration config)
		{
			return Sydeza.SelvoVel.SMCCodes.SMCHelperFunctions.LockModeStringForFlagXAndBoolValue(x, (x & config) == x);
		}


		void WriteLockModes()
		{

			htmlOutput.Append("<div class=\"tablearea\">\n");

			// Data must be a boxed uint to unbox. It is then reinterpreted as int and then as the
			// flags enum, so high bits keep their pattern.
			Sydeza.SelvoVel.SMCCodes.Flag322LockModeConfiguration config1 = (Sydeza.SelvoVel.SMCCodes.Flag322LockModeConfiguration)(int)(uint)(doorControl.getValue("LockMode1").Data);
			Sydeza.SelvoVel.SMCCodes.Flag322LockModeConfiguration config2 = (Sydeza.SelvoVel.SMCCodes.Flag322LockModeConfiguration)(int)(uint)(doorControl.getValue("LockMode2").Data);
			Sydeza.SelvoVel.SMCCodes.Flag322LockModeConfiguration config3 = (Sydeza.SelvoVel.SMCCodes.Flag322LockModeConfiguration)(int)(uint)(doorControl.getValue("LockMode3").Data);

			htmlOutput.Append("<TABLE>\n");
			htmlOutput.Append("<CAPTION>Function Configuration - Lock Modes</CAPTION>\n");
			htmlOutput.Append("<THEAD>\n");

			htmlOutput.Append("<TR>\n<TH class=\"col12\"> &nbsp \n <TH> Lock Mode 1\n <TH> Lock Mode 2\n <TH> Lock Mode 3\n");

			htmlOutput.Append("</THEAD>\n");
			htmlOutput.Append("<TBODY>\n");


			// Enum.GetValues yields members sorted by unsigned value, which fixes the row order.
			// Members whose label is "Unknown" get no row.
			foreach (Sydeza.SelvoVel.SMCCodes.Flag322LockModeConfiguration code in Enum.GetValues(typeof(Sydeza.SelvoVel.SMCCodes.Flag322LockModeConfiguration)))
			{
				String labelString = Sydeza.SelvoVel.SMCCodes.SMCHelperFunctions.LockModeLabelForFlag(code);
				if (labelString != "Unknown")
				{

					String s1 = LockModeStringForFlagXFromConfig(code, config1);
					String s2 = LockModeStringForFlagXFromConfig(code, config2);
					String s3 = LockModeStringForFlagXFromConfig(code, config3);

					htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TR>\n<TD class=\"col12\"> {0} \n <TD> {1}\n <TD> {2}\n <TD> {3}\n", labelString, s1, s2, s3));

				}

			}

			htmlOutput.Append("</TBODY>\n");
			htmlOutput.Append("</TABLE>\n");

			htmlOutput.Append("</div>\n");
		}

		void WriteHoldsTable()
		{
			htmlOutput.Append("<div class=\"tablearea\">\n");

			// All three hold values are read before the table is built, in a different order from
			// the columns (Entry, Exit, Aux). The same boxed-uint rule applies as for lock modes.
			Sydeza.SelvoVel.SMCCodes.Flag321HaltandHoldRelease holdAux = (Sydeza.SelvoVel.SMCCodes.Flag321HaltandHoldRelease)(int)(uint)(doorControl.getValue("HoldAuxEnableRelease").Data);
			Sydeza.SelvoVel.SMCCodes.Flag321HaltandHoldRelease holdEntry = (Sydeza.SelvoVel.SMCCodes.Flag321HaltandHoldRelease)(int)(uint)(doorControl.getValue("HoldEntryEnableRelease").Data);
			Sydeza.SelvoVel.SMCCodes.Flag321HaltandHoldRelease holdExit = (Sydeza.SelvoVel.SMCCodes.Flag321HaltandHoldRelease)(int)(uint)(doorControl.getValue("HoldExitEnableRelease").Data);

			htmlOutput.Append("<TABLE>\n");
			htmlOutput.Append("<CAPTION>Function Configuration - Hold Open</CAPTION>\n");
			htmlOutput.Append("<THEAD>\n");

			htmlOutput.Append("<TR>\n<TH  class=\"col12\"> &nbsp \n <TH> Hold Entry\n <TH> Hold Exit\n <TH> Hold Aux\n");

			htmlOutput.Append("</THEAD>\n");
			htmlOutput.Append("<TBODY>\n");
			foreach (Sydeza.SelvoVel.SMCCodes.Flag321HaltandHoldRelease code in Enum.GetValues(typeof(Sydeza.SelvoVel.SMCCodes.Flag321HaltandHoldRelease)))
			{
				String labelString = Sydeza.SelvoVel.SMCCodes.SMCHelperFunctions.LabelForFlag321(code);
				if (labelString != "Unknown")
				{
					// StateStringForFlag321 receives the whole configuration and the single flag,
					// and returns that flag's state text for one button.
					String entryButton = Sydeza.SelvoVel.SMCCodes.SMCHelperFunctions.StateStringForFlag321(holdEntry, code);
					String exitButton = Sydeza.SelvoVel.SMCCodes.SMCHelperFunctions.StateStringForFlag321(holdExit, code);
					String auxButton = Sydeza.SelvoVel.SMCCodes.SMCHelperFunctions.StateStringForFlag321(holdAux, code);

					htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TR>\n<TD class=\"col12\"> {0} \n <TD> {1}\n <TD> {2}\n <TD> {3}\n", labelString, entryButton, exitButton, auxButton));

				}

			}

			htmlOutput.Append("</TBODY>\n");
			htmlOutput.Append("</TABLE>\n");
			htmlOutput.Append("</div>\n");
		}




		/// <summary>
		/// Builds one row per input with Name, Function, Action and Enabled columns, in the order
		/// Enum.GetValues gives the CodeInput members.
		/// </summary>
		void WriteInputsTableAlt()
		{
			htmlOutput.Append("<div class=\"tablearea\">\n");

			List<Sydeza.SelvoVel.SMCCodes.InputConfig> inputList = new List<Sydeza.SelvoVel.SMCCodes.InputConfig>();



			foreach (Sydeza.SelvoVel.SMCCodes.CodeInput f in Enum.GetValues(typeof(Sydeza.SelvoVel.SMCCodes.CodeInput)))
			{
				Sydeza.SelvoVel.SMCCodes.InputConfig row = doorControl.GetInputConfig(f);
				inputList.Add(row);
			}

			htmlOutput.Append("<TABLE>\n");
			htmlOutput.Append("<CAPTION>Input Configuration</CAPTION>\n");
			htmlOutput.Append("<THEAD>\n");

			htmlOutput.Append("<TR>\n<TH class=\"col12\"> &nbsp \n");
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TH> Name  \n"));
            htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TH> Function  \n"));
            htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TH> Action  \n"));
            htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TH> Enabled  \n"));
			htmlOutput.Append("</THEAD>\n");
			htmlOutput.Append("<TBODY>\n");


      


      foreach (Sydeza.SelvoVel.SMCCodes.CodeInput f in Enum.GetValues(typeof(Sydeza.SelvoVel.SMCCodes.CodeInput)))
      {
        Sydeza.SelvoVel.SMCCodes.InputConfig row = doorControl.GetInputConfig(f);



        // The row label uses the member's numeric value, so a member with value 3 is shown as
        // "Input 3".
        htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TR>\n<TD  class=\"col12\">Input {0} \n", (int)f));
        htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", row.Name));

        // The input function text comes from InputFunctionLabelMaster rather than from
        // SMCHelperFunctions.
        htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", Sydeza.SelvoVel.SMCCodes.InputFunctionLabelMaster.DescriptionForCode(row.InputFunction)));

        htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", row.NormallyOpen ? "Normally Open" : "Normally Closed"));

        htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", row.Enabled ? "Enabled" : "Disabled"));

      }
			htmlOutput.Append("</TBODY>\n");
			htmlOutput.Append("</TABLE>\n");

			htmlOutput.Append("</div>\n");
		}





    /// <summary>
    /// Transposed form of the input table, with one column per input. Unlike WriteInputsTableAlt it
    /// opens no tablearea div.
    /// </summary>
    void WriteInputsTable()
		{

			List<Sydeza.SelvoVel.SMCCodes.InputConfig> inputList = new List<Sydeza.SelvoVel.SMCCodes.InputConfig>();



			foreach (Sydeza.SelvoVel.SMCCodes.CodeInput f in Enum.GetValues(typeof(Sydeza.SelvoVel.SMCCodes.CodeInput)))
			{
                Sydeza.SelvoVel.SMCCodes.InputConfig row = doorControl.GetInputConfig(f);
			    inputList.Add(row);
			}

			htmlOutput.Append("<TABLE>\n");
			htmlOutput.Append("<CAPTION>Input Configuration</CAPTION>\n");
			htmlOutput.Append("<THEAD>\n");

			htmlOutput.Append("<TR>\n<TH class=\"col12\"> &nbsp \n");
			// The header always has six input columns, while each body row has one cell per
			// CodeInput member; the two match only when the enum has six members.
			for (int i = 1; i < 7; i++)
			{
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TH> Input {0} \n", i));
			}
			htmlOutput.Append("</THEAD>\n");
			htmlOutput.Append("<TBODY>\n");

			htmlOutput.Append("<TR>\n<TD  class=\"col12\"> Input Name\n");
			foreach (Sydeza.SelvoVel.SMCCodes.InputConfig  row in inputList)
			{
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", row.Name));
			}

			htmlOutput.Append("<TR>\n<TD  class=\"col12\"> Enable\n");


			foreach (Sydeza.SelvoVel.SMCCodes.InputConfig row in inputList)
			{
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", row.Enabled ? "Enabled" : "Disabled"));
			}


			htmlOutput.Append("<TR>\n<TD class=\"col12\"> Function\n");


			foreach (Sydeza.SelvoVel.SMCCodes.InputConfig row in inputList)
			{
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", Sydeza.SelvoVel.SMCCodes.InputFunctionLabelMaster.DescriptionForCode(row.InputFunction)));
			}

			htmlOutput.Append("<TR>\n<TD class=\"col12\"> Contact\n");


			foreach (Sydeza.SelvoVel.SMCCodes.InputConfig row in inputList)
			{
				htmlOutput.Append(String.Format(CultureInfo.InvariantCulture, "<TD>{0} \n", row.NormallyOpen ? "Normally Open" : "Normally Closed"));
			}


			htmlOutput.Append("</TBODY>\n");
			htmlOutput.Append("</TABLE>\n");
		}


		/// <summary>
		/// Data for the key must be a string or null, as in WriteLabelKeyWithStringValue.
		/// </summary>
		void WriteStringValueForKeyToCellName(String key, String cellname)
		{
			WriteStringToCellName((String)doorControl.getValue(key).Data, cellname);
		}

		void WriteStringToCellName(String inp, String cellname)
		{
			// Lays the pair out as two divs with ids leftcol and rightcol instead of a table row.
			// The non-breaking space keeps the right div from collapsing when the value is empty.
			String content = String.Format(CultureInfo.InvariantCulture, "<div id=\"leftcol\">{0}</div><div id=\"rightcol\">{1}&nbsp</div>", cellname, inp);
			htmlOutput.Append(content + "\n");
		}
	}
}
