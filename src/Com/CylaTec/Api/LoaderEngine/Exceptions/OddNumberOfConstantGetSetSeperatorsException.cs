/*
 * Thrown by RootSection.Parse when an opening constant separator has no closing separator after
 * it.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
	internal class OddNumberOfConstantGetSetSeperatorsException : Exception
	{
		internal OddNumberOfConstantGetSetSeperatorsException()
		{
		}

		public override string Message
		{
			get
			{
				return "The template contains an odd number of constant seperators";
			}
		}
	}
}
