/*
 * Appends a constant's current value. A name not yet set when this section is written adds nothing
 * and raises no error.
 */
using System;
namespace Com.CylaTec.Jade.LoaderEngine.Section
{
	internal class ConstantGetSection : AbstractSection
	{
		private String m_name;

		internal ConstantGetSection(String name)
		{
			m_name = name;
		}

		internal override void WriteToContext(LoaderContext context)
		{
			if (!context.Constants.ContainsKey(m_name))
			{
				return;
			}
			context.StringBuilder.Append(context.Constants[m_name]);
		}
	}
}
