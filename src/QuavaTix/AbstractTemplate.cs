/*
 * Configures and renders one named template; a subclass supplies the raw text through
 * LoadTemplate, and the public members collect markup settings, parameters and path-bound
 * callbacks. The Add overloads only append to lists in a shared ConfigurationContext, so
 * registrations accumulate and are read at render time, not when they are added. Each Render call
 * first validates the markup settings, then loads and preprocesses the text, passes it through the
 * optional document override, and parses it into a fresh node tree. That tree is rendered against
 * a data object built from the collected parameters and configuration. Both the node tree and the
 * data object are rebuilt on every call, so settings changed between renders apply to the next
 * one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;

using QuavaTix.Exceptions;
using QuavaTix.Envelope;
using QuavaTix.Context;
using QuavaTix.Interfaces.Formatter;
using QuavaTix.Skeleton;
using QuavaTix.Node;
using QuavaTix.Data;
using QuavaTix.Interfaces.Function;
using QuavaTix.Interfaces.Override;
using QuavaTix.Interfaces.Sort;
using QuavaTix.Path;
using QuavaTix.Delegates;
using QuavaTix.Extender;
using QuavaTix.Configuration;

using Com.CylaTec.Api.LoaderEngine;
using Com.CylaTec.Api.DataEngine;
using Com.CylaTec.Api.ParserEngine;
using Com.CylaTec.Api.RenderEngine;

namespace QuavaTix
{
    /// <summary>
    /// Subclasses implement only LoadTemplate; configuration, validation, loading, parsing and
    /// rendering are all handled by the shared members below.
    /// </summary>
    public abstract class AbstractTemplate
    {
        /// <summary>
        /// The name is stored as given and handed to the loader at each render, so whether it
        /// resolves is decided only when Render runs.
        /// </summary>
        public AbstractTemplate(string name)
        {
            m_name = name;
        }

        private string m_name;

        /// <summary>
        /// Named parameters are an ordered list of pairs rather than a dictionary, so the same name
        /// can be added more than once and insertion order is kept for the data object.
        /// </summary>
        private List<KeyValuePair<string, object>> m_namedParameters = new List<KeyValuePair<string, object>>();
        /// <summary>
        /// Positional parameters, read by the data object in the order they were added.
        /// </summary>
        private List<object> m_parameters = new List<object>();

        /// <summary>
        /// Holds every registered callback list plus the Caching flag; this same instance is handed
        /// to each data object that FetchData creates.
        /// </summary>
        private ConfigurationContext m_configurationContext = new ConfigurationContext();

        /// <summary>
        /// Single-character markup tokens used by the parser; validated together with the
        /// separators in CheckCustomization.
        /// </summary>
        private SpecialCharactersContext m_specialCharactersContext = new SpecialCharactersContext();
        /// <summary>
        /// Multi-character separators used by the loader during preprocessing, before parsing
        /// starts.
        /// </summary>
        private PreprocessingSeparatorsContext m_preprocessingSeparatorsContext = new PreprocessingSeparatorsContext();

        /// <summary>
        /// Optional hook that receives the loaded text and returns the text actually parsed; null
        /// means the text is parsed unchanged.
        /// </summary>
        private Func<string, string> m_documentOverride;

        /// <summary>
        /// Each builder collects trace output written while a template is parsed; see FetchNode for
        /// when the listeners are attached.
        /// </summary>
        private List<StringBuilder> m_loggers = new List<StringBuilder>();

        /// <summary>
        /// Supplies the raw text for a template name; it is passed to DocumentLoader as a delegate
        /// rather than called directly here.
        /// </summary>
        protected abstract string LoadTemplate(string name);

        /// <summary>
        /// Replaces any earlier override; passing null turns the rewrite off again.
        /// </summary>
        public void AssignDocumentOverride(Func<string, string> documentOverride)
        {
            m_documentOverride = documentOverride;
        }

        /// <summary>
        /// Each group of Add overloads follows one pattern: a ready-made path interface is stored
        /// as is, while a path plus callback is wrapped in the matching skeleton first. The three
        /// path forms differ only in how the path is built.
        /// </summary>
        public void AddPreOverride(PreOverridePathInterface preOverridePathInterface)
        {
            m_configurationContext.PreOverridePathInterfaces.Add(preOverridePathInterface);
        }

        public void AddPreOverride(AbstractPath path, PreOverrideDelegate preOverrideDelegate)
        {
            // Delegate form: the skeleton simply pairs the given path with the callback.
            m_configurationContext.PreOverridePathInterfaces.Add(new PreOverrideSkeleton(path, preOverrideDelegate));
        }

        public void AddPreOverride(AbstractPath path, PreOverrideInterface preOverrideInterface)
        {
            // Passing the bound Invoke method means the skeleton keeps a reference to this
            // interface instance and calls it at render time.
            m_configurationContext.PreOverridePathInterfaces.Add(new PreOverrideSkeleton(path, preOverrideInterface.Invoke));
        }

        public void AddPreOverride(string partialName, PreOverrideDelegate preOverrideDelegate)
        {
            // A single string is turned into a PartialPath.
            m_configurationContext.PreOverridePathInterfaces.Add(new PreOverrideSkeleton(new PartialPath(partialName), preOverrideDelegate));
        }

        public void AddPreOverride(string partialName, PreOverrideInterface preOverrideInterface)
        {
            m_configurationContext.PreOverridePathInterfaces.Add(new PreOverrideSkeleton(new PartialPath(partialName), preOverrideInterface.Invoke));
        }

        public void AddPreOverride(string[] fullNames, PreOverrideDelegate preOverrideDelegate)
        {
            // A string array is turned into a FullPath, unlike the single-string overloads, which
            // build a PartialPath.
            m_configurationContext.PreOverridePathInterfaces.Add(new PreOverrideSkeleton(new FullPath(fullNames), preOverrideDelegate));
        }

        public void AddPreOverride(string[] fullNames, PreOverrideInterface preOverrideInterface)
        {
            m_configurationContext.PreOverridePathInterfaces.Add(new PreOverrideSkeleton(new FullPath(fullNames), preOverrideInterface.Invoke));
        }

        /// <summary>
        /// Post overrides live in their own list, separate from pre overrides; order within each
        /// list follows registration because every call appends.
        /// </summary>
        public void AddPostOverride(PostOverridePathInterface postOverridePathInterface)
        {
            m_configurationContext.PostOverridePathInterfaces.Add(postOverridePathInterface);
        }

        public void AddPostOverride(AbstractPath path, PostOverrideDelegate postOverrideDelegate)
        {
            m_configurationContext.PostOverridePathInterfaces.Add(new PostOverrideSkeleton(path, postOverrideDelegate));
        }

        public void AddPostOverride(AbstractPath path, PostOverrideInterface postOverrideInterface)
        {
            m_configurationContext.PostOverridePathInterfaces.Add(new PostOverrideSkeleton(path, postOverrideInterface.Invoke));
        }

        public void AddPostOverride(string partialName, PostOverrideDelegate postOverrideDelegate)
        {
            m_configurationContext.PostOverridePathInterfaces.Add(new PostOverrideSkeleton(new PartialPath(partialName), postOverrideDelegate));
        }

        public void AddPostOverride(string partialName, PostOverrideInterface postOverrideInterface)
        {
            m_configurationContext.PostOverridePathInterfaces.Add(new PostOverrideSkeleton(new PartialPath(partialName), postOverrideInterface.Invoke));
        }

        public void AddPostOverride(string[] fullNames, PostOverrideDelegate postOverrideDelegate)
        {
            m_configurationContext.PostOverridePathInterfaces.Add(new PostOverrideSkeleton(new FullPath(fullNames), postOverrideDelegate));
        }

        public void AddPostOverride(string[] fullNames, PostOverrideInterface postOverrideInterface)
        {
            m_configurationContext.PostOverridePathInterfaces.Add(new PostOverrideSkeleton(new FullPath(fullNames), postOverrideInterface.Invoke));
        }

        /// <summary>
        /// Same overload pattern as the pre and post groups, appending to the wildcard list.
        /// </summary>
        public void AddWildcardOverride(WildcardOverridePathInterface wildcardOverridePathInterface)
        {
            m_configurationContext.WildcardOverridePathInterfaces.Add(wildcardOverridePathInterface);
        }

        public void AddWildcardOverride(AbstractPath path, WildcardOverrideDelegate wildcardOverrideDelegate)
        {
            m_configurationContext.WildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(path, wildcardOverrideDelegate));
        }

        public void AddWildcardOverride(AbstractPath path, WildcardOverrideInterface wildcardOverrideInterface)
        {
            m_configurationContext.WildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(path, wildcardOverrideInterface.Invoke));
        }

        public void AddWildcardOverride(string partialName, WildcardOverrideDelegate wildcardOverrideDelegate)
        {
            m_configurationContext.WildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(new PartialPath(partialName), wildcardOverrideDelegate));
        }

        public void AddWildcardOverride(string partialName, WildcardOverrideInterface wildcardOverrideInterface)
        {
            m_configurationContext.WildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(new PartialPath(partialName), wildcardOverrideInterface.Invoke));
        }

        public void AddWildcardOverride(string[] fullNames, WildcardOverrideDelegate wildcardOverrideDelegate)
        {
            m_configurationContext.WildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(new FullPath(fullNames), wildcardOverrideDelegate));
        }

        public void AddWildcardOverride(string[] fullNames, WildcardOverrideInterface wildcardOverrideInterface)
        {
            m_configurationContext.WildcardOverridePathInterfaces.Add(new WildcardOverrideSkeleton(new FullPath(fullNames), wildcardOverrideInterface.Invoke));
        }

        /// <summary>
        /// Conditional functions are matched by path like the overrides; each skeleton only pairs a
        /// path with its callback.
        /// </summary>
        public void AddConditionalFunction(ConditionalFunctionPathInterface conditionalFunctionPathInterface)
        {
            m_configurationContext.ConditionalFunctionPathInterfaces.Add(conditionalFunctionPathInterface);
        }

        public void AddConditionalFunction(AbstractPath path, ConditionalFunctionDelegate conditionalFunctionDelegate)
        {
            m_configurationContext.ConditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(path, conditionalFunctionDelegate));
        }

        public void AddConditionalFunction(AbstractPath path, ConditionalFunctionInterface conditionalFunctionInterface)
        {
            m_configurationContext.ConditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(path, conditionalFunctionInterface.Invoke));
        }

        public void AddConditionalFunction(string partialName, ConditionalFunctionDelegate conditionalFunctionDelegate)
        {
            m_configurationContext.ConditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(new PartialPath(partialName), conditionalFunctionDelegate));
        }

        public void AddConditionalFunction(string partialName, ConditionalFunctionInterface conditionalFunctionInterface)
        {
            m_configurationContext.ConditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(new PartialPath(partialName), conditionalFunctionInterface.Invoke));
        }

        public void AddConditionalFunction(string[] fullNames, ConditionalFunctionDelegate conditionalFunctionDelegate)
        {
            m_configurationContext.ConditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(new FullPath(fullNames), conditionalFunctionDelegate));
        }

        public void AddConditionalFunction(string[] fullNames, ConditionalFunctionInterface conditionalFunctionInterface)
        {
            m_configurationContext.ConditionalFunctionPathInterfaces.Add(new ConditionalFunctionSkeleton(new FullPath(fullNames), conditionalFunctionInterface.Invoke));
        }

        /// <summary>
        /// Output and outputs functions are kept in separate lists; ApplyBehaviorCustomization also
        /// feeds both lists from formatted entries.
        /// </summary>
        public void AddOutputFunction(OutputFunctionPathInterface outputFunctionPathInterface)
        {
            m_configurationContext.OutputFunctionPathInterfaces.Add(outputFunctionPathInterface);
        }

        public void AddOutputFunction(AbstractPath path, OutputFunctionDelegate outputFunctionDelegate)
        {
            m_configurationContext.OutputFunctionPathInterfaces.Add(new OutputFunctionSkeleton(path, outputFunctionDelegate));
        }

        public void AddOutputFunction(AbstractPath path, OutputFunctionInterface outputFunctionInterface)
        {
            m_configurationContext.OutputFunctionPathInterfaces.Add(new OutputFunctionSkeleton(path, outputFunctionInterface.Invoke));
        }

        public void AddOutputFunction(string partialName, OutputFunctionDelegate outputFunctionDelegate)
        {
            m_configurationContext.OutputFunctionPathInterfaces.Add(new OutputFunctionSkeleton(new PartialPath(partialName), outputFunctionDelegate));
        }

        public void AddOutputFunction(string partialName, OutputFunctionInterface outputFunctionInterface)
        {
            m_configurationContext.OutputFunctionPathInterfaces.Add(new OutputFunctionSkeleton(new PartialPath(partialName), outputFunctionInterface.Invoke));
        }

        public void AddOutputFunction(string[] fullNames, OutputFunctionDelegate outputFunctionDelegate)
        {
            m_configurationContext.OutputFunctionPathInterfaces.Add(new OutputFunctionSkeleton(new FullPath(fullNames), outputFunctionDelegate));
        }

        public void AddOutputFunction(string[] fullNames, OutputFunctionInterface outputFunctionInterface)
        {
            m_configurationContext.OutputFunctionPathInterfaces.Add(new OutputFunctionSkeleton(new FullPath(fullNames), outputFunctionInterface.Invoke));
        }

        /// <summary>
        /// Same overload pattern, appending to the outputs list rather than the output list.
        /// </summary>
        public void AddOutputsFunction(OutputsFunctionPathInterface outputsFunctionPathInterface)
        {
            m_configurationContext.OutputsFunctionPathInterfaces.Add(outputsFunctionPathInterface);
        }

        public void AddOutputsFunction(AbstractPath path, OutputsFunctionDelegate outputsFunctionDelegate)
        {
            m_configurationContext.OutputsFunctionPathInterfaces.Add(new OutputsFunctionSkeleton(path, outputsFunctionDelegate));
        }

        public void AddOutputsFunction(AbstractPath path, OutputsFunctionInterface outputsFunctionInterface)
        {
            m_configurationContext.OutputsFunctionPathInterfaces.Add(new OutputsFunctionSkeleton(path, outputsFunctionInterface.Invoke));
        }

        public void AddOutputsFunction(string partialName, OutputsFunctionDelegate outputsFunctionDelegate)
        {
            m_configurationContext.OutputsFunctionPathInterfaces.Add(new OutputsFunctionSkeleton(new PartialPath(partialName), outputsFunctionDelegate));
        }

        public void AddOutputsFunction(string partialName, OutputsFunctionInterface outputsFunctionInterface)
        {
            m_configurationContext.OutputsFunctionPathInterfaces.Add(new OutputsFunctionSkeleton(new PartialPath(partialName), outputsFunctionInterface.Invoke));
        }

        public void AddOutputsFunction(string[] fullNames, OutputsFunctionDelegate outputsFunctionDelegate)
        {
            m_configurationContext.OutputsFunctionPathInterfaces.Add(new OutputsFunctionSkeleton(new FullPath(fullNames), outputsFunctionDelegate));
        }

        public void AddOutputsFunction(string[] fullNames, OutputsFunctionInterface outputsFunctionInterface)
        {
            m_configurationContext.OutputsFunctionPathInterfaces.Add(new OutputsFunctionSkeleton(new FullPath(fullNames), outputsFunctionInterface.Invoke));
        }

        /// <summary>
        /// Observer functions follow the same six forms plus the ready-made interface form.
        /// </summary>
        public void AddObserverFunction(ObserverFunctionPathInterface observerFunctionPathInterface)
        {
            m_configurationContext.ObserverFunctionPathInterfaces.Add(observerFunctionPathInterface);
        }

        public void AddObserverFunction(AbstractPath path, ObserverFunctionDelegate observerFunctionDelegate)
        {
            m_configurationContext.ObserverFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(path, observerFunctionDelegate));
        }

        public void AddObserverFunction(AbstractPath path, ObserverFunctionInterface observerFunctionInterface)
        {
            m_configurationContext.ObserverFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(path, observerFunctionInterface.Invoke));
        }

        public void AddObserverFunction(string partialName, ObserverFunctionDelegate observerFunctionDelegate)
        {
            m_configurationContext.ObserverFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(new PartialPath(partialName), observerFunctionDelegate));
        }

        public void AddObserverFunction(string partialName, ObserverFunctionInterface observerFunctionInterface)
        {
            m_configurationContext.ObserverFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(new PartialPath(partialName), observerFunctionInterface.Invoke));
        }

        public void AddObserverFunction(string[] fullNames, ObserverFunctionDelegate observerFunctionDelegate)
        {
            m_configurationContext.ObserverFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(new FullPath(fullNames), observerFunctionDelegate));
        }

        public void AddObserverFunction(string[] fullNames, ObserverFunctionInterface observerFunctionInterface)
        {
            m_configurationContext.ObserverFunctionPathInterfaces.Add(new ObserverFunctionSkeleton(new FullPath(fullNames), observerFunctionInterface.Invoke));
        }

        /// <summary>
        /// Global formatters carry a Type but no path, so they are not tied to any node location,
        /// and there are no string or array overloads for them.
        /// </summary>
        public void AddGlobalFormatter(GlobalFormatterInterface globalFormatterInterface)
        {
            m_configurationContext.GlobalFormatterInterfaces.Add(globalFormatterInterface);
        }

        public void AddGlobalFormatter(Type type, FormatterDelegate formatterDelegate)
        {
            // The delegate form pairs the target Type with the callback in a
            // GlobalFormatterSkeleton.
            m_configurationContext.GlobalFormatterInterfaces.Add(new GlobalFormatterSkeleton(type, formatterDelegate));
        }

        /// <summary>
        /// Local formatters need a path, a Type and a callback; the interface overloads read Type
        /// from the interface once, at registration, so a later change to that property is not
        /// seen.
        /// </summary>
        public void AddLocalFormatter(LocalFormatterPathInterface localFormatterPathInterface)
        {
            m_configurationContext.LocalFormatterPathInterfaces.Add(localFormatterPathInterface);
        }

        public void AddLocalFormatter(AbstractPath path, Type type, FormatterDelegate formatterDelegate)
        {
            m_configurationContext.LocalFormatterPathInterfaces.Add(new LocalFormatterSkeleton(path, type, formatterDelegate));
        }

        public void AddLocalFormatter(AbstractPath path, LocalFormatterInterface localFormatterInterface)
        {
            m_configurationContext.LocalFormatterPathInterfaces.Add(new LocalFormatterSkeleton(path, localFormatterInterface.Type, localFormatterInterface.Invoke));
        }

        public void AddLocalFormatter(string partialName, Type type, FormatterDelegate formatterDelegate)
        {
            m_configurationContext.LocalFormatterPathInterfaces.Add(new LocalFormatterSkeleton(new PartialPath(partialName), type, formatterDelegate));
        }

        public void AddLocalFormatter(string partialName, LocalFormatterInterface localFormatterInterface)
        {
            m_configurationContext.LocalFormatterPathInterfaces.Add(new LocalFormatterSkeleton(new PartialPath(partialName), localFormatterInterface.Type, localFormatterInterface.Invoke));
        }

        public void AddLocalFormatter(string[] fullNames, Type type, FormatterDelegate formatterDelegate)
        {
            m_configurationContext.LocalFormatterPathInterfaces.Add(new LocalFormatterSkeleton(new FullPath(fullNames), type, formatterDelegate));
        }

        public void AddLocalFormatter(string[] fullNames, LocalFormatterInterface localFormatterInterface)
        {
            m_configurationContext.LocalFormatterPathInterfaces.Add(new LocalFormatterSkeleton(new FullPath(fullNames), localFormatterInterface.Type, localFormatterInterface.Invoke));
        }

        /// <summary>
        /// Plain sorts take only a comparison; the interface forms pass Compare rather than Invoke.
        /// </summary>
        public void AddSort(SortPathInterface sortPathInterface)
        {
            m_configurationContext.SortPathInterfaces.Add(sortPathInterface);
        }

        public void AddSort(AbstractPath path, SortDelegate sortDelegate)
        {
            m_configurationContext.SortPathInterfaces.Add(new SortSkeleton(path, sortDelegate));
        }

        public void AddSort(AbstractPath path, SortInterface sortInterface)
        {
            // Compare is bound to the interface instance, so that instance stays referenced by the
            // configuration.
            m_configurationContext.SortPathInterfaces.Add(new SortSkeleton(path, sortInterface.Compare));
        }

        public void AddSort(string partialName, SortDelegate sortDelegate)
        {
            m_configurationContext.SortPathInterfaces.Add(new SortSkeleton(new PartialPath(partialName), sortDelegate));
        }

        public void AddSort(string partialName, SortInterface sortInterface)
        {
            m_configurationContext.SortPathInterfaces.Add(new SortSkeleton(new PartialPath(partialName), sortInterface.Compare));
        }

        public void AddSort(string[] fullNames, SortDelegate sortDelegate)
        {
            m_configurationContext.SortPathInterfaces.Add(new SortSkeleton(new FullPath(fullNames), sortDelegate));
        }

        public void AddSort(string[] fullNames, SortInterface sortInterface)
        {
            m_configurationContext.SortPathInterfaces.Add(new SortSkeleton(new FullPath(fullNames), sortInterface.Compare));
        }

        /// <summary>
        /// Self sorts pair the comparison with a Type, which the interface forms read once when the
        /// sort is registered.
        /// </summary>
        public void AddSelfSort(SelfSortPathInterface selfSortPathInterface)
        {
            m_configurationContext.SelfSortPathInterfaces.Add(selfSortPathInterface);
        }

        public void AddSelfSort(AbstractPath path, Type type, SelfSortDelegate selfSortDelegate)
        {
            m_configurationContext.SelfSortPathInterfaces.Add(new SelfSortSkeleton(path, type, selfSortDelegate));
        }

        public void AddSelfSort(AbstractPath path, SelfSortInterface selfSortInterface)
        {
            m_configurationContext.SelfSortPathInterfaces.Add(new SelfSortSkeleton(path, selfSortInterface.Type, selfSortInterface.Compare));
        }

        public void AddSelfSort(string partialName, Type type, SelfSortDelegate selfSortDelegate)
        {
            m_configurationContext.SelfSortPathInterfaces.Add(new SelfSortSkeleton(new PartialPath(partialName), type, selfSortDelegate));
        }

        public void AddSelfSort(string partialName, SelfSortInterface selfSortInterface)
        {
            m_configurationContext.SelfSortPathInterfaces.Add(new SelfSortSkeleton(new PartialPath(partialName), selfSortInterface.Type, selfSortInterface.Compare));
        }

        public void AddSelfSort(string[] fullNames, Type type, SelfSortDelegate selfSortDelegate)
        {
            m_configurationContext.SelfSortPathInterfaces.Add(new SelfSortSkeleton(new FullPath(fullNames), type, selfSortDelegate));
        }

        public void AddSelfSort(string[] fullNames, SelfSortInterface selfSortInterface)
        {
            m_configurationContext.SelfSortPathInterfaces.Add(new SelfSortSkeleton(new FullPath(fullNames), selfSortInterface.Type, selfSortInterface.Compare));
        }

        /// <summary>
        /// Child sorts state which children and types the comparison applies to, as an array of
        /// NameTypeExtender.
        /// </summary>
        public void AddChildSort(ChildSortPathInterface childSortPathInterface)
        {
            m_configurationContext.ChildSortPathInterfaces.Add(childSortPathInterface);
        }

        public void AddChildSort(AbstractPath path, NameTypeExtender[] nameTypeExtenders, ChildSortDelegate childSortDelegate)
        {
            m_configurationContext.ChildSortPathInterfaces.Add(new ChildSortSkeleton(path, nameTypeExtenders, childSortDelegate));
        }

        public void AddChildSort(AbstractPath path, ChildSortInterface childSortInterface)
        {
            // Both NameTypeExtenders and Compare are read from the interface at the moment it is
            // registered.
            m_configurationContext.ChildSortPathInterfaces.Add(new ChildSortSkeleton(path, childSortInterface.NameTypeExtenders, childSortInterface.Compare));
        }

        /// <summary>
        /// Convenience form for one child: the name and type are wrapped in a one-element array,
        /// which matches passing that array to the array overload.
        /// </summary>
        public void AddChildSort(AbstractPath path, string childName, Type type, ChildSortDelegate childSortDelegate)
        {
            m_configurationContext.ChildSortPathInterfaces.Add(new ChildSortSkeleton(path, new NameTypeExtender[] { new NameTypeExtender(childName, type) }, childSortDelegate));
        }

        public void AddChildSort(string partialName, NameTypeExtender[] nameTypeExtenders, ChildSortDelegate childSortDelegate)
        {
            m_configurationContext.ChildSortPathInterfaces.Add(new ChildSortSkeleton(new PartialPath(partialName), nameTypeExtenders, childSortDelegate));
        }

        public void AddChildSort(string partialName, ChildSortInterface childSortInterface)
        {
            m_configurationContext.ChildSortPathInterfaces.Add(new ChildSortSkeleton(new PartialPath(partialName), childSortInterface.NameTypeExtenders, childSortInterface.Compare));
        }

        public void AddChildSort(string partialName, string childName, Type type, ChildSortDelegate childSortDelegate)
        {
            m_configurationContext.ChildSortPathInterfaces.Add(new ChildSortSkeleton(new PartialPath(partialName), new NameTypeExtender[] { new NameTypeExtender(childName, type) }, childSortDelegate));
        }

        public void AddChildSort(string[] fullNames, NameTypeExtender[] nameTypeExtenders, ChildSortDelegate childSortDelegate)
        {
            m_configurationContext.ChildSortPathInterfaces.Add(new ChildSortSkeleton(new FullPath(fullNames), nameTypeExtenders, childSortDelegate));
        }

        public void AddChildSort(string[] fullNames, ChildSortInterface childSortInterface)
        {
            m_configurationContext.ChildSortPathInterfaces.Add(new ChildSortSkeleton(new FullPath(fullNames), childSortInterface.NameTypeExtenders, childSortInterface.Compare));
        }

        public void AddChildSort(string[] fullNames, string childName, Type type, ChildSortDelegate childSortDelegate)
        {
            m_configurationContext.ChildSortPathInterfaces.Add(new ChildSortSkeleton(new FullPath(fullNames), new NameTypeExtender[] { new NameTypeExtender(childName, type) }, childSortDelegate));
        }

        /// <summary>
        /// The markup characters are write-only; each setter changes the shared context at once,
        /// but clashes are detected only by CheckCustomization at the next render.
        /// </summary>
        public char SpecialCharacterSubstitution 
        {
            set
            {
                // Takes effect for the next render; the value is not checked until then.
                m_specialCharactersContext.Substitution = value;
            }
        }

        public char SpecialCharacterEscape
        {
            set
            {
                m_specialCharactersContext.Escape = value;
            }
        }

        public char SpecialCharacterIf
        {
            set
            {
                m_specialCharactersContext.If = value;
            }
        }

        public char SpecialCharacterIfNot
        {
            set
            {
                m_specialCharactersContext.IfNot = value;
            }
        }

        public char SpecialCharacterStart
        {
            set
            {
                m_specialCharactersContext.Start = value;
            }
        }

        public char SpecialCharacterChild
        {
            set
            {
                m_specialCharactersContext.Child = value;
            }
        }

        public char SpecialCharacterEnd
        {
            set
            {
                m_specialCharactersContext.End = value;
            }
        }

        public char SpecialCharacterTransparent
        {
            set
            {
                m_specialCharactersContext.Transparent = value;
            }
        }

        public char SpecialCharacterParent
        {
            set
            {
                m_specialCharactersContext.Parent = value;
            }
        }

        /// <summary>
        /// CheckCustomization rejects any separator that is null or empty, so each of these eight
        /// must hold a non-empty string, distinct from the others and from every markup character,
        /// before rendering.
        /// </summary>
        public string PreprocessingSeparatorImportStart
        {
            set
            {
                m_preprocessingSeparatorsContext.ImportStart = value;
            }
        }

        public string PreprocessingSeparatorImportEnd
        {
            set
            {
                m_preprocessingSeparatorsContext.ImportEnd = value;
            }
        }

        public string PreprocessingSeparatorSetOutConstantStart
        {
            set
            {
                m_preprocessingSeparatorsContext.SetOutConstantStart = value;
            }
        }

        public string PreprocessingSeparatorSetConstantCenter
        {
            set
            {
                m_preprocessingSeparatorsContext.SetConstantCenter = value;
            }
        }

        public string PreprocessingSeparatorSetOutConstantEnd
        {
            set
            {
                m_preprocessingSeparatorsContext.SetOutConstantEnd = value;
            }
        }

        public string PreprocessingSeparatorOnOutFlagStart
        {
            set
            {
                m_preprocessingSeparatorsContext.OnOutFlagStart = value;
            }
        }

        public string PreprocessingSeparatorOutFlagCenter
        {
            set
            {
                m_preprocessingSeparatorsContext.OutFlagCenter = value;
            }
        }

        public string PreprocessingSeparatorOnOutFlagEnd
        {
            set
            {
                m_preprocessingSeparatorsContext.OnOutFlagEnd = value;
            }
        }

        /// <summary>
        /// The value is stored as given, including null, and read in insertion order by the data
        /// object.
        /// </summary>
        public void AddParameter(object value)
        {
            m_parameters.Add(value);
        }

        /// <summary>
        /// A named parameter without a value is stored with string.Empty rather than null, so it is
        /// present with an empty value.
        /// </summary>
        public void AddNamedParameter(string name)
        {
            m_namedParameters.Add(new KeyValuePair<string, object>(name, string.Empty));
        }

        public void AddNamedParameter(string name, object value)
        {
            m_namedParameters.Add(new KeyValuePair<string, object>(name, value));
        }

        /// <summary>
        /// Write-only; ApplyBehaviorCustomization also overwrites this flag, so whichever of the
        /// two runs last decides the value.
        /// </summary>
        public bool Caching
        {
            set
            {
                m_configurationContext.Caching = value;
            }
        }

        /// <summary>
        /// Builds a new node tree on each render: load with preprocessing, apply the optional
        /// override, then parse into a new DefaultNode. Nothing is kept between calls, so a changed
        /// template source or separator takes effect on the next render.
        /// </summary>
        private AbstractNode FetchNode()
        {
            // The loader gets LoadTemplate as a delegate together with the current separators, so
            // preprocessing uses whatever separators are set at this moment.
            DocumentLoader documentLoaderEngine = new DocumentLoader(LoadTemplate, m_preprocessingSeparatorsContext);

            string documentString = documentLoaderEngine.Load(m_name);

            if (m_documentOverride != null)
            {
                // The override sees the text after preprocessing, and its return value is what
                // gets parsed.
                documentString = m_documentOverride(documentString);
            }
            
            DefaultNode node = new DefaultNode();

            // Trace.Listeners is process-wide, so loggers are attached only around the parse and
            // remembered in this local list so they can be detached afterwards.
            List<TraceListener> traceListeners = new List<TraceListener>();
            foreach (StringBuilder logger in m_loggers)
            {
                // A StringWriter over the caller's builder appends trace text straight into it;
                // nothing is captured during loading or rendering because the listeners exist only
                // around Parse.
                TraceListener traceListener = new TextWriterTraceListener(new StringWriter(logger));
                traceListeners.Add(traceListener);
                Trace.Listeners.Add(traceListener);
            }

            DocumentParser documentParserEngine = new DocumentParser(m_specialCharactersContext);
            try
            {
                // The envelope lets the parser write the tree into node, which is returned below.
                documentParserEngine.Parse(documentString, new OutputNodeEnvelope(node));
            }
            finally
            {
                // The finally block detaches the listeners even when parsing throws, so they do
                // not keep receiving trace output from later work; Flush then pushes any buffered
                // text into the builders.
                foreach (TraceListener traceListener in traceListeners)
                {
                    Trace.Listeners.Remove(traceListener);
                    traceListener.Flush();
                }
            }

            return node;
        }

        /// <summary>
        /// A new ReflectionCache and fresh enumerators are made for each render, so every render
        /// reads the parameters from the first entry and works with its own cache instance.
        /// </summary>
        private AbstractData FetchData()
        {
            return new DefaultData(new ReflectionCache(), m_configurationContext, m_namedParameters.GetEnumerator(), m_parameters.GetEnumerator());
        }

        /// <summary>
        /// Renders into a string; CheckCustomization runs before anything is loaded, so invalid
        /// markup settings throw CustomizationInvalidException without LoadTemplate ever being
        /// called.
        /// </summary>
        public string Render()
        {
            CheckCustomization();

            DocumentRender documentRenderEngine = new DocumentRender();

            StringBuilder stringBuilder = new StringBuilder();
            using (StringWriter stringWriter = new StringWriter(stringBuilder))
            {
                // Arguments are evaluated left to right, so the node tree is loaded and parsed
                // before the data object is built.
                documentRenderEngine.Render(stringWriter, new InputNodeEnvelope(FetchNode()), new InputDataEnvelope(FetchData()));
            }

            // The using block has disposed the StringWriter, but the StringBuilder it wrote into
            // stays readable.
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Writes the output to the given stream in the given encoding, with the same validation
        /// and build order as the string overload.
        /// </summary>
        public void Render(Stream stream, Encoding encoding)
        {
            CheckCustomization();

            DocumentRender documentRenderEngine = new DocumentRender();

            // The writer is flushed but not disposed, because disposing a StreamWriter would also
            // close the caller's stream.
            StreamWriter streamWriter = new StreamWriter(stream, encoding);

            documentRenderEngine.Render(streamWriter, new InputNodeEnvelope(FetchNode()), new InputDataEnvelope(FetchData()));

            // Without this flush, text still buffered in the writer would not reach the stream,
            // since the writer is never disposed; if rendering throws, this step is skipped.
            streamWriter.Flush();
        }

        /// <summary>
        /// The builder is kept by reference and receives trace output from every later parse, so
        /// repeated renders keep appending to the same text.
        /// </summary>
        public void AddLogger(StringBuilder stringBuilder)
        {
            m_loggers.Add(stringBuilder);
        }

        /// <summary>
        /// Merges a FunctionConfiguration into this template: its lists are appended after the
        /// entries already registered, so calling it twice adds everything twice. The argument is
        /// cast directly, so any other type makes the cast throw InvalidCastException.
        /// </summary>
        public void ApplyBehaviorCustomization(object behaviorCustomization)
        {
            FunctionConfiguration functionConfiguration = (FunctionConfiguration)behaviorCustomization;

            m_configurationContext.PreOverridePathInterfaces.AddRange(functionConfiguration.PreOverridePathInterfaces);
            m_configurationContext.PostOverridePathInterfaces.AddRange(functionConfiguration.PostOverridePathInterfaces);
            m_configurationContext.WildcardOverridePathInterfaces.AddRange(functionConfiguration.WildcardOverridePathInterfaces);

            m_configurationContext.ConditionalFunctionPathInterfaces.AddRange(functionConfiguration.ConditionalFunctionPathInterfaces);
            // Formatted output entries are a different interface from what the output list holds,
            // so each is rewrapped as a plain skeleton from its Path and Invoke; formatted outputs
            // entries are handled the same way below.
            foreach (FormattedOutputFunctionPathInterface outputFunctionPathInterface in functionConfiguration.FormattedOutputFunctionPathInterfaces)
            {
                m_configurationContext.OutputFunctionPathInterfaces.Add(new OutputFunctionSkeleton(outputFunctionPathInterface.Path, outputFunctionPathInterface.Invoke));
            }
            foreach (FormattedOutputsFunctionPathInterface outputsFunctionPathInterface in functionConfiguration.FormattedOutputsFunctionPathInterfaces)
            {
                m_configurationContext.OutputsFunctionPathInterfaces.Add(new OutputsFunctionSkeleton(outputsFunctionPathInterface.Path, outputsFunctionPathInterface.Invoke));
            }
            m_configurationContext.ObserverFunctionPathInterfaces.AddRange(functionConfiguration.ObserverFunctionPathInterfaces);

            m_configurationContext.LocalFormatterPathInterfaces.AddRange(functionConfiguration.LocalFormatterPathInterfaces);
            m_configurationContext.GlobalFormatterInterfaces.AddRange(functionConfiguration.GlobalFormatterInterfaces);

            m_configurationContext.SortPathInterfaces.AddRange(functionConfiguration.SortPathInterfaces);
            m_configurationContext.SelfSortPathInterfaces.AddRange(functionConfiguration.SelfSortPathInterfaces);
            m_configurationContext.ChildSortPathInterfaces.AddRange(functionConfiguration.ChildSortPathInterfaces);

            // Caching is replaced rather than merged, so it overrides any value set earlier
            // through the Caching property.
            m_configurationContext.Caching = functionConfiguration.Caching;
        }

        /// <summary>
        /// Accepts any object and applies whichever of the two settings interfaces it implements:
        /// an object implementing both updates both, and one implementing neither changes nothing
        /// and raises no error.
        /// </summary>
        public void ApplyMarkUpCustomization(object markUpCustomization)
        {
            SpecialCharactersInterface specialCharacters = markUpCustomization as SpecialCharactersInterface;
            if (specialCharacters != null)
            {
                // All nine characters are copied together, so every one is replaced, not just
                // those that differ from the current settings.
                m_specialCharactersContext.Substitution = specialCharacters.Substitution;
                m_specialCharactersContext.Escape = specialCharacters.Escape;
                m_specialCharactersContext.If = specialCharacters.If;
                m_specialCharactersContext.IfNot = specialCharacters.IfNot;
                m_specialCharactersContext.Start = specialCharacters.Start;
                m_specialCharactersContext.Child = specialCharacters.Child;
                m_specialCharactersContext.End = specialCharacters.End;
                m_specialCharactersContext.Transparent = specialCharacters.Transparent;
                m_specialCharactersContext.Parent = specialCharacters.Parent;
            }

            PreprocessingSeparatorsInterface preprocessingSeparators = markUpCustomization as PreprocessingSeparatorsInterface;
            if (preprocessingSeparators != null)
            {
                // All eight separators are copied as given; empty or clashing values are not
                // rejected here but at the next render.
                m_preprocessingSeparatorsContext.ImportStart = preprocessingSeparators.ImportStart;
                m_preprocessingSeparatorsContext.ImportEnd = preprocessingSeparators.ImportEnd;
                m_preprocessingSeparatorsContext.SetOutConstantStart = preprocessingSeparators.SetOutConstantStart;
                m_preprocessingSeparatorsContext.SetConstantCenter = preprocessingSeparators.SetConstantCenter;
                m_preprocessingSeparatorsContext.SetOutConstantEnd = preprocessingSeparators.SetOutConstantEnd;
                m_preprocessingSeparatorsContext.OnOutFlagStart = preprocessingSeparators.OnOutFlagStart;
                m_preprocessingSeparatorsContext.OutFlagCenter = preprocessingSeparators.OutFlagCenter;
                m_preprocessingSeparatorsContext.OnOutFlagEnd = preprocessingSeparators.OnOutFlagEnd;
            }
        }

        /// <summary>
        /// Validates the markup settings just before rendering: all nine characters and eight
        /// separators must be pairwise distinct, and no separator may be null or empty.
        /// </summary>
        private void CheckCustomization()
        {
            // Characters become one-character strings so they can be compared with the separators
            // in one list; a separator equal to a character's string therefore counts as a clash.
            List<string> specialCharacters = new List<string>();

            specialCharacters.Add(m_specialCharactersContext.Substitution.ToString());
            specialCharacters.Add(m_specialCharactersContext.Escape.ToString());
            specialCharacters.Add(m_specialCharactersContext.If.ToString());
            specialCharacters.Add(m_specialCharactersContext.IfNot.ToString());
            specialCharacters.Add(m_specialCharactersContext.Start.ToString());
            specialCharacters.Add(m_specialCharactersContext.Child.ToString());
            specialCharacters.Add(m_specialCharactersContext.End.ToString());
            specialCharacters.Add(m_specialCharactersContext.Transparent.ToString());
            specialCharacters.Add(m_specialCharactersContext.Parent.ToString());

            specialCharacters.Add(m_preprocessingSeparatorsContext.ImportStart);
            specialCharacters.Add(m_preprocessingSeparatorsContext.ImportEnd);

            specialCharacters.Add(m_preprocessingSeparatorsContext.SetOutConstantStart);
            specialCharacters.Add(m_preprocessingSeparatorsContext.SetConstantCenter);
            specialCharacters.Add(m_preprocessingSeparatorsContext.SetOutConstantEnd);

            specialCharacters.Add(m_preprocessingSeparatorsContext.OnOutFlagStart);
            specialCharacters.Add(m_preprocessingSeparatorsContext.OutFlagCenter);
            specialCharacters.Add(m_preprocessingSeparatorsContext.OnOutFlagEnd);

            // Example: the list holds seventeen entries; if Start and End are both set to '#',
            // Distinct yields sixteen and the check fails, and ImportStart set to "#" would clash
            // the same way. The null-or-empty tests are separate because a single empty separator
            // has nothing to duplicate.
            if (specialCharacters.Count != specialCharacters.Distinct<string>().Count() ||
                (
                    string.IsNullOrEmpty(m_preprocessingSeparatorsContext.ImportStart) || string.IsNullOrEmpty(m_preprocessingSeparatorsContext.ImportEnd) ||

                    string.IsNullOrEmpty(m_preprocessingSeparatorsContext.SetOutConstantStart) || string.IsNullOrEmpty(m_preprocessingSeparatorsContext.SetConstantCenter) || string.IsNullOrEmpty(m_preprocessingSeparatorsContext.SetOutConstantEnd) ||

                    string.IsNullOrEmpty(m_preprocessingSeparatorsContext.OnOutFlagStart) || string.IsNullOrEmpty(m_preprocessingSeparatorsContext.OutFlagCenter) || string.IsNullOrEmpty(m_preprocessingSeparatorsContext.OnOutFlagEnd)
                )   
                )
            {
                // Both kinds of failure raise the same exception, built without arguments, so the
                // offending setting is not passed along.
                throw new CustomizationInvalidException();
            }
        }
    }
}
