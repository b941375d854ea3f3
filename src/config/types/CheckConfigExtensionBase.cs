/*
 * Gives config extensions a ready ICheckConfigExtension whose checkConfig does nothing, so every
 * config passes the check unless a subclass overrides it.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.config.types.ext;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

#pragma warning disable 109

namespace com.draravan.jopt.config.types
{
	[SourceFile(null)]
	public abstract class CheckConfigExtensionBase : global::java.lang.Object, ICheckConfigExtension
	{
		/// <summary>
		/// The internal constructor allows subclasses only within this assembly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CheckConfigExtensionBase()
		{
		}

		[Signature("(Lcom/draravan/jopt/config/types/OptimizationConfig<*>;)V")]
		public virtual void checkConfig(OptimizationConfig config)
		{
		}
	}
}
