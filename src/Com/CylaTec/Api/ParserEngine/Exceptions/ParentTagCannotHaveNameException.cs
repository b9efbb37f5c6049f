using System;

namespace Com.CylaTec.Api.ParserEngine.Exceptions
{	
	class ParentTagCannotHaveNameException : System.Exception
	{
		internal ParentTagCannotHaveNameException() :
			base() {}
	
		public override string Message
		{
			get
			{
				return "The parent tag cannot have a name";
			}
		}
	}
}
