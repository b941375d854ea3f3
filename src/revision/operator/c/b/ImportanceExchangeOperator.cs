namespace com.draravan.jopt.revision.@operator.c.b
{
	using System.Collections.Generic;
	using System.Linq;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using SourceFileAttribute = IKVM.Attributes.SourceFileAttribute;
	using IOptimizationElement = com.draravan.jopt.member.unit.IOptimizationElement;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;
	using IConditionWatchdog = com.draravan.jopt.revision.@operator.helper.condition.IConditionWatchdog;

	/// <summary>
	/// Revision operator that moves an important node from the later-starting of two routes into
	/// the earlier-starting one, and a less important node back the other way.
	/// </summary>
	[SourceFile(null)]
	public class ImportanceExchangeOperator : com.draravan.jopt.revision.@operator.RevisionOperatorCore
	{
		/// <summary>
		/// Orders nodes by their importance, the most important first.
		/// </summary>
		private static readonly IComparer<INode> DescendingImportance = Comparer<INode>.Create(CompareDescending);

		/// <summary>
		/// Orders nodes by their importance, the least important first.
		/// </summary>
		private static readonly IComparer<INode> AscendingImportance = Comparer<INode>.Create(CompareAscending);

		/// <summary>
		/// The maximal assignable probability score of this operator.
		/// The default value is <tt>10000</tt>, but it can be 
		/// modified with <seealso cref="setMaxAssignableProbabilityScore(int)"/>.
		/// </summary>
		private int maxAssignableProbabilityScore;

		/// <summary>
		/// A watchdog for assuring that operation to 
		/// be performed satisfies the given assignment condition.
		/// </summary>
		private IConditionWatchdog conditionWatchdog;

		public ImportanceExchangeOperator(IEntityCostAssessor ieca) : base(ieca)
		{
			// Default upper bound for this operator's probability score; it can be changed through
			// setMaxAssignableProbabilityScore.
			this.maxAssignableProbabilityScore = 10000;
			this.conditionWatchdog = new com.draravan.jopt.revision.@operator.helper.condition.ConditionWatchdog();
		}

		/// <summary>
		/// Returns whether the importance of the element
		/// is less than the given threshold. </summary>
		/// <param name="threshold"> the importance threshold. </param>
		/// <param name="e"> the node element to check its importance. </param>
		private static bool IsBelowImportance(int threshold, INode e)
		{
			// The comparison is strict, so a node whose importance equals the threshold is not
			// below it.
			if (e.getImportance() < threshold)
				return true;
			return false;
		}

		/// <summary>
		/// Exchanges nodes by their importance between two randomly chosen
		/// routes of the entity. </summary>
		/// <param name="e"> the selected entity. </param>
		/// <returns> the changed copy of the entity, or <code>e</code> itself. </returns>
		private IEntity ExchangeByImportance(IEntity e)
		{
			// An entity without routes is returned as it is, so the result list still holds one
			// entry per input entity.
			int numRoutes;
			// check if it has any route
			if ((numRoutes = e.getRouteCount()) == 0)
			{
				return e;
			}

			// pick a route with at least 1 element
			int i1 = FindRouteWithElements(e, numRoutes);
			if (i1 < 0)
			{
				return e;
			}

			// pick the other route
			int i = nextInt(numRoutes).intValue();

			ILogicEntityRoute r1 = e.getRoute(i1);
			ILogicEntityRoute r2 = e.getRoute(i);

			// Finalized routes must not be changed, so the entity is returned unchanged if either
			// picked route is finalized.
			if (r1.isFinalized() || r2.isFinalized())
			{
				return e;
			}

			if (r1 == r2)
			{
				return e;
			}

			int numElmts = r1.getRouteOptimizableElementCount();
			int numElmts2 = r2.getRouteOptimizableElementCount();

			if (numElmts == 0 && numElmts2 == 0)
			{
				return e;
			}

			// Routes are ordered by the start of their duty hours. With equal starts there is no
			// earlier route, so nothing is exchanged.
			long sb1 = r1.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
			long sb2 = r2.getRouteDutyHours().getTimeWindow().getHoursBeginInMillis();
			if (sb1 == sb2)
			{
				return e;
			}

			ILogicEntityRoute route1, route2;
			int i2;
			// After this block route1 is the earlier-starting route with entity index i2, and
			// route2 is the later one with index i. Both indices stay valid in the partial copy
			// made below.
			if (sb1 < sb2)
			{
				route1 = r1;
				route2 = r2;
				i2 = i1;
			}
			else
			{
				route1 = r2;
				route2 = r1;
				i2 = i;
				i = i1;
			}

			// Only nodes with importance above one in the later route can be moved forward.
			// Elements that are not INode would fail the cast here.
			List<INode> nodes2 = route2.getRouteOptimizableElements().Cast<IOptimizationElement>().Select(AsNode).Where(IsImportant).ToList();
			if (nodes2.Count == 0)
			{
				return e;
			}

			List<INode> exchangables = new List<INode>();
			// Five draws with replacement, so duplicates are possible. Example: sampled
			// importances 2, 5, 3, 5, 2 give a node of importance 5.
			for (var j = 0; j < 5; j++)
			{
				// pick five random nodes
				exchangables.Add(nodes2[nextInt(nodes2.Count).intValue()]);
			}

			INode node = exchangables.OrderBy(n => n, DescendingImportance).First();
			// The chosen node's importance is the bound for the return node: only strictly less
			// important nodes of the earlier route qualify.
			int minImportance = node.getImportance();

			// Position in the later route; the node moved back is inserted here.
			int newIndex = route2.getRouteOptimizableElements().indexOf(node);

			// Stays 0 when no node of the earlier route is below the bound. In that case the
			// element at position 0 of the earlier route is the one audited and possibly moved
			// back.
			int newIndex2 = 0;
			if ((nodes2 = route1.getRouteOptimizableElements().Cast<IOptimizationElement>().Select(ToNode).Where(n => IsBelowImportance(minImportance, n)).ToList()).Count > 0)
			{
				List<INode> exchangables2 = new List<INode>();
				for (var j = 0; j < 5; j++)
				{
					// pick five random nodes
					exchangables2.Add(nodes2[nextInt(nodes2.Count).intValue()]);
				}
				if (exchangables2.Count > 0)
				{
					// Among the five samples, the least important node is picked.
					INode node2 = exchangables2.OrderBy(n => n, AscendingImportance).First();

					newIndex2 = route1.getRouteOptimizableElements().indexOf(node2);
				}
			}

			// Only these two routes are copied, so the original entity is never modified.
			java.util.ArrayList routes = new java.util.ArrayList(2);
			routes.add(route1);
			routes.add(route2);

			// let's have a copy of our object
			IEntity e2 = e.partialCopy(routes);

			ILogicEntityRoute route1_a = e2.getRoute(i2);
			ILogicEntityRoute route2_a = e2.getRoute(i);

			IOptimizationElement entity1 = null;
			IOptimizationElement entity2 = null;
			bool auditCase1 = false;
			bool auditCase2 = false;
			// Both audits run before either move, so each one judges the routes in their unchanged
			// state.
			if (route1_a.getRouteOptimizableElementCount() > 0)
			{
				entity1 = route1_a.getRouteOptimizableElement(newIndex2);
				auditCase1 = conditionWatchdog.auditRoute2Route(GetAssessor(), route1_a, route2_a, entity1);
			}
			if (route2_a.getRouteOptimizableElementCount() > 0)
			{
				entity2 = route2_a.getRouteOptimizableElement(newIndex);
				auditCase2 = conditionWatchdog.auditRoute2Route(GetAssessor(), route2_a, route1_a, entity2);
			}

			// Elements are removed by reference, not by index, so the first move does not change
			// which element the second move takes.
			if (entity2 != null && auditCase2)
			{
				route2_a.removeOptimizableElement(entity2);
				route1_a.addOptimizableElement(entity2, newIndex2);
				// Both touched routes are flagged so their costs are assessed again.
				route1_a.setIsUnassessed(true);
				route2_a.setIsUnassessed(true);
			}

			if (entity1 != null && auditCase1)
			{
				route1_a.removeOptimizableElement(entity1);
				route2_a.addOptimizableElement(entity1, newIndex);
				route2_a.setIsUnassessed(true);
				route1_a.setIsUnassessed(true);
			}

			return e2;
		}

		/// <summary>
		/// Returns the given element as a node. </summary>
		/// <param name="e"> the element to cast. </param>
		/// <returns> the element as <seealso cref="INode"/>. </returns>
		private static INode ToNode(IOptimizationElement e)
		{
			return (INode)e;
		}

		/// <summary>
		/// Returns whether the importance of the element
		/// is greater than one. </summary>
		/// <param name="e"> the node element to check its importance. </param>
		private static bool IsImportant(INode e)
		{
			if (e.getImportance() > 1)
				return true;
			return false;
		}

		/// <summary>
		/// Compares the given arguments by their importance. </summary>
		/// <param name="e1"> node one to compare its importance. </param>
		/// <param name="e2"> node two to compare its importance. </param>
		/// <returns> zero if both importances are equal, 
		/// greater than zero if the <code>e1</code> node's importance 
		/// is greater than the one of <code>e2</code>,  
		/// lower than zero if it is lower. </returns>
		private static int CompareAscending(INode e1, INode e2)
		{
			// Importances are compared as doubles through Double.compare. Example: importances 2
			// and 5 give a negative result.
			return java.lang.Double.compare((double)e1.getImportance(), (double)e2.getImportance());
		}

		/// <summary>
		/// Returns the given element as a node. </summary>
		/// <param name="e"> the element to cast. </param>
		/// <returns> the element as <seealso cref="INode"/>. </returns>
		private static INode AsNode(IOptimizationElement e)
		{
			return (INode)e;
		}

		/// <summary>
		/// Compares the given arguments by their importance in reverse order. </summary>
		/// <param name="e1"> node one to compare its importance. </param>
		/// <param name="e2"> node two to compare its importance. </param>
		/// <returns> zero if both importances are equal, 
		/// greater than zero if the <code>e1</code> node's importance 
		/// is lower than the one of <code>e2</code>,  
		/// lower than zero if it is greater. </returns>
		private static int CompareDescending(INode e1, INode e2)
		{
			return java.lang.Double.compare((double)e2.getImportance(), (double)e1.getImportance());
		}

		/// <summary>
		/// Returns one revised entity per input entity, in input order. Throws
		/// IllegalArgumentException on a null or empty list.
		/// </summary>
		public override java.util.List invoke(java.util.List l)
		{
			if (l == null || l.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(message);
			}
			java.util.List result = new java.util.ArrayList();
			foreach (IEntity entity in l)
			{
				result.add(ExchangeByImportance(entity));
			}
			return result;
		}

		/// <summary>
		/// The routeCount argument is not read; the count is queried from the entity on each try.
		/// </summary>
		private int FindRouteWithElements(IEntity ent, int routeCount)
		{
			int tries = 0;
			while (tries < 10)
			{
				int i2 = nextInt(ent.getRouteCount()).intValue();
				if (ent.getRoute(i2).getRouteOptimizableElementCount() > 0)
				{
					return i2;
				}
				tries++;
			}
			return -1;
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
