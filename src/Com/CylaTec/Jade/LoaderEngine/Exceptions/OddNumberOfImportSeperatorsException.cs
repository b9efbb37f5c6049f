/*
 * Raised when the split on the import separator fails LinkSection's segment-count check; its
 * message is a fixed constant.
 */
using System;
namespace Com.CylaTec.Jade.LoaderEngine.Exceptions
{
	internal class OddNumberOfImportSeperatorsException : Exception
	{
		internal OddNumberOfImportSeperatorsException() {}

		public override String Message
		{
			get { return Constant.EXCEPTION_ODD_NUMBER_OF_GET_SET_IMPORT_SEPERATORS; }
		}
	}
}
