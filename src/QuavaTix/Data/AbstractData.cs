using QuavaTix.Data.Comparer;
using QuavaTix.Exceptions;
using QuavaTix.Extender;
using QuavaTix.Node;
using QuavaTix.Path;
using Com.CylaTec.Api.DataEngine;
using QuavaTix.Context;
using QuavaTix.Skeleton;
using System;
using System.Collections.Generic;
using System.Linq;

using I = QuavaTix.Interfaces;

namespace QuavaTix.Data {

    /// <summary>
    /// The data a template reads: the root, or an item of a name
    /// with its child items.
    /// </summary>
    /// <remarks>
    /// Because data may be arbitrarily deep, it can not be
    /// serialized. The consequence is that caching must be
    /// performed upon request instead of initially with
    /// configuration.
    /// </remarks>
    abstract class AbstractData {
        private ReflectionCache m_reflectionCache;
        private ConfigurationContext m_configurationContext;
        private AbstractData m_parent;
        /// <summary>
        /// Child lists keyed by child name. Filled only when caching is on, and then the callbacks
        /// and sorting for a name run once per data object.
        /// </summary>
        private Dictionary<string, List<AbstractData>> m_cachedChildData;
        /// <summary>
        /// A null here means nothing is cached yet. A value that formats to null is fetched again
        /// on every read.
        /// </summary>
        private string m_cachedValue;

        protected abstract void ResolveChildData(
            List<object> values,
            string name);

        protected abstract string Name { get; }

        internal abstract object RawValue { get; }

        internal abstract int Length { get; }

        internal abstract int Position { get; }

        protected abstract void AssignPosition(int position);

        internal AbstractData(
                ReflectionCache reflectionCache,
                ConfigurationContext configurationContext,
                AbstractData parent) {
            m_reflectionCache = reflectionCache;
            m_configurationContext = configurationContext;
            m_parent = parent;
            m_cachedChildData = new Dictionary<string, List<AbstractData>>();
        }

        internal ReflectionCache ReflectionCache {
            get {
                return m_reflectionCache;
            }
        }

