using Optional = java.util.Optional;

using IOptimization = com.draravan.jopt.framework.body.IOptimization;

using Result = com.draravan.jopt.config.convert.Result;
using ExportTarget = com.draravan.jopt.config.convert.ExportTarget;


namespace com.draravan.jopt.config.types.ext
{
	/// <summary>
	/// Interface, that describes a class container holding the information about a runtime extension class of the
	/// optimization framework.
	/// </summary>
	public interface IConfigExtensionManifest
	{

		/// <summary>
		/// Creates a new optimization instance according to this extension manifest.
		/// </summary>
		/// <returns> an optional of a newly generated optimization instance </returns>
		Optional newOptimization();
	
		/// <param name="exportTarget"> an export target, that defines the target type into which the optimization should be 
		/// converted </param>
		/// <returns> a result containing an optional of an extension data instance </returns>
		Result convertToConfig(ExportTarget exportTarget);

		/// <summary>
		/// Reads the extension part of a configuration; the elements are already converted and
		/// registered. The result holds a consumer that applies the extension to an optimization.
		/// </summary>
		Result convertFromConfig(global::com.draravan.jopt.config.types.OptimizationConfig config, global::com.draravan.jopt.config.convert.ElementRegistry registry);
	}

}
