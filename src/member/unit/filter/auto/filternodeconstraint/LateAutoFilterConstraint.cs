/*
 * Auto-filter constraint for late arrival. It turns a node's late counters into a violation share
 * and sets thresholds of 0.8 and 0.4 for normal and last runs. It reads the route's late cost to
 * decide whether a node is in violation.
 */
namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System.Runtime.CompilerServices;

	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	
	[global::System.Serializable]
	public class LateAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		 private const long serialVersionUID = 2271679223408218592L;

		 public const string MYREASON = "LATE";

		 [MethodImpl(MethodImplOptions.NoInlining)]
		 public LateAutoFilterConstraint()
		 {
		 }

		 public override string getTitle()
		 {
			 return MYREASON;
		 }

		[MethodImpl(MethodImplOptions.NoInlining)]
		 public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		 {
			  // Zero violations short-circuit to 0, which avoids a zero-by-zero division.
			  // Otherwise 2 violations and 8 passes give 2 / 10 = 0.2.
			  double violationN = iafvacc.getNumLateViolations();
			  if (violationN == 0)
			  {
					return 0;
			  }
			  double notviolationN = iafvacc.getNumLateNoViolations();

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
			  if (iler != null)
			  {
					// A positive late cost means the node is in constraint state according to the
					// base class. A null route yields 0 and so false.
					return iler.getRouteCostAndViolationController().getCostLate();
			  }
			  return 0;
		 }
	}


}
