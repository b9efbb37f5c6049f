using System;
namespace Com.CylaTec.Jade.ParserEngine.Exceptions
{
	internal class TagNameEmptyException : Exception
	{
		internal TagNameEmptyException() {}

		public override String Message
		{
			get { return "The tag name is empty"; }
		}
	}
}
