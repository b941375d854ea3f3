/*
 * Declares the abstract shape of a tuning run's report, which subclasses fill in: counts, first
 * and last cost, whether tuning was applied, the tuner's properties, and statistics objects for
 * the first and last costs. toString gathers every accessor into one text block with three
 * sections. Two nested comparers order OperatorTuningResultItem objects by the mean of their
 * last-cost statistics, one ascending and one descending, through the private static compare
 * helpers. The static constructor builds one of each when the type is first used, and the
 * remaining comparer members forward to the shared Comparator default methods.
 */
using System;

namespace com.draravan.jopt.revision.algorithm.OperatorTuning
{
    [global::IKVM.Attributes.SourceFile(null)]
    public abstract class RunReport : java.lang.Object
    {
        [global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/OperatorTuning/c;>;")]
        private static java.util.Comparator ascendingMeanOrder;

        [global::IKVM.Attributes.Signature("Ljava/util/Comparator<Lcom/draravan/jopt/revision/algorithm/OperatorTuning/c;>;")]
        private static java.util.Comparator descendingMeanOrder;

        public abstract int GetOptCount();

        public abstract double GetFirstCost();

        public abstract double GetLastCost();

        public abstract int GetSaCount();

        public abstract bool IsTuned();

        public abstract OperatorProbabilityTuner GetTuneProperties();

        /// <summary>
        /// Both statistics objects feed the STATISTIC section of toString, which reads the mean,
        /// geometric mean, min, max and standard deviation from each.
        /// </summary>
        public abstract org.apache.commons.math3.stat.descriptive.DescriptiveStatistics GetFirstCostStats();

        public abstract org.apache.commons.math3.stat.descriptive.DescriptiveStatistics GetLastCostStats();

        /// <summary>
        /// The body is empty, so a call does no work beyond making sure the static constructor has
        /// run first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        protected internal static void InitializeStatics()
        {
        }

        /// <summary>
        /// The operands are swapped before Double.compare, so larger means sort first. With means
        /// 5.0 and 2.0, compare(2.0, 5.0) returns -1, so 5.0 comes first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static int CompareByLastCostMeanDescending(OperatorTuningResultItem i, OperatorTuningResultItem j)
        {
            return java.lang.Double.compare(j.GetLastCostStats().getMean(), i.GetLastCostStats().getMean());
        }

        /// <summary>
        /// Double.compare gives a total order, so a NaN mean, such as one from empty statistics,
        /// sorts after every number. With means 2.0 and 5.0, the result is -1, so 2.0 comes first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Synthetic)]
        private static int CompareByLastCostMeanAscending(OperatorTuningResultItem i, OperatorTuningResultItem j)
        {
            return java.lang.Double.compare(i.GetLastCostStats().getMean(), j.GetLastCostStats().getMean());
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RunReport() : base()
        {
        }

        /// <summary>
        /// Each statistics getter is called again for every figure rather than being held once.
        /// Empty statistics print NaN. A null tune-properties value is appended as the text "null"
        /// by StringBuilder.append(Object).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string toString()
        {
            return new java.lang.StringBuilder("\nBASIC SETUP: \n=================\n#Opt:  ").append(this.GetOptCount()).append("\nFirst: ").append(this.GetFirstCost()).append(" %\nLast:  ").append(this.GetLastCost()).append(" %\n#sa:   ").append(this.GetSaCount()).append("\ntune:  ").append(this.IsTuned()).append("\n\nTUNE PROPS: \n=================").append((object)this.GetTuneProperties()).append("\n\nSTATISTIC\n=================\nFirst Cost - mean: ").append(this.GetFirstCostStats().getMean()).append("\nFirst Cost - geo : ").append(this.GetFirstCostStats().getGeometricMean()).append("\nmin: ").append(this.GetFirstCostStats().getMin()).append(" max: ").append(this.GetFirstCostStats().getMax()).append("\nFirst Cost - sdev: ").append(this.GetFirstCostStats().getStandardDeviation()).append("\nLast Cost - mean:  ").append(this.GetLastCostStats().getMean()).append("\nLast Cost - geo : ").append(this.GetLastCostStats().getGeometricMean()).append("\nmin: ").append(this.GetLastCostStats().getMin()).append(" max: ").append(this.GetLastCostStats().getMax()).append("\nLast Cost - sdev:  ").append(this.GetLastCostStats().getStandardDeviation()).toString();
        }

        /// <summary>
        /// Runs once, before the type is first used, and constructs one ascending and one
        /// descending comparer.
        /// </summary>
        static RunReport()
        {
            object obj = new RunReport.AscendingMeanComparer();
            object obj2 = new RunReport.DescendingMeanComparer();
        }

        /// <summary>
        /// Adapts CompareByLastCostMeanAscending to the untyped java.util.Comparator interface, so
        /// it can be passed to Java sorting and collection APIs.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private sealed class AscendingMeanComparer : java.util.Comparator
        {
            internal AscendingMeanComparer() : base()
            {
            }

            /// <summary>
            /// A non-OperatorTuningResultItem argument throws InvalidCastException at the cast. A
            /// null argument throws NullReferenceException when its statistics are read.
            /// </summary>
            public int compare(object i, object j)
            {
                return RunReport.CompareByLastCostMeanAscending((OperatorTuningResultItem)i, (OperatorTuningResultItem)j);
            }

            /// <summary>
            /// Builds a chained comparator with this mean order as the primary key; the given
            /// comparator only breaks ties where both means compare equal.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparing(java.util.Comparator i)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, i);
            }

            /// <summary>
            /// Falls back to Object equality, so two comparer instances are equal only when they
            /// are the same instance.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public bool equals(object i)
            {
                return java.lang.Object.instancehelper_equals((object)this, i);
            }

            /// <summary>
            /// Reversing swaps the operands, which gives the same order as DescendingMeanComparer.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator reversed()
            {
                return java.util.Comparator.__DefaultMethods.reversed((java.util.Comparator)this);
            }

            /// <summary>
            /// Ties on the mean are broken by extracting a key with the function and comparing the
            /// keys with the given comparator.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparing(java.util.function.Function i, java.util.Comparator j)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, i, j);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparing(java.util.function.Function i)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, i);
            }

            /// <summary>
            /// Ties on the mean are broken by the int key the function extracts. The Long and
            /// Double variants below do the same with their own key types.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction i)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingInt((java.util.Comparator)this, i);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction i)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingLong((java.util.Comparator)this, i);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction i)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingDouble((java.util.Comparator)this, i);
            }
        }

