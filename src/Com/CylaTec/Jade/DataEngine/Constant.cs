/*
 * Holds shared message texts and values for the data engine; the object-to-string message has one
 * placeholder, {0}, for the rejected response.
 */
namespace Com.CylaTec.Jade.DataEngine
{
    internal static class Constant
    {
        // Exception
        internal const string EXCEPTION_OBJECT_TO_STRING_INVALID              = "The 'ToString' method return the invalid response '{0}'";
        internal const string EXCEPTION_RESET_NOT_IMPLEMENTED                 = "The reset method on the ienumerator instance is not implemented. See the inner exception for more information.";
    
        // Method
        internal const string METHOD_CONTAINS_KEY                   = "ContainsKey";

        // Math
        internal const int LENGTH_DICTIONARY_ARGUMENTS              = 2;
  }
}
