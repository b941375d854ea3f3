/*
 * Finds nodes on an entity's routes that break hard conditions, and reports them or takes them
 * off. Every check goes through one condition watchdog that the public constructor creates.
 * auditNode2Route returns the broken condition, or null when there is none. Each hit becomes a
 * filter reason with quotient 1 that carries the condition's title and the node. The two extract
 * methods only report; the two arrange methods also pass offending nodes to a node unassigner and
 * stream the combined reasons. arrangeConditions first takes off nodes that fail a route-to-route
 * audit, then tries to put each one back on a route that is not finalized.
 */
namespace com.draravan.jopt.framework.firstentitycreation
{
	using IPropertyProvider = com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider;
	using StatusCode = com.draravan.jopt.framework.codedefinition.StatusCode;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using ICondition = com.draravan.jopt.member.unit.condition.IConstraint;
	using INodeFilterReason = com.draravan.jopt.member.unit.filter.auto.reason.INodeFilterReason;
	using NodeFilterReason = com.draravan.jopt.member.unit.filter.auto.reason.NodeFilterReason;
	using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using IPillarNode = com.draravan.jopt.member.unit.node.IPillarNode;
	using INodeUnassigner = com.draravan.jopt.member.unit.unassign.INodeUnassigner;
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using IConditionWatchdog = com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog;
	using ConditionWatchdog = com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog;
	using Serializable = java.io.Serializable;
	using ArrayList = java.util.ArrayList;
	using Collection = java.util.Collection;
	using Iterator = java.util.Iterator;
	using List = java.util.List;
	using Function = java.util.function.Function;
	using Collectors = java.util.stream.Collectors;
	using Serialization = ikvm.@internal.Serialization;
	using HideFromJava = IKVM.Attributes.HideFromJavaAttribute;
	using MethodImpl = System.Runtime.CompilerServices.MethodImplAttribute;
	using MethodImplOptions = System.Runtime.CompilerServices.MethodImplOptions;
	using SpecialName = System.Runtime.CompilerServices.SpecialNameAttribute;
	using SerializationInfo = System.Runtime.Serialization.SerializationInfo;
	using ISerializable = System.Runtime.Serialization.ISerializable;
	using StreamingContext = System.Runtime.Serialization.StreamingContext;

	/// <summary>
	/// Has no per-call state: the watchdog is the only instance field, so the methods below share
	/// it.
	/// </summary>
	public class EntityConditionArranger : java.lang.Object, IEntityConditionArranger, Serializable.__Interface, ISerializable
	{
		/// <summary>
		/// Turns a filter reason back into its element; ReasonToNodeMapper uses it on the
		/// unassigner's reasons in reArrangeHardConditions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static IOptimizationElement nodeOfReason(INodeFilterReason reason)
		{
			return reason.getNode();
		}

