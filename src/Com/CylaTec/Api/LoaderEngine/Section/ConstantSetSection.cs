/*
 * Section recording a constant assignment. DocumentLoader stores Name to Value while scanning past
 * it, later ones overwriting earlier ones, and it contributes no text.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
    class ConstantSetSection : AbstractSection
    {
        private string m_name;

        private string m_value;

        internal ConstantSetSection(string name, string value)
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
