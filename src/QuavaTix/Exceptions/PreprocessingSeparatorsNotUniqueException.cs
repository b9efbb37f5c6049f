/*
 * Exception with a fixed message saying the preprocessing separators repeat; its internal
 * constructor limits creation to this assembly.
 */
using System;

namespace QuavaTix.Exceptions
{
	public class PreprocessingSeparatorsNotUniqueException : Exception
	{
		internal PreprocessingSeparatorsNotUniqueException()
		{
		}

		public override string Message
		{
			get
			{
				return "The preprocessing separators are not unique";
			}
		}
	}
}
