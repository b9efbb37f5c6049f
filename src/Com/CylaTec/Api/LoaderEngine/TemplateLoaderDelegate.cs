/*
 * Callback RootSection uses to fetch template text by name, including imported names.
 */
namespace Com.CylaTec.Api.LoaderEngine
{
	internal delegate string TemplateLoaderDelegate(string name);
}
