/*
 * Extends the mapper with GetTransform, a second call that maps an optimization to a validation
 * result.
 */
using IOptimization = com.draravan.jopt.framework.body.IOptimization;


namespace com.draravan.jopt.framework.Checks
{
	public interface IOptimizationTransformer : IOptimizationMapper
	{
	
		ValidationResult GetTransform(IOptimization optimization);
	}

}
