/*
 * Builds routes for one entity with a greedy savings construction. prepareRun starts with one
 * route per node, computes a saving for every ordered pair of distinct nodes and sorts them. Each
 * performSingleStep call then takes the saving at the current process step and joins two routes
 * end-to-start when the joined route passes the feasibility check. The working routes and the
 * element-to-route map are shared state, and every merge keeps them consistent. settleRun copies
 * the surviving routes' elements into the entity's own routes and arranges their conditions, so
 * prepareRun must come first and settleRun last.
 */
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.member.unit.resource;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;

namespace com.draravan.jopt.revision.algorithm.Savings
{
	public sealed class GreedyAlgorithm : OptimizationAlgorithmBase
	{
		// Static-initializer trigger of the Java original (.NET runs static constructors itself).
		public static void __clinit() { }
		public static void InitializeStatics() { }

		private com.draravan.jopt.revision.algorithm.Feasibility.IRouteChecker routeChecker;

		private const string AlgorithmTitle = "SimultaneousSavings";

		private INodeEdgeConnector nodeConnector;

		private Set resources;

		private Set nodes;

		private IResource startResource;

		/// <summary>
		/// Saving objects for ordered node pairs, sorted once in prepareRun; the current process
		/// step is used as an index into this list.
		/// </summary>
		private List savings;

		private com.draravan.jopt.revision.algorithm.Connections.ISavingsCalculator savingsCalculator;

		/// <summary>
		/// Working routes still alive; starts with one route per node and shrinks by one for each
		/// accepted merge.
		/// </summary>
		private ArrayList routes;

		/// <summary>
		/// Maps each node to the working route that currently holds it; every accepted merge
		/// re-points the absorbed route's nodes, so lookups by element stay valid.
		/// </summary>
		private HashMap routeByElement;

		private List entities;

		private IEntity entity;

		/// <summary>
		/// Equals the number of savings, so the driver runs one step per saving; e.g. 3 nodes give
		/// 3·2 = 6 ordered pairs and 6 iterations.
		/// </summary>
		private int totalIterations;

