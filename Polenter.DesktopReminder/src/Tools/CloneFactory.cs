using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Polenter.DesktopReminder.Tools
{
    /// <summary>
    /// Provides a method for creating a clone of the specified object
    /// </summary>
    public class CloneFactory
    {
        /// <summary>
        /// One formatter is reused for every clone made by this instance.
        /// </summary>
        private readonly BinaryFormatter _formatter = new BinaryFormatter();

        /// <summary>
        /// Creates a clone of the specified object
        /// </summary>
        /// <param name="source">The object to clone</param>
        /// <returns>The created clone</returns>
        public object MakeClone(object source)
        {
            // The whole object graph reachable from source is copied, so every type in it must be
            // serializable or Serialize throws. The stream is disposed only after Deserialize has
            // built the clone.
            using (var memoryStream = new MemoryStream())
            {
                // serialize it into the memory stream
                _formatter.Serialize(memoryStream, source);

                // seek the beginning of the stream
                memoryStream.Seek(0, SeekOrigin.Begin);

                // deserialize the data
                return _formatter.Deserialize(memoryStream);
            }
        }
    }
}
