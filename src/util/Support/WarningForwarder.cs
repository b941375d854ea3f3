/*
 * Sends each warning in the collector's list to the warning streamer as text, the final step of
 * the capacity check.
 */
using java.util.function;
using com.draravan.jopt.framework.codedefinition;
namespace com.draravan.jopt.util.Support
{
    internal sealed class WarningForwarder : Consumer
    {
        private readonly ResourceCapacityChecker checker;
        internal WarningForwarder(ResourceCapacityChecker checker) { this.checker = checker; }
        public new void accept(object s)
        {
            IWarningEvent warning = (IWarningEvent)s;
            checker.StreamWarning(warning);
        }
    }
}
