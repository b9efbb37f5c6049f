/*
 * Gives the renderer its data: each fetch yields items selected by parent level, child name or
 * root name, and each item carries a string Value.
 */
using System.Collections.Generic;

namespace Com.CylaTec.Jade.RenderEngine
{
    internal interface InputDataInterface
    {
        IEnumerator<InputDataInterface> FetchParentData(int level);

        IEnumerator<InputDataInterface> FetchChildData(string name);

        IEnumerator<InputDataInterface> FetchRootData(string name);

        string Value { get; }
    }
}
