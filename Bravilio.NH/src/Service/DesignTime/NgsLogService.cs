/*
 * Supplies a logging service with nothing to release: Dispose and the finalizer both route into an
 * empty Dispose(bool); the log entries are kept in memory for the designer's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    class NgsLogService :  INgsLogService, IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer is skipped, so Dispose(bool) runs once per
            // instance on that path.
            GC.SuppressFinalize(this);
        }

        ~NgsLogService()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool inDisposing)
        {
        }
        private readonly List<NgsLogging.LogFields> entries = new List<NgsLogging.LogFields>();

        public bool log(NgsLogging.LogLevel inLogLevel, NgsLogging.LogFields inLogThis)
        {
            inLogThis.lvl = (int)inLogLevel;
            inLogThis.logDateString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            entries.Add(inLogThis);
            return true;
        }

        public bool serverFileLog(NgsLogging.LogLevel inLogLevel, string message)
        {
            return log(inLogLevel, new NgsLogging.LogFields { subMod = "Server", message = message });
        }

        public NgsLogging.LogFields[] getLogMessages(string inMod, string inSubMod)
        {
            return entries.Where(e => e.mod == inMod && (inSubMod == null || e.subMod == inSubMod)).ToArray();
        }

        public NgsLogService()
        {
        }
    }
}
