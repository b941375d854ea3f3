/*
 * Declares a single operation that renders a JobAdvantageResult as a string description.
 */
using IKVM.Attributes;
using com.draravan.jopt.util.optimizationresultanalyzer.advantages.Costs.Comparison;

namespace com.draravan.jopt.util.optimizationresultanalyzer.advantages.Descriptions
{
    public interface IAdvantageDescriber
    {
        string Describe(JobAdvantageResult p0);
    }
}
