/*
 * Filters messages by a cut-off level and forwards them to the registered INgsLogService, and
 * reads stored messages back. The static level starts at INIT, and the first logMsg call loads it
 * from the "LogLevel" user setting through setDBloglevel. All calls resolve their services through
 * ServiceLocator, so those services must be registered before the first call.
 */
using GalaSoft.MvvmLight.Ioc;
using System;
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Bravilio.NH.Service;

namespace Bravilio.NH.Model {
  internal static class NgsLogging {
    public static LogLevel _s_DBlevel = LogLevel.INIT;

    // needs to be called only after DAL has been initialized. Logging prior to this
    // might fail. Also need to update this on every login.
    public static void setDBloglevel() {
      string logLevel = ServiceLocator.Current.GetInstance<IUserSettingsService>().GetUserSetting( "ALL", "NGS", "LogLevel" );
      // A missing or empty setting falls back to ERROR, and the level is assigned before logMsg so
      // that call does not re-enter setDBloglevel.
      if( logLevel == null || logLevel.Length == 0 ) {
        _s_DBlevel = LogLevel.ERROR;
        logMsg( _s_DBlevel, "NgsLogging", "Database setting for logging level does not exist. Forcing to 'ERROR'." );
      } else {
        try {
          // Enum.Parse is case-sensitive here, so "warn" drops to ERROR, while a numeric string
          // such as "4" parses to WARN.
          _s_DBlevel = (NgsLogging.LogLevel) Enum.Parse( typeof( NgsLogging.LogLevel ), logLevel );
        } catch( Exception ) {
          _s_DBlevel = LogLevel.ERROR;
          logMsg( _s_DBlevel, "NgsLogging", "Database setting for log level " + logLevel + " is unknown. Forcing to 'ERROR'. Known values are SEVERE, ERROR, WARN, INFO, DEBUG." );
        }
      }
    }

    public class LogFields {
      public string mod = "NGS";
      public int lvl;
      public string subMod;
      public string message;
      public string logDateString;
    }

    public enum LogLevel {
      // do not change the order of these
      UNHANDLED = 1,
      SEVERE,
      ERROR,
      WARN,
      INFO,
      DEBUG,
      INIT
    }
    public static bool logMsg( LogLevel inLogLevel, string inSubMod, string inMsg ) {
      if( _s_DBlevel == LogLevel.INIT ) {
        NgsLogging.setDBloglevel();
      }
      // Lower numbers are more severe: with the cut-off at WARN (4), ERROR (3) is logged and DEBUG
      // (6) is dropped but still returns true.
      if( inLogLevel > _s_DBlevel ) {
        return true;
      }
      LogFields lf = new LogFields { lvl = (int) inLogLevel, subMod = inSubMod, message = inMsg };
      return ServiceLocator.Current.GetInstance<INgsLogService>().log( inLogLevel, lf );
    }

    public static LogFields[] getNgsLoggedItems( string inSubMod ) {
      return ServiceLocator.Current.GetInstance<INgsLogService>().getLogMessages( "NGS", inSubMod );
    }

    public static LogFields[] getLoggedItems( string inMod, string inSubMod ) {
      return ServiceLocator.Current.GetInstance<INgsLogService>().getLogMessages( inMod, inSubMod );
    }
  }
}
