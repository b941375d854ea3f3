/*
 * Keeps resource minutes pairs below zero; a pair at exactly zero minutes is not reported.
 */
using java.util.function;
using org.apache.commons.lang3.tuple;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NegativeCapacityFilter : Predicate
    {
        internal NegativeCapacityFilter() { }
        public new bool test(object s)
        {
            return ResourceCapacityChecker.IsNegative((Pair)s);
        }
    }
}
