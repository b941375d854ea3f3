/*
 * For each node id still open after the capacity check, has the checker add a can-not-visit
 * warning for that node.
 */
using java.util.function;
namespace com.draravan.jopt.util.Support
{
    internal sealed class UnvisitableNodeReporter : Consumer
    {
        private readonly ResourceCapacityChecker checker;
        internal UnvisitableNodeReporter(ResourceCapacityChecker checker) { this.checker = checker; }
        public new void accept(object s)
        {
            string nodeId = (string)s;
            checker.ReportUnvisitable(nodeId);
        }
    }
}
