/*
 * Collects transfer messages as rows of a two-column DataTable, each row holding a message type
 * and the message text. It then writes either every message or only the error messages, one line
 * each, to a StreamWriter the caller supplies. The shared static noLog instance ignores every Add,
 * so code can pass it where no log is wanted. The two exception types mark a user cancelling one
 * transfer or all of them.
 */
using System;
using System.Data;
using System.IO;

using Zallenix.Core.Extensions;

namespace Zallenix.Transfer
{
    public class TransferLog
    {
        /// <summary>
        /// Aliases share their target's number, and later members count on from it: CONTEXTUAL 0,
        /// VALUEINSERT 1, VALUECHANGE 2, ERROR and Error 3, INFORMATION, INFO and Information 4,
        /// WARNING 5, NOTICE 6.
        /// </summary>
        public enum LogMessageType : int { CONTEXTUAL, VALUEINSERT, VALUECHANGE, ERROR, Error = ERROR, INFORMATION, INFO = INFORMATION, Information = INFORMATION, WARNING, NOTICE };
        public DataTable _messageTable;

        public static TransferLog noLog = new TransferLog();

        #region Constructor
        public TransferLog()
        {
            _messageTable = new DataTable("MESSAGELOG");
            DataColumn messageType = new DataColumn("MSGTYPE", typeof(System.String));
            _messageTable.Columns.Add(messageType);
            DataColumn messageData = new DataColumn("MSGENTRY", typeof(System.String));
            _messageTable.Columns.Add(messageData);

        } 
        #endregion

        public void Add(TransferLog.LogMessageType inMessageType, String inMessage)
        {
            // This is a reference comparison, so only the shared noLog object ignores messages;
            // any other log instance records them.
            if (this == noLog) 
            { return; }

            DataRow dtRow = _messageTable.NewRow();
            dtRow["MSGTYPE"] = TransferHelper.ConvertToInt(inMessageType);
            dtRow["MSGENTRY"] = inMessage.Left(100);
            _messageTable.Rows.Add(dtRow);
        }
        public void OutputToStream(StreamWriter inStream)
        {
            foreach (DataRow messageRow in _messageTable.Rows)
            {
                inStream.WriteLine(messageRow["MSGENTRY"].ToString());
            }
        }
        public void OutputErrorsToStream(StreamWriter inStream)
        {
            foreach (DataRow messageRow in _messageTable.Rows)
            {
                // Only rows whose stored type is ERROR's number are written; the type column holds
                // whatever ConvertToInt produced from the enum.
                if (TransferHelper.ConvertToInt(LogMessageType.ERROR) == TransferHelper.ConvertToInt(messageRow["MSGTYPE"]))
                {
                    inStream.WriteLine(messageRow["MSGENTRY"].ToString());
                }
            }
        }
    }
    public class TransferCancelException: Exception
    {
        public TransferCancelException() : base("Transfer aborted by user.") { }
    }
    /// <summary>
    /// This carries the same message as TransferCancelException, so callers can tell the two apart
    /// only by their type.
    /// </summary>
    public class TransferCancelAllException: Exception
    {
        public TransferCancelAllException() : base("Transfer aborted by user.") { }
    }
}
