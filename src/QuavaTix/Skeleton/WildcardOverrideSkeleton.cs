/*
 * Pairs a path with a wildcard override delegate. Its path is matched against the data doing the
 * fetch, using DoesSelfPathMatch, not against the requested child name. It therefore fires for
 * every name fetched beneath that data.
 */
using QuavaTix.Path;
using System.Collections.Generic;

using I = QuavaTix.Interfaces.Override;
using D = QuavaTix.Delegates;

namespace QuavaTix.Skeleton {
    /// <summary>
    /// Binds a wildcard override delegate to a path.
    /// </summary>
    class WildcardOverrideSkeleton : I.WildcardOverridePathInterface, I.WildcardOverrideInterface {
        AbstractPath m_path;

        D.WildcardOverrideDelegate m_wildcardOverrideDelegate;

        internal WildcardOverrideSkeleton(
                AbstractPath path,
                D.WildcardOverrideDelegate wildcardOverrideDelegate) {
            m_path = path;
            m_wildcardOverrideDelegate = wildcardOverrideDelegate;
        }

        public AbstractPath Path {
            get {
                return m_path;
            }
        }

        /// <summary>
        /// Gets the live value list after all other overrides and functions have run and before
        /// wrapping into ChildData, so edits made here decide the children.
        /// </summary>
        public void Invoke(Extender.NodeExtender nodeExtender, string name, List<object> values) {
            m_wildcardOverrideDelegate(nodeExtender, name, values);
        }
    }

}
