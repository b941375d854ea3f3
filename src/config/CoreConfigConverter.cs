/*
 * Fixes the converter to the core setup: the sealed class adds nothing to ConfigExtensionConverter
 * except a constructor that passes a new CoreExtensionManifest and the CoreConfig class, the same
 * pair the base class's parameterless constructor uses.
 */
using com.draravan.jopt.config.types.ext;
using com.draravan.jopt.config.types;
using IKVM.Attributes;
using IKVM.Runtime;
using System.Runtime.CompilerServices;

#pragma warning disable 109

namespace com.draravan.jopt.config
{
	[SourceFile(null)]
	[Signature("Lcom/draravan/jopt/config/a<Lcom/draravan/jopt/framework/body/IOptimization;Lcom/draravan/jopt/config/types/CoreConfig;>;")]
	public sealed class CoreConfigConverter : global::com.draravan.jopt.config.ConfigExtensionConverter
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoreConfigConverter()
			: base((global::com.draravan.jopt.config.types.ext.IConfigExtensionManifest)new global::com.draravan.jopt.config.types.ext.CoreExtensionManifest(), ikvm.@internal.ClassLiteral<global::com.draravan.jopt.config.types.CoreConfig>.Value)
		{
		}
	}
}
