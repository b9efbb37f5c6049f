/*
 * Adapts a formatter delegate to the formatter interfaces, pairing it with a path and a target
 * type. Invoke forwards the value to the delegate and returns its string unchanged.
 */
using System;

using QuavaTix.Delegates;
using QuavaTix.Interfaces.Formatter;
using QuavaTix.Path;

namespace QuavaTix.Skeleton
{
    internal class LocalFormatterSkeleton : LocalFormatterPathInterface, LocalFormatterInterface
    {
        private AbstractPath m_path;
        private Type m_type;
        private FormatterDelegate m_formatterDelegate;

        internal
        LocalFormatterSkeleton(AbstractPath path, Type type, FormatterDelegate formatterDelegate)
        {
            m_path = path;
            m_type = type;
            m_formatterDelegate = formatterDelegate;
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
        /// No type check happens here; any filtering by Type must occur before this call.
        /// </summary>
        public
        string Invoke(object value)
        {
            return m_formatterDelegate.Invoke(value);
        }
    }
}
