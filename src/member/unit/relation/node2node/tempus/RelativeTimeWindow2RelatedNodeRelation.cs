/*
 * Prices a time-window rule between two route items: the related item's time minus the master
 * item's time, in seconds, must lie between a stored minimum and maximum. When the gap falls
 * outside that window by more than 2 seconds, checkRelation turns the excess into a weighted cost.
 * It records that cost on the entity, raises the entity's violation counters, updates auto-filter
 * collectors and can attach a violation. Inside the window, or within the 2-second tolerance, it
 * stores a zero cost for this relation. The bounds come from either constructor and are only read
 * afterwards.
 */
namespace com.draravan.jopt.member.unit.relation.node2node.tempus
{
	using Serializable = System.SerializableAttribute;

	using SourceFile = IKVM.Attributes.SourceFileAttribute;

	[Serializable]
	[SourceFile(null)]
	public class RelativeTimeWindow2RelatedNodeRelation : AbstractNode2NodeTempusRelation
	{
		private const long serialVersionUID = -3629160074887712161L;

		/// <summary>
		/// Window bounds in whole seconds, stored exactly as given; neither constructor checks that
		/// the minimum is not above the maximum.
		/// </summary>
		private long minimalDeviationSeconds;

		private long maximalDeviationSeconds;

		/// <summary>
		/// Cost units charged per minute of excess, before the relationship weight and the cost
		/// adjuster are applied.
		/// </summary>
		protected internal const int FIXED_PENALTY_MULTIPILCATOR = 10;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RelativeTimeWindow2RelatedNodeRelation(java.time.Duration minDeviation, java.time.Duration maxDeviation) : this(minDeviation.getSeconds(), maxDeviation.getSeconds())
		{
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.time.Duration getMaxTimeDeviation()
		{
			return java.time.Duration.ofSeconds(maximalDeviationSeconds);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual java.time.Duration getMinTimeDeviation()
		{
			return java.time.Duration.ofSeconds(minimalDeviationSeconds);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RelativeTimeWindow2RelatedNodeRelation(long minDeviationSeconds, long maxDeviationSeconds) : base()
		{
			minimalDeviationSeconds = minDeviationSeconds;
			maximalDeviationSeconds = maxDeviationSeconds;
		}

		public virtual long getMinTimeDeviationSeconds()
		{
			return minimalDeviationSeconds;
		}

		public virtual long getMaxTimeDeviationSeconds()
		{
			return maximalDeviationSeconds;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult checkRelation(com.draravan.jopt.member.bucket.entity.IEntity entity, com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider, com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem masterItem, com.draravan.jopt.member.bucket.route.controller.detail.ILogicRouteElementDetailItem relatedItem, bool withViolations)
		{
			// Violations are only collected into the result when the caller asks for them; cost
			// and counters are updated either way.
			int reportViolations = withViolations ? 1 : 0;

			java.util.ArrayList violations = new java.util.ArrayList();

			int violated = 0;

			// Item times are in milliseconds; they are divided by 1000 below to compare against
			// the second-based bounds.
			long relatedTime = relatedItem.getDepatureTime();

			long masterTime = masterItem.getDepatureTime();

			// With the working-start flag set, the reference point moves back from departure by
			// the item's duration time. The flag is checked separately for each side, so the two
			// sides can use different reference points.
			if (isRelatedNodeWorkingStart())
			{
				relatedTime -= relatedItem.getDurationTime();
			}

			if (isMasterNodeWorkingStart())
			{
				masterTime -= masterItem.getDurationTime();
			}

			// Long division truncates toward zero: a difference of 1,200,999 ms gives 1200 s, and
			// -1,500 ms gives -1 s.
			long deviationSeconds = (relatedTime - masterTime) / 1000L;

			long relativeDeviation = deviationSeconds;

			// Only gaps outside [min, max] enter this block; a gap exactly equal to a bound counts
			// as inside.
			if (deviationSeconds < minimalDeviationSeconds || relativeDeviation > maximalDeviationSeconds)
			{
				if (relativeDeviation < minimalDeviationSeconds)
				{
					violated = 1;

					// Is 1 only when the visitor ids are the same reference and both items use the
					// same working-hours index; only then is idle time added to the penalty.
					int sameVisitorAndHours = !object.ReferenceEquals(relatedItem.getVisitorId(), masterItem.getVisitorId()) || relatedItem.getChoosenWorkingHoursIndex() != masterItem.getChoosenWorkingHoursIndex() ? 0 : 1;

					// Example: min 300 s and a gap of 100 s give an excess of 200 s.
					long exceedSeconds = java.lang.Math.abs(minimalDeviationSeconds - relativeDeviation);

					// An excess of up to 2 s is tolerated. It stores zero cost and returns an
					// empty result at once, so no counters, collectors or violations are touched.
					if (exceedSeconds <= 2)
					{
						entity.getRelationshipController().putRelation2CostItem(this, 0F);

						return new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
					}

					long idleSeconds = 0;

					if (isRelatedNodeWorkingStart() && isMasterNodeWorkingStart() && sameVisitorAndHours != 0)
					{
						// Both items' idle times are converted to seconds and added to the
						// penalty, but only when both sides use working start.
						idleSeconds = masterItem.getIdleTime() / 1000L + relatedItem.getIdleTime() / 1000L;
					}

					double penaltySeconds = exceedSeconds + idleSeconds;

					// Example: a 200 s excess with no idle time gives 200/60 × 10 ≈ 33.33, times
					// the relationship weight, which is then passed through the cost adjuster.
					double cost = costAdjuster.getAdjustedCost(penaltySeconds / 60D * FIXED_PENALTY_MULTIPILCATOR * propertyProvider.getPropertyProviderHelper().getjOptWeightRelationships(), 1);

					// Each breach raises both the job-constraint and the relationship violation
					// counts by one.
					entity.getEntityCostAndViolationController().setNumJobConstraintViolations(entity.getEntityCostAndViolationController().getNumJobConstraintViolations() + 1);

					entity.getEntityCostAndViolationController().setNumViolationsRelationships(entity.getEntityCostAndViolationController().getNumViolationsRelationships() + 1);

					// Stores the cost against this relation and also adds it to the entity's
					// running relationship cost total.
					entity.getRelationshipController().putRelation2CostItem(this, cost);

					entity.getRelationshipController().addRelationShipCost(cost);

					// Violation collectors are only fed when the master element is an event or geo
					// node instance and the global auto-filter is on. The related node is also
					// counted when related-node filtering is enabled.
					if (masterItem.getElement().getFlavour() == com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.EventNodeInstance || masterItem.getElement().getFlavour() == com.draravan.jopt.member.unit.IOptimizationElement.OptimizationElementFlavour.GeoNodeInstance)
					{
						if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
						{
							var masterCollector = ((com.draravan.jopt.member.unit.node.INode) masterItem.getElement()).getAutoFilterViolationCollector();
							masterCollector.increaseRelationMismatchViolation();

							if (isFilterRelatedNodes())
							{
								var relatedCollector = ((com.draravan.jopt.member.unit.node.INode) relatedItem.getElement()).getAutoFilterViolationCollector();
								relatedCollector.increaseRelationMismatchViolation();
							}
						}
					}

					if (reportViolations != 0)
					{
						// A copy of the shared wrong-order template is used, so setting actors and
						// values does not change the template.
						com.draravan.jopt.member.unit.violation.IViolation violation = com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipWrongOrder.copy();

						java.util.ArrayList actors = new java.util.ArrayList(2);

						actors.add(getMasterNode());
						actors.add(getRelatedNode());

						violation.setViolationActors(actors);

						// The excess is reported in minutes as a double, for example 200 s as
						// 3.3333333333333335.
						violation.setValue("Penalty Time deviation [min]: " + java.lang.String.valueOf(exceedSeconds / 60D), (java.lang.String.valueOf(exceedSeconds / 60D)));

						violations.add(violation);
					}
				}
				else if (relativeDeviation > maximalDeviationSeconds)
				{
					violated = 1;

					// Example: max 900 s and a gap of 1200 s give an excess of 300 s, which
					// becomes 50 × weight before adjustment. Apart from how the excess is
					// computed, this branch is the same as the minimum branch.
					long exceedSeconds = java.lang.Math.abs(relativeDeviation - maximalDeviationSeconds);

					if (exceedSeconds <= 2)
					{
						entity.getRelationshipController().putRelation2CostItem(this, 0F);

						return new com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
					}

					long idleSeconds = 0;

					int sameVisitorAndHours = !object.ReferenceEquals(relatedItem.getVisitorId(), masterItem.getVisitorId()) || relatedItem.getChoosenWorkingHoursIndex() != masterItem.getChoosenWorkingHoursIndex() ? 0 : 1;

					if (isRelatedNodeWorkingStart() && isMasterNodeWorkingStart() && sameVisitorAndHours != 0)
					{
						idleSeconds = masterItem.getIdleTime() / 1000L + relatedItem.getIdleTime() / 1000L;
					}

					double penaltySeconds = exceedSeconds + idleSeconds;

					double cost = costAdjuster.getAdjustedCost(penaltySeconds / 60D * FIXED_PENALTY_MULTIPILCATOR * propertyProvider.getPropertyProviderHelper().getjOptWeightRelationships(), 1);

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

							if (isFilterRelatedNodes())
							{
								var relatedCollector = ((com.draravan.jopt.member.unit.node.INode) relatedItem.getElement()).getAutoFilterViolationCollector();
								relatedCollector.increaseRelationMismatchViolation();
							}
						}
					}

					if (reportViolations != 0)
					{
						com.draravan.jopt.member.unit.violation.IViolation violation = com.draravan.jopt.member.unit.violation.ViolationFactory.RelationshipWrongOrder.copy();

						java.util.ArrayList actors = new java.util.ArrayList(2);

						actors.add(getMasterNode());

						actors.add(getRelatedNode());

						violation.setViolationActors(actors);

						violation.setValue("Penalty Time deviation [min]: " + java.lang.String.valueOf(exceedSeconds / 60D), (java.lang.String.valueOf(exceedSeconds / 60D)));

						violations.add(violation);
					}
				}
			}

			// Unlike the violation path, this no-violation count does not check the master
			// element's flavour. It casts the master element to a node whenever auto-filtering is
			// on.
			if (violated == 0)
			{
				if (propertyProvider.getPropertyProviderHelper().isGlobalAutoFilterNecessary())
				{
					var masterCollector = ((com.draravan.jopt.member.unit.node.INode) masterItem.getElement()).getAutoFilterViolationCollector();
					masterCollector.increaseRelationMismatchNoViolation();
					if (isFilterRelatedNodes())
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			com.draravan.jopt.member.unit.node.INode masterNode = getMasterNode();

			com.draravan.jopt.member.unit.node.INode relatedNode = getRelatedNode();

			string masterId = "null";

			string relatedId = "null";

			if (masterNode != null)
			{
				masterId = masterNode.getId();
			}

			if (relatedNode != null)
			{
				relatedId = relatedNode.getId();
			}

			// Produces "ClassName :: masterId -> relatedId", using the literal text "null" for a
			// missing node.
			return new java.lang.StringBuilder().append(java.lang.Object.instancehelper_getClass(this).getSimpleName()).append(" :: ").append(masterId).append(" -> ").append(relatedId).ToString();
		}

		[IKVM.Attributes.HideFromJava]
		protected RelativeTimeWindow2RelatedNodeRelation(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
