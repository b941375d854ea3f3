using System;
using System.Runtime.Serialization;
using com.draravan.jopt.framework.body;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.bucket.shared;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.unassign;
using com.draravan.jopt.member.unit.violation;
using java.util;

namespace com.draravan.jopt.framework.outcomewrapper
{
	/// <summary>
	/// The statistics of an entity as an optimization hands it out. The job figures are taken
	/// when the outcome is built; the route figures are read from the route asked for. Times are
	/// in seconds, distances in meters (the entity keeps milliseconds and meters).
	/// </summary>
	[Serializable]
	public abstract class AbstractOptimizationOutcome : java.lang.Object, IOptimizationOutcome
	{
		private const long serialVersionUID = 1L;

		private readonly IEntity entity;

		private readonly int jobRouteCount;

		private readonly int jobElementCount;

		private readonly double jobCost;

		private readonly long jobIdleMillis;

		private readonly long jobProductiveMillis;

		private readonly long jobTransitionMillis;

		private readonly long jobTerminationTransitionMillis;

		private readonly double jobTransitionDistance;

		private readonly double jobTerminationTransitionDistance;

		protected AbstractOptimizationOutcome(IEntity ie, IOptimization io)
		{
			this.entity = ie;
			// Must run before the joined values are read, so the job figures below take the
			// entity's own routes into account.
			ie.updateJointEntityBaseValueWithOwnRoutes();
			IJoinedDetailController joined = ie.getJoinedDetailController();
			// The job figures are taken once, here. The route getters and the violation, route and
			// unassigned getters read the entity when they are called.
			jobRouteCount = ie.getRouteCount();
			jobElementCount = ie.getTotalRoutesOptimizableElementsCount();
			jobCost = ie.getJoinedCost();
			jobIdleMillis = joined.getCurIdleTime();
			jobProductiveMillis = joined.getCurProductiveTime();
			jobTransitionMillis = joined.getCurTransitTime();
			jobTerminationTransitionMillis = joined.getTerminationTransitTime();
			jobTransitionDistance = joined.getCurDistance();
			jobTerminationTransitionDistance = joined.getTerminationTransitDistance();
		}

		protected AbstractOptimizationOutcome(SerializationInfo info, StreamingContext context)
		{
			// The base of OptimizationResult's serialization constructor; field-wise .NET serialization sets the fields.
		}

		private static int Seconds(long millis)
		{
			// Integer division truncates: 1999 ms gives 1 s.
			return (int)(millis / 1000L);
		}

		private static double Percent(long productive, long total)
		{
			// A total of zero gives 0 instead of dividing by zero. For example, 1,800,000 ms
			// productive out of 7,200,000 ms gives 25.0.
			return total > 0 ? 100.0 * productive / total : 0.0;
		}

		public virtual int getJobRouteCount() => jobRouteCount;

		public virtual int getJobElementCount() => jobElementCount;

		public virtual double getJobCost() => jobCost;

		public virtual int getJobIdleTimeSeconds() => Seconds(jobIdleMillis);

		public virtual int getJobProductiveTimeSeconds() => Seconds(jobProductiveMillis);

		public virtual int getJobTransitionTimeSeconds() => Seconds(jobTransitionMillis);

		public virtual int getJobTerminationTransitionTimeSeconds() => Seconds(jobTerminationTransitionMillis);

		/// <summary>
		/// The cast drops fractional meters: 1234.9 gives 1234.
		/// </summary>
		public virtual int getJobTransitionDistanceMeter() => (int)jobTransitionDistance;

		public virtual int getJobTerminationTransitionDistanceMeter() => (int)jobTerminationTransitionDistance;

		/// <summary>
		/// Idle, productive and transition time are summed before truncating, and termination
		/// transition is left out. For example, 700 ms of each gives 2 s here, while each of the
		/// three getters gives 0.
		/// </summary>
		public virtual int getJobTimeSeconds() => Seconds(jobIdleMillis + jobProductiveMillis + jobTransitionMillis);

		/// <summary>
		/// The total excludes termination transition, the same as getJobTimeSeconds.
		/// </summary>
		public virtual double getJobUtilizationPercent() => Percent(jobProductiveMillis, jobIdleMillis + jobProductiveMillis + jobTransitionMillis);

