using System;
using System.Collections.Generic;
using QuavaTix.Path;
using QuavaTix.Skeleton;
using QuavaTix.Interfaces.Override;
using QuavaTix.Interfaces.Function;
using QuavaTix.Interfaces.Formatter;
using QuavaTix.Interfaces.Sort;
using QuavaTix.Delegates;
using QuavaTix.Extender;

namespace QuavaTix.Configuration
{
    /// <summary>
    /// This is contains all the operations neccessary to configure a hierarchy path.
    /// </summary>
    public class FunctionConfiguration
    {

        /// <summary>
        /// The hierarchy PreOverrideDelegate path List.
        /// </summary>
        private List<PreOverridePathInterface> m_preOverridePathInterfaces;
        /// <summary>
        /// The hierarchy PostOverrideDelegate path List.
        /// </summary>
        private List<PostOverridePathInterface> m_postOverridePathInterfaces;
        /// <summary>
        /// The hierarchy WildcardOverrideDelegate path List.
        /// </summary>
        private List<WildcardOverridePathInterface> m_wildcardOverridePathInterfaces;
        /// <summary>
        /// The hierarchy ConditionalFunctionDelegate path List.
        /// </summary>
        private List<ConditionalFunctionPathInterface> m_conditionalFunctionPathInterfaces;
        /// <summary>
        /// The hierarchy OutputFunctionDelegate path List.
        /// </summary>
        private List<FormattedOutputFunctionPathInterface> m_outputFunctionPathInterfaces;
        /// <summary>
        /// The hierarchy OutputsFunctionDelegate path List.
        /// </summary>
        private List<FormattedOutputsFunctionPathInterface> m_outputsFunctionPathInterfaces;
        /// <summary>
        /// The hierarchy ObserverFunctionDelegate path List.
        /// </summary>
        private List<ObserverFunctionPathInterface> m_observerFunctionPathInterfaces;
        /// <summary>
        /// The hierarchy LocalFormatterDelegate path List.
        /// </summary>
        private List<LocalFormatterPathInterface> m_localFormatterPathInterfaces;
        /// <summary>
        /// The hierarchy GlobalFormatterDelegate path List.
        /// </summary>
        private List<GlobalFormatterInterface> m_globalFormatterInterfaces;
        /// <summary>
        /// The hierarchy SortDelegate path List.
        /// </summary>
        private List<SortPathInterface> m_sortPathInterfaces;
        /// <summary>
        /// The hierarchy SelfSortDelegate path List.
        /// </summary>
        private List<SelfSortPathInterface> m_selfSortPathInterfaces;
        /// <summary>
        /// The hierarchy ChildSortDelegate path list.
        /// </summary>
        private List<ChildSortPathInterface> m_childSortPathInterfaces;
        /// <summary>
        /// Whether the results of the callbacks are cached.
        /// </summary>
        private bool m_caching;

        /// <summary>
        /// The basic constructor which creates a new instance of each List and sets the Caching boolean to true.
        /// </summary>
        public FunctionConfiguration()
        {
            // Every list is created here, and no member of this class reassigns these fields. The
            // properties therefore never return null, and each Add method can append without
            // checking.
            m_preOverridePathInterfaces = new List<PreOverridePathInterface>();
            m_postOverridePathInterfaces = new List<PostOverridePathInterface>();
            m_wildcardOverridePathInterfaces = new List<WildcardOverridePathInterface>();
            m_conditionalFunctionPathInterfaces = new List<ConditionalFunctionPathInterface>();
            m_outputFunctionPathInterfaces = new List<FormattedOutputFunctionPathInterface>();
            m_outputsFunctionPathInterfaces = new List<FormattedOutputsFunctionPathInterface>();
            m_observerFunctionPathInterfaces = new List<ObserverFunctionPathInterface>();
            m_localFormatterPathInterfaces = new List<LocalFormatterPathInterface>();
            m_globalFormatterInterfaces = new List<GlobalFormatterInterface>();
            m_sortPathInterfaces = new List<SortPathInterface>();
            m_selfSortPathInterfaces = new List<SelfSortPathInterface>();
            m_childSortPathInterfaces = new List<ChildSortPathInterface>();
            // A new configuration starts with Caching set to true, and it stays true until a
            // caller sets the property to false.
            m_caching = true;
        }


        #region Properties

        /// <summary>
        /// The hierarchy PreOverrideDelegate path List.
        /// </summary>
        internal List<PreOverridePathInterface> PreOverridePathInterfaces
        {
            get
            {
                // This getter returns the live list and not a copy. The other list properties
                // below do the same, so anything added, removed or reordered through them changes
                // what this configuration holds.
                return m_preOverridePathInterfaces;
            }
        }
        /// <summary>
        /// The hierarchy PostOverrideDelegate path List.
        /// </summary>
        internal List<PostOverridePathInterface> PostOverridePathInterfaces
        {
            get
            {
                return m_postOverridePathInterfaces;
            }
        }
        /// <summary>
        /// The hierarchy WildcardOverrideDelegate path List.
        /// </summary>
        internal List<WildcardOverridePathInterface> WildcardOverridePathInterfaces
        {
            get
            {
                return m_wildcardOverridePathInterfaces;
            }
        }
        /// <summary>
        /// The hierarchy ConditionalFunctionDelegate path List.
        /// </summary>
        internal List<ConditionalFunctionPathInterface> ConditionalFunctionPathInterfaces
        {
            get
            {
                return m_conditionalFunctionPathInterfaces;
            }
        }

