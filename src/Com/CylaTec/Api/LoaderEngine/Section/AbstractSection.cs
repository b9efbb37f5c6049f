/*
 * Empty base type for every section DocumentLoader builds from split text.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
    abstract class AbstractSection {}
}
