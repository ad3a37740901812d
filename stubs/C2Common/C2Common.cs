/*
 * Stand-in for the maker's C2Common library, which no package registry serves: only the members
 * this library calls. Function is a one-argument delegate with a result; C2LogFileManaged appends
 * time-stamped lines to the log file it was created for.
 */
using System;
using System.IO;

namespace C2Common
{
    /// <summary>
    /// Function taking one argument and returning a result.
    /// </summary>
    public delegate TResult Function<T, TResult>(T arg);

    /// <summary>
    /// Log file writer. Each message is appended as one time-stamped line.
    /// </summary>
    public class C2LogFileManaged
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="strLogFilePath">The log file the messages are appended to.</param>
        public C2LogFileManaged(string strLogFilePath)
        {
            m_strLogFilePath = strLogFilePath;
        }

        /// <summary>
        /// Appends an information message to the log file.
        /// </summary>
        public void LogInfoMessage(string strMessage)
        {
            // Several threads may log through one instance, so lines are written one at a time.
            lock (m_lock)
            {
                File.AppendAllText(m_strLogFilePath,
                    string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} INFO {1}{2}", DateTime.Now, strMessage, Environment.NewLine));
            }
        }

        private string m_strLogFilePath;

        private object m_lock = new object();
    }
}
