namespace FenteVo.Source.Utilities
{
    using System;
    using System.IO;

    #region FileLogger Class

    /// <summary>
    /// Defines the <see cref="FileLogger" /> class.
    /// </summary>
    public class FileLogger : IDisposable
    {
        /// <summary>
        /// The single shared instance is created eagerly; Initialize must run before any Log call,
        /// or the writer is still null.
        /// </summary>
        private static FileLogger logger = new FileLogger();
        private StreamWriter log;

        #region Constructor

        /// <summary>
        /// Prevents a default instance of the <see cref="FileLogger"/> class from being created.
        /// </summary>
        private FileLogger()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Instance.
        /// </summary>
        public static FileLogger Instance
        {
            get
            {
                return logger;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Init Log file.
        /// </summary>
        /// <param name="logPath">Path to the log.</param>
        public void Initialize(string logPath)
        {
            if (File.Exists(logPath))
            {
                // FileShare.ReadWrite lets other processes read or write the log while this writer
                // holds it open.
                this.log = new StreamWriter(new FileStream(logPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
            }
            else
            {
                // CreateNew throws if the file appears between the existence check and this call.
                this.log = new StreamWriter(new FileStream(logPath, FileMode.CreateNew, FileAccess.Write, FileShare.ReadWrite));
            }
        }

        /// <summary>
        /// Logs the specified exception.
        /// </summary>
        /// <param name="e">The exception.</param>
        public void Log(Exception e)
        {
            if (e != null)
            {
                // Message and stack trace are written as separate timestamped lines; only one
                // level of inner exception is recorded.
                this.Log(e.Message);
                this.Log(e.StackTrace);
                if (e.InnerException != null)
                {
                    this.Log(e.InnerException.Message);
                    this.Log(e.InnerException.StackTrace);
                }
            }
        }

        /// <summary>
        /// Logs the specified message.
        /// </summary>
        /// <param name="message">The message to be logged.</param>
        public void Log(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                // Each line is prefixed with the local time in the current culture's default
                // format.
                string log = string.Format("[{0}] => {1}", DateTime.Now.ToString(), message);
                this.log.WriteLine(log);
                // Flushing after every line keeps the file current if the process ends without
                // Dispose.
                this.log.Flush();
            }
        }

        /// <summary>
        /// Log a format message.
        /// </summary>
        /// <param name="format">Format string.</param>
        /// <param name="args">Arguments.</param>
        public void Log(string format, params object[] args)
        {
            // A null args array skips logging entirely, and unlike the plain message overload, no
            // timestamp is added.
            if (!string.IsNullOrEmpty(format) && args != null)
            {
                string str = string.Format(format, args);
                this.log.WriteLine(str);
                this.log.Flush();
            }
        }

        /// <summary>
        /// Dispose Log Resources.
        /// </summary>
        public void Dispose()
        {
            // Setting the writer to null makes a second Dispose a no-op, but later Log calls will
            // fail.
            if (this.log != null)
            {
                this.log.Flush();
                this.log.Dispose();
                this.log = null;
            }
        }

        #endregion
    }

    #endregion
}
