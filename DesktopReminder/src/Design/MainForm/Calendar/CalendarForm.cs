/*
 * Shows a month calendar for picking one day, starting from a given date, and hands the pick back
 * through Date once the form closes. The constructor builds the controls, sets Date and the
 * calendar from the given date, and stores the caller's rectangle. On Load the form restyles
 * itself and moves beside that rectangle. The link resets the choice to the current moment, and
 * the check box toggles week numbers. The FormClosed handler copies the calendar's selection back
 * into Date.
 */
using Polenter.DesktopReminder.Services;
using Polenter.DesktopReminder.Services.Core;
using Polenter.DesktopReminder.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Polenter.DesktopReminder.Design.MainForm.Calendar
{
    public class CalendarForm : TwoButtonsForm
    {
        private IContainer components = null;
        private MonthCalendar monthCalendarControl;
        /// <summary>
        /// Screen area of the caller, kept until Load so the form can be placed next to it.
        /// </summary>
        private readonly Rectangle parentRectangle;

        private LinkLabel linkTodayDate;
        private CheckBox checkBoxShowWeekNumbers;

        public CalendarForm(DateTime date, Rectangle parentRectangle)
        {
            InitializeComponent();
            // Date must be set before InitializeMonthCalendar, which reads it to build the
            // selection range.
            Date = date;
            InitializeMonthCalendar();
            linkTodayDate.Text = date.ToBasicDateString();
            SetMonthCalendarDateFromLinkDate(date);
            checkBoxShowWeekNumbers.Checked = false;
            this.parentRectangle = parentRectangle;
        }

        /// <summary>
        /// Holds the starting date while the form is open, and the selected day once FormClosed has
        /// run.
        /// </summary>
        public DateTime Date { get; set; }

        private void SetMonthCalendarDateFromLinkDate(DateTime date)
        {
            monthCalendarControl.SetDate(date);
        }

        private DateTime GetDateFromLinkText()
        {
            return Date;
        }

        private void linkTodayDate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Date takes the full current time here while the calendar selects only today's day;
            // on close Date is overwritten from the calendar's selection anyway.
            Date = DateTime.Now;
            linkTodayDate.Text = DateTime.Now.ToBasicDateString();
            SetMonthCalendarDateFromLinkDate(DateTime.Now);
        }

        private void CalendarForm_Load(object sender, EventArgs e)
        {
            UpdateLookAndFeel();

            MoveForm(parentRectangle);
        }

        /// <summary>
        /// Places the form beside the given screen rectangle, kept on the screen that holds it.
        /// </summary>
        private void MoveForm(Rectangle rectangle)
        {
            var workingArea = Screen.GetWorkingArea(rectangle);
            // Prefers the right side of the rectangle and switches to the left side if the form
            // would cross the working area's right edge. Example: a rectangle spanning 600..1000
            // and a Width of 250 in an area ending at 1200 gives 1000+250 > 1200, so left becomes
            // 600-250 = 350.
            var left = rectangle.Right;
            if (left + Width > workingArea.Right)
                left = rectangle.Left - Width;
            // Top lines up with the rectangle but is pulled up so the form's bottom stays inside
            // the area; the Max calls then clamp both coordinates to the area's left and top
            // edges.
            var top = Math.Min(rectangle.Top, workingArea.Bottom - Height);
            Location = new Point(Math.Max(left, workingArea.Left), Math.Max(top, workingArea.Top));
        }

        /// <summary>
        /// Maps 1 to Monday through 7 to Sunday; any other number, such as 0 or 8, yields
        /// Day.Default.
        /// </summary>
        public static Day GetDayOfTheWeekForMonthCalendar(int nr)
        {
            switch (nr)
            {
                case 1:
                    return Day.Monday;
                case 2:
                    return Day.Tuesday;
                case 3:
                    return Day.Wednesday;
                case 4:
                    return Day.Thursday;
                case 5:
                    return Day.Friday;
                case 6:
                    return Day.Saturday;
                case 7:
                    return Day.Sunday;
                default:
                    return Day.Default;
            }
        }

        private void InitializeMonthCalendar()
        {
            // Selects exactly one day, the date part of Date, so the time of day plays no part in
            // the selection.
            monthCalendarControl.SelectionRange = new System.Windows.Forms.SelectionRange(Date.Date, Date.Date);
            monthCalendarControl.FirstDayOfWeek = Day.Monday;
            // Overrides the designer's ShowToday = false.
            monthCalendarControl.ShowToday = true;
            monthCalendarControl.MaxSelectionCount = 1;
        }

        private void UpdateLookAndFeel()
        {
            // Set default look and feel (e.g. deconfigure)
            BackColor = SystemColors.Control;
            FormBorderStyle = FormBorderStyle.FixedToolWindow; //FormBorderStyle seems to not have effect and stays in sizeable from, so we need to set it explicitly
            monthCalendarControl.BackColor = SystemColors.Control;
            linkTodayDate.VisitedLinkColor = System.Drawing.Color.Blue;
            linkTodayDate.LinkColor = System.Drawing.Color.Blue;
            checkBoxShowWeekNumbers.ForeColor = System.Drawing.Color.Black;
            checkBoxShowWeekNumbers.BackColor = System.Drawing.Color.Transparent;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalendarForm));
            this.monthCalendarControl = new System.Windows.Forms.MonthCalendar();
            this.linkTodayDate = new System.Windows.Forms.LinkLabel();
            this.checkBoxShowWeekNumbers = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            // 
            // monthCalendarControl
            // 
            resources.ApplyResources(this.monthCalendarControl, "monthCalendarControl");
            this.monthCalendarControl.MaxSelectionCount = 1;
            this.monthCalendarControl.Name = "monthCalendarControl";
            this.monthCalendarControl.ShowToday = false;
            // 
            // linkTodayDate
            // 
            this.linkTodayDate.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.linkTodayDate, "linkTodayDate");
            this.linkTodayDate.Name = "linkTodayDate";
            this.linkTodayDate.TabStop = true;
            this.linkTodayDate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTodayDate_LinkClicked);
            // 
            // checkBoxShowWeekNumbers
            // 
            resources.ApplyResources(this.checkBoxShowWeekNumbers, "checkBoxShowWeekNumbers");
            this.checkBoxShowWeekNumbers.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxShowWeekNumbers.Name = "checkBoxShowWeekNumbers";
            this.checkBoxShowWeekNumbers.UseVisualStyleBackColor = true;
            this.checkBoxShowWeekNumbers.CheckedChanged += new System.EventHandler(this.checkBoxShowWeekNumbers_CheckedChanged);
            // 
            // CalendarForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.checkBoxShowWeekNumbers);
            this.Controls.Add(this.linkTodayDate);
            this.Controls.Add(this.monthCalendarControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Load += new System.EventHandler(this.CalendarForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CalendarForm_FormClosed);
            this.Controls.SetChildIndex(this.monthCalendarControl, 0);
            this.Controls.SetChildIndex(this.linkTodayDate, 0);
            this.Controls.SetChildIndex(this.checkBoxShowWeekNumbers, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private void CalendarForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Date = monthCalendarControl.SelectionStart;
            // Keeps year through minute of the selection and sets seconds and milliseconds to
            // zero.
            Date = new DateTime(Date.Year, Date.Month, Date.Day, Date.Hour, Date.Minute, 0, 0);
        }

        private void checkBoxShowWeekNumbers_CheckedChanged(object sender, EventArgs e)
        {
            monthCalendarControl.ShowWeekNumbers = checkBoxShowWeekNumbers.Checked;
        }
    }
}
