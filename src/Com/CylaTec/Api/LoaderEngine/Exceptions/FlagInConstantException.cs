/*
 * Thrown by RootSection.Parse when a constant set tag's value contains the flag separator.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
	internal class FlagInConstantException : Exception
	{
		internal FlagInConstantException()
		{
		}

		public override string Message
		{
			get
			{
				return "The template has a constant separator inside a flag separator";
			}
		}
	}
}
