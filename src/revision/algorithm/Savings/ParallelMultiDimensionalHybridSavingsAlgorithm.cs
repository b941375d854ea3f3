/*
 * Builds one entity of routes with a savings-based construction. prepareRun takes a single source
 * entity, lets a PlacementAssessor split its elements into clusters, creates one empty route per
 * resource duty-hours entry, drops pillars, stores each cluster's positive pairwise savings in
 * descending order, and gives every cluster element its own one-element shuttle route in the
 * cluster's element-route map. Each performSingleStep calls MergeClusterSavings on every cluster,
 * which seeds and then grows the resource route from those shuttle routes while removing merged
 * elements from the map and used savings from the list. settleRun treats elements still in the
 * maps, plus those the placement could not assign, as leftovers. It then repeats reversal passes
 * over the routes, hands leftovers and non-dropped pillars to the unassign manager when one
 * exists, and arranges conditions on the source entity.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.Assessment;
using com.draravan.jopt.framework.Elements;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.revision.algorithm.Roulette;
using com.draravan.jopt.revision.algorithm.Feasibility;
using com.draravan.jopt.revision.algorithm.Connections;
using com.draravan.jopt.revision.@operator.a;
using ikvm.@internal;
using ikvm.extensions;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;
using org.apache.logging.log4j;

namespace com.draravan.jopt.revision.algorithm.Savings
{
	public class ParallelMultiDimensionalHybridSavingsAlgorithm : OptimizationAlgorithmBase
	{
		/// <summary>
		/// The single entity given to prepareRun; it is the working-list entry until
		/// constructedEntity exists, and settleRun arranges conditions on it.
		/// </summary>
		private IEntity sourceEntity;

		/// <summary>
		/// Entity built by BuildEntity; merges change its routes in place, and it is returned as
		/// the current best entity.
		/// </summary>
		private IEntity constructedEntity;

		/// <summary>
		/// Range passed to every ReversalOperator.CanRemove call, both while merging and while
		/// improving routes in settleRun.
		/// </summary>
		private const int ReversalRange = 30;

		/// <summary>
		/// Filled by ResourceCollector in placement order; this order decides the route order that
		/// BuildEntity produces.
		/// </summary>
		private List resources;

		private List nodes;

		/// <summary>
		/// Assignment results from BuildAssignments; each one carries its elements, sorted savings,
		/// element-route map and constraint, and all per-cluster steps read and change them.
		/// </summary>
		private List clusters;

		private List pillars;

		private ISavingsCalculator savingsCalculator;

		private IEntityConditionArranger conditionArranger;

		private IRouteChecker routeChecker;

		/// <summary>
		/// Value reported by getNumTotalIterations; it is set during prepareRun.
		/// </summary>
		private int totalIterations;

		/// <summary>
		/// Maps each resource to the index of its first route in constructedEntity; adding a
		/// duty-hours index gives the route for that entry, because a resource's routes are added
		/// consecutively.
		/// </summary>
		private Map resourceRouteIndex;

		/// <summary>
		/// Elements that the placement step left unassigned; settleRun joins them to the leftovers.
		/// </summary>
		private List unassignedElements;

		/// <summary>
		/// Pillars that PillarDroper could not place; settleRun passes them to the unassign
		/// manager.
		/// </summary>
		private List nonDroppedPillars;

		/// <summary>
		/// Once set, performSingleStep does nothing more; reset does not clear it.
		/// </summary>
		private bool done;

		private static Logger logger;

		/// <summary>
		/// Gives each cluster element its own route that starts and ends at the constraint
		/// resource. Merging looks these routes up, and an element whose entry is later removed
		/// from the map counts as merged.
		/// </summary>
		private void CreateShuttleRoutes(IAssignmentResult cluster)
		{
			foreach (IOptimizationElement element in cluster.GetElements())
			{
				LogicEntityRoute route;
				((ILogicEntityRoute)(route = new LogicEntityRoute())).setRouteStart(cluster.GetConstraint().GetResource());
				route.setRouteTermination(cluster.GetConstraint().GetResource());
				route.addOptimizableElement(element);
				cluster.GetElementRouteMap().put(element, route);
			}
		}

		/// <summary>
		/// Fills an empty resource route from the first feasible saving. If the route at routeIndex
		/// already holds optimizable, non-optimizable or pillar elements, it is returned untouched.
		/// Otherwise savings are tried in their sorted order, largest first, and the first pair
		/// with distinct shuttle routes, where from ends its route and to starts its route, is
		/// merged, checked and copied into the resource route.
		/// </summary>
		private ILogicEntityRoute SeedResourceRoute(IAssignmentResult cluster, IResource resource, int workingHoursIndex, int routeIndex)
		{
			bool merged = false;
			ILogicEntityRoute resourceRoute = this.constructedEntity.getRoute(routeIndex);
			// A non-empty route means an earlier step already seeded it, so repeated steps skip
			// straight to extending it.
			if (!resourceRoute.getRouteOptimizableElements().isEmpty() || !resourceRoute.getRouteNoneOptimizableElements().isEmpty() || !resourceRoute.getRoutePillars().isEmpty())
			{
				return resourceRoute;
			}
			// Holds the saving that ended the loop; it is only meaningful when merged is true,
			// because the loop breaks right after a success.
			Saving lastSaving = null;
			foreach (Saving saving in cluster.GetRevisions())
			{
				lastSaving = saving;
				IOptimizationElement from = saving.GetFirst();
				IOptimizationElement to = saving.GetSecond();
				if (from != to)
				{
					ILogicEntityRoute fromRoute = (ILogicEntityRoute)cluster.GetElementRouteMap().get(from);
					ILogicEntityRoute toRoute = (ILogicEntityRoute)cluster.GetElementRouteMap().get(to);
					if (fromRoute != null && toRoute != null)
					{
						// Both shuttle routes take the target resource and duty-hours index, so
						// the merged route, which copies toRoute's resource, is assessed against
						// that resource.
						fromRoute.setCurrentVisitingResource(resource, workingHoursIndex);
						toRoute.setCurrentVisitingResource(resource, workingHoursIndex);
						if (fromRoute != toRoute)
						{
							bool fromIsLast = fromRoute.isLastOptimizableElementInRoute(from);
							bool toIsFirst = toRoute.isFirstOptimizableElementInRoute(to);
							if (fromIsLast && toIsFirst)
							{
								fromRoute = ParallelMultiDimensionalHybridSavingsAlgorithm.MergeRoutes(fromRoute, toRoute, true);
								// The merged route is assessed without an entity before the
								// feasibility check and then flagged unassessed. An infeasible
								// merge is just dropped, and the loop moves on to the next saving.
								this.getAssessor().assessRouteIgnoreEntity(fromRoute);
								bool feasible = this.routeChecker.IsFeasible(fromRoute);
								fromRoute.setIsUnassessed(true);
								if (feasible)
								{
									// Removing both elements from the map marks them as merged, so
									// later savings that involve them find no shuttle route.
									cluster.GetElementRouteMap().remove(from);
									cluster.GetElementRouteMap().remove(to);
									ParallelMultiDimensionalHybridSavingsAlgorithm.CopyElements(fromRoute, resourceRoute, true);
									merged = true;
									break;
								}
							}
						}
					}
				}
			}
			// The used saving is removed after the loop, so the list does not change while it is
			// being walked. Its linked reverse saving stays in the list.
			if (merged)
			{
				cluster.GetRevisions().remove(lastSaving);
			}
			return resourceRoute;
		}

		/// <summary>
		/// Removes a saving together with its opposite-direction partner, so that the reversed pair
		/// is not tried again once the elements are joined.
		/// </summary>
		private static void RemoveSaving(IAssignmentResult cluster, Saving saving)
		{
			cluster.GetRevisions().remove(saving);
			if ((saving = saving.GetLinked()) != null)
			{
				cluster.GetRevisions().remove(saving);
			}
		}

		private static void AddRoute(IEntity entity, ILogicEntityRoute route)
		{
			entity.addRoute(route);
		}

		/// <summary>
		/// Replaces the target's element lists with the source's non-optimizable and optimizable
		/// elements and leaves the optional list empty. The target keeps its own resource, start,
		/// termination and pillars, which is why merges write into the existing entity route
		/// instead of replacing it.
		/// </summary>
		private static void CopyElements(ILogicEntityRoute source, ILogicEntityRoute target, bool replace)
		{
			target.clearNoneOptimizableElements();
			target.clearOptimizableElements();
			target.clearOptionalOptimizableElements();
			target.addAllToNoneOptimizableElements(source.getRouteNoneOptimizableElements());
			target.addAllToOptimizableElements(source.getRouteOptimizableElements());
		}

		/// <summary>
		/// Adds only INode elements to nodes; any other element type is ignored.
		/// </summary>
		private void CollectNode(IOptimizationElement element)
		{
			if (element is INode)
			{
				this.nodes.add((INode)element);
			}
		}

		/// <summary>
		/// Evaluates both directions of a pair with the cluster's constraint resource and keeps a
		/// saving only if its value is above zero. For example, a forward value of 4.2 and a
		/// backward value of -1 add only the forward saving, unlinked. When both directions are
		/// kept, they are linked so that RemoveSaving drops them together.
		/// </summary>
		private void CalculateSavingPair(IOptimizationElement first, IAssignmentResult cluster, IOptimizationElement second)
		{
			bool forwardAdded = false;
			bool backwardAdded = false;
			Saving forward = null;
			Saving backward = null;
			if (ParallelMultiDimensionalHybridSavingsAlgorithm.IsSavingCandidate(first, second, cluster))
			{
				if ((forward = this.savingsCalculator.CalculateSaving(first, second, cluster.GetConstraint().GetResource())).GetValue() > 0.0f)
				{
					cluster.AddRevision(forward);
					forwardAdded = true;
				}
			}
			if (ParallelMultiDimensionalHybridSavingsAlgorithm.IsSavingCandidate(second, first, cluster))
			{
				if ((backward = this.savingsCalculator.CalculateSaving(second, first, cluster.GetConstraint().GetResource())).GetValue() > 0.0f)
				{
					backwardAdded = true;
					cluster.AddRevision(backward);
				}
			}
			if (forwardAdded && backwardAdded)
			{
				forward.SetLinked(backward);
				backward.SetLinked(forward);
			}
		}

		/// <summary>
		/// Accepts an ordered pair only when the elements differ, their overall duty spans overlap
		/// and their flat-earth distance is at most twice the secondary candidate radius. The span
		/// runs from the first entry's begin to the last entry's end. Spans of 8:00–10:00 and
		/// 10:00–12:00 touch but do not overlap, so they are rejected. With a radius of 5, a
		/// distance of 10 passes and 10.1 fails. Each element needs at least one duty-hours entry
		/// for these index lookups.
		/// </summary>
		private static bool IsSavingCandidate(IOptimizationElement first, IOptimizationElement second, IAssignmentResult cluster)
		{
			if (first == second)
			{
				return false;
			}
			IDutyHours firstStartHours = (IDutyHours)first.getDutyHours().get(0);
			IDutyHours secondStartHours = (IDutyHours)second.getDutyHours().get(0);
			IDutyHours firstEndHours = (IDutyHours)first.getDutyHours().get(first.getDutyHours().size() - 1);
			IDutyHours secondEndHours = (IDutyHours)second.getDutyHours().get(second.getDutyHours().size() - 1);
			if (firstEndHours.getTimeWindow().getHoursEndInMillis() <= secondStartHours.getTimeWindow().getHoursBeginInMillis())
			{
				return false;
			}
			if (secondEndHours.getTimeWindow().getHoursEndInMillis() <= firstStartHours.getTimeWindow().getHoursBeginInMillis())
			{
				return false;
			}
			if (NodeEdgeConnector.distancePlacePlaceFlatEarth(first, second) > cluster.GetSecondaryCandidate().GetRadius() * 2.0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Boxes the reversal result so the stream in ImproveAndUnassign can filter and count the
		/// routes that changed.
		/// </summary>
		private static Boolean CheckRouteReversal(ReversalOperator reversal, IEntity entity, int routeIndex)
		{
			return Boolean.valueOf(reversal.CanRemove(entity, routeIndex, ReversalRange));
		}

		private static bool IsTrue(Boolean value)
		{
			return value.booleanValue();
		}

		/// <summary>
		/// Turns each resource into one route per duty-hours entry and adds them to a new entity in
		/// resource order. Only the first index seen for each resource is kept. Example: A with 2
		/// entries and B with 3 give routes A0, A1, B0, B1, B2, so A maps to 0 and B to 2, and B's
		/// entry 2 is at index 4. resourceRouteIndex must already exist before this runs.
		/// </summary>
		private void BuildEntity(List resourceList)
		{
			IEntity entity = new Entity();
			resourceList.stream().map(new RouteListFactory()).flatMap(new ElementStreamMapper()).forEach(new RouteAdder(entity));
			for (int routeIndex = 0; routeIndex < entity.getRouteCount(); routeIndex++)
			{
				ILogicEntityRoute route = entity.getRoute(routeIndex);
				if (!this.resourceRouteIndex.containsKey(route.getCurrentVisitingResource()))
				{
					this.resourceRouteIndex.put(route.getCurrentVisitingResource(), Integer.valueOf(routeIndex));
				}
			}
			this.constructedEntity = entity;
		}

		/// <summary>
		/// Elements still present as keys in the element-route map were never merged into a
		/// resource route. The shared set removes duplicates across clusters.
		/// </summary>
		private static void CollectLeftoverNodes(Set leftovers, IAssignmentResult cluster)
		{
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Initial number of nodes in cluster: " + Integer.toString(cluster.GetElements().size()));
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Number of left nodes in cluster: " + Integer.toString(cluster.GetElementRouteMap().keySet().size()));
			leftovers.addAll(cluster.GetElementRouteMap().keySet());
		}

		/// <summary>
		/// Runs up to 10000 improvement passes and stops at the first pass in which no route
		/// reports a reversal. After that, leftovers and then non-dropped pillars are unassigned
		/// from the constructed entity, but only when an optimization with an unassign manager is
		/// present.
		/// </summary>
		private void ImproveAndUnassign(Set leftovers, List notDroppedPillars)
		{
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Performing 2Opt to improve constructed routes.");
			ReversalOperator reversal = new ReversalOperator(this.getAssessor());
			for (int step = 0; step < 10000; step++)
			{
				ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Improving routes: Step " + Integer.toString(step) + " from 10000");
				IEntity entity = this.constructedEntity;
				int routeCount = entity.getRouteCount();
				// Every route index of the constructed entity is tried in each pass, and the count
				// of true results decides whether another pass runs. An entity with no routes
				// gives 0, so the loop ends at once.
				int improvedRoutes = (routeCount <= 0) ? 0 : ((List)IntStream.range(0, routeCount).mapToObj(new RouteImprovementMapper(reversal, entity)).filter(new TrueFilter()).collect(Collectors.toList())).size();
				ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Improved routes " + Integer.toString(improvedRoutes));
				if (improvedRoutes == 0)
				{
					break;
				}
			}
			if (this.getOptimization() != null && this.getOptimization().getUnassignNodeManager() != null)
			{
				ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Unassining nodes");
				INodeUnassigner unassignNodeManager = this.getOptimization().getUnassignNodeManager();
				// The arguments are copied into new ArrayLists of one entity and of the leftover
				// elements, which is the form unassignNodes takes.
				unassignNodeManager.unassignNodes(new ArrayList(Collections.singletonList(this.getCurrentBestEntity())), new ArrayList(leftovers));
				if (!notDroppedPillars.isEmpty())
				{
					INodeUnassigner pillarUnassignNodeManager = this.getOptimization().getUnassignNodeManager();
					pillarUnassignNodeManager.unassignNodes(new ArrayList(Collections.singletonList(this.getCurrentBestEntity())), new ArrayList(notDroppedPillars));
				}
			}
		}

		/// <summary>
		/// Pairs each element with itself and with every later element, so each unordered pair is
		/// visited once. CalculateSavingPair covers both directions, and IsSavingCandidate rejects
		/// the self-pairs. With 3 elements this gives 6 visits, 3 real pairs and at most 6 savings.
		/// The final sort puts the largest savings first, which is the order that seeding and
		/// merging rely on.
		/// </summary>
		private void CalculateClusterSavings(IAssignmentResult cluster)
		{
			int index = 0;
			List elements;
			int size = (elements = cluster.GetElements()).size();
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Calculate individual cluster savings. Cluster size: " + Integer.toString(size));
			Iterator iterator = elements.iterator();
			while (iterator.hasNext())
			{
				IOptimizationElement element = (IOptimizationElement)iterator.next();
				elements.subList(index, size).forEach(new SavingPairEvaluator(this, element, cluster));
				index++;
			}
			Collections.sort(cluster.GetRevisions(), SavingsComparator.BySavingsDescending);
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Done calculate individual cluster savings...");
		}

		/// <summary>
		/// Builds a new route whose resource, duty-hours index, start and termination come from
		/// second when useSecondResource is set, and from first otherwise. Element lists are
		/// concatenated with first's elements before second's, so the argument order decides
		/// whether a route is prepended or appended. Pillars are not copied.
		/// </summary>
		private static ILogicEntityRoute MergeRoutes(ILogicEntityRoute first, ILogicEntityRoute second, bool useSecondResource)
		{
			LogicEntityRoute mergedRoute = new LogicEntityRoute();
			if (useSecondResource)
			{
				((ILogicEntityRoute)mergedRoute).setCurrentVisitingResource(second.getCurrentVisitingResource(), second.getCurrentVisitingResourceWorkingHoursIndex());
				((ILogicEntityRoute)mergedRoute).setRouteStart(second.getRouteStart());
				((ILogicEntityRoute)mergedRoute).setRouteTermination(second.getRouteTermination());
			}
			else
			{
				((ILogicEntityRoute)mergedRoute).setCurrentVisitingResource(first.getCurrentVisitingResource(), first.getCurrentVisitingResourceWorkingHoursIndex());
				((ILogicEntityRoute)mergedRoute).setRouteStart(first.getRouteStart());
				((ILogicEntityRoute)mergedRoute).setRouteTermination(first.getRouteTermination());
			}
			((ILogicEntityRoute)mergedRoute).addAllToNoneOptimizableElements(first.getRouteNoneOptimizableElements());
			((ILogicEntityRoute)mergedRoute).addAllToNoneOptimizableElements(second.getRouteNoneOptimizableElements());
			((ILogicEntityRoute)mergedRoute).addAllToOptimizableElements(first.getRouteOptimizableElements());
			((ILogicEntityRoute)mergedRoute).addAllToOptimizableElements(second.getRouteOptimizableElements());
			return (ILogicEntityRoute)mergedRoute;
		}

		private void CollectResource(IOptimizationElement element)
		{
			if (element is IResource)
			{
				this.resources.add((IResource)element);
			}
		}

		private static bool IsFalse(Boolean value)
		{
			if (!value.booleanValue())
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false without doing anything when the cluster's constraint is not empty, and
		/// true once it has tried to merge. For the cluster's alternate resource and constraint
		/// index, it seeds the resource route. It then walks the savings, prepending an unmerged
		/// from route when to starts the resource route, or appending an unmerged to route when
		/// from ends it.
		/// </summary>
		private bool MergeClusterSavings(IAssignmentResult cluster)
		{
			if (!cluster.GetConstraint().IsEmpty())
			{
				return false;
			}
			ReversalOperator reversal = new ReversalOperator(this.getAssessor());
			ArrayList mergedSavings = new ArrayList();
			IResource resource = cluster.GetConstraint().GetAlternateResource();
			int workingHoursIndex = cluster.GetConstraint().GetIndex();
			// Example: if the resource's first route is at index 2 and the constraint index is 1,
			// route 3 is used. The resource must be a key in resourceRouteIndex.
			int routeIndex = ((Integer)this.resourceRouteIndex.get(resource)).intValue() + workingHoursIndex;
			ILogicEntityRoute resourceRoute;
			// Extension only runs when seeding left optimizable elements in the route. Because
			// each successful merge is copied into resourceRoute in place, later savings in the
			// same walk see its new first and last elements.
			if ((resourceRoute = this.SeedResourceRoute(cluster, resource, workingHoursIndex, routeIndex)).getRouteOptimizableElementCount() > 0)
			{
				foreach (Saving saving in cluster.GetRevisions())
				{
					IOptimizationElement from = saving.GetFirst();
					IOptimizationElement to = saving.GetSecond();
					if (from != to)
					{
						ILogicEntityRoute fromRoute = (ILogicEntityRoute)cluster.GetElementRouteMap().get(from);
						ILogicEntityRoute toRoute = (ILogicEntityRoute)cluster.GetElementRouteMap().get(to);
						if (fromRoute != null && resourceRoute.isFirstOptimizableElementInRoute(to))
						{
							fromRoute.setCurrentVisitingResource(resource, workingHoursIndex);
							// Passing false takes the resource and endpoints from fromRoute, which
							// was just set to this resource. CopyElements moves only elements, so
							// resourceRoute keeps its own endpoints.
							ILogicEntityRoute mergedRoute = ParallelMultiDimensionalHybridSavingsAlgorithm.MergeRoutes(fromRoute, resourceRoute, false);
							this.getAssessor().assessRouteIgnoreEntity(mergedRoute);
							if (this.routeChecker.IsFeasible(mergedRoute))
							{
								mergedSavings.add(saving);
								ParallelMultiDimensionalHybridSavingsAlgorithm.CopyElements(mergedRoute, resourceRoute, true);
								cluster.GetElementRouteMap().remove(from);
							}
						}
						else if (toRoute != null && resourceRoute.isLastOptimizableElementInRoute(from))
						{
							toRoute.setCurrentVisitingResource(resource, workingHoursIndex);
							ILogicEntityRoute mergedRoute = ParallelMultiDimensionalHybridSavingsAlgorithm.MergeRoutes(resourceRoute, toRoute, true);
							this.getAssessor().assessRouteIgnoreEntity(mergedRoute);
							bool feasible = this.routeChecker.IsFeasible(mergedRoute);
							mergedRoute.setIsUnassessed(true);
							if (feasible)
							{
								mergedSavings.add(saving);
								ParallelMultiDimensionalHybridSavingsAlgorithm.CopyElements(mergedRoute, resourceRoute, true);
								cluster.GetElementRouteMap().remove(to);
								// Right after an append, a reversal is applied to the grown entity
								// route; its result is not used.
								reversal.CanRemove(this.constructedEntity, routeIndex, ReversalRange);
							}
						}
					}
				}
			}
			// Used savings and their linked partners are removed only after the walk, so the list
			// is not changed while it is being walked.
			mergedSavings.forEach(new SavingRemover(cluster));
			return true;
		}

		/// <summary>
		/// Creates one route for each duty-hours entry, in order, each starting and ending at the
		/// resource. A resource with no entries produces no routes and so gets no entry in
		/// resourceRouteIndex.
		/// </summary>
		private static List CreateResourceRoutes(IOptimizationElement resource)
		{
			ArrayList routes = new ArrayList();
			for (int i = 0; i < resource.getDutyHours().size(); i++)
			{
				LogicEntityRoute route;
				((ILogicEntityRoute)(route = new LogicEntityRoute())).setCurrentVisitingResource((IResource)resource, i);
				((ILogicEntityRoute)route).setRouteStart(resource);
				((ILogicEntityRoute)route).setRouteTermination(resource);
				routes.add(route);
			}
			return routes;
		}

		private static void LogClusterSize(IAssignmentResult cluster)
		{
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Current Cluster count: " + Integer.toString(cluster.GetElements().size()));
		}

		/// <summary>
		/// This is null until prepareRun has built the entity.
		/// </summary>
		public override IEntity getCurrentBestEntity()
		{
			return this.constructedEntity;
		}

		public override List getDistinctEntityWorkingList()
		{
			ArrayList entities = new ArrayList();
			if (this.constructedEntity != null)
			{
				entities.add(this.constructedEntity);
			}
			else
			{
				entities.add(this.sourceEntity);
			}
			return entities;
		}

		/// <summary>
		/// The savings calculator uses the same assessor and that assessor's node connector for its
		/// cost and distance calculations.
		/// </summary>
		private ParallelMultiDimensionalHybridSavingsAlgorithm(IEntityCostAssessor assessor, IOptimization optimization) : base(assessor, optimization)
		{
			this.resources = new ArrayList();
			this.nodes = new ArrayList();
			this.clusters = new ArrayList();
			this.pillars = new ArrayList();
			this.conditionArranger = new EntityConditionArranger();
			this.routeChecker = new RouteChecker();
			this.unassignedElements = new ArrayList();
			this.nonDroppedPillars = new ArrayList();
			this.done = false;
			this.savingsCalculator = new DefaultSavingsCalculator(assessor, assessor.getNodeConnector());
		}

		public override string getTitle()
		{
			return "ParallelMultiDimensionalHybridSavingsAlgo";
		}

		/// <summary>
		/// Requires exactly one entity with an entity arranger. The order of steps matters:
		/// resources must be collected before BuildEntity, and the entity must exist before pillars
		/// are dropped and before merging indexes into it.
		/// </summary>
		public override void prepareRun(List entities)
		{
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Preparing run of " + this.getClass().getSimpleName());
			if (entities == null || entities.isEmpty())
			{
				throw new IllegalArgumentException("Entities can not be empty or null.");
			}
			if (entities.size() > 1)
			{
				throw new IllegalArgumentException("Only one entity can be used as soure at a time.");
			}
			if (((IEntity)entities.get(0)).getEntityArranger() == null)
			{
				throw new IllegalArgumentException("Underlying EntityArranger can not be null.");
			}
			PlacementAssessor placementAssessor;
			if (this.getOptimization() != null)
			{
				// The placement assessor uses the optimization's property provider when one
				// exists, and a default provider otherwise.
				placementAssessor = new PlacementAssessor(this.getOptimization().getPropertyProvider());
			}
			else
			{
				placementAssessor = new PlacementAssessor(new InputPlausibilityPropertyProvider());
			}
			this.sourceEntity = (IEntity)entities.get(0);
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Analyizing problem set...");
			this.clusters = placementAssessor.BuildAssignments(this.getAssessor(), this.sourceEntity);
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Picker found " + Integer.toString(this.clusters.size()) + " clusters");
			this.clusters.forEach(new ClusterLogger());
			// unassignedElements is replaced only when the placement left elements over; otherwise
			// it keeps its previous list.
			if (!placementAssessor.GetAssessmentEngine().GetElements().isEmpty())
			{
				ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Picker found " + Integer.toString(placementAssessor.GetAssessmentEngine().GetElements().size()) + " elements that were not assigned. This elemets will be added to unassigner.");
				this.unassignedElements = placementAssessor.GetAssessmentEngine().GetElements();
			}
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Creating entity...");
			ArrayList elements = new ArrayList(this.sourceEntity.getEntityArranger().getNodesSet());
			elements.forEach(new NodeCollector(this));
			elements = new ArrayList(placementAssessor.GetResourceList());
			elements.forEach(new ResourceCollector(this));
			this.pillars = new ArrayList(this.sourceEntity.getEntityArranger().getPillars());
			// Created here, before BuildEntity fills it.
			this.resourceRouteIndex = new HashMap(this.resources.size());
			this.BuildEntity(this.resources);
			if (!this.pillars.isEmpty())
			{
				ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Dropping pillars...");
				// Pillars are dropped into the freshly built routes; a false result means some
				// were not placed, and those are recorded for settleRun.
				if (!new PillarDroper().dropPillars(this.constructedEntity, this.pillars, this.getAssessor()))
				{
					ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Not all pillars were dropped...");
					this.nonDroppedPillars = PillarDroper.getNonDroppedPillars(this.constructedEntity, this.pillars);
					ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Non-dropped pillars: " + this.nonDroppedPillars.ToString());
				}
			}
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Trigger calculate cluster savings...");
			this.clusters.forEach(new SavingsCalculationTrigger(this));
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Creating shuttle routes...");
			this.clusters.forEach(new ShuttleRouteCreator(this));
			java.lang.System.@out.print("done");
			// getNumTotalIterations reports whatever this field holds at the end of this method.
			this.totalIterations = 0;
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Define number of iterations..");
			Iterator iterator = this.clusters.iterator();
			while (iterator.hasNext())
			{
				int iterations;
				if ((iterations = ((IAssignmentResult)iterator.next()).GetConstraint().GetCount()) > this.totalIterations)
				{
					this.totalIterations = iterations;
				}
			}
			this.totalIterations = 100000;
		}

		/// <summary>
		/// The results are collected into a list before allMatch, so MergeClusterSavings runs for
		/// every cluster even though allMatch stops at the first true. done is set only when every
		/// cluster returns false, which includes the case where there are no clusters.
		/// </summary>
		public override void performSingleStep()
		{
			if (!this.done)
			{
				if (((List)this.clusters.stream().map(new ClusterMergeMapper(this)).collect(Collectors.toList())).stream().allMatch(new FalseFilter()))
				{
					this.done = true;
					ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Everything is done");
				}
			}
		}

		public override int getNumTotalIterations()
		{
			return this.totalIterations;
		}

		public override List getEntityWorkingList()
		{
			return this.getDistinctEntityWorkingList();
		}

		/// <summary>
		/// The algorithm reports a single repetition.
		/// </summary>
		public override int getNumRepetions()
		{
			return 1;
		}

		public override string getDebugData()
		{
			return "";
		}

		public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour;
		}

		/// <summary>
		/// Leaves every field as it is, including done and the cluster savings.
		/// </summary>
		public override void reset()
		{
		}

		/// <summary>
		/// Collects leftovers from all clusters into one set, adds the elements the placement could
		/// not assign, improves and unassigns, and finally arranges conditions. The unassign
		/// manager and property provider are passed in only when an optimization is present;
		/// otherwise nulls are passed.
		/// </summary>
		public override void settleRun()
		{
			HashSet leftovers = new HashSet();
			this.clusters.forEach(new LeftoverNodeCollector(leftovers));
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Total number of left over nodes by SavingsAlgo: " + Integer.toString(leftovers.size()));
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Total number of left over nodes by ClusteAlgo: " + Integer.toString(this.unassignedElements.size()));
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger.debug("Joining unscheduable nodes lists");
			leftovers.addAll(this.unassignedElements);
			this.ImproveAndUnassign(leftovers, this.nonDroppedPillars);
			if (this.getOptimization() != null)
			{
				this.conditionArranger.arrangeConditions(this.sourceEntity, this.getAssessor(), this.getOptimization().getUnassignNodeManager(), this.getOptimization().getPropertyProvider());
				return;
			}
			this.conditionArranger.arrangeConditions(this.sourceEntity, this.getAssessor(), null, null);
		}

		public override void forceResortEntityWorkingList()
		{
		}

		public override IOperatorChain getOperatorSelector()
		{
			return null;
		}

		static ParallelMultiDimensionalHybridSavingsAlgorithm()
		{
			ParallelMultiDimensionalHybridSavingsAlgorithm.logger = LogManager.getLogger(ClassLiteral<ParallelMultiDimensionalHybridSavingsAlgorithm>.Value);
		}

		/// <summary>
		/// Logs each cluster's element count during prepareRun.
		/// </summary>
		private sealed class ClusterLogger : Consumer
		{
			internal ClusterLogger()
			{
			}

			public void accept(object cluster)
			{
				ParallelMultiDimensionalHybridSavingsAlgorithm.LogClusterSize((IAssignmentResult)cluster);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Feeds each arranger node to CollectNode.
		/// </summary>
		private sealed class NodeCollector : Consumer
		{
			private readonly ParallelMultiDimensionalHybridSavingsAlgorithm algorithm;

			internal NodeCollector(ParallelMultiDimensionalHybridSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object element)
			{
				this.algorithm.CollectNode((IOptimizationElement)element);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Feeds each placement resource to CollectResource.
		/// </summary>
		private sealed class ResourceCollector : Consumer
		{
			private readonly ParallelMultiDimensionalHybridSavingsAlgorithm algorithm;

			internal ResourceCollector(ParallelMultiDimensionalHybridSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object element)
			{
				this.algorithm.CollectResource((IOptimizationElement)element);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Computes and sorts the savings of each cluster.
		/// </summary>
		private sealed class SavingsCalculationTrigger : Consumer
		{
			private readonly ParallelMultiDimensionalHybridSavingsAlgorithm algorithm;

			internal SavingsCalculationTrigger(ParallelMultiDimensionalHybridSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object cluster)
			{
				this.algorithm.CalculateClusterSavings((IAssignmentResult)cluster);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Creates the one-element shuttle routes of each cluster.
		/// </summary>
		private sealed class ShuttleRouteCreator : Consumer
		{
			private readonly ParallelMultiDimensionalHybridSavingsAlgorithm algorithm;

			internal ShuttleRouteCreator(ParallelMultiDimensionalHybridSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public void accept(object cluster)
			{
				this.algorithm.CreateShuttleRoutes((IAssignmentResult)cluster);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps a resource to its list of per-duty-hours routes, the first stage of BuildEntity's
		/// stream.
		/// </summary>
		private sealed class RouteListFactory : Function
		{
			internal RouteListFactory()
			{
			}

			public object apply(object resource)
			{
				return ParallelMultiDimensionalHybridSavingsAlgorithm.CreateResourceRoutes((IOptimizationElement)resource);
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Turns each route list into a stream so flatMap yields the routes one by one, still in
		/// resource order.
		/// </summary>
		private sealed class ElementStreamMapper : Function
		{
			internal ElementStreamMapper()
			{
			}

			public object apply(object routes)
			{
				return ((List)routes).stream();
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Adds each streamed route to the entity that is being built.
		/// </summary>
		private sealed class RouteAdder : Consumer
		{
			private readonly IEntity entity;

			internal RouteAdder(IEntity entity)
			{
				this.entity = entity;
			}

			public void accept(object route)
			{
				ParallelMultiDimensionalHybridSavingsAlgorithm.AddRoute(this.entity, (ILogicEntityRoute)route);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Holds the outer element and its cluster, so each element from the sublist is paired with
		/// that outer element.
		/// </summary>
		private sealed class SavingPairEvaluator : Consumer
		{
			private readonly ParallelMultiDimensionalHybridSavingsAlgorithm algorithm;

			private readonly IOptimizationElement element;

			private readonly IAssignmentResult cluster;

			internal SavingPairEvaluator(ParallelMultiDimensionalHybridSavingsAlgorithm algorithm, IOptimizationElement element, IAssignmentResult cluster)
			{
				this.algorithm = algorithm;
				this.element = element;
				this.cluster = cluster;
			}

			public void accept(object other)
			{
				this.algorithm.CalculateSavingPair(this.element, this.cluster, (IOptimizationElement)other);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Removes each successfully merged saving and its linked partner from the cluster.
		/// </summary>
		private sealed class SavingRemover : Consumer
		{
			private readonly IAssignmentResult cluster;

			internal SavingRemover(IAssignmentResult cluster)
			{
				this.cluster = cluster;
			}

			public void accept(object saving)
			{
				ParallelMultiDimensionalHybridSavingsAlgorithm.RemoveSaving(this.cluster, (Saving)saving);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Boxes the merge result of each cluster for performSingleStep's list.
		/// </summary>
		private sealed class ClusterMergeMapper : Function
		{
			private readonly ParallelMultiDimensionalHybridSavingsAlgorithm algorithm;

			internal ClusterMergeMapper(ParallelMultiDimensionalHybridSavingsAlgorithm algorithm)
			{
				this.algorithm = algorithm;
			}

			public object apply(object cluster)
			{
				return Boolean.valueOf(this.algorithm.MergeClusterSavings((IAssignmentResult)cluster));
			}

			public Function compose(Function before)
			{
				return Function.__DefaultMethods.compose(this, before);
			}

			public Function andThen(Function after)
			{
				return Function.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Matches false results; allMatch uses it to detect that no cluster merged anything.
		/// </summary>
		private sealed class FalseFilter : Predicate
		{
			internal FalseFilter()
			{
			}

			public bool test(object value)
			{
				return ParallelMultiDimensionalHybridSavingsAlgorithm.IsFalse((Boolean)value);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}

		/// <summary>
		/// Adds each cluster's unmerged elements to the shared leftover set.
		/// </summary>
		private sealed class LeftoverNodeCollector : Consumer
		{
			private readonly Set leftovers;

			internal LeftoverNodeCollector(Set leftovers)
			{
				this.leftovers = leftovers;
			}

			public void accept(object cluster)
			{
				ParallelMultiDimensionalHybridSavingsAlgorithm.CollectLeftoverNodes(this.leftovers, (IAssignmentResult)cluster);
			}

			public Consumer andThen(Consumer after)
			{
				return Consumer.__DefaultMethods.andThen(this, after);
			}
		}

		/// <summary>
		/// Maps a route index to the reversal result on the entity captured when the pass started.
		/// </summary>
		private sealed class RouteImprovementMapper : IntFunction
		{
			private readonly ReversalOperator reversal;

			private readonly IEntity entity;

			internal RouteImprovementMapper(ReversalOperator reversal, IEntity entity)
			{
				this.reversal = reversal;
				this.entity = entity;
			}

			public object apply(int routeIndex)
			{
				return ParallelMultiDimensionalHybridSavingsAlgorithm.CheckRouteReversal(this.reversal, this.entity, routeIndex);
			}
		}

		/// <summary>
		/// Matches true results, so the count equals the number of routes that reported a reversal
		/// in the current pass.
		/// </summary>
		private sealed class TrueFilter : Predicate
		{
			internal TrueFilter()
			{
			}

			public bool test(object value)
			{
				return ParallelMultiDimensionalHybridSavingsAlgorithm.IsTrue((Boolean)value);
			}

			public Predicate and(Predicate other)
			{
				return Predicate.__DefaultMethods.and(this, other);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate other)
			{
				return Predicate.__DefaultMethods.or(this, other);
			}
		}
	}
}
