using System.IO;
using System;
using System.Threading;

namespace MinoFen.Utils
{
    /// <summary>
    /// Process-wide logger reached through Instance; each call appends one line to a per-day text
    /// file in the application base directory.
    /// </summary>
    public class Logger
    {
        private StreamWriter _streamWriter;
        /// <summary>
        /// Lets one call at a time open, write and close the shared writer and the day's file.
        /// </summary>
        private readonly SemaphoreSlim _writeLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Created once at type load; Instance always returns this same object.
        /// </summary>
        private static readonly Logger _instance = new Logger();

        public Logger() { }

        public static Logger Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// Writes the time, the exception's Source and its Message; the stack trace and inner
        /// exceptions are not written.
        /// </summary>
        public async void Error(Exception ex)
        {
            // The file name joins two-digit month, two-digit day and the year, so month 3, day 5
            // gives "Log_0305" followed by the year. The true flag appends instead of overwriting.
            await _writeLock.WaitAsync();
            try
            {
                _streamWriter = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "Log_" + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Year.ToString() + ".txt", true);

                await _streamWriter.WriteLineAsync(DateTime.Now.ToString() + " : " + ex.Source?.Trim() + " : " + ex.Message.Trim());
                CleanUpStreamWriter();
            }
            finally { _writeLock.Release(); }
        }

        /// <summary>
        /// Line shape is "time : {method} : action : message".
        /// </summary>
        public async void Information(string method, string action, string message)
        {
            await _writeLock.WaitAsync();
            try
            {
                _streamWriter = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "Log_" + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + DateTime.Now.Year.ToString() + ".txt", true);

                await _streamWriter.WriteLineAsync(DateTime.Now.ToString() + " : {" + method + "} : " + action + " : " + message);
                CleanUpStreamWriter();
            }
            finally { _writeLock.Release(); }
        }

        /// <summary>
        /// Flush before Close so the awaited line reaches disk, then drop the reference so the next
        /// call opens a new writer.
        /// </summary>
        private void CleanUpStreamWriter()
        {
            _streamWriter.Flush();
            _streamWriter.Close();
            _streamWriter = null;
        }
    }
}
