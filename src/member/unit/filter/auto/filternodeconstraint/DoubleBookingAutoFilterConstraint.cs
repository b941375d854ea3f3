/*
 * Auto-filter constraint for potential double booking. It computes the share of double-booking
 * violations among all double-booking checks recorded for a node, and sets thresholds of 0.99 and
 * 0.7 for normal and last runs. A route cost decides whether the node counts as in violation.
 */
namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System.Runtime.CompilerServices;

	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	
	[global::System.Serializable]
	public class DoubleBookingAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		 private const long serialVersionUID = 5983197927120168165L;

		 public const string MYREASON = "POTENTIAL DOUBLEBOOKING";

		 [MethodImpl(MethodImplOptions.NoInlining)]
		 public DoubleBookingAutoFilterConstraint()
		 {
		 }

		 public override string getTitle()
		 {
			 return MYREASON;
		 }

		[MethodImpl(MethodImplOptions.NoInlining)]
		 public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		 {
			  // No violations returns 0 before dividing, which covers the case where both counts
			  // are zero. Otherwise 99 violations and 1 pass give 99 / 100 = 0.99.
			  double violationN = iafvacc.getNumDoubleBookingViolations();
			  if (violationN == 0)
			  {
					return 0;
			  }
			  double notviolationN = iafvacc.getNumDoubleBookingNoViolations();

			  double ratio = violationN / (violationN + notviolationN);
			  double pratio = ratio;

			  return pratio;
		 }

		 /// <returns> the maximal %-value of violations, before the node is filtered </returns>
		 public override double getThreshold()
		 {
			  return 0.99;
		 }

		 /// <returns> the minimal %-value of violations, before the node is filtered at the last run of a
		 /// node filter step </returns>
		 public override double getThresholdLastRun()
		 {
			  return 0.7;
		 }

		[MethodImpl(MethodImplOptions.NoInlining)]
		 public override double getAttachedCost(INode @in, ILogicEntityRoute iler, IEntity ie)
		 {
			  // The cost checked is the route controller's max route time cost.
			  // isInConstraintState treats any positive value as a violation, and with no route it
			  // returns 0.
			  if (iler != null)
			  {
					return iler.getRouteCostAndViolationController().getCostMaxRouteTime();
			  }
			  return 0;
		 }
	}


}
