/*
 * Supplies a logging service with nothing to release: Dispose and the finalizer both route into an
 * empty Dispose(bool), and each logging method throws NotImplementedException.
 */
using System;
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
        public bool log(NgsLogging.LogLevel inLogLevel, NgsLogging.LogFields inLogThis)
        {
            throw new NotImplementedException();
        }

        public bool serverFileLog(NgsLogging.LogLevel inLogLevel, string message)
        {
            throw new NotImplementedException();
        }

        public NgsLogging.LogFields[] getLogMessages(string inMod, string inSubMod)
        {
            throw new NotImplementedException();
        }

        public NgsLogService()
        {
        }
    }
}
