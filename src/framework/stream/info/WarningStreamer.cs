/*
 * Routes warning events. stream(WarningCode, string) wraps the pair in a WarningEvent and passes
 * it to the base stream(object). That method pushes it onto the optimization's ham subject when an
 * optimization is set and prints it to each print stream. The untyped override is the entry point
 * the base class calls, and it narrows the object to IWarningEvent.
 */
namespace com.draravan.jopt.framework.stream.info
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;
	using EditorBrowsableAttribute = global::System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = global::System.ComponentModel.EditorBrowsableState;

	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using IWarningEvent = com.draravan.jopt.framework.codedefinition.IWarningEvent;
	using WarningCode = com.draravan.jopt.framework.codedefinition.WarningCode;
	using WarningEvent = com.draravan.jopt.framework.codedefinition.WarningEvent;
	using IKVM.Attributes;
	using ikvm.@internal;

	[Signature("Lcom/draravan/jopt/framework/stream/info/CanStreamToOptimization<Lcom/draravan/jopt/framework/codedefinition/IWarningEvent;>;Lcom/draravan/jopt/framework/stream/info/IWarningStreamer;")]
	[Implements(new string[] { "com.draravan.jopt.framework.stream.info.IWarningStreamer" })]
	public class WarningStreamer : CanStreamToOptimization, IWarningStreamer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WarningStreamer()
		{
				}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void stream(IOptimization io, IWarningEvent iwe)
		{
			// Reached only through the base class, which first checks that io is non-null.
			io.getOptimizationEvents().ham.onNext(iwe);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void stream(WarningCode wc, string str)
		{
			stream(new WarningEvent(wc, str));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[Modifiers(Modifiers.Protected | Modifiers.Synthetic | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void stream(IOptimization io, object obj)
		{
			{
				// The cast picks the IWarningEvent overload instead of recursing into this method.
				// Any other type fails the cast.
				this.stream(io, (IWarningEvent)obj);
			}
		}
	}
}
