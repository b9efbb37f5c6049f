/*
 * Literal template text between separators, appended to the output unchanged.
 */
using System;
namespace Com.CylaTec.Jade.LoaderEngine.Section
{
	internal class ContentSection : AbstractSection
	{
		private String m_content;

		internal ContentSection(String content)
		{
			m_content = content;
		}

		internal override void WriteToContext(LoaderContext context)
		{
			context.StringBuilder.Append(m_content);
		}
	}
}
