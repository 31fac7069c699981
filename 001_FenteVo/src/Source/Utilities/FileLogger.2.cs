using System;
using System.IO;
using System.Diagnostics;
using FenteVo.Source.Constants;
using System.IO.IsolatedStorage;

namespace FenteVo.Source.Utilities {
    /// <summary>
    /// An application level logger which allows logging of executed methods and unhandled 
    /// exceptions for debug purposes.
    /// </summary>
    public class FileLogger : IDisposable {

        #region Private members

        /// <summary>
		/// Stream writer where log file information is written to.
		/// </summary>
		private StreamWriter logWriter;

        /// <summary>
        /// Initializes settings required by the file logger.
        /// </summary>
        private void InitializeFileLogger() {

            // GET FILE PATH TO APPLICATION DATA PATH
            // APPLICATION DATA PATH (e.g. C:\Users\[YourUserName]\AppData\Roaming)
            String appDataFolderPath = String.Format("{0}\\{1}",
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Resource.Application.NameNoSpaces);

            // CREATE DIRECTORY OF FILE (if necessary)
            if (!Directory.Exists(appDataFolderPath))
                Directory.CreateDirectory(appDataFolderPath);

            // GENERATE FILE NAME
            String logFileName = String.Format("{0}_UserError.log", Resource.Application.NameNoSpaces);

            // COMBINE PATH AND FILENAME
            String logFilePath = String.Format("{0}\\{1}", appDataFolderPath, logFileName);

            // INITIALIZE STREAM WRITER
            logWriter = new StreamWriter(logFilePath, true);

        }

		#endregion

		#region Singleton implementation

		/// <summary>
		/// Created on first access; this is not guarded against two threads reaching it at once.
		/// </summary>
		private static FileLogger instance;

		protected FileLogger() {
			InitializeFileLogger();
		}

		public static FileLogger Instance
		{
			get
			{
				if (instance == null)
					instance = new FileLogger();
				return instance;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Finalizer path passes false, so the writer is only closed through Dispose().
		/// </summary>
		~FileLogger() {
			Dispose(false);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Logs user-unhandled exception takes an error, and adds to it the file path where the error
		/// occurred and the line number the error occured in the code.
		/// </summary>
		/// <param name="ex">Caught exception with error message.</param>
		public void Log(Exception ex) {

			// GET FILE AND FILE LINE ERROR WAS CAUGHT ON
			var stackTrace = new StackTrace(ex, true);
			var frame = stackTrace.FrameCount > 0 ? stackTrace.GetFrame(0) : null;

			// ASSIGN EXECPTION TO VARIABLES
			var filePath = frame != null ? frame.GetFileName() : null;
			// Without symbols the frame has no file or line, so those stay empty.
			Int32? lineNumber = frame != null && frame.GetFileLineNumber() > 0 ? frame.GetFileLineNumber() : (Int32?)null;

			// Adds the inner exception message in brackets when there is one.
			var message = ex.Message + (ex.InnerException != null ? String.Format(" - ({0})", ex.InnerException.Message) : "");
			Log(message, filePath, null, lineNumber, null);

		}

		/// <summary>
		/// Logs user-thrown exceptions.
		/// </summary>
		/// <param name="filePath">File path of calling method.</param>
		/// <param name="lineNumber">Line number invoking logging.</param>
		/// <param name="errorMessage">User friendly error message.</param>
		public void Log(String filePath, Int32 lineNumber, String errorMessage) {
			this.Log(errorMessage, filePath, null, lineNumber, null);
		}

        /// <summary>
        /// Logs messages to the file log and to debug by prepending file name, method name, and
        /// line number of calling method and appending item count (if not zero).
        /// </summary>
        /// <param name="message">Message to log.</param>
        /// <param name="filePath">File path of calling method.</param>
        /// <param name="callingMethod">Name of calling method.</param>
        /// <param name="callingLineNumber">Line number invoking logging.</param>
        /// <param name="itemCount">Optional number of items.</param>
        public void Log(String message, String filePath, String callingMethod, Int32? callingLineNumber, Int32? itemCount) {

            // After Dispose the writer stays set but closed, so later writes throw.
            if (logWriter != null) {

                // The item count is only added when it is set and not zero.
                String timestampedLogMessage = String.Format("{0} {1}.{2} Line {3} - {4} {5}",
                                                                    DateTime.Now, filePath, callingMethod,
                                                                    callingLineNumber, message,
                                                                    (itemCount.HasValue && itemCount != 0) == true ? "(" + itemCount + " items)" : "");

                Debug.WriteLine(timestampedLogMessage);

                logWriter.WriteLine(timestampedLogMessage);
                // Flushes each line so entries are written before a crash or exit.
                logWriter.Flush();

            }

        }

        #region IDisposable members
                
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private Boolean disposed;
        protected virtual void Dispose(Boolean disposing) {
			// Sets the flag even on the finalizer path, so a later Dispose() will not close the
			// writer.
			if (disposing && !disposed) {

                if (logWriter != null)
                    logWriter.Close();

			}
			disposed = true;
		}

		#endregion

		#endregion
	}

}
