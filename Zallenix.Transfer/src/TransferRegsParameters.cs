/*
 * Extends TransferParameters with a patch flag and a log writer, both plain get/set properties
 * over protected fields that subclasses can also reach directly.
 */
using System;
using System.IO;

using Boolean = System.Boolean;
using StreamWriter = System.IO.StreamWriter;
namespace Zallenix.Transfer
{
    public class TransferRegsParameters : TransferParameters
    {
        protected Boolean _patchRegs;
        protected StreamWriter _logFile;
        public Boolean Patch
        {
            get { return _patchRegs; }
            set { _patchRegs = value; }
        }
        public StreamWriter LogFile
        {
            get { return _logFile; }
            set { _logFile = value; }
        }
    }
}
