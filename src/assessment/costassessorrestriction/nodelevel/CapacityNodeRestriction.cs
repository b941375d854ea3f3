/*
 * Scores a route visit against capacity rules, once the evaluated node data says capacity applies.
 * It charges a cost for an unload-all stop that is not useful, and a cost for each load dimension
 * that is under- or overloaded. Every charge scales node importance by configured weights and is
 * then passed through the cost adjuster. Each charge goes to the route controller's capacity cost
 * and counters, and at the end the sum goes to its total cost. invokeRestriction delegates to
 * evaluateCapacity, which builds the returned result and, when asked, one violation object per
 * under- or overloaded dimension.
 */
#pragma warning disable 1591
using System;
using System.Collections;


namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel
{
	[global::IKVM.Attributes.Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction" })]
	[global::IKVM.Attributes.SourceFile(null)]
	public class CapacityNodeRestriction : global::java.lang.Object, global::com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction, global::com.draravan.jopt.assessment.costassessorrestriction.IEntityCostAssessorRestriction
	{
		// Last result handed out by invokeRestriction; overwritten on every call.
		private global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult result;

		// Created in the constructor and used by all three cost methods to adjust raw costs for
		// the route.
		private global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster costAdjuster;

		// Source of the weights used in every cost formula; never null after construction.
		private global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider propertyProvider;

		// Passing null installs a default InputPlausibilityPropertyProvider, so the cost methods
		// can dereference propertyProvider without checks.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CapacityNodeRestriction(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
		{
			costAdjuster = new global::com.draravan.jopt.assessment.costadjustment.EntityCostAdjuster();
			this.setPropertyProvider(ipp);
		}

		// Cost of an unload-all visit that is not useful: unload-all weight × node importance ×
		// importance weight. It is then adjusted for the route with the same third argument, 3,
		// that the over- and underload costs use.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double uselessUnloadAllCost(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route)
		{
			double weight = this.propertyProvider.getPropertyProviderHelper().getjOptWeightUselessUnloadAll();
			double cost = weight * node.getImportance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeImportance();
			double result = this.costAdjuster.getAdjustedCost(route, cost, 3);
			return result;
		}

		// Takes abs(delta), so the sign plays no part here and the caller decides overload or
		// underload. Example: delta 2, capacity weight 10, importance 3, importance weight 1 gives
		// 2×10×3×1 = 60 before adjustment.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double overloadCost(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, double delta)
		{
			double weightedDelta = global::java.lang.Math.abs(delta) * this.propertyProvider.getPropertyProviderHelper().getjOptWeightCapacity();
			double cost = weightedDelta * node.getImportance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeImportance();
			double result = this.costAdjuster.getAdjustedCost(route, cost, 3);
			return result;
		}

		// Same formula as overloadCost; the caller passes a negative delta, so -2 with the weights
		// above also gives 60 before adjustment.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private double underloadCost(global::com.draravan.jopt.member.unit.node.INode node, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute route, double delta)
		{
			double weightedDelta = global::java.lang.Math.abs(delta) * this.propertyProvider.getPropertyProviderHelper().getjOptWeightCapacity();
			double cost = weightedDelta * node.getImportance() * this.propertyProvider.getPropertyProviderHelper().getjOptWeightNodeImportance();
			double result = this.costAdjuster.getAdjustedCost(route, cost, 3);
			return result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void setPropertyProvider(global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider ipp)
		{
			if (ipp == null)
			{
				this.propertyProvider = new global::com.draravan.jopt.framework.inputplausibility.properties.InputPlausibilityPropertyProvider();
			}
			else
			{
				this.propertyProvider = ipp;
			}
		}

		private global::com.draravan.jopt.framework.inputplausibility.properties.IPropertyProvider getPropertyProvider()
		{
			return this.propertyProvider;
		}

		private global::com.draravan.jopt.assessment.costadjustment.ICostAdjuster getCostAdjuster()
		{
			return this.costAdjuster;
		}

		// Uses only the route, node, data holder and flag; the entity, both optimization elements
		// and the cost assessor are ignored. The flag b only controls whether violation objects
		// are built; costs and counters are updated either way.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult invokeRestriction(global::com.draravan.jopt.member.bucket.entity.IEntity ie, global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.member.unit.IOptimizationElement ioe1, global::com.draravan.jopt.member.unit.IOptimizationElement ioe2, global::com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh, global::com.draravan.jopt.assessment.costassessor.IEntityCostAssessor ieca, bool b)
		{
			this.result = this.evaluateCapacity(iler, @in, endh, b);
			return this.result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.IEntityRestrictionResult evaluateCapacity(global::com.draravan.jopt.member.bucket.route.ILogicEntityRoute iler, global::com.draravan.jopt.member.unit.node.INode @in, global::com.draravan.jopt.assessment.costassessor.EvaluatedNodeDataHolder endh, bool b)
		{
			// The flag as an int: nonzero means violation objects go into the result.
			int recordViolations = b ? 1 : 0;
			// Without capacity meaning nothing is charged or counted, addCost is not called, and
			// an empty result is returned.
			if (!endh.getHasCapacityMeaning())
			{
				return new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			}
			global::java.util.ArrayList violations = new global::java.util.ArrayList();
			double unloadAllCost = 0.0;
			double overloadCostSum = 0.0;
			double underloadCostSum = 0.0;
			// Charged only for an unload-all stop whose visit is marked not useful. It counts one
			// general violation plus one useless-unload-all violation but adds no violation object
			// to the result.
			if (endh.getIsUnloadAll() && !endh.getCapacityVisitationUseful())
			{
				unloadAllCost = this.uselessUnloadAllCost(@in, iler);
				iler.getRouteCostAndViolationController().setCostCapacity(iler.getRouteCostAndViolationController().getCostCapacity() + unloadAllCost);
				iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
				iler.getRouteCostAndViolationController().setNumViolationsUselessUnloadAll(iler.getRouteCostAndViolationController().getNumViolationsUselessUnloadAll() + 1);
			}
			if (endh.getHasCapacityOverloadOrUnderload())
			{
				iler.getCurrentVisitingResource();
				// The loop length comes from the current visitor load, while deltas are read at
				// the same index. So curDeltaUnderOverLoad needs at least that many entries or
				// indexing throws.
				double[] curVisitorLoad = ((global::com.draravan.jopt.member.bucket.shared.IJoinedDetailController)iler.getJoinedDetailController()).getCurVisitorLoad();
				double[] curDeltaUnderOverLoad = endh.getCurDeltaUnderOverLoad();
				// loadIndex and i start at 0 and advance together, so they always hold the same
				// value.
				int loadIndex = 0;
				int loadCount = curVisitorLoad.Length;
				int i = 0;
				while (i < loadCount)
				{
					// A negative delta is underload and a positive one is overload; a delta of
					// exactly 0 gets no cost or count. Each nonzero dimension adds one general and
					// one route-capacity violation.
					if (curDeltaUnderOverLoad[loadIndex] < 0.0)
					{
						double underload = this.underloadCost(@in, iler, curDeltaUnderOverLoad[loadIndex]);
						iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
						iler.getRouteCostAndViolationController().setNumViolationsRouteCapacity(iler.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
						iler.getRouteCostAndViolationController().setCostCapacity(iler.getRouteCostAndViolationController().getCostCapacity() + underload);
						underloadCostSum += underload;
						if (recordViolations != 0)
						{
							// The message text and the signed delta as a string are set on the
							// object returned by ViolationFactory.CapacityUnderload.copy().
							string string2 = new global::java.lang.StringBuilder().append(" Underload of ").append(curDeltaUnderOverLoad[loadIndex]).append(" for load index: ").append(loadIndex)
								.ToString();
							double delta = curDeltaUnderOverLoad[loadIndex];
							global::com.draravan.jopt.member.unit.violation.IViolation violation = global::com.draravan.jopt.member.unit.violation.ViolationFactory.CapacityUnderload.copy();
							violation.setValue(string2, global::java.lang.Double.toString(delta));
							violations.add(violation);
						}
					}
					else if (curDeltaUnderOverLoad[loadIndex] > 0.0)
					{
						double overload = this.overloadCost(@in, iler, curDeltaUnderOverLoad[loadIndex]);
						iler.getRouteCostAndViolationController().setNumConstraintViolations(iler.getRouteCostAndViolationController().getNumConstraintViolations() + 1);
						iler.getRouteCostAndViolationController().setNumViolationsRouteCapacity(iler.getRouteCostAndViolationController().getNumViolationsRouteCapacity() + 1);
						if (recordViolations != 0)
						{
							// Built the same way as the underload entry, from
							// CapacityOverload.copy().
							string string3 = new global::java.lang.StringBuilder().append(" Overload of ").append(curDeltaUnderOverLoad[loadIndex]).append(" for load index: ").append(loadIndex)
								.ToString();
							double delta = curDeltaUnderOverLoad[loadIndex];
							global::com.draravan.jopt.member.unit.violation.IViolation violation2 = global::com.draravan.jopt.member.unit.violation.ViolationFactory.CapacityOverload.copy();
							violation2.setValue(string3, global::java.lang.Double.toString(delta));
							violations.add(violation2);
						}
						// Goes into the capacity cost and running sum as in the underload case,
						// but after the violation step instead of before it.
						iler.getRouteCostAndViolationController().setCostCapacity(iler.getRouteCostAndViolationController().getCostCapacity() + overload);
						overloadCostSum += overload;
					}
					loadIndex++;
					i++;
				}
			}
			// The capacity cost was already raised item by item above; the same amounts also go to
			// the overall route cost here as one sum, which is 0 when nothing was charged.
			iler.getRouteCostAndViolationController().addCost(unloadAllCost + overloadCostSum + underloadCostSum);
			// The violation list is empty when b is false or no dimension was under- or
			// overloaded.
			global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult entityRestrictionResult = new global::com.draravan.jopt.assessment.costassessorrestriction.restrictionresult.EntityRestrictionResult();
			entityRestrictionResult.addViolations(violations);
			this.result = entityRestrictionResult;
			return this.result;
		}
	}
}
#pragma warning restore 1591
