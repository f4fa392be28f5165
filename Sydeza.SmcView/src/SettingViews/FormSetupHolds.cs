/*
 * Edits one hold's halt and release flag word as a set of check boxes. FillControlValues reads the
 * value stored under the hold's key, casts it to the flag enum and ticks the matching boxes. Any
 * box change rebuilds the whole word from every box and writes it back under the same key.
 * CheckBoxForHoldConfig is the single flag-to-box mapping that both directions depend on.
 */
using System;
using System.Windows.Forms;
using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using System.Globalization;
using Sydeza.SelvoVel.PacketInformation;

namespace Sydeza.SmcView.SettingViews
{
	public partial class FormSetupHolds : SmcSettingsForm
	{
		private CodeHolds holdEdit;

		public FormSetupHolds(ISMCSettings setts, CodeHolds hold)
			: base(setts)
		{
			InitializeComponent();
			
			holdEdit = hold;
		}

		public override void FillControlValues()
		{
			FillValuesHolds();
		}

		public override void FillControlStatus()
		{

		}

		private void FillValuesHolds()
		{
			string cmdString = SMCHelperFunctions.HoldStringFromCodeHolds(holdEdit);

			groupBoxHoldToModify.Text = string.Format(CultureInfo.InvariantCulture, "{0}: {1}", settings.Get<string>("MODIFYING", "Modifying"), cmdString);

			// The stored Data is converted to uint and then to the flag enum, so every bit of the
			// stored word is tested against the boxes.
			HoldConfigToCheckBoxs((Flag321HaltandHoldRelease)(uint)getValue(GetHoldKey()).Data);
		}

		private string GetHoldKey()
		{
			return SMCHelperFunctions.HoldKeyFromCodeHolds(holdEdit);
		}

		/// <summary>
		/// Returns null for None and for any flag without a box, so both conversion loops skip
		/// those values.
		/// </summary>
		private CheckBox CheckBoxForHoldConfig(Flag321HaltandHoldRelease x)
		{
			switch (x)
			{
				case Flag321HaltandHoldRelease.None:
					return null;
				case Flag321HaltandHoldRelease.Halt:
					return cbHoldEnableHalt;
				case Flag321HaltandHoldRelease.HoldOpenEntry:
					return cbrhHoldOpenEntry;
				case Flag321HaltandHoldRelease.HoldOpenExit:
					return cbrhHoldOpenExit;
				case Flag321HaltandHoldRelease.HoldOpenAux:
					return cbrhHoldOpenAux;
				case Flag321HaltandHoldRelease.OpenCycleEntry:
					return cbrhOpenCycleEntry;
				case Flag321HaltandHoldRelease.OpenCycleExit:
					return cbrhOpenCycleExit;
				case Flag321HaltandHoldRelease.OpenCycleAux:
					return cbrhOpenCycleAux;
				case Flag321HaltandHoldRelease.OpenOnly:
					return cbrhOpenOnly;
				case Flag321HaltandHoldRelease.CloseOnly:
					return cbrhCloseOnly;
				case Flag321HaltandHoldRelease.Normal:
					return cbrhNormal;
				case Flag321HaltandHoldRelease.Stop:
					return cbrhStop;
				case Flag321HaltandHoldRelease.Forwards:
					return cbrhForwards;
				case Flag321HaltandHoldRelease.Backwards:
					return cbrhBackwards;
				case Flag321HaltandHoldRelease.OpenEntryHold:
					return cbrhOpenEntryHold;
				case Flag321HaltandHoldRelease.OpenExitHold:
					return cbrhOpenExitHold;
				case Flag321HaltandHoldRelease.OpenAuxHold:
					return cbrhOpenAuxHold;
				case Flag321HaltandHoldRelease.HeldTimerRelease:
					return cbrhHeldTimerRelease;
			}
			return null;
		}

		private void HoldConfigToCheckBoxs(Flag321HaltandHoldRelease inFlag)
		{
			foreach(Flag321HaltandHoldRelease flagNum in Enum.GetValues(typeof(Flag321HaltandHoldRelease)))
			{
				CheckBox cb = CheckBoxForHoldConfig(flagNum);
				if (cb != null)
					cb.Checked = ((inFlag & flagNum) == flagNum);
			}
		}

		private Flag321HaltandHoldRelease CheckBoxsToHoldConfig()
		{
			// Starting from None means that with no boxes checked the result is None.
			Flag321HaltandHoldRelease flags = Flag321HaltandHoldRelease.None;
			foreach (Flag321HaltandHoldRelease flagNum in Enum.GetValues(typeof(Flag321HaltandHoldRelease)))
			{
				CheckBox cb = CheckBoxForHoldConfig(flagNum);
				if (cb != null)
					flags |= cb.Checked ? flagNum : Flag321HaltandHoldRelease.None;
			}
			return flags;
		}

		private void HoldConfigCheckChanged()
		{
			// Writes the complete rebuilt word, replacing the previous value rather than toggling
			// a single bit.
			setValue(GetHoldKey(), new Metadata<uint>((uint)CheckBoxsToHoldConfig()));
		}

		private void ControlCheckedChanged(object sender, EventArgs e)
		{
			HoldConfigCheckChanged();
		}

		private void groupBoxHoldToModify_Enter(object sender, EventArgs e)
		{

		}

		private void cbrhHeldTimerRelease_CheckedChanged(object sender, EventArgs e)
		{
			HoldConfigCheckChanged();
		}

	}
}
