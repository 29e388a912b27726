/*
 * Carries a command string and a message type string, both settable, with no checks on either
 * value.
 */
using System;

namespace Zallenix.Core.RemoteDatabaseLocator
{
    public class SvcMessage
    {
        private String _command;
        private String _msgtype;

        public String Command
        {
            get { return _command; }
            set { _command = value; }
        }
        public String messageType
        {
            get { return _msgtype; }
            set { _msgtype = value; }
        }
    }
}
