using System;

namespace QuavaTix.Exceptions {

    /// <summary>
    /// Raised when attempting to access the tag level from a node
    /// that is not a tag node with levels.
    /// </summary>
    public class NodeDoesNotHaveTagLevelException : Exception {
        internal NodeDoesNotHaveTagLevelException() : base() {
        }

        public override string Message {
            get {
                return "The node does not have a tag level";
            }
        }
    }

}
