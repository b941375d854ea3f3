/*
 * Records how one operator has performed: how many of its invocations were beneficial and the
 * summed performance they produced, from which an average per beneficial invocation is derived.
 * Callers update the counters through the setters and clear them with Reset, which keeps the
 * operator itself. Two shared comparers, built once in the static constructor, order instances
 * with the best performer first, one by average and one by total. Only the average comparer is
 * reachable from outside, through AveragePerformanceOrder.
 */
using com.draravan.jopt.revision.@operator;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.revision.algorithm.OperatorTuning
{
    public sealed class OperatorStats : Object
    {
        /// <summary>
        /// Runs before any static member is first used, so AveragePerformanceOrder never hands out
        /// an unset comparer.
        /// </summary>
        static OperatorStats()
        {
            TotalPerformanceComparer = new TotalPerformanceComparerImpl();
            AveragePerformanceComparer = new AveragePerformanceComparerImpl();
        }

        /// <summary>
        /// Has an empty body, but calling it still causes the static constructor to run if it has
        /// not run yet.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Divides the total by the beneficial count, for example 6.0 over 3 gives 2.0.
        /// </summary>
        public double GetAveragePerformance()
        {
            double result = 0.0;
            int num = numberBeneficialInvokes;
            double num2 = totalPerformance;
            // A count of zero or below returns 0.0 rather than dividing by zero, even when the
            // total is not zero.
            if (num > 0)
            {
                result = num2 / (double)num;
            }
            return result;
        }

        private static int CompareByAveragePerformance(OperatorStats first, OperatorStats second)
        {
            // The arguments are swapped so the order is descending: averages 2.0 and 5.0 give
            // Double.compare(5.0, 2.0) = 1, so first sorts after second.
            return Double.compare(second.GetAveragePerformance(), first.GetAveragePerformance());
        }

        private static int CompareByTotalPerformance(OperatorStats first, OperatorStats second)
        {
            // Descending by raw total, so an operator with many small gains can rank above one
            // with few large gains.
            return Double.compare(second.totalPerformance, first.totalPerformance);
        }

        /// <summary>
        /// Counters start at zero; the operator is stored as given, and toString needs it to be
        /// non-null.
        /// </summary>
        public OperatorStats(IOperator op)
        {
            numberBeneficialInvokes = 0;
            totalPerformance = 0.0;
            operatorInstance = op;
        }

        public IOperator GetOperator()
        {
            return operatorInstance;
        }

        public void SetOperator(IOperator op)
        {
            operatorInstance = op;
        }

        public int GetBeneficialInvokes()
        {
            return numberBeneficialInvokes;
        }

        public void SetBeneficialInvokes(int i)
        {
            numberBeneficialInvokes = i;
        }

        public double GetTotalPerformance()
        {
            return totalPerformance;
        }

        public void SetTotalPerformance(double d)
        {
            totalPerformance = d;
        }

        public sealed override string toString()
        {
            // Dereferences the operator to get its title, so a null operator makes this throw.
            return new StringBuilder().append("Operator: ").append(operatorInstance.getTitle()).append(" , beneficial invokes: ")
                .append(numberBeneficialInvokes).append(" , totalPerformance: ").append(totalPerformance).toString();
        }

        /// <summary>
        /// Clears only the counters; the operator reference stays, so the same instance can be
        /// reused for a new round.
        /// </summary>
        public void Reset()
        {
            numberBeneficialInvokes = 0;
            totalPerformance = 0.0;
        }

        /// <summary>
        /// Public access to the shared average comparer; each caller receives the same instance.
        /// </summary>
        public static Comparator AveragePerformanceOrder => AveragePerformanceComparer;

        private static Comparator TotalPerformanceComparer;

        internal static Comparator AveragePerformanceComparer;

        /// <summary>
        /// Number of invocations counted as beneficial; it is the divisor in GetAveragePerformance.
        /// </summary>
        private int numberBeneficialInvokes;

        /// <summary>
        /// Summed performance of the counted invocations, read directly by the total comparer.
        /// </summary>
        private double totalPerformance;

        private IOperator operatorInstance;

        /// <summary>
        /// Adapts CompareByTotalPerformance to the Comparator interface so the shared comparer can
        /// be passed where a Comparator is expected.
        /// </summary>
        private sealed class TotalPerformanceComparerImpl : Comparator
        {
            internal TotalPerformanceComparerImpl()
            {
            }

            public int compare(object first, object second)
            {
                // Both arguments are cast, so passing anything other than OperatorStats throws
                // InvalidCastException.
                return CompareByTotalPerformance((OperatorStats)first, (OperatorStats)second);
            }

            public bool equals(object obj)
            {
                // Equality is whatever the inherited Equals provides; no comparison state exists
                // to compare.
                return Equals(obj);
            }

            public Comparator thenComparing(Comparator other)
            {
                // This and the methods below forward to the interface's default implementations,
                // so chaining and reversing work on this comparer.
                return Comparator.__DefaultMethods.thenComparing(this, other);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
            {
                return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
            }

            public Comparator thenComparing(Function keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
            }

            public Comparator thenComparingInt(ToIntFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
            }

            public Comparator thenComparingLong(ToLongFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
            }

            public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
            }
        }

        /// <summary>
        /// Same shape as the total comparer, but ranks by the average from GetAveragePerformance.
        /// </summary>
        private sealed class AveragePerformanceComparerImpl : Comparator
        {
            internal AveragePerformanceComparerImpl()
            {
            }

            public int compare(object first, object second)
            {
                // Each comparison recomputes both averages from the current counters, so changing
                // counters while a sort runs can give inconsistent results.
                return CompareByAveragePerformance((OperatorStats)first, (OperatorStats)second);
            }

            public bool equals(object obj)
            {
                return Equals(obj);
            }

            public Comparator thenComparing(Comparator other)
            {
                return Comparator.__DefaultMethods.thenComparing(this, other);
            }

            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
            {
                return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
            }

            public Comparator thenComparing(Function keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
            }

            public Comparator thenComparingInt(ToIntFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
            }

            public Comparator thenComparingLong(ToLongFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
            }

            public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
            }
        }
    }
}