        /// <summary>
        /// The hierarchy OutputFunctionDelegate path List.
        /// </summary>
        internal List<FormattedOutputFunctionPathInterface> FormattedOutputFunctionPathInterfaces
        {
            get
            {
                // The backing field is m_outputFunctionPathInterfaces, while the property and
                // element type carry the Formatted prefix. Both names refer to the same list.
                return m_outputFunctionPathInterfaces;
            }
        }

        /// <summary>
        /// The hierarchy OutputsFunctionDelegate path List.
        /// </summary>
        internal List<FormattedOutputsFunctionPathInterface> FormattedOutputsFunctionPathInterfaces
        {
            get
            {
                // The backing field is m_outputsFunctionPathInterfaces. Note the Outputs in its
                // name, which separates it from the single Output list above.
                return m_outputsFunctionPathInterfaces;
            }
        }
        /// <summary>
        /// The hierarchy ObserverFunctionDelegate path List.
        /// </summary>
        internal List<ObserverFunctionPathInterface> ObserverFunctionPathInterfaces
        {
            get
            {
                return m_observerFunctionPathInterfaces;
            }
        }
        /// <summary>
        /// The hierarchy GlobalFormatterDelegate path List.
        /// </summary>
        internal List<GlobalFormatterInterface> GlobalFormatterInterfaces
        {
            get
            {
                return m_globalFormatterInterfaces;
            }
        }
        /// <summary>
        /// The hierarchy LocalFormatterDelegate path List.
        /// </summary>
        internal List<LocalFormatterPathInterface> LocalFormatterPathInterfaces
        {
            get
            {
                return m_localFormatterPathInterfaces;
            }
        }
        /// <summary>
        /// The hierarchy SelfSortDelegate path List.
        /// </summary>
        internal List<SelfSortPathInterface> SelfSortPathInterfaces
        {
            get
            {
                return m_selfSortPathInterfaces;
            }
        }
        /// <summary>
        /// The hierarchy SortDelegate path List.
        /// </summary>
        internal List<SortPathInterface> SortPathInterfaces
        {
            get
            {
                return m_sortPathInterfaces;
            }
        }

        /// <summary>
        /// The hierarchy ChildSortDelegate path list.
        /// </summary>
        internal List<ChildSortPathInterface> ChildSortPathInterfaces
        {
            get
            {
                return m_childSortPathInterfaces;
            }
        }
        /// <summary>
        /// Whether the results of the callbacks are cached.
        /// </summary>
        public bool Caching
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
        #endregion

        #region PreOverrideDelegate Configuration Functions
        /// <summary>
        /// Configures the existing PreOverrideDelegate path with an internal PreOverridePathInterface.
        /// </summary>
        /// <param name="preOverridePathInterface">The internal PreOverridePathInterface to use.</param>
        public void AddPreOverride(PreOverridePathInterface preOverridePathInterface)
        {
            // The entry is appended with no null or duplicate check. The same interface registered
            // twice gives two entries, and entries keep the order in which they were added.
            m_preOverridePathInterfaces.Add(preOverridePathInterface);
        }

        /// <summary>
        /// Configures the existing PreOverrideDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="preOverrideDelegate">The Method for the Override when the hierarchy item is discovered. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddPreOverride(AbstractPath path, PreOverrideDelegate preOverrideDelegate)
        {
            // A new PreOverrideSkeleton is created on every call. Two calls with the same path and
            // delegate therefore give two separate entries.
            m_preOverridePathInterfaces.Add(new PreOverrideSkeleton(path, preOverrideDelegate));
        }

