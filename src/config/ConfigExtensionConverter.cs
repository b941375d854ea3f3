/*
 * Converts between optimization configuration objects and optimization instances by passing each
 * request, together with the extension manifest given at construction, to static RouteBudget
 * methods. A converter is built once with a manifest and a config class and keeps both in final
 * fields. ToOptimization, ApplyConfig and ExportConfig do not depend on each other and need no
 * particular call order. The parameterless constructor wires in a new CoreExtensionManifest with
 * the CoreConfig class.
 */
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.types;
using com.draravan.jopt.config.types.ext;
using com.draravan.jopt.framework.body;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using System.Runtime.CompilerServices;

#pragma warning disable 109

namespace com.draravan.jopt.config
{
	[SourceFile(null)]
	[Signature("Lcom/draravan/jopt/config/a<Lcom/draravan/jopt/framework/body/IOptimization;Lcom/draravan/jopt/config/types/CoreConfig;>;")]
	public class ConfigExtensionConverter : global::java.lang.Object, IConfigConverter
	{
		/// <summary>
		/// Passed unchanged to every RouteBudget call, so all three conversions of one converter
		/// use the same extension set.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TE;>;")]
		private IConfigExtensionManifest manifest;

		/// <summary>
		/// Class of the extension part of the config; in the code here it is only read back by
		/// GetConfigClass.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		[Signature("Ljava/lang/Class<TE;>;")]
		private Class configClass;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<TO;TE;>;Ljava/lang/Class<TE;>;)V")]
		public ConfigExtensionConverter(IConfigExtensionManifest extensionManifest, Class configClass)
		{
			this.manifest = extensionManifest;
			this.configClass = configClass;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.draravan.jopt.config.convert.ConvertException" })]
		[Signature("(Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;)TO;")]
		public IOptimization ToOptimization(OptimizationConfig oc)
		{
			return RouteBudget.CreateOptimization(oc, manifest);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.draravan.jopt.config.convert.ConvertException" })]
		[Signature("(Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;TO;)V")]
		public void ApplyConfig(OptimizationConfig oc, IOptimization io)
		{
			// RouteBudget.ApplyConfig takes the optimization first and the config second, the
			// reverse of this method's own parameter order.
			RouteBudget.ApplyConfig(io, oc, manifest);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.draravan.jopt.config.convert.ConvertException" })]
		[Signature("(Lcom/draravan/jopt/config/convert/ExportTarget<TO;>;)Lcom/draravan/jopt/config/types/OptimizationConfig<TE;>;")]
		public OptimizationConfig ExportConfig(ExportTarget et)
		{
			ExportTarget target = et;
			IConfigExtensionManifest extensionManifest = this.manifest;
			// The third argument is fixed to false for every export made through this converter.
			return RouteBudget.CreateConfig(target, extensionManifest, false);
		}

		[Signature("()Ljava/lang/Class<TE;>;")]
		private Class GetConfigClass()
		{
			return this.configClass;
		}

		/// <summary>
		/// Defaults to a fresh core manifest and the CoreConfig class, the same pair
		/// CoreConfigConverter passes to the two-argument constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConfigExtensionConverter()
			: this((global::com.draravan.jopt.config.types.ext.IConfigExtensionManifest)new global::com.draravan.jopt.config.types.ext.CoreExtensionManifest(), ikvm.@internal.ClassLiteral<global::com.draravan.jopt.config.types.CoreConfig>.Value)
		{
		}
	}
}
