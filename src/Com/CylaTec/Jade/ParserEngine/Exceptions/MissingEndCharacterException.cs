using System;
namespace Com.CylaTec.Jade.ParserEngine.Exceptions
{
	internal class MissingEndCharacterException : Exception
	{
		internal MissingEndCharacterException() {}

		public override String Message
		{
			get { return "The document is missing an end character"; }
		}
	}
}
