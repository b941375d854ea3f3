/*
 * Routes error events. Callers pass an error code with an exception, which is wrapped in an
 * ErrorEvent and fed through the base stream(object). There it is pushed onto the optimization's
 * hal subject when an optimization is set, and printed. The untyped override at the end is what
 * the base class calls; it casts to IErrorEvent and forwards to the typed method.
 */
using System;
namespace com.draravan.jopt.framework.stream.info
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;
	using EditorBrowsableAttribute = global::System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = global::System.ComponentModel.EditorBrowsableState;

	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using ErrorCode = com.draravan.jopt.framework.codedefinition.ErrorCode;
	using ErrorEvent = com.draravan.jopt.framework.codedefinition.ErrorEvent;
	using IErrorEvent = com.draravan.jopt.framework.codedefinition.IErrorEvent;
	using IKVM.Attributes;
	using ikvm.@internal;

	[Signature("Lcom/draravan/jopt/framework/stream/info/CanStreamToOptimization<Lcom/draravan/jopt/framework/codedefinition/IErrorEvent;>;Lcom/draravan/jopt/framework/stream/info/IErrorStreamer;")]
	[Implements(new string[] { "com.draravan.jopt.framework.stream.info.IErrorStreamer" })]
	public class ErrorStreamer : CanStreamToOptimization, IErrorStreamer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ErrorStreamer()
		{
				}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void stream(IOptimization io, IErrorEvent iee)
		{
			// The base class calls this only with a non-null io.
			io.getOptimizationEvents().hal.onNext(iee);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void stream(ErrorCode ec, global::System.Exception t)
		{
			stream(new ErrorEvent(ec, t));
		}

		[Obsolete]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void stream(int i, string str)
		{
			// The integer argument is ignored. Every call reports
			// UncaughtExceptionInOptimizationCode, with str as the message of the wrapped
			// exception.
			stream(new ErrorEvent(ErrorCode.UncaughtExceptionInOptimizationCode, new global::java.lang.RuntimeException(str)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal override void stream(IOptimization io, object obj)
		{
			{
				// The cast selects the IErrorEvent overload; without it, this call would resolve
				// to this same method again. An argument that is not an IErrorEvent throws
				// InvalidCastException here.
				this.stream(io, (IErrorEvent)obj);
			}
		}
	}
}
