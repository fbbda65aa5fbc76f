namespace Polenter.DesktopReminder
{
    partial class DesktopReminderMainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesktopReminderMainForm));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.optionsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taskMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.markAsDoneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taskListView = new System.Windows.Forms.ListView();
            this.textColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.repeatColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.statusColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitTrayMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.trayMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.taskMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem,
            this.saveAsMenuItem,
            this.fileSeparator,
            this.optionsMenuItem,
            this.updateMenuItem,
            this.exitSeparator,
            this.exitMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            resources.ApplyResources(this.fileMenuItem, "fileMenuItem");
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            resources.ApplyResources(this.openMenuItem, "openMenuItem");
            this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            resources.ApplyResources(this.saveAsMenuItem, "saveAsMenuItem");
            this.saveAsMenuItem.Click += new System.EventHandler(this.saveAsMenuItem_Click);
            // 
            // fileSeparator
            // 
            this.fileSeparator.Name = "fileSeparator";
            // 
            // optionsMenuItem
            // 
            this.optionsMenuItem.Name = "optionsMenuItem";
            resources.ApplyResources(this.optionsMenuItem, "optionsMenuItem");
            this.optionsMenuItem.Click += new System.EventHandler(this.optionsMenuItem_Click);
            // 
            // updateMenuItem
            // 
            this.updateMenuItem.Name = "updateMenuItem";
            resources.ApplyResources(this.updateMenuItem, "updateMenuItem");
            this.updateMenuItem.Click += new System.EventHandler(this.updateMenuItem_Click);
            // 
            // exitSeparator
            // 
            this.exitSeparator.Name = "exitSeparator";
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            resources.ApplyResources(this.exitMenuItem, "exitMenuItem");
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // taskMenuItem
            // 
            this.taskMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.editMenuItem,
            this.deleteMenuItem,
            this.markAsDoneMenuItem});
            this.taskMenuItem.Name = "taskMenuItem";
            resources.ApplyResources(this.taskMenuItem, "taskMenuItem");
            // 
            // newMenuItem
            // 
            this.newMenuItem.Image = global::Polenter.DesktopReminder.Properties.Resources.NewTask;
            this.newMenuItem.Name = "newMenuItem";
            resources.ApplyResources(this.newMenuItem, "newMenuItem");
            this.newMenuItem.Click += new System.EventHandler(this.newMenuItem_Click);
            // 
            // editMenuItem
            // 
            this.editMenuItem.Image = global::Polenter.DesktopReminder.Properties.Resources.EditTask;
            this.editMenuItem.Name = "editMenuItem";
            resources.ApplyResources(this.editMenuItem, "editMenuItem");
            this.editMenuItem.Click += new System.EventHandler(this.editMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Image = global::Polenter.DesktopReminder.Properties.Resources.DeleteTask;
            this.deleteMenuItem.Name = "deleteMenuItem";
            resources.ApplyResources(this.deleteMenuItem, "deleteMenuItem");
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // markAsDoneMenuItem
            // 
            this.markAsDoneMenuItem.Image = global::Polenter.DesktopReminder.Properties.Resources.TasikIsDone;
            this.markAsDoneMenuItem.Name = "markAsDoneMenuItem";
            resources.ApplyResources(this.markAsDoneMenuItem, "markAsDoneMenuItem");
            this.markAsDoneMenuItem.Click += new System.EventHandler(this.markAsDoneMenuItem_Click);
            // 
            // taskListView
            // 
            this.taskListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.textColumnHeader,
            this.dateColumnHeader,
            this.repeatColumnHeader,
            this.statusColumnHeader});
            resources.ApplyResources(this.taskListView, "taskListView");
            this.taskListView.FullRowSelect = true;
            this.taskListView.HideSelection = false;
            this.taskListView.Name = "taskListView";
            this.taskListView.UseCompatibleStateImageBehavior = false;
            this.taskListView.View = System.Windows.Forms.View.Details;
            // 
            // textColumnHeader
            // 
            resources.ApplyResources(this.textColumnHeader, "textColumnHeader");
            // 
            // dateColumnHeader
            // 
            resources.ApplyResources(this.dateColumnHeader, "dateColumnHeader");
            // 
            // repeatColumnHeader
            // 
            resources.ApplyResources(this.repeatColumnHeader, "repeatColumnHeader");
            // 
            // statusColumnHeader
            // 
            resources.ApplyResources(this.statusColumnHeader, "statusColumnHeader");
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.trayMenuStrip;
            this.notifyIcon.Icon = global::Polenter.DesktopReminder.Properties.Resources.AutomaticIcon;
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            // 
            // trayMenuStrip
            // 
            this.trayMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showTrayMenuItem,
            this.exitTrayMenuItem});
            this.trayMenuStrip.Name = "trayMenuStrip";
            resources.ApplyResources(this.trayMenuStrip, "trayMenuStrip");
            // 
            // showTrayMenuItem
            // 
            this.showTrayMenuItem.Name = "showTrayMenuItem";
            resources.ApplyResources(this.showTrayMenuItem, "showTrayMenuItem");
            this.showTrayMenuItem.Click += new System.EventHandler(this.showTrayMenuItem_Click);
            // 
            // exitTrayMenuItem
            // 
            this.exitTrayMenuItem.Name = "exitTrayMenuItem";
            resources.ApplyResources(this.exitTrayMenuItem, "exitTrayMenuItem");
            this.exitTrayMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // DesktopReminderMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.taskListView);
            this.Controls.Add(this.menuStrip);
            this.Icon = global::Polenter.DesktopReminder.Properties.Resources.AutomaticIcon;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "DesktopReminderMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.DesktopReminderMainForm_Load);
            this.Shown += new System.EventHandler(this.DesktopReminderMainForm_Shown);
            this.Resize += new System.EventHandler(this.DesktopReminderMainForm_Resize);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DesktopReminderMainForm_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.trayMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparator;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateMenuItem;
        private System.Windows.Forms.ToolStripSeparator exitSeparator;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem taskMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem markAsDoneMenuItem;
        private System.Windows.Forms.ListView taskListView;
        private System.Windows.Forms.ColumnHeader textColumnHeader;
        private System.Windows.Forms.ColumnHeader dateColumnHeader;
        private System.Windows.Forms.ColumnHeader repeatColumnHeader;
        private System.Windows.Forms.ColumnHeader statusColumnHeader;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip trayMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem showTrayMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitTrayMenuItem;
    }
}
