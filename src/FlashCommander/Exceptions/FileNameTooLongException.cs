using System;

namespace FlashCommander.Exceptions
{
	/// <summary>
	/// A card name over 46 characters; the Message is the name.
	/// </summary>
	public class FileNameTooLongException : ArgumentException
	{
		public FileNameTooLongException(string name) : base(name)
		{
		}
	}
}
