/*
 * Stack of named readers that yields the sections of nested templates as one stream. The top
 * reader is read until exhausted, then popped, so reading resumes in the reader beneath.
 * DocumentLoader pushes one reader per import. The names on the stack form the current import
 * chain, which is used to detect cycles.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.CylaTec.Api.LoaderEngine
{
    class SectionReaders
    {
        Stack<NamedSectionReader> m_namedSectionReaders;

        internal SectionReaders()
        {
            m_namedSectionReaders = new Stack<NamedSectionReader>();
        }

        internal void Add(string name, SectionReader sectionReader)
        {
            m_namedSectionReaders.Push(new NamedSectionReader(name, sectionReader));
        }

        /// <summary>
        /// Searches every reader still on the stack, including the one being read.
        /// </summary>
        internal bool ContainsName(string name)
        {
            return m_namedSectionReaders.Count((value) => value.Name == name) != 0;
        }

        internal bool MoveNext()
        {
            while (m_namedSectionReaders.Count != 0)
            {
                SectionReader top = m_namedSectionReaders.Peek().SectionReader;

                if (top.MoveNext())
                    return true;

                // A reader is popped only once it reports no more sections, so its name stays
                // visible until its last section has been passed.
                m_namedSectionReaders.Pop();
            }

            return false;
        }

        /// <summary>
        /// Reads from the top reader; valid only after MoveNext returned true.
        /// </summary>
        internal string Section
        {
            get
            {
                return m_namedSectionReaders.Peek().
                    SectionReader.Section;
            }
        }

        internal class NamedSectionReader
        {
            string m_name;

            SectionReader m_sectionReader;

            internal NamedSectionReader(string name, SectionReader sectionReader)
            {
                m_name = name;
                m_sectionReader = sectionReader;
            }

            internal string Name
            {
                get
                {
                    return m_name;
                }
            }

            internal SectionReader SectionReader
            {
                get
                {
                    return m_sectionReader;
                }
            }
        }
    }
}
