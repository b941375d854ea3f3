/*
 * Auto-filter constraint for exceeding the maximal route distance. It turns a node's route
 * distance counters into a violation share, sets thresholds of 0.99 and 0.8 for normal and last
 * runs, and reads the route's max distance cost to decide whether a node is in violation.
 */
namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System.Runtime.CompilerServices;

	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	
	[global::System.Serializable]
	public class MaximalDistanceExceededAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		 private const long serialVersionUID = -8011798096043610257L;

		 public const string MYREASON = "MAX DISTANCE EXCEEDED";

		 [MethodImpl(MethodImplOptions.NoInlining)]
		 public MaximalDistanceExceededAutoFilterConstraint()
		 {
		 }

		 public override string getTitle()
		 {
			 return MYREASON;
		 }

		[MethodImpl(MethodImplOptions.NoInlining)]
		 public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		 {
			  // Returns 0 when nothing was violated, so a node with no checks never divides by
			  // zero. Otherwise 9 violations and 1 pass give 9 / 10 = 0.9.
			  double violationN = iafvacc.getNumMaxRouteDistanceExceededViolations();
			  if (violationN == 0)
			  {
					return 0;
			  }
			  double notviolationN = iafvacc.getNumMaxRouteDistanceExceededNoViolations();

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
			  return 0.8;
		 }

		[MethodImpl(MethodImplOptions.NoInlining)]
		 public override double getAttachedCost(INode @in, ILogicEntityRoute iler, IEntity ie)
		 {
			  if (iler != null)
			  {
					// The base class isInConstraintState treats any positive distance cost as a
					// violation. Without a route the cost is 0.
					return iler.getRouteCostAndViolationController().getCostMaxRouteDistance();
			  }
			  return 0;
		 }
	}


}
