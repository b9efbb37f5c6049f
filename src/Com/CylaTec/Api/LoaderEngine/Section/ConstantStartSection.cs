/*
 * Marker for a constant start separator; it carries no data.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
    class ConstantStartSection : AbstractSection {}
}