		/// <summary>
		/// Same mapping as nodeOfReason, reached through ReasonToNodeMapperAlt from
		/// arrangeConditions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static IOptimizationElement nodeOfReasonAlt(INodeFilterReason reason)
		{
			return reason.getNode();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EntityConditionArranger()
		{
			operatorConditionWatchdog = new ConditionWatchdog();
		}

		/// <summary>
		/// Visits the entity's routes in iteration order and skips finalized ones. The node is
		/// added to the first route whose audit finds no hard violation, and null is returned. If
		/// every unfinalized route rejects it, the condition from the last route audited is
		/// returned. When no route is unfinalized, nothing is audited, so null comes back and the
		/// node is added nowhere.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ICondition lazyInjectHardNode(IEntity ie, IEntityCostAssessor ieca, IOptimizationElement nd)
		{
			ICondition hv = null;
			Iterator i = ie.getRoutes().iterator();
			while (i.hasNext())
			{
				ILogicEntityRoute route = (ILogicEntityRoute) i.next();
				if (!route.isFinalized())
				{
					if ((hv = operatorConditionWatchdog.auditNode2Route(ieca, route, (INode) nd, true)) == null)
					{
						// Returning right after the add means the node joins at most one route.
						route.addOptimizableElement(nd);
						return null;
					}
				}
			}
			return hv;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAsses" +
			"sor;)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/auto/reason/INodeFilterReason;>;")]
		public virtual List extractHardViolatingNodes(IEntity ie, IEntityCostAssessor ieca)
		{
			ArrayList tobeUnassigned = new ArrayList();
			ArrayList hardViolations = new ArrayList();
			Iterator i = ie.getRoutes().iterator();
			while (i.hasNext())
			{
				ILogicEntityRoute route = (ILogicEntityRoute) i.next();
				Iterator nodeIT = route.getRouteOptimizableElements().iterator();
				while (nodeIT.hasNext())
				{
					IOptimizationElement nd = (IOptimizationElement) nodeIT.next();
					ICondition hv;
					if ((hv = operatorConditionWatchdog.auditNode2Route(ieca, route, (INode) nd, true)) != null)
					{
						INodeFilterReason nfr;
						(nfr = new NodeFilterReason(hv.getTitle(), nd)).setQuotient(1f);
						hardViolations.add(nfr);
						tobeUnassigned.add(nd);
					}
				}
			}
			return hardViolations;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/route/ILogicEntityRoute;>;Lcom/draravan/jopt/assessment/c" +
			"ostassessor/IEntityCostAssessor;Z)Ljava/util/List<Lcom/draravan/jopt/member/unit/filter/a" +
			"uto/reason/INodeFilterReason;>;")]
		public virtual List extractHardViolatingNodes(List l, IEntityCostAssessor ieca, bool alsopillars)
		{
			ArrayList tobeUnassigned = new ArrayList();
			ArrayList hardViolations = new ArrayList();
			Iterator i = l.iterator();
			while (i.hasNext())
			{
				ILogicEntityRoute route = (ILogicEntityRoute) i.next();
				Iterator nodeIT = route.getRouteOptimizableElements().iterator();
				ICondition hv;
				INodeFilterReason nfr;
				while (nodeIT.hasNext())
				{
                    IOptimizationElement nd = (IOptimizationElement)nodeIT.next();
					if (((hv = operatorConditionWatchdog.auditNode2Route(ieca, route, (INode) nd, true)) != null))
					{
						(nfr = new NodeFilterReason(hv.getTitle(), nd)).setQuotient(1f);
						hardViolations.add(nfr);
						tobeUnassigned.add(nd);
					}
				}
				if (alsopillars)
				{
					nodeIT = route.getRoutePillars().iterator();
					while (nodeIT.hasNext())
					{
						IPillarNode pillnd = (IPillarNode) nodeIT.next();
						// The audit runs for every pillar before the isOptimizable test. A pillar
						// that violates but is not optimizable is left out of the result.
						if ((hv = operatorConditionWatchdog.auditNode2Route(ieca, route, (INode) pillnd, true)) != null && ((INode) pillnd).isOptimizable())
						{
							(nfr = new NodeFilterReason(hv.getTitle(), pillnd)).setQuotient(1f);
							hardViolations.add(nfr);
							tobeUnassigned.add(pillnd);
						}
					}
				}
			}
			return hardViolations;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: IKVM.Attributes.Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;Lcom/draravan/jopt/assessment/costassesso" +
			"r/IEntityCostAssessor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Lcom/draravan/" +
			"jopt/framework/inputplausibility/properties/IPropertyProvider;)V")]
		public virtual void reArrangeHardConditions(List l, IEntityCostAssessor ieca, INodeUnassigner inu, IPropertyProvider ipp)
		{
			ArrayList tobeUnassigned = new ArrayList();
			ArrayList hardViolations = new ArrayList();
			// All routes are gathered into one list first, so the audit below runs as a single
			// flat loop.
			ArrayList allRoutes = new ArrayList();
			for (Iterator ei = l.iterator(); ei.hasNext(); )
				for (Iterator ri = ((IEntity) ei.next()).getRoutes().iterator(); ri.hasNext(); )
					allRoutes.add(ri.next());
			Iterator i = allRoutes.iterator();
			while (i.hasNext())
			{
				ILogicEntityRoute route = (ILogicEntityRoute) i.next();
				Iterator nodeIT = route.getRouteOptimizableElements().iterator();
				while (nodeIT.hasNext())
				{
					IOptimizationElement nd = (IOptimizationElement) nodeIT.next();
					ICondition hv;
					if ((hv = operatorConditionWatchdog.auditNode2Route(ieca, route, (INode) nd, true)) != null)
					{
						INodeFilterReason nfr;
						(nfr = new NodeFilterReason(hv.getTitle(), nd)).setQuotient(1f);
						hardViolations.add(nfr);
						tobeUnassigned.add(nd);
					}
				}
			}
			// The unassigner runs only when something violated and an unassigner was given. With a
			// null unassigner the violations found are dropped.
			if (!tobeUnassigned.isEmpty() && inu != null)
			{
				// The unassigner receives the full entity list, not only the entities whose routes
				// held the violating nodes.
				List al = inu.unassignNodes(l, tobeUnassigned);
				// The unassigner's reasons come after the audit's own reasons, so the streamed
				// list starts with the reasons found here.
				hardViolations.addAll(al);
				tobeUnassigned.addAll((Collection) al.stream().map(new ReasonToNodeMapper()).collect(Collectors.toList()));
				// Streaming needs both a provider and a streamer on it; if either is missing, the
				// reasons are built but not sent.
				if (ipp != null && ipp.getAutoFilterStreamer() != null)
					ipp.getAutoFilterStreamer().stream(StatusCode.AutoFilterUnassignedCode, hardViolations);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: IKVM.Attributes.Signature("(Lcom/draravan/jopt/member/bucket/entity/IEntity;Lcom/draravan/jopt/assessment/costassessor/IEntityCostAsse" +
			"ssor;Lcom/draravan/jopt/member/unit/unassign/INodeUnassigner;Lcom/draravan/jopt/framework/inp" +
			"utplausibility/properties/IPropertyProvider;)Ljava/util/List<Lcom/draravan/jopt/memb" +
			"er/unit/IOptimizationElement;>;")]
		public virtual List arrangeConditions(IEntity ie, IEntityCostAssessor ieca, INodeUnassigner inu, IPropertyProvider ipp)
		{
			ArrayList route_nodes = new ArrayList();
			{
				for (Iterator routeIter = ie.getRoutes().iterator(); routeIter.hasNext(); )
				{
					ILogicEntityRoute each = (ILogicEntityRoute) routeIter.next();
					ArrayList rem_nodelist = new ArrayList();
					{
						for (Iterator nodeIter = each.getRouteOptimizableElements().iterator(); nodeIter.hasNext(); )
						{
							IOptimizationElement nd = (IOptimizationElement) nodeIter.next();
							// The route audit is called with null as its second route; a false
							// result marks the node for removal.
							if (!operatorConditionWatchdog.auditRoute2Route(ieca, null, each, nd, true))
							{
								rem_nodelist.add(nd);
							}
						}
					}
					// Nodes are removed only after the route's element loop ends, so the
					// collection is not changed while it is being iterated. A route that loses
					// nodes is marked unassessed.
					if (!rem_nodelist.isEmpty())
					{
						route_nodes.addAll(rem_nodelist);
						each.removeAllFromOptimizableElements(rem_nodelist);
						each.setIsUnassessed(true);
					}
				}
			}
			ArrayList tobeUnassigned = new ArrayList();
			ArrayList hardViolations = new ArrayList();
			Iterator i = route_nodes.iterator();
			while (i.hasNext())
			{
				IOptimizationElement nd = (IOptimizationElement) i.next();
				ICondition hv;
				// A removed node may go back onto the same route or onto another unfinalized
				// route. Example: two nodes are removed, one fits again and one is rejected
				// everywhere, so one reason and one node are recorded.
				if ((hv = lazyInjectHardNode(ie, ieca, nd)) != null)
				{
					INodeFilterReason nfr;
					(nfr = new NodeFilterReason(hv.getTitle(), nd)).setQuotient(1f);
					hardViolations.add(nfr);
					tobeUnassigned.add(nd);
				}
			}
			if (!tobeUnassigned.isEmpty())
			{
				ArrayList entity_list;
				(entity_list = new ArrayList()).add(ie);
				if (inu != null)
				{
					List al = inu.unassignNodes(entity_list, tobeUnassigned);
					hardViolations.addAll(al);
					tobeUnassigned.addAll((Collection) al.stream().map(new ReasonToNodeMapperAlt()).collect(Collectors.toList()));
					if (ipp != null && ipp.getAutoFilterStreamer() != null)
						ipp.getAutoFilterStreamer().stream(StatusCode.AutoFilterUnassignedCode, hardViolations);
				}
			}
			// With a null unassigner, this holds only the rejected nodes. They were already taken
			// off their routes and were not reinserted.
			return tobeUnassigned;
		}

		/// <summary>
		/// Adapts nodeOfReason to java.util.function.Function for the stream map in
		/// reArrangeHardConditions.
		/// </summary>
		[SpecialName]
		private sealed class ReasonToNodeMapper : Function
		{
			internal ReasonToNodeMapper()
			{
			}

			public object apply(object t)
			{
				return nodeOfReason((INodeFilterReason) t);
			}

			/// <summary>
			/// compose and andThen use the interface's default implementations.
			/// </summary>
			public Function compose(Function p0)
			{
				return Function.__DefaultMethods.compose(this, p0);
			}

			public Function andThen(Function p0)
			{
				return Function.__DefaultMethods.andThen(this, p0);
			}
		}

		/// <summary>
		/// Adapts nodeOfReasonAlt to Function for the stream map in arrangeConditions.
		/// </summary>
		[SpecialName]
		private sealed class ReasonToNodeMapperAlt : Function
		{
			internal ReasonToNodeMapperAlt()
			{
			}

			public object apply(object t)
			{
				return nodeOfReasonAlt((INodeFilterReason) t);
			}

			public Function compose(Function p0)
			{
				return Function.__DefaultMethods.compose(this, p0);
			}

			public Function andThen(Function p0)
			{
				return Function.__DefaultMethods.andThen(this, p0);
			}
		}

		[HideFromJava]
		public static implicit operator Serializable(EntityConditionArranger value)
		{
			Serializable __dummy;
			__dummy.__ref = value;
			return __dummy;
		}

		[System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Writes the object's fields through the Java serialization path into the .NET
			// SerializationInfo.
			Serialization.writeObject(this, info);
		}
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.GetObjectData(info, context);
		}

		[HideFromJava]
		protected EntityConditionArranger(SerializationInfo info, StreamingContext context)
		{
			Serialization.readObject(this, info);
		}

		/// <summary>
		/// The one watchdog that every audit in this class goes through.
		/// </summary>
		private IConditionWatchdog operatorConditionWatchdog;
		/// <summary>
		/// Java serialization compares this value to check that a stream matches the class when it
		/// reads it.
		/// </summary>
		private const long serialVersionUID = 4401325325979431813L;
	}
}
