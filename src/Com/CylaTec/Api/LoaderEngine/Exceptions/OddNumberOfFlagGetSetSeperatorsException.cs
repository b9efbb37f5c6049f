/*
 * Thrown by RootSection.Parse when an opening flag separator has no closing separator after it.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
	internal class OddNumberOfFlagGetSetSeperatorsException : Exception
	{
		internal OddNumberOfFlagGetSetSeperatorsException()
		{
		}

		public override string Message
		{
			get
			{
				return "The template contains an odd number of flag seperators";
			}
		}
	}
}
