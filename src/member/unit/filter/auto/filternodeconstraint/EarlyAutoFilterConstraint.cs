/*
 * Auto-filter constraint for early arrival. It turns a node's early counters into a violation
 * share and uses the route's early cost to decide whether a node is in violation. It keeps the
 * same threshold, 0.8, for normal and last runs, and is excluded from average filtering.
 */
namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System.Runtime.CompilerServices;

	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	
	[global::System.Serializable]
	public class EarlyAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		private const long serialVersionUID = 2122122601340762736L;

		 public const string MYREASON = "EARLY";

		 [MethodImpl(MethodImplOptions.NoInlining)]
		 public EarlyAutoFilterConstraint()
		 {
		 }

		 public override string getTitle()
		 {
			 return MYREASON;
		 }

		[MethodImpl(MethodImplOptions.NoInlining)]
		 public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		 {
			  // Zero violations return 0 without dividing, so a node with no checks at all gets 0.
			  // Otherwise 4 violations and 1 pass give 4 / 5 = 0.8.
			  double violationN = iafvacc.getNumEarlyViolations();
			  if (violationN == 0)
			  {
					return 0;
			  }
			  double notviolationN = iafvacc.getNumEarlyNoViolations();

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
			  // Same value as getThreshold, unlike the other constraints shown here, whose
			  // last-run value is lower than their normal threshold.
			  return 0.8;
		 }

		[MethodImpl(MethodImplOptions.NoInlining)]
		 public override double getAttachedCost(INode @in, ILogicEntityRoute iler, IEntity ie)
		 {
			  if (iler != null)
			  {
					// Any positive early cost on the route puts the node in constraint state
					// through the base class. Without a route the cost is 0 and the state is
					// false.
					return iler.getRouteCostAndViolationController().getCostEarly();
			  }
			  return 0;
		 }

		 /// <summary>
		 /// The only constraint shown here that overrides the base default of true, so average
		 /// filtering is switched off for this kind.
		 /// </summary>
		 public override bool isAverageFilteringAllowed()
		 {
			  return false;
		 }
	}


}
