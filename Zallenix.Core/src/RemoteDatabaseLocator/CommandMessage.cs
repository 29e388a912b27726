/*
 * Carries the return code the service sends back for a command.
 */
namespace Zallenix.Core.RemoteDatabaseLocator
{
	public class CommandMessage : SvcMessage
	{
		private string _returnCode;
		public string ReturnCode {
			get { return _returnCode; }
			set { _returnCode = value; }
		}
	}
}
