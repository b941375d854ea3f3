/*
 * Auto-filter constraint for the after-end-anchor kind. It turns a node's after-end-anchor
 * counters into a violation share, sets thresholds of 0.8 and 0.4 for normal and last runs, and
 * reads the route's after-end-anchor cost to decide whether a node is currently in violation.
 */
namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System.Runtime.CompilerServices;

	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	
	[global::System.Serializable]
	public class AfterEndPillarAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		private const long serialVersionUID = -8071975101883447148L;

		public const string MYREASON = "AFTER_END_ANCHOR";

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AfterEndPillarAutoFilterConstraint()
		{
		}

		public override string getTitle()
		{
			return MYREASON;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		{
			// Returns 0 at once when there are no violations, which also avoids dividing zero by
			// zero. Otherwise 2 violations and 3 passes give 2 / 5 = 0.4.
			double violationN = iafvacc.getNumAfterEndAnchorViolations();
			if (violationN == 0)
			{
				return 0;
			}
			double notviolationN = iafvacc.getNumAfterEndAnchorNoViolations();

			double ratio = violationN / (violationN + notviolationN);
			double pratio = ratio;

			return pratio;
		}

		/// <returns> the maximal %-value of violations, before the node is filtered </returns>
		public override double getThreshold()
		{
			return 0.8;
		}

		/// <returns> the minimal %-value of violations, before the node is filtered at the last run of a
		/// node filter step </returns>
		public override double getThresholdLastRun()
		{
			return 0.4;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double getAttachedCost(INode @in, ILogicEntityRoute iler, IEntity ie)
		{
			 // Without a route the cost is 0, so isInConstraintState in the base class reports
			 // false. Any positive cost from the route controller makes it true.
			 if (iler != null)
			 {
				  return iler.getRouteCostAndViolationController().getCostAfterEndAnchor();
			 }
			 return 0;
		}
	}


}
