namespace Polenter.DesktopReminder.Design.MainForm.MarkAsDoneConfirmation
{
    partial class MarkAsDoneConfirmationForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox infoPictureBox;
        private System.Windows.Forms.Label informationLabel;
        private System.Windows.Forms.RichTextBox messageLabel;
        private System.Windows.Forms.CheckBox doNotShowMessageCheckBox;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarkAsDoneConfirmationForm));
            this.infoPictureBox = new System.Windows.Forms.PictureBox();
            this.informationLabel = new System.Windows.Forms.Label();
            this.messageLabel = new System.Windows.Forms.RichTextBox();
            this.doNotShowMessageCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            // 
            // infoPictureBox
            // 
            this.infoPictureBox.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.infoPictureBox, "infoPictureBox");
            this.infoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.infoPictureBox.Image = global::Polenter.DesktopReminder.Properties.Resources.MessageBoxInformation;
            this.infoPictureBox.Name = "infoPictureBox";
            this.infoPictureBox.TabStop = false;
            // 
            // informationLabel
            // 
            this.informationLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.informationLabel, "informationLabel");
            this.informationLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.informationLabel.Name = "informationLabel";
            // 
            // messageLabel
            // 
            this.messageLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.messageLabel, "messageLabel");
            this.messageLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.ReadOnly = true;
            // 
            // doNotShowMessageCheckBox
            // 
            this.doNotShowMessageCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.doNotShowMessageCheckBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.doNotShowMessageCheckBox, "doNotShowMessageCheckBox");
            this.doNotShowMessageCheckBox.Name = "doNotShowMessageCheckBox";
            this.doNotShowMessageCheckBox.UseVisualStyleBackColor = false;
            // 
            // MarkAsDoneConfirmationForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.doNotShowMessageCheckBox);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.informationLabel);
            this.Controls.Add(this.infoPictureBox);
            this.Name = "MarkAsDoneConfirmationForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MarkAsDoneConfirmationForm_FormClosed);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.infoPictureBox, 0);
            this.Controls.SetChildIndex(this.informationLabel, 0);
            this.Controls.SetChildIndex(this.messageLabel, 0);
            this.Controls.SetChildIndex(this.doNotShowMessageCheckBox, 0);
            ((System.ComponentModel.ISupportInitialize)(this.infoPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
