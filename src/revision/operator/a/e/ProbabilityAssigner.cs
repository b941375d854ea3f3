/*
 * Revision operator that may move the latest-arrival offset of one random pillar on one random
 * route of each entity by half an hour. invoke streams the entities through EntityMapper into
 * ShiftRandomPillarOffset. That method returns the entity unchanged when any guard fails;
 * otherwise it makes a partial copy, shifts the offset on the copied route and marks that route
 * unassessed. ShiftLatestArrivalOffset does the arithmetic on the offset, which the route stores
 * negated.
 */
using System;
using System.Runtime.CompilerServices;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.node.@event;
using com.draravan.jopt.revision.@operator;
using IKVM.Attributes;
using java.lang;
using java.util;
using java.util.function;
using java.util.stream;


namespace com.draravan.jopt.revision.@operator.a.e
{
	public class ProbabilityAssigner : RevisionOperatorCore
	{
		/// <summary>
		/// The constructor sets this to 10000, and setMaxAssignableProbabilityScore replaces it.
		/// </summary>
		private int maxAssignableProbabilityScore;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProbabilityAssigner(IEntityCostAssessor ieca)
			: base(ieca)
		{
			this.maxAssignableProbabilityScore = ((Number)Integer.valueOf(10000)).intValue();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IEntity ShiftRandomPillarOffset(IEntity entity)
		{
			int routeIndex;
			// An entity with no routes has nothing to shift, so it is returned as is.
			if ((routeIndex = entity.getRouteCount()) == 0)
			{
				return entity;
			}
			routeIndex = ((Number)nextInt(routeIndex)).intValue();
			ILogicEntityRoute route;
			if ((route = entity.getRoute(routeIndex)).isFinalized())
			{
				return entity;
			}
			if (!route.getRouteNoneOptimizableElements().isEmpty())
			{
				return entity;
			}
			int pillarCount;
			if ((pillarCount = route.getRoutePillars().size()) == 0)
			{
				return entity;
			}
			// Routes that hold any extendable pillar are left untouched, as are finalized routes
			// and routes with non-optimizable elements.
			if (((Collection)route.getRoutePillars()).stream().anyMatch((Predicate)new ExtendablePillarFilter()))
			{
				return entity;
			}
			int pillarIndex = 0;
			if ((pillarCount > 0))
			{
				pillarIndex = ((Number)nextInt(pillarCount)).intValue();
			}
			IPillarNode pillar;
			if (!(pillar = (IPillarNode)route.getRoutePillars().@get(pillarIndex)).isOptimizable())
			{
				return entity;
			}
			// Skips the pillar when its first duty-hours window, divided from milliseconds by
			// 1000, is no longer than its visit duration on this route.
			if (((IDutyHours)((IOptimizationElement)pillar).getDutyHours().@get(0)).getTimeWindow().getStart2EndDurationMillis()
			   / 1000 <= pillar.getVisitDuration(route))
			{
				return entity;
			}
			ArrayList routes;
			((List)(routes = new ArrayList(2))).@add(route);
			// The shift is applied to the route at the same index in the partial copy, and the
			// returned entity is that copy.
			ILogicEntityRoute copiedRoute = (entity = entity.partialCopy(routes)).getRoute(routeIndex);
			int direction;
			// A draw of 0 shifts with earlier set to true, and a draw of 1 shifts with earlier set
			// to false.
			if ((direction = nextInt(2).intValue()) == 0)
			{
				ShiftLatestArrivalOffset(pillar, copiedRoute, true);
				copiedRoute.setIsUnassessed(true);
			}
			if (direction == 1)
			{
				ShiftLatestArrivalOffset(pillar, copiedRoute, false);
				copiedRoute.setIsUnassessed(true);
			}
			return entity;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsExtendablePillar(IPillarNode pillar)
		{
			return pillar is IPillarExtendableNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ShiftLatestArrivalOffset(IPillarNode pillar, ILogicEntityRoute route, bool earlier)
		{
			int earlierFlag = earlier ? 1 : 0;
			long latestArrival = route.getPillarLatestEffectiveArrival(pillar);
			long hoursBegin = ((IDutyHours)((IOptimizationElement)pillar).getDutyHours().@get(0)).getTimeWindow().getHoursBeginInMillis();
			// Upper bound for the offset: the distance from the start of the first duty-hours
			// window to the latest effective arrival.
			long maxOffset = latestArrival - hoursBegin;
			// The route stores the offset negated, so it is flipped here and flipped back when
			// written.
			long currentOffset = -route.getPillarLatestEffectiveOffsetArrival(pillar);
			long newOffset;
			// 1800000 ms is 30 minutes. For example, a current offset of 2,000,000 becomes 200,000
			// when earlier is true; otherwise it becomes 3,800,000, capped at maxOffset. An
			// earlier shift never goes below 0.
			if ((earlierFlag != 0))
			{
				if ((newOffset = currentOffset - 1800000) < 0)
				{
					newOffset = 0;
				}
			}
			else if ((newOffset = currentOffset + 1800000) > maxOffset)
			{
				newOffset = maxOffset;
			}
			route.putEffectivePillarLatestArrivalOffset(pillar, Long.valueOf(-newOffset));
		}

		[Signature("(Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;)Ljava/util/List<Lcom/draravan/jopt/member/bucket/entity/IEntity;>;")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override List invoke(List l)
		{
			if (((object)l == null || l.isEmpty()))
			{
				string c = "Entities can't be empty or null!";
				throw new IllegalArgumentException(c);
			}
			// Each entity is mapped on its own, so the result has the same size and order as the
			// input.
			return (List)((Collection)l).stream().map(new EntityMapper(this)).collect(Collectors.toList());
		}

		public override void setMaxAssignableProbabilityScore(int i)
		{
			this.maxAssignableProbabilityScore = i;
		}

		public override int getMaxAssignableProbabilityScore()
		{
			return maxAssignableProbabilityScore;
		}

		public override int getNumRequiredEntites()
		{
			return 1;
		}

		private sealed class EntityMapper : Function
		{
			private readonly ProbabilityAssigner owner;

			internal EntityMapper(ProbabilityAssigner assigner)
			{
				owner = assigner;
			}

			public object apply(object l)
			{
				return owner.ShiftRandomPillarOffset((IEntity)l);
			}

			public Function compose(Function A_1)
			{
				return Function.__DefaultMethods.compose(this, A_1);
			}

			public Function andThen(Function A_1)
			{
				return Function.__DefaultMethods.andThen(this, A_1);
			}
		}

		private sealed class ExtendablePillarFilter : Predicate
		{
			internal ExtendablePillarFilter()
			{
			}

			public bool test(object o)
			{
				return com.draravan.jopt.revision.@operator.a.e.ProbabilityAssigner.IsExtendablePillar((IPillarNode)o);
			}

			public Predicate and(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@and(this, predicate);
			}

			public Predicate negate()
			{
				return Predicate.__DefaultMethods.negate(this);
			}

			public Predicate or(Predicate predicate)
			{
				return Predicate.__DefaultMethods.@or(this, predicate);
			}
		}
	}
}
