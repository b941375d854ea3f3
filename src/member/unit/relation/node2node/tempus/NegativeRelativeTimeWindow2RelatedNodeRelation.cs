/*
 * Penalizes a master and related node pair whose time gap falls inside the window between the
 * minimum and maximum deviation, so the relation is met only when the gap lies outside it. The
 * base class calls the six-argument checkRelation with both nodes' route details. It takes each
 * node's departure or working start and computes the gap in seconds. On a violation it records
 * cost, raises the entity's violation counters and the nodes' auto-filter counters, and can build
 * a violation object. Pairs outside the window get zero cost and count as no mismatch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route.controller.detail;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.node;
using com.draravan.jopt.member.unit.relation.node2node;
using com.draravan.jopt.member.unit.violation;
using ikvm.@internal;
using java.io;
using java.lang;
using java.time;
using java.util;
using java;
using IKVM.Attributes;

namespace com.draravan.jopt.member.unit.relation.node2node.tempus
{
	[Serializable]
	[SourceFile((string)null)]
	public class NegativeRelativeTimeWindow2RelatedNodeRelation : RelativeTimeWindow2RelatedNodeRelation
	{
		private const long serialVersionUID = 4411288605737791802L;

		private bool isDebug;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NegativeRelativeTimeWindow2RelatedNodeRelation(Duration d1, Duration d2)
			: base(d1, d2)
		{
			// d1 and d2 go straight to the base constructor; debug printing starts off.
			this.isDebug = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IEntityRestrictionResult checkRelation(IEntity ie, IPropertyProvider ipp, com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster, ILogicRouteElementDetailItem ilredi1, ILogicRouteElementDetailItem ilredi2, bool flag)
		{
			ArrayList violations = new ArrayList();
			bool isViolated = false;
			// Times are treated as milliseconds, as the division by 1000 below shows. Subtracting
			// a node's duration moves its time back to its working start when the matching flag is
			// set.
			long relatedTime = ilredi2.getDepatureTime();
			long masterTime = ilredi1.getDepatureTime();
			if (this.isRelatedNodeWorkingStart())
			{
				relatedTime -= ilredi2.getDurationTime();
			}
			if (this.isMasterNodeWorkingStart())
			{
				masterTime -= ilredi1.getDurationTime();
			}
			// Integer division truncates toward zero, so 1999 ms becomes 1 s and -1999 ms becomes
			// -1 s. A negative delta means the related node comes first.
			long deltaSeconds = (relatedTime - masterTime) / 1000L;
			// Both window ends are inclusive, so a delta equal to the min or the max counts as a
			// violation with penalty 0.
			if (deltaSeconds >= this.getMinTimeDeviationSeconds() && deltaSeconds <= this.getMaxTimeDeviationSeconds())
			{
				if (this.isDebug)
				{
					java.lang.System.@out.println(new StringBuilder().append("Vio, deltatime: ").append(deltaSeconds).append("\n   MASTER: ")
						.append((object)ilredi1)
						.append("\n   RELATED: ")
						.append((object)ilredi2)
						.toString());
				}
				isViolated = true;
				long distanceToMin = deltaSeconds - this.getMinTimeDeviationSeconds();
				long distanceToMax = this.getMaxTimeDeviationSeconds() - deltaSeconds;
				// The penalty is the distance to the nearer window edge. For a window of 60 to
				// 600 s and a delta of 100 s, the distances are 40 and 500, so the penalty is 40
				// s.
				long penaltySeconds = distanceToMin < distanceToMax ? distanceToMin : distanceToMax;
				// Penalties of up to 2 s are forgiven. The cost entry is set to 0 and an empty
				// result returns at once, which skips the violation counters and both sets of
				// auto-filter counters.
				if (penaltySeconds <= 2L)
				{
					ie.getRelationshipController().putRelation2CostItem(this, 0f);
					return new EntityRestrictionResult();
				}
				// Cost is the penalty in minutes, times 10, times the relationship weight, then
				// adjusted. For example, 40 s gives 40/60 × 10 ≈ 6.67 before the weight is
				// applied.
				double cost = (double)costAdjuster.getAdjustedCost(penaltySeconds / 60.0 * 10.0 * ipp.getPropertyProviderHelper().getjOptWeightRelationships(), 1);
				ie.getEntityCostAndViolationController().setNumJobConstraintViolations(ie.getEntityCostAndViolationController().getNumJobConstraintViolations() + 1);
				ie.getEntityCostAndViolationController().setNumViolationsRelationships(ie.getEntityCostAndViolationController().getNumViolationsRelationships() + 1);
				ie.getRelationshipController().putRelation2CostItem(this, cost);
				ie.getRelationshipController().addRelationShipCost(cost);
				// Mismatch counts are raised only when the master element has the event or geo
				// node flavour and global auto-filtering is needed. The related node is counted
				// too unless WEAK mode turned filtering off.
				if (ilredi1.getElement().getFlavour() == IOptimizationElement.OptimizationElementFlavour.EventNodeInstance || ilredi1.getElement().getFlavour() == IOptimizationElement.OptimizationElementFlavour.GeoNodeInstance)
				{
					if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
					{
						((INode)ilredi1.getElement()).getAutoFilterViolationCollector().increaseRelationMismatchViolation();
						if (this.isFilterRelatedNodes())
						{
							((INode)ilredi2.getElement()).getAutoFilterViolationCollector().increaseRelationMismatchViolation();
						}
					}
				}
				// The violation names the master and related node as actors and records the
				// penalty in minutes. For example, 40 s is recorded as 0.6666666666666666.
				if (flag)
				{
					IViolation violation;
					ArrayList actors;
					((List)(actors = new ArrayList(2))).add(this.getMasterNode());
					((List)actors).add(this.getRelatedNode());
					(violation = ViolationFactory.RelationshipWrongOrder.copy()).setViolationActors(actors);
					violation.setValue(new StringBuilder().append("Penalty Time deviation [min]: ").append(penaltySeconds / 60.0).toString(), java.lang.String.valueOf(penaltySeconds / 60.0));
					((List)violations).add(violation);
				}
			}
			else
			{
				// Outside the window, the stored cost for this relation is reset to 0.
				ie.getRelationshipController().putRelation2CostItem(this, 0f);
			}
			// Only pairs outside the window reach this point unflagged, since forgiven penalties
			// have already returned and real violations set isViolated.
			if (!isViolated)
			{
				if (ipp.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					((INode)ilredi1.getElement()).getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
					if (this.isFilterRelatedNodes())
					{
						((INode)ilredi2.getElement()).getAutoFilterViolationCollector().increaseRelationMismatchNoViolation();
					}
				}
			}
			EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
			// Violations are attached only when requested; otherwise the list is empty anyway.
			if (flag)
			{
				((IEntityRestrictionResult)entityRestrictionResult).addViolations(violations);
			}
			return entityRestrictionResult;
		}

		[HideFromJava]
		protected NegativeRelativeTimeWindow2RelatedNodeRelation(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
