/*
 * Collects the loader's error texts and small fixed values: messages for odd separator counts and
 * circular section references, the assignment sign and a split count of two.
 */
using System;

namespace Com.CylaTec.Jade.LoaderEngine
{
    internal static class Constant
    {
        // Exception
        internal const string EXCEPTION_ODD_NUMBER_OF_GET_SET_CONSTANT_SEPERATORS        = "The section contains an odd number of constant seperators";
        internal const string EXCEPTION_ODD_NUMBER_OF_GET_SET_IMPORT_SEPERATORS          = "The section contains an odd number of import seperators";
        internal const string EXCEPTION_SECTION_CIRCULAR_REFERENCE                       = "The document has circular references";

        // Math
        internal const int MATH_ODD_FLAG                                                 = 1;
        internal const int MATH_ODD_RESULT                                               = 1;

        // Constant
        internal const string CONSTANT_ASSIGNMENT                                        = "=";

        // Int
        internal const int MAX_SPLIT_COUNT                                               = 2;
    }
}
