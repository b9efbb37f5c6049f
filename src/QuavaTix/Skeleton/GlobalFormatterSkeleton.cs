/*
 * Pairs a value type with a formatter delegate. AbstractData.FetchValue tries global formatters in
 * order, after the local ones. The first one whose Type the raw value is an instance of produces
 * the text.
 */
using System;

using I = QuavaTix.Interfaces.Formatter;
using D = QuavaTix.Delegates;

namespace QuavaTix.Skeleton {

    /// <summary>
    /// Binds a formatter delegate to the type of value it formats.
    /// </summary>
    class GlobalFormatterSkeleton : I.GlobalFormatterInterface {
        Type m_type;

        D.FormatterDelegate m_formatterDelegate;

        internal GlobalFormatterSkeleton(
                Type type,
                D.FormatterDelegate formatterDelegate) {
            m_type = type;
            m_formatterDelegate = formatterDelegate;
        }

        /// <summary>
        /// FetchValue returns null before reaching any formatter, so this is never called with null
        /// from there.
        /// </summary>
        public string Invoke(object value) {
            return m_formatterDelegate(value);
        }

        public Type Type {
            get {
                return m_type;
            }
        }
    }

}
