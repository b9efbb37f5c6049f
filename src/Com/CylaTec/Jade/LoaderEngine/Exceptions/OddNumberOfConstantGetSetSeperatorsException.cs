using System;
namespace Com.CylaTec.Jade.LoaderEngine.Exceptions
{
	internal class OddNumberOfConstantGetSetSeperatorsException : Exception
	{
		internal OddNumberOfConstantGetSetSeperatorsException() {}

		public override String Message
		{
			get { return "The section contains an odd number of constant seperators"; }
		}
	}
}
