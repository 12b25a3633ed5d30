// Stand-in for the two logger libraries the program references (FalconMegaSolutions.Logger and
// LanteRen.Logger), which cannot be had here. One logger serves both: it appends errors and debug
// lines to Data\Logs\vmail.log under the application's folder.
using System;
using System.IO;

namespace LanteRen.Logger
{
    public interface ILoggerProvider
    {
        void LogError(string source, Exception exception);
    }

    public class Logger : FalconMegaSolutions.Logger.Logger
    {
    }
}

namespace FalconMegaSolutions.Logger
{
    public interface ILoggerProvider : LanteRen.Logger.ILoggerProvider
    {
        void LogError(string source, string message, Exception exception);
        void LogDebug(string source, string message);
    }

    public class Logger : ILoggerProvider
    {
        private static readonly object fileLock = new object();

        public void LogError(string source, Exception exception)
        {
            write("ERROR", source, exception == null ? string.Empty : exception.ToString());
        }

        public void LogError(string source, string message, Exception exception)
        {
            write("ERROR", source, message + (exception == null ? string.Empty : Environment.NewLine + exception));
        }

        public void LogDebug(string source, string message)
        {
            write("DEBUG", source, message);
        }

        private static void write(string level, string source, string text)
        {
            try
            {
                string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Logs");
                lock (fileLock)
                {
                    Directory.CreateDirectory(folder);
                    File.AppendAllText(Path.Combine(folder, "vmail.log"), string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2}: {3}{4}", DateTime.Now, level, source, text, Environment.NewLine));
                }
            }
            catch
            {
            }
        }
    }
}
