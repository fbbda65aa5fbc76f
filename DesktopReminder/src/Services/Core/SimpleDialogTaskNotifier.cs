/*
 * Shows one notification dialog per task, owned by the main form, and keeps each task's timer
 * value across the dialog's lifetime. ShowNotification records the task's current timer entry and
 * then shows a new dialog, or asks an already open one to ChangeRemind. Closing a dialog restores
 * the recorded value into the timer service and forgets it. IsNotificationShown and
 * CloseNotification both search the list of open dialogs.
 */
using Polenter.DesktopReminder.Data;
using Polenter.DesktopReminder.Design.MainForm.Notifications;
using Polenter.DesktopReminder.Design.Options;
using Polenter.DesktopReminder.Library;
using Polenter.DesktopReminder.Services.SpeechServices;
using Polenter.DesktopReminder.Utilities;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;

namespace Polenter.DesktopReminder.Services.Core
{
    /// <summary>
    /// Simple Task Notifier.
    /// Shows task dialog.
    /// </summary>
    public class SimpleDialogTaskNotifier : INotifier
    {
        private readonly ServiceDictionary services;
        private readonly Form mainForm;
        /// <summary>
        /// Open dialogs; a form is added only when its task has none open and is removed in
        /// DialogClosed.
        /// </summary>
        private readonly IList<TaskNotificationForm> taskDialogForms;
        /// <summary>
        /// Timer value for each task, saved when its dialog opens and restored and removed when it
        /// closes.
        /// </summary>
        private readonly Dictionary<Task, DateTime> pausedTimers;

        public SimpleDialogTaskNotifier(ServiceDictionary services, Form mainForm)
        {
            this.services = services;
            this.mainForm = mainForm;

            taskDialogForms = new List<TaskNotificationForm>();
            pausedTimers = new Dictionary<Task, DateTime>();
        }

        public void ShowNotification(Task task)
        {
            // FirstOrDefault yields null when no dialog has this task, and IndexOf of null then
            // gives -1 because only created forms are ever added.
            var indexOf = taskDialogForms.IndexOf(Enumerable.FirstOrDefault<TaskNotificationForm>(taskDialogForms, f => f.Task == task));
            // is not shown
            if (indexOf == -1)
            {
                var form = new TaskNotificationForm(task, GeneralOptions.Window_dialog_title_text, services);
                // Recorded before the dialog is shown, so the saved value is the timer as it stood
                // when the notification fired.
                TaskFormClosing(task);
                form.FormClosed += DialogClosed;
                taskDialogForms.Add(form);
                // An owned form closes and minimizes along with the main form.
                mainForm.AddOwnedForm(form);
                form.Show();
                //Speech the notification, if need to do so
                if (task.SpeechEnabled)
                {
                    SpeechServiceFacore.SpeakTask(SpeechServiceFacore.CreateContent(task));
                }
            }
            else
            {
                // A repeated notification for the same task reuses the open dialog instead of
                // opening another.
                taskDialogForms[indexOf].ChangeRemind();
            }
        }

        public void CloseNotification(Task task)
        {
            var form = taskDialogForms.FirstOrDefault(f => f.Task == task);
            form?.Close();
        }
        public bool IsNotificationShown(Task task)
        {
            var indexOf = taskDialogForms.IndexOf(Enumerable.FirstOrDefault<TaskNotificationForm>(taskDialogForms, f => f.Task == task));
            return (indexOf != -1);
        }

        private void TaskFormClosing(Task task)
        {
            // Save this info because when close, the UpdateTimer is recalculated
            // by ServiceManager_TaskChanged
            pausedTimers[task] = services.Timer.Timers[task];
        }

        private void DialogClosed(object sender, FormClosedEventArgs e)
        {
            if (sender is TaskNotificationForm form)
            {
                // Removed first, so IsNotificationShown reports false for this task from here on.
                taskDialogForms.Remove(form);

                Task task = form.Task;

                if (pausedTimers.ContainsKey(task))
                {
                    // Overwrites the entry if the timer service still holds the task, and re-adds
                    // it otherwise, so the saved time replaces any recalculation made while the
                    // dialog was open.
                    if (services.Timer.Timers.ContainsKey(task))
                        services.Timer.Timers[task] = pausedTimers[task];
                    else
                        services.Timer.Add(task, pausedTimers[task]);

                    if (pausedTimers[task] == DateTime.MinValue)
                        Debug.Fail("Never should happen. If it may happen,remove this assert");

                    pausedTimers.Remove(task);
                }
            }
        }
    }
}
