/*
 * A piece of a loaded template that renders itself into a LoaderContext.
 */
namespace Com.CylaTec.Jade.LoaderEngine.Section
{
	internal abstract class AbstractSection
	{
		internal abstract void WriteToContext(LoaderContext context);
	}
}
