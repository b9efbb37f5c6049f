/*
 * Marker for a constant end separator; it carries no data.
 */
namespace Com.CylaTec.Api.LoaderEngine.Section
{
    class ConstantEndSection : AbstractSection {}
}
