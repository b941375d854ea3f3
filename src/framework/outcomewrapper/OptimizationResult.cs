/*
 * Holds the outcome of one optimization run for an entity. Besides passing the entity and
 * optimization to its base class, the constructor builds an entity container, sets the entity in
 * it and invokes the optimization through it, so the run happens while the result is constructed.
 * Text output delegates to the result entity, and route items can be listed in arrival order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using java.io;
using java.util;

using IKVM.Attributes;

using com.draravan.jopt.io.shared;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.outcomewrapper;

namespace com.draravan.jopt.framework.outcomewrapper {

[ImplementsAttribute(new string[] {"com.draravan.jopt.framework.outcomewrapper.IOptimizationResult"})]
[Serializable]
public class OptimizationResult : AbstractOptimizationOutcome, IOptimizationResult, IOptimizationOutcome, Serializable.__Interface {

	private const long serialVersionUID = 1L;

	private IEntityContainer enc;
	
	[MethodImpl(MethodImplOptions.NoInlining)]
	public OptimizationResult(IEntity ie, IOptimization io)
	: base(ie, io)
	{
		// A new container per result, so results do not share container state.
		this.enc = (IEntityContainer) new EntityContainer();
		this.enc.setEntity(ie);
		this.enc.invokeOptimization(io);
	}

	public virtual IEntityContainer getContainer()
	{
		return this.enc;
	}

	[Signature("(Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/controller/detail/ILogicRouteElementDetailItem;>;")]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual List getOrderedRouteItems(ILogicEntityRoute iler)
	{
		// Reads only the given route, not this result's container, and sorts its detail items with
		// the arrival-order comparator.
		return iler.getRouteElementsDetailController().getAsSortedList((Comparator) RouteElementComparators.ArrivalOrder);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string toString()
	{
		return getResultEntity().toString();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual string toOverviewResult()
	{
		return getResultEntity().toOverviewResult();
	}

	[HideFromJava]
	public static implicit operator Serializable(OptimizationResult optimizationResult)
	{
		Serializable result = default(Serializable);
		// Wraps this object's reference so it can be passed where the Serializable interface type
		// is expected.
		result.__ref = optimizationResult;
		return result;
	}

	[HideFromJava]
	protected OptimizationResult(SerializationInfo info, StreamingContext context)
	: base(info, context)
	{
	}
}
}
