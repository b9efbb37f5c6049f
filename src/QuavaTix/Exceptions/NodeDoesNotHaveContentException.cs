using System;

namespace QuavaTix.Exceptions {

    /// <summary>
    /// Raised when attempting to access the content from a node
    /// that is not a content node.
    /// </summary>
    public class NodeDoesNotHaveContentException : Exception {
        /// <summary>
        /// Internal, so only this assembly raises it.
        /// </summary>
        internal NodeDoesNotHaveContentException() : base() {
        }

        /// <summary>
        /// The fixed text replaces the base message.
        /// </summary>
        public override string Message {
            get {
                return Constant.EXCEPTION_NODE_DOES_NOT_HAVE_CONTENT;
            }
        }
    }

}
