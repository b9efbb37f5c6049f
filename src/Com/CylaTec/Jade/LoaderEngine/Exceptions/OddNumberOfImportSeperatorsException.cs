using System;
namespace Com.CylaTec.Jade.LoaderEngine.Exceptions
{
	internal class OddNumberOfImportSeperatorsException : Exception
	{
		internal OddNumberOfImportSeperatorsException() {}

		public override String Message
		{
			get { return "The section contains an odd number of import seperators"; }
		}
	}
}
