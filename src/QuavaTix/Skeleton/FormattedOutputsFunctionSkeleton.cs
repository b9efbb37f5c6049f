using QuavaTix.Delegates;
using QuavaTix.Extender;
using QuavaTix.Interfaces.Function;
using QuavaTix.Path;

namespace QuavaTix.Skeleton
{
    /// <summary>
    /// Stores a formatted outputs function skeleton that is build while parsing an template.
    /// </summary>
    internal class FormattedOutputsFunctionSkeleton : FormattedOutputsFunctionPathInterface, FormattedOutputsFunctionInterface
    {
        /// <summary>
        /// Both fields are set only in the constructor and never reassigned here, so a skeleton
        /// keeps the path and implementation it was built with.
        /// </summary>
        private AbstractPath m_path;
        private FormattedOutputsFunctionDelegate m_outputsFunctionDelegate;

        /// <summary>
        /// Constructor of the FormattedOutputsFunctionSkeleton.
        /// </summary>
        /// <param name="path">Path to the position where this formatted outputs function is placed in the AST.</param>
        /// <param name="outputsFunctionDelegate">The implementation of this formatted outputs function.</param>
        internal FormattedOutputsFunctionSkeleton(AbstractPath path, FormattedOutputsFunctionDelegate outputsFunctionDelegate)
        {
            m_path = path;
            m_outputsFunctionDelegate = outputsFunctionDelegate;
        }

        /// <summary>
        /// Executes this FormattedOutputsFunction.
        /// </summary>
        /// <param name="nodeExtender">The NodeExtender at this functions position.</param>
        /// <returns>An array with all formatted string outputs produced by this formatted output function.</returns>
        public string[] Invoke(NodeExtender nodeExtender)
        {
            // The array is returned as the delegate produced it, with no copy and no null check; a
            // null delegate throws a NullReferenceException here.
            return m_outputsFunctionDelegate(nodeExtender);
        }

        /// <summary>
        /// The Path to this functions leaf or composite node in the AST.
        /// </summary>
        public AbstractPath Path
        {
            get
            {
                return m_path;
            }
        }
    }
}
