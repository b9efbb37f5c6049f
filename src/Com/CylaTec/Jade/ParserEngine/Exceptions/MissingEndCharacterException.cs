/*
 * Exception carrying only the fixed message Constant.EXCEPTION_MISSING_END_CHARACTER and no other
 * data.
 */
using System;
namespace Com.CylaTec.Jade.ParserEngine.Exceptions
{
	internal class MissingEndCharacterException : Exception
	{
		internal MissingEndCharacterException() {}

		public override String Message
		{
			get { return Constant.EXCEPTION_MISSING_END_CHARACTER; }
		}
	}
}
