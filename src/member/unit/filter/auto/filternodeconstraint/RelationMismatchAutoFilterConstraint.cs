/*
 * Auto-filter constraint for relation mismatches. It turns a node's relation mismatch counters
 * into a violation share and sets thresholds of 0.8 and 0.4 for normal and last runs. Unlike the
 * other constraints, it reads its cost from the entity, not from the route.
 */
namespace com.draravan.jopt.member.unit.filter.auto.filternodeconstraint
{
	using System.Runtime.CompilerServices;

	using IAutoFilterViolationAndConstrainCollector = com.draravan.jopt.member.unit.filter.auto.collecting.IAutoFilterViolationAndConstrainCollector;
	using ILogicEntityRoute = com.draravan.jopt.member.bucket.route.ILogicEntityRoute;
	using INode = com.draravan.jopt.member.unit.node.INode;
	using IEntity = com.draravan.jopt.member.bucket.entity.IEntity;
	
	[global::System.Serializable]
	public class RelationMismatchAutoFilterConstraint : AbstractAutoFilterConstraint
	{
		 private const long serialVersionUID = -6004180417302426439L;

		 /// <summary>
		 /// The title is held in an instance field that the constructor fills, instead of a public
		 /// MYREASON constant as in the other constraints. Code that looks up the title must call
		 /// getTitle.
		 /// </summary>
		 private string myReason;

		 [MethodImpl(MethodImplOptions.NoInlining)]
		 public RelationMismatchAutoFilterConstraint()
		 {
			  myReason = "RELATION MISMATCH";
		 }

		 public override string getTitle()
		 {
			 return myReason;
		 }

		[MethodImpl(MethodImplOptions.NoInlining)]
		 public override double getQuotient(IAutoFilterViolationAndConstrainCollector iafvacc)
		 {
			  // No violations return 0 before dividing, which covers the zero-checks case.
			  // Otherwise 3 violations and 1 pass give 3 / 4 = 0.75.
			  double violationN = iafvacc.getNumRelationMismatchViolations();
			  if (violationN == 0)
			  {
					return 0;
			  }
			  double notviolationN = iafvacc.getNumRelationMismatchNoViolations();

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
			  // The cost comes from the entity's relationship controller, so the route argument is
			  // ignored. A null entity yields 0, which the base class reads as not in constraint
			  // state.
			  if (ie != null)
			  {
					return ie.getRelationshipController().getRelationShipCost();
			  }
			  return 0;
		 }
	}


}
