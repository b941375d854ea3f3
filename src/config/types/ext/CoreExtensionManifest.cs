/*
 * Implements the configuration extension manifest for the core optimization type. It turns a
 * config into a per-optimization action, exports a default config, and creates fresh
 * optimizations. Converting from config ignores both inputs and returns a success holding a
 * consumer that forwards each optimization to an empty static method, so applying it changes
 * nothing. Export likewise ignores its target and wraps a freshly built default CoreConfig in an
 * Optional through a mapping step. No state is kept between calls, so the methods can be called in
 * any order.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.util;
using com.draravan.jopt.config.convert;
using com.draravan.jopt.config.types;
using com.draravan.jopt.framework.body;

namespace com.draravan.jopt.config.types.ext;

[Signature("Ljava/lang/Object;Lcom/draravan/jopt/config/types/ext/IConfigExtensionManifest<Lcom/draravan/jopt/framework/body/IOptimization;Lcom/draravan/jopt/config/types/CoreConfig;>;")]
[SourceFile("CoreExtensionManifest.kt")]
public class CoreExtensionManifest : global::java.lang.Object, global::com.draravan.jopt.config.types.ext.IConfigExtensionManifest
{
	/// <summary>
	/// The body is empty, and it is the only target of OptimizationApplier.accept, so accepting any
	/// optimization has no effect.
	/// </summary>
	[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synthetic)]
	private static void fdh(global::com.draravan.jopt.framework.body.IOptimization it)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public CoreExtensionManifest()
	{
	}

	[Signature("(Lcom/draravan/jopt/config/types/OptimizationConfig<Lcom/draravan/jopt/config/types/CoreConfig;>;Lcom/draravan/jopt/config/convert/ElementRegistry;)Lcom/draravan/jopt/config/convert/Result<Ljava/util/function/Consumer<Lcom/draravan/jopt/framework/body/IOptimization;>;>;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual global::com.draravan.jopt.config.convert.Result convertFromConfig(global::com.draravan.jopt.config.types.OptimizationConfig oc, global::com.draravan.jopt.config.convert.ElementRegistry c)
	{
		// Both arguments are unused, so every call gets a success result with a new applier.
		return global::com.draravan.jopt.config.convert.Result.success(new CoreExtensionManifest.OptimizationApplier());
	}

	[Signature("(Lcom/draravan/jopt/config/convert/ExportTarget<Lcom/draravan/jopt/framework/body/IOptimization;>;)Lcom/draravan/jopt/config/convert/Result<Ljava/util/Optional<Lcom/draravan/jopt/config/types/CoreConfig;>;>;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual global::com.draravan.jopt.config.convert.Result convertToConfig(global::com.draravan.jopt.config.convert.ExportTarget et)
	{
		// map runs OptionalConfigMapper on the built default config, so a success carries
		// Optional.of(config). The export target plays no part.
		return global::com.draravan.jopt.config.convert.Result.success(global::com.draravan.jopt.config.types.CoreConfig.builder().build()).map(new CoreExtensionManifest.OptionalConfigMapper());
	}

	[Signature("()Ljava/util/Optional<Lcom/draravan/jopt/framework/body/IOptimization;>;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual global::java.util.Optional newOptimization()
	{
		// Each call builds a new Optimization, so callers never share an instance and the Optional
		// is always present.
		return global::java.util.Optional.of(new global::com.draravan.jopt.framework.body.Optimization());
	}

	[SpecialName]
	private sealed class OptimizationApplier : global::java.lang.Object, global::java.util.function.Consumer
	{
		internal OptimizationApplier()
		{
		}

		public void accept(object obj)
		{
			// The cast runs before fdh, so an argument that is not an IOptimization throws
			// InvalidCastException.
			CoreExtensionManifest.fdh((global::com.draravan.jopt.framework.body.IOptimization)obj);
		}

		[SpecialName]
		public global::java.util.function.Consumer andThen(global::java.util.function.Consumer after)
		{
			// Uses Consumer's default andThen, which runs this consumer first and then after.
			return global::java.util.function.Consumer.__DefaultMethods.andThen(this, after);
		}
	}

	[SpecialName]
	private sealed class OptionalConfigMapper : global::java.lang.Object, global::java.util.function.Function
	{
		internal OptionalConfigMapper()
		{
		}

		public object apply(object obj)
		{
			// Optional.of rejects null, so a null config throws instead of giving an empty
			// Optional.
			return global::java.util.Optional.of((global::com.draravan.jopt.config.types.CoreConfig)obj);
		}

		[SpecialName]
		public global::java.util.function.Function compose(global::java.util.function.Function before)
		{
			// Uses Function's default compose, which runs before first and then this mapper.
			return global::java.util.function.Function.__DefaultMethods.compose(this, before);
		}

		[SpecialName]
		public global::java.util.function.Function andThen(global::java.util.function.Function after)
		{
			// Uses Function's default andThen, which passes this mapper's Optional on to after.
			return global::java.util.function.Function.__DefaultMethods.andThen(this, after);
		}
	}
}
