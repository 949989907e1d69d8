using System;
using System.IO;

namespace iutility
{
    /// <summary>
    /// An error that the add-in logs instead of showing.
    /// </summary>
    public class CustomException : Exception
    {
        public CustomException(string message) : base(message) { }
        public CustomException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>
    /// Appends errors to log\&lt;source&gt;.log under the data folder.
    /// </summary>
    public class Logger
    {
        private readonly string source;
        private readonly string user;

        public Logger(string source, string user)
        {
            this.source = source;
            this.user = user;
        }

        public void SystemLog(CustomException ex)
        {
            string folder = Path.Combine(GblVal.AppPath, "log");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, source + ".log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + user + " >> " + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine);
        }
    }
}
