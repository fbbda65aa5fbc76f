namespace Polenter.DesktopReminder.Design.MainForm.Notifications
{
    partial class TaskNotificationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskNotificationForm));
            this.labelComments = new System.Windows.Forms.TextBox();
            this.ButtonShow = new System.Windows.Forms.RadioButton();
            this.ButtonIgnore = new System.Windows.Forms.RadioButton();
            this.timeSpanControl = new Polenter.DesktopReminder.Design.MainForm.Edit.TimeSpanControl();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.label = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.ButtonDone = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();// 
            // labelComments
            // 
            this.labelComments.BackColor = System.Drawing.SystemColors.Control;
            this.labelComments.Location = new System.Drawing.Point(8, 53);
            this.labelComments.Multiline = true;
            this.labelComments.Name = "labelComments";
            this.labelComments.ReadOnly = true;
            this.labelComments.Size = new System.Drawing.Size(344, 88);
            this.labelComments.TabIndex = 3;
            this.labelComments.TabStop = false;
            // 
            // ButtonShow
            // 
            this.ButtonShow.Checked = true;
            this.ButtonShow.Location = new System.Drawing.Point(8, 152);
            this.ButtonShow.Name = "ButtonShow";
            this.ButtonShow.Size = new System.Drawing.Size(128, 24);
            ButtonShow.TabStop = false;
            // 
            // ButtonIgnore
            // 
            this.ButtonIgnore.Location = new System.Drawing.Point(8, 213);
            this.ButtonIgnore.Name = "ButtonIgnore";
            this.ButtonIgnore.Size = new System.Drawing.Size(104, 24);
            ButtonIgnore.TabStop = false;
            this.ButtonIgnore.Text = "Ignore";
            // 
            // timeSpanControl
            // 
            this.timeSpanControl.Location = new System.Drawing.Point(40, 181);
            this.timeSpanControl.MaximumDaysHint = "";
            this.timeSpanControl.MaximumHoursHint = "";
            this.timeSpanControl.MaximumMinutesHint = "";
            this.timeSpanControl.MaximumSecondsHint = "";
            this.timeSpanControl.Name = "timeSpanControl";
            this.timeSpanControl.Size = new System.Drawing.Size(272, 24);
            this.timeSpanControl.TabIndex = 6;
            this.timeSpanControl.TimeSpan = System.TimeSpan.Parse("00:00:00");
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Click += new System.EventHandler(this.OnAcceptButtonClicked);
            // 
            // pictureBox
            // 
            this.pictureBox.Image = Polenter.DesktopReminder.Properties.Resources.TaskNotification48;
            this.pictureBox.Location = new System.Drawing.Point(8, 8);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(48, 48);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 17;
            this.pictureBox.TabStop = false;
            // 
            // label
            // 
            label.Location = new System.Drawing.Point(64, 16);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(288, 32);
            this.label.TabIndex = 18;
            this.label.Text = "label";
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.OnTimerTick);
            // 
            // ButtonDone
            // 
            this.ButtonDone.Location = new System.Drawing.Point(8, 181);
            this.ButtonDone.Name = "ButtonDone";
            this.ButtonDone.Size = new System.Drawing.Size(152, 24);
            ButtonDone.TabStop = false;
            this.ButtonDone.Text = "TasKI Done";
            // 
            // TaskNotificationForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 244);
            this.Controls.Add(this.label);
            this.Controls.Add(this.pictureBox);
            this.Controls.Add(this.ButtonDone);
            this.Controls.Add(this.ButtonIgnore);
            this.Controls.Add(this.ButtonShow);
            this.Controls.Add(this.timeSpanControl);
            this.Controls.Add(this.labelComments);
            this.Name = "TaskNotificationForm";
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Load += new System.EventHandler(this.OnLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Controls.SetChildIndex(this.labelComments, 0);
            this.Controls.SetChildIndex(this.timeSpanControl, 0);
            this.Controls.SetChildIndex(this.ButtonShow, 0);
            this.Controls.SetChildIndex(this.ButtonIgnore, 0);
            this.Controls.SetChildIndex(this.ButtonDone, 0);
            this.Controls.SetChildIndex(this.pictureBox, 0);
            this.Controls.SetChildIndex(this.label, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox labelComments;
        private System.Windows.Forms.RadioButton ButtonShow;
        private System.Windows.Forms.RadioButton ButtonIgnore;
        private Polenter.DesktopReminder.Design.MainForm.Edit.TimeSpanControl timeSpanControl;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.RadioButton ButtonDone;
    }
}
