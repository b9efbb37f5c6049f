/*
 * Forward-only cursor over a list of strings. MoveNext advances and reports whether an element was
 * passed, and Section returns that element.
 */
using System;
using System.Collections.Generic;

namespace Com.CylaTec.Api.LoaderEngine
{
    class SectionReader
    {
        List<string> m_sections;

        int m_index;

        internal SectionReader(List<string> sections)
        {
            m_sections = sections;
        }

        internal bool MoveNext()
        {
            if (m_index >= m_sections.Count)
                return false;

            m_index++;
            return true;
        }

        internal string Section
        {
            get
            {
                // Valid only after a MoveNext that returned true.
                return m_sections[m_index - 1];
            }
        }
    }
}
