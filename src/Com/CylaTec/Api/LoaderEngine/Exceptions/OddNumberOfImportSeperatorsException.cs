/*
 * Thrown by RootSection's constructor when the import separators in a template are not paired.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
	internal class OddNumberOfImportSeperatorsException : Exception
	{
		internal OddNumberOfImportSeperatorsException()
		{
		}

		public override string Message
		{
			get
			{
				return "The template contains an odd number of import seperators";
			}
		}
	}
}
