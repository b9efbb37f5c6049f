/*
 * Adapts a node comparison delegate to the sort interfaces. SortComparer calls Compare with
 * freshly wrapped data items and treats COMPARE_EQUAL as a tie.
 */
using QuavaTix.Delegates;
using QuavaTix.Extender;
using QuavaTix.Interfaces.Sort;
using QuavaTix.Path;

namespace QuavaTix.Skeleton
{
    internal class SortSkeleton : SortPathInterface, SortInterface
    {
        private AbstractPath m_path;
        private SortDelegate m_sortDelegate;

        internal
        SortSkeleton(AbstractPath path, SortDelegate sortDelegate)
        {
            m_path = path;
            m_sortDelegate = sortDelegate;
        }

        public
        AbstractPath Path
        {
            get { return m_path; }
        }

        public
        int Compare(NodeExtender valueOne, NodeExtender valueTwo)
        {
            return m_sortDelegate.Invoke(valueOne, valueTwo);
        }
    }
}
