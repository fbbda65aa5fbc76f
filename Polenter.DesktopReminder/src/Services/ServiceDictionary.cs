using System;
using System.Collections.Generic;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Services
{
  /// <summary>
  /// Spezialized version of dictionary which typed entries and additional functionality
  /// </summary>
  public class ServiceDictionary : Dictionary<Type, object>
  {
    /// <summary>
    /// Returns registered service. If service can not be found throws <see cref="KeyNotFoundException"/>
    /// </summary>
    public T GetService<T>()
    {
      // Delegates with a false flag, so a missing service always ends in a KeyNotFoundException.
      return GetService<T>(false);
    }

    /// <summary>
    /// Returns registered service. If service can not be found returns <see langword="null"/> or throws exception
    /// </summary>
    /// <param name="returnNullIfServiceNotFound">if returnNullIfServiceNotFound == true returns <see langword="null"/> when service can not be found</param>
    public T GetService<T>(bool returnNullIfServiceNotFound)
    {
      Type serviceType = typeof(T);
      try
      {
        // The key is exactly typeof(T), so a service added under an interface is found only by
        // asking for that interface, not its concrete class.
        return (T)this[serviceType];
      }
      catch(KeyNotFoundException kex)
      {
        if(returnNullIfServiceNotFound)
        {
          return default(T);
        }

        // The original exception is kept as inner exception while the message names the missing
        // type.
        throw new KeyNotFoundException(serviceType + " can not be found.", kex);
      }
    }

    /// <summary>
    /// Adds new service to dictionary using the type as key
    /// </summary>
    public void AddService<T>(T service)
    {
      // Dictionary.Add throws ArgumentException when a service of the same type is already
      // registered.
      Add(typeof(T), service);
    }

    /// <summary>
    /// Occurs when a task was marked as done outside the main window
    /// </summary>
    public event TaskEventHandler TaskAsDone;

    /// <summary>
    /// Raises <see cref="TaskAsDone"/> for the task
    /// </summary>
    public void TriggerTaskAsDone(object sender, Task task)
    {
      TaskEventHandler handler = TaskAsDone;
      if (handler != null)
      {
        handler(new TaskEventArgs(task));
      }
    }
  }
}
