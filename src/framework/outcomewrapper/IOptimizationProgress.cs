/*
 * Extends the outcome view with progress reporting: a text form, a caller id, a numeric progress
 * value and an int stage.
 */
namespace com.draravan.jopt.framework.outcomewrapper
{
    public interface IOptimizationProgress : IOptimizationOutcome
    {
        string getProgressString();

        string getCallerId();

        double getProgress();

        int getOptimizationStage();
    }
}
