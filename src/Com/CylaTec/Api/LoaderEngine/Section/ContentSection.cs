/*
 * Plain text between separators. DocumentLoader appends its Value to the output or to a pending
 * tag's name.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
    class ContentSection : AbstractSection
    {
        string m_value;

        internal ContentSection(string value)
        {
            m_value = value;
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