        /// <summary>
        /// Builds the children for one name in a fixed order: resolve (or pre override), then post
        /// overrides, conditionals, outputs, observers and wildcard overrides, then the three sort
        /// passes, then 1-based positions. Moving a step changes what later steps see in the list.
        /// </summary>
        internal IEnumerator<AbstractData> FetchChildData(string name) {
            // A cache hit returns the stored list as is. No callback runs again, and positions
            // stay as first assigned.
            if(m_configurationContext.Caching && m_cachedChildData.ContainsKey(name)) {
                return m_cachedChildData[name].GetEnumerator();
            }

            List<object> values = new List<object>();

            // let the pre override callbacks initialize the list of child
            // objects by name otherwise the default will traverse concrete
            // objects by name in order to initialize the list of child objects
            // by name; short circuit the execution of any remaining matching
            // pre override callbacks

            NodeExtender nodeExtender = new NodeExtender(this);
            // Only the first matching pre override runs. A match replaces default resolution even
            // when it returns null, which leaves the list empty.
            bool anyPreOverride = false;
            foreach(I.Override.PreOverridePathInterface pathInterface in
                    m_configurationContext.PreOverridePathInterfaces) {
                if(DoesChildPathMatch(name, pathInterface.Path)) {
                    anyPreOverride = true;
                    object[] childValues = pathInterface.Invoke(nodeExtender);
                    if(childValues != null) {
                        foreach(object value in childValues) {
                            values.Add(value);
                        }
                    }
                    break;
                }
            }
            if(!anyPreOverride) {
                ResolveChildData(values, name);
            }

            // resolve post overrides, conditional functions, output functions,
            // outputs functions, observer functions and wildcard overrides,
            // using the list of child objects by name; apply all matching
            // callbacks rather than short circuiting the execution of remaining
            // callbacks, with the assumption that multiple override/functions
            // rather than a single override/function were intended for the
            // same condition

            foreach(I.Override.PostOverridePathInterface pathInterface in
                    m_configurationContext.PostOverridePathInterfaces) {
                if(DoesChildPathMatch(name, pathInterface.Path)) {
                    pathInterface.Invoke(nodeExtender, values);
                }
            }

            foreach(I.Function.ConditionalFunctionPathInterface pathInterface in
                    m_configurationContext.ConditionalFunctionPathInterfaces) {
                if(DoesChildPathMatch(name, pathInterface.Path)) {
                    if(pathInterface.Invoke(nodeExtender)) {
                        // Each true condition adds one empty string placeholder. Two matching true
                        // conditionals give two children.
                        values.Add(String.Empty);
                    }
                }
            }

            foreach(I.Function.OutputFunctionPathInterface pathInterface in
                    m_configurationContext.OutputFunctionPathInterfaces) {
                if(DoesChildPathMatch(name, pathInterface.Path)) {
                    string value = pathInterface.Invoke(nodeExtender);
                    if(value != null) {
                        // A null output adds no child.
                        values.Add(ValueReflection.Translate(value));
                    }
                }
            }

            foreach(I.Function.OutputsFunctionPathInterface pathInterface in
                    m_configurationContext.OutputsFunctionPathInterfaces) {
                if(DoesChildPathMatch(name, pathInterface.Path)) {
                    string[] newValues = pathInterface.Invoke(nodeExtender);
                    if(newValues != null) {
                        foreach(string value in newValues) {
                            values.Add(ValueReflection.Translate(value));
                        }
                    }
                }
            }

            // Observers run after the values are built and are not given the list, so they cannot
            // add or change children.
            foreach(I.Function.ObserverFunctionPathInterface pathInterface in
                    m_configurationContext.ObserverFunctionPathInterfaces) {
                if(DoesChildPathMatch(name, pathInterface.Path)) {
                    pathInterface.Invoke(nodeExtender);
                }
            }

            foreach(I.Override.WildcardOverridePathInterface pathInterface in
                    m_configurationContext.WildcardOverridePathInterfaces) {
                // Matched on this data's own path rather than the child name. Each match gets the
                // requested name and the finished list, so one override can act on every name
                // fetched under this data.
                if(DoesSelfPathMatch(pathInterface.Path)) {
                    pathInterface.Invoke(nodeExtender, name, values);
                }
            }

            // wrap the list of child objects by name in a new list of
            // child data by name that behaves as a list of child objects
            // by part name

            List<AbstractData> newChildData = new List<AbstractData>();
            // Every child gets the same length, the final value count. Sorting never changes it.
            foreach(object childValue in values) {
                newChildData.Add(new ChildData(
                    m_reflectionCache,
                    m_configurationContext,
                    this,
                    name,
                    childValue,
                    values.Count));
            }

            // build a chain of sort comparators applicable to the list of
            // child objects by part name

            List<SortComparer> sortComparers =
                new List<SortComparer>();
            {
                foreach(I.Sort.SortPathInterface pathInterface in
                        m_configurationContext.SortPathInterfaces) {
                    if(DoesChildPathMatch(name, pathInterface.Path)) {
                        sortComparers.Add(
                            new SortComparer(
                                pathInterface));
                    }
                }
            }
            // The three passes sort one after another. List.Sort is not stable, so a later pass
            // need not keep the order an earlier pass gave to equal items.
            if(sortComparers.Count > 0) {
                // sort the list of child objects by part name using the list
                // sort comparator chain
                newChildData.Sort(ChainSortComparer(sortComparers));
            }

            // build a chain of self sort comparators applicable to the list
            // of child objects by part name

            List<SelfSortComparer> selfSortComparers =
                new List<SelfSortComparer>();
            {
                foreach(I.Sort.SelfSortPathInterface pathInterface in
                        m_configurationContext.SelfSortPathInterfaces) {
                    if(DoesChildPathMatch(name, pathInterface.Path)) {
                        selfSortComparers.Add(
                            new SelfSortComparer(
                                pathInterface));
                    }
                }
            }
            if(selfSortComparers.Count > 0) {
                // sort the list of child objects by part name using the list
                // self sort comparator chain
                newChildData.Sort(ChainSelfSortComparer(selfSortComparers));
            }

            // build a chain of child sort comparators applicable to the list
            // of child objects by part name

            List<ChildSortComparer> childSortComparers =
                new List<ChildSortComparer>();
            {
                foreach(I.Sort.ChildSortPathInterface pathInterface in
                        m_configurationContext.ChildSortPathInterfaces) {
                    if(DoesChildPathMatch(name, pathInterface.Path)) {
                        childSortComparers.Add(
                            new ChildSortComparer(
                                pathInterface));
                    }
                }
            }
            if(childSortComparers.Count > 0) {
                // sort the list of child objects by part name using the list
                // child sort comparator chain
                newChildData.Sort(ChainChildSortComparer(childSortComparers));
            }

            // forward position assignment to child data objects ordered by
            // part namespace
            for(int index = 0;index < newChildData.Count;++index) {
                // Positions are 1-based and follow the final sorted order. For three children they
                // are 1, 2 and 3.
                newChildData[index].AssignPosition(index + 1);
            }

            if(m_configurationContext.Caching) {
                // Stored after sorting and positions, so cache hits return the finished order.
                m_cachedChildData[name] = newChildData;
            }

            return newChildData.GetEnumerator();
        }

