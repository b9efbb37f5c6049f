/*
 * Exposes two separator strings, one for constants and one for imports.
 */
namespace Com.CylaTec.Jade.LoaderEngine
{
    internal interface PreprocessingSeparatorsInterface
    {
        string GetSetConstant { get; }
        string Import { get; }
    }
}
