/*
 * Marker for a flag end separator; it carries no data.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
    class FlagEndSection : AbstractSection {}
}
