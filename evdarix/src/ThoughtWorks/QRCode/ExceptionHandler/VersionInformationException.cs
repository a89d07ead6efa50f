/*
 * Declares exceptions for QR code version information; the derived one reports exactly the text
 * passed to its constructor.
 */
using System;
using System.Security.Permissions;

namespace ThoughtWorks.QRCode.ExceptionHandler
{
	[Serializable]
	public class VersionInformationException : System.ArgumentException
	{
		public VersionInformationException() {}
	}
	[Serializable]
	public class InvalidVersionInfoException : VersionInformationException
	{
		internal string message;

		/// <summary>
		/// The override ignores ArgumentException's default text.
		/// </summary>
		public override string Message { get { return message; } }
		public InvalidVersionInfoException(string message) 
		{ this.message = message; }
	}
}
