using System;
using System.IO;

namespace PKNKLog
{
    /// <summary>
    /// Appends log lines (time, level, the logging type's name, user, message) to PKNKLog.log
    /// beside the assembly.
    /// </summary>
    public class PKNKLog
    {
        private static readonly object fileLock = new object();
        private readonly string typeName;

        private PKNKLog(Type type)
        {
            typeName = type.FullName;
        }

        /// <summary>
        /// The full path of the log file.
        /// </summary>
        private static string LogFile
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(PKNKLog).Assembly.Location), "PKNKLog.log"); }
        }

        public static PKNKLog getPKNKLog(Type type)
        {
            return new PKNKLog(type);
        }

        public void Error(string user, string message)
        {
            Write("ERROR", user, message);
        }

        public void Debug(string user, string message)
        {
            Write("DEBUG", user, message);
        }

        private void Write(string level, string user, string message)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2} [{3}] {4}{5}", DateTime.Now, level, typeName, user, message, Environment.NewLine);
            lock (fileLock)
            {
                File.AppendAllText(LogFile, line);
            }
        }
    }
}
