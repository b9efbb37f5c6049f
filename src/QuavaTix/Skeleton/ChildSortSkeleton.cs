/*
 * Bundles a path, its name-type extenders and a comparison delegate into one object that serves as
 * both the path view and the comparer of a child sort.
 */
using QuavaTix.Interfaces.Sort;
using QuavaTix.Delegates;
using QuavaTix.Path;
using QuavaTix.Extender;

namespace QuavaTix.Skeleton
{
    class ChildSortSkeleton : ChildSortPathInterface, ChildSortInterface
    {
        AbstractPath m_path;
        NameTypeExtender[] m_nameTypeExtenders;
        ChildSortDelegate m_childSortDelegate;

        internal ChildSortSkeleton(AbstractPath path, NameTypeExtender[] nameTypeExtenders, ChildSortDelegate childSortDelegate)
        {
            m_path = path;
            m_nameTypeExtenders = nameTypeExtenders;
            m_childSortDelegate = childSortDelegate;
        }

        /// <summary>
        /// Passes the two value arrays straight to the delegate, so the sign convention and any
        /// null handling come from that delegate.
        /// </summary>
        public int Compare(object[] valuesOne, object[] valuesTwo)
        {
            return m_childSortDelegate(valuesOne, valuesTwo);
        }

        public AbstractPath Path
        {
            get
            {
                return m_path;
            }
        }

        /// <summary>
        /// Returns the array stored by the constructor, so any change made through it is seen by
        /// every user of this skeleton.
        /// </summary>
        public NameTypeExtender[] NameTypeExtenders
        {
            get
            {
                return m_nameTypeExtenders;
            }
        }
    }
}
