/*
 * Holds the registered customizations, one list per kind: pre, post and wildcard overrides,
 * conditional, output, outputs and observer functions, local and global formatters, and plain,
 * self and child sorts. It also holds a caching flag. Each list is created empty in the
 * constructor and is never replaced, because the fields are private and have no setters. Every
 * getter returns the live list itself, so registration code appends to it directly and readers see
 * the change at once. Nothing here checks for nulls, duplicates or order, so entries keep the
 * order in which callers added them.
 */
using System.Collections.Generic;

using QuavaTix.Interfaces.Formatter;
using QuavaTix.Interfaces.Function;
using QuavaTix.Interfaces.Override;
using QuavaTix.Interfaces.Sort;

namespace QuavaTix.Context
{
    /// <summary>
    /// Plain container with no validation and no locking. Whatever a caller adds to a returned list
    /// becomes part of this context's state.
    /// </summary>
    internal class ConfigurationContext
    {
        /// <summary>
        /// The override handlers are kept in three separately typed lists, so a consumer can fetch
        /// one kind without type tests.
        /// </summary>
        private List<PreOverridePathInterface> m_preOverridePathInterfaces;
        private List<PostOverridePathInterface> m_postOverridePathInterfaces;
        private List<WildcardOverridePathInterface> m_wildcardOverridePathInterfaces;
        /// <summary>
        /// One list for each function handler kind; the element interfaces differ, so they cannot
        /// share a list.
        /// </summary>
        private List<ConditionalFunctionPathInterface> m_conditionalFunctionPathInterfaces;
        private List<OutputFunctionPathInterface> m_outputFunctionPathInterfaces;
        private List<OutputsFunctionPathInterface> m_outputsFunctionPathInterfaces;
        private List<ObserverFunctionPathInterface> m_observerFunctionPathInterfaces;
        private List<LocalFormatterPathInterface> m_localFormatterPathInterfaces;
        private List<GlobalFormatterInterface> m_globalFormatterInterfaces;
        /// <summary>
        /// SortPathInterface entries compare wrapped nodes, as used by SortComparer.
        /// SelfSortPathInterface entries compare raw values filtered by their Type, as used by
        /// SelfSortComparer.
        /// </summary>
        private List<SortPathInterface> m_sortPathInterfaces;
        private List<SelfSortPathInterface> m_selfSortPathInterfaces;
        private List<ChildSortPathInterface> m_childSortPathInterfaces;
        /// <summary>
        /// Caching switch, read and written through Caching; nothing in this class reacts when it
        /// changes.
        /// </summary>
        private bool m_caching;

        internal
        ConfigurationContext()
        {
            // Every list exists from construction on, so no getter ever returns null.
            m_preOverridePathInterfaces = new List<PreOverridePathInterface>();
            m_postOverridePathInterfaces = new List<PostOverridePathInterface>();
            m_wildcardOverridePathInterfaces = new List<WildcardOverridePathInterface>();

            m_conditionalFunctionPathInterfaces = new List<ConditionalFunctionPathInterface>();
            m_outputFunctionPathInterfaces = new List<OutputFunctionPathInterface>();
            m_outputsFunctionPathInterfaces = new List<OutputsFunctionPathInterface>();
            m_observerFunctionPathInterfaces = new List<ObserverFunctionPathInterface>();

            m_localFormatterPathInterfaces = new List<LocalFormatterPathInterface>();
            m_globalFormatterInterfaces = new List<GlobalFormatterInterface>();

            m_sortPathInterfaces = new List<SortPathInterface>();
            m_selfSortPathInterfaces = new List<SelfSortPathInterface>();
            m_childSortPathInterfaces = new List<ChildSortPathInterface>();
            // Caching is on unless a caller turns it off.
            m_caching = true;
        }

        /// <summary>
        /// Returns the same list instance on every call; adding to it is how a pre-override is
        /// registered.
        /// </summary>
        public
        List<PreOverridePathInterface> PreOverridePathInterfaces
        {
            get
            {
                return m_preOverridePathInterfaces;
            }
        }

        public
        List<PostOverridePathInterface> PostOverridePathInterfaces
        {
            get
            {
                return m_postOverridePathInterfaces;
            }
        }

        public
        List<WildcardOverridePathInterface> WildcardOverridePathInterfaces
        {
            get
            {
                return m_wildcardOverridePathInterfaces;
            }
        }

        public
        List<ConditionalFunctionPathInterface> ConditionalFunctionPathInterfaces
        {
            get
            {
                return m_conditionalFunctionPathInterfaces;
            }
        }

        public
        List<OutputFunctionPathInterface> OutputFunctionPathInterfaces
        {
            get
            {
                return m_outputFunctionPathInterfaces;
            }
        }

        public
        List<OutputsFunctionPathInterface> OutputsFunctionPathInterfaces
        {
            get
            {
                return m_outputsFunctionPathInterfaces;
            }
        }

        public
        List<ObserverFunctionPathInterface> ObserverFunctionPathInterfaces
        {
            get
            {
                return m_observerFunctionPathInterfaces;
            }
        }

        public
        List<GlobalFormatterInterface> GlobalFormatterInterfaces
        {
            get
            {
                return m_globalFormatterInterfaces;
            }
        }

        public
        List<LocalFormatterPathInterface> LocalFormatterPathInterfaces
        {
            get
            {
                return m_localFormatterPathInterfaces;
            }
        }

        public
        List<SelfSortPathInterface> SelfSortPathInterfaces
        {
            get
            {
                return m_selfSortPathInterfaces;
            }
        }

        public
        List<SortPathInterface> SortPathInterfaces
        {
            get
            {
                return m_sortPathInterfaces;
            }
        }

        public
        List<ChildSortPathInterface> ChildSortPathInterfaces
        {
            get
            {
                return m_childSortPathInterfaces;
            }
        }

        /// <summary>
        /// May be changed at any time; the setter only stores the value.
        /// </summary>
        public
        bool Caching
        {
            get
            {
                return m_caching;
            }
            set
            {
                m_caching = value;
            }
        }
    }
}
