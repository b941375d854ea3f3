/*
 * Prices a resource rule between a master and a related route item: whether both must share, or
 * must not share, a visitor and a working-hours route. Four flags hold the rule. Each setter
 * writes all four, so the last setter called decides the mode, and a new instance starts as
 * "different visitor required". checkRelation compares the items' visitor ids and working-hours
 * indexes and tests four breach cases in a fixed order, charging only the first that matches. It
 * applies one fixed weighted cost through a shared helper that updates counters, cost records and
 * auto-filter collectors.
 */
namespace com.draravan.jopt.member.unit.relation.node2node.visitor
{
	using Implements = IKVM.Attributes.ImplementsAttribute;

	using Serializable = System.SerializableAttribute;

	using SourceFile = IKVM.Attributes.SourceFileAttribute;

	[Serializable]
	[SourceFile(null), Implements(new string[] { "com.draravan.jopt.member.unit.relation.node2node.visitor.INode2NodeVisitorRelation" })]
	public class RelativeVisitor2RelatedNodeRelation : AbstracNode2NodeRelation, com.draravan.jopt.member.unit.relation.node2node.visitor.INode2NodeVisitorRelation
	{
		private const long serialVersionUID = -8610377595405494131L;

		// Flags read by checkRelation; the setters keep them in one of the combinations listed
		// below.
		private bool needsForcedSameVisitor;

		private bool needsForcedSameRoute;

		private bool needsForcedDifferentVisitor;

		private bool needsForcedDifferentRoute;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RelativeVisitor2RelatedNodeRelation() : base()
		{
				// Default mode: the related item must go to a different visitor than the master.
				needsForcedSameVisitor = false;
				needsForcedSameRoute = false;
				needsForcedDifferentVisitor = true;
				needsForcedDifferentRoute = false;
		}

		public virtual void setIsForcedDifferentVisitor()
		{
			// Requires different visitors with no route condition, the same as the default.
			needsForcedDifferentVisitor = true;
			needsForcedDifferentRoute = false;
			needsForcedSameVisitor = false;
			needsForcedSameRoute = false;
		}

		public virtual void setIsForcedSameVisitor()
		{
			// Requires the same visitor with no condition on the working-hours route.
			needsForcedDifferentVisitor = false;
			needsForcedDifferentRoute = false;
			needsForcedSameVisitor = true;
			needsForcedSameRoute = false;
		}

