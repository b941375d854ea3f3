/*
 * Checks the subclass's build version against MinimumVersion. A null optimization argument gives
 * code 4 with no message. A version below the minimum gives code 4 with a message. A version equal
 * to or above the minimum gives an empty result with code 1.
 */
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.Checks;
using com.fasterxml.jackson.annotation;
using java.util;

namespace com.draravan.jopt.framework.VersionLimitation
{
    [JsonTypeInfo(use = JsonTypeInfo.Id.CLASS, include = JsonTypeInfo.As.WRAPPER_ARRAY)]
    public abstract class VersionLimitationBase : java.lang.Object, IOptimizationMapper
    {
        private const long MinimumVersion = 1596357L;

        public abstract long Version();

        public ValidationResult MapOptimization(IOptimization io)
        {
            if (io == null)
            {
                return new ValidationResult(Optional.empty(), 4);
            }
            // The comparison is strict, so a version equal to MinimumVersion passes; on a
            // VersionLimitationValues instance, Version() throws UnsupportedOperationException.
            if (Version() < MinimumVersion)
            {
                return new ValidationResult(Optional.of("bHR2cyBrc2VpaWlZciBoIHN5IHJ0bmYgdm91b2VvLiBkYW9uaSBy"), Optional.empty(), 4);
            }
            return new ValidationResult(Optional.empty(), 1);
        }
    }
}
