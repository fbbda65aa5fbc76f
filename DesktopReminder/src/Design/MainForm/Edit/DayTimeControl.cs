/*
 * Shows a time of day as two drop-down lists, one for hours and one for minutes, separated by a
 * colon label, and exposes the pair as a TimeSpan through Time. Both lists hold their values in
 * order from zero, so each selected index is the value itself. The hour list shows either 24-hour
 * numbers or 12-hour AM/PM labels, and TwelveHourTimeFormat refills it without moving the index. A
 * selection change in either list raises TimeChanged, so setting Time from code also fires the
 * event whenever a selection actually moves.
 */
namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class DayTimeControl : UserControl
    {
        private IContainer components = null;
        private ComboBox hourComboBox;
        private ComboBox minuteComboBox;
        private Label sepLabel;
        /// <summary>
        /// Backing delegate for the TimeChanged event; it is null until a handler is added.
        /// </summary>
        private EventHandler myTimeChanged;
        /// <summary>
        /// Backing field for TwelveHourTimeFormat; FillHourComboBoxes reads it to choose which hour
        /// labels to add.
        /// </summary>
        private bool mTwelveHourTimeFormat;
        
        public DayTimeControl()
        {
            this.InitializeComponent();
            // InitializeComponent has already filled both lists and selected 00:00; this
            // assignment refills the hour list in 24-hour form and reselects hour index 0.
            this.TwelveHourTimeFormat = false;
        }

        private void hourComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnTimeChanged(e);
        }

        private void minuteComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.OnTimeChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnTimeChanged(EventArgs e)
        {
            // Copied to a local first, so a handler removed between the null check and the call
            // cannot leave a null delegate to invoke.
            EventHandler handler = this.myTimeChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void FillHourComboBoxes()
        {
            // Selection is captured by index and restored after refilling, so switching format
            // keeps the chosen hour.
            int selectedIndex = this.hourComboBox.SelectedIndex;
            this.hourComboBox.Items.Clear();
            if (this.TwelveHourTimeFormat)
            {
                // Index i stays the 24-hour hour, so SelectedIndex means the same hour in both
                // formats.
                for (int i = 0; i < 24; i++)
                {
                    // Hours 0 and 12 show as 12: index 0 is "12 AM", 12 is "12 PM", 13 is "1 PM".
                    int hour = ((i % 12) == 0) ? 12 : (i % 12);
                    this.hourComboBox.Items.Add(hour + ((i < 12) ? " AM" : " PM"));
                }
            }
            else
            {
                for (int j = 0; j < 24; j++)
                {
                    this.hourComboBox.Items.Add(j);
                }
            }
            // On the very first fill nothing is selected yet, so -1 is restored and the list stays
            // unselected until Time is set.
            this.hourComboBox.SelectedIndex = selectedIndex;
        }

        private void FillMinuteComboBoxes()
        {
            object selectedItem = this.minuteComboBox.SelectedItem;
            this.minuteComboBox.Items.Clear();
            for (int i = 0; i < 60; i++)
            {
                this.minuteComboBox.Items.Add(i);
            }
            // Restored by item value; boxed ints compare by value, so the same minute is
            // reselected.
            this.minuteComboBox.SelectedItem = selectedItem;
        }

        private void InitializeComponent()
        {
            this.minuteComboBox = new ComboBox();
            this.hourComboBox = new ComboBox();
            this.sepLabel = new Label();
            base.SuspendLayout();
            this.minuteComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.minuteComboBox.Dock = DockStyle.Left;
            this.minuteComboBox.FormattingEnabled = true;
            this.minuteComboBox.Location = new System.Drawing.Point(54, 0);
            this.minuteComboBox.Margin = new Padding(6, 3, 6, 3);
            this.minuteComboBox.Name = "minuteComboBox";
            this.minuteComboBox.Size = new System.Drawing.Size(42, 21);
            this.minuteComboBox.TabIndex = 6;
            this.minuteComboBox.SelectedIndexChanged += new EventHandler(this.minuteComboBox_SelectedIndexChanged);
            this.hourComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.hourComboBox.Dock = DockStyle.Left;
            this.hourComboBox.FormattingEnabled = true;
            this.hourComboBox.Location = new System.Drawing.Point(0, 0);
            this.hourComboBox.Margin = new Padding(9, 3, 6, 3);
            this.hourComboBox.Name = "hourComboBox";
            this.hourComboBox.Size = new System.Drawing.Size(42, 21);
            this.hourComboBox.TabIndex = 5;
            this.hourComboBox.SelectedIndexChanged += new EventHandler(this.hourComboBox_SelectedIndexChanged);
            this.sepLabel.AutoSize = true;
            this.sepLabel.Dock = DockStyle.Left;
            this.sepLabel.Location = new System.Drawing.Point(42, 0);
            this.sepLabel.Name = "sepLabel";
            this.sepLabel.Size = new System.Drawing.Size(12, 21);
            this.sepLabel.TabIndex = 14;
            this.sepLabel.Text = ":";
            this.sepLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            base.Controls.Add(this.sepLabel);
            base.Controls.Add(this.minuteComboBox);
            base.Controls.Add(this.hourComboBox);
            base.Margin = new Padding(3, 2, 3, 2);
            base.Name = "DayTimeControl";
            base.Padding = new Padding(21, 0, 0, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
            this.FillHourComboBoxes();
            this.FillMinuteComboBoxes();
            this.Time = new TimeSpan();
        }
        /// <summary>
        /// Setting SelectedIndex to a different value raises SelectedIndexChanged and therefore
        /// TimeChanged.
        /// </summary>
        private void UpdateHourComboBoxes(int hours)
        {
            // Wraps into 0..23 so any hour count maps to a valid index.
            this.hourComboBox.SelectedIndex = hours % 24;
        }

        private void UpdateMinuteComboBoxes(int minutes)
        {
            // Wraps into 0..59 so any minute count maps to a valid index.
            this.minuteComboBox.SelectedIndex = minutes % 60;
        }

        /// <summary>
        /// Explicit accessors over myTimeChanged; the handlers run from OnTimeChanged after any
        /// selection change in the hour list or the minute list.
        /// </summary>
        public event EventHandler TimeChanged
        {
            add
            {
                this.myTimeChanged += value;
            }
            remove
            {
                this.myTimeChanged -= value;
            }
        }

        public TimeSpan Time
        {
            get
            {
                // Indexes equal the hour and minute numbers in either format, so they convert
                // directly.
                int hours = this.hourComboBox.SelectedIndex;
                int minutes = this.minuteComboBox.SelectedIndex;
                // Example: hour index 14 and minute index 5 give 14:05, whether the hour list
                // shows "14" or "2 PM".
                return new TimeSpan(hours, minutes, 0);
            }
            set
            {
                // Only the Hours and Minutes parts are kept; days and seconds are dropped, e.g.
                // 1.02:30:15 becomes 02:30.
                this.UpdateHourComboBoxes(value.Hours);
                this.UpdateMinuteComboBoxes(value.Minutes);
            }
        }

        /// <summary>
        /// Switching formats changes only the hour labels, so the selected hour index and therefore
        /// Time stay the same; index 13 shows 13 in one format and 1 PM in the other.
        /// </summary>
        public bool TwelveHourTimeFormat
        {
            get
            {
                return this.mTwelveHourTimeFormat;
            }
            set
            {
                this.mTwelveHourTimeFormat = value;
                this.FillHourComboBoxes();
                // Reselects the hour from the index-based Time after the refill.
                this.UpdateHourComboBoxes(this.Time.Hours);
            }
        }

    }
}