        /// <summary>
        /// Configures the existing PreOverrideDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        public void AddPreOverride(AbstractPath path, PreOverrideInterface preOverrideInterface)
        {
            // preOverrideInterface.Invoke becomes a delegate bound to that instance, so the entry
            // keeps the method and not the interface object. A null preOverrideInterface throws
            // while the delegate is being formed, before Add runs, so the list is left unchanged.
            m_preOverridePathInterfaces.Add(new PreOverrideSkeleton(path, preOverrideInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing PreOverrideDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="preOverrideDelegate">The Method for the Override when the hierarchy item is discovered. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddPreOverride(String partialName, PreOverrideDelegate preOverrideDelegate)
        {
            // A new PartialPath is built from partialName on each call. The same name registered
            // twice gives two distinct path objects and two entries.
            m_preOverridePathInterfaces.Add(new PreOverrideSkeleton(new PartialPath(partialName), preOverrideDelegate));
        }
        /// <summary>
        /// Configures the existing PreOverrideDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        public void AddPreOverride(String partialName, PreOverrideInterface preOverrideInterface)
        {
            m_preOverridePathInterfaces.Add(new PreOverrideSkeleton(new PartialPath(partialName), preOverrideInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing PreOverrideDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="preOverrideDelegate">The Method for the Override when the hierarchy item is discovered. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddPreOverride(String[] fullNames, PreOverrideDelegate preOverrideDelegate)
        {
            // fullNames is handed directly to a new FullPath. The array reference is passed as is,
            // with no copy made here.
            m_preOverridePathInterfaces.Add(new PreOverrideSkeleton(new FullPath(fullNames), preOverrideDelegate));
        }
        /// <summary>
        /// Configures the existing PreOverrideDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        public void AddPreOverride(String[] fullNames, PreOverrideInterface preOverrideInterface)
        {
            m_preOverridePathInterfaces.Add(new PreOverrideSkeleton(new FullPath(fullNames), preOverrideInterface.Invoke));
        }
        #endregion

        #region PostOverrideDelegate Configuration Functions
        /// <summary>
        /// Configures the existing PostOverrideDelegate path with an internal PostOverridePathInterface.
        /// </summary>
        /// <param name="postOverridePathInterface">The internal PostOverridePathInterface to use.</param>
        public void AddPostOverride(PostOverridePathInterface postOverridePathInterface)
        {
            // Appended as given, with no null or duplicate check. Order of registration is kept.
            m_postOverridePathInterfaces.Add(postOverridePathInterface);
        }
        /// <summary>
        /// Configures the existing PostOverrideDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="postOverrideDelegate">The Method for the Override when the hierarchy item is discovered. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddPostOverride(AbstractPath path, PostOverrideDelegate postOverrideDelegate)
        {
            // One new PostOverrideSkeleton per call. Repeated registrations are all kept.
            m_postOverridePathInterfaces.Add(new PostOverrideSkeleton(path, postOverrideDelegate));
        }
        /// <summary>
        /// Configures the existing PostOverrideDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        public void AddPostOverride(AbstractPath path, PostOverrideInterface postOverrideInterface)
        {
            // postOverrideInterface.Invoke is bound as a delegate at this point. A null interface
            // throws before the list changes.
            m_postOverridePathInterfaces.Add(new PostOverrideSkeleton(path, postOverrideInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing PostOverrideDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="postOverrideDelegate">The Method for the Override when the hierarchy item is discovered. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddPostOverride(String partialName, PostOverrideDelegate postOverrideDelegate)
        {
            m_postOverridePathInterfaces.Add(new PostOverrideSkeleton(new PartialPath(partialName), postOverrideDelegate));
        }
        /// <summary>
        /// Configures the existing PostOverrideDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        public void AddPostOverride(String partialName, PostOverrideInterface postOverrideInterface)
        {
            m_postOverridePathInterfaces.Add(new PostOverrideSkeleton(new PartialPath(partialName), postOverrideInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing PostOverrideDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="postOverrideDelegate">The Method for the Override when the hierarchy item is discovered. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddPostOverride(String[] fullNames, PostOverrideDelegate postOverrideDelegate)
        {
            m_postOverridePathInterfaces.Add(new PostOverrideSkeleton(new FullPath(fullNames), postOverrideDelegate));
        }
        /// <summary>
        /// Configures the existing PostOverrideDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        public void AddPostOverride(String[] fullNames, PostOverrideInterface postOverrideInterface)
        {
            m_postOverridePathInterfaces.Add(new PostOverrideSkeleton(new FullPath(fullNames), postOverrideInterface.Invoke));
        }
        #endregion

        #region WildcardOverrideDelegate Configuration Functions
        /// <summary>
        /// Configures the existing WildcardOverrideDelegate path with an internal WildcardPathInterface.
        /// </summary>
        /// <param name="wildcardOverridePathInterface">The internal WildcardPathInterface to use.</param>
        public void AddWildcardOverride(WildcardOverridePathInterface wildcardOverridePathInterface)
        {
            // Appended as given, with no null or duplicate check. Order of registration is kept.
            m_wildcardOverridePathInterfaces.Add(wildcardOverridePathInterface);
        }

        /// <summary>
        /// Configures the existing WildcardOverrideDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="wildcardOverrideDelegate">The Method for the Override when the hierarchy item is discovered. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddWildcardOverride(AbstractPath path, WildcardOverrideDelegate wildcardOverrideDelegate)
        {
            m_wildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(path, wildcardOverrideDelegate));
        }
        /// <summary>
        /// Configures the existing WildcardOverrideDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>

        public void AddWildcardOverride(AbstractPath path, WildcardOverrideInterface wildcardOverrideInterface)
        {
            // wildcardOverrideInterface.Invoke is bound as a delegate here. A null interface
            // throws before the list changes.
            m_wildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(path, wildcardOverrideInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing WildcardOverrideDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="wildcardOverrideDelegate">The Method for the Override when the hierarchy item is discovered. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddWildcardOverride(String partialName, WildcardOverrideDelegate wildcardOverrideDelegate)
        {
            m_wildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(new PartialPath(partialName), wildcardOverrideDelegate));
        }
        /// <summary>
        /// Configures the existing WildcardOverrideDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        public void AddWildcardOverride(String partialName, WildcardOverrideInterface wildcardOverrideInterface)
        {
            m_wildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(new PartialPath(partialName), wildcardOverrideInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing WildcardOverrideDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="wildcardOverrideDelegate">The Method for the Override when the hierarchy item is discovered. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddWildcardOverride(String[] fullNames, WildcardOverrideDelegate wildcardOverrideDelegate)
        {
            m_wildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(new FullPath(fullNames), wildcardOverrideDelegate));
        }
        /// <summary>
        /// Configures the existing WildcardOverrideDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>

        public void AddWildcardOverride(String[] fullNames, WildcardOverrideInterface wildcardOverrideInterface)
        {
            m_wildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(new FullPath(fullNames), wildcardOverrideInterface.Invoke));
        }
        #endregion

        #region ConditionalFunctionDelegate Configuration Functions
        /// <summary>
        /// Configures the existing ConditionalFunctionDelegate path with an internal ConditionalFunctionPathInterface.
        /// </summary>
        /// <param name="conditionalFunctionPathInterface">The internal ConditionalFunctionPathInterface to use.</param>
        public void AddConditionalFunction(ConditionalFunctionPathInterface conditionalFunctionPathInterface)
        {
            // Appended as given, with no null or duplicate check. Order of registration is kept.
            m_conditionalFunctionPathInterfaces.Add(conditionalFunctionPathInterface);
        }

        /// <summary>
        /// Configures the existing ConditionalFunctionDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="conditionalFunctionDelegate">The Method for the Conditional test Method.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddConditionalFunction(AbstractPath path, ConditionalFunctionDelegate conditionalFunctionDelegate)
        {
            m_conditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(path, conditionalFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing ConditionalFunctionDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>

        public void AddConditionalFunction(AbstractPath path, ConditionalFunctionInterface conditionalFunctionInterface)
        {
            // conditionalFunctionInterface.Invoke is bound as a delegate here. A null interface
            // throws before the list changes.
            m_conditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(path, conditionalFunctionInterface.Invoke));
        }

        /// <summary>
        /// Configures the existing ConditionalFunctionDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="conditionalFunctionDelegate">The Method for the Conditional test Method.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddConditionalFunction(String partialName, ConditionalFunctionDelegate conditionalFunctionDelegate)
        {
            m_conditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(new PartialPath(partialName), conditionalFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing ConditionalFunctionDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="conditionalFunctionInterface">The Method Interface for the Conditional test Method.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddConditionalFunction(String partialName, ConditionalFunctionInterface conditionalFunctionInterface)
        {
            m_conditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(new PartialPath(partialName), conditionalFunctionInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing ConditionalFunctionDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="conditionalFunctionDelegate">The Method for the Conditional test Method.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddConditionalFunction(String[] fullNames, ConditionalFunctionDelegate conditionalFunctionDelegate)
        {
            m_conditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(new FullPath(fullNames), conditionalFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing ConditionalFunctionDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="conditionalFunctionInterface">The Method Interface for the Conditional test Method.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>

        public void AddConditionalFunction(String[] fullNames, ConditionalFunctionInterface conditionalFunctionInterface)
        {
            m_conditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(new FullPath(fullNames), conditionalFunctionInterface.Invoke));
        }
        #endregion

        #region OutputFunctionDelegate Configuration Functions
        /// <summary>
        /// Configures the existing OutputFunctionDelegate path with an internal OutputFunctionPathInterface.
        /// </summary>
        /// <param name="outputFunctionPathInterface">The internal OutputFunctionPathInterface to use.</param>
        public void AddFormattedOutputFunction(FormattedOutputFunctionPathInterface outputFunctionPathInterface)
        {
            // Appended as given, with no null or duplicate check. Order of registration is kept.
            m_outputFunctionPathInterfaces.Add(outputFunctionPathInterface);
        }

        /// <summary>
        /// Configures the existing OutputFunctionDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="outputFunctionDelegate">The Method for the Formatted Output discovered when walking the hierarchy.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddFormattedOutputFunction(AbstractPath path, FormattedOutputFunctionDelegate outputFunctionDelegate)
        {
            m_outputFunctionPathInterfaces.Add(new FormattedOutputFunctionSkeleton(path, outputFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing OutputFunctionDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        public void AddFormattedOutputFunction(AbstractPath path, FormattedOutputFunctionInterface outputFunctionInterface)
        {
            // outputFunctionInterface.Invoke is bound as a delegate here. A null interface throws
            // before the list changes.
            m_outputFunctionPathInterfaces.Add(new FormattedOutputFunctionSkeleton(path, outputFunctionInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing OutputFunctionDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="outputFunctionDelegate">The Method for the Formatted Output discovered when walking the hierarchy.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddFormattedOutputFunction(String partialName, FormattedOutputFunctionDelegate outputFunctionDelegate)
        {
            m_outputFunctionPathInterfaces.Add(new FormattedOutputFunctionSkeleton(new PartialPath(partialName), outputFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing OutputFunctionDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        public void AddFormattedOutputFunction(String partialName, FormattedOutputFunctionInterface outputFunctionInterface)
        {
            m_outputFunctionPathInterfaces.Add(new FormattedOutputFunctionSkeleton(new PartialPath(partialName), outputFunctionInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing OutputFunctionDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="outputFunctionDelegate">The Method for the Formatted Output discovered when walking the hierarchy.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddFormattedOutputFunction(String[] fullNames, FormattedOutputFunctionDelegate outputFunctionDelegate)
        {
            m_outputFunctionPathInterfaces.Add(new FormattedOutputFunctionSkeleton(new FullPath(fullNames), outputFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing OutputFunctionDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        public void AddFormattedOutputFunction(String[] fullNames, FormattedOutputFunctionInterface outputFunctionInterface)
        {
            m_outputFunctionPathInterfaces.Add(new FormattedOutputFunctionSkeleton(new FullPath(fullNames), outputFunctionInterface.Invoke));
        }
        #endregion

        #region OutputsFunctionDelegate Configuration Functions
        /// <summary>
        /// Configures the existing OutputsFunctionDelegate path with an internal OutputsFunctionPathInterface.
        /// </summary>
        /// <param name="outputsFunctionPathInterface">The internal OutputsFunctionPathInterface to use.</param>
        public void AddFormattedOutputsFunction(FormattedOutputsFunctionPathInterface outputsFunctionPathInterface)
        {
            // Appended as given, with no null or duplicate check. Order of registration is kept.
            m_outputsFunctionPathInterfaces.Add(outputsFunctionPathInterface);
        }

        /// <summary>
        /// Configures the existing OutputsFunctionDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="outputsFunctionDelegate">The Method for the Formatted Outputs discovered when walking the hierarchy.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddFormattedOutputsFunction(AbstractPath path, FormattedOutputsFunctionDelegate outputsFunctionDelegate)
        {
            m_outputsFunctionPathInterfaces.Add(new FormattedOutputsFunctionSkeleton(path, outputsFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing OutputsFunctionDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        public void AddFormattedOutputsFunction(AbstractPath path, FormattedOutputsFunctionInterface outputsFunctionInterface)
        {
            // outputsFunctionInterface.Invoke is bound as a delegate here. A null interface throws
            // before the list changes.
            m_outputsFunctionPathInterfaces.Add(new FormattedOutputsFunctionSkeleton(path, outputsFunctionInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing OutputsFunctionDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="outputsFunctionDelegate">The Method for the Formatted Outputs discovered when walking the hierarchy.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddFormattedOutputsFunction(String partialName, FormattedOutputsFunctionDelegate outputsFunctionDelegate)
        {
            m_outputsFunctionPathInterfaces.Add(new FormattedOutputsFunctionSkeleton(new PartialPath(partialName), outputsFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing OutputsFunctionDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        public void AddFormattedOutputsFunction(String partialName, FormattedOutputsFunctionInterface outputsFunctionInterface)
        {
            m_outputsFunctionPathInterfaces.Add(new FormattedOutputsFunctionSkeleton(new PartialPath(partialName), outputsFunctionInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing OutputsFunctionDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="outputsFunctionDelegate">The Method for the Formatted Outputs discovered when walking the hierarchy.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddFormattedOutputsFunction(String[] fullNames, FormattedOutputsFunctionDelegate outputsFunctionDelegate)
        {
            m_outputsFunctionPathInterfaces.Add(new FormattedOutputsFunctionSkeleton(new FullPath(fullNames), outputsFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing OutputsFunctionDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        public void AddFormattedOutputsFunction(String[] fullNames, FormattedOutputsFunctionInterface outputsFunctionInterface)
        {
            m_outputsFunctionPathInterfaces.Add(new FormattedOutputsFunctionSkeleton(new FullPath(fullNames), outputsFunctionInterface.Invoke));
        }
        #endregion

        #region ObserverFunctionDelegate Configuration Functions
        /// <summary>
        /// Configures the existing ObserverFunctionDelegate path with an internal ObserverFunctionPathInterface.
        /// </summary>
        /// <param name="observerFunctionPathInterface">The internal ObserverFunctionPathInterface to use.</param>
        public void AddObserverFunction(ObserverFunctionPathInterface observerFunctionPathInterface)
        {
            // Appended as given, with no null or duplicate check. Order of registration is kept.
            m_observerFunctionPathInterfaces.Add(observerFunctionPathInterface);
        }

        /// <summary>
        /// Configures the existing ObserverFunctionDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="observerFunctionDelegate">The Method for the Observing the items discovered when walking the hierarchy.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddObserverFunction(AbstractPath path, ObserverFunctionDelegate observerFunctionDelegate)
        {
            m_observerFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(path, observerFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing ObserverFunctionDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        public void AddObserverFunction(AbstractPath path, ObserverFunctionInterface observerFunctionInterface)
        {
            // observerFunctionInterface.Invoke is bound as a delegate here. A null interface
            // throws before the list changes.
            m_observerFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(path, observerFunctionInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing ObserverFunctionDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="observerFunctionDelegate">The Method for the Observing the items discovered when walking the hierarchy.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddObserverFunction(String partialName, ObserverFunctionDelegate observerFunctionDelegate)
        {
            m_observerFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(new PartialPath(partialName), observerFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing ObserverFunctionDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        public void AddObserverFunction(String partialName, ObserverFunctionInterface observerFunctionInterface)
        {
            m_observerFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(new PartialPath(partialName), observerFunctionInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing ObserverFunctionDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="observerFunctionDelegate">The Method for the Observing the items discovered when walking the hierarchy.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddObserverFunction(String[] fullNames, ObserverFunctionDelegate observerFunctionDelegate)
        {
            m_observerFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(new FullPath(fullNames), observerFunctionDelegate));
        }
        /// <summary>
        /// Configures the existing ObserverFunctionDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        public void AddObserverFunction(String[] fullNames, ObserverFunctionInterface observerFunctionInterface)
        {
            m_observerFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(new FullPath(fullNames), observerFunctionInterface.Invoke));
        }
        #endregion

        #region GlobalFormatterDelegate Configuration Functions
        /// <summary>
        /// Configures the existing GlobalFormatterDelegate path with an internal GlobalFormatterInterface.
        /// </summary>
        /// <param name="globalFormatterInterface">The internal GlobalFormatterInterface to use.</param>
        public void AddGlobalFormatter(GlobalFormatterInterface globalFormatterInterface)
        {
            // Appended as given, with no null or duplicate check. Global formatter entries are the
            // only kind in this class that carries no path.
            m_globalFormatterInterfaces.Add(globalFormatterInterface);
        }
        /// <summary>
        /// Configures the existing GlobalFormatterDelegate path.
        /// </summary>
        /// <param name="type">The Type that will be passed to the Formatter Delegate</param>
        /// <param name="formatterDelegate">The Method for the Global Formatting remember that the first value is reserved for the ContentRenderer, 
        /// and will usually be null, unless a child Override or other operation has been performed.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddGlobalFormatter(Type type, FormatterDelegate formatterDelegate)
        {
            // The entry is keyed only by type, with no path. Registering the same Type twice keeps
            // both entries.
            m_globalFormatterInterfaces.Add(new GlobalFormatterSkeleton(type, formatterDelegate));
        }
        /// <summary>
        /// Configures the existing LocalFormatterDelegate path with an internal LocalFormatterPathInterface.
        /// </summary>
        /// <param name="localFormatterPathInterface">The internal LocalFormatterPathInterface to use.</param>
        public void AddLocalFormatter(LocalFormatterPathInterface localFormatterPathInterface)
        {
            // Local formatter entries go to their own list, separate from the global formatters,
            // even though both are configured in this region.
            m_localFormatterPathInterfaces.Add(localFormatterPathInterface);
        }
        /// <summary>
        /// Configures the existing LocalFormatterDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="type">The Type that will be passed to the Formatter Delegate</param>
        /// <param name="formatterDelegate">The Method for the Local Formatting remember that the first value is reserved for the ContentRenderer, 
        /// and will usually be null, unless a child Override or other operation has been performed.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddLocalFormatter(AbstractPath path, Type type, FormatterDelegate formatterDelegate)
        {
            // Unlike the global formatter, a local formatter entry holds both a path and a Type.
            m_localFormatterPathInterfaces.Add(new LocalFormatterSkeleton(path, type, formatterDelegate));
        }
        /// <summary>
        /// Configures the existing LocalFormatterDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        public void AddLocalFormatter(AbstractPath path, LocalFormatterInterface localFormatterInterface)
        {
            // localFormatterInterface.Type is read once, here, and stored with the entry. Setting
            // that property to another Type later does not change this registration. Invoke is
            // bound to the same instance as a delegate, and a null interface throws before
            // anything is added.
            m_localFormatterPathInterfaces.Add(new LocalFormatterSkeleton(path, localFormatterInterface.Type, localFormatterInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing LocalFormatterDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="type">The Type that will be passed to the Formatter Delegate</param>
        /// <param name="formatterDelegate">The Method for the Local Formatting remember that the first value is reserved for the ContentRenderer, 
        /// and will usually be null, unless a child Override or other operation has been performed.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddLocalFormatter(String partialName, Type type, FormatterDelegate formatterDelegate)
        {
            m_localFormatterPathInterfaces.Add(new LocalFormatterSkeleton(new PartialPath(partialName), type, formatterDelegate));
        }
        /// <summary>
        /// Configures the existing LocalFormatterDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        public void AddLocalFormatter(String partialName, LocalFormatterInterface localFormatterInterface)
        {
            m_localFormatterPathInterfaces.Add(new LocalFormatterSkeleton(new PartialPath(partialName), localFormatterInterface.Type, localFormatterInterface.Invoke));
        }
        /// <summary>
        /// Configures the existing LocalFormatterDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="type">The Type that will be passed to the Formatter Delegate</param>
        /// <param name="formatterDelegate">The Method for the Local Formatting remember that the first value is reserved for the ContentRenderer, 
        /// and will usually be null, unless a child Override or other operation has been performed.
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddLocalFormatter(String[] fullNames, Type type, FormatterDelegate formatterDelegate)
        {
            m_localFormatterPathInterfaces.Add(new LocalFormatterSkeleton(new FullPath(fullNames), type, formatterDelegate));
        }
        /// <summary>
        /// Configures the existing LocalFormatterDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        public void AddLocalFormatter(String[] fullNames, LocalFormatterInterface localFormatterInterface)
        {
            m_localFormatterPathInterfaces.Add(new LocalFormatterSkeleton(new FullPath(fullNames), localFormatterInterface.Type, localFormatterInterface.Invoke));
        }
        #endregion

        #region SortDelegate Configuration Functions
        /// <summary>
        /// Configures the existing SortDelegate path with an internal SortPathInterface.
        /// </summary>
        /// <param name="sortPathInterface">The internal SortPathInterface to use.</param>
        public void AddSort(SortPathInterface sortPathInterface)
        {
            // Appended as given, with no null or duplicate check. Order of registration is kept.
            m_sortPathInterfaces.Add(sortPathInterface);
        }

        /// <summary>
        /// Configures the existing SortDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="sortDelegate">The Method for Sorting the children, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddSort(AbstractPath path, SortDelegate sortDelegate)
        {
            m_sortPathInterfaces.Add(new SortSkeleton(path, sortDelegate));
        }

        /// <summary>
        /// Configures the existing SortDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        public void AddSort(AbstractPath path, SortInterface sortInterface)
        {
            // SortInterface supplies Compare rather than Invoke. Compare is bound to sortInterface
            // as the SortDelegate, and a null sortInterface throws before the entry is appended.
            m_sortPathInterfaces.Add(new SortSkeleton(path, sortInterface.Compare));
        }
        /// <summary>
        /// Configures the existing SortDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="sortDelegate">The Method for Sorting the children, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddSort(String partialName, SortDelegate sortDelegate)
        {
            m_sortPathInterfaces.Add(new SortSkeleton(new PartialPath(partialName), sortDelegate));
        }
        /// <summary>
        /// Configures the existing SortDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="sortInterface">The SortInterface method implmentation</param>
        public void AddSort(String partialName, SortInterface sortInterface)
        {
            m_sortPathInterfaces.Add(new SortSkeleton(new PartialPath(partialName), sortInterface.Compare));
        }
        /// <summary>
        /// Configures the existing SortDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="sortDelegate">The Method for Sorting the children, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddSort(String[] fullNames, SortDelegate sortDelegate)
        {
            m_sortPathInterfaces.Add(new SortSkeleton(new FullPath(fullNames), sortDelegate));
        }
        /// <summary>
        /// Configures the existing SortDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="sortInterface">The SortInterface method implmentation</param>
        public void AddSort(String[] fullNames, SortInterface sortInterface)
        {
            m_sortPathInterfaces.Add(new SortSkeleton(new FullPath(fullNames), sortInterface.Compare));
        }


        #endregion

       #region SelfSortDelegate Configuration Functions
        /// <summary>
        /// Configures the existing SelfSortDelegate path with an internal SelfSortPathInterface.
        /// </summary>
        /// <param name="selfSortPathInterface">The internal SelfSortPathInterface to use.</param>
        public void AddSelfSort(SelfSortPathInterface selfSortPathInterface)
        {
            // Appended as given, with no null or duplicate check. Order of registration is kept.
            m_selfSortPathInterfaces.Add(selfSortPathInterface);
        }

        /// <summary>
        /// Configures the existing SelfSortDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="type">The Type that will be passed to the self sorter</param>
        /// <param name="selfSortDelegate">The Method for Sorting the parent, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddSelfSort(AbstractPath path, Type type, SelfSortDelegate selfSortDelegate)
        {
            // The self sort entry keeps the path, the Type and the delegate together. None of the
            // three is checked here.
            m_selfSortPathInterfaces.Add(new SelfSortSkeleton(path, type, selfSortDelegate));
        }
        /// <summary>
        /// Configures the existing SelfSortDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        public void AddSelfSort(AbstractPath path, SelfSortInterface selfSortInterface)
        {
            // selfSortInterface.Type is read once at registration, so a later change to that
            // property does not reach this entry. The SelfSortInterface supplies Compare, not
            // Invoke, and it is bound to the instance as the SelfSortDelegate.
            m_selfSortPathInterfaces.Add(new SelfSortSkeleton(path, selfSortInterface.Type, selfSortInterface.Compare));
        }
        /// <summary>
        /// Configures the existing SelfSortDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="type">The Type that will be passed to the self sorter</param>
        /// <param name="selfSortDelegate">The Method for Sorting the parent, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddSelfSort(String partialName, Type type, SelfSortDelegate selfSortDelegate)
        {
            m_selfSortPathInterfaces.Add(new SelfSortSkeleton(new PartialPath(partialName), type, selfSortDelegate));
        }
        /// <summary>
        /// Configures the existing SelfSortDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="selfSortInterface">The SelfSortInterface method implmentation</param>
        public void AddSelfSort(String partialName, SelfSortInterface selfSortInterface)
        {
            m_selfSortPathInterfaces.Add(new SelfSortSkeleton(new PartialPath(partialName), selfSortInterface.Type, selfSortInterface.Compare));
        }
        /// <summary>
        /// Configures the existing SelfSortDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="type">The Type that will be passed to the self sorter</param>
        /// <param name="selfSortDelegate">The Method for Sorting the parent, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddSelfSort(String[] fullNames, Type type, SelfSortDelegate selfSortDelegate)
        {
            m_selfSortPathInterfaces.Add(new SelfSortSkeleton(new FullPath(fullNames), type, selfSortDelegate));
        }
        /// <summary>
        /// Configures the existing SelfSortDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="selfSortInterface">The SelfSortInterface method implmentation</param>
        public void AddSelfSort(String[] fullNames, SelfSortInterface selfSortInterface)
        {
            m_selfSortPathInterfaces.Add(new SelfSortSkeleton(new FullPath(fullNames), selfSortInterface.Type, selfSortInterface.Compare));
        }
        #endregion

        #region ChildSortDelegate Configuration Functions
        /// <summary>
        /// Configures the existing ChildSortDelegate path with an internal ChildSortPathInterface.
        /// </summary>
        /// <param name="childSortPathInterface">The internal ChildSortPathInterface to use.</param>
        public void AddChildSort(ChildSortPathInterface childSortPathInterface)
        {
            // Appended as given, with no null or duplicate check. Order of registration is kept.
            m_childSortPathInterfaces.Add(childSortPathInterface);
        }


        /// <summary>
        /// Configures the existing ChildSortDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="nameTypeExtenders">A series of NameTypeExtender pairs that are compared during sort operations.</param>
        /// <param name="childSortDelegate">The Method for Sorting the children, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddChildSort(AbstractPath path, NameTypeExtender[] nameTypeExtenders, ChildSortDelegate childSortDelegate)
        {
            // The nameTypeExtenders array is passed through as given. An empty or null array is
            // not rejected here.
            m_childSortPathInterfaces.Add(new ChildSortSkeleton(path, nameTypeExtenders, childSortDelegate));
        }
        /// <summary>
        /// Configures the existing ChildSortDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        public void AddChildSort(AbstractPath path, ChildSortInterface childSortInterface)
        {
            // NameTypeExtenders is read once, here. If the property later returns a different
            // array, this entry does not see it. Compare is bound to the instance as the
            // ChildSortDelegate, and a null childSortInterface throws before Add runs.
            m_childSortPathInterfaces.Add(new ChildSortSkeleton(path, childSortInterface.NameTypeExtenders, childSortInterface.Compare));
        }

        /// <summary>
        /// Configures the existing ChildSortDelegate path with an internal AbstractPath.
        /// </summary>
        /// <param name="path">The internal AbstractPath to use.</param>
        /// <param name="childName">The default name of the child format which is compared automatically.</param>
        /// <param name="type">The default type of the child format value which is compared automatically.</param>
        /// <param name="childSortDelegate">The Method for Sorting the children, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddChildSort(AbstractPath path, String childName, Type type, ChildSortDelegate childSortDelegate)
        {
            // The single childName and type pair is wrapped in a one-element NameTypeExtender
            // array. This overload therefore registers exactly what the array overload would with
            // one pair. For example, a name and typeof(String) become an array of length 1 that
            // holds that one NameTypeExtender.
            m_childSortPathInterfaces.Add(new ChildSortSkeleton(path, new NameTypeExtender[] { new NameTypeExtender(childName, type) }, childSortDelegate));
        }


        /// <summary>
        /// Configures the existing ChildSortDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="nameTypeExtenders">A series of NameTypeExtender pairs that are compared during sort operations.</param>
        /// <param name="childSortDelegate">The Method for Sorting the children, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddChildSort(String partialName, NameTypeExtender[] nameTypeExtenders, ChildSortDelegate childSortDelegate)
        {
            m_childSortPathInterfaces.Add(new ChildSortSkeleton(new PartialPath(partialName), nameTypeExtenders, childSortDelegate));
        }
        /// <summary>
        /// Configures the existing ChildSortDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="childSortInterface">The ChildSortPathInterface method implmentation</param>
        public void AddChildSort(String partialName, ChildSortInterface childSortInterface)
        {
            m_childSortPathInterfaces.Add(new ChildSortSkeleton(new PartialPath(partialName), childSortInterface.NameTypeExtenders, childSortInterface.Compare));
        }
        /// <summary>
        /// Configures the existing ChildSortDelegate path with a new PartialPath.
        /// </summary>
        /// <param name="partialName">The PartialPath to use.</param>
        /// <param name="childName">The default name of the child format which is compared automatically.</param>
        /// <param name="type">The default type of the child format value which is compared automatically.</param>
        /// <param name="childSortDelegate">The Method for Sorting the children, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddChildSort(String partialName, String childName, Type type, ChildSortDelegate childSortDelegate)
        {
            // Same one-element wrapping as the AbstractPath overload, but the path is a new
            // PartialPath built from partialName.
            m_childSortPathInterfaces.Add(new ChildSortSkeleton(new PartialPath(partialName), new NameTypeExtender[] { new NameTypeExtender(childName, type) }, childSortDelegate));
        }

        /// <summary>
        /// Configures the existing ChildSortDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="nameTypeExtenders">A series of NameTypeExtender pairs that are compared during sort operations.</param>
        /// <param name="childSortDelegate">The Method for Sorting the children, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddChildSort(String[] fullNames, NameTypeExtender[] nameTypeExtenders, ChildSortDelegate childSortDelegate)
        {
            m_childSortPathInterfaces.Add(new ChildSortSkeleton(new FullPath(fullNames), nameTypeExtenders, childSortDelegate));
        }
        /// <summary>
        /// Configures the existing ChildSortDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        public void AddChildSort(String[] fullNames, ChildSortInterface childSortInterface)
        {
            m_childSortPathInterfaces.Add(new ChildSortSkeleton(new FullPath(fullNames), childSortInterface.NameTypeExtenders, childSortInterface.Compare));
        }

        /// <summary>
        /// Configures the existing ChildSortDelegate path with a new FullPath.
        /// </summary>
        /// <param name="fullNames">The fullNames to use.</param>
        /// <param name="childName">The default name of the child format which is compared automatically.</param>
        /// <param name="type">The default type of the child format value which is compared automatically.</param>
        /// <param name="childSortDelegate">The Method for Sorting the children, remember that the first value is reserved for the parent Output instance. 
        /// The builder item is essentially a simple StringBuilder object and should be used to assign async or shared memory formatting or rendering operations.
        /// </param>
        public void AddChildSort(String[] fullNames, String childName, Type type, ChildSortDelegate childSortDelegate)
        {
            // Same one-element wrapping, with a new FullPath built from fullNames.
            m_childSortPathInterfaces.Add(new ChildSortSkeleton(new FullPath(fullNames), new NameTypeExtender[] { new NameTypeExtender(childName, type) }, childSortDelegate));
        }

        #endregion


    }


}
