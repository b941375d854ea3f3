namespace com.draravan.jopt.revision.@operator.c.b
{
	using SourceFileAttribute = IKVM.Attributes.SourceFileAttribute;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using IEntityCostAssessor = com.draravan.jopt.assessment.costassessor.IEntityCostAssessor;

	/// <summary>
	/// A revision operator that shuffles the elements of a random number
	/// of non-finalized routes of each entity in place.
	/// </summary>
	[System.Obsolete]
	[SourceFile(null)]
	public sealed class RouteShuffleOperator : com.draravan.jopt.revision.@operator.RevisionOperatorCore
	{
		private int maxAssignableProbabilityScore;

		/// <summary>
		/// Shuffles the elements of the first randomly many
		/// non-finalized routes of the given entity. </summary>
		/// <param name="e"> the entity whose routes are shuffled. </param>
		private void ShuffleRoutes(IEntity e)
		{
			// The number to shuffle is drawn from 0 to routeCount-1. A single-route entity
			// therefore never gets shuffled, and zero routes means no shuffle.
			int numRoutes = 0;
			if (e.getRouteCount() > 0)
			{
				numRoutes = nextInt(e.getRouteCount()).intValue();
			}

			int scount = 0;
			foreach (ILogicEntityRoute route in e.getRoutes())
			{
				// Only non-finalized routes are counted and shuffled; finalized routes keep their
				// order.
				if (!route.isFinalized())
				{
					if (scount == numRoutes)
					{
						return;
					}
					// Each shuffle gets its own generator seeded from the current nanosecond
					// clock.
					long seed = java.lang.System.nanoTime();
					// Shuffles the route's element list in place; no copy of the entity is made.
					java.util.Collections.shuffle(route.getRouteOptimizableElements(), new java.util.Random(seed));
					// The route's order changed, so its cost must be assessed again.
					route.setIsUnassessed(true);
					scount++;
				}
			}
		}

		private RouteShuffleOperator(IEntityCostAssessor k) : base(k)
		{
			maxAssignableProbabilityScore = 10000;
		}

		/// <summary>
		/// Shuffles routes of every given entity in place and returns
		/// the given list itself.
		/// </summary>
		/// <param name="l"> the entities to revise </param>
		/// <returns> l </returns>
		public override java.util.List invoke(java.util.List l)
		{
			// Rejects null or empty input. Otherwise changes the given entities in place and
			// returns the same list.
			if (l == null || l.isEmpty())
			{
				string message = "Entities can't be empty or null!";
				throw new java.lang.IllegalArgumentException(message);
			}
			foreach (IEntity e in l)
			{
				ShuffleRoutes(e);
			}
			return l;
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
