/*
 * Orders data items through a chain of node-level sort handlers. Each data item is wrapped in a
 * NodeExtender and passed to the handler. A non-equal answer is final; a tie goes to the
 * successor, and without one the result is COMPARE_EQUAL.
 */
using System.Collections;
using System.Collections.Generic;

using QuavaTix.Extender;
using QuavaTix.Interfaces.Sort;

namespace QuavaTix.Data.Comparer
{
    internal class SortComparer : IComparer<AbstractData>
    {
        private SortPathInterface m_sortPathInterface;
        private SortComparer m_successor;

        internal
        SortComparer(SortPathInterface sortPathInterface)
        {
            m_sortPathInterface = sortPathInterface;
        }

        internal
        SortComparer Successor
        {
            set
            {
                m_successor = value;
            }
        }

        public
        int Compare(AbstractData dataOne, AbstractData dataTwo)
        {
            // Fresh NodeExtender wrappers are built on every comparison, and a sort calls this
            // many times.
            int result = m_sortPathInterface.Compare(new NodeExtender(dataOne), new NodeExtender(dataTwo));

            if (result != Constant.COMPARE_EQUAL) return result;

            if (m_successor != null) return m_successor.Compare(dataOne, dataTwo);

            return Constant.COMPARE_EQUAL;
        }
    }
}
