using System;

namespace Zallenix.Transfer
{
	/// <summary>
	/// A transfer failure whose message is meant for the user; ShowUserFriendlyException shows it
	/// in a plain message box instead of the error report.
	/// </summary>
	public class TransferUserException : Exception
	{
		public TransferUserException(string inMessage) : base(inMessage) { }
	}
}
