/*
 * Exception carrying only the fixed message Constant.EXCEPTION_TAG_NAME_EMPTY.
 */
using System;
namespace Com.CylaTec.Jade.ParserEngine.Exceptions
{
	internal class TagNameEmptyException : Exception
	{
		internal TagNameEmptyException() {}

		public override String Message
		{
			get { return Constant.EXCEPTION_TAG_NAME_EMPTY; }
		}
	}
}