        /// <summary>
        /// Mirrors AscendingMeanComparer but delegates to CompareByLastCostMeanDescending, so items
        /// with larger last-cost means come first.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        private sealed class DescendingMeanComparer : java.util.Comparator
        {
            internal DescendingMeanComparer() : base()
            {
            }

            /// <summary>
            /// Has the same cast and null behaviour as the ascending comparer. Equal means return
            /// 0, so a stable sort keeps tied items in their input order.
            /// </summary>
            public int compare(object i, object j)
            {
                return RunReport.CompareByLastCostMeanDescending((OperatorTuningResultItem)i, (OperatorTuningResultItem)j);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparing(java.util.Comparator i)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, i);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public bool equals(object i)
            {
                return java.lang.Object.instancehelper_equals((object)this, i);
            }

            /// <summary>
            /// Reversing the already-swapped comparison restores ascending order by mean.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator reversed()
            {
                return java.util.Comparator.__DefaultMethods.reversed((java.util.Comparator)this);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparing(java.util.function.Function i, java.util.Comparator j)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, i, j);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparing(java.util.function.Function i)
            {
                return java.util.Comparator.__DefaultMethods.thenComparing((java.util.Comparator)this, i);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparingInt(java.util.function.ToIntFunction i)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingInt((java.util.Comparator)this, i);
            }

            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparingLong(java.util.function.ToLongFunction i)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingLong((java.util.Comparator)this, i);
            }

            /// <summary>
            /// A tie on the mean falls through to the extracted double key, which is compared in
            /// ascending order with Double.compare.
            /// </summary>
            [System.Runtime.CompilerServices.SpecialName]
            public java.util.Comparator thenComparingDouble(java.util.function.ToDoubleFunction i)
            {
                return java.util.Comparator.__DefaultMethods.thenComparingDouble((java.util.Comparator)this, i);
            }
        }
    }
}
