/*
 * Represents one value that a parent's data holds under a name. The parent builds it in
 * FetchChildData with the shared sibling count, then sets its 1-based position once sorting is
 * done. The overridden ResolveChildData uses reflection on the wrapped value to produce the next
 * level of children.
 */
using QuavaTix.Context;
using Com.CylaTec.Api.DataEngine;
using System.Collections.Generic;

namespace QuavaTix.Data {
    /// <summary>
    /// Automatically derive child data from root/child data by type
    /// of data.
    /// </summary>
    class ChildData : AbstractData {
        string m_name;
        object m_value;
        /// <summary>
        /// Stays 0 until AssignPosition runs; after sorting, the parent sets it to the index plus
        /// 1, so three siblings get 1, 2 and 3.
        /// </summary>
        int m_position;
        /// <summary>
        /// Number of sibling values under the same name, taken from the parent's list count; each
        /// of three siblings stores 3.
        /// </summary>
        int m_length;

        internal ChildData(
                ReflectionCache reflectionCache,
                ConfigurationContext configurationContext,
                AbstractData parent,
                string name,
                object value,
                int length)
                : base(reflectionCache, configurationContext, parent) {
            m_name = name;
            m_value = value;
            m_length = length;
        }

        /// <summary>
        /// ChildReflection.Translate picks the named child of the wrapped value, and
        /// SelfReflection.Translate turns that child into a sequence. Its items are appended in
        /// order, so an empty sequence adds no children.
        /// </summary>
        protected override void ResolveChildData(
                List<object> values,
                string name) {
            object childValue = ChildReflection.Translate(
                ReflectionCache,
                m_value,
                name);
            IEnumerator<object> affectedChildValues =
                SelfReflection.Translate(
                    ReflectionCache,
                    childValue);
            while(affectedChildValues.MoveNext()) {
                values.Add(affectedChildValues.Current);
            }
        }

        /// <summary>
        /// Every sibling shares this name, and path matching compares it while walking up the
        /// parent chain.
        /// </summary>
        protected override string Name {
            get {
                return m_name;
            }
        }

        internal override object RawValue {
            get {
                return m_value;
            }
        }

        internal override int Length {
            get {
                return m_length;
            }
        }

        internal override int Position {
            get {
                return m_position;
            }
        }

        protected override void AssignPosition(int position) {
            m_position = position;
        }
    }

}
