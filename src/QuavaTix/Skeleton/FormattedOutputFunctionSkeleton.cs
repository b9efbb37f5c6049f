using QuavaTix.Delegates;
using QuavaTix.Extender;
using QuavaTix.Interfaces.Function;
using QuavaTix.Path;

namespace QuavaTix.Skeleton
{
    /// <summary>
    /// Stores a formatted output function skeleton that is build while parsing an template.
    /// </summary>
    internal class FormattedOutputFunctionSkeleton : FormattedOutputFunctionPathInterface, FormattedOutputFunctionInterface
    {
        /// <summary>
        /// Both fields are set only in the constructor and never reassigned here, so a skeleton
        /// keeps the path and implementation it was built with.
        /// </summary>
        private AbstractPath m_path;
        private FormattedOutputFunctionDelegate m_outputFunctionDelegate;

        /// <summary>
        /// Constructor of the FormattedOutputFunctionSkeleton.
        /// </summary>
        /// <param name="path">Path to the position where this formatted output function is placed in the AST.</param>
        /// <param name="outputFunctionDelegate">The implementation of this formatted output function.</param>
        internal FormattedOutputFunctionSkeleton(AbstractPath path, FormattedOutputFunctionDelegate outputFunctionDelegate)
        {
            m_path = path;
            m_outputFunctionDelegate = outputFunctionDelegate;
        }

        /// <summary>
        /// Executes this FormattedOutputFunction.
        /// </summary>
        /// <param name="nodeExtender">The NodeExtender at this functions position.</param>
        /// <returns>The formatted string output produced by this formatted output function.</returns>
        public string Invoke(NodeExtender nodeExtender)
        {
            // No null check is made, so a null delegate passed to the constructor surfaces here as
            // a NullReferenceException rather than at construction.
            return m_outputFunctionDelegate(nodeExtender);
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
