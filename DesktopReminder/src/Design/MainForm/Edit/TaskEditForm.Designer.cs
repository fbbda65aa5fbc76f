namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    partial class TaskEditForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskEditForm));
            this.textGroupBox = new Polenter.DesktopReminder.Design.UpdateableGroupBox();
            this.textTextBox = new System.Windows.Forms.TextBox();
            this.dateGroupBox = new Polenter.DesktopReminder.Design.UpdateableGroupBox();
            this.dateLabel = new System.Windows.Forms.Label();
            this.startDateLinkLabel = new System.Windows.Forms.LinkLabel();
            this.dayTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.dayTimeControl = new Polenter.DesktopReminder.Design.MainForm.Edit.DayTimeControl();
            this.repeatGroupBox = new Polenter.DesktopReminder.Design.UpdateableGroupBox();
            this.repeatCheckBox = new System.Windows.Forms.CheckBox();
            this.intervalComboBox = new System.Windows.Forms.ComboBox();
            this.everyLabel = new System.Windows.Forms.Label();
            this.dayCountUpDown = new System.Windows.Forms.NumericUpDown();
            this.sundayCheckBox = new System.Windows.Forms.CheckBox();
            this.mondayCheckBox = new System.Windows.Forms.CheckBox();
            this.tuesdayCheckBox = new System.Windows.Forms.CheckBox();
            this.wednesdayCheckBox = new System.Windows.Forms.CheckBox();
            this.thursdayCheckBox = new System.Windows.Forms.CheckBox();
            this.fridayCheckBox = new System.Windows.Forms.CheckBox();
            this.saturdayCheckBox = new System.Windows.Forms.CheckBox();
            this.absoluteRadioButton = new System.Windows.Forms.RadioButton();
            this.relativeRadioButton = new System.Windows.Forms.RadioButton();
            this.remindGroupBox = new Polenter.DesktopReminder.Design.UpdateableGroupBox();
            this.remindLabel = new System.Windows.Forms.Label();
            this.remindTimeSpanControl = new Polenter.DesktopReminder.Design.MainForm.Edit.TimeSpanControl();
            this.alarmGroupBox = new Polenter.DesktopReminder.Design.UpdateableGroupBox();
            this.alarmCheckBox = new System.Windows.Forms.CheckBox();
            this.preTriggerTimeSpanControl = new Polenter.DesktopReminder.Design.MainForm.Edit.TimeSpanControl();
            this.messageSettingsButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dayCountUpDown)).BeginInit();
            this.textGroupBox.SuspendLayout();
            this.dateGroupBox.SuspendLayout();
            this.repeatGroupBox.SuspendLayout();
            this.remindGroupBox.SuspendLayout();
            this.alarmGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            // 
            // textGroupBox
            // 
            this.textGroupBox.Controls.Add(this.textTextBox);
            resources.ApplyResources(this.textGroupBox, "textGroupBox");
            this.textGroupBox.UpdatingModel += new System.EventHandler(this.textGroupBox_UpdatingModel);
            this.textGroupBox.Name = "textGroupBox";
            // 
            // textTextBox
            // 
            resources.ApplyResources(this.textTextBox, "textTextBox");
            this.textTextBox.Name = "textTextBox";
            // 
            // dateGroupBox
            // 
            this.dateGroupBox.Controls.Add(this.dateLabel);
            this.dateGroupBox.Controls.Add(this.startDateLinkLabel);
            this.dateGroupBox.Controls.Add(this.dayTimeCheckBox);
            this.dateGroupBox.Controls.Add(this.dayTimeControl);
            resources.ApplyResources(this.dateGroupBox, "dateGroupBox");
            this.dateGroupBox.UpdatingModel += new System.EventHandler(this.dateGroupBox_UpdatingModel);
            this.dateGroupBox.Name = "dateGroupBox";
            // 
            // dateLabel
            // 
            resources.ApplyResources(this.dateLabel, "dateLabel");
            this.dateLabel.Name = "dateLabel";
            // 
            // startDateLinkLabel
            // 
            resources.ApplyResources(this.startDateLinkLabel, "startDateLinkLabel");
            this.startDateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.startDateLinkLabel_LinkClicked);
            this.startDateLinkLabel.Name = "startDateLinkLabel";
            // 
            // dayTimeCheckBox
            // 
            resources.ApplyResources(this.dayTimeCheckBox, "dayTimeCheckBox");
            this.dayTimeCheckBox.Name = "dayTimeCheckBox";
            // 
            // dayTimeControl
            // 
            resources.ApplyResources(this.dayTimeControl, "dayTimeControl");
            this.dayTimeControl.Name = "dayTimeControl";
            // 
            // repeatGroupBox
            // 
            this.repeatGroupBox.Controls.Add(this.repeatCheckBox);
            this.repeatGroupBox.Controls.Add(this.intervalComboBox);
            this.repeatGroupBox.Controls.Add(this.everyLabel);
            this.repeatGroupBox.Controls.Add(this.dayCountUpDown);
            this.repeatGroupBox.Controls.Add(this.sundayCheckBox);
            this.repeatGroupBox.Controls.Add(this.mondayCheckBox);
            this.repeatGroupBox.Controls.Add(this.tuesdayCheckBox);
            this.repeatGroupBox.Controls.Add(this.wednesdayCheckBox);
            this.repeatGroupBox.Controls.Add(this.thursdayCheckBox);
            this.repeatGroupBox.Controls.Add(this.fridayCheckBox);
            this.repeatGroupBox.Controls.Add(this.saturdayCheckBox);
            this.repeatGroupBox.Controls.Add(this.absoluteRadioButton);
            this.repeatGroupBox.Controls.Add(this.relativeRadioButton);
            resources.ApplyResources(this.repeatGroupBox, "repeatGroupBox");
            this.repeatGroupBox.UpdatingModel += new System.EventHandler(this.repeatGroupBox_UpdatingModel);
            this.repeatGroupBox.Name = "repeatGroupBox";
            // 
            // repeatCheckBox
            // 
            resources.ApplyResources(this.repeatCheckBox, "repeatCheckBox");
            this.repeatCheckBox.Name = "repeatCheckBox";
            // 
            // intervalComboBox
            // 
            resources.ApplyResources(this.intervalComboBox, "intervalComboBox");
            this.intervalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.intervalComboBox.Name = "intervalComboBox";
            // 
            // everyLabel
            // 
            resources.ApplyResources(this.everyLabel, "everyLabel");
            this.everyLabel.Name = "everyLabel";
            // 
            // dayCountUpDown
            // 
            resources.ApplyResources(this.dayCountUpDown, "dayCountUpDown");
            this.dayCountUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.dayCountUpDown.Name = "dayCountUpDown";
            // 
            // sundayCheckBox
            // 
            resources.ApplyResources(this.sundayCheckBox, "sundayCheckBox");
            this.sundayCheckBox.Name = "sundayCheckBox";
            // 
            // mondayCheckBox
            // 
            resources.ApplyResources(this.mondayCheckBox, "mondayCheckBox");
            this.mondayCheckBox.Name = "mondayCheckBox";
            // 
            // tuesdayCheckBox
            // 
            resources.ApplyResources(this.tuesdayCheckBox, "tuesdayCheckBox");
            this.tuesdayCheckBox.Name = "tuesdayCheckBox";
            // 
            // wednesdayCheckBox
            // 
            resources.ApplyResources(this.wednesdayCheckBox, "wednesdayCheckBox");
            this.wednesdayCheckBox.Name = "wednesdayCheckBox";
            // 
            // thursdayCheckBox
            // 
            resources.ApplyResources(this.thursdayCheckBox, "thursdayCheckBox");
            this.thursdayCheckBox.Name = "thursdayCheckBox";
            // 
            // fridayCheckBox
            // 
            resources.ApplyResources(this.fridayCheckBox, "fridayCheckBox");
            this.fridayCheckBox.Name = "fridayCheckBox";
            // 
            // saturdayCheckBox
            // 
            resources.ApplyResources(this.saturdayCheckBox, "saturdayCheckBox");
            this.saturdayCheckBox.Name = "saturdayCheckBox";
            // 
            // absoluteRadioButton
            // 
            resources.ApplyResources(this.absoluteRadioButton, "absoluteRadioButton");
            this.absoluteRadioButton.Name = "absoluteRadioButton";
            // 
            // relativeRadioButton
            // 
            resources.ApplyResources(this.relativeRadioButton, "relativeRadioButton");
            this.relativeRadioButton.Name = "relativeRadioButton";
            // 
            // remindGroupBox
            // 
            this.remindGroupBox.Controls.Add(this.remindLabel);
            this.remindGroupBox.Controls.Add(this.remindTimeSpanControl);
            resources.ApplyResources(this.remindGroupBox, "remindGroupBox");
            this.remindGroupBox.UpdatingModel += new System.EventHandler(this.remindGroupBox_UpdatingModel);
            this.remindGroupBox.Name = "remindGroupBox";
            // 
            // remindLabel
            // 
            resources.ApplyResources(this.remindLabel, "remindLabel");
            this.remindLabel.Name = "remindLabel";
            // 
            // remindTimeSpanControl
            // 
            resources.ApplyResources(this.remindTimeSpanControl, "remindTimeSpanControl");
            this.remindTimeSpanControl.Name = "remindTimeSpanControl";
            // 
            // alarmGroupBox
            // 
            this.alarmGroupBox.Controls.Add(this.alarmCheckBox);
            this.alarmGroupBox.Controls.Add(this.preTriggerTimeSpanControl);
            this.alarmGroupBox.Controls.Add(this.messageSettingsButton);
            resources.ApplyResources(this.alarmGroupBox, "alarmGroupBox");
            this.alarmGroupBox.UpdatingModel += new System.EventHandler(this.alarmGroupBox_UpdatingModel);
            this.alarmGroupBox.Name = "alarmGroupBox";
            // 
            // alarmCheckBox
            // 
            resources.ApplyResources(this.alarmCheckBox, "alarmCheckBox");
            this.alarmCheckBox.Name = "alarmCheckBox";
            // 
            // preTriggerTimeSpanControl
            // 
            resources.ApplyResources(this.preTriggerTimeSpanControl, "preTriggerTimeSpanControl");
            this.preTriggerTimeSpanControl.Name = "preTriggerTimeSpanControl";
            // 
            // messageSettingsButton
            // 
            resources.ApplyResources(this.messageSettingsButton, "messageSettingsButton");
            this.messageSettingsButton.Click += new System.EventHandler(this.messageSettingsButton_Click);
            this.messageSettingsButton.Name = "messageSettingsButton";
            // 
            // TaskEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.textGroupBox);
            this.Controls.Add(this.dateGroupBox);
            this.Controls.Add(this.repeatGroupBox);
            this.Controls.Add(this.remindGroupBox);
            this.Controls.Add(this.alarmGroupBox);
            this.Name = "TaskEditForm";
            this.Controls.SetChildIndex(this.textGroupBox, 0);
            this.Controls.SetChildIndex(this.dateGroupBox, 0);
            this.Controls.SetChildIndex(this.repeatGroupBox, 0);
            this.Controls.SetChildIndex(this.remindGroupBox, 0);
            this.Controls.SetChildIndex(this.alarmGroupBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dayCountUpDown)).EndInit();
            this.textGroupBox.ResumeLayout(false);
            this.textGroupBox.PerformLayout();
            this.dateGroupBox.ResumeLayout(false);
            this.dateGroupBox.PerformLayout();
            this.repeatGroupBox.ResumeLayout(false);
            this.repeatGroupBox.PerformLayout();
            this.remindGroupBox.ResumeLayout(false);
            this.remindGroupBox.PerformLayout();
            this.alarmGroupBox.ResumeLayout(false);
            this.alarmGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Polenter.DesktopReminder.Design.UpdateableGroupBox textGroupBox;
        private System.Windows.Forms.TextBox textTextBox;
        private Polenter.DesktopReminder.Design.UpdateableGroupBox dateGroupBox;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.LinkLabel startDateLinkLabel;
        private System.Windows.Forms.CheckBox dayTimeCheckBox;
        private Polenter.DesktopReminder.Design.MainForm.Edit.DayTimeControl dayTimeControl;
        private Polenter.DesktopReminder.Design.UpdateableGroupBox repeatGroupBox;
        private System.Windows.Forms.CheckBox repeatCheckBox;
        private System.Windows.Forms.ComboBox intervalComboBox;
        private System.Windows.Forms.Label everyLabel;
        private System.Windows.Forms.NumericUpDown dayCountUpDown;
        private System.Windows.Forms.CheckBox sundayCheckBox;
        private System.Windows.Forms.CheckBox mondayCheckBox;
        private System.Windows.Forms.CheckBox tuesdayCheckBox;
        private System.Windows.Forms.CheckBox wednesdayCheckBox;
        private System.Windows.Forms.CheckBox thursdayCheckBox;
        private System.Windows.Forms.CheckBox fridayCheckBox;
        private System.Windows.Forms.CheckBox saturdayCheckBox;
        private System.Windows.Forms.RadioButton absoluteRadioButton;
        private System.Windows.Forms.RadioButton relativeRadioButton;
        private Polenter.DesktopReminder.Design.UpdateableGroupBox remindGroupBox;
        private System.Windows.Forms.Label remindLabel;
        private Polenter.DesktopReminder.Design.MainForm.Edit.TimeSpanControl remindTimeSpanControl;
        private Polenter.DesktopReminder.Design.UpdateableGroupBox alarmGroupBox;
        private System.Windows.Forms.CheckBox alarmCheckBox;
        private Polenter.DesktopReminder.Design.MainForm.Edit.TimeSpanControl preTriggerTimeSpanControl;
        private System.Windows.Forms.Button messageSettingsButton;
    }
}
