/*
 * Routes status events. stream(StatusCode, string) wraps the pair in a StatusEvent and passes it
 * to the base stream(object). That method pushes it onto the optimization's han subject when an
 * optimization is set and prints it to each print stream. The untyped override is the entry point
 * the base class calls, and it narrows the object to IStatusEvent.
 */
namespace com.draravan.jopt.framework.stream.info
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;
	using EditorBrowsableAttribute = global::System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = global::System.ComponentModel.EditorBrowsableState;

	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using IStatusEvent = com.draravan.jopt.framework.codedefinition.IStatusEvent;
	using StatusCode = com.draravan.jopt.framework.codedefinition.StatusCode;
	using StatusEvent = com.draravan.jopt.framework.codedefinition.StatusEvent;
	using IKVM.Attributes;
	using ikvm.@internal;

	[Signature("Lcom/draravan/jopt/framework/stream/info/CanStreamToOptimization<Lcom/draravan/jopt/framework/codedefinition/IStatusEvent;>;Lcom/draravan/jopt/framework/stream/info/IStatusStreamer;")]
	[Implements(new string[] { "com.draravan.jopt.framework.stream.info.IStatusStreamer" })]
	public class StatusStreamer : CanStreamToOptimization, IStatusStreamer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatusStreamer()
		{
				}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void stream(IOptimization io, IStatusEvent ise)
		{
			// Reached only through the base class, which first checks that io is non-null.
			io.getOptimizationEvents().han.onNext(ise);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void stream(StatusCode sc, string str)
		{
			stream(new StatusEvent(sc, str));
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Synthetic | Modifiers.Bridge)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void stream(IOptimization io, object obj)
		{
			{
				// The cast picks the IStatusEvent overload instead of recursing into this method.
				// Any other type fails the cast.
				this.stream(io, (IStatusEvent)obj);
			}
		}
	}
}
