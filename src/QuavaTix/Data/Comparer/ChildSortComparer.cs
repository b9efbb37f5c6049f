/*
 * Orders data items by the raw values of named children, as one link in a chain of comparers. For
 * each configured child it checks whether each item has a value of the expected type. An item with
 * such a value sorts before one without, and when neither has one the successor decides. Only when
 * every child is present and correctly typed on both sides does the path interface's Compare
 * decide, with the successor breaking ties.
 */
using System;
using System.Collections.Generic;

using QuavaTix.Delegates;
using QuavaTix.Extender;
using QuavaTix.Interfaces.Sort;

namespace QuavaTix.Data.Comparer
{
  internal class ChildSortComparer : IComparer<AbstractData>
  {
    private ChildSortPathInterface m_childSortPathInterface;
    private ChildSortComparer m_successor;

    internal ChildSortComparer(ChildSortPathInterface childSortPathInterface)
    {
      m_childSortPathInterface = childSortPathInterface;
    }

    internal ChildSortComparer Successor
    {
      set
      {
        m_successor = value;
      }
    }

    /// <summary>
    /// This returns one slot per extender, in order. Each slot holds the RawValue of the first
    /// matching child only, or null when there is none.
    /// </summary>
    private static object[] FetchChildRawValue(AbstractData data, NameTypeExtender[] nameTypeExtenders)
    {
      List<object> objects = new List<object>();
      foreach (NameTypeExtender nameTypeExtender in nameTypeExtenders)
      {
        IEnumerator<AbstractData> enumerator = data.FetchChildData(nameTypeExtender.ChildName);
        if (enumerator.MoveNext() == false)
        {
          objects.Add(null);
        }
        else
        {
          objects.Add(enumerator.Current.RawValue);
        }
      }

      return objects.ToArray();
    }

    public Int32 Compare(AbstractData dataOne, AbstractData dataTwo)
    {
      object[] rawOne = FetchChildRawValue(dataOne, m_childSortPathInterface.NameTypeExtenders);
      object[] rawTwo = FetchChildRawValue(dataTwo, m_childSortPathInterface.NameTypeExtenders);

      for (int i = 0; i < m_childSortPathInterface.NameTypeExtenders.Length; i++)
      {
        object valueOne = rawOne[i];
        object valueTwo = rawTwo[i];
        Type type = m_childSortPathInterface.NameTypeExtenders[i].Type;

        Boolean oneOk = valueOne != null && type.IsInstanceOfType(valueOne);
        Boolean twoOk = valueTwo != null && type.IsInstanceOfType(valueTwo);

        // A position missing on both sides ends the loop at once. Example with extenders [(Age,
        // Int32), (Name, String)]: if neither item has an Int32 Age, the successor decides even
        // when both have Name.
        if (!oneOk && !twoOk)
        {
          if (m_successor != null)
          {
            return m_successor.Compare(dataOne, dataTwo);
          }

          return Constant.COMPARE_EQUAL;
        }
        else if (oneOk && !twoOk)
        {
          return Constant.COMPARE_LEFT;
        }
        else if (!oneOk && twoOk)
        {
          return Constant.COMPARE_RIGHT;
        }
      }

      int comparableValue = m_childSortPathInterface.Compare(rawOne, rawTwo);
      if (comparableValue != Constant.COMPARE_EQUAL)
      {
        return comparableValue;
      }

      if (m_successor != null)
      {
        return m_successor.Compare(dataOne, dataTwo);
      }

      return Constant.COMPARE_EQUAL;
    }
  }
}
