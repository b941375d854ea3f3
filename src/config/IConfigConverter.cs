using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.types;
using com.draravan.jopt.framework.body;

namespace com.draravan.jopt.config
{
	/// <summary>
	/// Converts between an optimization and its configuration document in both directions.
	/// </summary>
	public interface IConfigConverter
	{
		/// <summary>
		/// ToOptimization builds a new optimization, while ApplyConfig fills one the caller already
		/// holds.
		/// </summary>
		IOptimization ToOptimization(OptimizationConfig oc);

		void ApplyConfig(OptimizationConfig oc, IOptimization io);

		OptimizationConfig ExportConfig(ExportTarget et);
	}
}
