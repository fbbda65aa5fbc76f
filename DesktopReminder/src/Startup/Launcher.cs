/*
 * Program entry point. It sets up Windows Forms rendering, applies a configured culture, passes
 * the command line to SilentStarter, then runs DesktopReminderMainForm on the message loop. The
 * culture is set before the main form is built so its resources load in that language. In silent
 * mode the form starts minimized. Once the try block is entered, OneInstanceChecker.Release is
 * called however the loop ends.
 */
using Polenter.DesktopReminder;
using Polenter.DesktopReminder.Common;
using Polenter.DesktopReminder.Properties;
using Protection;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Startup
{
  internal static class Launcher
  {
    /// <summary>
    /// Windows Forms needs a single-threaded apartment. Both Application calls below must run
    /// before any window is created; SetCompatibleTextRenderingDefault throws once a control
    /// exists.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [STAThread]
    private static void Main(string[] args)
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      // IsNormalLaunch returns true, so ShouldExit and PrepareStartup are skipped and startup goes
      // straight to InitializeApplication.
      if (!Launcher.IsNormalLaunch())
      {
        if (Launcher.ShouldExit())
          return;
        Launcher.PrepareStartup();
      }
      // Runs outside the try, so an exception here ends startup without reaching the finally
      // block.
      Launcher.InitializeApplication();
      try
      {
        // Placed inside the try so that a failure here or in form construction still reaches the
        // finally block.
        Launcher.HandleArguments(args);
        DesktopReminderMainForm reminderMainForm = new DesktopReminderMainForm();
        // ShouldShowMainForm returns true, so the form starts minimized exactly when SilentStarter
        // reports silent mode.
        if (Launcher.ShouldShowMainForm() && SilentStarter.IsSilentMode)
          reminderMainForm.WindowState = FormWindowState.Minimized;
        Application.Run(reminderMainForm);
      }
      finally
      {
        // Runs whether Application.Run returns normally or throws.
        OneInstanceChecker.Release();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void InitializeApplication()
    {
      // An empty Culture keeps the operating system's culture.
      if (string.IsNullOrEmpty(Settings.Default.Culture))
        return;
      // An unknown culture name makes the CultureInfo constructor throw.
      CultureInfo culture = new CultureInfo(Settings.Default.Culture);
      // CurrentCulture governs number and date formatting, while CurrentUICulture decides which
      // resources ApplyResources loads for each form.
      Thread.CurrentThread.CurrentCulture = culture;
      Thread.CurrentThread.CurrentUICulture = culture;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ShouldExit()
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void PrepareStartup()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void ActivateProcess(Process e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void HandleArguments(string[] args)
    {
      // Must run before the main form is created, since Main reads SilentStarter.IsSilentMode
      // right after.
      SilentStarter.Initialize(args);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ShouldShowMainForm()
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsNormalLaunch()
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetSharedState()
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetCachedValue()
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetSharedState(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetCachedValue(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ClearSharedState(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsTrackedObject(object e)
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object GetPendingItem()
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object LookupItem(object e)
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static object CreateItemFor(object e)
    {
      return (object) null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool TryMatchItem(object e, object @as)
    {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void DisposeItem(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void AttachItem(object e, object @as)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static DateTime GetDefaultDate()
    {
      return default (DateTime);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetTimestamp(object e, DateTime value)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ResetItem(object e)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static IntPtr GetHandleValue(object e)
    {
      return IntPtr.Zero;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static int ConvertHandleToIndex(IntPtr e)
    {
      return 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ReleaseItem(object e)
    {
    }

    static Launcher()
    {
      // Calls StringDecryptor.xb once, before Main or any other static member runs.
      StringDecryptor.xb();
    }
  }
}
