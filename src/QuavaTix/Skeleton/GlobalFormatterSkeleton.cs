using System;

using I = QuavaTix.Interfaces.Formatter;
using D = QuavaTix.Delegates;

namespace QuavaTix.Skeleton {

    /// <summary>
    /// Folder grouping that defines the interfaces which are
    /// referenced by full inheritance, and the objects which are
    /// referenced by composition.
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
