using Protection;
using System;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Polenter.DesktopReminder.Properties
{
  [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
  internal sealed class Settings : ApplicationSettingsBase
  {
    private static Settings defaultInstance;

    public static Settings Default
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return Settings.defaultInstance;
      }
    }

    [DefaultSettingValue("")]
    [DebuggerNonUserCode]
    [UserScopedSetting]
    public string CurrentDatabaseFilename
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (string) this["CurrentDatabaseFilename"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["CurrentDatabaseFilename"] = value;
      }
    }

    [DebuggerNonUserCode]
    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool ShowWeekNumbers
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (bool) this["ShowWeekNumbers"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["ShowWeekNumbers"] = value;
      }
    }

    [DebuggerNonUserCode]
    [DefaultSettingValue("-1")]
    [UserScopedSetting]
    public int FirstDayOfTheWeek
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (int) this["FirstDayOfTheWeek"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["FirstDayOfTheWeek"] = value;
      }
    }

    [DebuggerNonUserCode]
    [DefaultSettingValue("0, 0")]
    [UserScopedSetting]
    public Point MainFormLocation
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (Point) this["MainFormLocation"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["MainFormLocation"] = value;
      }
    }

    [DebuggerNonUserCode]
    [DefaultSettingValue("540, 366")]
    [UserScopedSetting]
    public Size MainFormSize
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (Size) this["MainFormSize"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["MainFormSize"] = value;
      }
    }

    [DebuggerNonUserCode]
    [UserScopedSetting]
    [DefaultSettingValue("False")]
    public bool AlwaysGrantMarkingAsDone
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (bool) this["AlwaysGrantMarkingAsDone"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["AlwaysGrantMarkingAsDone"] = value;
      }
    }

    [DefaultSettingValue("")]
    [DebuggerNonUserCode]
    [UserScopedSetting]
    public string Version
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (string) this["Version"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["Version"] = value;
      }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("False")]
    public bool MinimizeToTray
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (bool) this["MinimizeToTray"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["MinimizeToTray"] = value;
      }
    }

    [DebuggerNonUserCode]
    [DefaultSettingValue("")]
    [ApplicationScopedSetting]
    public string Culture
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (string) this["Culture"];
      }
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("False")]
    public bool IsMainFormMaximized
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (bool) this["IsMainFormMaximized"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["IsMainFormMaximized"] = value;
      }
    }

    [UserScopedSetting]
    [DefaultSettingValue("True")]
    [DebuggerNonUserCode]
    public bool CheckForUpdates
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (bool) this["CheckForUpdates"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["CheckForUpdates"] = value;
      }
    }

    [DebuggerNonUserCode]
    [UserScopedSetting]
    public DateTime LastUpdateDate
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (DateTime) this["LastUpdateDate"];
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this["LastUpdateDate"] = value;
      }
    }

    [ApplicationScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("60")]
    public int AutoUpdateDelay
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return (int) this["AutoUpdateDelay"];
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public Settings()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Settings()
    {
      StringDecryptor.xb();
      Settings.InitializeSettings();
      Settings.defaultInstance = (Settings) SettingsBase.Synchronized(new Settings());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object CreateSettingsProvider(object e, object @as)
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsSettingsLoaded()
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsSettingsDirty()
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SaveSettingsValue(object e, object @as, object by)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitializeSettings()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ReadSettingsValue(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object CreateSynchronizedSettings(object e)
    {
      return (object) null;
    }
  }
}
