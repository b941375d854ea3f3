namespace com.draravan.jopt.config.types.ext
{
	/// <summary>
	/// An extension that checks the whole configuration; it throws IllegalConfigException to reject it.
	/// </summary>
	public interface ICheckConfigExtension
	{
		/// <summary>
		/// There is no return value, so returning normally means the config is accepted.
		/// </summary>
		void checkConfig(OptimizationConfig config);
	}
}
