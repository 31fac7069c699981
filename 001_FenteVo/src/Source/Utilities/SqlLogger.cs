/*
 * Sends LightSpeed's debug messages and generated SQL to System.Diagnostics.Trace, reaching
 * whatever trace listeners are configured.
 */
using Mindscape.LightSpeed.Logging;
using System.Diagnostics;

namespace FenteVo.Source.Utilities
{
    public class SqlLogger : ILogger
    {
        public SqlLogger()
        {
        }

        #region ILogger Members

        public void LogDebug(object text)
        {
            Trace.WriteLine(text);
        }

        public void LogSql(object sql)
        {
            Trace.WriteLine(sql);
        }

        #endregion
    }
}
