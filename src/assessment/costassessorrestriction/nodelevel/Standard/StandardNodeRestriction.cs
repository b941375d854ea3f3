/*
 * Assesses every constraint that applies at a node visit and merges their violations into one
 * result. Constraints come from three sources in a fixed order: the node itself, the route's
 * current visiting resource, and the route's duty hours. The last two sources are read only when a
 * route is given. Each constraint is assessed with the same entity, route, node, cost adjuster,
 * cost assessor and property provider, and the flag is passed through unchanged.
 */
using System.Runtime.CompilerServices;

using com.draravan.jopt.assessment.costadjustment;
using com.draravan.jopt.assessment.costassessor;
using com.draravan.jopt.assessment.costassessorrestriction.restrictionresult;
using com.draravan.jopt.framework.inputplausibility.properties;
using com.draravan.jopt.member.bucket.entity;
using com.draravan.jopt.member.bucket.route;
using com.draravan.jopt.member.unit;
using com.draravan.jopt.member.unit.condition;
using com.draravan.jopt.member.unit.hours;
using com.draravan.jopt.member.unit.node;

using IKVM.Attributes;

using java.lang;
using java.util;

using String = System.String;

namespace com.draravan.jopt.assessment.costassessorrestriction.nodelevel.Standard
{
	[Implements(new string[] { "com.draravan.jopt.assessment.costassessorrestriction.nodelevel.IEntityCostAssesorNodeRestriction" })]
	public class StandardNodeRestriction : Object, IEntityCostAssesorNodeRestriction, IEntityCostAssessorRestriction
	{
		private IEntityRestrictionResult restrictionResult;

		// A fresh EntityCostAdjuster per instance, shared by all constraints assessed here.
		private ICostAdjuster costAdjuster;

		private IPropertyProvider propertyProvider;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StandardNodeRestriction(IPropertyProvider ipp)
		{
			costAdjuster = new EntityCostAdjuster();
			propertyProvider = ((ipp != null) ? ipp : new InputPlausibilityPropertyProvider());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPropertyProvider(IPropertyProvider d)
		{
			propertyProvider = ((d != null) ? d : new InputPlausibilityPropertyProvider());
		}

		private IPropertyProvider GetPropertyProvider()
		{
			return propertyProvider;
		}

		private ICostAdjuster GetCostAdjuster()
		{
			return costAdjuster;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IEntityRestrictionResult invokeRestriction(IEntity ie, ILogicEntityRoute iler, INode @in, IOptimizationElement ioe1, IOptimizationElement ioe2, EvaluatedNodeDataHolder endh, IEntityCostAssessor ieca, bool b)
		{
			int num = (b ? 1 : 0);
			// Returns null, not an empty result, when none of the three sources has constraints,
			// so callers must handle null. When any source has a constraint, a result is returned
			// even if it gathers no violations.
			if (!((Collection)@in.getConstraints()).isEmpty() || ((iler != null) && !((Collection)iler.getCurrentVisitingResource().getConstraints()).isEmpty()) || ((iler != null) && !((Collection)((IWorkingHours)iler.getRouteDutyHours()).getConstraints()).isEmpty()))
			{
				EntityRestrictionResult entityRestrictionResult = new EntityRestrictionResult();
				Iterator enumerator = @in.getConstraints().iterator();
				while (enumerator.hasNext())
				{
					// Only the violations of each constraint's result are kept; anything else in
					// that result is dropped.
					IEntityRestrictionResult entityRestrictionResult2 = ((IConstraint)enumerator.next()).assessConstraint(ie, iler, @in, costAdjuster, ieca, propertyProvider, num != 0);
					entityRestrictionResult.addViolations(entityRestrictionResult2.getViolations());
				}
				// Without a route only the node's constraints are assessed. For example, a node
				// with two constraints and a null route gives one result holding the violations of
				// those two.
				if (iler != null)
				{
					enumerator = iler.getCurrentVisitingResource().getConstraints().iterator();
					while (enumerator.hasNext())
					{
						IEntityRestrictionResult entityRestrictionResult2 = ((IConstraint)enumerator.next()).assessConstraint(ie, iler, @in, costAdjuster, ieca, propertyProvider, num != 0);
						entityRestrictionResult.addViolations(entityRestrictionResult2.getViolations());
					}
					enumerator = ((IWorkingHours)iler.getRouteDutyHours()).getConstraints().iterator();
					while (enumerator.hasNext())
					{
						IEntityRestrictionResult entityRestrictionResult2 = ((IConstraint)enumerator.next()).assessConstraint(ie, iler, @in, costAdjuster, ieca, propertyProvider, num != 0);
						entityRestrictionResult.addViolations(entityRestrictionResult2.getViolations());
					}
				}
				return entityRestrictionResult;
			}
			return null;
		}
	}
}
