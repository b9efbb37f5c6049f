using System;

namespace QuavaTix.Exceptions
{
    public class PathDoesNotHavePartialNameException : Exception
    {
        internal PathDoesNotHavePartialNameException() { }

        public
        override string Message
        {
            get
            {
                return "The path does not have a partial name property";
            }
        }
    }

    public class PathDoesNotHaveFullNamesException : Exception
    {
        internal PathDoesNotHaveFullNamesException() { }

        public
        override string Message
        {
            get
            {
                return "The path does not have a full names property";
            }
        }
    }
}
