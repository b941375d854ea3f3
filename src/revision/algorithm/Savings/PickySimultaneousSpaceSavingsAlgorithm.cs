/*
 * Builds an initial route plan by merging single-node routes in savings order. prepareRun takes
 * the first entity and gives every node its own route from and back to a start resource. It then
 * scores every ordered pair of distinct nodes and sorts the savings. Each performSingleStep tries
 * the saving at the current process step and joins two routes when the merged copy passes the
 * route checker. settleRun writes the built routes into the entity and runs the improvement,
 * reassignment and condition passes. prepareRun must come before the steps, and settleRun after
 * them.
 */
using System.Collections.Generic;

using com.draravan.jopt.revision.algorithm.Connections;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit.nodeedge;
using com.draravan.jopt.revision.algorithm.TwoOpt;
using com.draravan.jopt.revision.algorithm.Feasibility;
using com.draravan.jopt.framework.firstentitycreation.reassign;
using com.draravan.jopt.revision.algorithm.Roulette;
using com.draravan.jopt.member.unit.resource;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.framework.firstentitycreation;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.assessment.costassessor;

namespace com.draravan.jopt.revision.algorithm.Savings {
	public sealed class PickySimultaneousSpaceSavingsAlgorithm : OptimizationAlgorithmBase {
		// Static-initializer trigger of the Java original (.NET runs static constructors itself).
		public static void __clinit() { }

		
		/// <summary>
		/// The feasibility test applied to every trial merge; the constructor sets it to a
		/// RouteChecker.
		/// </summary>
		private IRouteChecker routeChecker;
		
		private const string Title = " PickySimultaneousSpaceSavings";
		
		private INodeEdgeConnector nodeConnector;
		private java.util.Set resources;
		private java.util.Set nodes;
		private IResource startResource;
		private java.util.List savings;
		private ISavingsCalculator savingsCalculator;
		/// <summary>
		/// Routes still being built; a route is removed once it has been merged into another.
		/// </summary>
		private java.util.ArrayList routes;
		/// <summary>
		/// Maps each node to the route that currently holds it. MergeRoutes keeps it up to date,
		/// and settleRun uses its key set as the assigned elements.
		/// </summary>
		private java.util.HashMap routeByElement;
		private java.util.List entities;
		
		private IEntity entity;
		
		/// <summary>
		/// The number of savings computed in prepareRun, reported as the total number of steps.
		/// </summary>
		private int totalIterations;
		
		private ReassignPointFinder reassignPointFinder;
		
