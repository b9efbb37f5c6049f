/*
 * Assigns a constant in the shared context, replacing any earlier value, and produces no text;
 * only get sections written after it see the value.
 */
using System;
namespace Com.CylaTec.Jade.LoaderEngine.Section
{
	internal class ConstantSetSection : AbstractSection
	{
		private String m_name;
		private String m_value;

		internal ConstantSetSection(String name, String value)
		{
			m_name = name;
			m_value = value;
		}

		internal override void WriteToContext(LoaderContext context)
		{
			context.Constants[m_name] = m_value;
		}
	}
}
