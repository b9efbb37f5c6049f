/*
 * Thrown by ParentTagState when an ordinary character follows parent characters; Message returns
 * constant text.
 */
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
				return Constant.EXCEPTION_PARENT_TAG_CANNOT_HAVE_NAME;
			}
		}
	}
}
