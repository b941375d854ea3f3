/*
 * Records auto-filter statistics for a node as a side effect of a cost-assessment restriction
 * check, leaving the returned result untouched. invokeRestriction passes the route and node to
 * EvaluateRestriction, which runs ApplyAutoFilter. Depending on property-provider flags,
 * ApplyAutoFilter checks whether finishing the route through this node and back to the route
 * termination would exceed the working-hours limit, the distance limit, or both. Each check
 * increments violation or no-violation counters on the node and on every element before it in the
 * route. It does this through small Consumer classes that pass each element to a static helper,
 * which skips elements that are not nodes.
 */
namespace com.draravan.jopt.assessment.costassessorrestriction.a
{
	public class AutoFilterRestriction : java.lang.Object, com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
	{
		/// <summary>
		/// Holds the result of the latest call to EvaluateRestriction and is overwritten on every
		/// call.
		/// </summary>
		private com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult restrictionResult;
		/// <summary>
		/// This is never null after construction, because SetPropertyProvider substitutes a default
		/// provider.
		/// </summary>
		private com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider;
		private com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector nodeEdgeConnector;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AutoFilterRestriction(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp, com.draravan.jopt.member.unit.nodeedge.INodeEdgeConnector inec)
		{
			nodeEdgeConnector = inec;
			SetPropertyProvider(ipp);
		}
		/// <summary>
		/// Adds the route time so far, the node's visit duration and the return leg from the node
		/// to the route termination, all in seconds, and compares the total with the maximum
		/// working hours. For example, 25,200 s of route time, a 1,800 s visit and a 3,600 s return
		/// give 30,600 s. With a 600 s margin, 30,000 s exceeds an 8 h limit of 28,800 s, so a
		/// violation is recorded.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CheckWorkingHoursExceeded(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem connection, int nodeIndex, int splitOffset)
		{
			long timeMillis;
			// The visit duration is multiplied by 1000, so it is treated as seconds. timeMillis is
			// then also used as the instant for the return-leg travel-time lookup.
			double totalSeconds = (double)((timeMillis = route.getRouteTimeMillis() + ((long)node.getVisitDuration(route) * 1000)) / 1000.0);
			double returnSeconds = (double)((double)connection.getTimeMillis(route.getCurrentVisitingResource(), java.time.Instant.ofEpochMilli(timeMillis)) / 1000.0);
			totalSeconds = (double)(totalSeconds + returnSeconds);
			double margin = propertyProvider.getPropertyProviderHelper().getJoptAutoFilterWorkingHoursExceedMargin();
			// A resource value above -1 replaces the configured margin, so 0 means no tolerance
			// while -1 keeps the property default.
			if (((com.draravan.jopt.member.unit.resource.IBasicResource)route.getCurrentVisitingResource()).getAcceptableOvertimeSeconds() > -1.0)
			{
				margin = (double)((com.draravan.jopt.member.unit.resource.IBasicResource)route.getCurrentVisitingResource()).getAcceptableOvertimeSeconds();
			}
			if (totalSeconds - margin > route.getMaxWorkingHours() * 3600.0)
			{
				// The node's own violation weight is splitOffset + 1: normally 1, or half the
				// route size plus one when split avoidance applies.
				node.getAutoFilterViolationCollector().increaseWHEViolation(splitOffset + 1);
				// Each element before the node gets one count, since the sublist end index is
				// exclusive. An index of 0, or -1 when the node is not in the route, skips this
				// step.
				if (nodeIndex > 0)
				{
					((java.lang.Iterable)route.getOptimizableElementsSubList(0, nodeIndex)).forEach((java.util.function.Consumer)new WheViolationRouteConsumer());
				}
			}
			else
			{
				node.getAutoFilterViolationCollector().increaseWHENoViolation();
				if (nodeIndex > 0)
				{
					((java.lang.Iterable)route.getOptimizableElementsSubList(0, nodeIndex)).forEach((java.util.function.Consumer)new WheNoViolationRouteConsumer());
				}
			}
		}
		/// <summary>
		/// Route elements that are not an INode are skipped by catching the cast exception of
		/// either runtime, so they receive no count.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void IncreaseDistanceNoViolation(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			try
			{
				((com.draravan.jopt.member.unit.node.INode)element).getAutoFilterViolationCollector().increaseMaxRouteDistanceExceededNoViolation();
			}
			catch (System.InvalidCastException)
			{
			}
			catch (java.lang.ClassCastException)
			{
			}
		}
		/// <summary>
		/// Does nothing unless auto filtering is globally needed and at least one of the
		/// working-hours and route-distance selective filters is enabled. The two checks then run
		/// independently, so both may record counts for the same node.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ApplyAutoFilter(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.node.INode node)
		{
			if (!propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
			{
				return;
			}
			if (!propertyProvider.getPropertyProviderHelper().isUseSelectiveAutoFilterWHE() && !propertyProvider.getPropertyProviderHelper().isUseSelectiveAutoFilterRD())
			{
				return;
			}
			// Both checks share this connection from the node to the route termination, which
			// serves as the return leg.
			com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem connection = nodeEdgeConnector.getNodeConnection((com.draravan.jopt.member.unit.IOptimizationElement)node, route.getRouteTermination(), route.getCurrentVisitingResource());
			int nodeIndex = route.getRouteOptimizableElements().indexOf((System.Object)node);
			int splitOffset = 0;
			// For routes with more than 10 elements and split avoidance enabled, violations weigh
			// more. For example, 14 elements give a splitOffset of 7 and a node increment of 8.
			if (route.getRouteOptimizableElements().size() > 10 && propertyProvider.getPropertyProviderHelper().isAutoFilterTryAvoidSplittingJoinedClusters())
			{
				splitOffset = route.getRouteOptimizableElements().size() / 2;
			}
			if (propertyProvider.getPropertyProviderHelper().isUseSelectiveAutoFilterWHE())
			{
				CheckWorkingHoursExceeded(route, node, connection, nodeIndex, splitOffset);
			}
			if (propertyProvider.getPropertyProviderHelper().isUseSelectiveAutoFilterRD())
			{
				CheckRouteDistanceExceeded(route, node, connection, nodeIndex, splitOffset);
			}
		}
		/// <summary>
		/// Compares the distance covered so far plus the return leg from the node to the
		/// termination, in meters, with the route's kilometer limit. For example, 95,000 m covered
		/// plus an 8,000 m return is 103,000 m. A 2,000 m margin leaves 101,000 m, which is above
		/// 100 km × 1000 = 100,000 m, so a violation is recorded.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CheckRouteDistanceExceeded(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.node.INode node, com.draravan.jopt.member.unit.nodeedge.INodeConnectorItem connection, int nodeIndex, int splitOffset)
		{
			// The return distance is looked up at the joined detail controller's current clock,
			// unlike the working-hours check, which uses the route time plus the visit.
			java.time.Instant clockTime = java.time.Instant.ofEpochMilli(((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)route.getJoinedDetailController()).getCurAbsoluteClockTime());
			double totalDistance = (double)((com.draravan.jopt.member.bucket.shared.IJoinedDetailController)route.getJoinedDetailController()).getCurDistance();
			double returnDistance = (double)connection.getDistanceMeter(clockTime);
			totalDistance = (double)(totalDistance + returnDistance);
			double margin = propertyProvider.getPropertyProviderHelper().getJoptAutoFilterRouteDistanceExceedMargin();
			// The same override rule as for overtime applies: any resource value above -1,
			// including 0, replaces the configured margin.
			if (((com.draravan.jopt.member.unit.resource.IBasicResource)route.getCurrentVisitingResource()).getAcceptableOverdistanceMeter() > -1.0)
			{
				margin = (double)((com.draravan.jopt.member.unit.resource.IBasicResource)route.getCurrentVisitingResource()).getAcceptableOverdistanceMeter();
			}
			if (totalDistance - margin > route.getMaxDistanceKilometer() * 1000.0)
			{
				// As with working hours, the node's weight is splitOffset + 1 while each
				// predecessor gets a single count.
				node.getAutoFilterViolationCollector().increaseMaxRouteDistanceExceededViolation(splitOffset + 1);
				if (nodeIndex > 0)
				{
					((java.lang.Iterable)route.getOptimizableElementsSubList(0, nodeIndex)).forEach((java.util.function.Consumer)new DistanceViolationRouteConsumer());
				}
			}
			else
			{
				node.getAutoFilterViolationCollector().increaseMaxRouteDistanceExceededNoViolation();
				if (nodeIndex > 0)
				{
					((java.lang.Iterable)route.getOptimizableElementsSubList(0, nodeIndex)).forEach((java.util.function.Consumer)new DistanceNoViolationRouteConsumer());
				}
			}
		}
		/// <summary>
		/// Follows the same cast-and-skip pattern as the other increment helpers and is reached
		/// through DistanceViolationRouteConsumer.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void IncreaseDistanceViolation(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			try
			{
				((com.draravan.jopt.member.unit.node.INode)element).getAutoFilterViolationCollector().increaseMaxRouteDistanceExceededViolation();
			}
			catch (System.InvalidCastException)
			{
			}
			catch (java.lang.ClassCastException)
			{
			}
		}
		/// <summary>
		/// Called for each predecessor when the working-hours check passes; non-node elements are
		/// ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void IncreaseWheNoViolation(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			try
			{
				((com.draravan.jopt.member.unit.node.INode)element).getAutoFilterViolationCollector().increaseWHENoViolation();
			}
			catch (System.InvalidCastException)
			{
			}
			catch (java.lang.ClassCastException)
			{
			}
		}
		/// <summary>
		/// Called for each predecessor when the working-hours limit is exceeded; it adds one count
		/// rather than the node's weighted count.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void IncreaseWheViolation(com.draravan.jopt.member.unit.IOptimizationElement element)
		{
			try
			{
				((com.draravan.jopt.member.unit.node.INode)element).getAutoFilterViolationCollector().increaseWHEViolation();
			}
			catch (System.InvalidCastException)
			{
			}
			catch (java.lang.ClassCastException)
			{
			}
		}
		/// <summary>
		/// A null provider is replaced with a new default InputPlausibilityPropertyProvider, so
		/// later flag lookups need no null checks.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetPropertyProvider(com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider provider)
		{
			if (provider == null)
			{
				propertyProvider = new com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider();
				return;
			}
			propertyProvider = provider;
		}
		/// <summary>
		/// Delegates with the route and node only; the filter's findings go to the violation
		/// collectors rather than into the returned result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult invokeRestriction(com.draravan.jopt.member.bucket.entity.IEntity ie, com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, com.draravan.jopt.member.unit.node.INode @in, com.draravan.jopt.member.unit.IOptimizationElement ioe1, com.draravan.jopt.member.unit.IOptimizationElement ioe2, com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh, com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b)
		{
			return EvaluateRestriction(iler, @in);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult EvaluateRestriction(com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, com.draravan.jopt.member.unit.node.INode node)
		{
			// A new result is created on every call, and ApplyAutoFilter never sees it, so callers
			// always receive a fresh default instance.
			com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult result = new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			ApplyAutoFilter(route, node);
			restrictionResult = result;
			return restrictionResult;
		}
		/// <summary>
		/// Adapts IncreaseWheViolation to java.util.function.Consumer for Iterable.forEach, and
		/// andThen uses the interface's default composition. The other three nested consumers
		/// follow the same pattern for their own helpers.
		/// </summary>
		private sealed class WheViolationRouteConsumer : java.util.function.Consumer
		{
			internal WheViolationRouteConsumer()
			{
			}
			public void accept(object element)
			{
				IncreaseWheViolation((com.draravan.jopt.member.unit.IOptimizationElement)element);
			}
			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)this, after);
			}
		}
		private sealed class WheNoViolationRouteConsumer : java.util.function.Consumer
		{
			internal WheNoViolationRouteConsumer()
			{
			}
			public void accept(object element)
			{
				IncreaseWheNoViolation((com.draravan.jopt.member.unit.IOptimizationElement)element);
			}
			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)this, after);
			}
		}
		private sealed class DistanceViolationRouteConsumer : java.util.function.Consumer
		{
			internal DistanceViolationRouteConsumer()
			{
			}
			public void accept(object element)
			{
				IncreaseDistanceViolation((com.draravan.jopt.member.unit.IOptimizationElement)element);
			}
			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)this, after);
			}
		}
		private sealed class DistanceNoViolationRouteConsumer : java.util.function.Consumer
		{
			internal DistanceNoViolationRouteConsumer()
			{
			}
			public void accept(object element)
			{
				IncreaseDistanceNoViolation((com.draravan.jopt.member.unit.IOptimizationElement)element);
			}
			public java.util.function.Consumer andThen(java.util.function.Consumer after)
			{
				return java.util.function.Consumer.__DefaultMethods.andThen((java.util.function.Consumer)this, after);
			}
		}
	}
}