        /// <summary>
        /// Default resolution only. No override, function, sort or cache applies, and positions
        /// follow resolution order.
        /// </summary>
        internal IEnumerator<AbstractData> FetchRawChildData(string name) {

            List<object> values = new List<object>();
            ResolveChildData(values, name);

            List<AbstractData> newChildData = new List<AbstractData>();
            foreach(object childValue in values) {
                newChildData.Add(new ChildData(
                    m_reflectionCache,
                    m_configurationContext,
                    this,
                    name,
                    childValue,
                    values.Count));
            }

            // forward position assignment to child data objects ordered by
            // part namespace
            for(int index = 0;index < values.Count;++index) {
                newChildData[index].AssignPosition(index + 1);
            }

            return newChildData.GetEnumerator();
        }

        /// <summary>
        /// Links each comparer to the next in configuration order and returns the head. The list
        /// must not be empty, since index 0 is read. Callers check Count first.
        /// </summary>
        private static ChildSortComparer ChainChildSortComparer(
                List<ChildSortComparer> childSortComparers) {
            for(int index = 0;index < childSortComparers.Count - 1;++index) {
                childSortComparers[index].Successor = childSortComparers[index + 1];
            }
            return childSortComparers[0];
        }

        private static SelfSortComparer ChainSelfSortComparer(
                List<SelfSortComparer> selfSortComparers) {
            for(int index = 0;index < selfSortComparers.Count - 1;++index) {
                selfSortComparers[index].Successor = selfSortComparers[index + 1];
            }
            return selfSortComparers[0];
        }

        private static SortComparer ChainSortComparer(
                List<SortComparer> sortComparers) {
            for(int index = 0;index < sortComparers.Count - 1;++index) {
                sortComparers[index].Successor = sortComparers[index + 1];
            }
            return sortComparers[0];
        }

