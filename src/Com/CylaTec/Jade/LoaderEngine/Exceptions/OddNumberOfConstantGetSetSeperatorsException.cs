/*
 * Raised when splitting text on the constant separator fails LinkSection's segment-count check;
 * its message is fixed.
 */
using System;
namespace Com.CylaTec.Jade.LoaderEngine.Exceptions
{
	internal class OddNumberOfConstantGetSetSeperatorsException : Exception
	{
		internal OddNumberOfConstantGetSetSeperatorsException() {}

		public override String Message
		{
			get { return Constant.EXCEPTION_ODD_NUMBER_OF_GET_SET_CONSTANT_SEPERATORS; }
		}
	}
}
