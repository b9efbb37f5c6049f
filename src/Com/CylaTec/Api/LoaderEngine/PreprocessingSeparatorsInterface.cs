/*
 * Exposes eight read-only separator strings: constant start, center and end, flag start, center
 * and end, and import start and end.
 */
namespace Com.CylaTec.Api.LoaderEngine
{
  internal interface PreprocessingSeparatorsInterface
  {
    string SetOutConstantStart
    {
      get;
    }

    string SetConstantCenter
    {
      get;
    }

    string SetOutConstantEnd
    {
      get;
    }

    string OnOutFlagStart
    {
      get;
    }

    string OutFlagCenter
    {
      get;
    }

    string OnOutFlagEnd
    {      
      get;
    }

    string ImportStart
    {
      get;
    }

    string ImportEnd
    {
      get;
    }
  }
}
