/*
 * Section for a constant tag without a value part. DocumentLoader replaces it with the constant's
 * value, or drops it.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
    class ConstantOutSection : AbstractSection
    {
        private string m_name;

        internal ConstantOutSection(string name)
        {
            m_name = name;
        }

        internal string Name
        {
            get
            {
                return m_name;
            }
        }
    }
}
