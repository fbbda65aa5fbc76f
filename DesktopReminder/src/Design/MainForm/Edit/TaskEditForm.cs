/*
 * Lets the user edit a task in a dialog. The constructor clones the task and loads the clone's
 * values into the controls. The group boxes' UpdatingModel handlers write the controls back into
 * the clone when OK is clicked. startDate holds the date picked in the calendar until then, and
 * alarm holds the alarm settings even while the alarm box is unchecked. The caller reads the
 * result from Task.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Design.MainForm.Calendar;
using Polenter.DesktopReminder.Design.MainForm.Edit.Messages;
using Polenter.DesktopReminder.Tools;

namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    /// <summary>
    /// Edits every field of a copy of the task; OK writes the copy through the UIUpdater, Cancel
    /// leaves it as it was.
    /// </summary>
    public partial class TaskEditForm : TwoButtonsForm
    {
        private readonly Task task;
        private readonly AlarmOptions alarm;
        private readonly CheckBox[] dayOfWeekCheckBoxes;
        private DateTime startDate;

        public TaskEditForm(Task task, string caption)
        {
            InitializeComponent();
            // Sunday first, so the index is the number of the day of the week
            dayOfWeekCheckBoxes = new[] { sundayCheckBox, mondayCheckBox, tuesdayCheckBox, wednesdayCheckBox, thursdayCheckBox, fridayCheckBox, saturdayCheckBox };
            // The order of these items must match the numbering of RepeatInterval, because the
            // constructor and repeatGroupBox_UpdatingModel cast directly between SelectedIndex and
            // the enum.
            intervalComboBox.Items.AddRange(new object[] { LanguageProvider.GetIntervalName(RepeatInterval.Yearly), LanguageProvider.GetIntervalName(RepeatInterval.Monthly),
                LanguageProvider.GetIntervalName(RepeatInterval.Weekly), LanguageProvider.GetIntervalName(RepeatInterval.Daily) });
            Text = caption;
            // MakeClone returns object, so the result is cast. Every later read and write goes to
            // this clone, not to the caller's task.
            this.task = (Task)new CloneFactory().MakeClone(task);
            // A default AlarmOptions is used when the task has none, so the pre-trigger and
            // message settings can still be edited. It is attached to the task only if
            // alarmCheckBox is checked on OK.
            alarm = this.task.DayTimeOptions.Alarm ?? new AlarmOptions();

            textTextBox.Text = this.task.Text;
            setStartDate(this.task.StartDate);
            dayTimeCheckBox.Checked = this.task.IsDayTimeDefined;
            dayTimeControl.Time = this.task.DayTimeOptions.Time;
            repeatCheckBox.Checked = this.task.IsTaskRepeated;
            intervalComboBox.SelectedIndex = (int)this.task.RepeatOptions.Interval;
            // Clamped because setting NumericUpDown.Value above Maximum throws
            // ArgumentOutOfRangeException.
            dayCountUpDown.Value = Math.Min(this.task.RepeatOptions.DayCount, dayCountUpDown.Maximum);
            // Each returned number is used as an index into dayOfWeekCheckBoxes, so it must lie in
            // 0..6.
            foreach (var day in DateTimeTools.ConvertDaysOfWeekToArray(this.task.RepeatOptions.DayOfWeek))
                dayOfWeekCheckBoxes[day].Checked = true;
            // If Mode is neither value, both radio buttons stay unchecked, and saving then stores
            // Absolute.
            absoluteRadioButton.Checked = this.task.RepeatOptions.Mode == RepeatMode.Absolute;
            relativeRadioButton.Checked = this.task.RepeatOptions.Mode == RepeatMode.Relative;
            remindTimeSpanControl.TimeOptions = this.task.RemindOffset;
            // The check box is set from the task's own alarm, not from the alarm field, which is
            // never null.
            alarmCheckBox.Checked = this.task.DayTimeOptions.Alarm != null;
            preTriggerTimeSpanControl.TimeOptions = alarm.AlarmPreTrigger;
        }

        /// <summary>
        /// The edited copy of the task
        /// </summary>
        public Task Task
        {
            get { return task; }
        }

        private void setStartDate(DateTime date)
        {
            // The time of day is dropped here, because it is kept separately in
            // DayTimeOptions.Time.
            startDate = date.Date;
            startDateLinkLabel.Text = startDate.ToBasicDateString();
        }

        private void startDateLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The label's bounds are given in screen coordinates to CalendarForm.
            var rectangle = startDateLinkLabel.RectangleToScreen(startDateLinkLabel.ClientRectangle);
            using (var calendar = new CalendarForm(startDate, rectangle))
            {
                // Only an OK result changes the date. Closing the calendar any other way keeps the
                // previous date.
                if (calendar.ShowDialog(this) == DialogResult.OK)
                    setStartDate(calendar.Date);
            }
        }

        private void messageSettingsButton_Click(object sender, EventArgs e)
        {
            // The dialog edits the same alarm object this form keeps, so its changes reach the
            // clone as soon as alarmCheckBox is checked on OK.
            using (var form = new MessageSettingsForm(alarm))
            {
                form.ShowDialog(this);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // This writes the controls into the clone. The OK button's DialogResult then closes
            // the form with OK.
            new UIUpdater(Controls).UpdateModelFromUI();
        }

        private void textGroupBox_UpdatingModel(object sender, EventArgs e)
        {
            task.Text = textTextBox.Text;
        }

        private void dateGroupBox_UpdatingModel(object sender, EventArgs e)
        {
            task.StartDate = startDate;
            task.IsDayTimeDefined = dayTimeCheckBox.Checked;
            task.DayTimeOptions.Time = dayTimeControl.Time;
        }

        private void repeatGroupBox_UpdatingModel(object sender, EventArgs e)
        {
            task.IsTaskRepeated = repeatCheckBox.Checked;
            task.RepeatOptions.Interval = (RepeatInterval)intervalComboBox.SelectedIndex;
            task.RepeatOptions.DayCount = (int)dayCountUpDown.Value;
            // The indices of the checked boxes are collected. For example, Monday and Friday
            // checked give [1, 5], which is then turned into the task's DayOfWeek value.
            var days = new List<int>();
            for (int i = 0; i < dayOfWeekCheckBoxes.Length; i++)
            {
                if (dayOfWeekCheckBoxes[i].Checked) days.Add(i);
            }
            task.RepeatOptions.DayOfWeek = DateTimeTools.ConvertDaysOfWeekFromArray(days.ToArray());
            task.RepeatOptions.Mode = relativeRadioButton.Checked ? RepeatMode.Relative : RepeatMode.Absolute;
        }

        private void remindGroupBox_UpdatingModel(object sender, EventArgs e)
        {
            task.RemindOffset = remindTimeSpanControl.TimeOptions;
        }

        private void alarmGroupBox_UpdatingModel(object sender, EventArgs e)
        {
            alarm.AlarmPreTrigger = preTriggerTimeSpanControl.TimeOptions;
            // When the box is unchecked, the alarm is removed, but the edited settings stay in the
            // alarm field.
            task.DayTimeOptions.Alarm = alarmCheckBox.Checked ? alarm : null;
        }
    }
}