		private IEntityConditionArranger conditionArranger;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PickySimultaneousSpaceSavingsAlgorithm(com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, com.draravan.jopt.framework.body.IOptimization io) : base(ieca, io) {
			routeChecker = new RouteChecker();
			routeByElement = new java.util.HashMap();
			reassignPointFinder = new ReassignPointFinder();
			conditionArranger = new com.draravan.jopt.framework.firstentitycreation.EntityConditionArranger();
			nodeConnector = ieca.getNodeConnector();
			// The calculator is given the assessor's own node connector, so savings are priced
			// from the same connections the assessor uses.
			savingsCalculator = new ConnectedPairEvaluator(ieca, nodeConnector);
			savings = new java.util.ArrayList();
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static ILogicEntityRoute CreateMergedCopy(ILogicEntityRoute first, ILogicEntityRoute second) {
			// Builds the trial route: first's elements followed by second's, ending where second
			// ends.
			ILogicEntityRoute merged = first.copy();
			merged.addAllToOptimizableElements(second.getRouteOptimizableElements());
			merged.setRouteTermination(second.getRouteTermination());
			return merged;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void MergeRoutes(ILogicEntityRoute target, ILogicEntityRoute source) {
			// Re-pointing each moved element in routeByElement is required; otherwise later
			// savings would still find the route that is about to be dropped.
			target.addAllToOptimizableElements(source.getRouteOptimizableElements());
			target.setRouteTermination(source.getRouteTermination());
			java.util.Iterator elementIterator = source.getRouteOptimizableElements().iterator();
			while (elementIterator.hasNext()) {
				IOptimizationElement element = (IOptimizationElement)elementIterator.next();
				routeByElement.put((object)element, (object)target);
				
			}
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void CalculateSavings(IResource resource) {
			java.util.Iterator firstIterator = nodes.iterator();
			while (firstIterator.hasNext()) {
				IOptimizationElement firstElement = (IOptimizationElement)firstIterator.next();
				java.util.Iterator secondIterator = nodes.iterator();
				while (secondIterator.hasNext()) {
					IOptimizationElement secondElement = (IOptimizationElement)secondIterator.next();
					// Every ordered pair of distinct nodes is scored, so n nodes give n*(n-1)
					// savings; for example, 4 nodes give 12. Both directions matter because a
					// merge joins first's tail to second's head.
					if ((object)firstElement != (object)secondElement) {
						savingsCalculator.CalculateSaving(firstElement, secondElement, resource);
						savings.add((object)savingsCalculator.GetLastSaving());
					}
					
				}
				
			}
			// Sorted by Saving's natural order, which sets the order in which performSingleStep
			// tries merges.
			java.util.Collections.sort(savings);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override java.util.List getDistinctEntityWorkingList() {
			return entities;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private void CreateSingleElementRoutes() {
			// Each node gets its own route, with ids 0, 1, 2 and so on in set iteration order,
			// starting and ending at startResource.
			routes = new java.util.ArrayList();
			int nextRouteId = 0;
			java.util.Iterator elementIterator = nodes.iterator();
			while (elementIterator.hasNext()) {
				IOptimizationElement element = (IOptimizationElement)elementIterator.next();
				ILogicEntityRoute route = new LogicEntityRoute();
				int routeId = nextRouteId++;
				route.setRouteId(routeId);
				route.setRouteStart(startResource);
				route.setRouteTermination(startResource);
				route.setCurrentVisitingResource(startResource, 0);
				route.addOptimizableElement(element);
				routes.add((object)route);
				routeByElement.put((object)element, (object)route);
				
			}
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override void prepareRun(java.util.List entityList) {
			// Only the first entity's arranger is checked and used; the whole list is kept only as
			// the working list.
			if (entityList == null || entityList.isEmpty()) {
				string emptyMessage = "Entities can't be empty or null.";
				throw new java.lang.IllegalArgumentException(emptyMessage);
			}
			if (((IEntity)entityList.get(0)).getEntityArranger() == null) {
				string arrangerMessage = "Underlying EntityArranger can not be null.";
				throw new java.lang.IllegalArgumentException(arrangerMessage);
			}
			entities = entityList;
			this.entity = (IEntity)entityList.get(0);
			nodes = this.entity.getEntityArranger().getNodesSet();
			resources = this.entity.getEntityArranger().getResourcesSet();
			// Without an existing route there is no start resource and no savings are computed, so
			// totalIterations becomes 0 and the steps do nothing.
			if (!this.entity.getRoutes().isEmpty()) {
				startResource = this.entity.getRoute(0).getCurrentVisitingResource();
			}
			this.CreateSingleElementRoutes();
			if (!this.entity.getRoutes().isEmpty()) {
				CalculateSavings(this.entity.getRoute(0).getCurrentVisitingResource());
			}
			totalIterations = savings.size();
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override void performSingleStep() {
			// The base class's process step serves as the index into the sorted savings; steps
			// past the end return at once.
			if (savings.size() <= getCurrentProcessStep()) return;
			Saving saving = (Saving)savings.get(getCurrentProcessStep());
			IOptimizationElement firstElement = saving.GetFirst();
			IOptimizationElement secondElement = saving.GetSecond();
			if ((object)firstElement != (object)secondElement) {
				// Savings below 0.1 are skipped without any merge attempt.
				if (saving.GetValue() < 0.1) return;
				ILogicEntityRoute firstRoute = (ILogicEntityRoute)routeByElement.get((object)firstElement);
				ILogicEntityRoute secondRoute = (ILogicEntityRoute)routeByElement.get((object)secondElement);
				if ((object)firstRoute != (object)secondRoute) {
					bool endsWithFirst = firstRoute.isLastOptimizableElementInRoute(firstElement);
					bool startsWithSecond = secondRoute.isFirstOptimizableElementInRoute(secondElement);
					// Only tail-to-head joins are allowed: firstElement must end its route and
					// secondElement must start the other, so no route is split.
					if (endsWithFirst && startsWithSecond) {
						ILogicEntityRoute mergedRoute = CreateMergedCopy(firstRoute, secondRoute);
						// The copy is assessed without the entity so the checker reads violation
						// counts for the merged sequence; it is then marked unassessed.
						getAssessor().assessRouteIgnoreEntity(mergedRoute);
						bool isFeasible = routeChecker.IsFeasible(mergedRoute);
						mergedRoute.setIsUnassessed(true);
						if (isFeasible) {
							// The live routes change only when the trial is feasible; a failed
							// trial leaves both routes as they were.
							MergeRoutes(firstRoute, secondRoute);
							routes.remove((object)secondRoute);
						}
						
					}
					
				}
				
			}
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override void settleRun() {
			int routeIndex = 0;
			java.util.Iterator routeIterator = entity.getRoutes().iterator();
			while (routeIterator.hasNext()) {
				ILogicEntityRoute route = (ILogicEntityRoute)routeIterator.next();
				route.clearOptimizableElements();
				route.clearOptionalOptimizableElements();
				// Built routes are copied by index into the entity's existing routes. Entity
				// routes without a counterpart stay empty, and only as many built routes as the
				// entity has routes are copied.
				if (routes.size() > routeIndex) {
					ILogicEntityRoute builtRoute = (ILogicEntityRoute)routes.get(routeIndex);
					route.addAllToOptimizableElements(builtRoute.getRouteOptimizableElements());
				}
				routeIndex++;
				
			}
			// Two RouteImprover.ily passes with 100 run both before and after the reassignment and
			// condition-arranging passes.
			RouteImprover.ily(getAssessor(), entity, 100);
			RouteImprover.ily(getAssessor(), entity, 100);
			java.util.Set assignedElements = routeByElement.keySet();
			bool isLargeProblem = true;
			// Fewer than 200 assigned elements marks the problem as small for the reassignment
			// call.
			if (assignedElements.size() < 200) {
				isLargeProblem = false;
			}
			IOptimization optimization = getOptimization();
			if (optimization != null) {
				RouteImprover.ily(entity, getAssessor(), optimization.getUnassignNodeManager(), reassignPointFinder, assignedElements, isLargeProblem);
			}
			// Without an optimization, the condition arranger receives null for both the
			// unassigned-node manager and the property provider.
			if (getOptimization() != null) {
				conditionArranger.arrangeConditions(entity, getAssessor(), getOptimization().getUnassignNodeManager(), getOptimization().getPropertyProvider());
			}
			else {
				conditionArranger.arrangeConditions(entity, getAssessor(), null, null);
			}
			RouteImprover.ily(getAssessor(), entity, 100);
			RouteImprover.ily(getAssessor(), entity, 100);
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override string getTitle() {
			return Title;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override int getNumTotalIterations() {
			return totalIterations;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override int getNumRepetions() {
			// The whole construction is run a single time.
			return 1;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override java.util.List getEntityWorkingList() {
			return getDistinctEntityWorkingList();
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override IEntity getCurrentBestEntity() {
			return entity;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override string getDebugData() {
			return "";
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override IOptimizationAlgorithm.OptimizationAlgorithmFlavour getAlgorithmFlavour() {
			return IOptimizationAlgorithm.OptimizationAlgorithmFlavour.ConstructionFlavour;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override void reset() {
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override void forceResortEntityWorkingList() {
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override IOperatorChain getOperatorSelector() {
			return null;
			
		}
	}
}