		public virtual bool isForcedSameVisitor()
		{
			return needsForcedSameVisitor;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double getCostCaseDifferentVisitorButSameRequired(com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider)
		{
			// Both cost helpers return the same figure: this constant times the relationship
			// weight, passed through the cost adjuster with factor 1.
			return costAdjuster.getAdjustedCost(6666.666666666667 * propertyProvider.getPropertyProviderHelper().getjOptWeightRelationships(), 1);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double getCostCaseSameVisitorButDifferentRequired(com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider)
		{
			return costAdjuster.getAdjustedCost(6666.666666666667 * propertyProvider.getPropertyProviderHelper().getjOptWeightRelationships(), 1);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void invokeViolatingCasesForVisitors(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem masterItem, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem relatedItem, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, double cost)
		{
			// Shared by all four breach cases. It raises both violation counters by one, stores
			// the cost for this relation and adds it to the entity's relationship total.
			entity.getEntityCostAndViolationController().setNumJobConstraintViolations(entity.getEntityCostAndViolationController().getNumJobConstraintViolations() + 1);

			entity.getEntityCostAndViolationController().setNumViolationsRelationships(entity.getEntityCostAndViolationController().getNumViolationsRelationships() + 1);

			entity.getRelationshipController().putRelation2CostItem(this, cost);

			entity.getRelationshipController().addRelationShipCost(cost);

			if (masterItem.getElement().getFlavour() == com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.EventNodeInstance || masterItem.getElement().getFlavour() == com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.GeoNodeInstance)
			{
				if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					var masterCollector = ((com.draravan.jopt.member.unit.node.INode) masterItem.getElement()).getAutoFilterViolationCollector();

					masterCollector.increaseRelationMismatchViolation();

					// The related side's collector is skipped when relatedItem is null or
					// related-node filtering is off.
					if (isFilterRelatedNodes() && relatedItem != null)
					{
						var relatedCollector = ((com.draravan.jopt.member.unit.node.INode) relatedItem.getElement()).getAutoFilterViolationCollector();

						relatedCollector.increaseRelationMismatchViolation();
					}
				}
			}
		}

		public virtual void setIsForcedSameVisitorForcedDifferentRoute()
		{
			// Same visitor but a different working-hours route.
			needsForcedDifferentVisitor = false;
			needsForcedDifferentRoute = true;
			needsForcedSameVisitor = true;
			needsForcedSameRoute = false;
		}

		public virtual void setIsForcedDifferentRoute(bool forcedDifferentVisitor)
		{
			// Always requires a different route. Different visitors are required as well only when
			// the argument is true.
			int differentVisitor = forcedDifferentVisitor ? 1 : 0;

			needsForcedDifferentVisitor = differentVisitor != 0;
			needsForcedDifferentRoute = true;
			needsForcedSameVisitor = false;
			needsForcedSameRoute = false;
		}

		public virtual void setIsForcedSameRoute()
		{
			// Same route implies the same visitor, so both same-flags are set.
			needsForcedDifferentVisitor = false;
			needsForcedDifferentRoute = false;
			needsForcedSameVisitor = true;
			needsForcedSameRoute = true;
		}

		public virtual bool isForcedDifferentVisitor()
		{
			return needsForcedDifferentVisitor;
		}

		public virtual bool isForcedSameRoute()
		{
			return needsForcedSameRoute;
		}

		public virtual bool isForcedDifferentRoute()
		{
			return needsForcedDifferentRoute;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult checkRelation(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem masterItem, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem relatedItem, bool withViolations)
		{
			int reportViolations = withViolations ? 1 : 0;

			int violated = 0;

			java.util.ArrayList violations = new java.util.ArrayList();

			string relatedVisitorId = relatedItem.getVisitorId();

			// Visitor ids are compared by string value.
			int differentVisitor = java.lang.String.instancehelper_equals(masterItem.getVisitorId(), relatedVisitorId) ? 0 : 1;

			// A "route" here means the chosen working-hours index; two items on one visitor differ
			// in route when those indexes differ.
			int differentRoute = !(relatedItem.getChoosenWorkingHoursIndex() == masterItem.getChoosenWorkingHoursIndex()) ? 1 : 0;

			// Case 1: same visitor required but the visitors differ. The later cases all require
			// violated == 0, so at most one case is charged per call.
			if (differentVisitor != 0 && needsForcedSameVisitor)
			{
				violated = 1;

				double cost = getCostCaseDifferentVisitorButSameRequired(costAdjuster, propertyProvider);

				invokeViolatingCasesForVisitors(entity, masterItem, relatedItem, propertyProvider, cost);

				if (reportViolations != 0)
				{
					com.draravan.jopt.member.unit.violation.IViolation violation = com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipDifferentResource.copy();

					java.util.ArrayList actors = new java.util.ArrayList(2);

					actors.add(getMasterNode());

					actors.add(getRelatedNode());

					violation.setViolationActors(actors);

					violations.add(violation);
				}
			}

			// Case 2: same visitor but different routes while the same route is required. This is
			// charged with the same amount as case 1.
			if (violated == 0 && differentVisitor == 0 && needsForcedSameRoute && differentRoute != 0)
			{
				violated = 1;

				double cost = getCostCaseDifferentVisitorButSameRequired(costAdjuster, propertyProvider);

				invokeViolatingCasesForVisitors(entity, masterItem, relatedItem, propertyProvider, cost);

				if (reportViolations != 0)
				{
					com.draravan.jopt.member.unit.violation.IViolation violation = com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipDifferentResourceRoute.copy();

					java.util.ArrayList actors = new java.util.ArrayList(2);

					actors.add(getMasterNode());

					actors.add(getRelatedNode());

					violation.setViolationActors(actors);

					violations.add(violation);
				}
			}

			// Case 3: same visitor while a different visitor is required. With
			// setIsForcedDifferentRoute(true) this case fires before case 4 whenever the visitors
			// match.
			if (violated == 0 && differentVisitor == 0 && needsForcedDifferentVisitor)
			{
				violated = 1;

				double cost = getCostCaseSameVisitorButDifferentRequired(costAdjuster, propertyProvider);

				invokeViolatingCasesForVisitors(entity, masterItem, relatedItem, propertyProvider, cost);

				if (reportViolations != 0)
				{
					com.draravan.jopt.member.unit.violation.IViolation violation = com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipSameResource.copy();

					java.util.ArrayList actors = new java.util.ArrayList(2);

					actors.add(getMasterNode());

					actors.add(getRelatedNode());

					violation.setViolationActors(actors);

					violations.add(violation);
				}
			}

			// Case 4: same visitor and same route while a different route is required. Example:
			// setIsForcedSameVisitorForcedDifferentRoute with both items on visitor V and index 2
			// lands here, while index 2 against 3 passes.
			if (violated == 0 && needsForcedDifferentRoute && differentRoute == 0 && differentVisitor == 0)
			{
				violated = 1;

				double cost = getCostCaseSameVisitorButDifferentRequired(costAdjuster, propertyProvider);

				invokeViolatingCasesForVisitors(entity, masterItem, relatedItem, propertyProvider, cost);

				if (reportViolations != 0)
				{
					com.draravan.jopt.member.unit.violation.IViolation violation = com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipSameRoute.copy();

					java.util.ArrayList actors = new java.util.ArrayList(2);

					actors.add(getMasterNode());

					actors.add(getRelatedNode());

					violation.setViolationActors(actors);

					violations.add(violation);
				}
			}

			if (violated == 0)
			{
				// When no case matched, the master's collector, and the related one if filtering
				// and present, counts a non-violation.
				if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					var masterCollector = ((com.draravan.jopt.member.unit.node.INode) masterItem.getElement()).getAutoFilterViolationCollector();

					masterCollector.increaseRelationMismatchNoViolation();

					if (isFilterRelatedNodes() && relatedItem != null)
					{
						var relatedCollector = ((com.draravan.jopt.member.unit.node.INode) relatedItem.getElement()).getAutoFilterViolationCollector();

						relatedCollector.increaseRelationMismatchNoViolation();
					}
				}
			}

			if (violated == 0)
			{
				// Resets any cost left on this relation from an earlier evaluation.
				entity.getRelationshipController().putRelation2CostItem(this, 0F);
			}

			com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult result = new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();

			if (reportViolations != 0)
			{
				result.addViolations(violations);
			}

			return result;
		}

		public override bool needsFullJobLevelEvaluation()
		{
			// Always true, so this relation is evaluated at full job level.
			return true;
		}

		[IKVM.Attributes.HideFromJava]
		protected RelativeVisitor2RelatedNodeRelation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
