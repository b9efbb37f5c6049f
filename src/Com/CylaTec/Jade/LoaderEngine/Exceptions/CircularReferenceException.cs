/*
 * Exception raised when a template imports one of its own ancestors; its message is a fixed
 * constant.
 */
using System;
namespace Com.CylaTec.Jade.LoaderEngine.Exceptions
{
	internal class CircularReferenceException : Exception
	{
		internal CircularReferenceException() {}

		public override String Message
		{
			get { return Constant.EXCEPTION_SECTION_CIRCULAR_REFERENCE; }
		}
	}
}
