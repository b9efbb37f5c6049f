/*
 * Appends its value only if its name is already in the context's flag list when it writes, so only
 * flags set earlier in the section order count.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
	internal class FlagGetSection : AbstractSection
	{
		private string m_name;
		private string m_value;

		internal FlagGetSection(string name, string value)
		{
			m_name = name;
			m_value = value;
		}

		internal override void WriteToContext(LoaderContext context)
		{
			if (!context.Flags.Contains(m_name))
				return;

			context.StringBuilder.Append(m_value);
		}
	}
}
