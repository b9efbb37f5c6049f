/*
 * Section for a flag tag with a value part. DocumentLoader replaces it with Value if a
 * FlagOnSection with the same Name came earlier, and otherwise drops it.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
    class FlagOutSection : AbstractSection
    {
        string m_name;

        string m_value;

        internal FlagOutSection(string name, string value)
        {
            m_name = name;
            m_value = value;
        }

        internal string Name
        {
            get
            {
                return m_name;
            }
        }

        internal string Value
        {
            get
            {
                return m_value;
            }
        }
    }
}
