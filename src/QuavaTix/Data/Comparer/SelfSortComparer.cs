/*
 * Orders data items by their raw values through a chain of self-sort handlers, each bound to one
 * type. A link decides only when at least one raw value is an instance of its handler's type. If
 * neither value matches, or the handler reports equal, the link hands the pair to the successor
 * set through Successor. The last link answers COMPARE_EQUAL.
 */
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

        /// <summary>
        /// The outcome depends on the type match: both values match, one matches, or neither does.
        /// </summary>
        public
        int Compare(AbstractData dataOne, AbstractData dataTwo)
        {
            object valueOne = dataOne.RawValue;
            object valueTwo = dataTwo.RawValue;

            // IsInstanceOfType is false for null, so a null raw value never matches and the pair
            // is passed down the chain.
            bool oneApplies = m_selfSortPathInterface.Type.IsInstanceOfType(valueOne);
            bool twoApplies = m_selfSortPathInterface.Type.IsInstanceOfType(valueTwo);

            if (!oneApplies && !twoApplies)
            {
                if (m_successor != null) return m_successor.Compare(dataOne, dataTwo);
                return Constant.COMPARE_EQUAL;
            }
            else if (oneApplies && !twoApplies)
            {
                // Only the left value matches, so it wins without consulting successors. For
                // example, with type string, the values "a" and 7 yield COMPARE_LEFT.
                return Constant.COMPARE_LEFT;
            }
            else if (!oneApplies && twoApplies)
            {
                return Constant.COMPARE_RIGHT;
            }

            // Reached only when both values are instances of the type, so the handler never sees a
            // value outside it.
            int selfResult = m_selfSortPathInterface.Compare(valueOne, valueTwo);

            if (selfResult != Constant.COMPARE_EQUAL) return selfResult;

            if (m_successor != null) return m_successor.Compare(dataOne, dataTwo);

            return Constant.COMPARE_EQUAL;
        }
    }
}
