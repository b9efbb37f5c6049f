/*
 * Exception with a fixed message about invalid preprocessing separators; its internal constructor
 * limits creation to this assembly.
 */
using System;

namespace QuavaTix.Exceptions
{
	public class PreprocessingSeparatorsInvalidException : Exception
	{
		internal PreprocessingSeparatorsInvalidException()
		{
		}

		public override string Message
		{
			get
			{
				return "The preprocessing separators are invalid";
			}
		}
	}
}