        /// <summary>
        /// A partial path compares only the child name. A full path is read from its last name
        /// backward: the last must equal the child name, then each name must match one ancestor up
        /// to the root, and the path must run out exactly there. The root's own name is never
        /// compared. Example: names a, b, c match child "c" of data "b" whose parent "a" sits
        /// directly under the root. An empty full path never matches.
        /// </summary>
        private bool DoesChildPathMatch(
                string childName,
                AbstractPath path) {
            if(!path.IsFull()) {    // is partial path
                return path.PartialName == childName;
            }
            IEnumerable<string> fullNamespaceBackward = path.FullNames.Reverse();
            using(IEnumerator<string> fullEnumerator = fullNamespaceBackward.GetEnumerator()) {
                if(!fullEnumerator.MoveNext()) {
                    return false;
                }
                if(childName != fullEnumerator.Current) {
                    return false;
                }
                AbstractData data = this;
                while(data.m_parent != null) {
                    if(!fullEnumerator.MoveNext()) {
                        return false;
                    }
                    if(data.Name != fullEnumerator.Current) {
                        return false;
                    }
                    data = data.m_parent;
                }
                if(fullEnumerator.MoveNext()) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Like the child match without the child name. For the root data itself, only an empty
        /// full path matches.
        /// </summary>
        private bool DoesSelfPathMatch(
                AbstractPath path) {
            if(!path.IsFull()) {    // is partial path
                return path.PartialName == Name;
            }
            IEnumerable<string> fullNamespaceBackward = path.FullNames.Reverse();
            using(IEnumerator<string> fullEnumerator = fullNamespaceBackward.GetEnumerator()) {
                AbstractData data = this;
                while(data.m_parent != null) {
                    if(!fullEnumerator.MoveNext()) {
                        return false;
                    }
                    if(data.Name != fullEnumerator.Current) {
                        return false;
                    }
                    data = data.m_parent;
                }
                if(fullEnumerator.MoveNext()) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Root lookups always start from the top-most data, whatever the current depth.
        /// </summary>
        internal IEnumerator<AbstractData> FetchRootData(string name) {
            AbstractData data = this;
            while(data.m_parent != null) {
                data = data.m_parent;
            }
            return data.FetchChildData(name);
        }

        /// <summary>
        /// Walks up level steps. 0 or a negative level yields this data. Level 2 from a grandchild
        /// of the root yields the root. Going past the root yields an empty enumerator.
        /// </summary>
        internal IEnumerator<AbstractData> FetchParentData(int level) {
            AbstractData data = this;
            for(int index = 0;index < level;++index) {
                if(data == null) {
                    break;
                }
                data = data.m_parent;
            }
            List<AbstractData> newParentData = new List<AbstractData>();
            if(data != null) {
                newParentData.Add(data);
            }
            return newParentData.GetEnumerator();
        }

        internal string Value {
            get {
                if(m_configurationContext.Caching && m_cachedValue != null) {
                    // return cached value
                    return m_cachedValue;
                }

                // cache value
                string value = FetchValue();
                if(m_configurationContext.Caching) {
                    m_cachedValue = value;
                }
                return value;
            }
        }

        /// <summary>
        /// Precedence: the first local formatter matching both path and type, then the first global
        /// formatter matching type, then the default translation. A null raw value skips all
        /// formatters.
        /// </summary>
        private string FetchValue() {
            object rawValue = RawValue;

            if(rawValue == null) {
                return null;
            }

            // attempt to use local formatters
            foreach(I.Formatter.LocalFormatterPathInterface pathInterface in
                    m_configurationContext.LocalFormatterPathInterfaces) {
                if(DoesSelfPathMatch(pathInterface.Path)) {
                    // IsInstanceOfType also accepts derived types and implemented interfaces. A
                    // path match with the wrong type falls through to the next formatter.
                    if(pathInterface.Type.IsInstanceOfType(rawValue)) {
                        return pathInterface.Invoke(rawValue);
                    }
                }
            }

            // attempt to use global formatters
            foreach(I.Formatter.GlobalFormatterInterface iFormatter in
                    m_configurationContext.GlobalFormatterInterfaces) {
                if(iFormatter.Type.IsInstanceOfType(rawValue)) {
                    return iFormatter.Invoke(rawValue);
                }
            }

            // use default formatter
            return ValueReflection.Translate(rawValue);
        }

        internal AbstractData Parent {
            get {
                return m_parent;
            }
        }
    }

}
