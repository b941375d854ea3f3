/*
 * Provides shared orderings of IEntity values by joined cost. The JoinedCostComparator property
 * returns a comparator that the static constructor builds once with Comparator.comparingDouble
 * over a key extractor reading getJoinedCost, so it puts the lowest cost first. A nested comparer
 * puts the highest cost first by swapping the arguments to Double.compare, and it forwards the
 * Comparator default methods to their shared implementations.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;

namespace com.draravan.jopt.member.bucket.entity
{
    [SourceFile(null)]
    public sealed class EntityComparers : Object
    {
        /// <summary>
        /// All callers share this one instance. Comparing an element that is not an IEntity fails
        /// with a cast exception inside the key extractor.
        /// </summary>
        [Signature("Ljava/util/Comparator<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
        internal static Comparator AscendingJoinedCost;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void InitializeStatics()
        {
        }

        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static Comparator JoinedCostComparator
        {
            [HideFromJava]
            get { return AscendingJoinedCost; }
        }

        /// <summary>
        /// Swapping the arguments gives descending order. Costs 3 and 5 yield compare(5, 3) = 1, so
        /// the entity costing 3 sorts after the one costing 5. Double.compare treats NaN as the
        /// largest value, so NaN costs sort first here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
        private static int CompareDescending(IEntity first, IEntity second)
        {
            return Double.compare(second.getJoinedCost(), first.getJoinedCost());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private EntityComparers()
        {
        }

        static EntityComparers()
        {
            // comparingDouble compares the extracted costs with Double.compare, so equal costs
            // compare as 0 and NaN costs sort last.
            AscendingJoinedCost = Comparator.comparingDouble(new JoinedCostSelector());
            _ = new DescendingJoinedCostComparer();
        }

        [SpecialName]
        private sealed class JoinedCostSelector : ToDoubleFunction
        {
            internal JoinedCostSelector()
            {
            }

            public double applyAsDouble(object entity)
            {
                return ((IEntity)entity).getJoinedCost();
            }
        }

        [SpecialName]
        private sealed class DescendingJoinedCostComparer : Comparator
        {
            internal DescendingJoinedCostComparer()
            {
            }

            public int compare(object first, object second)
            {
                return EntityComparers.CompareDescending((IEntity)first, (IEntity)second);
            }

            /// <summary>
            /// Each forwarding method passes this comparer as the receiver. Chained comparators
            /// therefore break ties after the descending cost order, and reversed yields ascending
            /// order.
            /// </summary>
            [SpecialName]
            public Comparator thenComparing(Comparator other)
            {
                return Comparator.__DefaultMethods.thenComparing(this, other);
            }

            /// <summary>
            /// Object equality is by identity, so two separate instances are never equal.
            /// </summary>
            [SpecialName]
            public bool equals(object other)
            {
                return Object.instancehelper_equals(this, other);
            }

            [SpecialName]
            public Comparator reversed()
            {
                return Comparator.__DefaultMethods.reversed(this);
            }

            [SpecialName]
            public Comparator thenComparing(Function keyExtractor, Comparator keyComparator)
            {
                return Comparator.__DefaultMethods.thenComparing(this, keyExtractor, keyComparator);
            }

            [SpecialName]
            public Comparator thenComparing(Function keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparing(this, keyExtractor);
            }

            [SpecialName]
            public Comparator thenComparingInt(ToIntFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingInt(this, keyExtractor);
            }

            [SpecialName]
            public Comparator thenComparingLong(ToLongFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingLong(this, keyExtractor);
            }

            [SpecialName]
            public Comparator thenComparingDouble(ToDoubleFunction keyExtractor)
            {
                return Comparator.__DefaultMethods.thenComparingDouble(this, keyExtractor);
            }
        }
    }
}
