/*
 * Edits a time span as a whole count plus a unit picked from a combo box. The combo's index
 * selects from a fixed unit array that is in the same order as the labels added in the
 * constructor. TimeOptions and TimeSpan read and write the child controls directly, and TimeSpan
 * is clamped to Maximum both ways. Child value changes are forwarded as TimeSpanChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Properties;

namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    public partial class TimeSpanControl : UserControl
    {
        /// <summary>
        /// Order must match the labels added in the constructor, because the combo index picks the
        /// unit.
        /// </summary>
        private static readonly TimeUnit[] Units = { TimeUnit.Minute, TimeUnit.Hour, TimeUnit.Day, TimeUnit.Week, TimeUnit.Month };

        private TimeSpan maximum = TimeSpan.MaxValue;

        public TimeSpanControl()
        {
            InitializeComponent();
            unitComboBox.Items.AddRange(new object[] { Resources.minutes, Resources.hours, Resources.days, Resources.weeks, Resources.months });
            unitComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Hidden from the property grid because the value is read from and written to the child
        /// controls, not kept in a field.
        /// </summary>
        [Browsable(false)]
        public TimeOptions TimeOptions
        {
            get { return GetTimeOptions(); }
            set { SetTimeOptions(value); }
        }

        /// <summary>
        /// The count and unit as a span, never more than <see cref="Maximum"/>.
        /// </summary>
        [Browsable(false)]
        public TimeSpan TimeSpan
        {
            get { return limit(GetTimeOptions().ToTimeSpan()); }
            set { SetTimeOptions(TimeOptions.FromTimeSpan(limit(value))); }
        }

        [Browsable(false)]
        public TimeSpan Maximum
        {
            get { return maximum; }
            set { maximum = value; }
        }

        /// <summary>
        /// Texts that tell the maximum in each unit.
        /// </summary>
        public string MaximumDaysHint { get; set; }
        public string MaximumHoursHint { get; set; }
        public string MaximumMinutesHint { get; set; }
        public string MaximumSecondsHint { get; set; }

        public event EventHandler TimeSpanChanged;

        private TimeSpan limit(TimeSpan span)
        {
            // With Maximum at 2 hours, a 3 hour span comes back as 2 hours.
            return span > maximum ? maximum : span;
        }

        private TimeOptions GetTimeOptions()
        {
            // SelectedIndex is -1 when nothing is selected, so Math.Max falls back to the first
            // unit instead of indexing out of range.
            return new TimeOptions((int)countUpDown.Value, Units[Math.Max(unitComboBox.SelectedIndex, 0)]);
        }

        private void SetTimeOptions(TimeOptions options)
        {
            // Keeps the count within 0 and the up-down's Maximum so setting Value does not throw.
            // For example, -3 becomes 0.
            countUpDown.Value = Math.Min(Math.Max(options.Count, 0), countUpDown.Maximum);
            // IndexOf gives -1 for a unit not in the array, which falls back to index 0.
            unitComboBox.SelectedIndex = Math.Max(Array.IndexOf(Units, options.Unit), 0);
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            var handler = TimeSpanChanged;
            if (handler != null) handler(this, e);
        }
    }
}
