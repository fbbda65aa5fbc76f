/*
 * Saves tasks to a file and loads them back with BinaryFormatter, using a ReminderFile as the root
 * object. StoreTasks copies the given tasks into a new ReminderFile and overwrites the file.
 * LoadTasks reads that root back and returns its task collection. During loading, a binder limits
 * which types the stream may name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Polenter.DesktopReminder.Data;

namespace Polenter.DesktopReminder.Services.Core
{
    public class DiskTaskStorage : ITaskStorage
    {
        public TaskCollection LoadTasks(string filename)
        {
            // A missing file is not an error; callers get an empty collection.
            if (File.Exists(filename) == false)
            {
                return new TaskCollection();
            }
            var formatter = new BinaryFormatter();
            // The binder resolves every type name in the stream before any object is created.
            formatter.Binder = new TaskFileBinder();
            using (var stream = new FileStream(filename, FileMode.Open))
            {
                // The cast throws InvalidCastException if the root object is not a ReminderFile.
                var reminderFile = (ReminderFile)formatter.Deserialize(stream);
                return reminderFile.Tasks;
            }
        }

	    public void StoreTasks(IEnumerable<Task> tasks, string filename)
        {
            // A null or empty name makes the call do nothing; nothing is written and nothing is
            // thrown.
            if (string.IsNullOrEmpty(filename))
            {
                return;
            }

            var directoryName = Path.GetDirectoryName(filename);
            if (Directory.Exists(directoryName) == false)
            {
                // Creates any missing intermediate folders before the file is opened.
                Directory.CreateDirectory(directoryName);
            }

            var formatter = new BinaryFormatter();

            // FileMode.Create truncates an existing file, so the previous contents are replaced.
            using (var stream = new FileStream(filename, FileMode.Create))
            {
                var reminderFile = new ReminderFile();
                reminderFile.Tasks.AddRange(tasks);
                formatter.Serialize(stream, reminderFile);
            }
        }

        /// <summary>
        ///   Restricts deserialization to the types a task file contains.
        /// </summary>
        private sealed class TaskFileBinder : SerializationBinder
        {
            /// <summary>
            /// The only types from other assemblies that the stream may name are these list types
            /// and the event handler delegate type.
            /// </summary>
            private static readonly Type[] AllowedSystemTypes =
            {
                typeof(List<Task>),
                typeof(IList<Task>),
                typeof(PropertyChangedEventHandler)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // Any type defined in this assembly is accepted by its full name, whatever
                // assembly name the stream records.
                var ownType = typeof(ReminderFile).Assembly.GetType(typeName, false);
                if (ownType != null)
                {
                    return ownType;
                }
                // Other types are resolved with their recorded assembly name and kept only if they
                // appear in the allowed list.
                var systemType = Type.GetType(typeName + ", " + assemblyName, false);
                if (systemType != null && Array.IndexOf(AllowedSystemTypes, systemType) >= 0)
                {
                    return systemType;
                }
                // Any other type stops deserialization.
                throw new SerializationException("Unexpected type in task file: " + typeName);
            }
        }

    }
}
