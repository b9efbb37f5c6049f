/*
 * Section that turns a flag on. DocumentLoader collects its Name while scanning and emits no text
 * for it.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
    class FlagOnSection : AbstractSection
    {
        private string m_name;

        internal FlagOnSection(string name)
        {
            m_name = name;
        }

        public string Name
        {
            get
            {
                return m_name;
            }
        }
    }
}
