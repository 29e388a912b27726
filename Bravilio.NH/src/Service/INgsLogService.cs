#region

using Bravilio.NH.Model;

#endregion

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service contract for sending/retrieving a logging service.
    /// The NgsLogging name will be mangled in the Service Reference
    /// per Microsoft's normalization routines. It creates a namespace
    /// (NgsLoggingServiceReference) that is different from the Model namespace
    /// that we're using. So, in the service reference call, we refer to the
    /// Bravilio.NH.Model.NgsLogging class.
    /// </summary>
    internal interface INgsLogService {
        /// <summary>
        /// Operation contract to log
        /// </summary>
        /// <param name="inLogLevel"></param>
        /// <param name="inLogThis"></param>
        /// <returns></returns>
        bool log(NgsLogging.LogLevel inLogLevel, NgsLogging.LogFields inLogThis);

        /// <summary>
        /// Operation contract to log on the server side
        /// </summary>
        /// <param name="inLogLevel"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        bool serverFileLog(NgsLogging.LogLevel inLogLevel, string message);

        /// <summary>
        /// Operation contract to fetch logging messages.
        /// </summary>
        /// <param name="inMod"></param>
        /// <param name="inSubMod"></param>
        /// <returns></returns>
        NgsLogging.LogFields[] getLogMessages(string inMod, string inSubMod);
    }
}
