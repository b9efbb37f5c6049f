/*
 * Converts a non-null value to text, rejecting objects whose ToString still returns the type's
 * full name, which is the Object default.
 */
using Com.CylaTec.Jade.DataEngine.Exceptions;
using System;
namespace Com.CylaTec.Jade.DataEngine
{
	internal static class ValueReflection
	{
		public static string Translate(object input)
		{
			String value = input.ToString();
			if (value == input.GetType().FullName)
			{
				throw new ObjectToStringInvalidException(value);
			}
			return value;
		}
	}
}
