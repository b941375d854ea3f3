/*
 * For each day of remaining resource minutes after the capacity check, has the checker add a
 * capacity warning for every resource left below zero.
 */
using java.util;
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class NegativeCapacityReporter : Consumer
    {
        private readonly ResourceCapacityChecker checker;
        internal NegativeCapacityReporter(ResourceCapacityChecker checker) { this.checker = checker; }
        public new void accept(object s)
        {
            Map.Entry entry = (Map.Entry)s;
            checker.ReportNegativeCapacities(entry);
        }
    }
}
