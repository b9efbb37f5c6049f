/*
 * Pairs a path with an observer delegate. During FetchChildData, each skeleton whose path matches
 * the requested child is invoked after the output functions and before the wildcard overrides. It
 * gets only the node extender and no value list, so it adds no child values directly.
 */
using QuavaTix.Path;

using I = QuavaTix.Interfaces.Function;
using D = QuavaTix.Delegates;

namespace QuavaTix.Skeleton {
    /// <summary>
    /// Binds an observer function delegate to a path.
    /// </summary>
    class ObserverFunctionSkeleton : I.ObserverFunctionPathInterface, I.ObserverFunctionInterface {
        AbstractPath m_path;

        D.ObserverFunctionDelegate m_observerFunctionDelegate;

        internal ObserverFunctionSkeleton(
                AbstractPath path,
                D.ObserverFunctionDelegate observerFunctionDelegate) {
            m_path = path;
            m_observerFunctionDelegate = observerFunctionDelegate;
        }

        public void Invoke(Extender.NodeExtender nodeExtender) {
            m_observerFunctionDelegate(nodeExtender);
        }

        public AbstractPath Path {
            get {
                return m_path;
            }
        }
    }

}
