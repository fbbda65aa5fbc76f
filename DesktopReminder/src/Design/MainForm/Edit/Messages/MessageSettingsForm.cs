/*
 * Edits an alarm's repeat settings through a None/Repeat radio pair and an interval editor, all
 * bound to the AlarmOptions passed to the constructor. The constructor loads the options into the
 * controls and keeps the original interval. While the dialog is open, each interval edit is
 * written straight to the options. On closing, OK writes both the repeat flag and the interval,
 * while any other result restores the kept interval, so Repeating changes only through OK. The
 * interval editor and its label are enabled only while Repeat is checked.
 */
namespace Polenter.DesktopReminder.Design.MainForm.Edit.Messages
{
    using Data;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Dialog that edits an AlarmOptions instance in place; the caller sees changes through Alarm,
    /// not through a copy.
    /// </summary>
    public class MessageSettingsForm : TwoButtonsForm
    {
        
        private IContainer components = null;
        private TimeSpanControl intervalControl;
        private RadioButton mAfterActionTimeRadioButton;
        private RadioButton mRepeatRadioButton;
        private Label mRepeatingIntervalLabel;
        private readonly AlarmOptions myAlarmOptions;
        /// <summary>
        /// The interval as it was on opening; it is put back into the options when the dialog
        /// closes without OK.
        /// </summary>
        private readonly TimeSpan myStoredInterval;
        
        public MessageSettingsForm(AlarmOptions options)
        {
            this.InitializeComponent();
            this.myAlarmOptions = options;
            // Read before the interval control is loaded, so the value restored on cancel is the
            // caller's own and not one set by the dialog.
            this.myStoredInterval = options.RepeatingInterval;
            // Both radio buttons are set explicitly so the designer default of "None" checked
            // never overrides a repeating alarm.
            this.mAfterActionTimeRadioButton.Checked = !options.Repeating;
            this.mRepeatRadioButton.Checked = options.Repeating;
            this.intervalControl.TimeSpan = options.RepeatingInterval;
            // Subscribed after the initial TimeSpan is assigned, so loading the stored interval
            // does not write it back into the options.
            this.intervalControl.TimeSpanChanged += new EventHandler(this.intervalControl_TimeSpanChanged);
            // Syncs the enabled state once, because setting Checked here may not raise
            // CheckedChanged if the value is unchanged.
            this.ToggleRepeatingTimeControl();
        }

        public AlarmOptions Alarm
        {
            get
            {
                return this.myAlarmOptions;
            }
        }

