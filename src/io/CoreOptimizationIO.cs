/*
 * Binds the generic optimization reader and writer to one fixed pairing, a new core extension
 * manifest and the CoreConfig class, so callers pass neither when reading or writing.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.draravan.jopt.io
{
	[Signature("Lcom/draravan/jopt/io/OptimizationIO<Lcom/draravan/jopt/framework/body/IOptimization;Lcom/draravan/jopt/config/types/CoreConfig;>;")]
	public sealed class CoreOptimizationIO : OptimizationIO
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoreOptimizationIO()
			: base((com.draravan.jopt.config.types.ext.IConfigExtensionManifest) new com.draravan.jopt.config.types.ext.CoreExtensionManifest(), ikvm.@internal.ClassLiteral<com.draravan.jopt.config.types.CoreConfig>.Value)
		{
		}
	}
}
