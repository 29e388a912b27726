/*
 * Message-only exception, thrown when a file logger has no file name set.
 */
using System;

namespace Zallenix.Logging
{
public class LoggingException : Exception
{
    public LoggingException(string message) : base(message) {}
}
}
