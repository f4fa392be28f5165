/*
 * Lets a user drive a DoorControl by hand: each button or toggle passes one input or action code
 * to the controller in _adc, and every call does nothing while no controller is set.
 * Press-and-hold buttons send true on press and false on release. Toggle checkboxes send their new
 * checked state. Most are then disabled and queued by ReleaseControl, so that timerRelease
 * re-enables and unchecks them; this raises CheckedChanged again and sends false. Lock-mode and
 * partial toggles take that path only when the controller reports them as momentary, and Fire
 * never does, so those stay latched.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Sydeza.SelvoVel;
using Sydeza.SelvoVel.SMCCodes;
using Sydeza.SelvoVel.DoorController;

namespace Sydeza.SmcView {
    public partial class FormActions : Form {
        /// <summary>
        /// Null until given through the second constructor or DoorController; every Do* method
        /// checks it before forwarding, so the form can be used without a controller.
        /// </summary>
        private DoorControl _adc = null;
        public DoorControl DoorController { get => _adc; set => _adc = value; }
        /// <summary>
        /// Checkboxes waiting to be re-enabled and unchecked on the next tick; a box can be queued
        /// again while the tick is draining the queue.
        /// </summary>
        private Queue<CheckBox> toRelease = new Queue<CheckBox>();
        /// <summary>
        /// Continuous-cycle state; it starts false, so the first click sends true, the second
        /// false, and so on.
        /// </summary>
        private bool contOnOff = false;

        public FormActions() { InitializeComponent(); }
		public FormActions(DoorControl indc) : this() { _adc = indc; }

		private void FormActions_Load(object sender, EventArgs e) {
            // The 250 ms interval sets how long a released toggle stays checked and disabled.
            timerRelease.Interval = 250;
            timerRelease.Enabled = false;
        }
        private void timerRelease_Tick(object sender, EventArgs e) {
            // For one box: dequeue, enable, uncheck, whose handler sends false and enqueues the
            // box again, disabling it; since Count is 1 again the loop dequeues it, enables it,
            // and Checked is already false so no event fires. The box ends enabled and unchecked
            // within the same tick.
            while (toRelease.Count > 0) {
                var x = toRelease.Dequeue();
                x.Enabled = true;
                x.Checked = false;
            }
        }
        /// <summary>
        /// Disabling keeps the user from toggling the box again before the tick. The timer is only
        /// started here and never stopped, so ticks with an empty queue do nothing.
        /// </summary>
        private void ReleaseControl(CheckBox x) {
            x.Enabled = false;
            toRelease.Enqueue(x);
            if (!timerRelease.Enabled)
                timerRelease.Enabled = true;
        }

		public void DoActionZeroFunction(CodeActionZero x) { if (_adc != null) _adc.ActionZeroFunction(x); }
		public void DoActionOneFunction(CodeActionOne x, Boolean act) { if (_adc != null) _adc.ActionOneFunction(x, act); }
		/// <summary>
		/// Sends press then release back to back, giving a single pulse.
		/// </summary>
		public void DoDownUpActionInputFunction(Code3InputFunction x) { if (_adc != null) { _adc.ActionInputFunction(x, true); _adc.ActionInputFunction(x, false); } }
		public void DoActionInputFunction(Code3InputFunction x, Boolean y) { if (_adc != null) _adc.ActionInputFunction(x, y); }

		/// <summary>
		/// The input stays asserted only while the button is held: down sends true, up sends false.
		/// </summary>
		private void customButtonHoldOpenEntry_EventButtonDown(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.HoldOpenEntry, true); }
		private void customButtonHoldOpenEntry_EventButtonUp(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.HoldOpenEntry, false); }
		private void customButtonHoldOpenExit_EventButtonDown(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.HoldOpenExit, true); }
		private void customButtonHoldOpenExit_EventButtonUp(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.HoldOpenExit, false); }
		private void customButtonHoldOpenAux_EventButtonDown(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.HoldOpenAux, true); }
		private void customButtonHoldOpenAux_EventButtonUp(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.HoldOpenAux, false); }

		private void checkBoxEOpen_CheckedChanged(object sender, EventArgs e) { EOpen(); ReleaseControl(checkBoxEOpen); }
		/// <summary>
		/// Reads the checkbox instead of taking a parameter, so an outside call sends the box's
		/// current state again.
		/// </summary>
		public void EOpen() { if (checkBoxEOpen.Checked) DoActionInputFunction(Code3InputFunction.EOpen, true); else DoActionInputFunction(Code3InputFunction.EOpen, false); }

		private void checkBoxSafetyBeam_CheckedChanged(object sender, EventArgs e) { SafetyBeam(); ReleaseControl(checkBoxSafetyBeam); }
		public void SafetyBeam() { if (checkBoxSafetyBeam.Checked) DoActionInputFunction(Code3InputFunction.SafetyBeamOpen, true); else DoActionInputFunction(Code3InputFunction.SafetyBeamOpen, false); }

		/// <summary>
		/// Without a momentary flag from the controller the box stays checked until the user clears
		/// it, which sends false.
		/// </summary>
		private void checkBoxLockMode1_CheckedChanged(object sender, EventArgs e) { LockMode1(); if (_adc != null && _adc.LockMode1Momentary) ReleaseControl(checkBoxLockMode1); }
		public void LockMode1() { if (checkBoxLockMode1.Checked) DoActionInputFunction(Code3InputFunction.LockMode1, true); else DoActionInputFunction(Code3InputFunction.LockMode1, false); }

		private void checkBoxLockMode2_CheckedChanged(object sender, EventArgs e) { LockMode2(); if (_adc != null && _adc.LockMode2Momentary) ReleaseControl(checkBoxLockMode2); }
		public void LockMode2() { if (checkBoxLockMode2.Checked) DoActionInputFunction(Code3InputFunction.LockMode2, true); else DoActionInputFunction(Code3InputFunction.LockMode2, false); }

		private void checkBoxLockMode3_CheckedChanged(object sender, EventArgs e) { LockMode3(); if (_adc != null && _adc.LockMode3Momentary) ReleaseControl(checkBoxLockMode3); }
		public void LockMode3() { if (checkBoxLockMode3.Checked) DoActionInputFunction(Code3InputFunction.LockMode3, true); else DoActionInputFunction(Code3InputFunction.LockMode3, false); }

		private void checkBoxNormal_CheckedChanged(object sender, EventArgs e) { Normal(); ReleaseControl(checkBoxNormal); }
		public void Normal() { if (checkBoxNormal.Checked) DoActionInputFunction(Code3InputFunction.Normal, true); else DoActionInputFunction(Code3InputFunction.Normal, false); }

		private void checkBoxPartial_CheckedChanged(object sender, EventArgs e) { PartialMode(); if (_adc != null && _adc.PartialModeMomentary) ReleaseControl(checkBoxPartial); }
		public void PartialMode() { if (checkBoxPartial.Checked) DoActionInputFunction(Code3InputFunction.PartialMode, true); else DoActionInputFunction(Code3InputFunction.PartialMode, false); }

		/// <summary>
		/// Fire is never queued for release, so it stays on until unchecked by hand.
		/// </summary>
		private void checkBoxFire_CheckedChanged(object sender, EventArgs e) { Fire(); }
		public void Fire() { if (checkBoxFire.Checked) DoActionInputFunction(Code3InputFunction.Fire, true); else DoActionInputFunction(Code3InputFunction.Fire, false); }

		/// <summary>
		/// Learn and learn-safety-beams send only true, with no matching false.
		/// </summary>
		private void buttonLearn_Click(object sender, EventArgs e) { DoActionOneFunction(CodeActionOne.Learn, true); }
		private void buttonLearnSafetyBeams_Click(object sender, EventArgs e) { DoActionOneFunction(CodeActionOne.LearnSafetyBeam, true); }
		private void buttonTestCycle_Click(object sender, EventArgs e) { DoActionOneFunction(CodeActionOne.TestCycle, true); DoActionOneFunction(CodeActionOne.TestCycle, false); }
		/// <summary>
		/// Each click flips contOnOff and sends the new value, so clicks alternate between starting
		/// and stopping.
		/// </summary>
		private void buttonContCycle_Click(object sender, EventArgs e) { contOnOff = !contOnOff; DoActionOneFunction(CodeActionOne.ContinuousCycle, contOnOff); }
        

		/// <summary>
		/// KeyPreview is set on the form, so F5 reaches this handler even while a child control has
		/// focus.
		/// </summary>
		private void FormActions_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.F5)
				Close();
		}

		private void customButtonOpenCycleEntry_EventButtonDown(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.OpenCycleEntry, true); }
		private void customButtonOpenCycleEntry_EventButtonUp(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.OpenCycleEntry, false); }
		private void customButtonOpenCycleExit_EventButtonDown(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.OpenCycleExit, true); }
		private void customButtonOpenCycleExit_EventButtonUp(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.OpenCycleExit, false); }
		private void customButtonOpenCycleAux_EventButtonDown(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.OpenCycleAux, true); }
		private void customButtonOpenCycleAux_EventButtonUp(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.OpenCycleAux, false); }
		private void customButtonOpenOnly_EventButtonDown(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.OpenOnly, true); }
		private void customButtonOpenOnly_EventButtonUp(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.OpenOnly, false); }
		private void customButtonCloseOnly_EventButtonDown(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.CloseOnly, true); }
		private void customButtonCloseOnly_EventButtonUp(object sender, EventArgs e) { DoActionInputFunction(Code3InputFunction.CloseOnly, false); }
	}
}