        private void InitializeComponent()
        {
            this.mAfterActionTimeRadioButton = new RadioButton();
            this.mRepeatRadioButton = new RadioButton();
            this.mRepeatingIntervalLabel = new Label();
            this.intervalControl = new TimeSpanControl();
            base.SuspendLayout();
            this.mAfterActionTimeRadioButton.AutoSize = true;
            this.mAfterActionTimeRadioButton.Checked = true;
            this.mAfterActionTimeRadioButton.Location = new System.Drawing.Point(12, 9);
            this.mAfterActionTimeRadioButton.Margin = new Padding(3, 2, 3, 2);
            this.mAfterActionTimeRadioButton.Name = "mAfterActionTimeRadioButton";
            this.mAfterActionTimeRadioButton.Size = new System.Drawing.Size(59, 17);
            this.mAfterActionTimeRadioButton.TabIndex = 13;
            this.mAfterActionTimeRadioButton.TabStop = true;
            this.mAfterActionTimeRadioButton.Text = "None";
            this.mAfterActionTimeRadioButton.UseVisualStyleBackColor = true;
            this.mAfterActionTimeRadioButton.CheckedChanged += new EventHandler(this.mAfterActionTimeRadioButton_CheckedChanged);
            this.mRepeatRadioButton.AutoSize = true;
            this.mRepeatRadioButton.Location = new System.Drawing.Point(12, 38);
            this.mRepeatRadioButton.Margin = new Padding(3, 2, 3, 2);
            this.mRepeatRadioButton.Name = "mRepeatRadioButton";
            this.mRepeatRadioButton.Size = new System.Drawing.Size(63, 17);
            this.mRepeatRadioButton.TabIndex = 14;
            this.mRepeatRadioButton.Text = "Repeat";
            this.mRepeatRadioButton.UseVisualStyleBackColor = true;
            this.mRepeatingIntervalLabel.AutoSize = true;
            this.mRepeatingIntervalLabel.Location = new System.Drawing.Point(97, 38);
            this.mRepeatingIntervalLabel.Margin = new Padding(3, 0, 3, 0);
            this.mRepeatingIntervalLabel.Name = "mRepeatingIntervalLabel";
            this.mRepeatingIntervalLabel.Size = new System.Drawing.Size(39, 13);
            this.mRepeatingIntervalLabel.TabIndex = 15;
            this.mRepeatingIntervalLabel.Text = "Every:";
            this.intervalControl.AutoSize = true;
            this.intervalControl.Location = new System.Drawing.Point(144, 34);
            this.intervalControl.Margin = new Padding(3, 2, 3, 2);
            this.intervalControl.Name = "intervalControl";
            this.intervalControl.Size = new System.Drawing.Size(183, 26);
            this.intervalControl.TabIndex = 16;
            this.intervalControl.TimeSpan = TimeSpan.Zero;
            base.okButton.Location = new System.Drawing.Point(186, 58);
            base.cancelButton.Location = new System.Drawing.Point(267, 58);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(354, 89);
            base.Controls.Add(this.intervalControl);
            base.Controls.Add(this.mRepeatingIntervalLabel);
            base.Controls.Add(this.mRepeatRadioButton);
            base.Controls.Add(this.mAfterActionTimeRadioButton);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.HelpButton = true;
            base.Icon = Properties.Resources.AutomaticIcon;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "MessageSettingsForm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.FormClosing += new FormClosingEventHandler(this.MessageSettingsForm_FormClosing);
            base.Controls.SetChildIndex(this.intervalControl, 0);
            base.Controls.SetChildIndex(this.mRepeatingIntervalLabel, 0);
            base.Controls.SetChildIndex(this.mRepeatRadioButton, 0);
            base.Controls.SetChildIndex(this.mAfterActionTimeRadioButton, 0);
            base.Controls.SetChildIndex(base.okButton, 0);
            base.Controls.SetChildIndex(base.cancelButton, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Interval edits reach the options immediately; a cancelled dialog puts the stored interval back.
        /// </summary>
        private void intervalControl_TimeSpanChanged(object sender, EventArgs e)
        {
            this.myAlarmOptions.RepeatingInterval = this.intervalControl.TimeSpan;
        }

        private void MessageSettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Repeating is written only on OK; a cancelled dialog leaves it untouched.
            if (base.DialogResult == DialogResult.OK)
            {
                this.myAlarmOptions.Repeating = this.mRepeatRadioButton.Checked;
                // Written again even though TimeSpanChanged already copies each edit, so the
                // options match the control at the moment of closing.
                this.myAlarmOptions.RepeatingInterval = this.intervalControl.TimeSpan;
            }
            else
            {
                // Covers Cancel and every other result that is not OK; only the interval needs
                // undoing, because Repeating was never written while the dialog was open.
                this.myAlarmOptions.RepeatingInterval = this.myStoredInterval;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only this button's event is handled; with two buttons in the group, any change in either
        /// flips this one too.
        /// </summary>
        private void mAfterActionTimeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            this.ToggleRepeatingTimeControl();
        }

        private void ToggleRepeatingTimeControl()
        {
            // Both radio buttons are enabled on every call; only the interval label and the
            // interval editor follow the Repeat choice.
            this.mAfterActionTimeRadioButton.Enabled = true;
            this.mRepeatRadioButton.Enabled = true;
            // Example: with None checked, enable is false, so the "Every:" label and the interval
            // editor are greyed out.
            bool enable = this.mRepeatRadioButton.Checked;
            this.mRepeatingIntervalLabel.Enabled = enable;
            this.intervalControl.Enabled = enable;
        }
    }
}
