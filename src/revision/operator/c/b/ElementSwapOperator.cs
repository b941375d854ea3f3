namespace com.draravan.jopt.revision.@operator.c.b
{
	using SourceFileAttribute = IKVM.Attributes.SourceFileAttribute;
	using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using IConditionWatchdog = com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog;

	/// <summary>
	/// Revision operator that swaps two random nodes, either within one route or between two
	/// routes.
	/// </summary>
	[SourceFile(null)]
	public class ElementSwapOperator : com.draravan.jopt.revision.@operator.RevisionOperatorCore
	{
		private int maxAssignableProbabilityScore = 10000;
		private IConditionWatchdog conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();

		public ElementSwapOperator(IEntityCostAssessor ieca) : base(ieca)
		{
		}

		/// <summary>
		/// Mutates the given entity <code>e</code> by picking 
		/// two random routes and swapping two randomly selected route nodes.
		/// <p>
		/// If both picks hit the same route, the two nodes are swapped within it.
		/// The entity is returned as is if it has no route or 
		/// if one of the picked routes is finalized.
		/// </summary>
		/// <param name="ent"> the entity to mutate. </param>
		/// <returns> the mutated copy of the entity or <code>e</code> in any other
		/// condition. </returns>
		private IEntity SwapElements(IEntity ent)
		{
			IEntity e = ent;
			// check if it has any route
			int numRoutes;
			if ((numRoutes = e.getRouteCount()) == 0)
			{
				return e;
			}
			// choose two routes from entity. 
			int i = nextInt(numRoutes).intValue();
			int i2 = nextInt(numRoutes).intValue();

			ILogicEntityRoute r1 = e.getRoute(i);
			ILogicEntityRoute r2 = e.getRoute(i2);

			if (r1.isFinalized() || r2.isFinalized())
			{
				return e;
			}

			int numElmts1 = r1.getRouteOptimizableElementCount();
			int numElmts2 = r2.getRouteOptimizableElementCount();

			if (numElmts1 < 0 && numElmts2 < 0)
			{
				return e;
			}

			int rIndex = 0;
			int rIndex2 = 0;

			if (numElmts1 > 0)
			{
				rIndex = nextInt(numElmts1).intValue();
			}
			// With one element or none the second index stays 0.
			if (numElmts2 > 1)
			{
				rIndex2 = nextInt(numElmts2).intValue();
			}

			if (r1 == r2)
			{
				// Swapping an index with itself would change nothing. The first index is moved one
				// back, or to 1 if it was 0. Example: 3 and 3 become 2 and 3.
				if (rIndex == rIndex2)
				{
					rIndex += -1;
					if (rIndex < 0)
					{
						rIndex += 2;
					}
					// A single-element route gives 0 → -1 → 1, which is beyond the last index, so
					// the entity is returned unchanged.
					if (rIndex > numElmts1 - 1)
					{
						return e;
					}
					if (rIndex < 0)
					{
						rIndex = 0;
					}
					if (rIndex2 < 0)
					{
						rIndex2 = 0;
					}
				}

				// Only the affected route is copied; the original entity stays untouched.
				java.util.ArrayList routes = new java.util.ArrayList(2);
				routes.add(r1);
				// let's have a copy of our object
				e = e.partialCopy(routes);

				ILogicEntityRoute route = e.getRoute(i);
				if (rIndex >= 0 && rIndex2 >= 0)
				{
					java.util.Collections.swap(route.getRouteOptimizableElements(), rIndex, rIndex2);
					route.setIsUnassessed(true);
				}
				return e;
			}
			// Both routes are copied so that the moves below act only on the copy.
			java.util.ArrayList routes2 = new java.util.ArrayList(2);
			routes2.add(r1);
			routes2.add(r2);
			// let's have a copy of our object
			e = e.partialCopy(routes2);

			ILogicEntityRoute route1 = e.getRoute(i);
			ILogicEntityRoute route2 = e.getRoute(i2);

			if (rIndex < 0)
			{
				rIndex = 0;
			}

			if (rIndex2 < 0)
			{
				rIndex2 = 0;
			}

			IOptimizationElement entity1 = null;
			IOptimizationElement entity2 = null;
			bool case1 = false;
			bool case2 = false;
			// Both audits see the routes before any move.
			if (route1.getRouteOptimizableElementCount() > 0)
			{
				entity1 = route1.getRouteOptimizableElement(rIndex);

				case1 = conditionWatchdog.auditRoute2Route(GetAssessor(), route1, route2, entity1);
			}

			if (route2.getRouteOptimizableElementCount() > 0)
			{
				entity2 = route2.getRouteOptimizableElement(rIndex2);
				case2 = conditionWatchdog.auditRoute2Route(GetAssessor(), route2, route1, entity2);
			}

			// Elements are removed by reference, so the first move does not affect which element
			// the second move takes.
			if (entity2 != null && case2)
			{
				route2.removeOptimizableElement(entity2);
				route1.addOptimizableElement(entity2, rIndex);
				route1.setIsUnassessed(true);
				route2.setIsUnassessed(true);
			}

			if (entity1 != null && case1)
			{
				route1.removeOptimizableElement(entity1);
				route2.addOptimizableElement(entity1, rIndex2);
				route2.setIsUnassessed(true);
				route1.setIsUnassessed(true);
			}

			return e;
		}

		/// <summary>
		/// Returns one revised entity per input entity, in input order. Throws
		/// IllegalArgumentException on a null or empty list.
		/// </summary>
		public override java.util.List invoke(java.util.List l)
		{
			java.util.List l_ = l;
			if (l_ == null || l_.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(message);
			}
			java.util.List result = new java.util.ArrayList();
			foreach (IEntity entity in l_)
			{
				result.add(SwapElements(entity));
			}
			return result;
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			maxAssignableProbabilityScore = i;
		}

		public override int getNumRequiredEntites()
		{
			return 1;
		}
	}

}
