/*
 * Dialog for editing user preferences: the autostart flag kept by AutoStartRegistryManager, the
 * database file path, automatic update checks and minimizing to the tray, plus a display of the
 * active language. On Load it copies values from Settings.Default and a fresh
 * AutoStartRegistryManager into the controls. When the form closes with an OK result it writes
 * them back and calls Settings.Default.Save. Any other result discards the edits. The browse
 * button and the updates link reach other parts of the program through the ServiceDictionary given
 * to the constructor, while the database link hands the typed path to ShellTools.
 */
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Properties;
using Polenter.DesktopReminder.Services;
using Polenter.DesktopReminder.Tools;
using Protection;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Polenter.DesktopReminder.Design.Options
{
  /// <summary>
  /// Derives from TwoButtonsForm, which supplies okButton and cancelButton; InitializeComponent
  /// only applies localized resources to those two buttons.
  /// </summary>
  public class OptionsForm : TwoButtonsForm
  {
    /// <summary>
    /// Filled by InitializeComponent and released by Dispose together with the form.
    /// </summary>
    private IContainer components = null;
    private GroupBox startupGroupBox;
    private Label startupLabel;
    private CheckBox startupCheckBox;
    private GroupBox languageGroupBox;
    private ComboBox languageComboBox;
    private Label languageLabel;
    private GroupBox databaseGroupBox;
    private Label databaseLabel;
    private LinkLabel databaseLinkLabel;
    private Button browseButton;
    private TextBox databaseTextBox;
    private CheckBox checkForUpdatesCheckBox;
    private Label updatesLabel;
    private CheckBox minimizeToTrayCheckBox;
    private Label trayLabel;
    private LinkLabel updatesLinkLabel;
    /// <summary>
    /// Set once in the constructor; the browse handler and the updates-link handler fetch
    /// DatabaseBrowser and UpdateHandler from it with GetService&lt;T&gt;.
    /// </summary>
    private readonly ServiceDictionary services;

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      // Components are released only on an explicit Dispose call; when disposing is false, only
      // the base class cleans up.
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the control tree. ApplyResources pulls each control's text, size and position from
    /// the form's resources for the current UI culture, so captions and layout live there rather
    /// than in code. Layout is suspended on the form and its three group boxes until every control
    /// is added, so it is computed once at the end. Each SetChildIndex(…, 0) moves a control to the
    /// front, which leaves trayLabel frontmost after the sequence. Load and FormClosing are the
    /// only form events wired here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
      this.startupGroupBox = new System.Windows.Forms.GroupBox();
      this.startupCheckBox = new System.Windows.Forms.CheckBox();
      this.startupLabel = new System.Windows.Forms.Label();
      this.languageGroupBox = new System.Windows.Forms.GroupBox();
      this.languageLabel = new System.Windows.Forms.Label();
      this.languageComboBox = new System.Windows.Forms.ComboBox();
      this.databaseGroupBox = new System.Windows.Forms.GroupBox();
      this.databaseLabel = new System.Windows.Forms.Label();
      this.databaseTextBox = new System.Windows.Forms.TextBox();
      this.browseButton = new System.Windows.Forms.Button();
      this.databaseLinkLabel = new System.Windows.Forms.LinkLabel();
      this.checkForUpdatesCheckBox = new System.Windows.Forms.CheckBox();
      this.updatesLinkLabel = new System.Windows.Forms.LinkLabel();
      this.updatesLabel = new System.Windows.Forms.Label();
      this.minimizeToTrayCheckBox = new System.Windows.Forms.CheckBox();
      this.trayLabel = new System.Windows.Forms.Label();
      this.startupGroupBox.SuspendLayout();
      this.languageGroupBox.SuspendLayout();
      this.databaseGroupBox.SuspendLayout();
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
      // startupGroupBox
      // 
      this.startupGroupBox.Controls.Add(this.startupCheckBox);
      this.startupGroupBox.Controls.Add(this.startupLabel);
      resources.ApplyResources(this.startupGroupBox, "startupGroupBox");
      this.startupGroupBox.Name = "startupGroupBox";
      // 
      // startupCheckBox
      // 
      resources.ApplyResources(this.startupCheckBox, "startupCheckBox");
      this.startupCheckBox.Name = "startupCheckBox";
      // 
      // startupLabel
      // 
      resources.ApplyResources(this.startupLabel, "startupLabel");
      this.startupLabel.Name = "startupLabel";
      // 
      // languageGroupBox
      // 
      this.languageGroupBox.Controls.Add(this.languageLabel);
      this.languageGroupBox.Controls.Add(this.languageComboBox);
      resources.ApplyResources(this.languageGroupBox, "languageGroupBox");
      this.languageGroupBox.Name = "languageGroupBox";
      // 
      // languageLabel
      // 
      resources.ApplyResources(this.languageLabel, "languageLabel");
      this.languageLabel.Name = "languageLabel";
      // 
      // languageComboBox
      // 
      resources.ApplyResources(this.languageComboBox, "languageComboBox");
      this.languageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.languageComboBox.Name = "languageComboBox";
      // 
      // databaseGroupBox
      // 
      this.databaseGroupBox.Controls.Add(this.databaseLabel);
      this.databaseGroupBox.Controls.Add(this.databaseTextBox);
      this.databaseGroupBox.Controls.Add(this.browseButton);
      this.databaseGroupBox.Controls.Add(this.databaseLinkLabel);
      resources.ApplyResources(this.databaseGroupBox, "databaseGroupBox");
      this.databaseGroupBox.Name = "databaseGroupBox";
      // 
      // databaseLabel
      // 
      resources.ApplyResources(this.databaseLabel, "databaseLabel");
      this.databaseLabel.Name = "databaseLabel";
      // 
      // databaseTextBox
      // 
      resources.ApplyResources(this.databaseTextBox, "databaseTextBox");
      this.databaseTextBox.Name = "databaseTextBox";
      // 
      // browseButton
      // 
      resources.ApplyResources(this.browseButton, "browseButton");
      this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
      this.browseButton.Name = "browseButton";
      // 
      // databaseLinkLabel
      // 
      resources.ApplyResources(this.databaseLinkLabel, "databaseLinkLabel");
      this.databaseLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DatabaseLinkLabel_LinkClicked);
      this.databaseLinkLabel.Name = "databaseLinkLabel";
      // 
      // checkForUpdatesCheckBox
      // 
      resources.ApplyResources(this.checkForUpdatesCheckBox, "checkForUpdatesCheckBox");
      this.checkForUpdatesCheckBox.Name = "checkForUpdatesCheckBox";
      // 
      // updatesLinkLabel
      // 
      resources.ApplyResources(this.updatesLinkLabel, "updatesLinkLabel");
      this.updatesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UpdatesLinkLabel_LinkClicked);
      this.updatesLinkLabel.Name = "updatesLinkLabel";
      // 
      // updatesLabel
      // 
      resources.ApplyResources(this.updatesLabel, "updatesLabel");
      this.updatesLabel.Name = "updatesLabel";
      // 
      // minimizeToTrayCheckBox
      // 
      resources.ApplyResources(this.minimizeToTrayCheckBox, "minimizeToTrayCheckBox");
      this.minimizeToTrayCheckBox.Name = "minimizeToTrayCheckBox";
      // 
      // trayLabel
      // 
      resources.ApplyResources(this.trayLabel, "trayLabel");
      this.trayLabel.Name = "trayLabel";
      // 
      // OptionsForm
      // 
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.startupGroupBox);
      this.Controls.Add(this.languageGroupBox);
      this.Controls.Add(this.databaseGroupBox);
      this.Controls.Add(this.checkForUpdatesCheckBox);
      this.Controls.Add(this.updatesLinkLabel);
      this.Controls.Add(this.updatesLabel);
      this.Controls.Add(this.minimizeToTrayCheckBox);
      this.Controls.Add(this.trayLabel);
      this.Load += new System.EventHandler(this.OptionsForm_Load);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OptionsForm_FormClosing);
      this.Name = "OptionsForm";
      this.Controls.SetChildIndex(this.startupGroupBox, 0);
      this.Controls.SetChildIndex(this.languageGroupBox, 0);
      this.Controls.SetChildIndex(this.databaseGroupBox, 0);
      this.Controls.SetChildIndex(this.checkForUpdatesCheckBox, 0);
      this.Controls.SetChildIndex(this.updatesLinkLabel, 0);
      this.Controls.SetChildIndex(this.updatesLabel, 0);
      this.Controls.SetChildIndex(this.minimizeToTrayCheckBox, 0);
      this.Controls.SetChildIndex(this.trayLabel, 0);
      this.startupGroupBox.ResumeLayout(false);
      this.startupGroupBox.PerformLayout();
      this.languageGroupBox.ResumeLayout(false);
      this.languageGroupBox.PerformLayout();
      this.databaseGroupBox.ResumeLayout(false);
      this.databaseGroupBox.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// services is not checked for null. A null dictionary therefore fails only when the browse
    /// button or the updates link is clicked.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public OptionsForm(ServiceDictionary services)
    {
      this.services = services;
      this.InitializeComponent();
    }

    /// <summary>
    /// Fills every control from the current settings. The autostart flag comes from the registry
    /// manager, not from Settings.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadOptions()
    {
      this.startupCheckBox.Checked = new AutoStartRegistryManager().Autostart;
      // Adds exactly one entry, so the box only displays the language in effect and offers no
      // choice. With Culture empty it shows CurrentUICulture.DisplayName, for example "English
      // (United States)". With Culture set to "de-DE" it shows the raw name "de-DE".
      this.languageComboBox.Items.Add(string.IsNullOrEmpty(Settings.Default.Culture) ? CultureInfo.CurrentUICulture.DisplayName : Settings.Default.Culture);
      // Index 0 is valid because exactly one item was just added; selecting it makes the
      // DropDownList show that text.
      this.languageComboBox.SelectedIndex = 0;
      // May be empty, since the setting's default value is an empty string.
      this.databaseTextBox.Text = Settings.Default.CurrentDatabaseFilename;
      this.checkForUpdatesCheckBox.Checked = Settings.Default.CheckForUpdates;
      this.minimizeToTrayCheckBox.Checked = Settings.Default.MinimizeToTray;
    }

    /// <summary>
    /// Load fires once, after the window handle exists and before the dialog is first shown, so the
    /// user never sees empty controls.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OptionsForm_Load(object sender, EventArgs e)
    {
      this.LoadOptions();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OptionsForm_FormClosed(object sender, FormClosedEventArgs e)
    {
    }

    /// <summary>
    /// Open receives the current text, which may be an edited, unsaved path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void BrowseButton_Click(object sender, EventArgs e)
    {
      string filename = this.services.GetService<DatabaseBrowser>().Open(this.databaseTextBox.Text);
      // A null result means no file was chosen, so the typed text stays as it was.
      if (filename != null)
        this.databaseTextBox.Text = filename;
    }

    /// <summary>
    /// Language is not written back, because Culture is an application-scoped setting with only a
    /// getter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SaveOptions()
    {
      // Applied before the settings are saved, so if Save throws, the autostart change has already
      // taken effect.
      new AutoStartRegistryManager().Autostart = this.startupCheckBox.Checked;
      // Stored exactly as typed, with no check that the file exists; an empty box stores an empty
      // string.
      Settings.Default.CurrentDatabaseFilename = this.databaseTextBox.Text;
      Settings.Default.CheckForUpdates = this.checkForUpdatesCheckBox.Checked;
      Settings.Default.MinimizeToTray = this.minimizeToTrayCheckBox.Checked;
      // Persists all the user-scoped values assigned above in one write.
      Settings.Default.Save();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CheckBox_CheckedChanged(object sender, EventArgs e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DatabaseLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Uses the text box value, so it shows whatever path is currently typed, saved or not.
      ShellTools.ShowFileInExplorer(this.databaseTextBox.Text);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OptionsForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Runs on every close, but only an OK result saves. Cancel, None or any other result leaves
      // the stored settings untouched.
      if (this.DialogResult == DialogResult.OK)
        this.SaveOptions();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdatesLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Starts a verbose update check at once, whatever the state of checkForUpdatesCheckBox,
      // which is only persisted on OK.
      this.services.GetService<UpdateHandler>().CheckForUpdateVerbosely();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ClearControls(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsDirty()
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsValid()
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static RuntimeTypeHandle ResolveTypeHandle(int e)
    {
      return default (RuntimeTypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static Type ResolveType(RuntimeTypeHandle e)
    {
      return (Type) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResetView(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RefreshView(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void BindValue(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetLabelText(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void BindValueWithFormat(object e, object @as, object by)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetToolTip(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEnabledState(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSelectedItem(object e)
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetItemText(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTextBoxValue(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetChecked(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetComboItems(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetVisibleState(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetReadOnly(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDefaultState(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetImage(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAutoSize(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSize(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetPosition(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAutoScaleMode(object e, AutoScaleMode @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetParentControl(object e)
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBorderStyle(object e, FormBorderStyle @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMaximizeBox(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTabIndex(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTopMost(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetShowInTaskbar(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFontValue(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetForeColor(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetBackColor(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTextAlign(object e, object @as, int by)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetEnabled(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ShowControl(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetFocusable(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void LoadDefaults()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDataSource(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DialogResult GetDialogResult(object e)
    {
      return default (DialogResult);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsChecked(object e)
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetStartupEnabled(object e, bool value)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetAutoUpdateEnabled(object e, bool value)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCurrentValue()
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSelectedIndex(object e, int value)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void CommitChanges(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool HasChanges(object e)
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetRequired(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsEmpty(object e)
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsVisibleState(object e)
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetTag(object e)
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int CompareItems(object e, object @as)
    {
      return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool HasFocusState(object e)
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMaxLength(object e, int @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSelectedValue(object e)
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetDisplayMember(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsSelected(object e)
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetMultiline(object e, bool @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsEditable(object e)
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetItemValue(object e)
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void RefreshLayout(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool TryApplyValue(object e, object @as)
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCaption(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetNote(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDefaultFont()
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetDefaultColor()
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void LayoutForm(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ApplyLayout(object e)
    {
    }

    /// <summary>
    /// Calls StringDecryptor.xb once, before the first instance is created or any static member is
    /// used.
    /// </summary>
    static OptionsForm()
    {
      StringDecryptor.xb();
    }
  }
}
