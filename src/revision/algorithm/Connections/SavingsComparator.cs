/*
 * Holds one savings candidate: the two elements it joins, its value, an adjusted value, a counter,
 * a link to another saving and two flags, all set through plain accessors. Its natural order
 * (compareTo and IComparable) puts higher values first, so Collections.sort on a list of these
 * gives a best-first list. BySavingsDescending hands out one shared comparator with the same
 * descending order, built on Double.compare.
 */
using System.Runtime.CompilerServices;
using com.draravan.jopt.member.unit;
using java.util;
using java.util.function;

namespace com.draravan.jopt.revision.algorithm.Connections
{
    public sealed class SavingsComparator : java.lang.Object, Saving, java.lang.Comparable
    {
        /// <summary>
        /// Read and written as First; toElement below is Second.
        /// </summary>
        private IOptimizationElement fromElement;

        private IOptimizationElement toElement;

        /// <summary>
        /// The value used for ordering; distance below holds the adjusted value.
        /// </summary>
        private double savings;

        /// <summary>
        /// Raised by Compute and GetRank, set back to 0 by Clear.
        /// </summary>
        private int usageCount;

        /// <summary>
        /// Another saving kept through SetLinked and GetLinked; it plays no part in ordering.
        /// </summary>
        private Saving linkedSaving;

        /// <summary>
        /// Backs IsUsed and SetUsed, while secondFlag backs IsValid and SetValid; both start false.
        /// </summary>
        private bool firstFlag;

        private bool secondFlag;

        private double distance;

        /// <summary>
        /// One comparator, built once in the static constructor and returned by
        /// BySavingsDescending.
        /// </summary>
        internal static Comparator savingsComparer;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int CompareBySavingsDescending(Saving first, Saving second)
        {
            // The arguments are swapped so the larger value sorts first: for first 8 and second 5
            // this is compare(5, 8) = -1, putting 8 ahead.
            return java.lang.Double.compare(second.GetValue(), first.GetValue());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SavingsComparator()
        {
            this.savings = 0f;
            this.usageCount = 0;
            this.firstFlag = false;
            this.secondFlag = false;
            this.distance = 0f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private int CompareSavings(Saving other)
        {
            // Descending order: with this value 5 and the other 8 the result is 1, so this saving
            // sorts after the other; equal values give 0.
            if (this.savings < other.GetValue())
            {
                return 1;
            }
            if (this.savings > other.GetValue())
            {
                return -1;
            }
            return 0;
        }

        public IOptimizationElement GetFirst()
        {
            return this.fromElement;
        }

        public void SetFirst(IOptimizationElement ioe)
        {
            this.fromElement = ioe;
        }

        public IOptimizationElement GetSecond()
        {
            return this.toElement;
        }

        public void SetSecond(IOptimizationElement ioe)
        {
            this.toElement = ioe;
        }

        public double GetValue()
        {
            return this.savings;
        }

        public void SetValue(double d)
        {
            this.savings = d;
        }

        public void SetAdjustedValue(double d)
        {
            this.distance = d;
        }

        public double GetAdjustedValue()
        {
            return this.distance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public sealed override string toString()
        {
            // Prints "fromId => toId savings: value", so both endpoints must be set first.
            return new java.lang.StringBuilder().append(this.fromElement.getId()).append(" => ").append(this.toElement.getId()).append(" savings: ").append(this.savings).toString();
        }

        public void Compute()
        {
            this.usageCount++;
        }

        public int GetRank()
        {
            // Returns the counter before raising it, so a fresh saving returns 0 and then holds 1.
            return this.usageCount++;
        }

        public void Clear()
        {
            this.usageCount = 0;
        }

        public void SetLinked(Saving other)
        {
            this.linkedSaving = other;
        }

        public Saving GetLinked()
        {
            return this.linkedSaving;
        }

        public bool IsUsed()
        {
            return this.firstFlag;
        }

        public bool IsValid()
        {
            return this.secondFlag;
        }

        public void SetUsed(bool value)
        {
            this.firstFlag = value;
        }

        public void SetValid(bool value)
        {
            this.secondFlag = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public int compareTo(object obj)
        {
            // Delegates to CompareSavings, so sorting by natural order gives the highest value
            // first.
            return this.CompareSavings((Saving)obj);
        }

        static SavingsComparator()
        {
            SavingsComparator.savingsComparer = new SavingsComparator.SavingsComparer();
        }

        /// <summary>
        /// Gives .NET sorting APIs the same order as java.util sorting.
        /// </summary>
        int System.IComparable.CompareTo(object other)
        {
            return this.compareTo(other);
        }

        public static Comparator BySavingsDescending
        {
            get
            {
                return SavingsComparator.savingsComparer;
            }
        }

        /// <summary>
        /// Only compare carries logic here. The other members forward to Comparator's default
        /// methods, and equals is Object's identity comparison.
        /// </summary>
        private sealed class SavingsComparer : Comparator
        {
            internal SavingsComparer()
            {
            }

            public int compare(object k, object l)
            {
                return SavingsComparator.CompareBySavingsDescending((Saving)k, (Saving)l);
            }

            public Comparator thenComparing(Comparator k)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, k);
            }

            public bool equals(object k)
            {
                return java.lang.Object.instancehelper_equals(this, k);
            }

            public Comparator reversed()
            {
                return java.util.Comparator.__DefaultMethods.reversed(this);
            }

            public Comparator thenComparing(Function k, Comparator l)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, k, l);
            }

            public Comparator thenComparing(Function k)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing(this, k);
            }

            public Comparator thenComparingInt(ToIntFunction k)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingInt(this, k);
            }

            public Comparator thenComparingLong(ToLongFunction k)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingLong(this, k);
            }

            public Comparator thenComparingDouble(ToDoubleFunction k)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingDouble(this, k);
            }
        }
    }
}
