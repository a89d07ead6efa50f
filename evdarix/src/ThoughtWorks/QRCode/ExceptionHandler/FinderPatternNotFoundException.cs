/*
 * Exception whose Message property returns the text given to its constructor, held in an internal
 * field.
 */
using System;

namespace ThoughtWorks.QRCode.ExceptionHandler
{

	[Serializable]
	public class FinderPatternNotFoundException : System.Exception
	{
		public override string Message
		{
			get
			{
				return message;
			}
		}
		
		internal string message;
		
		public FinderPatternNotFoundException(string message)
		{
			this.message = message;
		}
	}
}
