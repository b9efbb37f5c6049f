/*
 * Adapts a value comparison delegate to the self-sort interfaces. SelfSortComparer reads Type to
 * decide whether the handler applies, and calls Compare only when both raw values are instances of
 * it.
 */
using System;

using QuavaTix.Delegates;
using QuavaTix.Interfaces.Sort;
using QuavaTix.Path;

namespace QuavaTix.Skeleton
{
    internal class SelfSortSkeleton : SelfSortPathInterface, SelfSortInterface
    {
        private AbstractPath m_path;
        private Type m_type;
        private SelfSortDelegate m_selfSortDelegate;

        internal
        SelfSortSkeleton(AbstractPath path, Type type, SelfSortDelegate selfSortDelegate)
        {
            m_path = path;
            m_type = type;
            m_selfSortDelegate = selfSortDelegate;
        }

        public
        AbstractPath Path
        {
            get { return m_path; }
        }

        public
        Type Type
        {
            get { return m_type; }
        }

        /// <summary>
        /// The delegate's integer is returned as is; SelfSortComparer tests it against
        /// COMPARE_EQUAL to decide whether to consult the next link.
        /// </summary>
        public
        int Compare(object valueOne, object valueTwo)
        {
            return m_selfSortDelegate.Invoke(valueOne, valueTwo);
        }
    }
}
