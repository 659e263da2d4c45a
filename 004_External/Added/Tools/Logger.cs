using System;
using System.IO;

namespace InventoryEngine.Shared.Tools
{
    /// <summary>
    /// Writes the messages of a process, one a line with its time and MessageType letter, to a text writer (a log file, the console).
    /// </summary>
    public class Logger
    {
        private readonly TextWriter writer;

        public Logger(TextWriter writer)
        {
            this.writer = writer;
        }

        public void LogWarning(string message)
        {
            write(MessageType.Warning, message);
        }

        public void LogException(Exception ex)
        {
            write(MessageType.Error, ex.ToString());
        }

        private void write(MessageType type, string message)
        {
            lock (writer)
            {
                writer.WriteLine("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}", DateTime.Now, (char)type, message);
                writer.Flush();
            }
        }
    }
}
