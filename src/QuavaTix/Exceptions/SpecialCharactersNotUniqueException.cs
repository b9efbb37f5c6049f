/*
 * Exception with a fixed message about repeated special characters; its internal constructor
 * limits creation to this assembly.
 */
using System;

namespace QuavaTix.Exceptions
{
	public class SpecialCharactersNotUniqueException : Exception
	{
		internal SpecialCharactersNotUniqueException()
		{
		}

		public override string Message
		{
			get
			{
				return "The special characters are not unique";
			}
		}
	}
}
