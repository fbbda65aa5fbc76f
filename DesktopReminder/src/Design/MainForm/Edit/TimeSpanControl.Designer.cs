namespace Polenter.DesktopReminder.Design.MainForm.Edit
{
    partial class TimeSpanControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown countUpDown;
        private System.Windows.Forms.ComboBox unitComboBox;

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.countUpDown = new System.Windows.Forms.NumericUpDown();
            this.unitComboBox = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.countUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // countUpDown
            // 
            this.countUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.countUpDown.Location = new System.Drawing.Point(0, 1);
            this.countUpDown.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.countUpDown.Name = "countUpDown";
            this.countUpDown.Size = new System.Drawing.Size(50, 20);
            this.countUpDown.TabIndex = 0;
            this.countUpDown.ValueChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // unitComboBox
            // 
            this.unitComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.unitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.unitComboBox.FormattingEnabled = true;
            this.unitComboBox.Location = new System.Drawing.Point(56, 0);
            this.unitComboBox.Name = "unitComboBox";
            this.unitComboBox.Size = new System.Drawing.Size(90, 21);
            this.unitComboBox.TabIndex = 1;
            this.unitComboBox.SelectedIndexChanged += new System.EventHandler(this.OnValueChanged);
            // 
            // TimeSpanControl
            // 
            this.Controls.Add(this.unitComboBox);
            this.Controls.Add(this.countUpDown);
            this.Name = "TimeSpanControl";
            this.Size = new System.Drawing.Size(146, 24);
            ((System.ComponentModel.ISupportInitialize)(this.countUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