		private IEntityConditionArranger conditionArranger;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GreedyAlgorithm(IEntityCostAssessor ieca, IOptimization io) : base(ieca, io)
		{
			// The savings calculator is built from the assessor's node connector, so the assessor
			// must supply one.
			routeChecker = new com.draravan.jopt.revision.algorithm.Feasibility.DefaultRouteValidator();
			routeByElement = new HashMap();
			conditionArranger = new EntityConditionArranger();
			nodeConnector = ieca.getNodeConnector();
			savingsCalculator = new com.draravan.jopt.revision.algorithm.Connections.ConnectedPairEvaluator(ieca, nodeConnector);
			savings = new ArrayList();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static ILogicEntityRoute MergeRoutes(ILogicEntityRoute first, ILogicEntityRoute second)
		{
			// Copies the first route so neither input changes; the result keeps the first route's
			// start, appends the second's elements after the first's and takes the second's
			// termination.
			ILogicEntityRoute merged = first.copy();
			merged.addAllToOptimizableElements(second.getRouteOptimizableElements());
			merged.setRouteTermination(second.getRouteTermination());
			return merged;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AppendRoute(ILogicEntityRoute target, ILogicEntityRoute source)
		{
			// Unlike MergeRoutes this changes target in place, then re-points source's elements in
			// routeByElement so later lookups find target.
			target.addAllToOptimizableElements(source.getRouteOptimizableElements());
			target.setRouteTermination(source.getRouteTermination());
			Iterator iterator = source.getRouteOptimizableElements().iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				object current = iterator.next();
				IOptimizationElement current2 = (IOptimizationElement)current;
				routeByElement.put(current2, target);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ComputeSavings(IResource resource)
		{
			// Nested loop over all ordered pairs of distinct nodes: n nodes add n·(n−1) savings,
			// and (a,b) and (b,a) are computed separately because a merge joins routes in one
			// direction only.
			Iterator iterator = nodes.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				object current = iterator.next();
				IOptimizationElement current2 = (IOptimizationElement)current;
				Iterator iterator2 = nodes.iterator();
				while (true)
				{
					if (!iterator2.hasNext())
					{
						break;
					}
					object current3 = iterator2.next();
					IOptimizationElement current4 = (IOptimizationElement)current3;
					if (current2 != current4)
					{
						// The calculator holds its result, so GetLastSaving is read right after
						// each CalculateSaving call.
						savingsCalculator.CalculateSaving(current2, current4, resource);
						savings.add(savingsCalculator.GetLastSaving());
					}
				}
			}
			// Sorts by the Saving objects' own natural ordering; performSingleStep then walks this
			// sorted list one index per step.
			Collections.sort(savings);
		}

		public override List getDistinctEntityWorkingList()
		{
			return entities;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateSingleElementRoutes()
		{
			// Replaces any earlier route list; routeByElement is not cleared, but each node's
			// entry is overwritten below.
			routes = new ArrayList();
			int num = 0;
			Iterator iterator = nodes.iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				object current = iterator.next();
				IOptimizationElement current2 = (IOptimizationElement)current;
				LogicEntityRoute logicEntityRoute = new LogicEntityRoute();
				LogicEntityRoute logicEntityRoute2 = logicEntityRoute;
				// Route ids count from 0 in node-set iteration order; every route starts and ends
				// at startResource, which stays null if the entity had no routes.
				int num2 = num;
				num++;
				((ILogicEntityRoute)logicEntityRoute).setRouteId(num2);
				((ILogicEntityRoute)logicEntityRoute2).setRouteStart(startResource);
				((ILogicEntityRoute)logicEntityRoute2).setRouteTermination(startResource);
				((ILogicEntityRoute)logicEntityRoute2).setCurrentVisitingResource(startResource, 0);
				((ILogicEntityRoute)logicEntityRoute2).addOptimizableElement(current2);
				routes.add(logicEntityRoute2);
				routeByElement.put(current2, logicEntityRoute2);
			}
		}

		private List GetSavings()
		{
			return savings;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void prepareRun(List l)
		{
			// Only the first entity of the list is worked on; the whole list is kept as the
			// working list.
			if (l == null || l.isEmpty())
			{
				string text = "Entities can't be empty or null.";
				throw new IllegalArgumentException(text);
			}
			if (((IEntity)l.get(0)).getEntityArranger() == null)
			{
				string text2 = "Underlying EntityArranger can not be null.";
				throw new IllegalArgumentException(text2);
			}
			entities = l;
			entity = (IEntity)l.get(0);
			nodes = entity.getEntityArranger().getNodesSet();
			resources = entity.getEntityArranger().getResourcesSet();
			// The start resource comes from the entity's first route; with no routes no savings
			// are computed and totalIterations becomes 0, so no step merges anything.
			if (!entity.getRoutes().isEmpty())
			{
				startResource = entity.getRoute(0).getCurrentVisitingResource();
			}
			CreateSingleElementRoutes();
			if (!entity.getRoutes().isEmpty())
			{
				ComputeSavings(entity.getRoute(0).getCurrentVisitingResource());
			}
			totalIterations = savings.size();
		}

		private com.draravan.jopt.revision.algorithm.Connections.ISavingsCalculator GetSavingsCalculator()
		{
			return savingsCalculator;
		}

		private void SetStartResource(IResource resource)
		{
			startResource = resource;
		}

		private IResource GetStartResource()
		{
			return startResource;
		}

		private Set GetResources()
		{
			return resources;
		}

		private void SetResources(Set resourceSet)
		{
			resources = resourceSet;
		}

		private Set GetNodes()
		{
			return nodes;
		}

		private void SetNodes(Set nodeSet)
		{
			nodes = nodeSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void performSingleStep()
		{
			// Steps at or beyond the saving count do nothing.
			if (savings.size() > getCurrentProcessStep())
			{
				com.draravan.jopt.revision.algorithm.Connections.Saving saving = (com.draravan.jopt.revision.algorithm.Connections.Saving)savings.get(getCurrentProcessStep());
				IOptimizationElement fromElement = saving.GetFirst();
				IOptimizationElement toElement = saving.GetSecond();
				// Savings below 0.1 are skipped, e.g. 0.05 is ignored while 0.1 is processed.
				if (fromElement != toElement && !(saving.GetValue() < 0.1))
				{
					ILogicEntityRoute fromRoute = (ILogicEntityRoute)routeByElement.get(fromElement);
					ILogicEntityRoute toRoute = (ILogicEntityRoute)routeByElement.get(toElement);
					// Two nodes already on the same route are not joined again.
					if (fromRoute != toRoute)
					{
						bool isLast = fromRoute.isLastOptimizableElementInRoute(fromElement);
						bool isFirst = toRoute.isFirstOptimizableElementInRoute(toElement);
						// Joins only when fromElement ends its route and toElement begins its
						// route, so the result visits fromElement directly before toElement. E.g.
						// routes [a] and [b] with saving (a,b) give [a,b]; a later saving (b,c)
						// can then append [c].
						if (isLast && isFirst)
						{
							// The trial copy is assessed and checked, then marked unassessed and
							// dropped; fromRoute itself is extended only if the check passed.
							ILogicEntityRoute candidate = fromRoute.copy();
							candidate.addAllToOptimizableElements(toRoute.getRouteOptimizableElements());
							candidate.setRouteTermination(toRoute.getRouteTermination());
							getAssessor().assessRouteIgnoreEntity(candidate);
							bool accepted = routeChecker.IsFeasible(candidate);
							candidate.setIsUnassessed(true);
							if (accepted)
							{
								fromRoute.addAllToOptimizableElements(toRoute.getRouteOptimizableElements());
								fromRoute.setRouteTermination(toRoute.getRouteTermination());
								Iterator iterator = toRoute.getRouteOptimizableElements().iterator();
								while (true)
								{
									if (!iterator.hasNext())
									{
										break;
									}
									IOptimizationElement element = (IOptimizationElement)iterator.next();
									// Re-points every moved node so later savings involving it
									// find fromRoute.
									routeByElement.put(element, fromRoute);
								}
								// ArrayList.remove(Object) takes the absorbed route out of the
								// working list.
								routes.remove(toRoute);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Makes the same decision as performSingleStep from MergeRoutes and AppendRoute: bounds
		/// check, 0.1 threshold, distinct routes, end-to-start test, trial feasibility, then
		/// in-place append.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MergeAtCurrentStep()
		{
			if (savings.size() <= getCurrentProcessStep())
			{
				return;
			}
			com.draravan.jopt.revision.algorithm.Connections.Saving saving = (com.draravan.jopt.revision.algorithm.Connections.Saving)savings.get(getCurrentProcessStep());
			IOptimizationElement fromElement = saving.GetFirst();
			IOptimizationElement toElement = saving.GetSecond();
			if (fromElement != toElement)
			{
				if (saving.GetValue() < 0.1)
				{
					return;
				}
				ILogicEntityRoute fromRoute = (ILogicEntityRoute)routeByElement.get(fromElement);
				ILogicEntityRoute toRoute = (ILogicEntityRoute)routeByElement.get(toElement);
				if (fromRoute != toRoute)
				{
					bool isLast = fromRoute.isLastOptimizableElementInRoute(fromElement);
					bool isFirst = toRoute.isFirstOptimizableElementInRoute(toElement);
					if (isLast && isFirst)
					{
						ILogicEntityRoute merged = MergeRoutes(fromRoute, toRoute);
						getAssessor().assessRouteIgnoreEntity(merged);
						bool accepted = routeChecker.IsFeasible(merged);
						merged.setIsUnassessed(true);
						if (accepted)
						{
							AppendRoute(fromRoute, toRoute);
							routes.remove(toRoute);
						}
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void settleRun()
		{
			// Copies only when the entity has at least as many routes as there are working routes;
			// e.g. 4 entity routes and 2 working routes fill routes 0 and 1 and leave 2 and 3
			// cleared. With more working routes than entity routes nothing is cleared or copied.
			if (entity.getRouteCount() - routes.size() >= 0)
			{
				int num4 = 0;
				Iterator iterator = entity.getRoutes().iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					object current = iterator.next();
					ILogicEntityRoute logicEntityRoute = (ILogicEntityRoute)current;
					// Required and optional element lists are both cleared first, so entity routes
					// past the working-route count end up empty.
					logicEntityRoute.clearOptimizableElements();
					logicEntityRoute.clearOptionalOptimizableElements();
					if (routes.size() > num4)
					{
						ILogicEntityRoute logicEntityRoute2 = (ILogicEntityRoute)routes.get(num4);
						logicEntityRoute.addAllToOptimizableElements(logicEntityRoute2.getRouteOptimizableElements());
					}
					num4++;
				}
			}
			// Conditions are arranged in every case; without an optimization, a null unassign node
			// manager and property provider are passed.
			if (base.getOptimization() != null)
			{
				conditionArranger.arrangeConditions(entity, base.getAssessor(), base.getOptimization().getUnassignNodeManager(), base.getOptimization().getPropertyProvider());
				return;
			}
			conditionArranger.arrangeConditions(entity, base.getAssessor(), null, null);
		}

		public override string getTitle()
		{
			return AlgorithmTitle;
		}

		public override int getNumTotalIterations()
		{
			return totalIterations;
		}

		public override int getNumRepetions()
		{
			// A single repetition: one pass over the sorted savings.
			return 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List getEntityWorkingList()
		{
			return getDistinctEntityWorkingList();
		}

		public override IEntity getCurrentBestEntity()
		{
			return entity;
		}

		public override string getDebugData()
		{
			return "";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour()
		{
			// Reported as a construction algorithm; reset and forceResortEntityWorkingList do
			// nothing and no operator selector is supplied.
			return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour;
		}

		public override void reset()
		{
		}

		public override void forceResortEntityWorkingList()
		{
		}

		public override com.draravan.jopt.revision.algorithm.Roulette.IOperatorChain getOperatorSelector()
		{
			return null;
		}
	}
}
