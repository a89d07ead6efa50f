/*
 * Argument exception whose Message returns the text its constructor stored, not the base class
 * message.
 */
using System;

namespace ThoughtWorks.QRCode.ExceptionHandler
{
	[Serializable]
	public class DecodingFailedException : ArgumentException
	{
		internal string message;
		public override string Message { get { return message; } }

		public DecodingFailedException(string message)
		{
			this.message = message;
		}
	}
}
