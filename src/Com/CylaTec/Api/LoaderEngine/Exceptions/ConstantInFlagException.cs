/*
 * Thrown by RootSection.Parse when a flag get tag's value contains the constant separator.
 */
using System;

namespace Com.CylaTec.Api.LoaderEngine.Exceptions
{
	internal class ConstantInFlagException : Exception
	{
		internal ConstantInFlagException()
		{
		}

		public override string Message
		{
			get
			{
				return "The template has a flag separator inside a constant separator";
			}
		}
	}
}
