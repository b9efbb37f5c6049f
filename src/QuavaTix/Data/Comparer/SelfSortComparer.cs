using System;
using System.Collections;
using System.Collections.Generic;

using QuavaTix.Interfaces.Sort;

namespace QuavaTix.Data.Comparer
{
    internal class SelfSortComparer : IComparer<AbstractData>
    {
        private SelfSortPathInterface m_selfSortPathInterface;
        private SelfSortComparer m_successor;

        internal
        SelfSortComparer(SelfSortPathInterface selfSortPathInterface)
        {
            m_selfSortPathInterface = selfSortPathInterface;
        }

        internal
        SelfSortComparer Successor
        {
            set
            {
                m_successor = value;
            }
        }

        public
        int Compare(AbstractData dataOne, AbstractData dataTwo)
        {
            object valueOne = dataOne.RawValue;
            object valueTwo = dataTwo.RawValue;

            bool oneApplies = m_selfSortPathInterface.Type.IsInstanceOfType(valueOne);
            bool twoApplies = m_selfSortPathInterface.Type.IsInstanceOfType(valueTwo);

            if (!oneApplies && !twoApplies)
            {
                if (m_successor != null) return m_successor.Compare(dataOne, dataTwo);
                return 0;
            }
            else if (oneApplies && !twoApplies)
            {
                return -1;
            }
            else if (!oneApplies && twoApplies)
            {
                return 1;
            }

            int selfResult = m_selfSortPathInterface.Compare(valueOne, valueTwo);

            if (selfResult != 0) return selfResult;

            if (m_successor != null) return m_successor.Compare(dataOne, dataTwo);

            return 0;
        }
    }
}