		public virtual double getJobRelationshipCost() => entity.getEntityCostAndViolationController().getCostRelationship();

		public virtual List getJobViolations() => entity.getEntityCostAndViolationController().getJobViolations();

		public virtual IViolationMetrics getJobSpecificViolationSummary() => entity.getEntityCostAndViolationController().getViolationSummary();

		public virtual List getRoutes() => entity.getRoutes();

		public virtual List getRouteViolationSummaries() => entity.getRouteViolationSummaries();

		/// <summary>The route summaries and the job's own summary added up.</summary>
		public virtual IViolationMetrics getJoinedViolationSummary()
		{
			// The summaries are copied into a new list, so adding the job summary leaves the
			// entity's list unchanged.
			ArrayList all = new ArrayList(getRouteViolationSummaries());
			all.add(getJobSpecificViolationSummary());
			return ViolationSummary.SumAll(all);
		}

		public virtual List getUnassignedNodes()
		{
			INodeUnassigner unassigner = entity.getJoinedDetailController().getUnassignNodeManager();
			// Without an unassign manager there are no unassigned nodes, and the result is an
			// empty list, not null.
			return unassigner == null ? new ArrayList() : unassigner.getUnassignedNodes();
		}

		public virtual IEntity getResultEntity() => entity;

		public virtual int getRouteId(ILogicEntityRoute iler) => iler.getRouteId();

		/// <summary>
		/// These return null instead of throwing when the route has no start, termination or
		/// resource.
		/// </summary>
		public virtual string getRouteStartId(ILogicEntityRoute iler) => iler.getRouteStart() == null ? null : iler.getRouteStart().getId();

		public virtual string getRouteTerminationId(ILogicEntityRoute iler) => iler.getRouteTermination() == null ? null : iler.getRouteTermination().getId();

		public virtual string getResourceId(ILogicEntityRoute iler) => iler.getCurrentVisitingResource() == null ? null : iler.getCurrentVisitingResource().getId();

		public virtual IDutyHours getResourceWorkingHours(ILogicEntityRoute iler) => iler.getRouteDutyHours();

		public virtual double getRouteCost(ILogicEntityRoute iler) => iler.getRouteCostAndViolationController().getCost();

		public virtual int getRouteIdleTimeSeconds(ILogicEntityRoute iler) => Seconds(((IJoinedDetailController)iler.getJoinedDetailController()).getCurIdleTime());

		public virtual int getRouteProductiveTimeSeconds(ILogicEntityRoute iler) => Seconds(((IJoinedDetailController)iler.getJoinedDetailController()).getCurProductiveTime());

		public virtual int getRouteTransitionTimeSeconds(ILogicEntityRoute iler) => Seconds(((IJoinedDetailController)iler.getJoinedDetailController()).getCurTransitTime());

		public virtual int getRouteTerminationTransitionTimeSeconds(ILogicEntityRoute iler) => Seconds(((IJoinedDetailController)iler.getJoinedDetailController()).getTerminationTransitTime());

		public virtual int getRouteTransitionDistanceMeter(ILogicEntityRoute iler) => (int)((IJoinedDetailController)iler.getJoinedDetailController()).getCurDistance();

		public virtual int getRouteTerminationTransitionDistanceMeter(ILogicEntityRoute iler) => (int)((IJoinedDetailController)iler.getJoinedDetailController()).getTerminationTransitDistance();

		public virtual int getRouteTimeSeconds(ILogicEntityRoute iler) => Seconds(RouteTotalMillis(iler));

		public virtual double getRouteUtilizationPercent(ILogicEntityRoute iler) => Percent(((IJoinedDetailController)iler.getJoinedDetailController()).getCurProductiveTime(), RouteTotalMillis(iler));

		public virtual List getRouteViolations(ILogicEntityRoute iler) => iler.getRouteCostAndViolationController().getRouteViolations();

		public virtual IViolationMetrics getRouteViolationSummary(ILogicEntityRoute iler) => iler.getRouteCostAndViolationController().getViolationSummary();

		private static long RouteTotalMillis(ILogicEntityRoute iler)
		{
			// The same sum as the job time, with termination transit left out.
			IJoinedDetailController joined = iler.getJoinedDetailController();
			return joined.getCurIdleTime() + joined.getCurProductiveTime() + joined.getCurTransitTime();
		}
	}
}
