/*
 * Marker for a flag start separator; it carries no data.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
    class FlagStartSection : AbstractSection {}
}
