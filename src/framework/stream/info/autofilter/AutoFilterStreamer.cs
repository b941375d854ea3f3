/*
 * Routes node filtering events. stream(StatusCode, list of reasons) builds a NodeFilteringEvent
 * and hands it to the base stream(object). That method pushes it to the optimization's hao subject
 * when an optimization is set and prints it on each print stream. The untyped override receives
 * the event from the base class and narrows it before forwarding.
 */
namespace com.draravan.jopt.framework.stream.info.autofilter
{
	using System.Diagnostics;
	using System.Runtime.CompilerServices;
	using DebuggableAttribute = global::System.Diagnostics.DebuggableAttribute;
	using EditorBrowsableAttribute = global::System.ComponentModel.EditorBrowsableAttribute;
	using EditorBrowsableState = global::System.ComponentModel.EditorBrowsableState;

	using IOptimization = com.draravan.jopt.framework.body.IOptimization;
	using StatusCode = com.draravan.jopt.framework.codedefinition.StatusCode;
	using CanStreamToOptimization = com.draravan.jopt.framework.stream.info.CanStreamToOptimization;
	using INodeFilterReason = com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason;
	using IKVM.Attributes;
	using ikvm.@internal;

	using JavaList = java.util.List;

	using Collectors = java.util.stream.Collectors;

	[Signature("Lcom/draravan/jopt/framework/stream/info/CanStreamToOptimization<Lcom/draravan/jopt/framework/stream/info/autofilter/NodeFilteringEvent;>;Lcom/draravan/jopt/framework/stream/info/autofilter/IAutoFilterStreamer;")]
	[Implements(new string[] { "com.draravan.jopt.framework.stream.info.autofilter.IAutoFilterStreamer" })]
	public class AutoFilterStreamer : CanStreamToOptimization, IAutoFilterStreamer
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AutoFilterStreamer()
		{
				}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void stream(IOptimization io, NodeFilteringEvent nfe)
		{
			// Reached only from the base class, after its check that the optimization is non-null.
			io.getOptimizationEvents().hao.onNext(nfe);
		}

		[Signature("(Lcom/draravan/jopt/framework/codedefinition/StatusCode;Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void stream(StatusCode sc, JavaList l)
		{
			// The event keeps this list itself rather than a copy, so later changes to the list
			// are visible through the event.
			stream(new NodeFilteringEvent(sc, l));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ModifiersAttribute(Modifiers.Protected | Modifiers.Synthetic | Modifiers.Bridge)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected internal override void stream(IOptimization io, object obj)
		{
			{
				// The NodeFilteringEvent cast selects the typed overload instead of calling this
				// method again. Any other event type fails the cast.
				this.stream(io, (NodeFilteringEvent)obj);
			}
		}
	}
}
