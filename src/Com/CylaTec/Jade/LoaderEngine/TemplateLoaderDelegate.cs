/*
 * Takes a name and returns a string, so any lookup can be plugged in behind this signature.
 */
namespace Com.CylaTec.Jade.LoaderEngine
{
    internal delegate string TemplateLoaderDelegate(string name);
}
