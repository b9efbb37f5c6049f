/*
 * Adapts an output function delegate to the function interfaces. It pairs the delegate with a
 * path, and Invoke forwards the node wrapper and returns the delegate's string.
 */
using QuavaTix.Delegates;
using QuavaTix.Extender;
using QuavaTix.Interfaces.Function;
using QuavaTix.Path;

namespace QuavaTix.Skeleton
{
    internal class OutputFunctionSkeleton : OutputFunctionPathInterface, OutputFunctionInterface
    {
        private AbstractPath m_path;
        private OutputFunctionDelegate m_outputFunctionDelegate;

        internal
        OutputFunctionSkeleton(AbstractPath path, OutputFunctionDelegate outputFunctionDelegate)
        {
            m_path = path;
            m_outputFunctionDelegate = outputFunctionDelegate;
        }

        public
        string Invoke(NodeExtender nodeExtender)
        {
            return m_outputFunctionDelegate.Invoke(nodeExtender);
        }

        public
        AbstractPath Path
        {
            get { return m_path; }
        }
    }
}
